using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("OrgDoc.Tests")]

/// <summary>
/// Receives the node chosen in the chart.
/// </summary>
public interface INodeSelectionListener
{
    void OnNodeSelected(TreeNode node);
}

/// <summary>
/// The program's settings kept between runs: the recently opened documents, newest last.
/// </summary>
public sealed class RecentSettings
{
    public List<string> Recents = new List<string>();
}

/// <summary>
/// The program's shared services: the registry of document windows and the opening of documents,
/// message boxes and file dialogs, working directories, images and the settings.
/// </summary>
internal static class MessageHelper
{
    /// <summary>
    /// The startup form, the root of the application's message loop.
    /// </summary>
    public static StartupForm Startup;

    /// <summary>
    /// Every open document window, in the order they were opened.
    /// </summary>
    public static List<MainForm> OpenWindows = new List<MainForm>();

    /// <summary>
    /// The document window that was activated last.
    /// </summary>
    public static MainForm LastActiveWindow;

    /// <summary>
    /// True while an AboutForm is open.
    /// </summary>
    public static bool AboutShown;

    /// <summary>
    /// The open node editor, or null.
    /// </summary>
    public static NodeEditorForm NodeEditor;

    /// <summary>
    /// The open help browser, or null.
    /// </summary>
    public static BrowserForm HelpBrowser;

    /// <summary>
    /// Told of each node chosen in the chart, when set.
    /// </summary>
    public static INodeSelectionListener SelectionListener;

    private static RecentSettings settings;

    private static int untitledCount;

    /// <summary>
    /// The folder of the program, ending with a separator.
    /// </summary>
    public static string ApplicationFolder
    {
        get { return AppDomain.CurrentDomain.BaseDirectory; }
    }

    /// <summary>
    /// The file the settings are kept in.
    /// </summary>
    private static string SettingsPath
    {
        get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OrgDoc"), "settings.xml"); }
    }

    /// <summary>
    /// Opens the document at path in a new window, or activates the window that already has it,
    /// and returns that window. An empty path opens a blank document. An opened file goes to the
    /// end of the recent list. Returns null when the window could not be made; an error while the
    /// new window loads its document is shown and the window stays.
    /// </summary>
    public static MainForm OpenWindow(string path)
    {
        MainForm form = path.Length == 0 ? null : FindWindowByPath(path);
        if (form == null)
        {
            try
            {
                form = new MainForm(path);
            }
            catch (Exception ex)
            {
                ShowError(ex, string.Empty);
                return null;
            }
            OpenWindows.Add(form);
            form.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
            try
            {
                form.Show();
            }
            catch (Exception ex)
            {
                ShowError(ex, string.Empty);
            }
        }
        else
        {
            ActivateWindow(form);
        }

        if (path.Length != 0 && File.Exists(path))
        {
            List<string> recents = GetSettings().Recents;
            recents.Remove(path);
            recents.Add(path);
            SaveSettings();
        }
        return form;
    }

