/*
 * Lays out one row per chart node and one column per custom field, with a read-only first column
 * holding the node's text. FillGrid and OkButton_Click both walk GetCustomProperties in the same
 * order, and the nodes list keeps row order, so row r and column i+1 always lead back to the same
 * node and field. Values are read per node through LoadData and written back with SetConfig under
 * node.Name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Unifo;

/// <summary>
/// Shows every node's custom-field values in one grid: a row per node, a column per field of the
/// given field list. OK stores the edited values of every node under its name, as the node's
/// property panel does; a value that does not read as its field's type keeps the stored one.
/// </summary>
public class DataGridForm : Form
{
    private readonly DataClass fields;
    private readonly MainForm mainForm;
    /// <summary>
    /// Row r of the grid is nodes[r]; the grid allows no added or deleted rows, so the two stay
    /// aligned.
    /// </summary>
    private readonly List<TreeNode> nodes = new List<TreeNode>();
    private DataGridView grid;
    private Button okButton;
    private Button cancelButton;

    /// <summary>
    /// Creates the grid for the fields of dataClass and the nodes of mainForm's chart.
    /// </summary>
    public DataGridForm(ref DataClass dataClass, MainForm mainForm)
    {
        InitializeComponent();
        this.fields = dataClass;
        this.mainForm = mainForm;
        // FillGrid needs the grid built by InitializeComponent and the fields set above, so it
        // runs last.
        FillGrid();
    }

    /// <summary>
    /// The stored values of one node, or an empty set when it has none.
    /// </summary>
    private DataClassData LoadData(TreeNode node)
    {
        DataClassData data = DataClassData.GetConfig(mainForm.Project, node.Name);
        if (data == null)
        {
            data = new DataClassData();
        }
        // A stored set whose dictionary is null gets an empty one, so callers can look up and
        // assign keys without checking.
        if (data.dictValues == null)
        {
            data.dictValues = new Dictionary<string, object>();
        }
        return data;
    }

    private void FillGrid()
    {
        // Column 0 holds node text, so each field's cell sits one column to the right of its index
        // in the field list.
        grid.Columns.Add("node", string.Empty);
        grid.Columns[0].ReadOnly = true;
        foreach (CustomProperty field in fields.GetCustomProperties())
        {
            grid.Columns.Add(field.Key, field.Name);
        }
        // Without a chart the grid has headers only, and OK then has no rows to write.
        if (mainForm == null || mainForm.HierarchyView == null)
        {
            return;
        }
        foreach (TreeNode node in mainForm.HierarchyView.hpcData.NodeList)
        {
            nodes.Add(node);
            DataClassData data = LoadData(node);
            object[] cells = new object[grid.Columns.Count];
            cells[0] = node.Text;
            int column = 1;
            foreach (CustomProperty field in fields.GetCustomProperties())
            {
                object value;
                // A stored non-null value is shown; otherwise the field's default Value is shown,
                // formatted for the current culture.
                cells[column++] = data.dictValues.TryGetValue(field.Key, out value) && value != null ? value.ToString() : Convert.ToString(field.Value, CultureInfo.CurrentCulture);
            }
            grid.Rows.Add(cells);
        }
    }

    /// <summary>
    /// Reads text as a value of the field's type; false when it does not read.
    /// </summary>
    private static bool TryRead(CustomProperty field, string text, out object value)
    {
        value = text;
        switch (field.Type)
        {
            case ENDataType.Number:
                int number;
                // Parsed in the current culture and checked against an inclusive range; with Min 1
                // and Max 5, "3" is stored as 3 and "7" or "3.5" is rejected.
                if (!int.TryParse(text, out number) || number < field.Min || number > field.Max)
                {
                    return false;
                }
                value = number;
                return true;
            case ENDataType.Decimal:
                double real;
                if (!double.TryParse(text, out real) || real < field.Min || real > field.Max)
                {
                    return false;
                }
                value = real;
                return true;
            case ENDataType.Date:
                DateTime date;
                if (!DateTime.TryParse(text, out date))
                {
                    return false;
                }
                value = date;
                return true;
            case ENDataType.YesNo:
                bool yes;
                if (!bool.TryParse(text, out yes))
                {
                    return false;
                }
                value = yes;
                return true;
        }
        // Any other field type keeps the text itself as its value.
        return true;
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // Commits the cell still being edited so its text is part of what is read below.
        grid.EndEdit();
        List<CustomProperty> list = fields.GetCustomProperties();
        for (int row = 0; row < nodes.Count; row++)
        {
            DataClassData data = LoadData(nodes[row]);
            for (int i = 0; i < list.Count; i++)
            {
                // i + 1 skips the node column.
                object cell = grid.Rows[row].Cells[i + 1].Value;
                object value;
                // An empty cell fails every typed parse and so keeps the stored value, but a field
                // of any other type stores the empty string.
                if (TryRead(list[i], cell == null ? string.Empty : cell.ToString(), out value))
                {
                    data.dictValues[list[i].Key] = value;
                }
            }
            // Every node is written back, whether or not its row was edited.
            data.SetConfig(mainForm.Project, nodes[row].Name);
        }
    }

    private void InitializeComponent()
    {
        grid = new DataGridView();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        grid.AllowUserToAddRows = false;
        grid.AllowUserToDeleteRows = false;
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
        Name = "DataGridForm";
        ResumeLayout(false);
    }
}
