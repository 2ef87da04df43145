using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a node's text and, when nodes are added, how many to add. Callers read txtName and
/// nudGenerateNode after OK.
/// </summary>
public class NodeEditDialog : Form
{
    /// <summary>
    /// The node text.
    /// </summary>
    public TextBox txtName;

    /// <summary>
    /// How many nodes to add; hidden when an existing node is edited.
    /// </summary>
    public NumericUpDown nudGenerateNode;

    private Label countLabel;
    private Button okButton;
    private Button cancelButton;

    /// <summary>
    /// Creates the dialog; editExisting hides the count.
    /// </summary>
    public NodeEditDialog(bool editExisting)
    {
        InitializeComponent();
        countLabel.Visible = nudGenerateNode.Visible = !editExisting;
    }

    private void InitializeComponent()
    {
        Label nameLabel = new Label();
        txtName = new TextBox();
        countLabel = new Label();
        nudGenerateNode = new NumericUpDown();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        nameLabel.AutoSize = true;
        nameLabel.Location = new Point(12, 15);
        nameLabel.Text = "Name";
        txtName.Location = new Point(80, 12);
        txtName.Size = new Size(220, 20);
        countLabel.AutoSize = true;
        countLabel.Location = new Point(12, 45);
        countLabel.Text = "Count";
        nudGenerateNode.Location = new Point(80, 42);
        nudGenerateNode.Minimum = 0;
        nudGenerateNode.Maximum = 100;
        nudGenerateNode.Value = 1;
        nudGenerateNode.Size = new Size(60, 20);
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(144, 78);
        okButton.Text = "OK";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(225, 78);
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(312, 112);
        Controls.AddRange(new Control[] { nameLabel, txtName, countLabel, nudGenerateNode, okButton, cancelButton });
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "NodeEditDialog";
        ResumeLayout(false);
        PerformLayout();
    }
}
