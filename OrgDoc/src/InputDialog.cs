using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The new-document dialog: a blank document, or one made from a template file. After OK, DocumentKind is 0
/// for a blank document and 1 for a template, whose path is TemplatePath.
/// </summary>
public class InputDialog : Form
{
    private RadioButton blankRadio;
    private RadioButton templateRadio;
    private TextBox pathTextBox;
    private Button browseButton;
    private Button okButton;
    private Button cancelButton;

    /// <summary>
    /// The chosen template path (empty for a blank document).
    /// </summary>
    public string TemplatePath = string.Empty;

    /// <summary>
    /// The kind chosen: 0 a blank document, 1 a template.
    /// </summary>
    public int DocumentKind;

    /// <summary>
    /// Creates the dialog with the blank document chosen.
    /// </summary>
    public InputDialog()
    {
        InitializeComponent();
    }

    private void TemplateRadio_CheckedChanged(object sender, EventArgs e)
    {
        pathTextBox.Enabled = browseButton.Enabled = templateRadio.Checked;
        UpdateOkButton();
    }

    private void PathTextBox_TextChanged(object sender, EventArgs e)
    {
        UpdateOkButton();
    }

    /// <summary>
    /// OK needs a path when a template is chosen.
    /// </summary>
    private void UpdateOkButton()
    {
        okButton.Enabled = blankRadio.Checked || pathTextBox.Text.Trim().Length > 0;
    }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.CheckFileExists = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                pathTextBox.Text = dialog.FileName;
            }
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        DocumentKind = blankRadio.Checked ? 0 : 1;
        TemplatePath = blankRadio.Checked ? string.Empty : pathTextBox.Text.Trim();
    }

    private void InitializeComponent()
    {
        blankRadio = new RadioButton();
        templateRadio = new RadioButton();
        pathTextBox = new TextBox();
        browseButton = new Button();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        blankRadio.AutoSize = true;
        blankRadio.Checked = true;
        blankRadio.Location = new Point(12, 12);
        blankRadio.Text = "Blank";
        templateRadio.AutoSize = true;
        templateRadio.Location = new Point(12, 40);
        templateRadio.Text = "Template";
        templateRadio.CheckedChanged += new EventHandler(TemplateRadio_CheckedChanged);
        pathTextBox.Enabled = false;
        pathTextBox.Location = new Point(32, 66);
        pathTextBox.Size = new Size(290, 20);
        pathTextBox.TextChanged += new EventHandler(PathTextBox_TextChanged);
        browseButton.Enabled = false;
        browseButton.Location = new Point(328, 64);
        browseButton.Size = new Size(30, 23);
        browseButton.Text = "...";
        browseButton.Click += new EventHandler(BrowseButton_Click);
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(202, 104);
        okButton.Text = "OK";
        okButton.Click += new EventHandler(OkButton_Click);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(283, 104);
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(370, 140);
        Controls.AddRange(new Control[] { blankRadio, templateRadio, pathTextBox, browseButton, okButton, cancelButton });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "InputDialog";
        ResumeLayout(false);
        PerformLayout();
    }
}
