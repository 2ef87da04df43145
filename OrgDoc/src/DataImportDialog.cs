using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits a table in a grid. The grid works on a copy; OK writes the copy's rows back into the
/// caller's table, Cancel leaves it as it was.
/// </summary>
public class DataImportDialog : Form
{
    private readonly DataTable table;
    private readonly DataTable copy;
    private DataGridView grid;
    private Button okButton;
    private Button cancelButton;

    /// <summary>
    /// Creates the dialog on table; allowRows lets rows be added and deleted.
    /// </summary>
    public DataImportDialog(ref DataTable table, bool allowRows)
    {
        InitializeComponent();
        this.table = table;
        copy = table.Copy();
        grid.AllowUserToAddRows = allowRows;
        grid.AllowUserToDeleteRows = allowRows;
        grid.DataSource = copy;
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        grid.EndEdit();
        BindingContext[copy].EndCurrentEdit();
        table.Rows.Clear();
        foreach (DataRow row in copy.Rows)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                table.ImportRow(row);
            }
        }
    }

    private void InitializeComponent()
    {
        grid = new DataGridView();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        grid.Location = new Point(12, 12);
        grid.Size = new Size(660, 380);
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(516, 402);
        okButton.Text = "OK";
        okButton.Click += new EventHandler(OkButton_Click);
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(597, 402);
        cancelButton.Text = "Cancel";
        CancelButton = cancelButton;
        ClientSize = new Size(684, 436);
        Controls.AddRange(new Control[] { grid, okButton, cancelButton });
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Name = "DataImportDialog";
        ResumeLayout(false);
    }
}