    /// <summary>
    /// Drops a closed window from the registry and keeps the settings; when the last window is
    /// gone, the startup form closes, which ends the program.
    /// </summary>
    private static void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        MainForm form = (MainForm)sender;
        OpenWindows.Remove(form);
        if (LastActiveWindow == form)
        {
            LastActiveWindow = null;
        }
        SaveSettings();
        if (OpenWindows.Count == 0 && Startup != null)
        {
            Startup.Close();
        }
    }

    /// <summary>
    /// Brings the window to the front, restoring it when minimized. A null window is ignored.
    /// </summary>
    public static void ActivateWindow(MainForm form)
    {
        if (form == null)
        {
            return;
        }
        if (form.WindowState == FormWindowState.Minimized)
        {
            form.WindowState = FormWindowState.Normal;
        }
        form.Activate();
    }

    /// <summary>
    /// Opens the link of a clicked link label: its Tag, or its text when it has no Tag.
    /// </summary>
    public static void OpenLink(object sender)
    {
        Control control = (Control)sender;
        try
        {
            OpenDocument(control.Tag != null ? control.Tag.ToString() : control.Text);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// The settings, read from the settings file on first use.
    /// </summary>
    public static RecentSettings GetSettings()
    {
        if (settings == null)
        {
            settings = new RecentSettings();
            if (File.Exists(SettingsPath))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(SettingsPath))
                    {
                        settings = (RecentSettings)new XmlSerializer(typeof(RecentSettings)).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException)
                {
                    settings = new RecentSettings();
                }
            }
        }
        return settings;
    }

    /// <summary>
    /// Writes the settings to the settings file.
    /// </summary>
    private static void SaveSettings()
    {
        if (settings == null)
        {
            return;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
        using (FileStream stream = File.Create(SettingsPath))
        {
            new XmlSerializer(typeof(RecentSettings)).Serialize(stream, settings);
        }
    }

    /// <summary>
    /// Copies the file src to dst. Returns false, copying nothing, when dst already exists.
    /// </summary>
    public static bool CopyFileIfNew(string src, string dst)
    {
        if (File.Exists(dst))
        {
            return false;
        }
        File.Copy(src, dst);
        return true;
    }

    /// <summary>
    /// Shows the exception's message after text, in an error box.
    /// </summary>
    public static void ShowError(Exception ex, string text)
    {
        ShowError(string.IsNullOrEmpty(text) ? ex.Message : text + Environment.NewLine + ex.Message);
    }

    /// <summary>
    /// Same as ShowError(Exception, string).
    /// </summary>
    public static void ShowException(string text, Exception ex)
    {
        ShowError(ex, text);
    }

    /// <summary>
    /// Shows the formatted text in an error box.
    /// </summary>
    public static void ShowWarning(string format, params object[] args)
    {
        ShowError(string.Format(format, args));
    }

    /// <summary>
    /// Asks the question with the given buttons and returns the answer.
    /// </summary>
    public static DialogResult Ask(string text, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text, Application.ProductName, buttons, MessageBoxIcon.Question);
    }

    /// <summary>
    /// A new display name for an unsaved document: the next number.
    /// </summary>
    public static string NextUntitledName()
    {
        untitledCount++;
        return untitledCount.ToString();
    }

    /// <summary>
    /// The open window whose document was saved at or opened from path, or null.
    /// </summary>
    public static MainForm FindWindowByPath(string path)
    {
        string fullPath = Path.GetFullPath(path);
        foreach (MainForm form in OpenWindows)
        {
            if (form.SavedPath != null && Path.GetFullPath(form.SavedPath) == fullPath)
            {
                return form;
            }
        }
        return null;
    }


    /// <summary>
    /// The open window with that display name, or null.
    /// </summary>
    public static MainForm FindWindowByName(string key)
    {
        return OpenWindows.Find(form => form.DisplayName == key);
    }

    /// <summary>
    /// Opens the URL or file with the program the system gives it; throws when that fails.
    /// </summary>
    public static void OpenDocument(string url)
    {
        Process.Start(url);
    }

    /// <summary>
    /// Whether this copy of the program is registered: it is not.
    /// </summary>
    public static bool cbi()
    {
        return false;
    }

    /// <summary>
    /// Removes a working directory made by CreateWorkingDirectory, with everything in it.
    /// </summary>
    public static void DeleteWorkingDirectory(string directory)
    {
        if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
        {
            return;
        }
        try
        {
            Directory.Delete(directory, true);
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
    }

    /// <summary>
    /// Makes a new working directory in the temporary folder, with the Help folder the document's
    /// archive carries, and returns it ending with a separator. For a document path, the
    /// document's archive is unpacked into it; when that fails, the directory is removed and the
    /// empty string is returned.
    /// </summary>
    public static string CreateWorkingDirectory(string documentPath)
    {
        string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(directory + "Help");
        if (documentPath.Length == 0)
        {
            return directory;
        }
        try
        {
            ArchiveHelper.DecompressFile(documentPath, directory);
        }
        catch (Exception)
        {
            DeleteWorkingDirectory(directory);
            return string.Empty;
        }
        return directory;
    }

    /// <summary>
    /// Yes/No/Cancel question.
    /// </summary>
    public static DialogResult AskYesNoCancel(string text)
    {
        return Ask(text, MessageBoxButtons.YesNoCancel);
    }

    /// <summary>
    /// Loads the image in the file without keeping the file open; null when there is no such file.
    /// </summary>
    public static Image LoadImage(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
    }

    /// <summary>
    /// Error box.
    /// </summary>
    public static void ShowError(string text)
    {
        MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Yes/No question.
    /// </summary>
    public static DialogResult AskYesNo(string text)
    {
        return Ask(text, MessageBoxButtons.YesNo);
    }

    /// <summary>
    /// The kind of the file at path: its extension in lower case.
    /// </summary>
    public static string GetFileKind(string path)
    {
        return Path.GetExtension(path).ToLower();
    }

    /// <summary>
    /// Information box.
    /// </summary>
    public static void MessageBoxInformation(string text)
    {
        MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Yes/No/Cancel question on the formatted text.
    /// </summary>
    public static DialogResult ShowConfirmation(string format, object[] args)
    {
        return AskYesNoCancel(string.Format(format, args));
    }

    /// <summary>
    /// Same as ShowOpenFileDialog, in no particular folder.
    /// </summary>
    public static string ShowOpenFileDialog(string title, string filter)
    {
        return ShowOpenFileDialog(title, filter, string.Empty);
    }

    /// <summary>
    /// Same as MessageBoxInformation, on the formatted text.
    /// </summary>
    public static void ShowMessage(string format, params object[] args)
    {
        MessageBoxInformation(string.Format(format, args));
    }

    /// <summary>
    /// Asks for one line of text; returns it, or the empty string on Cancel.
    /// </summary>
    public static string InputBox(string prompt, string title, string defaultText)
    {
        using (Form form = new Form())
        {
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button okButton = new Button();
            Button cancelButton = new Button();
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = form.MaximizeBox = false;
            form.ClientSize = new Size(320, 100);
            label.SetBounds(10, 10, 300, 20);
            label.Text = prompt;
            textBox.SetBounds(10, 35, 300, 20);
            textBox.Text = defaultText;
            okButton.SetBounds(150, 65, 75, 25);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            cancelButton.SetBounds(235, 65, 75, 25);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            return form.ShowDialog() == DialogResult.OK ? textBox.Text : string.Empty;
        }
    }

    /// <summary>
    /// Asks for a file to open; returns its path, or the empty string on Cancel.
    /// </summary>
    public static string ShowOpenFileDialog(string title, string filter, string initialDirectory)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Title = title;
            dialog.Filter = filter;
            dialog.CheckFileExists = true;
            if (initialDirectory.Length != 0)
            {
                dialog.InitialDirectory = initialDirectory;
            }
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
        }
    }

    /// <summary>
    /// Asks for a file to save to, starting from fileName and the filter at filterIndex (1-based,
    /// 0 for the first); returns the path and the chosen filterIndex, or the empty string on Cancel.
    /// </summary>
    public static string ShowSaveFileDialog(string title, string filter, string fileName, ref int filterIndex)
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Title = title;
            dialog.Filter = filter;
            dialog.FileName = fileName;
            if (filterIndex > 0)
            {
                dialog.FilterIndex = filterIndex;
            }
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return string.Empty;
            }
            filterIndex = dialog.FilterIndex;
            return dialog.FileName;
        }
    }

    /// <summary>
    /// Writes the text to the trace listeners.
    /// </summary>
    public static void WriteLog(string text)
    {
        Trace.WriteLine(text);
    }

    /// <summary>
    /// Saves the image in src scaled to width x height at dst: JPEG at the given quality when dst
    /// ends in .jpg or .jpeg, PNG otherwise.
    /// </summary>
    public static void ResizeImage(string src, string dst, int width, int height, long quality, string format)
    {
        using (Image source = LoadImage(src))
        using (Bitmap bitmap = BitmapTools.ScaledImageBitmap(width, height, source))
        {
            string extension = Path.GetExtension(dst).ToLower();
            if (extension == ".jpg" || extension == ".jpeg")
            {
                ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                bitmap.Save(dst, codec, parameters);
            }
            else
            {
                bitmap.Save(dst, ImageFormat.Png);
            }
        }
    }

    /// <summary>
    /// The size in bytes as text in B, KB or MB.
    /// </summary>
    public static string FormatFileSize(long size)
    {
        if (size < 1024)
        {
            return size + " B";
        }
        if (size < 1024 * 1024)
        {
            return (size / 1024.0).ToString("0.#") + " KB";
        }
        return (size / (1024.0 * 1024.0)).ToString("0.#") + " MB";
    }

    /// <summary>
    /// The value of the enum T named by the text.
    /// </summary>
    public static T ParseEnum<T>(string text) where T : struct
    {
        return (T)Enum.Parse(typeof(T), text);
    }

    /// <summary>
    /// Same as ParseEnum.
    /// </summary>
    public static T TryToEnum<T>(string text) where T : struct
    {
        return ParseEnum<T>(text);
    }

    /// <summary>
    /// Same as ParseEnum.
    /// </summary>
    public static T ToEnum<T>(string text) where T : struct
    {
        return ParseEnum<T>(text);
    }

    /// <summary>
    /// Same as ParseEnum.
    /// </summary>
    public static T Parse<T>(string text) where T : struct
    {
        return ParseEnum<T>(text);
    }
}
