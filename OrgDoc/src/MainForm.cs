/*
 * Runs one chart document per window. A hierarchy chart sits on the left, and for the selected
 * node there is a spreadsheet (book) and an HTML notes editor (formulaBar). Each document is a
 * database file in the window's own WorkingDirectory, reached through Project. LoadDocument fills
 * the chart, configs and selection from Project; SaveDocument writes the editors, chart XML and
 * configs back, then compresses the database to the chosen path. SelectNode writes the editors
 * into currentNode with SaveNodeContent before LoadNodeContent fills them for the new node, and
 * that order must be kept. Closing asks about unsaved changes, then releases Project before the
 * working folder is deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxVCF150;
using ZenviZo.Hierarchy;
using Unifo;
using VCF150;

/// <summary>
/// Each instance is one document window with its own WorkingDirectory and Project. Other windows
/// are reached only through MessageHelper lookups such as OpenWindows, FindWindowByPath and
/// FindWindowByName.
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// The chart control. LoadDocument fills hpcData from the stored chart XML, SaveDocument stores
    /// hpDataXml back, and the table import rebuilds hpcData from a DataTable.
    /// </summary>
    public HierarchyWin HierarchyView;
    /// <summary>
    /// SelectNode writes the selected node's Handle here as a string, or null when no usable node
    /// is selected.
    /// </summary>
    public HierarchySettings HierarchyOptions;
    /// <summary>
    /// Set only by the path constructor. MainForm_Shown opens a blank document when it equals
    /// String.Empty, and otherwise opens it by its file kind.
    /// </summary>
    private string startupPath;
    /// <summary>
    /// Created in MainForm_Shown and added to viewContainer, so it is null before the window is
    /// first shown.
    /// </summary>
    internal HierarchyChartHost ChartHost;
    /// <summary>
    /// The node whose sheet and notes are in the editors. It is saved back before a different node
    /// is loaded.
    /// </summary>
    private TreeNode currentNode;
    /// <summary>
    /// Name of the node last loaded by SelectNode, or the empty string for none. It is the key
    /// LoadNodeContent asks Project for.
    /// </summary>
    public string SelectedNodeName;
    /// <summary>
    /// Set while SelectNode runs; nested calls return at once.
    /// </summary>
    private bool isSelecting;
    /// <summary>
    /// Database access for the document in WorkingDirectory. ResetDocument and LoadDocument replace
    /// it. MainForm_FormClosing closes it and sets it to null.
    /// </summary>
    internal SharedDataAccess Project;
    /// <summary>
    /// Null until the document has a file on disk. Save uses it to skip the path prompt,
    /// AskSavePath prefills it, and GetDocumentPath prefers it over DisplayName.
    /// </summary>
    public string SavedPath;
    /// <summary>
    /// Only the part after the last backslash. LoadDocument and SaveDocument derive it from the
    /// full path, and UpdateWindowTitle builds DisplayName from it.
    /// </summary>
    public string FileName;
    /// <summary>
    /// Shown in the window caption, and stored as the Tag of rows in the documents and windows
    /// menus so ExecuteWindowCommand can find this window by it.
    /// </summary>
    public string DisplayName;
    /// <summary>
    /// Folder holding this window's database and the temporary book and notes files.
    /// MessageHelper.DeleteWorkingDirectory removes it when the window closes.
    /// </summary>
    public string WorkingDirectory;
    /// <summary>
    /// Topic passed to ShowHelp. SetSaveState and helpContentsMenuItem_MouseDown set it, and
    /// ShowHelp falls back to a default when it is empty.
    /// </summary>
    private string helpTopic;

    /// <summary>
    /// The five built-in column captions. They are a separate array from ColumnNames, so replacing
    /// ColumnNames in LoadDocument leaves these as they are.
    /// </summary>
    public string[] DefaultColumnNames = { ResourceStrings.aix(152866435), ResourceStrings.aix(152866444), ResourceStrings.aix(152876470), ResourceStrings.aix(152866490), ResourceStrings.aix(152866477) };

    /// <summary>
    /// Replaced from the stored record by LoadDocument, while DefaultColumnNames keeps the built-in
    /// five.
    /// </summary>
    public string[] ColumnNames = { ResourceStrings.aix(152866435), ResourceStrings.aix(152866444), ResourceStrings.aix(152876470), ResourceStrings.aix(152866490), ResourceStrings.aix(152866477) };

    /// <summary>
    /// Starts true, so a window counts as changed until its first save.
    /// </summary>
    private bool hasChanges = true;
    /// <summary>
    /// Created lazily by browserSplitter_Click the first time browserPanel is visible; ShowBrowser
    /// checks it for null to decide whether to build it.
    /// </summary>
    private BrowserView browserView;
    /// <summary>
    /// URL waiting for the browser. It is consumed once and reset to null.
    /// </summary>
    private string pendingUrl;
    /// <summary>
    /// Format taken by formatPainterButton_Click. book_MouseUpEvent applies it once and sets it
    /// back to null.
    /// </summary>
    private F1CellFormat copiedFormat;
    /// <summary>
    /// Created lazily in propertySplitter_Click. Every user here checks it for null first, so
    /// nothing fails before the panel has been opened.
    /// </summary>
    internal HierarchyPanel NodeProperties;
    /// <summary>
    /// Exists only while attachmentPanel is visible. attachmentSplitter_Click creates it, reloads
    /// it, and disposes it when the panel is hidden.
    /// </summary>
    private AttachmentListControl attachmentList;
    private System.ComponentModel.IContainer components;
    private ImageList smallImages;
    private ImageList toolImages;
    private System.Windows.Forms.StatusBar statusBar;
    private System.Windows.Forms.Panel headerPanel;
    private CollapsibleSplitter headerSplitter;
    private Panel browserPanel;
    private CollapsibleSplitter browserSplitter;
    private Panel treePanel;
    private CollapsibleSplitter treeSplitter;
    private Panel documentPanel;
    private CollapsibleSplitter editorSplitter;
    private Panel editorPanel;
    private ContextMenuStrip bookContextMenu;
    private ToolStripMenuItem clearContentMenuItem;
    private ToolStripMenuItem pasteMenuItem;
    private MenuStrip mainMenu;
    private ToolStripMenuItem spareMenuItem;
    private ToolStripButton backColorButton;
    private ToolStripLabel spacerLabel;
    private ToolStripButton spareSaveButton;
    private ToolStrip fileToolStrip;
    private ToolStripSeparator spareSeparator1;
    private ToolStripSeparator spareSeparator2;
    private ToolStripSeparator spareSeparator3;
    private ToolStripButton spareButton;
    private ToolStripMenuItem fileMenu;
    private ToolStripMenuItem newMenuItem;
    private ToolStripMenuItem openMenuItem;
    private ToolStripSeparator fileSeparator1;
    private ToolStripMenuItem saveMenuItem;
    private ToolStripMenuItem saveAsMenuItem;
    private ToolStripSeparator fileSeparator2;
    private ToolStripMenuItem closeMenuItem;
    private ToolStripMenuItem helpMenu;
    private ToolStripMenuItem helpContentsMenuItem;
    private ToolStripSeparator helpSeparator;
    private ToolStripMenuItem aboutMenuItem;
    private ToolStripButton newButton;
    private ToolStripButton openButton;
    private ToolStripButton saveButton;
    /// <summary>
    /// Notes editor for the selected node. Its HTML is stored in Project beside the book under the
    /// same node name.
    /// </summary>
    internal HtmlEditor formulaBar;
    private Label headerGapLabel;
    private ToolStripButton closeButton;
    private Panel bookPanel;
    /// <summary>
    /// Small toggle inside bookPanel. maximizeButton_Click asks it to show or hide bookPanel and
    /// takes its current image for the button.
    /// </summary>
    internal OverlayPanel collapseToggle;
    private ToolStrip bookToolStrip;
    private ToolStripButton maximizeButton;
    /// <summary>
    /// Container that receives ChartHost in MainForm_Shown; editingLabel is laid over it.
    /// </summary>
    internal Panel viewContainer;
    private ToolStripButton cutButton;
    private ToolStripButton copyButton;
    private ToolStripButton pasteButton;
    private ToolStripSeparator bookSeparator1;
    private ToolStripButton saveAsExcelButton;
    private ToolStripButton spareBookButton;
    private ToolStripButton boldButton;
    private ToolStripButton underlineButton;
    private ToolStripButton italicButton;
    private ToolStripSeparator bookSeparator3;
    private ToolStripButton alignLeftButton;
    private ToolStripButton alignCenterButton;
    private ToolStripButton justifyButton;
    private ToolStripButton alignRightButton;
    private ToolStripSeparator bookSeparator4;
    private ToolStripSeparator bookSeparator5;
    private ToolStripButton strikeoutButton;
    private ToolStripButton pageSetupButton;
    private ToolStripButton printButton;
    private ToolStripButton cellFormatButton;
    private ToolStripSeparator bookSeparator2;
    private ToolStripButton mergeButton;
    private ToolStripButton formatPainterButton;
    private ToolStripButton findButton;
    private ToolStripButton sortButton;
    private ToolStripButton clearValueButton;
    private ToolStripButton deleteButton;
    private ToolStripSeparator bookSeparator6;
    private ToolStripButton importButton;
    private ToolTip toolTip;
    private StatusBarPanel statusTextPanel;
    private ToolStripMenuItem mergeMenuItem;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripSeparator contextSeparator;
    private ToolStripMenuItem cellFormatMenuItem;
    private Panel linkPanel;
    private Label linkSeparatorLabel2;
    private Label linkSeparatorLabel1;
    private LinkLabel pictureLink;
    private LinkLabel sheetLink;
    private LinkLabel dataLink;
    private Panel attachmentPanel;
    private ToolStripDropDownButton zoomDropDown;
    private ToolStripDropDownButton documentsDropDown;
    private ToolStripDropDownButton windowsDropDown;
    private ScrollArrowButton scrollUpButton;
    private ScrollArrowButton scrollDownButton;
    private ToolStripButton newSheetButton;
    private CollapsibleSplitter chartSplitter;
    private Panel leftPanel;
    private CollapsibleSplitter attachmentSplitter;
    private Panel propertyPanel;
    private CollapsibleSplitter propertySplitter;
    private ToolStripMenuItem toolsMenu;
    private ToolStripMenuItem excelImportMenuItem;
    private ToolStripMenuItem excelExportMenuItem;
    private ToolStripSeparator toolsSeparator;
    private ToolStripMenuItem editTableMenuItem;
    private StatusBarPanel statusIconPanel;
    private LinkLabel nodeTitleLink;
    private Label editingLabel;
    /// <summary>
    /// Spreadsheet control holding the selected node's sheet. Its content moves to and from Project
    /// through a temporary file in WorkingDirectory for each node change.
    /// </summary>
    private AxF1Book book;
    /// <summary>
    /// Shown only while SaveDocument runs; its finally block hides it again.
    /// </summary>
    private Label busyLabel;
    private ToolStripMenuItem nodeEditorMenuItem;
    private ToolStripMenuItem recentMenuItem;
    private ToolStripSeparator fileSeparator3;
    protected ToolStrip windowToolbar;
    private ToolStripDropDownButton helpDropDown;
    private ToolStripMenuItem showHelpMenuItem;
    private ToolStripMenuItem closeHelpMenuItem;
    private ToolStripMenuItem windowMenu;
    private ToolStripMenuItem policyEditorMenuItem;
    private ToolStripMenuItem configMenuItem;
    private ToolStripSeparator windowSeparator;
    private ToolStripMenuItem recordEditMenuItem;

    /// <summary>
    /// InitializeComponent hides most formulaBar buttons. The calls below run after it and turn
    /// them all on, so they decide what is shown.
    /// </summary>
    public MainForm()
    {
        // Must run first, because every control touched below, and every handler wired to them, is
        // created here.
        InitializeComponent();

        showHelpMenuItem.Enabled = false;

        // Set back to false in MainForm_Shown once ChartHost has been added.
        chartSplitter.SetCollapsed(true);

        formulaBar.SetNumberedListButtonVisible(true);
        formulaBar.SetBulletListButtonVisible(true);
        formulaBar.SetIndentButtonVisible(true);
        formulaBar.SetBackColorButtonVisible(true);
        formulaBar.SetBoldButtonVisible(true);
        formulaBar.SetStrikeThroughButtonVisible(true);
        formulaBar.SetCopyButtonVisible(true);
        formulaBar.SetCutButtonVisible(true);
        formulaBar.SetFontFamilyButtonVisible(true);
        formulaBar.SetFontSizeButtonVisible(true);
        formulaBar.SetSuperscriptButtonVisible(true);
        formulaBar.SetUnderlineButtonVisible(true);
        formulaBar.SetOutdentButtonVisible(true);
        formulaBar.SetUnlinkButtonVisible(true);
        formulaBar.SetClearButtonVisible(true);
        formulaBar.SetBlockquoteButtonVisible(true);
        formulaBar.SetSubscriptButtonVisible(true);
        formulaBar.SetPasteButtonVisible(true);
        formulaBar.SetUndoButtonVisible(true);
        formulaBar.SetForeColorButtonVisible(true);
        formulaBar.SetForeColorItemVisible(true);
        formulaBar.SetItalicButtonVisible(true);
        formulaBar.SetHorizontalRuleButtonVisible(true);

        // Drops on the book are handled by the form's DragEnter and DragDrop handlers wired in
        // InitializeComponent.
        book.AllowDrop = true;

        scrollUpButton.ButtonImage = ImageResources.ScrollUpImage();
    }

    /// <summary>
    /// Chains to the parameterless constructor, so all controls exist before startupPath is stored.
    /// The path is opened later, in MainForm_Shown, once the window is visible.
    /// </summary>
    public MainForm(string path)
        : this()
    {
        startupPath = path;
    }

    /// <summary>
    /// Picks the caption name, then writes the document path into the window title and into the
    /// tooltips of the Save and Close buttons and of the Save, Save As and Close menu items.
    /// </summary>
    private void UpdateWindowTitle()
    {
        // A fresh untitled name is drawn only while DisplayName is still null and FileName lacks
        // the aix(152866523) ending. In every other case the name is rebuilt from FileName, so
        // after a save the caption follows the new file.
        if (DisplayName == null && !FileName.EndsWith(ResourceStrings.aix(152866523)))
        {
            DisplayName = MessageHelper.NextUntitledName();
        }
        else
        {
            // Keeps FileName up to its last '.', then appends the aix(152866523) ending. For a
            // FileName of report.x it gives report followed by that ending.
            DisplayName = FileName.Substring(0, FileName.LastIndexOf('.')) + ResourceStrings.aix(152866523);
        }

        // The aix(152866503) format receives DisplayName as its only argument.
        Text = String.Format(ResourceStrings.aix(152866503), DisplayName);
        // GetDocumentPath gives SavedPath once the document has been saved, and DisplayName before
        // that.
        String toolTipText = GetDocumentPath();

        saveButton.ToolTipText = ResourceStrings.aix(152866552) + toolTipText;
        closeButton.ToolTipText = ResourceStrings.aix(152866534) + toolTipText;

        saveMenuItem.ToolTipText = saveAsMenuItem.ToolTipText = closeMenuItem.ToolTipText = toolTipText;
    }

    /// <summary>
    /// Adds a disabled gold label to fileToolStrip, then gives the book keyboard focus.
    /// </summary>
    private void MainForm_Load(object sender, System.EventArgs e)
    {
        String text = String.Empty;

        // When MessageHelper.cbi() returns false, every button on fileToolStrip is removed and a
        // single aix(152866327) item takes their place before the label is appended.
        if (!MessageHelper.cbi())
        {
            fileToolStrip.Items.Clear();
            fileToolStrip.Items.Add(ResourceStrings.aix(152866327));
        }

        // The label text always ends with aix(152866347), whichever branch ran above.
        text += ResourceStrings.aix(152866347);

        System.Windows.Forms.ToolStripItemCollection items = fileToolStrip.Items;
        System.Windows.Forms.ToolStripLabel label = new System.Windows.Forms.ToolStripLabel(text);
        label.Enabled = false;
        label.ForeColor = System.Drawing.Color.Gold;
        items.Add(label);

        book.Focus();
    }

    /// <summary>
    /// Runs once the window is visible. It builds ChartHost, opens the startup document according
    /// to its kind, and then closes any splash screen.
    /// </summary>
    private void MainForm_Shown(object sender, System.EventArgs e)
    {
        MainForm form = this;
        HierarchyChartHost host = new HierarchyChartHost();
        host.Dock = DockStyle.Fill;
        form.ChartHost = host;
        // ChartHost goes into viewContainer before chartSplitter is expanded. SelectNode only
        // loads nodes while that splitter is not collapsed, so the document load below can select
        // its saved node.
        viewContainer.Controls.Add(ChartHost);
        chartSplitter.SetCollapsed(false);
        // Lets the new chart and the changed layout process their pending messages before the
        // possibly long document load starts.
        Application.DoEvents();
        formulaBar.SetEditable(true);
        // An empty startupPath starts a new blank document in a fresh working folder.
        if (startupPath == String.Empty)
        {
            ResetDocument();
        }
        else
        {
            // GetFileKind classifies the path, and the result is compared with resource strings to
            // decide how the file opens.
            String fileType = MessageHelper.GetFileKind(startupPath);

            // A plain spreadsheet file opens as a blank document with the file read into book.
            // Read errors leave the blank document.
            if (fileType == ResourceStrings.aix(152866399))
            {
                ResetDocument();
                try
                {
                    book.ReadEx(startupPath);
                }
                catch (Exception ex)
                {
                    MessageHelper.ShowError(ex, string.Empty);
                }

            }
            else if (fileType == ResourceStrings.aix(152866377))
            {
                // This file type is opened as a template, so no SavedPath is set.
                LoadDocument(startupPath, true);
            }
            else
            {
                LoadDocument(startupPath, false);
            }

        }

        // Runs after whichever branch above, so the check sees the chart of the document that was
        // just opened.
        ChartHost.SyncLargeOrganizationCheck();

        // The splash is closed once and the reference cleared, so later windows reaching this
        // point skip it.
        if (MessageHelper.Startup.Splash != null)
        {
            MessageHelper.Startup.Splash.Close();
            MessageHelper.Startup.Splash = null;
        }
    }

    /// <summary>
    /// Makes node the current chart node. Unless force is set, it saves the editors into the
    /// previous node, then loads the new node's sheet and notes and updates titles and the status
    /// bar. A null node shows the empty-selection state.
    /// </summary>
    internal void SelectNode(TreeNode node, bool force)
    {
        // While chartSplitter.IsCollapsed() is true, only the target is recorded. chartSplitter_Click
        // later selects it with force.
        if (chartSplitter.IsCollapsed())
        {
            // The pending target is stored even when it is null; currentNode is therefore the node
            // that chartSplitter_Click will select with force.
            currentNode = node;
            return;
        }

        // A call arriving while another is running is dropped, not queued. The finally block
        // clears the flag even when loading throws.
        if (isSelecting)
        {
            return;
        }

        // Set before any saving or loading, so re-entrant calls raised by the editors during the
        // switch are dropped by the check above.
        isSelecting = true;

        try
        {
            try
            {
                // Without force, reselecting a node with the same Handle does nothing. An
                // exception while reading Handle also ends the call with nothing changed.
                if (!force)
                {
                    if (currentNode != null && node != null && node.Handle == currentNode.Handle)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }

            if (node == null)
            {
                HierarchyOptions.SelectedHandle = null;
                // useGiven is true so the caption shows the empty state instead of falling back to
                // currentNode.
                UpdateChartTitle(node, true);
            }
            else
            {
                try
                {
                    HierarchyOptions.SelectedHandle = node.Handle.ToString();
                    UpdateChartTitle(node, false);
                }
                catch (Exception)
                {
                    // With node unusable, UpdateChartTitle(null, false) falls back to currentNode,
                    // which still holds the previous node at this point.
                    HierarchyOptions.SelectedHandle = null;
                    UpdateChartTitle(null, false);
                }
            }

            // This must run before currentNode is replaced below, since it saves the editors under
            // the old node. Callers pass force when the editors were already saved or belong to no
            // node of this Project.
            if (!force)
            {
                SaveNodeContent(currentNode);
            }

            // Set before loading because LoadNodeContent looks the node up by this name. No node
            // maps to the empty name, the same key SaveNodeContent uses for a null node.
            SelectedNodeName = node == null ? string.Empty : node.Name;

            // When Project has nothing stored under the name, LoadNodeContent blanks both editors,
            // so a node without saved content starts empty.
            LoadNodeContent(SelectedNodeName);
            currentNode = node;
            if (currentNode != null)
            {
                // Only the first line of a multi-line label goes to the status bar.
                statusBar.Text = node.Text.Contains(ResourceStrings.aix(152866418)) ? node.Text.Substring(0, node.Text.IndexOf('\n')) : node.Text;
            }
            else
            {
                statusBar.Text = String.Empty;
            }
        }
        catch (Exception ex)
        {
            // Failures while saving or loading are shown to the user rather than thrown to the
            // caller, and the finally block still clears isSelecting.
            MessageHelper.ShowError(ex, string.Empty);
        }
        finally
        {
            isSelecting = false;
        }
    }

    /// <summary>
    /// A null node with useGiven false falls back to currentNode. With useGiven true it shows the
    /// empty caption.
    /// </summary>
    public void UpdateChartTitle(TreeNode node, bool useGiven)
    {
        // The target is chosen as follows. With node set, node is used whatever useGiven says.
        // With node null and useGiven true, the result is null. With node null and useGiven false,
        // currentNode is used.
        TreeNode target = node != null || useGiven ? node : currentNode;

        if (target == null)
        {
            // The aix(152866426) caption is shown when there is no target node.
            nodeTitleLink.Text = ResourceStrings.aix(152866426);
        }
        else
        {
            String text = target.Text;

            // Keeps the newline itself (IndexOf + 1), unlike the status bar text in SelectNode,
            // which stops before it.
            nodeTitleLink.Text = text.Contains(ResourceStrings.aix(152866418)) ? text.Substring(0, text.IndexOf('\n') + 1) : text;
        }

        // The properties panel gets the same caption, but only after propertySplitter_Click has
        // created it.
        if (NodeProperties != null)
        {
            NodeProperties.SetChartCaption(nodeTitleLink.Text);
        }
    }

    /// <summary>
    /// Exports the node's stored sheet and notes into WorkingDirectory and loads them into book and
    /// formulaBar. When Project has nothing for the name, both editors are cleared instead.
    /// </summary>
    private void LoadNodeContent(String nodeName)
    {
        // Fixed file names inside WorkingDirectory, so each node load overwrites the files of the
        // previous one. SaveNodeContent writes its book to the same aix(152866404) name.
        String bookFile = WorkingDirectory + ResourceStrings.aix(152866404);
        String htmlFile = WorkingDirectory + ResourceStrings.aix(152863120);
        // flag is false when Project has nothing to export for nodeName, which sends control to
        // the blanking code at the end.
        bool flag = Project.ExportFileToPath(nodeName, bookFile, htmlFile, WorkingDirectory);
        if (flag)
        {
            // Editing is switched off around the navigation and back on afterwards, with a 100 ms
            // pause before navigating to the exported notes file.
            formulaBar.SetEditable(false);
            Thread.Sleep(100);
            formulaBar.NavigateTo(htmlFile);
            formulaBar.SetEditable(true);
            // The book reads the exported sheet before that temporary file is deleted below. The
            // edit bar and its cell reference are then switched on, as importButton_Click also
            // does.
            book.ReadEx(bookFile);
            book.ShowEditBar = true;
            book.ShowEditBarCellRef = true;
            // Refreshes the attachment list for the new node; this happens only while
            // attachmentPanel is visible.
            attachmentSplitter_Click(null, null);
            // Only the book file is deleted. The HTML file stays on disk as the page formulaBar
            // was navigated to.
            File.Delete(bookFile);
            return;
        }
        // Fallback for a node with no stored content: the notes are set to empty HTML and
        // ClearRange is called with -1 for all four bounds and F1ClearAll.
        formulaBar.SetHtmlContent(String.Empty);
        book.ClearRange(-1, -1, -1, -1, F1ClearTypeConstants.F1ClearAll);
    }

    /// <summary>
    /// Shortened form of GetDocumentPath, used for menu captions. ShortenPath applies the length
    /// rule.
    /// </summary>
    public String GetShortPath()
    {
        return ShortenPath(GetDocumentPath());
    }

    /// <summary>
    /// Paths over 40 characters whose last backslash comes after index 23 keep their first 20
    /// characters, then the aix(152863132) marker, then the file name. Other paths come back
    /// unchanged.
    /// </summary>
    private String ShortenPath(String path)
    {
        // Example: a 45-character path whose last backslash is at index 30 becomes its first 20
        // characters, the marker and the text after that backslash. A 45-character path whose only
        // backslash is at index 2 comes back unchanged.
        if (path.Length > 40 && path.LastIndexOf('\\') > 23)
        {
            path = path.Substring(0, 20) + ResourceStrings.aix(152863132) +
                                   System.IO.Path.GetFileName(path);
        }
        return path;
    }

    /// <summary>
    /// Unsaved documents have no SavedPath and fall back to DisplayName.
    /// </summary>
    public String GetDocumentPath()
    {
        if (SavedPath == null)
        {
            return DisplayName;
        }
        else
        {
            return SavedPath;
        }
    }

    /// <summary>
    /// Starts a blank document in a new working directory. currentNode is cleared so no later save
    /// writes editors into a node of the old project.
    /// </summary>
    private void ResetDocument()
    {
        // The chart is emptied and redrawn first, then both editors are blanked: the notes through
        // SetSourceText and cell R1C1 of the book.
        HierarchyView.hpDataNodeCollection.Clear();
        HierarchyView.Refresh();
        formulaBar.SetSourceText(String.Empty);
        book.set_TextRC(1, 1, String.Empty);
        // Called with an empty path, unlike LoadDocument, which passes the file being opened.
        WorkingDirectory = MessageHelper.CreateWorkingDirectory(String.Empty);
        // FileName takes the default database name aix(152863113), the same name joined to
        // WorkingDirectory for Project below.
        FileName = ResourceStrings.aix(152863113);
        currentNode = null;
        // Project now points at the database file in the new folder, so later saves and node loads
        // use this document.
        Project = new SharedDataAccess(WorkingDirectory + ResourceStrings.aix(152863113));
        // The three configs start from fresh instances for this window. UCConfig is built with
        // true here, while SaveDocument builds it with false before writing.
        UCConfig.SetHydata(this, new UCConfig(true));
        UCConfigNodes.SetHydata(this, new UCConfigNodes());
        UCConfigTags.SetHydata(this, new UCConfigTags());
        // Runs last so the caption and tooltips reflect the FileName and SavedPath in place after
        // the reset.
        UpdateWindowTitle();
    }

    /// <summary>
    /// Stores the book in FormulaOne3 format, through a temporary file in WorkingDirectory,
    /// together with the notes HTML under the node's Name. A null node is stored under the empty
    /// name. Errors are reported and swallowed.
    /// </summary>
    private void SaveNodeContent(System.Windows.Forms.TreeNode node)
    {
        try
        {
            // A null node maps to the empty name, the key LoadNodeContent is given when no node is
            // selected.
            String nodeName = node == null ? String.Empty : node.Name;
            // Written to the same temporary file name that LoadNodeContent reads from, in
            // FormulaOne3 format.
            book.WriteEx(WorkingDirectory + ResourceStrings.aix(152866404), F1FileTypeConstants.F1FileFormulaOne3);
            // A 100 ms pause sits between writing the book file and handing it to Project.
            Thread.Sleep(100);
            // Stores the file and the notes editor's current HTML together under nodeName.
            Project.SaveFileBytes(nodeName, WorkingDirectory + ResourceStrings.aix(152866404), formulaBar.GetHtmlContent());
            // The temporary file is removed once it has been stored. An exception above skips the
            // delete and goes to the error display.
            File.Delete(WorkingDirectory + ResourceStrings.aix(152866404));
        }
        catch (Exception ex)
        {
            MessageHelper.ShowError(ex, string.Empty);
        }
    }

    /// <summary>
    /// Replaces the book with one sheet per table of the chosen file. Sheets and cells are 1-based:
    /// table k fills sheet k, and row j, column i of a table lands in R(j+1)C(i+1). Only row values
    /// are written, not column headers.
    /// </summary>
    private void ImportExcelWorkbook()
    {
        // Only a file whose lowercase extension is one of the two aix extensions below is read.
        // Any other choice, or a cancelled dialog, leaves the book untouched.
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
        dialog.Title = ResourceStrings.aix(152863165);
        dialog.Filter = ResourceStrings.aix(152863197);
        dialog.AddExtension = true;
        dialog.CheckFileExists = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            String extension = Path.GetExtension(dialog.FileName).ToLower();
            if (extension == ResourceStrings.aix(152863035) || extension == ResourceStrings.aix(152863015))
            {
                // A null DataSet ends the import before the book is changed.
                DataSet dataSet = BitmapTools.LoadDatabaseTables(dialog.FileName);
                if (dataSet == null)
                {
                    return;
                }
                // Collapses to one sheet and renames it before inserting, so the final NumSheets
                // equals the table count.
                this.book.NumSheets = 1;
                // KeyFactory.NewKey gives the remaining sheet a fresh name before the new sheets
                // are inserted. Each sheet is then renamed to its table's name.
                book.set_SheetName((short)1, KeyFactory.NewKey());
                // Example with three tables: the book is cut to one sheet, three sheets are
                // inserted at position 1, and NumSheets is then set to 3. Table 1 ends on sheet 1
                // and table 3 on sheet 3.
                book.InsertSheets(1, dataSet.Tables.Count);
                book.NumSheets = dataSet.Tables.Count;
                int num = 0;
                foreach (DataTable dataTable in dataSet.Tables)
                {
                    // num is incremented before use, so the first table goes to sheet 1.
                    book.set_SheetName((short)(num = num + 1), dataTable.TableName);
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        for (int j = 0; j < dataTable.Rows.Count; j++)
                        {
                            // Every value is written as text through ToString, so numbers arrive
                            // as strings and a DBNull value becomes an empty cell.
                            book.set_TextSRC(num, (j + 1), (i + 1), dataTable.Rows[j][i].ToString());
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Shows InputDialog; nothing happens unless it returns OK.
    /// </summary>
    private void newMenuItem_Click(object sender, System.EventArgs e)
    {
        InputDialog dialog = new InputDialog();
        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        // DocumentKind 0 opens a new blank window. Any other kind opens the dialog's TemplatePath
        // in a new window.
        if (dialog.DocumentKind == 0)
        {
            MessageHelper.OpenWindow(string.Empty);
            return;
        }

        MessageHelper.OpenWindow(dialog.TemplatePath);
    }

    private void openMenuItem_Click(object sender, System.EventArgs e)
    {
        ShowOpenDialog(String.Empty);
    }

    /// <summary>
    /// An empty initialDirectory leaves the dialog in its default folder.
    /// recentMenuItem_DropDownItemClicked passes the folder of a missing recent file.
    /// </summary>
    private void ShowOpenDialog(String initialDirectory)
    {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

        if (initialDirectory != String.Empty)
        {
            dialog.InitialDirectory = initialDirectory;
        }

        dialog.Filter = ResourceStrings.aix(152863056);
        dialog.AddExtension = true;
        dialog.CheckFileExists = true;

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            // Only files whose lowercase name ends with aix(152866523) are opened, each through
            // MessageHelper.OpenWindow. Any other pick is ignored without a message.
            if (dialog.FileName.ToLower().EndsWith(ResourceStrings.aix(152866523)))
            {
                MessageHelper.OpenWindow(dialog.FileName);
            }

        }
    }

    /// <summary>
    /// An empty path is ignored. A missing file, or an empty WorkingDirectory from
    /// MessageHelper.CreateWorkingDirectory, falls back to a blank document. asTemplate leaves SavedPath untouched and
    /// uses the default FileName, so a later Save asks for a path while SavedPath is null.
    /// </summary>
    private void LoadDocument(String path, bool asTemplate)
    {
        if (path.Length == 0)
        {
            return;
        }

        if (!File.Exists(path))
        {
            MessageHelper.ShowError(String.Format(ResourceStrings.aix(152862874), Path.GetFileName(path)));
            ResetDocument();
            return;
        }

        WorkingDirectory = MessageHelper.CreateWorkingDirectory(path);

        if (WorkingDirectory == String.Empty)
        {
            MessageHelper.ShowError(String.Format(ResourceStrings.aix(152862911), Path.GetFileName(path)));
            ResetDocument();
            return;
        }

        if (asTemplate)
        {
            FileName = ResourceStrings.aix(152863113);
        }
        else
        {
            // Takes everything after the last backslash. For a path with no backslash LastIndexOf
            // gives -1, so the substring starts at 0 and keeps the whole string.
            FileName = path.Substring(path.LastIndexOf('\\') + 1);
            SavedPath = path;
        }

        // currentNode is cleared and the final SelectNode is forced, so no editor content is saved
        // into a node of the new Project.
        currentNode = null;
        // The same database file name as in ResetDocument, now inside the folder made for this
        // file.
        Project = new SharedDataAccess(WorkingDirectory + ResourceStrings.aix(152863113));
        // The general config is read from Project right after Project is replaced, so it comes
        // from the document being opened.
        Unifo.UCConfig.GetConfig(Project, this);
        // The chart is rebuilt from the first value stored under aix(152862776), the key
        // SaveDocument writes hpDataXml to.
        HierarchyView.hpcData.LoadFromXmlContent(Project.GetFirstValue(ResourceStrings.aix(152862776)));

        // When no column record is stored, ColumnNames keeps its current value rather than
        // DefaultColumnNames.
        String columns = Project.GetFirstValue(ResourceStrings.aix(152862757));
        if (columns != String.Empty)
        {
            // The record is split on '^', so a stored value of A^B^C^D^E gives five column names.
            ColumnNames = columns.Split('^');
        }

        HierarchyView.hpcData.PhotoSpecification = PhotoSpecificationType.ByKeyName;
        Unifo.UCConfigNodes.GetConfig(Project, this);
        Unifo.UCConfigTags.GetConfig(Project, this);
        // The chart is redrawn only after the node and tag configs have been applied.
        HierarchyView.Refresh();
        UpdateWindowTitle();
        // SaveDocument writes this record from the selected node name and book.Sheet. It must hold
        // at least two '^'-separated parts, since int.Parse reads the second.
        String[] state = Project.GetFirstValue(ResourceStrings.aix(152862800)).Split('^');
        String nodeName = state[0];
        // The node named in the saved state is selected before book.Sheet is set, because
        // selecting a node reads that node's book in and replaces the sheets.
        SelectNode(HierarchyView.hmGetNodeByName(nodeName), true);

        // Example: a state of n1^2 selects node n1 and then shows sheet 2.
        book.Sheet = int.Parse(state[1]);
    }

    /// <summary>
    /// Message 74 is WM_COPYDATA. Its lParam is read into CopyDataPayload while the message is
    /// being handled, and payload.lpData is passed on. base.WndProc still runs for every message, this
    /// one included.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        // Every message passes through here; only message 74 gets extra handling.
        int msg = m.Msg;

        if (msg == 74)
        {
            // The default value only supplies the Type. GetLParam builds a new CopyDataPayload
            // from the memory at lParam.
            WindowMessages.CopyDataPayload payload = default(WindowMessages.CopyDataPayload);
            Type type = payload.GetType();
            payload = (WindowMessages.CopyDataPayload)m.GetLParam(type);
            // lpData is treated as a path and opened through MessageHelper.OpenWindow, the same
            // route as the Open dialog.
            MessageHelper.OpenWindow(payload.lpData);
        }

        base.WndProc(ref m);
    }

    /// <summary>
    /// With no SavedPath, it asks again after each failed save until one succeeds or the dialog is
    /// cancelled (empty path). SavedPath is set only after a successful write.
    /// </summary>
    private void saveMenuItem_Click(object sender, System.EventArgs e)
    {
        // With a known path, a failed save just returns and leaves SavedPath as it was.
        if (SavedPath != null)
        {
            SaveDocument(SavedPath);
        }
        else
        {
            String path;
            do
            {
                path = AskSavePath();
                if (path.Length == 0)
                {
                    return;
                }
            }
            while (!SaveDocument(path));

            // Reached only after SaveDocument returned true for this path, so SavedPath never
            // points at a file that failed to write here.
            SavedPath = path;
        }
    }

    /// <summary>
    /// This is the same loop as Save. SavedPath keeps its old value when the dialog is cancelled.
    /// </summary>
    private void saveAsMenuItem_Click(object sender, System.EventArgs e)
    {
        String path;
        while (true)
        {
            path = AskSavePath();
            if (path.Length == 0)
            {
                break;
            }

            // A failed save, such as a path already open in another window or a missing folder,
            // loops back to ask for another path.
            if (!SaveDocument(path))
            {
                continue;
            }

            SavedPath = path;
            break;
        }

    }

    /// <summary>
    /// Reads currentNode, not SelectedNodeName, so while chartSplitter is collapsed it returns the
    /// node SelectNode recorded without loading.
    /// </summary>
    public String GetSelectedNodeName()
    {
        return currentNode == null ? string.Empty : currentNode.Name;
    }

    /// <summary>
    /// Returns true only when the archive at path was written. The order matters: the open node is
    /// flushed to Project first, then the chart XML and view state, then the configs. Unused nodes
    /// and tags are pruned before their configs are written, so those configs carry no dropped
    /// entries.
    /// </summary>
    private bool SaveDocument(String path)
    {
        if (path.Length == 0)
        {
            return false;
        }

        String message;

        // CompareTo against a null SavedPath returns nonzero, so a first save always checks the
        // target against other open windows.
        if (path.CompareTo(SavedPath) != 0)
        {
            // A path that another open window already uses is refused before anything is written.
            MainForm openForm = MessageHelper.FindWindowByPath(path);
            if (openForm != null)
            {
                message = string.Format(ResourceStrings.aix(152862810), path);
                MessageHelper.ShowError(message);
                return false;
            }
        }

        try
        {
            // DoEvents lets busyLabel paint before the long save. The finally block hides it on
            // every exit path.
            busyLabel.Visible = true;
            Application.DoEvents();

            // The properties panel's hierarchy view saves its config first, but only when that
            // panel and its view have been created.
            if (NodeProperties != null)
            {
                if (NodeProperties.hierarchyView != null)
                {
                    NodeProperties.hierarchyView.SaveConfig();
                }
            }

            // SaveNodeContent reports its own errors and does not throw, so a failure there does
            // not stop the rest of the save.
            SaveNodeContent(currentNode);
            object nodeImages = HierarchyView.hpcSettings.Photo_ImageList4Nodes;
            // The chart XML is stored under the key LoadDocument reads it from.
            Project.RenameRecord(ResourceStrings.aix(152862776), HierarchyView.hpDataXml);
            // The state record joins the current node name and the book's sheet index through the
            // aix(152863668) format. LoadDocument later splits it on '^'.
            Project.RenameRecord(ResourceStrings.aix(152862800), string.Format(ResourceStrings.aix(152863668), GetSelectedNodeName(), book.Sheet));
            new Unifo.UCConfig(false).SetConfig(Project, this);
            RemoveUnusedNodes();
            new Unifo.UCConfigNodes().SetConfig(Project, this);
            RemoveUnusedTags();
            new Unifo.UCConfigTags().SetConfig(Project, this);
            int count = HierarchyView.hpcData.NodeList.Count;
            IList<TreeNode> nodeList = HierarchyView.hpcData.NodeList;
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                // Each node name is appended through the aix(152863650) format, and the whole list
                // then goes to DeleteRecordsByKey as one string.
                stringBuilder.AppendFormat(ResourceStrings.aix(152863650), nodeList[i].Name);
            }
            // Trailing commas are stripped from the joined names. With no nodes,
            // DeleteRecordsByKey is not called.
            String names = stringBuilder.ToString().TrimEnd(',');
            if (names != String.Empty)
            {
                Project.DeleteRecordsByKey(names);

            }
            Project.ClearAll();
            // The folder is checked only after Project has been updated. When it is missing, the
            // save-as prompt opens and this call returns false.
            if (!Directory.Exists(System.IO.Path.GetDirectoryName(path)))
            {
                message = ResourceStrings.aix(152863697);
                MessageHelper.ShowWarning(message, new object[] { path });
                this.saveAsMenuItem_Click(null, null);
                return false;
            }

            // The database file in WorkingDirectory is compressed into path. FileName and the
            // title follow the new path only after that succeeds.
            ArchiveHelper.CompressFile(WorkingDirectory + ResourceStrings.aix(152863113), path);
            // Same file-name rule as LoadDocument, applied to the path just written.
            FileName = path.Substring(path.LastIndexOf('\\') + 1);
            UpdateWindowTitle();
            // Marks the document unchanged and clears the help topic, which disables Save until
            // the next edit.
            SetSaveState(false, string.Empty);
        }
        catch (Exception ex)
        {
            // Any exception in the steps above, the compression included, is shown and returns
            // false, so the Save and Save As loops ask for a path again.
            MessageHelper.ShowException(ResourceStrings.aix(152863715), ex);
            return false;
        }
        finally
        {
            busyLabel.Visible = false;
        }
        return true;
    }

    /// <summary>
    /// Drops entries in hpcData.Nodes whose key no longer names a node anywhere in the tree, since
    /// Find searches all levels. Keys are collected first because removing while enumerating Keys()
    /// would change the collection being walked.
    /// </summary>
    private void RemoveUnusedNodes()
    {
        List<String> list = new List<string>();

        foreach (String key in HierarchyView.hpcData.Nodes.Keys())
        {
            // Example: keys a and b with only a present somewhere in the tree leave list holding
            // b, which is then removed.
            if (HierarchyView.hpDataNodeCollection.Find(key, true).Length == 0)
            {
                list.Add(key);
            }
        }

        foreach (String current in list)
        {
            HierarchyView.hpcData.Nodes.Remove(current);
        }
    }

    /// <summary>
    /// A tag is kept when at least one node's Tag string equals its key. The cost is tags × nodes.
    /// Removal is deferred for the same enumeration reason as in RemoveUnusedNodes.
    /// </summary>
    internal void RemoveUnusedTags()
    {
        List<String> list = new List<string>();
        foreach (String key in HierarchyView.hpcData.Tags.Keys())
        {
            bool used = false;
            foreach (TreeNode node in HierarchyView.hpcData.NodeList)
            {
                // Example: tags t1 and t2 with two nodes tagged t1 remove only t2. A node whose
                // Tag is null matches no tag.
                if (node.Tag != null && node.Tag.ToString() == key)
                {
                    used = true;
                    break;
                }
            }
            if (!used)
            {
                list.Add(key);
            }
        }
        foreach (String current in list)
        {
            HierarchyView.hpcData.Tags.RemoveTag(current);
        }
    }

    /// <summary>
    /// Returns an empty string on cancel, which callers treat as an abort. The dialog is prefilled
    /// with SavedPath.
    /// </summary>
    private String AskSavePath()
    {
        String str = string.Empty;

        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();

        dialog.Filter = ResourceStrings.aix(152863056);
        dialog.AddExtension = true;
        // SavedPath is null for a document that has never been saved.
        dialog.FileName = SavedPath;

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            str = dialog.FileName;
        }

        return str;
    }

    private void MainForm_SizeChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// keyCode 45 is the Windows virtual key for Insert: Ctrl+Insert copies and Shift+Insert
    /// pastes. ModifierKeys must equal the single modifier, so Ctrl+Shift+Insert does neither.
    /// </summary>
    private void book_KeyDownEvent(object sender, DF1Events_KeyDownEvent e)
    {
        if (ModifierKeys == Keys.Control)
        {
            if (e.keyCode == 45)
            {
                CopySelection();
            }
        }

        if (ModifierKeys == Keys.Shift)
        {
            if (e.keyCode == 45)
            {
                PasteClipboard();
            }
        }
    }

    /// <summary>
    /// Pastes tab- and newline-separated text starting at the active cell, one clipboard line per
    /// row. Cells that parse as Double become numbers and the rest become text. Rows past MaxRow
    /// and columns past MaxCol are dropped. Example: "1\tA\n2\tB" at row 3, column 2 puts 1 and A
    /// in row 3, and 2 and B in row 4.
    /// </summary>
    private void PasteClipboard()
    {
        try
        {
            String[] value;
            int idx_ok;

            // Clipboard.GetText returns an empty string when there is no text, which splits into
            // one empty line and ends the loop at once.
            String clipContent = Clipboard.GetText();

            // CRLF is turned into LF first, so text with either line ending splits into rows the
            // same way.
            value = clipContent.Replace("\r\n", "\n").Split('\n');


            idx_ok = 0;
            int currentRow = 0;
            int currentCol = 0;


            // The paste starts at the active cell; the size of the selection is not used.
            currentRow = book.Row;
            currentCol = book.Col;
            foreach (String item in value)
            {
                // An empty line ends the paste. A trailing newline adds no row, and nothing after
                // a blank line inside the text is pasted.
                if (currentRow > book.MaxRow || item.Length <= 0)
                    break;

                // A line with no tab gives a single cell.
                String[] cols = item.Split('\t');

                for (int col = 0; col < cols.GetLength(0); col++)
                {
                    // Example: with MaxCol 10 and a start column of 9, only the first two cells of
                    // each line are placed and the rest of that line is dropped.
                    if (currentCol + col > book.MaxCol)
                        break;

                    double result;
                    // TryParse uses the current culture, so decimal and group separators follow
                    // the user's settings.
                    if (Double.TryParse(cols[col], out result))
                        book.set_NumberRC(currentRow, currentCol + col, result);
                    else
                        book.set_TextRC(currentRow, currentCol + col, cols[col]);
                }


                // Each new line starts again at the original column, because currentCol itself is
                // never advanced.
                currentRow++;

                if (idx_ok > 0)
                {
                    MessageBox.Show(string.Format("抱歉，有{0}个单元格粘贴失败，该单元格被保护或者行列已固定！", idx_ok));
                }


            }
        }
        catch (FormatException e)
        {
            MessageBox.Show("不正确的格式" + e.Message);
        }



    }

    /// <summary>
    /// Lets the book copy its selection, then replaces the clipboard with the plain text alone,
    /// with each doubled backslash collapsed to one. Any other formats the book placed there are
    /// gone after SetDataObject.
    /// </summary>
    private void CopySelection()
    {
        book.EditCopy();
        String clipContent = Clipboard.GetText();

        // Example: copied text with two backslashes in a row comes back with one.
        clipContent = clipContent.Replace("\\\\", "\\");

        DataObject dataObject = new DataObject(clipContent);
        Clipboard.SetDataObject((object)dataObject);


    }

    /// <summary>
    /// Any mouse press in the book counts as a change. Button 2 also opens the context menu at the
    /// cursor.
    /// </summary>
    private void book_MouseDownEvent(object sender, DF1Events_MouseDownEvent e)
    {
        // A press also sets the help topic to aix(152863370), so F1 afterwards opens that topic.
        SetSaveState(true, ResourceStrings.aix(152863370));

        if (e.button == 2)
        {
            bookContextMenu.Show(Control.MousePosition);
        }
    }

    private void formulaBar_Enter(object sender, System.EventArgs e)
    {
        // Entering the notes editor marks the document changed and sets the aix(152863420) help
        // topic.
        SetSaveState(true, ResourceStrings.aix(152863420));
    }

    /// <summary>
    /// Save is enabled exactly when changed is true. hasChanges starts true, so a new window asks
    /// before closing even if untouched.
    /// </summary>
    public void SetSaveState(bool changed, String topic)
    {
        hasChanges = changed;
        helpTopic = topic;

        saveButton.Enabled = saveMenuItem.Enabled = hasChanges;
    }

    private void aboutMenuItem_Click(object sender, System.EventArgs e)
    {
        // AboutShown keeps a second About window from being opened while one is already open.
        if (!MessageHelper.AboutShown)
        {
            new AboutForm().Show();
        }
    }

    private void closeMenuItem_Click(object sender, System.EventArgs e)
    {
        // Close raises FormClosing, where the unsaved-changes prompt is shown.
        Close();
    }

    /// <summary>
    /// Cancel keeps the window open. Once closing goes ahead, Project is closed and collected
    /// before MessageHelper.DeleteWorkingDirectory gets WorkingDirectory. Forcing collection and finalizers lets
    /// finalizer-held handles on the database file go first.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (hasChanges == true)
        {
            DialogResult result = MessageHelper.ShowConfirmation(ResourceStrings.aix(152863407), new Object[] { DisplayName });
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Yes saves through the normal Save path. If that save fails or its path dialog is
            // cancelled, hasChanges stays true and the close is cancelled. No skips saving and
            // goes on to close.
            if (result == DialogResult.Yes)
            {
                saveMenuItem_Click(null, null);
                if (hasChanges)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        // Reached after No, after a successful save, or when nothing had changed.
        if (Project != null)
        {
            Project.CloseDatabase();
            Project = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        // The working folder is removed only after Project has been closed and released above.
        MessageHelper.DeleteWorkingDirectory(WorkingDirectory);
        // Detaches the handlers that InitializeComponent attached to the book and to formulaBar.
        book.EndEditEvent -= new DF1Events_EndEditEventHandler(book_EndEditEvent);
        book.MouseDownEvent -= new DF1Events_MouseDownEventHandler(book_MouseDownEvent);
        book.MouseUpEvent -= new DF1Events_MouseUpEventHandler(book_MouseUpEvent);
        book.KeyDownEvent -= new DF1Events_KeyDownEventHandler(book_KeyDownEvent);
        formulaBar.Enter -= new System.EventHandler(formulaBar_Enter);
    }

    /// <summary>
    /// MouseDown runs before Click, so a mouse click opens this fixed topic. The F1 shortcut raises
    /// no MouseDown and uses whatever topic SetSaveState last set.
    /// </summary>
    private void helpContentsMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        helpTopic = ResourceStrings.aix(152863461);
    }

    private void helpContentsMenuItem_Click(object sender, System.EventArgs e)
    {
        ShowHelp(true);
    }

    private void helpDropDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // A right-click or a double-click opens help with the contents view at once. A plain left
        // click only opens the drop-down.
        if (e.Button == MouseButtons.Right || e.Clicks == 2)
        {
            ShowHelp(true);
        }
    }

    /// <summary>
    /// Only showHelpMenuItem asks for the contents view; other items pass false.
    /// </summary>
    private void helpDropDown_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
    {
        object item = e.ClickedItem;

        ShowHelp(showHelpMenuItem == item);
    }

    /// <summary>
    /// A null or empty helpTopic falls back to a default topic.
    /// </summary>
    private void ShowHelp(bool showContents)
    {
        String str;
        if (helpTopic == null || helpTopic == string.Empty)
        {
            str = ResourceStrings.aix(152863249);
        }
        else
        {
            str = helpTopic;
        }
        // The first argument is empty, the second is the chosen topic, and showContents is passed
        // through unchanged.
        ControlValidator.OpenHelpTopic(String.Empty, str, showContents);
    }

    private void newButton_Click(object sender, System.EventArgs e)
    {
        // Goes through PerformClick, so the same Click handler runs as from the menu or Ctrl+N.
        newMenuItem.PerformClick();
    }

    private void openButton_Click(object sender, System.EventArgs e)
    {
        // Shares the menu item's handler, so both open the same dialog.
        openMenuItem_Click(null, null);
    }

    private void saveButton_Click(object sender, System.EventArgs e)
    {
        // Shares saveMenuItem's logic, including the path prompt for a document that has never
        // been saved.
        saveMenuItem_Click(null, null);
    }

    private void closeButton_Click(object sender, System.EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The browser is created on the first click that finds browserPanel visible. Its first target
    /// waits in pendingUrl until DocumentCompleted. Later clicks pass any pending URL to Navigate and
    /// clear it, so each URL is used once.
    /// </summary>
    private void browserSplitter_Click(object sender, System.EventArgs e)
    {
        if (browserView == null && browserPanel.Visible)
        {
            MainForm form = this;
            BrowserView view = new BrowserView();
            view.Dock = DockStyle.Fill;
            form.browserView = view;
            browserPanel.Controls.Add(browserView);
            if (pendingUrl == null)
            {
                // With no URL queued, the first page is pictureLink's Tag followed by
                // aix(152863261).
                pendingUrl = pictureLink.Tag.ToString() + ResourceStrings.aix(152863261);
            }

            // This branch does not navigate. DocumentCompleted consumes pendingUrl for a newly
            // built view.
            browserView.Browser.DocumentCompleted +=
                new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
        }
        else if (pendingUrl != null)
        {
            browserView.Navigate(pendingUrl);
            pendingUrl = null;
        }
    }

    /// <summary>
    /// Does nothing once browserView exists.
    /// </summary>
    private void ShowBrowser()
    {
        if (browserView == null)
        {
            // The panel is expanded first, because browserSplitter_Click builds the view only
            // while browserPanel is visible.
            if (browserSplitter.IsCollapsed())
            {
                browserSplitter.ToggleCollapsed();
            }
            browserSplitter_Click(null, null);
        }
    }

    private void browser_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
    {
        // Resetting pendingUrl after navigating stops the page's own DocumentCompleted from
        // starting the same navigation again.
        if (pendingUrl != null)
        {
            browserView.Navigate(pendingUrl);
            pendingUrl = null;
        }
    }

    private void collapseToggle_Click(object sender, System.EventArgs e)
    {
        // Forwards to maximizeButton so both controls share one toggle.
        maximizeButton.PerformClick();
    }

    private void maximizeButton_Click(object sender, System.EventArgs e)
    {
        // Shows or hides bookPanel within the top-level window through collapseToggle, and the
        // button image follows the toggle's new state.
        collapseToggle.ToggleHostedControl(TopLevelControl, bookPanel, false);
        maximizeButton.Image = collapseToggle.GetCurrentImage();
    }

    private void bookContextMenu_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
    {
        String name;

        // Each item is matched by its Name and forwarded to a toolbar button's Click; a name not
        // listed does nothing.
        name = e.ClickedItem.Name;
        if (name == "copyMenuItem")
        {
            copyButton.PerformClick();
            return;
        }
        if (name == "clearContentMenuItem")
        {
            copyButton.PerformClick();
            return;
        }
        if (name == "pasteMenuItem")
        {
            pasteButton.PerformClick();
            return;
        }
        if (name == "mergeMenuItem")
        {
            mergeButton.PerformClick();
            return;
        }
        if (name == "cellFormatMenuItem")
        {
            cellFormatButton.PerformClick();
        }
    }

    private void cutButton_Click(object sender, System.EventArgs e)
    {
        // The copy runs first, so the clipboard holds the cells before they are cleared with
        // F1ClearAll.
        CopySelection();
        book.EditClear(F1ClearTypeConstants.F1ClearAll);
    }

    private void copyButton_Click(object sender, System.EventArgs e)
    {
        CopySelection();
    }

    private void pasteButton_Click(object sender, System.EventArgs e)
    {
        PasteClipboard();
    }

    /// <summary>
    /// Acts only on a cell selection with no drawing object selected, and uses the first selection
    /// range.
    /// </summary>
    private void clearValueButton_Click(object sender, System.EventArgs e)
    {
        if (book.SelectionCount != 0 && book.ObjGetSelectionCount() == 0)
        {
            int row;
            int row1;
            int col;
            int col1;
            // Only range 0 is cleared, even when several ranges are selected.
            book.GetSelection(0, out row, out col, out row1, out col1);
            book.ClearRange(row, col, row1, col1, F1ClearTypeConstants.F1ClearDlg);
        }
    }

    private void deleteButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            // Any exception from DeleteDlg is swallowed and nothing is reported.
            book.DeleteDlg();
        }
        catch
        {
        }
    }

    /// <summary>
    /// One-shot: the next mouse-up in the book applies the copied format to the selection at that
    /// moment and clears the painter.
    /// </summary>
    private void formatPainterButton_Click(object sender, System.EventArgs e)
    {
        formatPainterButton.Checked = true;
        copiedFormat = book.GetCellFormat();
    }

    private void book_MouseUpEvent(object sender, DF1Events_MouseUpEvent e)
    {
        // Both conditions must hold. Clearing the format and the check together returns the
        // painter to its idle state.
        if (copiedFormat != null && formatPainterButton.Checked)
        {
            book.SetCellFormat(copiedFormat);
            copiedFormat = null;
            formatPainterButton.Checked = false;
        }
    }

    /// <summary>
    /// Columns 1–26 map to letters: 64 + 3 = 67 gives 'C' for column 3. From 27 on, the first two
    /// characters of book's row-1 reference are used.
    /// </summary>
    private String GetColumnName(int column)
    {
        String str;
        if (column < 27)
        {
            str = ((char)(64 + column)).ToString();
        }
        else
        {
            str = book.FormatRCNr(1, column, false).Substring(0, 2);
        }
        return str;
    }

    private void boldButton_Click(object sender, System.EventArgs e)
    {
        // Reads the book's current FontBold value and writes back its inverse; the next three
        // handlers do the same for underline, italic and strikeout.
        book.FontBold = !book.FontBold;
    }

    private void underlineButton_Click(object sender, System.EventArgs e)
    {
        book.FontUnderline = !book.FontUnderline;
    }

    private void italicButton_Click(object sender, System.EventArgs e)
    {
        book.FontItalic = !book.FontItalic;
    }

    private void strikeoutButton_Click(object sender, System.EventArgs e)
    {
        book.FontStrikeout = !book.FontStrikeout;
    }

    private void alignLeftButton_Click(object sender, System.EventArgs e)
    {
        // The four alignment handlers differ only in the HAlign constant they set.
        book.HAlign = F1HAlignConstants.F1HAlignLeft;
    }

    private void alignCenterButton_Click(object sender, System.EventArgs e)
    {
        book.HAlign = F1HAlignConstants.F1HAlignCenter;
    }

    private void justifyButton_Click(object sender, System.EventArgs e)
    {
        book.HAlign = F1HAlignConstants.F1HAlignJustify;
    }

    private void alignRightButton_Click(object sender, System.EventArgs e)
    {
        book.HAlign = F1HAlignConstants.F1HAlignRight;
    }

    private void pageSetupButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            // Exceptions from the page setup dialog, and from printing below, are swallowed.
            book.FilePageSetupDlg();
        }
        catch
        {
        }
    }

    private void printButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            book.FilePrintEx(true, false);
        }
        catch
        {
        }
    }

    private void cellFormatButton_Click(object sender, System.EventArgs e)
    {
        book.FormatCellsDlg(int.MaxValue);
    }

    private void mergeButton_Click(object sender, System.EventArgs e)
    {
        int row1;
        int col1;
        int row2;
        int col2;
        // The corners of range 0 are shown in the aix(152863933) question. Only Yes sets
        // MergeCells; No and Cancel leave the cells as they are.
        book.GetSelection(0, out row1, out col1, out row2, out col2);
        String str = ResourceStrings.aix(152863354);
        if (MessageHelper.Ask(string.Format(ResourceStrings.aix(152863933), row1, col1, row2, col2) + str, MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
        {
            book.MergeCells = true;
        }
        // ShowBrowser runs whatever the answer was.
        ShowBrowser();
    }

    private void findButton_Click(object sender, System.EventArgs e)
    {
        book.FindDlg();
    }

    private void sortButton_Click(object sender, System.EventArgs e)
    {
        book.SortDlg();
    }

    /// <summary>
    /// FilterIndex is 1-based. The first filter writes Excel 5 and any other writes FormulaOne3.
    /// </summary>
    private void saveAsExcelButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = ResourceStrings.aix(152863764);
            dialog.AddExtension = true;
            // The dialog starts with the aix(152863816) file name filled in.
            dialog.FileName = ResourceStrings.aix(152863816);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                book.WriteEx(dialog.FileName, dialog.FilterIndex == 1 ? F1FileTypeConstants.F1FileExcel5 :
                  F1FileTypeConstants.F1FileFormulaOne3);
            }
            // ShowBrowser runs after the dialog whether or not a file was written.
            ShowBrowser();
        }
        catch (Exception ex)
        {
            MessageHelper.ShowError(ex, string.Empty);
        }
    }


    /// <summary>
    /// Options come from config and are written back after the export. A chart image is taken only
    /// for the aix(152863869) config; otherwise null goes to the renderers.
    /// </summary>
    public void ExportChart(String configName)
    {
        try
        {
            // Options are read from the General config under aix(152865274). The same object is
            // given to the dialog, used for rendering, and written back at the end.
            ChartExportOptions chartExportOptions =
                ConfigHelper.GetStringValue<ChartExportOptions>(configName, ENConfigType.General, ResourceStrings.aix(152865274), null);
            ExportOptionsDialog dialog = new ExportOptionsDialog(chartExportOptions);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Bitmap image = null;

                if (configName == ResourceStrings.aix(152863869))
                {
                    // The options' Width and Height size the captured chart image.
                    HierarchyView.hpcTools.GetChartImage(chartExportOptions.Width, chartExportOptions.Height, out image);
                }

                // PDF has its own renderer; every other format goes to RenderChart.
                if (chartExportOptions.ExportFormat == ChartExportType.pdf)
                {
                    ChartExporter.RenderPdf(chartExportOptions, image);
                }
                else
                {
                    ChartExporter.RenderChart(chartExportOptions, image);
                }

                // The result is opened only when the file exists and dialog.openAfterExportCheckBox is checked. If
                // starting it fails, its folder is opened instead.
                if (File.Exists(chartExportOptions.FilePath) && dialog.openAfterExportCheckBox.Checked)
                {
                    try
                    {
                        Process.Start(chartExportOptions.FilePath);
                    }
                    catch (Exception e)
                    {
                        MessageHelper.ShowError(chartExportOptions.FilePath + ResourceStrings.aix(152863849) + e.Message);
                        // The fallback opens the folder that holds the exported file.
                        Process.Start(System.IO.Path.GetDirectoryName(chartExportOptions.FilePath));
                    }
                }

                // Written back only after OK, so a cancelled dialog stores nothing.
                ConfigHelper.ResolveStringWithRef(configName, chartExportOptions, ENConfigType.General, ResourceStrings.aix(152865274), null);
            }
        }
        catch (IOException e)
        {
            // IO errors get their message after the aix(152864571) prefix. Other exceptions go to
            // the general handler below.
            MessageHelper.ShowError(ResourceStrings.aix(152864571) + e.Message);
            return;
        }
        catch (Exception e)
        {
            MessageHelper.ShowError(e, string.Empty);
        }
    }

    private void exportChart_Click(object sender, System.EventArgs e)
    {
        ExportChart(ResourceStrings.aix(152864591));
        ShowBrowser();
    }

    private void importButton_Click(object sender, System.EventArgs e)
    {
        String sfilter = ResourceStrings.aix(152864635);
        // An empty result means the dialog was cancelled.
        String path = MessageHelper.ShowOpenFileDialog(ResourceStrings.aix(152864411), sfilter, string.Empty);
        if (path == string.Empty)
        {
            return;
        }

        String fileType = MessageHelper.GetFileKind(path);

        // This is a double negation: the file is read into book when its type is either of the two
        // types. Otherwise, or when reading fails, ImportExcelWorkbook is offered.
        if (!(fileType != ResourceStrings.aix(152875325) && fileType != ResourceStrings.aix(152866399)))
        {
            try
            {
                book.ReadEx(path);
                // The edit bar and its cell reference are switched on after a successful read, as
                // in LoadNodeContent.
                book.ShowEditBar = true;
                book.ShowEditBarCellRef = true;
            }
            catch (Exception ex)
            {
                MessageHelper.ShowError(ex, string.Empty);
                if (MessageHelper.AskYesNo(ResourceStrings.aix(152864496)) == DialogResult.Yes)
                {
                    ImportExcelWorkbook();
                }
            }
        }
        else if (MessageHelper.AskYesNo(ResourceStrings.aix(152864496)) == DialogResult.Yes)
        {
            ImportExcelWorkbook();
        }

    }

    private void book_EndEditEvent(object sender, DF1Events_EndEditEvent e)
    {
    }

    /// <summary>
    /// If MessageHelper.OpenDocument throws, the link's Tag is opened in the built-in browser instead.
    /// </summary>
    private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            // The link's Tag is handed to MessageHelper.OpenDocument.
            MessageHelper.OpenDocument((sender as LinkLabel).Tag.ToString());
        }
        catch
        {
            MessageHelper.ShowError(ResourceStrings.aix(152861082));
            // The same Tag is queued for the built-in browser, which is then opened.
            pendingUrl = (sender as LinkLabel).Tag.ToString();

            // The panel is expanded before browserSplitter_Click, which builds or navigates the
            // browser only for a visible panel.
            if (browserSplitter.IsCollapsed())
            {
                browserSplitter.ToggleCollapsed();
            }
            browserSplitter_Click(null, null);
        }

    }

    private void dataLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        pendingUrl = dataLink.Tag.ToString();
        if (browserSplitter.IsCollapsed())
        {
            browserSplitter.ToggleCollapsed();
        }
        browserSplitter_Click(null, null);
        // The link turns blue when the panel ends up collapsed and orange while it is open.
        dataLink.LinkColor = browserSplitter.IsCollapsed() ? System.Drawing.Color.Blue : System.Drawing.Color.Orange;
    }

    /// <summary>
    /// Only an exact match with ViewScale gets a check. Every listed value fits the Int16 parse in
    /// the click handler.
    /// </summary>
    private void zoomDropDown_DropDownOpening(object sender, System.EventArgs e)
    {

        int[] numArray = { 10, 25, 50, 75, 90, 100, 110, 125, 150, 200, 300, 400 };
        // Rebuilt on every opening, so the check mark follows the book's current ViewScale.
        zoomDropDown.DropDownItems.Clear();

        foreach (int scale in numArray)
        {
            ToolStripMenuItem item = zoomDropDown.DropDownItems.Add(scale.ToString()) as ToolStripMenuItem;
            if (scale == book.ViewScale)
            {
                item.Checked = true;
            }
        }
    }

    private void zoomDropDown_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
    {
        String text = e.ClickedItem.Text;
        // The item text is one of the listed numbers, so Int16.Parse reads it back as the new
        // scale.
        book.ViewScale = System.Int16.Parse(text);
        zoomDropDown.Text = text;
    }

    private void documentsDropDown_DropDownOpening(object sender, System.EventArgs e)
    {
        documentsDropDown.DropDownItems.Clear();

        // One row per open window. It is captioned with that window's short path, tagged with its
        // DisplayName, and can be checked so several rows can be marked for the command that acts
        // on checked rows.
        foreach (MainForm form in MessageHelper.OpenWindows)
        {

            ToolStripMenuItem item = new ToolStripMenuItem(form.GetShortPath());
            item.Tag = form.DisplayName;
            item.CheckOnClick = true;
            item.ToolTipText = form.GetDocumentPath();

            // The row's sub-item carries the same DisplayName Tag and runs documentMenuItem_Click
            // for that one window.
            item.DropDownItems.Add(new ToolStripMenuItem(string.Empty, ImageResources.DocumentImage(), documentMenuItem_Click)
            {
                Tag = form.DisplayName,
                ImageScaling = ToolStripItemImageScaling.None,
                ToolTipText = form.GetDocumentPath()
            });
            documentsDropDown.DropDownItems.Add(item);
        }

        documentsDropDown.DropDownItems.Add(new ToolStripSeparator());

        // Command item tagged aix(152861162); documentMenuItem_Click acts only on the rows that
        // are checked.
        documentsDropDown.DropDownItems.Add(new ToolStripMenuItem(ResourceStrings.aix(152861175), ImageResources.DocumentImage(), documentMenuItem_Click)
        {
            Tag = ResourceStrings.aix(152861162),
            ImageScaling = ToolStripItemImageScaling.None
        });

        // Command item tagged aix(152860932); documentMenuItem_Click acts on every document row.
        documentsDropDown.DropDownItems.Add(new ToolStripMenuItem(ResourceStrings.aix(152860948), ImageResources.DocumentImage(), documentMenuItem_Click)
        {
            Tag = ResourceStrings.aix(152860932),
            ImageScaling = ToolStripItemImageScaling.None
        });

    }

    /// <summary>
    /// Every action here passes aix(152860942) as the command, so document rows and both command
    /// items all go through the closing branch of ExecuteWindowCommand.
    /// </summary>
    private void documentMenuItem_Click(object sender, System.EventArgs e)
    {
        String tag = (sender as ToolStripMenuItem).Tag.ToString();

        if (tag == ResourceStrings.aix(152860932))
        {
            ToolStripItem[] items = new ToolStripItem[documentsDropDown.DropDownItems.Count];
            documentsDropDown.DropDownItems.CopyTo(items, 0);

            // The last three entries are the separator and the two command items, so only the
            // first Count - 3 are document rows. With two open documents the menu has five items
            // and i runs over 0 and 1.
            for (int i = 0; i < items.Length - 3; i++)
            {
                ToolStripMenuItem item = items[i] as ToolStripMenuItem;
                ExecuteWindowCommand(ResourceStrings.aix(152860942), item.Tag.ToString());
            }

            return;
        }

        if (tag == ResourceStrings.aix(152861162))
        {
            ToolStripItem[] items = new ToolStripItem[documentsDropDown.DropDownItems.Count];
            documentsDropDown.DropDownItems.CopyTo(items, 0);

            for (int i = 0; i < items.Length - 3; i++)
            {
                ToolStripMenuItem item = items[i] as ToolStripMenuItem;
                // Only rows checked through CheckOnClick are sent.
                if (item.Checked)
                {
                    ExecuteWindowCommand(ResourceStrings.aix(152860942), item.Tag.ToString());
                }
            }

            return;
        }

        // A document's own sub-item passes its DisplayName directly.
        ExecuteWindowCommand(ResourceStrings.aix(152860942), tag);
    }

    private void windowsDropDown_DropDownOpening(object sender, System.EventArgs e)
    {
        // windowMenuItem_Click passes the item Text as the command. Rows captioned with a short
        // path take the non-closing branch of ExecuteWindowCommand, and rows captioned
        // aix(152860942) take the closing one. Break on the first of those starts a second column.
        System.Windows.Forms.ContextMenu menu = new System.Windows.Forms.ContextMenu();

        foreach (MainForm form in MessageHelper.OpenWindows)
        {
            // One row per open window, captioned with its short path and tagged with its
            // DisplayName.
            menu.MenuItems.Add(new MenuItem(form.GetShortPath(), windowMenuItem_Click)
            {
                Tag = form.DisplayName
            });
        }

        // This row is disabled, so its click handler does not run.
        menu.MenuItems.Add(new MenuItem(ResourceStrings.aix(152860932), windowMenuItem_Click)
        {
            Tag = ResourceStrings.aix(152860932),
            Enabled = false
        });

        for (int i = 0; i < MessageHelper.OpenWindows.Count; i++)
        {
            // One aix(152860942) row per window, each tagged with that window's DisplayName.
            menu.MenuItems.Add(new MenuItem(ResourceStrings.aix(152860942), windowMenuItem_Click)
            {
                Break = i == 0,
                Tag = MessageHelper.OpenWindows[i].DisplayName
            });
        }

        // Its Tag is aix(152860932). ExecuteWindowCommand closes every window when
        // FindWindowByName returns null for a key.
        menu.MenuItems.Add(new MenuItem(ResourceStrings.aix(152860942), windowMenuItem_Click)
        {
            Tag = ResourceStrings.aix(152860932)
        });

        // The ContextMenu opens at the mouse position converted to this form's client coordinates.
        menu.Show(this, PointToClient(Control.MousePosition));
    }

    private void windowMenuItem_Click(object sender, System.EventArgs e)
    {
        MenuItem item = sender as System.Windows.Forms.MenuItem;
        // The item's Text is the command and its Tag is the window key.
        ExecuteWindowCommand(item.Text.ToString(), item.Tag.ToString());
    }

    /// <summary>
    /// Any command other than aix(152860942) passes the form to MessageHelper.ActivateWindow and returns. That
    /// command takes the closing branch. When MessageHelper.FindWindowByName gives null for the key, every window
    /// in MessageHelper.OpenWindows is closed.
    /// </summary>
    private void ExecuteWindowCommand(String command, String key)
    {
        // The lookup comes before the command check, so both branches use the same form.
        MainForm form = MessageHelper.FindWindowByName(key);

        if (command != ResourceStrings.aix(152860942))
        {
            MessageHelper.ActivateWindow(form);
            return;
        }

        if (form == null)
        {
            // Iterates a copy, so the loop is unaffected if closing a form changes
            // MessageHelper.OpenWindows.
            MainForm[] array = MessageHelper.OpenWindows.ToArray();
            foreach (MainForm other in array)
            {
                other.Close();
            }
            return;
        }

        // After the close, the window then found at the same index is passed to MessageHelper.OpenWindow,
        // and closing the last entry steps back one. With three windows, closing index 2 passes
        // OpenWindows[1]. With a single window, index becomes -1 and nothing is passed.
        int index = MessageHelper.OpenWindows.IndexOf(form);

        if (index == MessageHelper.OpenWindows.Count - 1)
        {
            index--;
        }

        form.Close();

        if (index != -1)
        {
            MainForm next = MessageHelper.OpenWindows[index];
            MessageHelper.ActivateWindow(next);
        }
    }

    private void MainForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
    {
        // Only file drops are accepted, with the Copy effect; other data leaves the effect unset.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
        }
    }

    /// <summary>
    /// Only the first dropped file is used. Files of the book's type load into book. Any other path
    /// goes to MessageHelper.OpenWindow, and this window closes unless that call returns this form.
    /// </summary>
    private void MainForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
    {
        String path = ((String[])e.Data.GetData(DataFormats.FileDrop))[0];

        if (MessageHelper.GetFileKind(path) == ResourceStrings.aix(152866399))
        {
            try
            {
                book.ReadEx(path);
            }
            catch (COMException ex)
            {
                // COMException messages are shown after the aix(152860982) prefix; any other error
                // goes to the general error display.
                MessageHelper.ShowError(ResourceStrings.aix(152860982) + ex.Message);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowError(ex, string.Empty);
            }
        }
        else if (this != MessageHelper.OpenWindow(path))
        {
            Close();
        }
    }

    private void scrollDownButton_Click(object sender, System.EventArgs e)
    {
        // Moves down ten rows; ScrollToRow keeps the result inside the book's row range.
        ScrollToRow(book.TopRow + 10);
    }

    /// <summary>
    /// Clamps to rows 1–16384. With TopRow 16380, the down button asks for 16390 and gets 16384.
    /// With TopRow 5, the up button gives 1.
    /// </summary>
    private void ScrollToRow(int row)
    {
        if (row > 16384)
        {
            row = 16384;
        }
        else if (row < 1)
        {
            row = 1;
        }

        book.TopRow = row;
        BringScrollButtonsToFront();
    }

    private void scrollUpButton_Click(object sender, System.EventArgs e)
    {
        ScrollToRow(book.TopRow - 10);
    }

    /// <summary>
    /// The arrow buttons overlap book inside bookPanel, so they are raised and repainted after each
    /// scroll.
    /// </summary>
    private void BringScrollButtonsToFront()
    {
        scrollUpButton.BringToFront();
        scrollUpButton.Refresh();
        scrollDownButton.BringToFront();
        scrollDownButton.Refresh();
    }

    private void newSheetButton_Click(object sender, System.EventArgs e)
    {
        // EditInsertSheets runs first, then FormatSheetDlg with 16384 and false, and finally the
        // status text is set to aix(152861006).
        book.EditInsertSheets();
        book.FormatSheetDlg(16384, false);
        SetStatusText(ResourceStrings.aix(152861006));
    }

    /// <summary>
    /// Pins propertyPanel at 282 pixels and moves any difference to documentPanel. Growing to 300
    /// adds 18 to documentPanel. The SizeChanged this raises sees a difference of 0, so it stops
    /// there.
    /// </summary>
    private void propertyPanel_SizeChanged(object sender, System.EventArgs e)
    {
        int width = propertyPanel.Size.Width - 282;
        documentPanel.Width += width;
        propertyPanel.Width = 282;
    }

    /// <summary>
    /// The panel is created on the first click where propertySplitter.IsCollapsed() is false. Mode 0 is
    /// used with no node, 1 with currentNode.
    /// </summary>
    private void propertySplitter_Click(object sender, System.EventArgs e)
    {
        if (!propertySplitter.IsCollapsed() && NodeProperties == null)
        {
            MainForm form = this;
            HierarchyPanel panel = new HierarchyPanel();
            panel.Dock = DockStyle.Fill;
            form.NodeProperties = panel;
            propertyPanel.Controls.Add(NodeProperties);

            if (currentNode == null)
            {
                RefreshNodeProperties(0, null);
                NodeProperties.SetChartCaption(nodeTitleLink.Text);
            }
            else
            {
                RefreshNodeProperties(1, currentNode);
                NodeProperties.SetChartCaption(nodeTitleLink.Text);
            }
        }
    }

    /// <summary>
    /// When IsCollapsed() is true, the editors are saved under currentNode. Otherwise the node recorded
    /// meanwhile by SelectNode is loaded with force, which skips a second save.
    /// </summary>
    private void chartSplitter_Click(object sender, System.EventArgs e)
    {
        if (chartSplitter.IsCollapsed())
        {
            SaveNodeContent(currentNode);
            return;
        }

        SelectNode(currentNode, true);
    }

    /// <summary>
    /// Does nothing before the properties panel exists. The third argument is false here, while
    /// policyEditorMenuItem_Click passes true.
    /// </summary>
    public void RefreshNodeProperties(int mode, TreeNode node)
    {
        if (NodeProperties != null)
        {
            NodeProperties.ShowNodeProperties(mode, node, false);
        }
    }

    /// <summary>
    /// The property and document panels are disabled while hpDragDropEnabled is true, and
    /// editingLabel shows exactly then.
    /// </summary>
    public void SetLoadingMessage(String message)
    {
        propertyPanel.Enabled = documentPanel.Enabled = !HierarchyView.hpDragDropEnabled;
        editingLabel.Text = message;
        editingLabel.Visible = !propertyPanel.Enabled;
    }

    private void MainForm_Activated(object sender, System.EventArgs e)
    {
        // Records this window as the last active one on every activation.
        MessageHelper.LastActiveWindow = this;
    }

    /// <summary>
    /// Only the first table is used. When BitmapTools.ValidateTableKeys fails, the import goes on
    /// only if the user answers Yes.
    /// </summary>
    private void excelImportMenuItem_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
        dialog.Title = ResourceStrings.aix(152863165);
        dialog.Filter = ResourceStrings.aix(152863197);
        dialog.AddExtension = true;
        dialog.CheckFileExists = true;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            String extension = Path.GetExtension(dialog.FileName).ToLower();
            if (extension == ResourceStrings.aix(152863035) || extension == ResourceStrings.aix(152863015))
            {
                DataSet dataSet = BitmapTools.LoadDatabaseTables(dialog.FileName);
                // A null DataSet and one with no tables are both rejected with the aix(152860834)
                // message.
                if (dataSet == null || dataSet.Tables.Count == 0)
                {
                    MessageHelper.ShowError(ResourceStrings.aix(152860834));
                    return;
                }
                DataTable table = dataSet.Tables[0];
                // ValidateTableKeys takes the table by ref before the user is asked whether to go
                // on.
                if (!BitmapTools.ValidateTableKeys(ref table) && MessageHelper.AskYesNo(ResourceStrings.aix(152860889)) != DialogResult.Yes)
                {
                    return;
                }
                // Saves the editors into the current node and clears the selection before the tree
                // is rebuilt.
                SelectNode(null, false);
                // Runs after the selection has been cleared, so the rebuilt tree starts with no
                // node loaded in the editors.
                LoadHierarchyFromTable(table);
            }
        }
    }

    /// <summary>
    /// Builds the eight-column table read by hpcData.LoadFromDataTable. Source columns are: 0 key,
    /// 1 parent key (empty means root), 2 and 3 joined with column 0 into the label, 4 an optional
    /// extra value, and 5 an optional image key. Ids are 1-based row positions, so rows [A, ''] and
    /// [B, A] become ids 1 and 2, with 2's parent id 1.
    /// </summary>
    private void LoadHierarchyFromTable(DataTable source)
    {
        DataTable dataTable = new DataTable();
        // The eight output columns are added in a fixed order, and values below fills them by
        // position.
        dataTable.Columns.Add(ResourceStrings.aix(152860729));
        dataTable.Columns.Add(ResourceStrings.aix(152860704));
        dataTable.Columns.Add(ResourceStrings.aix(152890234));
        dataTable.Columns.Add(ResourceStrings.aix(152893930));
        dataTable.Columns.Add(ResourceStrings.aix(152860714));
        dataTable.Columns.Add(ResourceStrings.aix(152860760));
        dataTable.Columns.Add(ResourceStrings.aix(152860744));
        dataTable.Columns.Add(ResourceStrings.aix(152860786));


        int count = source.Rows.Count;
        int count2 = source.Columns.Count;
        // flag is true when the source has a column 4, and flag2 when it has a column 5.
        bool flag = count2 > 4;
        bool flag2 = count2 > 5;
        // Non-empty image keys in column 5 must be unique. The count includes the row itself, so a
        // second match aborts with a message and nothing is loaded.
        if (flag2)
        {
            for (int i = 0; i < count; i++)
            {
                // Example: image keys p1, p2, p1 in rows 0 to 2 abort while checking row 0, when
                // the scan reaches row 2 and the count becomes 2.
                string n = source.Rows[i][5].ToString();
                if (!(n == string.Empty))
                {
                    int num2 = 0;
                    for (int j = 0; j < count; j++)
                    {
                        if (source.Rows[j][5].ToString() == n)
                        {
                            num2++;
                        }
                        if (num2 > 1)
                        {
                            MessageHelper.ShowError(ResourceStrings.aix(152860771));
                            return;
                        }
                    }
                }
            }
        }
        for (int i = 0; i < count; i++)
        {
            DataRow dataRow = source.Rows[i];
            string num3 = (i + 1).ToString();
            // aix(152861651) is the parent id given to a row whose parent key is empty.
            string parentId = ResourceStrings.aix(152861651);
            string text = dataRow[1].ToString();
            if (text != string.Empty)
            {
                bool found = false;
                // Linear search over all rows, so finding parents costs rows × rows.
                for (int j = 0; j < count; j++)
                {
                    // The parent is the first row whose key matches. A missing parent aborts the
                    // whole import before anything is loaded.
                    if (source.Rows[j][0].ToString() == text)
                    {
                        parentId = (j + 1).ToString();
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    MessageHelper.ShowWarning(ResourceStrings.aix(152861659), new object[] { text });
                    return;
                }
            }

            // The label is built from source columns 0, 2 and 3 through the aix(152861485) format.
            string label = String.Format(ResourceStrings.aix(152861485), dataRow[0], dataRow[2], dataRow[3]);
            string imageKey = string.Empty;

            if (flag2)
            {
                imageKey = dataRow[5].ToString();
            }

            if (imageKey == String.Empty)
            {
                // A row with no image key gets a fresh key from KeyFactory.NewKey, so every node
                // ends up with one.
                imageKey = KeyFactory.NewKey();
            }

            string[] values = new string[8];
            values[0] = num3;
            values[1] = parentId;
            values[2] = label;
            values[3] = imageKey;
            values[4] = String.Empty;
            values[5] = String.Empty;
            values[6] = String.Empty;
            // Column 4 of the source goes to the last output column only when the source has more
            // than four columns.
            values[7] = flag ? dataRow[4].ToString() : string.Empty;
            dataTable.Rows.Add((object[])values);
        }

        // Loaded in one call after every row has been built, so an abort above leaves the chart
        // unchanged.
        HierarchyView.hpcData.LoadFromDataTable(ref dataTable, false);

    }

    /// <summary>
    /// Renames the first five columns to ColumnNames, so both the table and ColumnNames need at
    /// least five entries.
    /// </summary>
    private void excelExportMenuItem_Click(object sender, System.EventArgs e)
    {
        int filterIndex = 0;
        // filterIndex is passed by ref to the save dialog helper.
        String path = MessageHelper.ShowSaveFileDialog(ResourceStrings.aix(152861505), ResourceStrings.aix(152861555), ResourceStrings.aix(152861328), ref filterIndex);
        if (path != string.Empty)
        {
            // The table comes from the chart data as it stands now.
            DataTable table = HierarchyView.hpcData.GetAsDataTable();
            MessageHelper.GetSettings();
            for (int i = 0; i < 5; i++)
            {
                table.Columns[i].ColumnName = ColumnNames[i];
            }
            if (!BitmapTools.ValidateTableKeys(ref table) && MessageHelper.AskYesNo(ResourceStrings.aix(152861319)) != DialogResult.Yes)
            {
                return;
            }
            // A SpreadsheetForm is shown, asked to write the table to path, and then closed.
            SpreadsheetForm form = new SpreadsheetForm();
            form.Show();
            form.ExportTable(path, ref table);
            form.Close();
        }
    }

    /// <summary>
    /// Image keys are snapshotted by node Name and restored after the table edit, since
    /// LoadHierarchyFromTable sets them from the table. Node names must be unique for Add, and
    /// a node whose Name is not in the snapshot keeps the key set by the reload.
    /// </summary>
    private void editTableMenuItem_Click(object sender, System.EventArgs e)
    {
        DataTable table = HierarchyView.hpcData.GetAsDataTable();
        MessageHelper.GetSettings();
        for (int i = 0; i < 5; i++)
        {
            table.Columns[i].ColumnName = ColumnNames[i];
        }
        // An empty chart stops with the aix(152861249) message before anything changes.
        if (table.Rows.Count == 0)
        {
            MessageHelper.ShowError(ResourceStrings.aix(152861249));
            return;
        }
        // Saves the editors into the current node and clears the selection before the tree can be
        // rebuilt.
        SelectNode(null, false);
        Dictionary<string, string> imageKeys = new Dictionary<string, string>();
        foreach (TreeNode node in HierarchyView.hpcData.NodeList)
        {
            imageKeys.Add(node.Name, node.ImageKey);
        }
        // The dialog receives the table by ref, and only OK rebuilds the chart from it.
        DataImportDialog dialog = new DataImportDialog(ref table, true);
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            LoadHierarchyFromTable(table);
        }
        // Runs whether or not the dialog was confirmed.
        foreach (TreeNode node in HierarchyView.hpcData.NodeList)
        {
            string savedKey;
            if (imageKeys.TryGetValue(node.Name, out savedKey))
            {
                node.ImageKey = savedKey;
            }
        }
        // Leaves the editors attached to no node after the table edit.
        currentNode = null;
    }

    private void nodeEditorMenuItem_Click(object sender, System.EventArgs e)
    {
        // Only one node editor is opened at a time; MessageHelper.NodeEditor is checked first.
        if (MessageHelper.NodeEditor == null)
        {
            new NodeEditorForm(this, HierarchyView).Show();
        }
    }

    private void statusBar_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
    {
        // A click on any panel resets the caption to the default and hides the icon, the same
        // result as SetStatusText with empty text.
        statusTextPanel.Text = ResourceStrings.aix(152862115);
        statusIconPanel.Width = 0;
    }

    /// <summary>
    /// An empty text restores the default caption and hides the icon panel at width 0. Any other
    /// text shows it at 50 pixels.
    /// </summary>
    public void SetStatusText(String text)
    {
        if (text == string.Empty)
        {
            statusTextPanel.Text = ResourceStrings.aix(152862115);
            statusIconPanel.Width = 0;

        }
        else
        {
            statusTextPanel.Text = text;
            statusIconPanel.Width = 50;
        }

    }

    /// <summary>
    /// Creates the list on demand and reloads it while attachmentPanel is visible. When the panel
    /// is hidden, the list is removed and disposed.
    /// </summary>
    private void attachmentSplitter_Click(object sender, System.EventArgs e)
    {
        if (attachmentPanel.Visible)
        {
            if (attachmentList == null)
            {
                MainForm form = this;
                AttachmentListControl list = new AttachmentListControl();
                list.Dock = DockStyle.Fill;
                form.attachmentList = list;
                attachmentPanel.Controls.Add(attachmentList);
            }
            // Reload runs on every call while the panel is visible, including the call from
            // LoadNodeContent after each node load.
            attachmentList.Reload();
            return;
        }
        if (this.attachmentList != null)
        {
            attachmentPanel.Controls.Remove(attachmentList);
            attachmentList.Dispose();
            attachmentList = null;
        }
    }

    /// <summary>
    /// Recents is stored newest-last, so it is shown in reverse: [a, b, c] appears as c, b, a. The
    /// full path sits in ToolTipText, which the click handler uses as the file path.
    /// </summary>
    private void recentMenuItem_DropDownOpening(object sender, System.EventArgs e)
    {
        int count = MessageHelper.GetSettings().Recents.Count;
        recentMenuItem.DropDownItems.Clear();

        for (int num = count - 1; num >= 0; num--)
        {
            string recent = MessageHelper.GetSettings().Recents[num];

            recentMenuItem.DropDownItems.Add(new ToolStripMenuItem(ShortenPath(recent))
            {
                ToolTipText = recent
            });
        }
        // With no recents, only a disabled aix(152862127) placeholder is shown and no clear item
        // is added.
        if (count == 0)
        {
            recentMenuItem.DropDownItems.Add(new ToolStripMenuItem(ResourceStrings.aix(152862127))
            {
                Enabled = false
            });
            return;
        }
        recentMenuItem.DropDownItems.Add(new ToolStripSeparator());
        // The clear item carries the aix(152861970) Tag that the click handler checks for.
        recentMenuItem.DropDownItems.Add(new ToolStripMenuItem(ResourceStrings.aix(152862173))
        {
            ToolTipText = ResourceStrings.aix(152862154),
            Tag = ResourceStrings.aix(152861970)
        });
    }

    private void recentMenuItem_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
    {
        // Only the clear item has a Tag, which is how it is told apart from file rows.
        if (e.ClickedItem.Tag != null && e.ClickedItem.Tag.ToString() == ResourceStrings.aix(152861970))
        {
            if (MessageHelper.AskYesNo(ResourceStrings.aix(152861982)) == DialogResult.Yes)
            {
                // The list is cleared only after Yes.
                MessageHelper.GetSettings().Recents.Clear();
            }
            return;
        }
        String text = e.ClickedItem.ToolTipText;
        // For a missing file, Yes also drops it from Recents and No keeps it. Both then open the
        // file dialog in its folder, and Cancel does nothing.
        if (!File.Exists(text))
        {
            DialogResult result = MessageHelper.Ask(String.Format(ResourceStrings.aix(152861986), text), MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                MessageHelper.GetSettings().Recents.Remove(text);
                recentMenuItem.DropDownItems.Remove(e.ClickedItem);
            }
            else if (result == DialogResult.Cancel)
            {
                return;
            }
            ShowOpenDialog(System.IO.Path.GetDirectoryName(text));
            return;
        }
        // An existing file opens through MessageHelper.OpenWindow.
        MessageHelper.OpenWindow(text);
    }

    private void recordEditMenuItem_Click(object sender, System.EventArgs e)
    {
        // Modal dialog that receives this form.
        new RecordEditDialog(this).ShowDialog();
    }

    /// <summary>
    /// After OK, the defaults are stored and the properties panel is redrawn for currentNode with
    /// the flag set to true.
    /// </summary>
    private void policyEditorMenuItem_Click(object sender, System.EventArgs e)
    {
        // The default DataClass is read from Project and passed by ref to the editor; only OK
        // stores it back.
        DataClass dataClass = DataClass.GetDefault(Project);
        if (new CustomPropertyEditor(ref dataClass).ShowDialog() == DialogResult.OK)
        {
            dataClass.SetDefault(Project);
            if (NodeProperties != null)
            {
                NodeProperties.ShowNodeProperties(1, currentNode, true);
            }
        }
    }

    private void configMenuItem_Click(object sender, System.EventArgs e)
    {
        DataClass dataClass = DataClass.GetDefault(Project);
        // The default DataClass goes to a modal grid dialog, and the dialog's result is not
        // checked here.
        new DataGridForm(ref dataClass, this).ShowDialog();
    }

    protected override void Dispose(bool disposing)
    {
        // The container holds the image lists, the book context menu and the tooltip, which were
        // all created with it.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control, sets docking and sizes, and wires the event handlers. The order of the
    /// form's Controls.Add calls near the end sets how the docked panels and splitters stack. The
    /// book and formulaBar.Enter handlers attached here are detached again in MainForm_FormClosing.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.statusBar = new System.Windows.Forms.StatusBar();
        this.statusTextPanel = new System.Windows.Forms.StatusBarPanel();
        this.statusIconPanel = new System.Windows.Forms.StatusBarPanel();
        this.smallImages = new System.Windows.Forms.ImageList(this.components);
        this.toolImages = new System.Windows.Forms.ImageList(this.components);
        this.browserPanel = new System.Windows.Forms.Panel();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.windowToolbar = new System.Windows.Forms.ToolStrip();
        this.helpDropDown = new System.Windows.Forms.ToolStripDropDownButton();
        this.showHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.closeHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.busyLabel = new System.Windows.Forms.Label();
        this.linkPanel = new System.Windows.Forms.Panel();
        this.linkSeparatorLabel2 = new System.Windows.Forms.Label();
        this.linkSeparatorLabel1 = new System.Windows.Forms.Label();
        this.pictureLink = new System.Windows.Forms.LinkLabel();
        this.sheetLink = new System.Windows.Forms.LinkLabel();
        this.dataLink = new System.Windows.Forms.LinkLabel();
        this.headerGapLabel = new System.Windows.Forms.Label();
        this.fileToolStrip = new System.Windows.Forms.ToolStrip();
        this.newButton = new System.Windows.Forms.ToolStripButton();
        this.openButton = new System.Windows.Forms.ToolStripButton();
        this.saveButton = new System.Windows.Forms.ToolStripButton();
        this.closeButton = new System.Windows.Forms.ToolStripButton();
        this.documentsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
        this.windowsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
        this.mainMenu = new System.Windows.Forms.MenuStrip();
        this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.recentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.excelImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.excelExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.editTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.nodeEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.windowMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.policyEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.configMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.windowSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.recordEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.helpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.backColorButton = new System.Windows.Forms.ToolStripButton();
        this.spacerLabel = new System.Windows.Forms.ToolStripLabel();
        this.spareSaveButton = new System.Windows.Forms.ToolStripButton();
        this.spareButton = new System.Windows.Forms.ToolStripButton();
        this.spareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.spareSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.spareSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.spareSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.attachmentPanel = new System.Windows.Forms.Panel();
        this.treePanel = new System.Windows.Forms.Panel();
        this.viewContainer = new System.Windows.Forms.Panel();
        this.editingLabel = new System.Windows.Forms.Label();
        this.documentPanel = new System.Windows.Forms.Panel();
        this.bookPanel = new System.Windows.Forms.Panel();
        this.scrollUpButton = new ScrollArrowButton();
        this.scrollDownButton = new ScrollArrowButton();
        this.nodeTitleLink = new System.Windows.Forms.LinkLabel();
        this.collapseToggle = new OverlayPanel();
        this.bookToolStrip = new System.Windows.Forms.ToolStrip();
        this.maximizeButton = new System.Windows.Forms.ToolStripButton();
        this.cutButton = new System.Windows.Forms.ToolStripButton();
        this.copyButton = new System.Windows.Forms.ToolStripButton();
        this.pasteButton = new System.Windows.Forms.ToolStripButton();
        this.clearValueButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.formatPainterButton = new System.Windows.Forms.ToolStripButton();
        this.bookSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.boldButton = new System.Windows.Forms.ToolStripButton();
        this.underlineButton = new System.Windows.Forms.ToolStripButton();
        this.italicButton = new System.Windows.Forms.ToolStripButton();
        this.strikeoutButton = new System.Windows.Forms.ToolStripButton();
        this.bookSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.alignLeftButton = new System.Windows.Forms.ToolStripButton();
        this.alignCenterButton = new System.Windows.Forms.ToolStripButton();
        this.justifyButton = new System.Windows.Forms.ToolStripButton();
        this.alignRightButton = new System.Windows.Forms.ToolStripButton();
        this.bookSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.cellFormatButton = new System.Windows.Forms.ToolStripButton();
        this.mergeButton = new System.Windows.Forms.ToolStripButton();
        this.bookSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.newSheetButton = new System.Windows.Forms.ToolStripButton();
        this.pageSetupButton = new System.Windows.Forms.ToolStripButton();
        this.zoomDropDown = new System.Windows.Forms.ToolStripDropDownButton();
        this.printButton = new System.Windows.Forms.ToolStripButton();
        this.bookSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.findButton = new System.Windows.Forms.ToolStripButton();
        this.sortButton = new System.Windows.Forms.ToolStripButton();
        this.bookSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.importButton = new System.Windows.Forms.ToolStripButton();
        this.saveAsExcelButton = new System.Windows.Forms.ToolStripButton();
        this.book = new AxVCF150.AxF1Book();
        this.editorSplitter = new CollapsibleSplitter();
        this.editorPanel = new System.Windows.Forms.Panel();
        this.formulaBar = new HtmlEditor();
        this.bookContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearContentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cellFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.mergeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.leftPanel = new System.Windows.Forms.Panel();
        this.attachmentSplitter = new CollapsibleSplitter();
        this.propertyPanel = new System.Windows.Forms.Panel();
        this.propertySplitter = new CollapsibleSplitter();
        this.chartSplitter = new CollapsibleSplitter();
        this.headerSplitter = new CollapsibleSplitter();
        this.browserSplitter = new CollapsibleSplitter();
        this.treeSplitter = new CollapsibleSplitter();
        ((System.ComponentModel.ISupportInitialize)(this.statusTextPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusIconPanel)).BeginInit();
        this.headerPanel.SuspendLayout();
        this.windowToolbar.SuspendLayout();
        this.linkPanel.SuspendLayout();
        this.fileToolStrip.SuspendLayout();
        this.mainMenu.SuspendLayout();
        this.treePanel.SuspendLayout();
        this.viewContainer.SuspendLayout();
        this.documentPanel.SuspendLayout();
        this.bookPanel.SuspendLayout();
        this.bookToolStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.book)).BeginInit();
        this.editorPanel.SuspendLayout();
        this.bookContextMenu.SuspendLayout();
        this.leftPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusBar
        // 
        this.statusBar.Location = new System.Drawing.Point(0, 728);
        this.statusBar.Name = "statusBar";
        this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
        this.statusTextPanel,
        this.statusIconPanel});
        this.statusBar.ShowPanels = true;
        this.statusBar.Size = new System.Drawing.Size(1150, 22);
        this.statusBar.TabIndex = 0;
        this.statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar_PanelClick);
        // 
        // statusTextPanel
        // 
        this.statusTextPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
        this.statusTextPanel.Name = "statusTextPanel";
        this.statusTextPanel.Text = "日志";
        this.statusTextPanel.Width = 47;
        // 
        // statusIconPanel
        // 
        this.statusIconPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("atj.Icon")));
        this.statusIconPanel.MinWidth = 0;
        this.statusIconPanel.Name = "statusIconPanel";
        this.statusIconPanel.Width = 0;
        // 
        // smallImages
        // 
        this.smallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("aph.ImageStream")));
        this.smallImages.TransparentColor = System.Drawing.Color.Transparent;
        this.smallImages.Images.SetKeyName(0, "");
        // 
        // toolImages
        // 
        this.toolImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("api.ImageStream")));
        this.toolImages.TransparentColor = System.Drawing.Color.Transparent;
        this.toolImages.Images.SetKeyName(0, "");
        this.toolImages.Images.SetKeyName(1, "");
        this.toolImages.Images.SetKeyName(2, "");
        this.toolImages.Images.SetKeyName(3, "");
        this.toolImages.Images.SetKeyName(4, "");
        this.toolImages.Images.SetKeyName(5, "");
        this.toolImages.Images.SetKeyName(6, "");
        this.toolImages.Images.SetKeyName(7, "");
        this.toolImages.Images.SetKeyName(8, "");
        // 
        // browserPanel
        // 
        this.browserPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
        this.browserPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.browserPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.browserPanel.Location = new System.Drawing.Point(0, 428);
        this.browserPanel.Margin = new System.Windows.Forms.Padding(0);
        this.browserPanel.Name = "browserPanel";
        this.browserPanel.Size = new System.Drawing.Size(1150, 300);
        this.browserPanel.TabIndex = 2;
        this.browserPanel.Visible = false;
        // 
        // headerPanel
        // 
        this.headerPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
        this.headerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.headerPanel.Controls.Add(this.windowToolbar);
        this.headerPanel.Controls.Add(this.busyLabel);
        this.headerPanel.Controls.Add(this.linkPanel);
        this.headerPanel.Controls.Add(this.headerGapLabel);
        this.headerPanel.Controls.Add(this.fileToolStrip);
        this.headerPanel.Controls.Add(this.mainMenu);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(1150, 27);
        this.headerPanel.TabIndex = 4;
        // 
        // windowToolbar
        // 
        this.windowToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.windowToolbar.AutoSize = false;
        this.windowToolbar.BackColor = System.Drawing.SystemColors.Control;
        this.windowToolbar.Dock = System.Windows.Forms.DockStyle.None;
        this.windowToolbar.GripMargin = new System.Windows.Forms.Padding(0);
        this.windowToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.windowToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.helpDropDown});
        this.windowToolbar.Location = new System.Drawing.Point(1119, 0);
        this.windowToolbar.Name = "windowToolbar";
        this.windowToolbar.Padding = new System.Windows.Forms.Padding(0);
        this.windowToolbar.Size = new System.Drawing.Size(46, 25);
        this.windowToolbar.TabIndex = 57;
        this.windowToolbar.Text = "toolStrip2";
        // 
        // helpDropDown
        // 
        this.helpDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.helpDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showHelpMenuItem,
        this.closeHelpMenuItem});
        this.helpDropDown.Image = ImageResources.HelpImage();
        this.helpDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.helpDropDown.Name = "helpDropDown";
        this.helpDropDown.Size = new System.Drawing.Size(29, 22);
        this.helpDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.helpDropDown_DropDownItemClicked);
        this.helpDropDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.helpDropDown_MouseDown);
        // 
        // showHelpMenuItem
        // 
        this.showHelpMenuItem.Name = "showHelpMenuItem";
        this.showHelpMenuItem.Size = new System.Drawing.Size(109, 22);
        this.showHelpMenuItem.Text = "显示";
        // 
        // closeHelpMenuItem
        // 
        this.closeHelpMenuItem.Name = "closeHelpMenuItem";
        this.closeHelpMenuItem.Size = new System.Drawing.Size(109, 22);
        this.closeHelpMenuItem.Text = "关闭";
        // 
        // busyLabel
        // 
        this.busyLabel.AutoSize = true;
        this.busyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(96)))), ((int)(((byte)(130)))));
        this.busyLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.busyLabel.Font = new System.Drawing.Font("新宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.busyLabel.ForeColor = System.Drawing.Color.White;
        this.busyLabel.Location = new System.Drawing.Point(506, 3);
        this.busyLabel.Name = "busyLabel";
        this.busyLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
        this.busyLabel.Size = new System.Drawing.Size(64, 21);
        this.busyLabel.TabIndex = 56;
        this.busyLabel.Text = "计算中...";
        this.busyLabel.Visible = false;
        // 
        // linkPanel
        // 
        this.linkPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.linkPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.linkPanel.Controls.Add(this.linkSeparatorLabel2);
        this.linkPanel.Controls.Add(this.linkSeparatorLabel1);
        this.linkPanel.Controls.Add(this.pictureLink);
        this.linkPanel.Controls.Add(this.sheetLink);
        this.linkPanel.Controls.Add(this.dataLink);
        this.linkPanel.Location = new System.Drawing.Point(906, 1);
        this.linkPanel.Name = "linkPanel";
        this.linkPanel.Size = new System.Drawing.Size(211, 24);
        this.linkPanel.TabIndex = 55;
        // 
        // linkSeparatorLabel2
        // 
        this.linkSeparatorLabel2.AutoSize = true;
        this.linkSeparatorLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.linkSeparatorLabel2.Location = new System.Drawing.Point(158, 5);
        this.linkSeparatorLabel2.Name = "linkSeparatorLabel2";
        this.linkSeparatorLabel2.Size = new System.Drawing.Size(9, 13);
        this.linkSeparatorLabel2.TabIndex = 51;
        this.linkSeparatorLabel2.Text = "|";
        // 
        // linkSeparatorLabel1
        // 
        this.linkSeparatorLabel1.AutoSize = true;
        this.linkSeparatorLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.linkSeparatorLabel1.Location = new System.Drawing.Point(90, 5);
        this.linkSeparatorLabel1.Name = "linkSeparatorLabel1";
        this.linkSeparatorLabel1.Size = new System.Drawing.Size(9, 13);
        this.linkSeparatorLabel1.TabIndex = 51;
        this.linkSeparatorLabel1.Text = "|";
        // 
        // pictureLink
        // 
        this.pictureLink.AutoSize = true;
        this.pictureLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.pictureLink.Font = new System.Drawing.Font("新宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pictureLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.pictureLink.Location = new System.Drawing.Point(99, 3);
        this.pictureLink.Name = "pictureLink";
        this.pictureLink.Size = new System.Drawing.Size(55, 16);
        this.pictureLink.TabIndex = 52;
        this.pictureLink.TabStop = true;
        this.pictureLink.Tag = "  图片";
        this.pictureLink.Text = ResourceStrings.aix(152862662);
        this.toolTip.SetToolTip(this.pictureLink, "返回点击上部的按钮切换以电子表格");
        this.pictureLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
        // 
        // sheetLink
        // 
        this.sheetLink.AutoSize = true;
        this.sheetLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.sheetLink.Font = new System.Drawing.Font("新宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sheetLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.sheetLink.Location = new System.Drawing.Point(16, 3);
        this.sheetLink.Name = "sheetLink";
        this.sheetLink.Size = new System.Drawing.Size(77, 16);
        this.sheetLink.TabIndex = 53;
        this.sheetLink.TabStop = true;
        this.sheetLink.Tag = "  表格";
        this.sheetLink.Text = "帮助文档";
        this.toolTip.SetToolTip(this.sheetLink, "选择文档");
        this.sheetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
        // 
        // dataLink
        // 
        this.dataLink.AutoSize = true;
        this.dataLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.dataLink.Font = new System.Drawing.Font("新宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dataLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.dataLink.Location = new System.Drawing.Point(166, 3);
        this.dataLink.Name = "dataLink";
        this.dataLink.Size = new System.Drawing.Size(37, 16);
        this.dataLink.TabIndex = 52;
        this.dataLink.TabStop = true;
        this.dataLink.Tag = ResourceStrings.aix(152862581);
        this.dataLink.Text = ResourceStrings.aix(152862365);
        this.toolTip.SetToolTip(this.dataLink, "选择切换到点击上部的按钮切换以电子表格页面");
        this.dataLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.dataLink_LinkClicked);
        // 
        // headerGapLabel
        // 
        this.headerGapLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.headerGapLabel.Location = new System.Drawing.Point(424, -5);
        this.headerGapLabel.Name = "headerGapLabel";
        this.headerGapLabel.Size = new System.Drawing.Size(16, 35);
        this.headerGapLabel.TabIndex = 51;
        // 
        // fileToolStrip
        // 
        this.fileToolStrip.AutoSize = false;
        this.fileToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.fileToolStrip.Dock = System.Windows.Forms.DockStyle.None;
        this.fileToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
        this.fileToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.fileToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
        this.fileToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.newButton,
        this.openButton,
        this.saveButton,
        this.closeButton,
        this.documentsDropDown,
        this.windowsDropDown});
        this.fileToolStrip.Location = new System.Drawing.Point(205, -1);
        this.fileToolStrip.Name = "fileToolStrip";
        this.fileToolStrip.Padding = new System.Windows.Forms.Padding(0);
        this.fileToolStrip.Size = new System.Drawing.Size(235, 28);
        this.fileToolStrip.TabIndex = 47;
        this.fileToolStrip.Text = "toolStrip2";
        // 
        // newButton
        // 
        this.newButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.newButton.Image = ImageResources.NewImage();
        this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newButton.Name = "newButton";
        this.newButton.Size = new System.Drawing.Size(28, 25);
        this.newButton.Text = "新建";
        this.newButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.newButton.Click += new System.EventHandler(this.newButton_Click);
        // 
        // openButton
        // 
        this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openButton.Image = ImageResources.OpenImage();
        this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openButton.Name = "openButton";
        this.openButton.Size = new System.Drawing.Size(28, 25);
        this.openButton.Text = "打开";
        this.openButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.openButton.Click += new System.EventHandler(this.openButton_Click);
        // 
        // saveButton
        // 
        this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.saveButton.Image = ImageResources.SaveImage();
        this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new System.Drawing.Size(28, 25);
        this.saveButton.Text = "保存";
        this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.closeButton.Image = ImageResources.CloseImage();
        this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(28, 25);
        this.closeButton.Text = "关闭";
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // documentsDropDown
        // 
        this.documentsDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.documentsDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.documentsDropDown.Name = "documentsDropDown";
        this.documentsDropDown.Size = new System.Drawing.Size(49, 25);
        this.documentsDropDown.Text = "关闭";
        this.documentsDropDown.ToolTipText = "文档窗口列表";
        this.documentsDropDown.DropDownOpening += new System.EventHandler(this.documentsDropDown_DropDownOpening);
        // 
        // windowsDropDown
        // 
        this.windowsDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.windowsDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.windowsDropDown.Name = "windowsDropDown";
        this.windowsDropDown.Size = new System.Drawing.Size(55, 25);
        this.windowsDropDown.Text = "窗口 ";
        this.windowsDropDown.ToolTipText = "查看或切换到其它电子表格";
        this.windowsDropDown.DropDownOpening += new System.EventHandler(this.windowsDropDown_DropDownOpening);
        // 
        // mainMenu
        // 
        this.mainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
        this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileMenu,
        this.toolsMenu,
        this.windowMenu,
        this.helpMenu});
        this.mainMenu.Location = new System.Drawing.Point(0, 0);
        this.mainMenu.Name = "mainMenu";
        this.mainMenu.Size = new System.Drawing.Size(1146, 24);
        this.mainMenu.TabIndex = 46;
        this.mainMenu.Text = "主菜单";
        // 
        // fileMenu
        // 
        this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.newMenuItem,
        this.openMenuItem,
        this.fileSeparator1,
        this.saveMenuItem,
        this.saveAsMenuItem,
        this.fileSeparator2,
        this.recentMenuItem,
        this.fileSeparator3,
        this.closeMenuItem});
        this.fileMenu.Name = "fileMenu";
        this.fileMenu.Size = new System.Drawing.Size(37, 20);
        this.fileMenu.Text = "文件";
        // 
        // newMenuItem
        // 
        this.newMenuItem.Image = ImageResources.NewImage();
        this.newMenuItem.Name = "newMenuItem";
        this.newMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
        this.newMenuItem.Size = new System.Drawing.Size(215, 22);
        this.newMenuItem.Text = "新建";
        this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
        // 
        // openMenuItem
        // 
        this.openMenuItem.Image = ImageResources.OpenImage();
        this.openMenuItem.Name = "openMenuItem";
        this.openMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
        this.openMenuItem.Size = new System.Drawing.Size(215, 22);
        this.openMenuItem.Text = "打开";
        this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
        // 
        // fileSeparator1
        // 
        this.fileSeparator1.Name = "fileSeparator1";
        this.fileSeparator1.Size = new System.Drawing.Size(212, 6);
        // 
        // saveMenuItem
        // 
        this.saveMenuItem.Image = ImageResources.SaveImage();
        this.saveMenuItem.Name = "saveMenuItem";
        this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
        this.saveMenuItem.Size = new System.Drawing.Size(215, 22);
        this.saveMenuItem.Text = "保存";
        this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
        // 
        // saveAsMenuItem
        // 
        this.saveAsMenuItem.Name = "saveAsMenuItem";
        this.saveAsMenuItem.Size = new System.Drawing.Size(215, 22);
        this.saveAsMenuItem.Text = "另存为";
        this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
        // 
        // fileSeparator2
        // 
        this.fileSeparator2.Name = "fileSeparator2";
        this.fileSeparator2.Size = new System.Drawing.Size(212, 6);
        // 
        // recentMenuItem
        // 
        this.recentMenuItem.Name = "recentMenuItem";
        this.recentMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
        this.recentMenuItem.ShowShortcutKeys = false;
        this.recentMenuItem.Size = new System.Drawing.Size(215, 22);
        this.recentMenuItem.Text = "最近打开的文件";
        this.recentMenuItem.DropDownOpening += new System.EventHandler(this.recentMenuItem_DropDownOpening);
        this.recentMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.recentMenuItem_DropDownItemClicked);
        // 
        // fileSeparator3
        // 
        this.fileSeparator3.Name = "fileSeparator3";
        this.fileSeparator3.Size = new System.Drawing.Size(212, 6);
        // 
        // closeMenuItem
        // 
        this.closeMenuItem.Image = ImageResources.CloseImage();
        this.closeMenuItem.Name = "closeMenuItem";
        this.closeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
        this.closeMenuItem.Size = new System.Drawing.Size(215, 22);
        this.closeMenuItem.Text = "关闭";
        this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
        // 
        // toolsMenu
        // 
        this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.excelImportMenuItem,
        this.excelExportMenuItem,
        this.toolsSeparator,
        this.editTableMenuItem,
        this.nodeEditorMenuItem});
        this.toolsMenu.Name = "toolsMenu";
        this.toolsMenu.Size = new System.Drawing.Size(43, 20);
        this.toolsMenu.Text = "工具";
        // 
        // excelImportMenuItem
        // 
        this.excelImportMenuItem.Name = "excelImportMenuItem";
        this.excelImportMenuItem.Size = new System.Drawing.Size(172, 22);
        this.excelImportMenuItem.Text = "Excel文件预览";
        this.excelImportMenuItem.Click += new System.EventHandler(this.excelImportMenuItem_Click);
        // 
        // excelExportMenuItem
        // 
        this.excelExportMenuItem.Name = "excelExportMenuItem";
        this.excelExportMenuItem.Size = new System.Drawing.Size(172, 22);
        this.excelExportMenuItem.Text = "Excel文件导入到本文档";
        this.excelExportMenuItem.Click += new System.EventHandler(this.excelExportMenuItem_Click);
        // 
        // toolsSeparator
        // 
        this.toolsSeparator.Name = "toolsSeparator";
        this.toolsSeparator.Size = new System.Drawing.Size(169, 6);
        // 
        // editTableMenuItem
        // 
        this.editTableMenuItem.Name = "editTableMenuItem";
        this.editTableMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
        this.editTableMenuItem.Size = new System.Drawing.Size(172, 22);
        this.editTableMenuItem.Text = "书签";
        this.editTableMenuItem.Click += new System.EventHandler(this.editTableMenuItem_Click);
        // 
        // nodeEditorMenuItem
        // 
        this.nodeEditorMenuItem.Name = "nodeEditorMenuItem";
        this.nodeEditorMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
        this.nodeEditorMenuItem.Size = new System.Drawing.Size(172, 22);
        this.nodeEditorMenuItem.Text = "文本处理工具";
        this.nodeEditorMenuItem.Click += new System.EventHandler(this.nodeEditorMenuItem_Click);
        // 
        // windowMenu
        // 
        this.windowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.policyEditorMenuItem,
        this.configMenuItem,
        this.windowSeparator,
        this.recordEditMenuItem});
        this.windowMenu.Name = "windowMenu";
        this.windowMenu.Size = new System.Drawing.Size(48, 20);
        this.windowMenu.Text = "窗体";
        // 
        // policyEditorMenuItem
        // 
        this.policyEditorMenuItem.Name = "policyEditorMenuItem";
        this.policyEditorMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
        this.policyEditorMenuItem.Size = new System.Drawing.Size(166, 22);
        this.policyEditorMenuItem.Text = "策略数据编辑窗口";
        this.policyEditorMenuItem.Click += new System.EventHandler(this.policyEditorMenuItem_Click);
        // 
        // configMenuItem
        // 
        this.configMenuItem.Name = "configMenuItem";
        this.configMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
        this.configMenuItem.Size = new System.Drawing.Size(166, 22);
        this.configMenuItem.Text = "应用程序配置窗口";
        this.configMenuItem.Click += new System.EventHandler(this.configMenuItem_Click);
        // 
        // windowSeparator
        // 
        this.windowSeparator.Name = "windowSeparator";
        this.windowSeparator.Size = new System.Drawing.Size(163, 6);
        // 
        // recordEditMenuItem
        // 
        this.recordEditMenuItem.Name = "recordEditMenuItem";
        this.recordEditMenuItem.Size = new System.Drawing.Size(166, 22);
        this.recordEditMenuItem.Text = "切换到表格/图片";
        this.recordEditMenuItem.Click += new System.EventHandler(this.recordEditMenuItem_Click);
        // 
        // helpMenu
        // 
        this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.helpContentsMenuItem,
        this.helpSeparator,
        this.aboutMenuItem});
        this.helpMenu.Name = "helpMenu";
        this.helpMenu.Size = new System.Drawing.Size(44, 20);
        this.helpMenu.Text = "帮助";
        // 
        // helpContentsMenuItem
        // 
        this.helpContentsMenuItem.Image = ImageResources.HelpImage();
        this.helpContentsMenuItem.Name = "helpContentsMenuItem";
        this.helpContentsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
        this.helpContentsMenuItem.Size = new System.Drawing.Size(141, 22);
        this.helpContentsMenuItem.Text = "文档帮助";
        this.helpContentsMenuItem.Click += new System.EventHandler(this.helpContentsMenuItem_Click);
        this.helpContentsMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.helpContentsMenuItem_MouseDown);
        // 
        // helpSeparator
        // 
        this.helpSeparator.Name = "helpSeparator";
        this.helpSeparator.Size = new System.Drawing.Size(138, 6);
        // 
        // aboutMenuItem
        // 
        this.aboutMenuItem.Name = "aboutMenuItem";
        this.aboutMenuItem.Size = new System.Drawing.Size(141, 22);
        this.aboutMenuItem.Text = "版本说明";
        this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
        // 
        // backColorButton
        // 
        this.backColorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.backColorButton.Enabled = false;
        this.backColorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.backColorButton.Name = "backColorButton";
        this.backColorButton.Size = new System.Drawing.Size(23, 22);
        this.backColorButton.Text = "背景色(&C)...";
        this.backColorButton.ToolTipText = "背景色(&C)...";
        // 
        // spacerLabel
        // 
        this.spacerLabel.Name = "spacerLabel";
        this.spacerLabel.Size = new System.Drawing.Size(16, 22);
        this.spacerLabel.Text = "   ";
        // 
        // spareSaveButton
        // 
        this.spareSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.spareSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.spareSaveButton.Name = "spareSaveButton";
        this.spareSaveButton.Size = new System.Drawing.Size(23, 22);
        this.spareSaveButton.Text = ResourceStrings.aix(152862365);
        this.spareSaveButton.ToolTipText = ResourceStrings.aix(152862365);
        // 
        // spareButton
        // 
        this.spareButton.Name = "spareButton";
        this.spareButton.Size = new System.Drawing.Size(23, 23);
        // 
        // spareMenuItem
        // 
        this.spareMenuItem.Name = "spareMenuItem";
        this.spareMenuItem.Size = new System.Drawing.Size(32, 19);
        // 
        // spareSeparator1
        // 
        this.spareSeparator1.Name = "spareSeparator1";
        this.spareSeparator1.Size = new System.Drawing.Size(6, 6);
        // 
        // spareSeparator2
        // 
        this.spareSeparator2.Name = "spareSeparator2";
        this.spareSeparator2.Size = new System.Drawing.Size(6, 6);
        // 
        // spareSeparator3
        // 
        this.spareSeparator3.Name = "spareSeparator3";
        this.spareSeparator3.Size = new System.Drawing.Size(6, 6);
        // 
        // attachmentPanel
        // 
        this.attachmentPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.attachmentPanel.Location = new System.Drawing.Point(0, 316);
        this.attachmentPanel.Name = "attachmentPanel";
        this.attachmentPanel.Size = new System.Drawing.Size(219, 69);
        this.attachmentPanel.TabIndex = 49;
        this.attachmentPanel.Visible = false;
        // 
        // treePanel
        // 
        this.treePanel.Controls.Add(this.viewContainer);
        this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treePanel.Location = new System.Drawing.Point(0, 0);
        this.treePanel.Name = "treePanel";
        this.treePanel.Size = new System.Drawing.Size(219, 316);
        this.treePanel.TabIndex = 43;
        // 
        // viewContainer
        // 
        this.viewContainer.Controls.Add(this.editingLabel);
        this.viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.viewContainer.Location = new System.Drawing.Point(0, 0);
        this.viewContainer.Name = "viewContainer";
        this.viewContainer.Size = new System.Drawing.Size(219, 316);
        this.viewContainer.TabIndex = 1;
        // 
        // editingLabel
        // 
        this.editingLabel.AutoSize = true;
        this.editingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(96)))), ((int)(((byte)(130)))));
        this.editingLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.editingLabel.Font = new System.Drawing.Font("新宋体", 12F);
        this.editingLabel.ForeColor = System.Drawing.Color.White;
        this.editingLabel.Location = new System.Drawing.Point(10, 58);
        this.editingLabel.Name = "editingLabel";
        this.editingLabel.Size = new System.Drawing.Size(76, 22);
        this.editingLabel.TabIndex = 52;
        this.editingLabel.Text = "编辑中...";
        this.editingLabel.Visible = false;
        // 
        // documentPanel
        // 
        this.documentPanel.Controls.Add(this.bookPanel);
        this.documentPanel.Controls.Add(this.editorSplitter);
        this.documentPanel.Controls.Add(this.editorPanel);
        this.documentPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.documentPanel.Location = new System.Drawing.Point(517, 35);
        this.documentPanel.Name = "documentPanel";
        this.documentPanel.Size = new System.Drawing.Size(633, 385);
        this.documentPanel.TabIndex = 45;
        // 
        // bookPanel
        // 
        this.bookPanel.Controls.Add(this.scrollUpButton);
        this.bookPanel.Controls.Add(this.scrollDownButton);
        this.bookPanel.Controls.Add(this.nodeTitleLink);
        this.bookPanel.Controls.Add(this.collapseToggle);
        this.bookPanel.Controls.Add(this.bookToolStrip);
        this.bookPanel.Controls.Add(this.book);
        this.bookPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.bookPanel.Location = new System.Drawing.Point(0, 0);
        this.bookPanel.Name = "bookPanel";
        this.bookPanel.Size = new System.Drawing.Size(633, 177);
        this.bookPanel.TabIndex = 47;
        // 
        // scrollUpButton
        // 
        this.scrollUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.scrollUpButton.BackColor = System.Drawing.Color.Transparent;
        this.scrollUpButton.Location = new System.Drawing.Point(3, 121);
        this.scrollUpButton.Name = "scrollUpButton";
        this.scrollUpButton.Size = new System.Drawing.Size(17, 17);
        this.scrollUpButton.TabIndex = 53;
        this.scrollUpButton.Click += new System.EventHandler(this.scrollUpButton_Click);
        // 
        // scrollDownButton
        // 
        this.scrollDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.scrollDownButton.BackColor = System.Drawing.Color.Transparent;
        this.scrollDownButton.Location = new System.Drawing.Point(3, 144);
        this.scrollDownButton.Name = "scrollDownButton";
        this.scrollDownButton.Size = new System.Drawing.Size(17, 17);
        this.scrollDownButton.TabIndex = 52;
        this.scrollDownButton.Click += new System.EventHandler(this.scrollDownButton_Click);
        // 
        // nodeTitleLink
        // 
        this.nodeTitleLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.nodeTitleLink.BackColor = System.Drawing.Color.White;
        this.nodeTitleLink.Font = new System.Drawing.Font("新宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nodeTitleLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        this.nodeTitleLink.LinkColor = System.Drawing.Color.Teal;
        this.nodeTitleLink.Location = new System.Drawing.Point(452, 32);
        this.nodeTitleLink.Name = "nodeTitleLink";
        this.nodeTitleLink.Size = new System.Drawing.Size(176, 16);
        this.nodeTitleLink.TabIndex = 53;
        this.nodeTitleLink.TabStop = true;
        this.nodeTitleLink.Tag = "";
        this.nodeTitleLink.Text = ResourceStrings.aix(152862662);
        this.nodeTitleLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.nodeTitleLink.VisitedLinkColor = System.Drawing.Color.Teal;
        // 
        // collapseToggle
        // 
        this.collapseToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.collapseToggle.BackColor = System.Drawing.SystemColors.Control;
        this.collapseToggle.SetIsExpanded(false);
        this.collapseToggle.Location = new System.Drawing.Point(604, 3);
        this.collapseToggle.Name = "collapseToggle";
        this.collapseToggle.Size = new System.Drawing.Size(17, 17);
        this.collapseToggle.TabIndex = 47;
        this.collapseToggle.Visible = false;
        this.collapseToggle.Click += new System.EventHandler(this.collapseToggle_Click);
        // 
        // bookToolStrip
        // 
        this.bookToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.bookToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.maximizeButton,
        this.cutButton,
        this.copyButton,
        this.pasteButton,
        this.clearValueButton,
        this.deleteButton,
        this.formatPainterButton,
        this.bookSeparator1,
        this.boldButton,
        this.underlineButton,
        this.italicButton,
        this.strikeoutButton,
        this.bookSeparator2,
        this.alignLeftButton,
        this.alignCenterButton,
        this.justifyButton,
        this.alignRightButton,
        this.bookSeparator3,
        this.cellFormatButton,
        this.mergeButton,
        this.bookSeparator4,
        this.newSheetButton,
        this.pageSetupButton,
        this.zoomDropDown,
        this.printButton,
        this.bookSeparator5,
        this.findButton,
        this.sortButton,
        this.bookSeparator6,
        this.importButton,
        this.saveAsExcelButton});
        this.bookToolStrip.Location = new System.Drawing.Point(0, 0);
        this.bookToolStrip.Name = "bookToolStrip";
        this.bookToolStrip.Size = new System.Drawing.Size(633, 25);
        this.bookToolStrip.TabIndex = 48;
        // 
        // maximizeButton
        // 
        this.maximizeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.maximizeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.maximizeButton.Image = ImageResources.MaximizeImage();
        this.maximizeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.maximizeButton.Name = "maximizeButton";
        this.maximizeButton.Size = new System.Drawing.Size(23, 22);
        this.maximizeButton.Text = "模型树最大化";
        this.maximizeButton.Click += new System.EventHandler(this.maximizeButton_Click);
        // 
        // cutButton
        // 
        this.cutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.cutButton.Image = ImageResources.CutImage();
        this.cutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cutButton.Name = "cutButton";
        this.cutButton.Size = new System.Drawing.Size(23, 22);
        this.cutButton.Text = "剪切(&I)...";
        this.cutButton.ToolTipText = "剪切(&I)...";
        this.cutButton.Click += new System.EventHandler(this.cutButton_Click);
        // 
        // copyButton
        // 
        this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.copyButton.Image = ImageResources.CopyImage();
        this.copyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.copyButton.Name = "copyButton";
        this.copyButton.Size = new System.Drawing.Size(23, 22);
        this.copyButton.Text = "复制(&C)...";
        this.copyButton.ToolTipText = "复制";
        this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
        // 
        // pasteButton
        // 
        this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.pasteButton.Image = ImageResources.PasteImage();
        this.pasteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.pasteButton.Name = "pasteButton";
        this.pasteButton.Size = new System.Drawing.Size(23, 22);
        this.pasteButton.Text = "粘贴(&P)...";
        this.pasteButton.ToolTipText = "粘贴";
        this.pasteButton.Click += new System.EventHandler(this.pasteButton_Click);
        // 
        // clearValueButton
        // 
        this.clearValueButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.clearValueButton.Image = ImageResources.ClearImage();
        this.clearValueButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.clearValueButton.Name = "clearValueButton";
        this.clearValueButton.Size = new System.Drawing.Size(23, 22);
        this.clearValueButton.Text = "清除值";
        this.clearValueButton.ToolTipText = "清除值";
        this.clearValueButton.Click += new System.EventHandler(this.clearValueButton_Click);
        // 
        // deleteButton
        // 
        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = ImageResources.DeleteImage();
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = "删除...";
        this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
        // 
        // formatPainterButton
        // 
        this.formatPainterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.formatPainterButton.Image = ImageResources.FormatPainterImage();
        this.formatPainterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.formatPainterButton.Name = "formatPainterButton";
        this.formatPainterButton.Size = new System.Drawing.Size(23, 22);
        this.formatPainterButton.Text = "格式";
        this.formatPainterButton.Click += new System.EventHandler(this.formatPainterButton_Click);
        // 
        // bookSeparator1
        // 
        this.bookSeparator1.Name = "bookSeparator1";
        this.bookSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // boldButton
        // 
        this.boldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.boldButton.Image = ImageResources.BoldImage();
        this.boldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.boldButton.Name = "boldButton";
        this.boldButton.Size = new System.Drawing.Size(23, 22);
        this.boldButton.Text = "粗体(&O)";
        this.boldButton.Click += new System.EventHandler(this.boldButton_Click);
        // 
        // underlineButton
        // 
        this.underlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.underlineButton.Image = ImageResources.UnderlineImage();
        this.underlineButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.underlineButton.Name = "underlineButton";
        this.underlineButton.Size = new System.Drawing.Size(23, 22);
        this.underlineButton.Text = "下划线(&O)";
        this.underlineButton.Click += new System.EventHandler(this.underlineButton_Click);
        // 
        // italicButton
        // 
        this.italicButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.italicButton.Image = ImageResources.ItalicImage();
        this.italicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.italicButton.Name = "italicButton";
        this.italicButton.Size = new System.Drawing.Size(23, 22);
        this.italicButton.Text = "斜体(&I)";
        this.italicButton.Click += new System.EventHandler(this.italicButton_Click);
        // 
        // strikeoutButton
        // 
        this.strikeoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.strikeoutButton.Image = ((System.Drawing.Image)(resources.GetObject("art.Image")));
        this.strikeoutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.strikeoutButton.Name = "strikeoutButton";
        this.strikeoutButton.Size = new System.Drawing.Size(23, 22);
        this.strikeoutButton.Text = "删除线(&I)";
        this.strikeoutButton.Click += new System.EventHandler(this.strikeoutButton_Click);
        // 
        // bookSeparator2
        // 
        this.bookSeparator2.Name = "bookSeparator2";
        this.bookSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // alignLeftButton
        // 
        this.alignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.alignLeftButton.Image = ImageResources.AlignLeftImage();
        this.alignLeftButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.alignLeftButton.Name = "alignLeftButton";
        this.alignLeftButton.Size = new System.Drawing.Size(23, 22);
        this.alignLeftButton.Text = "左对齐(&L)";
        this.alignLeftButton.Click += new System.EventHandler(this.alignLeftButton_Click);
        // 
        // alignCenterButton
        // 
        this.alignCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.alignCenterButton.Image = ImageResources.AlignCenterImage();
        this.alignCenterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.alignCenterButton.Name = "alignCenterButton";
        this.alignCenterButton.Size = new System.Drawing.Size(23, 22);
        this.alignCenterButton.Text = "水平居中对齐(&H)";
        this.alignCenterButton.ToolTipText = "水平居中对齐(&H)";
        this.alignCenterButton.Click += new System.EventHandler(this.alignCenterButton_Click);
        // 
        // justifyButton
        // 
        this.justifyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.justifyButton.Image = ImageResources.JustifyImage();
        this.justifyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.justifyButton.Name = "justifyButton";
        this.justifyButton.Size = new System.Drawing.Size(23, 22);
        this.justifyButton.Text = "通用";
        this.justifyButton.Click += new System.EventHandler(this.justifyButton_Click);
        // 
        // alignRightButton
        // 
        this.alignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.alignRightButton.Image = ImageResources.AlignRightImage();
        this.alignRightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.alignRightButton.Name = "alignRightButton";
        this.alignRightButton.Size = new System.Drawing.Size(23, 22);
        this.alignRightButton.Text = "右对齐(&R)";
        this.alignRightButton.Click += new System.EventHandler(this.alignRightButton_Click);
        // 
        // bookSeparator3
        // 
        this.bookSeparator3.Name = "bookSeparator3";
        this.bookSeparator3.Size = new System.Drawing.Size(6, 25);
        // 
        // cellFormatButton
        // 
        this.cellFormatButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.cellFormatButton.Image = ImageResources.CellFormatImage();
        this.cellFormatButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cellFormatButton.Name = "cellFormatButton";
        this.cellFormatButton.Size = new System.Drawing.Size(23, 22);
        this.cellFormatButton.Text = "单元格格式(&L)...";
        this.cellFormatButton.ToolTipText = "单元格格式(&L)...";
        this.cellFormatButton.Click += new System.EventHandler(this.cellFormatButton_Click);
        // 
        // mergeButton
        // 
        this.mergeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.mergeButton.Image = ImageResources.bhk();
        this.mergeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.mergeButton.Name = "mergeButton";
        this.mergeButton.Size = new System.Drawing.Size(23, 22);
        this.mergeButton.Text = ResourceStrings.aix(152860550);
        this.mergeButton.ToolTipText = "合并单元格(&E)...";
        this.mergeButton.Click += new System.EventHandler(this.mergeButton_Click);
        // 
        // bookSeparator4
        // 
        this.bookSeparator4.Name = "bookSeparator4";
        this.bookSeparator4.Size = new System.Drawing.Size(6, 25);
        // 
        // newSheetButton
        // 
        this.newSheetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.newSheetButton.ForeColor = System.Drawing.Color.Black;
        this.newSheetButton.Image = ImageResources.NewSheetImage();
        this.newSheetButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newSheetButton.Name = "newSheetButton";
        this.newSheetButton.Size = new System.Drawing.Size(23, 22);
        this.newSheetButton.Text = " 预览报表";
        this.newSheetButton.ToolTipText = "预览报表";
        this.newSheetButton.Click += new System.EventHandler(this.newSheetButton_Click);
        // 
        // pageSetupButton
        // 
        this.pageSetupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.pageSetupButton.Image = ((System.Drawing.Image)(resources.GetObject("aru.Image")));
        this.pageSetupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.pageSetupButton.Name = "pageSetupButton";
        this.pageSetupButton.Size = new System.Drawing.Size(23, 22);
        this.pageSetupButton.Text = " 页面设置";
        this.pageSetupButton.Click += new System.EventHandler(this.pageSetupButton_Click);
        // 
        // zoomDropDown
        // 
        this.zoomDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.zoomDropDown.Image = ((System.Drawing.Image)(resources.GetObject("ast.Image")));
        this.zoomDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.zoomDropDown.Name = "zoomDropDown";
        this.zoomDropDown.Size = new System.Drawing.Size(38, 22);
        this.zoomDropDown.Text = "100%";
        this.zoomDropDown.ToolTipText = "缩放比例/100%";
        this.zoomDropDown.DropDownOpening += new System.EventHandler(this.zoomDropDown_DropDownOpening);
        this.zoomDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.zoomDropDown_DropDownItemClicked);
        // 
        // printButton
        // 
        this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.printButton.Image = ImageResources.PrintImage();
        this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.printButton.Name = "printButton";
        this.printButton.Size = new System.Drawing.Size(23, 22);
        this.printButton.Text = "打印";
        this.printButton.Click += new System.EventHandler(this.printButton_Click);
        // 
        // bookSeparator5
        // 
        this.bookSeparator5.Name = "bookSeparator5";
        this.bookSeparator5.Size = new System.Drawing.Size(6, 25);
        // 
        // findButton
        // 
        this.findButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.findButton.Image = ((System.Drawing.Image)(resources.GetObject("asa.Image")));
        this.findButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.findButton.Name = "findButton";
        this.findButton.Size = new System.Drawing.Size(23, 22);
        this.findButton.Text = "查找...";
        this.findButton.ToolTipText = "查找...";
        this.findButton.Click += new System.EventHandler(this.findButton_Click);
        // 
        // sortButton
        // 
        this.sortButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sortButton.Image = ImageResources.SortImage();
        this.sortButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.sortButton.Name = "sortButton";
        this.sortButton.Size = new System.Drawing.Size(23, 22);
        this.sortButton.Text = "排序...";
        this.sortButton.ToolTipText = "排序";
        this.sortButton.Click += new System.EventHandler(this.sortButton_Click);
        // 
        // bookSeparator6
        // 
        this.bookSeparator6.Name = "bookSeparator6";
        this.bookSeparator6.Size = new System.Drawing.Size(6, 25);
        // 
        // importButton
        // 
        this.importButton.BackColor = System.Drawing.SystemColors.Control;
        this.importButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.importButton.Image = ImageResources.OpenImage();
        this.importButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.importButton.Name = "importButton";
        this.importButton.Size = new System.Drawing.Size(23, 22);
        this.importButton.Text = "打开";
        this.importButton.Click += new System.EventHandler(this.importButton_Click);
        // 
        // saveAsExcelButton
        // 
        this.saveAsExcelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.saveAsExcelButton.Image = ImageResources.SaveAsExcelImage();
        this.saveAsExcelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveAsExcelButton.Name = "saveAsExcelButton";
        this.saveAsExcelButton.Size = new System.Drawing.Size(23, 20);
        this.saveAsExcelButton.Text = "另存为(&A)...";
        this.saveAsExcelButton.Click += new System.EventHandler(this.saveAsExcelButton_Click);
        // 
        // book
        // 
        this.book.AllowDrop = true;
        this.book.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.book.Location = new System.Drawing.Point(0, 25);
        this.book.Margin = new System.Windows.Forms.Padding(0);
        this.book.Name = "book";
        this.book.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("atm.OcxState")));
        this.book.Size = new System.Drawing.Size(631, 152);
        this.book.TabIndex = 54;
        this.book.EndEditEvent += new AxVCF150.DF1Events_EndEditEventHandler(this.book_EndEditEvent);
        this.book.MouseDownEvent += new AxVCF150.DF1Events_MouseDownEventHandler(this.book_MouseDownEvent);
        this.book.MouseUpEvent += new AxVCF150.DF1Events_MouseUpEventHandler(this.book_MouseUpEvent);
        this.book.KeyDownEvent += new AxVCF150.DF1Events_KeyDownEventHandler(this.book_KeyDownEvent);
        // 
        // editorSplitter
        // 
        this.editorSplitter.SetAnimationDelay(20);
        this.editorSplitter.SetAnimationStep(20);
        this.editorSplitter.SetBorderStyle3D(System.Windows.Forms.Border3DStyle.Flat);
        this.editorSplitter.SetControlToHide(this.editorPanel);
        this.editorSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
        this.editorSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.editorSplitter.SetExpandParentForm(false);
        this.editorSplitter.Location = new System.Drawing.Point(0, 177);
        this.editorSplitter.Name = "editorSplitter";
        this.editorSplitter.TabIndex = 45;
        this.editorSplitter.TabStop = false;
        this.editorSplitter.SetUseAnimations(false);
        this.editorSplitter.SetVisualStyle(PanelBorderStyle.aof);
        // 
        // editorPanel
        // 
        this.editorPanel.Controls.Add(this.formulaBar);
        this.editorPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.editorPanel.Location = new System.Drawing.Point(0, 185);
        this.editorPanel.Margin = new System.Windows.Forms.Padding(0);
        this.editorPanel.Name = "editorPanel";
        this.editorPanel.Size = new System.Drawing.Size(633, 200);
        this.editorPanel.TabIndex = 44;
        // 
        // formulaBar
        // 
        this.formulaBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.formulaBar.SetModified(false);
        this.formulaBar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.formulaBar.Location = new System.Drawing.Point(0, 0);
        this.formulaBar.Name = "formulaBar";
        this.formulaBar.SetNumberedListButtonVisible(false);
        this.formulaBar.SetBulletListButtonVisible(false);
        this.formulaBar.SetIndentButtonVisible(false);
        this.formulaBar.SetBackColorButtonVisible(false);
        this.formulaBar.SetBoldButtonVisible(true);
        this.formulaBar.SetStrikeThroughButtonVisible(false);
        this.formulaBar.SetCopyButtonVisible(true);
        this.formulaBar.SetCutButtonVisible(true);
        this.formulaBar.SetFontFamilyButtonVisible(false);
        this.formulaBar.SetFontSizeButtonVisible(false);
        this.formulaBar.SetSuperscriptButtonVisible(false);
        this.formulaBar.SetUnderlineButtonVisible(true);
        this.formulaBar.SetOutdentButtonVisible(false);
        this.formulaBar.SetUnlinkButtonVisible(false);
        this.formulaBar.SetClearButtonVisible(true);
        this.formulaBar.SetBlockquoteButtonVisible(false);
        this.formulaBar.SetSubscriptButtonVisible(false);
        this.formulaBar.SetPasteButtonVisible(true);
        this.formulaBar.SetUndoButtonVisible(true);
        this.formulaBar.SetForeColorButtonVisible(false);
        this.formulaBar.SetForeColorItemVisible(false);
        this.formulaBar.SetItalicButtonVisible(true);
        this.formulaBar.SetHorizontalRuleButtonVisible(false);
        this.formulaBar.Size = new System.Drawing.Size(633, 200);
        this.formulaBar.TabIndex = 42;
        this.formulaBar.Enter += new System.EventHandler(this.formulaBar_Enter);
        // 
        // bookContextMenu
        // 
        this.bookContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.copyMenuItem,
        this.clearContentMenuItem,
        this.pasteMenuItem,
        this.cellFormatMenuItem,
        this.contextSeparator,
        this.mergeMenuItem});
        this.bookContextMenu.Name = "bookContextMenu";
        this.bookContextMenu.Size = new System.Drawing.Size(157, 120);
        this.bookContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.bookContextMenu_ItemClicked);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("asj.Image")));
        this.copyMenuItem.Name = "copyMenuItem";
        this.copyMenuItem.Size = new System.Drawing.Size(156, 22);
        this.copyMenuItem.Text = "复制(C)";
        // 
        // clearContentMenuItem
        // 
        this.clearContentMenuItem.Image = ImageResources.CopyImage();
        this.clearContentMenuItem.Name = "clearContentMenuItem";
        this.clearContentMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert)));
        this.clearContentMenuItem.Size = new System.Drawing.Size(156, 22);
        this.clearContentMenuItem.Text = "清除内容";
        // 
        // pasteMenuItem
        // 
        this.pasteMenuItem.Image = ImageResources.PasteImage();
        this.pasteMenuItem.Name = "pasteMenuItem";
        this.pasteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Insert)));
        this.pasteMenuItem.Size = new System.Drawing.Size(156, 22);
        this.pasteMenuItem.Text = "粘贴";
        // 
        // cellFormatMenuItem
        // 
        this.cellFormatMenuItem.Image = ImageResources.CellFormatImage();
        this.cellFormatMenuItem.Name = "cellFormatMenuItem";
        this.cellFormatMenuItem.Size = new System.Drawing.Size(156, 22);
        this.cellFormatMenuItem.Text = "整体删除";
        // 
        // contextSeparator
        // 
        this.contextSeparator.Name = "contextSeparator";
        this.contextSeparator.Size = new System.Drawing.Size(153, 6);
        // 
        // mergeMenuItem
        // 
        this.mergeMenuItem.Image = ImageResources.bhk();
        this.mergeMenuItem.Name = "mergeMenuItem";
        this.mergeMenuItem.Size = new System.Drawing.Size(156, 22);
        this.mergeMenuItem.Text = ResourceStrings.aix(152860550);
        // 
        // leftPanel
        // 
        this.leftPanel.Controls.Add(this.attachmentSplitter);
        this.leftPanel.Controls.Add(this.treePanel);
        this.leftPanel.Controls.Add(this.attachmentPanel);
        this.leftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.leftPanel.Location = new System.Drawing.Point(0, 35);
        this.leftPanel.Name = "leftPanel";
        this.leftPanel.Size = new System.Drawing.Size(219, 385);
        this.leftPanel.TabIndex = 51;
        // 
        // attachmentSplitter
        // 
        this.attachmentSplitter.SetAnimationDelay(20);
        this.attachmentSplitter.SetAnimationStep(20);
        this.attachmentSplitter.SetBorderStyle3D(System.Windows.Forms.Border3DStyle.SunkenOuter);
        this.attachmentSplitter.SetControlToHide(this.attachmentPanel);
        this.attachmentSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.attachmentSplitter.SetExpandParentForm(false);
        this.attachmentSplitter.Location = new System.Drawing.Point(0, 308);
        this.attachmentSplitter.Name = "attachmentSplitter";
        this.attachmentSplitter.TabIndex = 50;
        this.attachmentSplitter.TabStop = false;
        this.attachmentSplitter.SetUseAnimations(false);
        this.attachmentSplitter.SetVisualStyle(PanelBorderStyle.aog);
        this.attachmentSplitter.Click += new System.EventHandler(this.attachmentSplitter_Click);
        // 
        // propertyPanel
        // 
        this.propertyPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.propertyPanel.Location = new System.Drawing.Point(227, 35);
        this.propertyPanel.Name = "propertyPanel";
        this.propertyPanel.Size = new System.Drawing.Size(282, 385);
        this.propertyPanel.TabIndex = 52;
        this.propertyPanel.Visible = false;
        this.propertyPanel.SizeChanged += new System.EventHandler(this.propertyPanel_SizeChanged);
        // 
        // propertySplitter
        // 
        this.propertySplitter.SetAnimationDelay(20);
        this.propertySplitter.SetAnimationStep(20);
        this.propertySplitter.SetBorderStyle3D(System.Windows.Forms.Border3DStyle.Flat);
        this.propertySplitter.SetControlToHide(this.propertyPanel);
        this.propertySplitter.Dock = System.Windows.Forms.DockStyle.Right;
        this.propertySplitter.SetExpandParentForm(false);
        this.propertySplitter.Location = new System.Drawing.Point(219, 35);
        this.propertySplitter.Name = "propertySplitter";
        this.propertySplitter.TabIndex = 53;
        this.propertySplitter.TabStop = false;
        this.propertySplitter.SetUseAnimations(false);
        this.propertySplitter.SetVisualStyle(PanelBorderStyle.aof);
        this.propertySplitter.Click += new System.EventHandler(this.propertySplitter_Click);
        // 
        // chartSplitter
        // 
        this.chartSplitter.SetAnimationDelay(20);
        this.chartSplitter.SetAnimationStep(20);
        this.chartSplitter.SetBorderStyle3D(System.Windows.Forms.Border3DStyle.Flat);
        this.chartSplitter.SetControlToHide(this.documentPanel);
        this.chartSplitter.Dock = System.Windows.Forms.DockStyle.Right;
        this.chartSplitter.SetExpandParentForm(false);
        this.chartSplitter.Location = new System.Drawing.Point(509, 35);
        this.chartSplitter.Name = "chartSplitter";
        this.chartSplitter.TabIndex = 50;
        this.chartSplitter.TabStop = false;
        this.chartSplitter.SetUseAnimations(false);
        this.chartSplitter.SetVisualStyle(PanelBorderStyle.aof);
        this.chartSplitter.Click += new System.EventHandler(this.chartSplitter_Click);
        // 
        // headerSplitter
        // 
        this.headerSplitter.SetAnimationDelay(20);
        this.headerSplitter.SetAnimationStep(20);
        this.headerSplitter.BackColor = System.Drawing.Color.DarkGray;
        this.headerSplitter.SetBorderStyle3D(System.Windows.Forms.Border3DStyle.Flat);
        this.headerSplitter.SetControlToHide(this.headerPanel);
        this.headerSplitter.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerSplitter.SetExpandParentForm(false);
        this.headerSplitter.Location = new System.Drawing.Point(0, 27);
        this.headerSplitter.Name = "headerSplitter";
        this.headerSplitter.TabIndex = 5;
        this.headerSplitter.TabStop = false;
        this.headerSplitter.SetUseAnimations(false);
        this.headerSplitter.SetVisualStyle(PanelBorderStyle.aoc);
        // 
        // browserSplitter
        // 
        this.browserSplitter.SetAnimationDelay(20);
        this.browserSplitter.SetAnimationStep(20);
        this.browserSplitter.SetBorderStyle3D(System.Windows.Forms.Border3DStyle.SunkenOuter);
        this.browserSplitter.SetControlToHide(this.browserPanel);
        this.browserSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.browserSplitter.SetExpandParentForm(true);
        this.browserSplitter.Location = new System.Drawing.Point(0, 420);
        this.browserSplitter.Name = "browserSplitter";
        this.browserSplitter.TabIndex = 3;
        this.browserSplitter.TabStop = false;
        this.browserSplitter.SetUseAnimations(false);
        this.browserSplitter.SetVisualStyle(PanelBorderStyle.aog);
        this.browserSplitter.Click += new System.EventHandler(this.browserSplitter_Click);
        // 
        // treeSplitter
        // 
        this.treeSplitter.SetAnimationDelay(20);
        this.treeSplitter.SetAnimationStep(20);
        this.treeSplitter.SetBorderStyle3D(System.Windows.Forms.Border3DStyle.Flat);
        this.treeSplitter.SetControlToHide(this.treePanel);
        this.treeSplitter.SetExpandParentForm(false);
        this.treeSplitter.Location = new System.Drawing.Point(208, 83);
        this.treeSplitter.Name = "treeSplitter";
        this.treeSplitter.TabIndex = 44;
        this.treeSplitter.TabStop = false;
        this.treeSplitter.SetUseAnimations(false);
        this.treeSplitter.SetVisualStyle(PanelBorderStyle.aoc);
        // 
        // MainForm
        // 
        this.AllowDrop = true;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(1150, 750);
        this.Controls.Add(this.leftPanel);
        this.Controls.Add(this.propertySplitter);
        this.Controls.Add(this.propertyPanel);
        this.Controls.Add(this.chartSplitter);
        this.Controls.Add(this.documentPanel);
        this.Controls.Add(this.headerSplitter);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.browserSplitter);
        this.Controls.Add(this.browserPanel);
        this.Controls.Add(this.statusBar);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MainMenuStrip = this.mainMenu;
        this.Name = "MainForm";
        this.Text = ResourceStrings.aix(152862662);
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Activated += new System.EventHandler(this.MainForm_Activated);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.Shown += new System.EventHandler(this.MainForm_Shown);
        this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
        ((System.ComponentModel.ISupportInitialize)(this.statusTextPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusIconPanel)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        this.windowToolbar.ResumeLayout(false);
        this.windowToolbar.PerformLayout();
        this.linkPanel.ResumeLayout(false);
        this.linkPanel.PerformLayout();
        this.fileToolStrip.ResumeLayout(false);
        this.fileToolStrip.PerformLayout();
        this.mainMenu.ResumeLayout(false);
        this.mainMenu.PerformLayout();
        this.treePanel.ResumeLayout(false);
        this.viewContainer.ResumeLayout(false);
        this.viewContainer.PerformLayout();
        this.documentPanel.ResumeLayout(false);
        this.bookPanel.ResumeLayout(false);
        this.bookPanel.PerformLayout();
        this.bookToolStrip.ResumeLayout(false);
        this.bookToolStrip.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.book)).EndInit();
        this.editorPanel.ResumeLayout(false);
        this.bookContextMenu.ResumeLayout(false);
        this.leftPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
