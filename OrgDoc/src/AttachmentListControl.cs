/*
 * Shows the files stored for the node selected in the owning MainForm and lets the user add,
 * reorder, remove, open and save copies of them. Reload reads the store and node name from the
 * owner. RefreshHistory then rebuilds the cached record list, the icon list and the list view rows
 * together, so after it runs, row i, image i and historyItems[i] line up. Each toolbar handler
 * calls the store with the node name and a position, then reloads through RefreshHistory, and
 * fileListView_SelectedIndexChanged recomputes which buttons are enabled. The owner is found only
 * in the Load event, so Reload must run after the control is loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class AttachmentListControl : UserControl
{
    /// <summary>
    /// Found from TopLevelControl on Load; it is null until then, or if the top-level form is not a
    /// MainForm, and both Reload and control_Enter dereference it.
    /// </summary>
    private MainForm owner;
    private SharedDataAccess historyManagement;
    private string sqlFileName;
    /// <summary>
    /// Records in store order as returned by GetFileRecords; the count is the append position on
    /// import and the total passed to RotateRecordOrder.
    /// </summary>
    private System.Collections.Generic.List<FileRecord> historyItems;
    private System.ComponentModel.IContainer components;
    private ListView fileListView;
    private ToolStrip actionToolStrip;
    private ToolStripButton addButton;
    private ToolStripButton upButton;
    private ToolStripButton downButton;
    private ToolStripButton deleteButton;
    private ToolStripButton openButton;
    private ImageList imageList1;
    private ColumnHeader nameColumnHeader;
    private GroupBox groupBox;
    private ColumnHeader headerColumnHeader;
    private ColumnHeader bodyColumnHeader;
    private ColumnHeader footerColumnHeader;
    private ToolStrip detailsToolStrip;
    private ToolStripButton detailsButton;
    private ToolStripButton saveAsButton;
    private Label busyLabel;

    public AttachmentListControl()
    {
        this.InitializeComponent();
    }

    private void control_Load(object sender, EventArgs e)
    {
        owner = this.TopLevelControl as MainForm;
    }

    public void Reload()
    {
        historyManagement = owner.Project;
        sqlFileName = owner.SelectedNodeName;
        // A null node name becomes an empty string, so every store call gets a non-null key.
        if (sqlFileName == null)
        {
            sqlFileName = string.Empty;
        }

        RefreshHistory();
        // Reapplies column widths and toolbar visibility for the current state of the details
        // toggle.
        detailsButton_Click(null, null);
    }

    private void RefreshHistory()
    {
        historyItems = historyManagement.GetFileRecords(sqlFileName);

        // Clearing also drops the images loaded from resources in InitializeComponent, leaving one
        // icon per record, added in record order.
        imageList1.Images.Clear();

        foreach (FileRecord item in historyItems)
        {
            BuildIcon(item);

            imageList1.Images.Add(item.Icon);
        }

        fileListView.BeginUpdate();
        fileListView.Items.Clear();

        int i = 0;
        foreach (FileRecord item in historyItems)
        {
            ListViewItem lvItem;
            // The image index i counts in step with the first loop, so each row gets the icon
            // built for its own record.
            lvItem = fileListView.Items.Add(item.FileName, i++);

            lvItem.ToolTipText = item.ToString();
            lvItem.SubItems.Add(item.Header);
            lvItem.SubItems.Add(item.Body);
            lvItem.SubItems.Add(item.Footer);
        }
        fileListView.EndUpdate();
        // Items.Clear leaves no selection, so this call disables every button except add until a
        // row is selected.
        fileListView_SelectedIndexChanged(null, null);
    }

    private void addButton_Click(object sender, EventArgs e)
    {
        string newFileName = MessageHelper.ShowOpenFileDialog(ResourceStrings.GetString(152840482), string.Empty, string.Empty);
        if (newFileName != string.Empty)
        {
            string newFile = System.IO.Path.GetFileName(newFileName);

            for (int i = 0; i < fileListView.Items.Count; i++)
            {
                // The comparison is ordinal and case-sensitive against the visible rows, so a name
                // differing only in case is not treated as a duplicate.
                if (fileListView.Items[i].Text == newFile)
                {
                    MessageHelper.ShowMessage(ResourceStrings.GetString(152840531), new object[] { newFile });
                    return;
                }
            }

            try
            {
                busyLabel.Visible = true;
                // Lets the busy label paint before the import blocks the UI thread.
                Application.DoEvents();

                FileRecord item;
                // historyItems.Count places the new record after the last one; when item comes
                // back null, nothing is added.
                historyManagement.ImportFile(sqlFileName, newFileName, out item, historyItems.Count);
                if (item != null)
                {
                    historyItems.Add(item);

                    BuildIcon(item);

                    imageList1.Images.Add(item.Icon);

                    // Reloads everything from the store, replacing the list and icons just built.
                    RefreshHistory();
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ResourceStrings.GetString(152840555), ex);
            }
            finally
            {
                busyLabel.Visible = false;
            }
        }
    }

    /// <summary>
    /// Get file icon
    /// </summary>
    private static void BuildIcon(FileRecord item)
    {
        try
        {
            // ExtractAssociatedIcon needs an existing path, so a temp file is created with the
            // record's extension, e.g. a temp name plus .docx for report.docx.
            string baseTempFileName = System.IO.Path.GetTempFileName();
            // A name without a dot makes LastIndexOf return -1 and Substring throw, which the
            // empty catch swallows so the default icon below is used.
            string tempFileName = baseTempFileName + item.FileName.Substring(item.FileName.LastIndexOf('.'));
            using (System.IO.FileStream fs = System.IO.File.Create(tempFileName))
            {
                item.Icon = Icon.ExtractAssociatedIcon(tempFileName);
                fs.Close();
            }

            System.IO.File.Delete(tempFileName);
            System.IO.File.Delete(baseTempFileName);
        }
        catch
        {
        }

        // Any failure above, or an extraction that returns null, falls back to the default icon.
        if (item.Icon == null)
        {
            item.Icon = ImageResources.DefaultFileIcon();
        }
    }

    private void UpButton_Click(object sender, EventArgs e)
    {
        if (BitmapTools.MoveSelectedItemUp(fileListView))
        {
            // Read after the helper returns true; the store gets the pair index and index + 1
            // along with the record count.
            int index = fileListView.SelectedItems[0].Index;

            historyManagement.RotateRecordOrder(sqlFileName, index, index + 1, historyItems.Count);
            RefreshHistory();
            // RefreshHistory clears the selection, so the row at index is selected again, which
            // re-enables the buttons through SelectedIndexChanged.
            fileListView.Items[index].Selected = true;
        }
    }

    private void DownButton_Click(object sender, EventArgs e)
    {
        if (BitmapTools.MoveSelectedItemDown(fileListView))
        {
            int index = fileListView.SelectedItems[0].Index;

            // Mirrors the up case with the pair index - 1 and index, e.g. a selected row at 3
            // gives positions 2 and 3.
            historyManagement.RotateRecordOrder(sqlFileName, index - 1, index, historyItems.Count);

            RefreshHistory();
            fileListView.Items[index].Selected = true;
        }
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        if (fileListView.SelectedItems.Count == 0)
        {
            MessageHelper.ShowError(ResourceStrings.GetString(152847787));
            return;
        }

        if (MessageHelper.AskYesNo(ResourceStrings.GetString(152840329)) == DialogResult.No)
        {
            return;
        }

        // Passes the row's file name and its 1-based position, e.g. the first row gives 1, then
        // reloads the rows from the store.
        historyManagement.SetRecordIndex(sqlFileName, fileListView.SelectedItems[0].Text, fileListView.SelectedIndices[0] + 1);

        RefreshHistory();
    }

    private void OpenButton_Click(object sender, EventArgs e)
    {
        if (fileListView.SelectedItems.Count == 0)
        {
            MessageHelper.ShowError(ResourceStrings.GetString(152847632));
            return;
        }
        string fileName = fileListView.SelectedItems[0].Text;
        // The export target is the temp folder plus the bare file name, so the same name always
        // writes to the same path.
        string fileFullName = System.IO.Path.GetTempPath() + fileName;
        try
        {
            busyLabel.Visible = true;
            Application.DoEvents();
            historyManagement.ExportFile(sqlFileName, fileName, fileFullName);
        }
        catch (Exception ex)
        {
            MessageHelper.ShowException(ResourceStrings.GetString(152840356), ex);
        }
        finally
        {
            busyLabel.Visible = false;
        }

        try
        {
            System.Diagnostics.Process.Start(fileFullName);
        }
        catch (Exception ex)
        {
            MessageHelper.ShowError(fileFullName + ResourceStrings.GetString(152840393) + ex.Message);
            // When the shell cannot open the file, the folder holding it is opened instead.
            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(fileFullName));
        }
    }

    private void fileListView_DoubleClick(object sender, EventArgs e)
    {
        // The cursor point is converted relative to this control; when the hit test finds no row,
        // the current selection is used.
        ListViewItem item = fileListView.HitTest(this.PointToClient(MousePosition)).Item;
        if (item == null && fileListView.SelectedItems.Count > 0)
        {
            item = fileListView.SelectedItems[0];
        }
        if (item != null)
        {
            // Selecting first runs SelectedIndexChanged, which enables openButton, so PerformClick
            // then reaches OpenButton_Click.
            item.Selected = true;
            openButton.PerformClick();
        }
    }

    private void fileListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        upButton.Enabled = downButton.Enabled = deleteButton.Enabled = openButton.Enabled = saveAsButton.Enabled = false;

        if (fileListView.SelectedIndices.Count != 0)
        {
            deleteButton.Enabled = openButton.Enabled = saveAsButton.Enabled = true;
            int index = fileListView.SelectedIndices[0];
            // With 3 rows, row 0 enables only down, row 2 only up, and with a single row both stay
            // off.
            upButton.Enabled = index != 0;
            downButton.Enabled = index != fileListView.Items.Count - 1;
        }
    }

    private void detailsButton_Click(object sender, EventArgs e)
    {
        actionToolStrip.Visible = detailsButton.Checked;
        fileListView.BeginUpdate();
        if (detailsButton.Checked)
        {
            // Width left after 175 pixels of margin and 80 for column 1, split over three columns
            // by integer division; e.g. width 474 gives (474 - 255) / 3 = 73 for columns 0, 2 and
            // 3, then column 1 is set to 80.
            int columnWidth = (fileListView.Width - 175 - 80) / 3;
            for (int i = 0; i < fileListView.Columns.Count; i++)
            {
                fileListView.Columns[i].Width = columnWidth;
            }

            fileListView.Columns[1].Width = 80;
        }
        else
        {
            // Only the name column shows, e.g. 474 - 175 = 299 pixels; the other columns are
            // hidden with zero width.
            fileListView.Columns[0].Width = fileListView.Width - 175;
            for (int i = 1; i < fileListView.Columns.Count; i++)
            {
                fileListView.Columns[i].Width = 0;
            }
        }

        fileListView.EndUpdate();
    }

    private void fileListView_SizeChanged(object sender, EventArgs e)
    {
        // Column widths are derived from the list width, so they are recomputed on every resize.
        detailsButton_Click(null, null);
    }

    private void SaveAsButton_Click(object sender, EventArgs e)
    {
        if (fileListView.SelectedIndices.Count != 0)
        {
            int insertIndex = 0;
            string value = MessageHelper.ShowSaveFileDialog(ResourceStrings.GetString(152841115), string.Empty, fileListView.SelectedItems[0].Text, ref insertIndex);
            // An empty result means no path was chosen, and nothing is exported.
            if (value != string.Empty)
            {
                try
                {
                    busyLabel.Visible = true;
                    Application.DoEvents();

                    historyManagement.ExportFile(sqlFileName, fileListView.SelectedItems[0].Text, value);
                }
                catch (Exception ex)
                {
                    MessageHelper.ShowException(ResourceStrings.GetString(152841145), ex);
                }
                finally
                {
                    busyLabel.Visible = false;
                }
            }
        }
    }

    private void control_Enter(object sender, EventArgs e)
    {
        owner.SetSaveState(true, ResourceStrings.GetString(152841178));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the toolbars, list view and busy label; the column widths set here are replaced by
    /// detailsButton_Click, and the images loaded into imageList1 are cleared by RefreshHistory.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentListControl));
        this.fileListView = new ListView();
        this.nameColumnHeader = new ColumnHeader();
        this.headerColumnHeader = new ColumnHeader();
        this.bodyColumnHeader = new ColumnHeader();
        this.footerColumnHeader = new ColumnHeader();
        this.imageList1 = new ImageList(this.components);
        this.actionToolStrip = new ToolStrip();
        this.addButton = new ToolStripButton();
        this.upButton = new ToolStripButton();
        this.downButton = new ToolStripButton();
        this.deleteButton = new ToolStripButton();
        this.openButton = new ToolStripButton();
        this.saveAsButton = new ToolStripButton();
        this.groupBox = new GroupBox();
        this.busyLabel = new Label();
        this.detailsToolStrip = new ToolStrip();
        this.detailsButton = new ToolStripButton();
        this.actionToolStrip.SuspendLayout();
        this.groupBox.SuspendLayout();
        this.detailsToolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // fileListView
        // 
        this.fileListView.Activation = ItemActivation.OneClick;
        this.fileListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.fileListView.Columns.AddRange(new ColumnHeader[] {
            this.nameColumnHeader,
            this.headerColumnHeader,
            this.bodyColumnHeader,
            this.footerColumnHeader});
        this.fileListView.FullRowSelect = true;
        this.fileListView.HeaderStyle = ColumnHeaderStyle.None;
        this.fileListView.HideSelection = false;
        this.fileListView.Location = new Point(5, 10);
        this.fileListView.Margin = new Padding(0);
        this.fileListView.MultiSelect = false;
        this.fileListView.Name = ResourceStrings.GetString(152856555);
        this.fileListView.ShowItemToolTips = true;
        this.fileListView.Size = new Size(474, 113);
        this.fileListView.SmallImageList = this.imageList1;
        this.fileListView.TabIndex = 78;
        this.fileListView.UseCompatibleStateImageBehavior = false;
        this.fileListView.View = View.Details;
        this.fileListView.SelectedIndexChanged += new EventHandler(this.fileListView_SelectedIndexChanged);
        this.fileListView.SizeChanged += new EventHandler(this.fileListView_SizeChanged);
        this.fileListView.DoubleClick += new EventHandler(this.fileListView_DoubleClick);
        // 
        // nameColumnHeader
        // 
        this.nameColumnHeader.Text = ResourceStrings.GetString(152841202);
        this.nameColumnHeader.Width = 425;
        // 
        // headerColumnHeader
        // 
        this.headerColumnHeader.Text = ResourceStrings.GetString(152867842);
        this.headerColumnHeader.Width = 30;
        // 
        // bodyColumnHeader
        // 
        this.bodyColumnHeader.Text = ResourceStrings.GetString(152841215);
        this.bodyColumnHeader.Width = 70;
        // 
        // footerColumnHeader
        // 
        this.footerColumnHeader.Text = ResourceStrings.GetString(152841197);
        this.footerColumnHeader.Width = 70;
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject(ResourceStrings.GetString(152856215));
        this.imageList1.TransparentColor = Color.Transparent;
        this.imageList1.Images.SetKeyName(0, ResourceStrings.GetString(152856224));
        this.imageList1.Images.SetKeyName(1, ResourceStrings.GetString(152856244));
        // 
        // actionToolStrip
        // 
        this.actionToolStrip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.actionToolStrip.Dock = DockStyle.None;
        this.actionToolStrip.GripMargin = new Padding(0);
        this.actionToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.actionToolStrip.Items.AddRange(new ToolStripItem[] {
            this.addButton,
            this.upButton,
            this.downButton,
            this.deleteButton,
            this.openButton,
            this.saveAsButton});
        this.actionToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        this.actionToolStrip.Location = new Point(315, 36);
        this.actionToolStrip.Name = ResourceStrings.GetString(152856274);
        this.actionToolStrip.Padding = new Padding(0);
        this.actionToolStrip.Size = new Size(140, 25);
        this.actionToolStrip.TabIndex = 79;
        this.actionToolStrip.Text = ResourceStrings.GetString(152861718);
        // 
        // addButton
        // 
        this.addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.addButton.Image = ImageResources.AddFileImage();
        this.addButton.ImageTransparentColor = Color.Magenta;
        this.addButton.Name = ResourceStrings.GetString(152847735);
        this.addButton.Size = new Size(23, 22);
        this.addButton.Text = ResourceStrings.GetString(152856308);
        this.addButton.ToolTipText = ResourceStrings.GetString(152856291);
        this.addButton.Click += new EventHandler(this.addButton_Click);
        // 
        // upButton
        // 
        this.upButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.upButton.Enabled = false;
        this.upButton.Image = ImageResources.MoveUpImage();
        this.upButton.ImageTransparentColor = Color.Magenta;
        this.upButton.Name = ResourceStrings.GetString(152847511);
        this.upButton.Size = new Size(23, 22);
        this.upButton.Text = ResourceStrings.GetString(152840986);
        this.upButton.ToolTipText = ResourceStrings.GetString(152840968);
        this.upButton.Click += new EventHandler(this.UpButton_Click);
        // 
        // downButton
        // 
        this.downButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.downButton.Enabled = false;
        this.downButton.Image = ImageResources.MoveDownImage();
        this.downButton.ImageTransparentColor = Color.Magenta;
        this.downButton.Name = ResourceStrings.GetString(152847571);
        this.downButton.Size = new Size(23, 22);
        this.downButton.Text = ResourceStrings.GetString(152840996);
        this.downButton.ToolTipText = ResourceStrings.GetString(152841044);
        this.downButton.Click += new EventHandler(this.DownButton_Click);
        // 
        // deleteButton
        // 
        this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.deleteButton.Enabled = false;
        this.deleteButton.Image = ImageResources.DeleteImage();
        this.deleteButton.ImageTransparentColor = Color.Magenta;
        this.deleteButton.Name = ResourceStrings.GetString(152847378);
        this.deleteButton.Size = new Size(23, 22);
        this.deleteButton.Text = ResourceStrings.GetString(152856144);
        this.deleteButton.ToolTipText = ResourceStrings.GetString(152856158);
        this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
        // 
        // openButton
        // 
        this.openButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.openButton.Enabled = false;
        this.openButton.Image = ImageResources.OpenImage();
        this.openButton.ImageTransparentColor = Color.Magenta;
        this.openButton.Name = ResourceStrings.GetString(152841074);
        this.openButton.Size = new Size(23, 22);
        this.openButton.Text = ResourceStrings.GetString(152862435);
        this.openButton.ToolTipText = ResourceStrings.GetString(152841061);
        this.openButton.Click += new EventHandler(this.OpenButton_Click);
        // 
        // saveAsButton
        // 
        this.saveAsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.saveAsButton.Image = ImageResources.SaveAsImage();
        this.saveAsButton.ImageTransparentColor = Color.Magenta;
        this.saveAsButton.Name = ResourceStrings.GetString(152840860);
        this.saveAsButton.Size = new Size(23, 22);
        this.saveAsButton.Text = ResourceStrings.GetString(152840880);
        this.saveAsButton.ToolTipText = ResourceStrings.GetString(152840865);
        this.saveAsButton.Click += new EventHandler(this.SaveAsButton_Click);
        // 
        // groupBox
        // 
        this.groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.groupBox.Controls.Add(this.busyLabel);
        this.groupBox.Controls.Add(this.detailsToolStrip);
        this.groupBox.Controls.Add(this.actionToolStrip);
        this.groupBox.Controls.Add(this.fileListView);
        this.groupBox.Location = new Point(-3, -10);
        this.groupBox.Name = ResourceStrings.GetString(152877052);
        this.groupBox.Size = new Size(479, 126);
        this.groupBox.TabIndex = 83;
        this.groupBox.TabStop = false;
        // 
        // busyLabel
        // 
        this.busyLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.busyLabel.AutoSize = true;
        this.busyLabel.BackColor = Color.FromArgb(77, 96, 130);
        this.busyLabel.BorderStyle = BorderStyle.FixedSingle;
        this.busyLabel.Font = new Font(ResourceStrings.GetString(152872081), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.busyLabel.ForeColor = Color.White;
        this.busyLabel.Location = new Point(315, 62);
        this.busyLabel.Name = ResourceStrings.GetString(152840897);
        this.busyLabel.Padding = new Padding(0, 0, 0, 3);
        this.busyLabel.Size = new Size(72, 21);
        this.busyLabel.TabIndex = 80;
        this.busyLabel.Text = ResourceStrings.GetString(152840944);
        this.busyLabel.Visible = false;
        // 
        // detailsToolStrip
        // 
        this.detailsToolStrip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.detailsToolStrip.Dock = DockStyle.None;
        this.detailsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.detailsToolStrip.Items.AddRange(new ToolStripItem[] {
            this.detailsButton});
        this.detailsToolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
        this.detailsToolStrip.Location = new Point(430, 11);
        this.detailsToolStrip.Name = ResourceStrings.GetString(152861718);
        this.detailsToolStrip.Size = new Size(24, 25);
        this.detailsToolStrip.TabIndex = 79;
        this.detailsToolStrip.Text = ResourceStrings.GetString(152861718);
        // 
        // detailsButton
        // 
        this.detailsButton.CheckOnClick = true;
        this.detailsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.detailsButton.Image = ImageResources.DetailsImage();
        this.detailsButton.ImageTransparentColor = Color.Magenta;
        this.detailsButton.Name = ResourceStrings.GetString(152856085);
        this.detailsButton.Size = new Size(30, 20);
        this.detailsButton.Text = ResourceStrings.GetString(152871939);
        this.detailsButton.ToolTipText = ResourceStrings.GetString(152856069);
        this.detailsButton.Click += new EventHandler(this.detailsButton_Click);
        // 
        // AttachmentListControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.groupBox);
        this.Name = ResourceStrings.GetString(152840930);
        this.Size = new Size(476, 114);
        this.Load += new EventHandler(this.control_Load);
        this.Enter += new EventHandler(this.control_Enter);
        this.actionToolStrip.ResumeLayout(false);
        this.actionToolStrip.PerformLayout();
        this.groupBox.ResumeLayout(false);
        this.groupBox.PerformLayout();
        this.detailsToolStrip.ResumeLayout(false);
        this.detailsToolStrip.PerformLayout();
        this.ResumeLayout(false);
    }
}
