/*
 * Each list item is a file name from the images folder, with a usage count appended when the count
 * is nonzero. Selecting an item loads a preview and the file's details, and OK is accepted only
 * while a preview is loaded. Import copies or shrinks a chosen picture into the folder, then
 * rebuilds the list and selects the new file. Delete and Edit act on the selected file, and both
 * clear the preview first. Only the two-argument constructor sets mainForm and imageDirectory,
 * which loading, refreshing and every button need.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Lists the files in the images folder under the working directory with their usage counts. On OK,
/// the chosen file name is left in SelectedEntry.
/// </summary>
internal sealed class ImagePickerDialog : HelpableForm { // 画像選択のためのフォーム
    // イメージ.
    public RectangleF PreviewBounds;
    // 選択結果格納場所.
    public string SelectedEntry = string.Empty;
    // 初期選択名.
    private string initialName;
    /// <summary>
    /// Set only by the two-argument constructor; it is the prefix of every path built here, with a
    /// bare file name appended.
    /// </summary>
    private string imageDirectory;
    private MainForm mainForm;
    /// <summary>
    /// Holds the editor started by the most recent Edit click, and is replaced on each click.
    /// </summary>
    private System.Diagnostics.Process editProcess;

    public string ResultPath = string.Empty;
    public string ResultName = string.Empty;

    private System.ComponentModel.IContainer components;
    private FlatButton cancelButton;
    private FlatButton okButton;
    private System.Windows.Forms.PictureBox previewPictureBox;
    private System.Windows.Forms.ListBox imageListBox;
    private FlatButton importButton;
    private System.Windows.Forms.Label infoLabel;
    private System.Windows.Forms.Label captionLabel;
    private FlatButton deleteButton;
    private FlatButton importReducedButton;
    private FlatButton editButton;
    private BorderedPanel listPanel;
    private BorderedPanel previewPanel;

    public ImagePickerDialog() {
        InitializeComponent();
        this.HelpAnchor("選択から画像を指定");
    }

    /// <summary>
    /// Use this constructor; the parameterless one leaves mainForm and imageDirectory null.
    /// </summary>
    public ImagePickerDialog(string selectedName, MainForm owner) : this() {
        initialName = selectedName;
        mainForm = owner;
        // Paths below are formed by plain concatenation, so this must end with a separator.
        imageDirectory = mainForm.WorkingDirectory + "/images/";
    }

    /// <summary>
    /// The list is filled before anything is selected, because SelectFile and SelectedIndex both
    /// work on the items RefreshList adds.
    /// </summary>
    private void ImagePickerDialog_Load(object sender, EventArgs e) {
        this.Text = "Excelグラフ取り込み";
        RefreshList();
        // With an empty folder no index is set, so no preview is loaded and OK does nothing.
        if (imageListBox.Items.Count > 0) {
            // If no item matches the initial name, nothing is selected and the preview stays
            // empty.
            if (initialName != string.Empty)
                SelectFile(initialName);
            else
                imageListBox.SelectedIndex = 0;
        }
    }

    private string GetSelectedFileName() {
        return NamePart(imageListBox.Text);
    }

    /// <summary>
    /// Items read "name" or "name : N回". Windows file names cannot contain ':', so text before
    /// the first colon, less the space before it, is the name part.
    /// </summary>
    private static string NamePart(string item) {
        // For example, "logo.png : 3回" splits into "logo.png " and " 3回", and trimming gives
        // "logo.png". Text with no colon is returned whole, less any trailing spaces.
        return item.Split(':')[0].TrimEnd(' ');
    }

    /// <summary>
    /// Leaves the current selection unchanged when no item matches.
    /// </summary>
    private void SelectFile(string fileName) {
        // A linear scan that compares name parts only, so an entry matches whatever count it
        // shows, and the first match wins.
        for (int index = 0; index < imageListBox.Items.Count; index++) {
            if (NamePart(imageListBox.Items[index].ToString()) == fileName) {
                imageListBox.SelectedIndex = index;
                return;
            }
        }
    }

    private void RefreshList() {
        // Only files directly in the folder are listed, as full paths. Directory.GetFiles throws
        // if the folder does not exist.
        string[] files = Directory.GetFiles(imageDirectory,"*.*");
        imageListBox.Items.Clear();
        foreach (string file in files) {
            string name = Path.GetFileName(file);
            // The count from Project.CountImageUses is raised by one when formulaBar.GetHtmlContent() contains the name.
            // A zero count shows the bare file name.
            int count = mainForm.Project.CountImageUses(name, mainForm.GetSelectedNodeName());
            if (mainForm.formulaBar.GetHtmlContent().Contains(name))
                count++;
            // For example, "logo.png" with a project count of 1 that also appears in the formula
            // bar becomes "logo.png : 2回".
            if (count != 0)
                name = string.Format("{0} : {1}回", name, count);
            imageListBox.Items.Add(name);
        }
    }

    /// <summary>
    /// An empty displayName shows the file's own name. Any exception is swallowed, which leaves the
    /// preview and label as they were.
    /// </summary>
    private void ShowPreview(string path, string displayName) {
        try {
            // This image is used only for the null check and the size shown below.
            using (Image image = MessageHelper.LoadImage(path)) {
                if (image == null) {
                    ClearPreview();
                    return;
                }
                captionLabel.Visible = true;
                // A Bitmap built from a path keeps the file locked until it is disposed. The clone
                // gives the picture box its own copy, so the file is released.
                Bitmap bitmap = new Bitmap(path);
                try {
                    previewPictureBox.Image = BitmapTools.ControlImageBitmap(previewPictureBox, bitmap).Clone() as Image;
                } finally {
                    bitmap.Dispose();
                }
                // The file size, the creation and write times, and the pixel size from the loaded
                // image fill the five label lines.
                FileInfo info = new FileInfo(path);
                string sizeText = MessageHelper.FormatFileSize(info.Length);
                string name = displayName == string.Empty ? info.Name : displayName;
                // Keeps the last 40 characters. A 50-character name becomes "…" plus its final 40,
                // 41 characters in all.
                if (name.Length > 40)
                    name = "…" + name.Substring(name.Length - 40);
                infoLabel.Text = string.Format(
                    "{0}" + System.Environment.NewLine +
                    "{1}" + System.Environment.NewLine +
                    "作成日 : {2:yyyy年M月d日 H:mm:ss}" + System.Environment.NewLine +
                    "更新日 : {3:yyyy年M月d日 H:mm:ss}" + System.Environment.NewLine +
                    "{4} x {5} px",
                    name,
                    sizeText,
                    info.CreationTime,
                    info.LastWriteTime,
                    image.Width,
                    image.Height);
            }
        }
        catch (System.Exception) {

        }
    }

    /// <summary>
    /// The image is disposed as well as detached, so no other code may keep a reference to the old
    /// preview image.
    /// </summary>
    private void ClearPreview() { // 選択画像表示消去.
        if (previewPictureBox.Image != null)
            previewPictureBox.Image.Dispose();
        previewPictureBox.Image = null;
        infoLabel.Text = string.Empty;
        captionLabel.Visible = false;
    }

    private void okButton_Click(object sender, EventArgs e) { // OKボタン.
        // OK needs a loaded preview, so an unreadable or missing file cannot be chosen.
        // Double-click follows the same rule.
        if (previewPictureBox.Image == null)
            return;
        SelectedEntry = GetSelectedFileName();
        DialogResult = DialogResult.OK;
        Close();
    }

    private void imageListBox_SelectedIndexChanged(object sender, EventArgs e) { // リスト変更時.
        // The bare file name is passed with an empty display name, so the label shows
        // FileInfo.Name.
        ShowPreview(imageDirectory + GetSelectedFileName(), string.Empty);
    }

    private void importButton_Click(object sender, EventArgs e) { // 取り込みボタン.
        ImportImage(false);
    }

    private void importReducedButton_Click(object sender, EventArgs e) { // サイズを小さくして取り込むボタン.
        ImportImage(true);
    }

    /// <summary>
    /// toJpeg changes the target name only when the user accepts reduction; a small file, or a No
    /// answer, keeps the original extension.
    /// </summary>
    private void ImportImage(bool toJpeg) { // 画像取り込み関数.
        string path = MessageHelper.ShowOpenFileDialog("取り込む画像ファイルを選択してください。", "画像ファイル(*.jpg;*.png)|*.jpg;*.png");
        if (path == string.Empty)
            return;
        try {
            FileInfo info = new FileInfo(path);
            string fileName = info.Name;
            int width, height;
            // The image is opened only to read its size, and it is disposed before any copy or
            // resize touches the file.
            using (Image image = MessageHelper.LoadImage(path)) {
                if (image == null)
                    return;
                width = image.Width;
                height = image.Height;
            }
            // Offers reduction when either side exceeds 300 px or the file exceeds 200 KB (204,800
            // bytes).
            if (width > 300 || height > 300 || info.Length > 1024 * 200) {
                DialogResult answer = MessageHelper.AskYesNoCancel(string.Format(
                    "この画像は{0}kbyte、{1}×{2} pixcelのサイズです。" + System.Environment.NewLine +
                    "サイズを小さくして取り込みますか？" + System.Environment.NewLine +
                    "「いいえ」を選択すると、縮小せず、取り込みます。",
                    info.Length / 1024, width, height));
                // Cancel imports nothing; No falls through to an unchanged copy.
                if (answer == DialogResult.Cancel)
                    return;
                else if (answer == DialogResult.Yes) {
                    // Height becomes 300, or stays where it is lower, and width keeps the aspect
                    // ratio. For example, 1200×800 becomes 450×300 and 1200×200 stays as it is.
                    int newHeight = Math.Min(height, 300);
                    // The float result is truncated by the cast. For example, 900×600 gives 1.5 ×
                    // 300 = 450, so the result is 450×300.
                    int newWidth = (int)((float)width / (float)height * newHeight);
                    if (toJpeg)
                        fileName = fileName.Replace(info.Extension, ".jpg");
                    MessageHelper.ResizeImage(path, imageDirectory   + fileName, newWidth, newHeight, 100L, string.Empty);
                }
                else
                    File.Copy(path, imageDirectory + fileName);
            }
            else {
                // A false result aborts without refreshing the list.
                if (!MessageHelper.CopyFileIfNew(path, imageDirectory + fileName))
                    return;
            }
            // The list is rebuilt before selecting, so the new file's entry exists and is shown.
            RefreshList();
            // Matches on the name part, so the entry is found even after RefreshList appends a
            // usage count.
            SelectFile(fileName);
        }
        catch (System.Exception ex) {
            // Any exception from the copy, the resize or the refresh reaches here, and nothing
            // further runs.
            MessageHelper.ShowError(ex, string.Empty);
        }
    }

    private void deleteButton_Click(object sender, EventArgs e) { // 削除ボタン.
        // Only Yes deletes; No and Cancel both leave the file.
        if ((imageListBox.SelectedIndex != -1) && (System.Windows.Forms.DialogResult.Yes == MessageHelper.Ask(string.Format("選択している画像素材({0})を削除します。よろしいですか?", GetSelectedFileName()), System.Windows.Forms.MessageBoxButtons.YesNoCancel))) {
            try {
                // The preview is cleared first so the picture box holds no image while the file is
                // removed.
                ClearPreview();
                // The selection is unchanged by ClearPreview, so the same name is read again to
                // build the path.
                File.Delete(imageDirectory + GetSelectedFileName());
                RefreshList();
                // Selecting the first item fires SelectedIndexChanged, which loads its preview; an
                // emptied list leaves the preview blank.
                if (imageListBox.Items.Count > 0)
                    imageListBox.SelectedIndex = 0;
            }
            catch (System.Exception) {
                // Any failure during delete or refresh is reported with this same message.
                MessageHelper.ShowError("対象ファイルがみつかりませんでした。");
            }
        }
    }

    /// <summary>
    /// The preview stays empty while the editor runs and is reloaded when the editor's process
    /// exits.
    /// </summary>
    private void editButton_Click(object sender, EventArgs e) { // 画像編集ボタン.
        if (imageListBox.SelectedIndex != -1) {
            try {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                // Shell execute with the "open" verb starts whatever program Windows associates
                // with the file type.
                startInfo.UseShellExecute = true;
                startInfo.Verb = "open";
                startInfo.FileName = imageDirectory + GetSelectedFileName();
                ClearPreview();
                editProcess = new System.Diagnostics.Process();
                editProcess.StartInfo = startInfo;
                // Without this, the Exited event is never raised.
                editProcess.EnableRaisingEvents = true;
                // Exited is marshalled onto this form's UI thread, so the handler can update
                // controls.
                editProcess.SynchronizingObject = this;
                editProcess.Exited += new EventHandler(editProcess_Exited);
                editProcess.Start();
            }
            catch (System.Exception ex) {
                MessageHelper.ShowError(ex.Message);
            }
        }
    }

    private void editProcess_Exited(object sender, EventArgs e) {
        // Reloads the preview for the current selection so that edits show. The list itself, with
        // its counts, is not rebuilt.
        imageListBox_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// The button's DialogResult of Cancel already closes the dialog.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e) {

    }

    private void imageListBox_DoubleClick(object sender, EventArgs e) { // リストボックスをダブルクリック.
        // Goes through the OK handler so the same loaded-preview check applies.
        okButton_Click(null, null);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both setting cancelButton's DialogResult to Cancel and making it the form's CancelButton let
    /// the Esc key close the dialog as Cancel.
    /// </summary>
    private void InitializeComponent() {
        this.cancelButton = new FlatButton();
        this.okButton = new FlatButton();
        this.previewPictureBox = new System.Windows.Forms.PictureBox();
        this.imageListBox = new System.Windows.Forms.ListBox();
        this.importButton = new FlatButton();
        this.infoLabel = new System.Windows.Forms.Label();
        this.captionLabel = new System.Windows.Forms.Label();
        this.deleteButton = new FlatButton();
        this.importReducedButton = new FlatButton();
        this.editButton = new FlatButton();
        this.listPanel = new BorderedPanel();
        this.previewPanel = new BorderedPanel();
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).BeginInit();
        this.BottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
        this.listPanel.SuspendLayout();
        this.previewPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlBottom
        // 
        this.BottomPanel.Controls.Add(this.okButton);
        this.BottomPanel.Controls.Add(this.cancelButton);
        this.BottomPanel.Location = new System.Drawing.Point(0, 514);
        this.BottomPanel.Size = new System.Drawing.Size(431, 52);
        // 
        // cancel_btn
        // 
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cancelButton.Location = new System.Drawing.Point(233, 17);
        this.cancelButton.Name = "cancel_btn";
        this.cancelButton.Size = new System.Drawing.Size(104, 23);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = "閉じる";
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // okButton
        // 
        this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.okButton.Location = new System.Drawing.Point(99, 17);
        this.okButton.Name = ResourceStrings.aix(152856775);
        this.okButton.Size = new System.Drawing.Size(104, 23);
        this.okButton.TabIndex = 2;
        this.okButton.Text = ResourceStrings.aix(152856819);
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // previewPictureBox
        // 
        this.previewPictureBox.Location = new System.Drawing.Point(161, 23);
        this.previewPictureBox.Name = ResourceStrings.aix(152851186);
        this.previewPictureBox.Size = new System.Drawing.Size(135, 135);
        this.previewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.previewPictureBox.TabIndex = 0;
        this.previewPictureBox.TabStop = false;
        // 
        // imageListBox
        // 
        this.imageListBox.FormattingEnabled = true;
        this.imageListBox.Location = new System.Drawing.Point(23, 33);
        this.imageListBox.Name = ResourceStrings.aix(152851172);
        this.imageListBox.Size = new System.Drawing.Size(167, 199);
        this.imageListBox.TabIndex = 0;
        this.imageListBox.SelectedIndexChanged += new System.EventHandler(this.imageListBox_SelectedIndexChanged);
        this.imageListBox.DoubleClick += new System.EventHandler(this.imageListBox_DoubleClick);
        // 
        // importButton
        // 
        this.importButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.importButton.Location = new System.Drawing.Point(213, 33);
        this.importButton.Name = ResourceStrings.aix(152850965);
        this.importButton.Size = new System.Drawing.Size(115, 23);
        this.importButton.TabIndex = 1;
        this.importButton.Text = ResourceStrings.aix(152850949);
        this.importButton.Click += new System.EventHandler(this.importButton_Click);
        // 
        // infoLabel
        // 
        this.infoLabel.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
        this.infoLabel.Location = new System.Drawing.Point(92, 165);
        this.infoLabel.Name = ResourceStrings.aix(152850997);
        this.infoLabel.Size = new System.Drawing.Size(254, 64);
        this.infoLabel.TabIndex = 9;
        this.infoLabel.Text = ResourceStrings.aix(152850979);
        this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // captionLabel
        // 
        this.captionLabel.AutoSize = true;
        this.captionLabel.Font = new System.Drawing.Font(ResourceStrings.aix(152872081), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.captionLabel.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
        this.captionLabel.Location = new System.Drawing.Point(24, 165);
        this.captionLabel.Name = ResourceStrings.aix(152876689);
        this.captionLabel.Size = new System.Drawing.Size(64, 65);
        this.captionLabel.TabIndex = 9;
        this.captionLabel.Text = ResourceStrings.aix(152851060);
        // 
        // deleteButton
        // 
        this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.deleteButton.Location = new System.Drawing.Point(213, 181);
        this.deleteButton.Name = ResourceStrings.aix(152851851);
        this.deleteButton.Size = new System.Drawing.Size(115, 23);
        this.deleteButton.TabIndex = 3;
        this.deleteButton.Text = ResourceStrings.aix(152851899);
        this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
        // 
        // importReducedButton
        // 
        this.importReducedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.importReducedButton.Location = new System.Drawing.Point(213, 62);
        this.importReducedButton.Name = ResourceStrings.aix(152851883);
        this.importReducedButton.Size = new System.Drawing.Size(115, 23);
        this.importReducedButton.TabIndex = 2;
        this.importReducedButton.Text = ResourceStrings.aix(152851935);
        this.importReducedButton.Click += new System.EventHandler(this.importReducedButton_Click);
        // 
        // editButton
        // 
        this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.editButton.Location = new System.Drawing.Point(213, 210);
        this.editButton.Name = ResourceStrings.aix(152851959);
        this.editButton.Size = new System.Drawing.Size(115, 23);
        this.editButton.TabIndex = 4;
        this.editButton.Text = ResourceStrings.aix(152851941);
        this.editButton.Click += new System.EventHandler(this.editButton_Click);
        // 
        // listPanel
        // 
        this.listPanel.SetGradientStartColor(System.Drawing.SystemColors.Control);
        this.listPanel.SetGradientEndColor(System.Drawing.Color.WhiteSmoke);
        this.listPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.None);
        this.listPanel.SetBorderColor(System.Drawing.Color.Black);
        this.listPanel.SetBorderWidth(1F);
        this.listPanel.Controls.Add(this.imageListBox);
        this.listPanel.Controls.Add(this.importButton);
        this.listPanel.Controls.Add(this.deleteButton);
        this.listPanel.Controls.Add(this.importReducedButton);
        this.listPanel.Controls.Add(this.editButton);
        this.listPanel.SetCaptionColor(System.Drawing.Color.White);
        this.listPanel.SetCaptionImage((System.Drawing.Image)null);
        this.listPanel.SetCaption(ResourceStrings.aix(152851735));
        this.listPanel.Location = new System.Drawing.Point(40, 8);
        this.listPanel.Margin = new System.Windows.Forms.Padding(0);
        this.listPanel.Name = ResourceStrings.aix(152851722);
        this.listPanel.Padding = new System.Windows.Forms.Padding(20);
        this.listPanel.SetRoundCorners(false);
        this.listPanel.SetShadowOffset(10);
        this.listPanel.SetShadowColor(System.Drawing.Color.DarkGray);
        this.listPanel.SetShowShadow(false);
        this.listPanel.SetCornerRadius(3);
        this.listPanel.Size = new System.Drawing.Size(351, 258);
        this.listPanel.TabIndex = 18;
        // 
        // previewPanel
        // 
        this.previewPanel.SetGradientStartColor(System.Drawing.SystemColors.Control);
        this.previewPanel.SetGradientEndColor(System.Drawing.Color.WhiteSmoke);
        this.previewPanel.SetBorderStyle(BorderedPanel.PanelBorderStyle.None);
        this.previewPanel.SetBorderColor(System.Drawing.Color.Black);
        this.previewPanel.SetBorderWidth(1F);
        this.previewPanel.Controls.Add(this.captionLabel);
        this.previewPanel.Controls.Add(this.previewPictureBox);
        this.previewPanel.Controls.Add(this.infoLabel);
        this.previewPanel.SetCaptionColor(System.Drawing.Color.White);
        this.previewPanel.SetCaptionImage((System.Drawing.Image)null);
        this.previewPanel.SetCaption(ResourceStrings.aix(152851774));
        this.previewPanel.Location = new System.Drawing.Point(40, 271);
        this.previewPanel.Margin = new System.Windows.Forms.Padding(0);
        this.previewPanel.Name = ResourceStrings.aix(152851799);
        this.previewPanel.Padding = new System.Windows.Forms.Padding(20);
        this.previewPanel.SetRoundCorners(false);
        this.previewPanel.SetShadowOffset(10);
        this.previewPanel.SetShadowColor(System.Drawing.Color.DarkGray);
        this.previewPanel.SetShowShadow(false);
        this.previewPanel.SetCornerRadius(3);
        this.previewPanel.Size = new System.Drawing.Size(351, 241);
        this.previewPanel.TabIndex = 19;
        // 
        // ImagePickerDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(431, 566);
        this.Controls.Add(this.previewPanel);
        this.Controls.Add(this.listPanel);
        this.MinimizeBox = false;
        this.Name = ResourceStrings.aix(152851785);
        this.ShowIcon = false;
        this.Tag = ResourceStrings.aix(152855945);
        this.Text = "Excelグラフ取り込み";
        this.Load += new System.EventHandler(this.ImagePickerDialog_Load);
        this.Controls.SetChildIndex(this.BottomPanel, 0);
        this.Controls.SetChildIndex(this.listPanel, 0);
        this.Controls.SetChildIndex(this.previewPanel, 0);
        ((System.ComponentModel.ISupportInitialize)(this.Errors)).EndInit();
        this.BottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
        this.listPanel.ResumeLayout(false);
        this.previewPanel.ResumeLayout(false);
        this.previewPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
