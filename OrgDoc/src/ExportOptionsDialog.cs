using System;
using System.Drawing;
using System.Windows.Forms;
using ZenviZo.Hierarchy;

/// <summary>
/// Edits a chart's export options in a property grid, with a button choosing the file and a check
/// box (openAfterExportCheckBox) asking to open the file after the export. The options are edited in place.
/// </summary>
public class ExportOptionsDialog : Form
{
    private readonly ChartExportOptions options;
    private PropertyGrid grid;
    private Button browseButton;
    private Button okButton;
    private Button cancelButton;

    /// <summary>
    /// Checked to open the file after the export.
    /// </summary>
    public CheckBox openAfterExportCheckBox;

    /// <summary>
    /// Creates the dialog on options.
    /// </summary>
    public ExportOptionsDialog(ChartExportOptions options)
    {
        InitializeComponent();
        this.options = options;
        grid.SelectedObject = options;
    }

    /// <summary>
    /// Chooses the file path, with the extension of the chosen format.
    /// </summary>
    private void BrowseButton_Click(object sender, EventArgs e)
    {
        string extension = options.ExportFormat.ToString();
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Filter = extension + "|*." + extension;
            dialog.DefaultExt = extension;
            dialog.FileName = options.FilePath;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                options.FilePath = dialog.FileName;
                grid.Refresh();
            }
        }
    }

    private void InitializeComponent()
    {
        grid = new PropertyGrid();
        openAfterExportCheckBox = new CheckBox();
        browseButton = new Button();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        grid.Location = new Point(12, 12);
        grid.Size = new Size(400, 360);
        grid.ToolbarVisible = false;
        browseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        browseButton.Location = new Point(12, 380);
        browseButton.Text = "...";
        browseButton.Click += new EventHandler(BrowseButton_Click);
        openAfterExportCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        openAfterExportCheckBox.AutoSize = true;
        openAfterExportCheckBox.Location = new Point(100, 384);
        openAfterExportCheckBox.Text = "Open";
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(256, 380);
        okButton.Text = "OK";
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(337, 380);
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(424, 414);
        Controls.AddRange(new Control[] { grid, browseButton, openAfterExportCheckBox, okButton, cancelButton });
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "ExportOptionsDialog";
        ResumeLayout(false);
        PerformLayout();
    }
}
