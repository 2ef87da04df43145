/*
 * Runs a dialog that either builds HTML markup for a new table or edits an existing mshtml table
 * in place, and also offers static helpers that insert or append rows and cells. The mode is
 * chosen by SetTable: a null table means a new table is wanted. Callers are expected to call
 * SetTable and SetSettings before showing the dialog, and to read GetMarkup after OK. OnDialogLoad
 * fills the alignment lists and loads the initial values, either from saved settings for a new
 * table or from the given table. OnOkClick then writes either the markup string or the table
 * changes, and saves the entered values under a key prefix built by GetKeyPrefix.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

using mshtml;

/// 
/// Insert table dialog.
/// 
public sealed class TableDialog2 : HelpableForm
{
    /// 
    /// Insert text.
    /// 
    private string markup;

    /// 
    /// Table.
    /// 
    private IHTMLTable table;

    /// 
    /// Components.
    /// 
    private IContainer components;

    /// <summary>
    /// Panel.
    /// </summary>
    private Panel panel1;

    /// <summary>
    /// Cancel button.
    /// </summary>
    private FlatButton buttonCancel;

    /// <summary>
    /// OK button.
    /// </summary>
    private FlatButton buttonOk;

    /// <summary>
    /// Group box define table attributes.
    /// </summary>
    private GroupBox groupBoxAttributes;

    /// <summary>
    /// Vertical alignment combo box.
    /// </summary>
    private BorderedComboBox comboBoxVerticalAlignment;

    /// <summary>
    /// Horizontal alignment combo box.
    /// </summary>
    private BorderedComboBox comboBoxHorizontalAlignment;

    /// <summary>
    /// Label defining vertical alignment.
    /// </summary>
    private Label labelVerticalAlignment;

    /// <summary>
    /// Label defining horizontal alignment.
    /// </summary>
    private Label labelHorizontalAlignment;

    /// <summary>
    /// Group box define number of rows and columns.
    /// </summary>
    private GroupBox groupBoxRowsAndColumns;

    /// <summary>
    /// Number of columns.
    /// </summary>
    private NumericUpDown numericUpDownColumns;

    /// <summary>
    /// A value indicating whether the table has a heading row.
    /// </summary>
    private CheckBox checkBoxHeaderRow;
    /// <summary>
    /// Number of rows.
    /// </summary>
    private NumericUpDown numericUpDownRows;

    /// <summary>
    /// Label defining number of rows.
    /// </summary>
    private Label labelRows;

    /// <summary>
    /// Label defining number of columns.
    /// </summary>
    private Label labelColumns;

    /// <summary>
    /// Number box for cell spacing.
    /// </summary>
    private NumericUpDown numericUpDownSpacing;

    /// <summary>
    /// Number box for cell padding.
    /// </summary>
    private NumericUpDown numericUpDownPadding;

    /// <summary>
    /// Label defining cell padding.
    /// </summary>
    private Label labelPadding;

    /// <summary>
    /// Number box for border line.
    /// </summary>
    private NumericUpDown numericUpDownBorderLine;

    /// <summary>
    /// Label defining border line.
    /// </summary>
    private Label labelBorderLine;

    /// <summary>
    /// Label defining cell spacing.
    /// </summary>
    private Label labelCelSpacing;

    /// <summary>
    /// Application setting.
    /// </summary>
    private EditorContext settings;

    /// <summary>
    /// Initializes a new instance of the <see cref="TableDialog2"/> class.
    /// </summary>
    public TableDialog2()
    {
        // Builds the controls, which sets the designer defaults of 3 columns and 5 rows before any
        // saved or table values replace them in OnDialogLoad.
        this.InitializeComponent();
        this.HelpAnchor(Res.DlgInsertTableTitle);
    }

    /// <summary>
    /// Gets the application setting.
    /// </summary>
    /// <returns>Application setting.</returns>
    internal EditorContext GetSettings()
    {
        // May be null; OnDialogLoad and OnOkClick check for null and skip loading and saving
        // settings in that case.
        return this.settings;
    }

    /// <summary>
    /// Sets the application setting.
    /// </summary>
    /// <param name="settings">Application setting.</param>
    internal void SetSettings(EditorContext settings)
    {
        this.settings = settings;
    }

    /// <summary>
    /// Gets the setting key prefix.
    /// </summary>
    /// <returns>Prefix.</returns>
    private string GetKeyPrefix()
    {
        // The prefix joins the type name, the form Name and the current caption, as in
        // "TableDialog2:InsertTableDialog:<caption>:". In edit mode OnDialogLoad changes the
        // caption before OK, so values saved there land under a different prefix from those of a
        // new table.
        return string.Format(@"{0}:{1}:{2}:", this.GetType().Name, this.Name, this.Text);
    }

    /// <summary>
    /// Gets the text.
    /// </summary>
    /// <returns>Text.</returns>
    public string GetMarkup()
    {
        return this.markup;
    }

    /// <summary>
    /// Sets the pre-selected table.
    /// </summary>
    /// <param name="table">Table</param>
    public void SetTable(IHTMLTable table)
    {
        this.table = table;
    }

    /// <summary>
    /// Determines whether inserting a new table.
    /// </summary>
    /// <returns><c>true</c> if inserting a new table; otherwise <c>false</c>.</returns>
    private bool IsNewTable()
    {
        // Every branch in OnDialogLoad and OnOkClick depends on this test, so a table passed to
        // SetTable switches the dialog from producing markup to changing that table.
        return this.table == null;
    }

    /// <summary>
    /// Inserts new rows at the specified position.
    /// </summary>
    /// <param name="table">Designated table.</param>
    /// <param name="index">Index of the new row.</param>
    /// <param name="count">Number of rows to insert.</param>
    /// <returns>The last inserted row.</returns>
    public static IHTMLTableRow InsertRows(IHTMLTable table, int index, int count)
    {
        // The width is measured once, before any row is added, so every new row is padded to the
        // widest existing row. The width counts colSpan, while the loop below counts cells. For
        // example, rows of widths 2 and 3 give new rows of 3 cells. On a table with no rows the
        // width is 0 and the new rows stay empty.
        int maxCells = TableDialog2.GetColumnCount(table);
        IHTMLTableRow row = null;
        for (int i = 0; i < count; i++)
        {
            // The same index is used on every pass, so each new row pushes the previous one down;
            // an index of -1 appends at the end.
            row = (IHTMLTableRow)table.insertRow(index);
            // Appends cells at the row's end until the cell count reaches the measured width,
            // filling each one with the default cell contents.
            while (row.cells.length < maxCells)
            {
                IHTMLTableCell cell = (IHTMLTableCell)row.insertCell(-1);
                ((IHTMLElement)cell).innerHTML = Res.DefaultCellContents;
            }
        }

        // Returns the row inserted last, which sits at the given index, or at the table end for
        // -1. It is null when count is 0 or less.
        return row;
    }

    /// <summary>
    /// Inserts new columns at the specified position.
    /// </summary>
    /// <param name="table">Designated table.</param>
    /// <param name="index">Index of the new column.</param>
    /// <param name="count">Number of cells to insert in each row.</param>
    public static void InsertCells(IHTMLTable table, int index, int count)
    {
        // Inserts count cells into every row at the same cell index. The index counts cells in the
        // row, not spanned columns, and -1 appends at the row end.
        for (int i = 0; i < table.rows.length; i++)
        {
            // Passes the position as both arguments of item, so the row is looked up by its index.
            IHTMLTableRow row = (IHTMLTableRow)table.rows.item(i, i);
            for (int j = 0; j < count; j++)
            {
                IHTMLTableCell cell = (IHTMLTableCell)row.insertCell(index);
                ((IHTMLElement)cell).innerHTML = Res.DefaultCellContents;
            }
        }
    }

    /// <summary>
    /// Inserts new rows at the end of the designated table.
    /// </summary>
    /// <param name="table">Designated table.</param>
    /// <param name="count">Number of rows to insert.</param>
    /// <returns>Row inserted at the end of the designated table.</returns>
    public static IHTMLTableRow AppendRows(IHTMLTable table, int count)
    {
        // Appending is inserting at index -1, so new rows get the same padding to the widest row.
        return TableDialog2.InsertRows(table, -1, count);
    }

    /// <summary>
    /// Inserts new columns at the end of the designated table.
    /// </summary>
    /// <param name="table">Designated table.</param>
    /// <param name="count">Number of columns created automatically.</param>
    public static void AppendCells(IHTMLTable table, int count)
    {
        // Adds count cells at the end of each existing row; a table with no rows is left
        // unchanged.
        TableDialog2.InsertCells(table, -1, count);
    }

    /// <summary>
    /// Gets the number of columns defined in the table.
    /// </summary>
    /// <param name="table">Designated table.</param>
    /// <returns>Number of columns defined.</returns>
    private static int GetColumnCount(IHTMLTable table)
    {
        // The column count is the width of the widest row, where width includes colSpan; a table
        // with no rows gives 0.
        int max = 0;
        for (int i = 0; i < table.rows.length; i++)
        {
            // Each row is fetched by position, with the index given for both item arguments.
            int n = TableDialog2.CountColumns(table.rows.item(i, i) as IHTMLTableRow);
            if (n > max)
            {
                max = n;
            }
        }

        return max;
    }

    /// <summary>
    /// Gets the number of columns of the specified table row.
    /// </summary>
    /// <param name="row">Designated table row.</param>
    /// <returns>Number of columns.</returns>
    private static int CountColumns(IHTMLTableRow row)
    {
        int columns = 0;
        for (int i = 0; i < row.cells.length; i++)
        {
            IHTMLTableCell cell = (IHTMLTableCell)row.cells.item(i, i);
            // A colSpan below 1 still counts as one column. For example, cells with colSpan 1, 2
            // and 1 give a width of 4.
            columns += Math.Max(1, cell.colSpan);
        }

        return columns;
    }

    /// <summary>
    /// Called just before loading this form.
    /// </summary>
    /// <param name="sender">Event source.</param>
    /// <param name="e">Event arguments.</param>
    private void OnDialogLoad(object sender, EventArgs e)
    {
        // Centers the dialog on its owner before any values are filled in.
        this.CenterToParent();

        // Alignment.
        this.comboBoxHorizontalAlignment.Items.Clear();
        // Each item pairs a display name with its enum value; GetAlignAttribute casts SelectedItem
        // back to this exact tuple type. The saved HorizontalAlignment setting is a list index, so
        // changing the order of these Add calls changes what a stored index selects.
        this.comboBoxHorizontalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.HorizontalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.HorizontalAlignmentType.Standard, true), CellPropertiesDialog.HorizontalAlignmentType.Standard));
        this.comboBoxHorizontalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.HorizontalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.HorizontalAlignmentType.Left, true), CellPropertiesDialog.HorizontalAlignmentType.Left));
        this.comboBoxHorizontalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.HorizontalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.HorizontalAlignmentType.Right, true), CellPropertiesDialog.HorizontalAlignmentType.Right));
        this.comboBoxHorizontalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.HorizontalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.HorizontalAlignmentType.Center, true), CellPropertiesDialog.HorizontalAlignmentType.Center));
        this.comboBoxHorizontalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.HorizontalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.HorizontalAlignmentType.Justify, true), CellPropertiesDialog.HorizontalAlignmentType.Justify));

        this.comboBoxVerticalAlignment.Items.Clear();
        // Same pairing as the horizontal list; the order here also defines the meaning of the
        // saved VerticalAlignment index.
        this.comboBoxVerticalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.VerticalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.VerticalAlignmentType.Standard, true), CellPropertiesDialog.VerticalAlignmentType.Standard));
        this.comboBoxVerticalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.VerticalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.VerticalAlignmentType.Top, true), CellPropertiesDialog.VerticalAlignmentType.Top));
        this.comboBoxVerticalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.VerticalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.VerticalAlignmentType.Middle, true), CellPropertiesDialog.VerticalAlignmentType.Middle));
        this.comboBoxVerticalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.VerticalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.VerticalAlignmentType.BaseLine, true), CellPropertiesDialog.VerticalAlignmentType.BaseLine));
        this.comboBoxVerticalAlignment.Items.Add(new Tuple<string, CellPropertiesDialog.VerticalAlignmentType>(EnumNames.GetDisplayName(CellPropertiesDialog.VerticalAlignmentType.Bottom, true), CellPropertiesDialog.VerticalAlignmentType.Bottom));

        // Only a new table restores saved values; an existing table supplies its own values in the
        // else branch.
        if (this.IsNewTable())
        {
            if (this.GetSettings() != null)
            {
                // Each control's current value, written in invariant culture, serves as the
                // default, so a missing key keeps the designer value. A stored number outside the
                // control's Minimum and Maximum makes the NumericUpDown Value setter throw.
                this.numericUpDownColumns.Value = Conversions.ToDecimal(this.GetSettings().GetValue(this.GetKeyPrefix() + @"Columns", this.numericUpDownColumns.Value.ToString(CultureInfo.InvariantCulture)));
                this.numericUpDownRows.Value = Conversions.ToDecimal(this.GetSettings().GetValue(this.GetKeyPrefix() + @"Rows", this.numericUpDownRows.Value.ToString(CultureInfo.InvariantCulture)));
                this.numericUpDownBorderLine.Value = Conversions.ToDecimal(this.GetSettings().GetValue(this.GetKeyPrefix() + @"BorderLine", this.numericUpDownBorderLine.Value.ToString(CultureInfo.InvariantCulture)));
                this.numericUpDownSpacing.Value = Conversions.ToDecimal(this.GetSettings().GetValue(this.GetKeyPrefix() + @"Spacing", this.numericUpDownSpacing.Value.ToString(CultureInfo.InvariantCulture)));
                this.numericUpDownPadding.Value = Conversions.ToDecimal(this.GetSettings().GetValue(this.GetKeyPrefix() + @"Padding", this.numericUpDownPadding.Value.ToString(CultureInfo.InvariantCulture)));
                // The saved list position is restored directly as SelectedIndex.
                this.comboBoxHorizontalAlignment.SelectedIndex = Conversions.ToInt32(this.GetSettings().GetValue(this.GetKeyPrefix() + @"HorizontalAlignment", 0.ToString(CultureInfo.InvariantCulture)), 0);
                this.comboBoxVerticalAlignment.SelectedIndex = Conversions.ToInt32(this.GetSettings().GetValue(this.GetKeyPrefix() + @"VerticalAlignment", 0.ToString(CultureInfo.InvariantCulture)), 0);
            }

            // Selects the first item ("Standard") when nothing is selected, because
            // GetAlignAttribute reads SelectedItem.Item2 and would fail on a null selection.
            if (this.comboBoxHorizontalAlignment.SelectedIndex < 0 && this.comboBoxHorizontalAlignment.Items.Count > 0)
            {
                this.comboBoxHorizontalAlignment.SelectedIndex = 0;
            }

            if (this.comboBoxVerticalAlignment.SelectedIndex < 0 && this.comboBoxVerticalAlignment.Items.Count > 0)
            {
                this.comboBoxVerticalAlignment.SelectedIndex = 0;
            }
        }
        else
        {
            // Set rows and columns.
            this.Text = Res.DlgPropertiesTableTitle;

            // The header-row option is hidden because the edit branch of OnOkClick never reads it.
            this.checkBoxHeaderRow.Visible = false;
            // The assignment on the right runs first: Value is set to the current row count, then
            // Minimum takes the same number, so the user can only keep or raise the row count.
            // This matches OnOkClick, which only adds rows.
            this.numericUpDownRows.Minimum = this.numericUpDownRows.Value = this.table.rows.length;
            // Uses the colSpan-aware width so that the comparison in OnOkClick, which also counts
            // colSpan, adds no cells unless the user raises the number.
            this.numericUpDownColumns.Minimum = this.numericUpDownColumns.Value = TableDialog2.GetColumnCount(this.table);
            this.numericUpDownBorderLine.Value = Conversions.ToDecimal(this.table.border);
            this.numericUpDownSpacing.Value = Conversions.ToDecimal(this.table.cellSpacing);
            this.numericUpDownPadding.Value = Conversions.ToDecimal(this.table.cellPadding);

            // Alignment is disabled because the edit branch of OnOkClick sets only the rows,
            // cells, border, spacing and padding.
            this.labelHorizontalAlignment.Enabled = this.labelVerticalAlignment.Enabled = this.comboBoxHorizontalAlignment.Enabled = this.comboBoxVerticalAlignment.Enabled = false;

            // A first item is still selected so that both alignment lists have a valid selection
            // in either mode.
            if (this.comboBoxHorizontalAlignment.SelectedIndex < 0 && this.comboBoxHorizontalAlignment.Items.Count > 0)
            {
                this.comboBoxHorizontalAlignment.SelectedIndex = 0;
            }

            if (this.comboBoxVerticalAlignment.SelectedIndex < 0 && this.comboBoxVerticalAlignment.Items.Count > 0)
            {
                this.comboBoxVerticalAlignment.SelectedIndex = 0;
            }
        }

        // Sets the first enabled state of OK; after this it follows the row and column events.
        this.UpdateOkButton();
    }

    /// <summary>
    /// Called when OK button is clicked.
    /// </summary>
    /// <param name="sender">Event source.</param>
    /// <param name="e">Event arguments.</param>
    private void OnOkClick(object sender, EventArgs e)
    {
        // A new table yields only the markup string and does not touch any document; GetMarkup
        // returns it after OK.
        if (this.IsNewTable())
        {
            // Border, padding and spacing go on the table tag, while the alignment attributes are
            // written on every cell.
            string text = string.Format(
                @"<table border='{0}' cellpadding='{1}' cellspacing='{2}'>",
                this.numericUpDownBorderLine.Value,
                this.numericUpDownPadding.Value,
                this.numericUpDownSpacing.Value) + Environment.NewLine;

            // The counts are decimals compared against int counters. For example, 5 rows, 3
            // columns and a checked header give one row of 3 th cells followed by 4 rows of 3 td
            // cells, each holding "...".
            for (int row = 0; row < this.numericUpDownRows.Value; row++)
            {
                text += @"  <tr>" + Environment.NewLine;
                for (int column = 0; column < this.numericUpDownColumns.Value; column++)
                {
                    if (row == 0 && this.checkBoxHeaderRow.Checked)
                    {
                        // Only the first row becomes header cells, and only when the check box is
                        // set; the same align and valign attributes apply to th and td.
                        text += string.Format(@"    <th{0}{1}>...</th>" + Environment.NewLine, this.GetAlignAttribute(), this.GetVerticalAlignAttribute());
                    }
                    else
                    {
                        text += string.Format(@"    <td{0}{1}>...</td>" + Environment.NewLine, this.GetAlignAttribute(), this.GetVerticalAlignAttribute());
                    }
                }

                text += @"  </tr>" + Environment.NewLine;
            }

            text += @"</table>" + Environment.NewLine;
            // Stores the markup for GetMarkup; in edit mode the field keeps its earlier value.
            this.markup = text;
        }
        else
        {
            // Adds the missing rows first and leaves them empty, so the padding loop below gives
            // them their cells.
            while (this.table.rows.length < this.numericUpDownRows.Value)
            {
                this.table.insertRow(-1);
            }

            // Pads every row, old and new, to the requested width. For example, with 4 columns
            // requested, a row holding a colSpan 2 cell and one plain cell (width 3) gets one more
            // cell. Rows wider than the request are left as they are.
            for (int i = 0; i < this.table.rows.length; i++)
            {
                IHTMLTableRow row = (IHTMLTableRow)this.table.rows.item(i, i);
                // This compares the spanned columns of the row, counting colSpan, against the
                // requested column count.
                while (TableDialog2.CountColumns(row) < this.numericUpDownColumns.Value)
                {
                    IHTMLTableCell cell = (IHTMLTableCell)row.insertCell(-1);
                    ((IHTMLElement)cell).innerHTML = Res.DefaultCellContents;
                }
            }

            // The decimal control values are converted to integers before they are set on the
            // table.
            this.table.border = Conversions.ToInt32(this.numericUpDownBorderLine.Value);
            this.table.cellSpacing = Conversions.ToInt32(this.numericUpDownSpacing.Value);
            this.table.cellPadding = Conversions.ToInt32(this.numericUpDownPadding.Value);
        }

        // Saves values in both modes, but in edit mode the changed caption gives a different
        // prefix, so only values saved from a new table are restored by OnDialogLoad.
        if (this.GetSettings() != null)
        {
            this.GetSettings().SetValue(this.GetKeyPrefix() + @"Columns", this.numericUpDownColumns.Value.ToString(CultureInfo.InvariantCulture));
            this.GetSettings().SetValue(this.GetKeyPrefix() + @"Rows", this.numericUpDownRows.Value.ToString(CultureInfo.InvariantCulture));
            this.GetSettings().SetValue(this.GetKeyPrefix() + @"BorderLine", this.numericUpDownBorderLine.Value.ToString(CultureInfo.InvariantCulture));
            this.GetSettings().SetValue(this.GetKeyPrefix() + @"Spacing", this.numericUpDownSpacing.Value.ToString(CultureInfo.InvariantCulture));
            this.GetSettings().SetValue(this.GetKeyPrefix() + @"Padding", this.numericUpDownPadding.Value.ToString(CultureInfo.InvariantCulture));
            // Saves the list position rather than the enum value, so it is restored by position in
            // OnDialogLoad.
            this.GetSettings().SetValue(this.GetKeyPrefix() + @"HorizontalAlignment", this.comboBoxHorizontalAlignment.SelectedIndex.ToString(CultureInfo.InvariantCulture));
            this.GetSettings().SetValue(this.GetKeyPrefix() + @"VerticalAlignment", this.comboBoxVerticalAlignment.SelectedIndex.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Returns the argument strings corresponding to alignment.
    /// </summary>
    /// <returns>The argument strings corresponding to alignment.</returns>
    private string GetAlignAttribute()
    {
        string horizontalAlignment;
        // Assumes SelectedItem is one of the tuples added in OnDialogLoad; a null or different
        // item type would fail here.
        var item = (Tuple<string, CellPropertiesDialog.HorizontalAlignmentType>)this.comboBoxHorizontalAlignment.SelectedItem;
        switch (item.Item2)
        {
            case CellPropertiesDialog.HorizontalAlignmentType.Center:
                horizontalAlignment = @"center";
                break;
            case CellPropertiesDialog.HorizontalAlignmentType.Left:
                horizontalAlignment = @"left";
                break;
            case CellPropertiesDialog.HorizontalAlignmentType.Right:
                horizontalAlignment = @"right";
                break;
            case CellPropertiesDialog.HorizontalAlignmentType.Justify:
                horizontalAlignment = @"justify";
                break;
            case CellPropertiesDialog.HorizontalAlignmentType.Standard:
            default:
                horizontalAlignment = string.Empty;
                break;
        }

        // "Standard" gives no attribute at all. Other values give a leading-space fragment such as
        // " align='center'" that fits straight after the tag name.
        return string.IsNullOrEmpty(horizontalAlignment) ? string.Empty : string.Format(@" align='{0}'", horizontalAlignment);
    }

    /// <summary>
    /// Returns the argument strings corresponding to vertical alignment.
    /// </summary>
    /// <returns>The argument strings corresponding to vertical alignment.</returns>
    private string GetVerticalAlignAttribute()
    {
        string verticalAlignment;
        // Same reliance on a selected tuple as GetAlignAttribute.
        var item = (Tuple<string, CellPropertiesDialog.VerticalAlignmentType>)this.comboBoxVerticalAlignment.SelectedItem;
        switch (item.Item2)
        {
            case CellPropertiesDialog.VerticalAlignmentType.BaseLine:
                verticalAlignment = @"baseline";
                break;
            case CellPropertiesDialog.VerticalAlignmentType.Bottom:
                verticalAlignment = @"bottom";
                break;
            case CellPropertiesDialog.VerticalAlignmentType.Top:
                verticalAlignment = @"top";
                break;
            case CellPropertiesDialog.VerticalAlignmentType.Middle:
                verticalAlignment = @"middle";
                break;
            case CellPropertiesDialog.VerticalAlignmentType.Standard:
            default:
                verticalAlignment = string.Empty;
                break;
        }

        // Returns empty for "Standard", otherwise a fragment such as " valign='middle'".
        return string.IsNullOrEmpty(verticalAlignment) ? string.Empty : string.Format(" valign='{0}'", verticalAlignment);
    }

    /// <summary>
    /// Called when the number of rows is changed.
    /// </summary>
    /// <param name="sender">Event source.</param>
    /// <param name="e">Event arguments.</param>
    private void OnRowsChanged(object sender, EventArgs e)
    {
        // Re-checks OK whenever the row count changes.
        this.UpdateOkButton();
    }

    /// <summary>
    /// Called when the number of columns is changed.
    /// </summary>
    /// <param name="sender">Event source.</param>
    /// <param name="e">Event arguments.</param>
    private void OnColumnsChanged(object sender, EventArgs e)
    {
        // Re-checks OK whenever the column count changes.
        this.UpdateOkButton();
    }

    /// <summary>
    /// Checks whether the OK button is in valid states.
    /// </summary>
    private void UpdateOkButton()
    {
        // OK stays enabled only while both counts are above zero, so neither a zero-row nor a
        // zero-column table can be confirmed.
        this.buttonOk.Enabled = this.numericUpDownRows.Value > 0 && this.numericUpDownColumns.Value > 0;
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the designer components only on an explicit dispose, and only when any were
        // created.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Design support.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(TableDialog2));
        this.panel1 = new Panel();
        this.groupBoxAttributes = new GroupBox();
        this.numericUpDownPadding = new NumericUpDown();
        this.numericUpDownSpacing = new NumericUpDown();
        this.comboBoxVerticalAlignment = new BorderedComboBox();
        this.comboBoxHorizontalAlignment = new BorderedComboBox();
        this.labelPadding = new Label();
        this.numericUpDownBorderLine = new NumericUpDown();
        this.labelBorderLine = new Label();
        this.labelVerticalAlignment = new Label();
        this.labelHorizontalAlignment = new Label();
        this.labelCelSpacing = new Label();
        this.groupBoxRowsAndColumns = new GroupBox();
        this.numericUpDownColumns = new NumericUpDown();
        this.checkBoxHeaderRow = new CheckBox();
        this.numericUpDownRows = new NumericUpDown();
        this.labelRows = new Label();
        this.labelColumns = new Label();
        this.buttonCancel = new FlatButton();
        this.buttonOk = new FlatButton();
        ((System.ComponentModel.ISupportInitialize)this.Errors).BeginInit();
        this.BottomPanel.SuspendLayout();
        this.panel1.SuspendLayout();
        this.groupBoxRowsAndColumns.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownColumns).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownRows).BeginInit();
        this.groupBoxAttributes.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownSpacing).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownPadding).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownBorderLine).BeginInit();
        this.SuspendLayout();
        // 
        // BottomPanel
        // 
        this.BottomPanel.Controls.Add(this.buttonCancel);
        this.BottomPanel.Controls.Add(this.buttonOk);
        resources.ApplyResources(this.BottomPanel, @"couiPanelContainer");
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.groupBoxRowsAndColumns);
        this.panel1.Controls.Add(this.groupBoxAttributes);
        resources.ApplyResources(this.panel1, @"panel1");
        this.panel1.Name = @"panel1";
        // 
        // groupBoxRowsAndColumns
        // 
        resources.ApplyResources(this.groupBoxRowsAndColumns, @"groupBoxRowsAndColumns");
        this.groupBoxRowsAndColumns.Controls.Add(this.numericUpDownColumns);
        this.groupBoxRowsAndColumns.Controls.Add(this.checkBoxHeaderRow);
        this.groupBoxRowsAndColumns.Controls.Add(this.numericUpDownRows);
        this.groupBoxRowsAndColumns.Controls.Add(this.labelRows);
        this.groupBoxRowsAndColumns.Controls.Add(this.labelColumns);
        this.groupBoxRowsAndColumns.Name = @"groupBoxRowsAndColumns";
        this.groupBoxRowsAndColumns.TabStop = false;
        // 
        // numericUpDownColumns
        // 
        resources.ApplyResources(this.numericUpDownColumns, @"numericUpDownColumns");
        this.numericUpDownColumns.Name = @"numericUpDownColumns";
        this.numericUpDownColumns.Value = new decimal(new int[] {
        3,
        0,
        0,
        0});
        this.numericUpDownColumns.ValueChanged += new System.EventHandler(this.OnColumnsChanged);
        // 
        // checkBoxHeaderRow
        // 
        resources.ApplyResources(this.checkBoxHeaderRow, @"checkBoxHeaderRow");
        this.checkBoxHeaderRow.Name = @"checkBoxHeaderRow";
        this.checkBoxHeaderRow.UseVisualStyleBackColor = true;
        // 
        // numericUpDownRows
        // 
        resources.ApplyResources(this.numericUpDownRows, @"numericUpDownRows");
        this.numericUpDownRows.Name = @"numericUpDownRows";
        this.numericUpDownRows.Value = new decimal(new int[] {
        5,
        0,
        0,
        0});
        this.numericUpDownRows.ValueChanged += new System.EventHandler(this.OnRowsChanged);
        // 
        // labelRows
        // 
        resources.ApplyResources(this.labelRows, @"labelRows");
        this.labelRows.Name = @"labelRows";
        // 
        // labelColumns
        // 
        resources.ApplyResources(this.labelColumns, @"labelColumns");
        this.labelColumns.Name = @"labelColumns";
        // 
        // groupBoxAttributes
        // 
        resources.ApplyResources(this.groupBoxAttributes, @"groupBoxAttributes");
        this.groupBoxAttributes.Controls.Add(this.numericUpDownSpacing);
        this.groupBoxAttributes.Controls.Add(this.numericUpDownPadding);
        this.groupBoxAttributes.Controls.Add(this.comboBoxVerticalAlignment);
        this.groupBoxAttributes.Controls.Add(this.comboBoxHorizontalAlignment);
        this.groupBoxAttributes.Controls.Add(this.labelPadding);
        this.groupBoxAttributes.Controls.Add(this.numericUpDownBorderLine);
        this.groupBoxAttributes.Controls.Add(this.labelBorderLine);
        this.groupBoxAttributes.Controls.Add(this.labelVerticalAlignment);
        this.groupBoxAttributes.Controls.Add(this.labelCelSpacing);
        this.groupBoxAttributes.Controls.Add(this.labelHorizontalAlignment);
        this.groupBoxAttributes.Name = @"groupBoxAttributes";
        this.groupBoxAttributes.TabStop = false;
        // 
        // numericUpDownPadding
        // 
        resources.ApplyResources(this.numericUpDownPadding, @"numericUpDownPadding");
        this.numericUpDownPadding.Name = @"numericUpDownPadding";
        // 
        // numericUpDownSpacing
        // 
        resources.ApplyResources(this.numericUpDownSpacing, @"numericUpDownSpacing");
        this.numericUpDownSpacing.Name = @"numericUpDownSpacing";
        // 
        // comboBoxVerticalAlignment
        // 
        resources.ApplyResources(this.comboBoxVerticalAlignment, @"comboBoxVerticalAlignment");
        this.comboBoxVerticalAlignment.SetBorderColor(System.Drawing.Color.Black);
        this.comboBoxVerticalAlignment.SetBorderStyle(ButtonBorderStyle.Solid);
        this.comboBoxVerticalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxVerticalAlignment.FormattingEnabled = true;
        this.comboBoxVerticalAlignment.Name = @"comboBoxVerticalAlignment";
        // 
        // comboBoxHorizontalAlignment
        // 
        resources.ApplyResources(this.comboBoxHorizontalAlignment, @"comboBoxHorizontalAlignment");
        this.comboBoxHorizontalAlignment.SetBorderColor(System.Drawing.Color.Black);
        this.comboBoxHorizontalAlignment.SetBorderStyle(ButtonBorderStyle.Solid);
        this.comboBoxHorizontalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxHorizontalAlignment.FormattingEnabled = true;
        this.comboBoxHorizontalAlignment.Name = @"comboBoxHorizontalAlignment";
        // 
        // labelPadding
        // 
        resources.ApplyResources(this.labelPadding, @"labelPadding");
        this.labelPadding.Name = @"labelPadding";
        // 
        // numericUpDownBorderLine
        // 
        resources.ApplyResources(this.numericUpDownBorderLine, @"numericUpDownBorderLine");
        this.numericUpDownBorderLine.Name = @"numericUpDownBorderLine";
        // 
        // labelBorderLine
        // 
        resources.ApplyResources(this.labelBorderLine, @"labelBorderLine");
        this.labelBorderLine.Name = @"labelBorderLine";
        // 
        // labelVerticalAlignment
        // 
        resources.ApplyResources(this.labelVerticalAlignment, @"labelVerticalAlignment");
        this.labelVerticalAlignment.Name = @"labelVerticalAlignment";
        // 
        // labelCelSpacing
        // 
        resources.ApplyResources(this.labelCelSpacing, @"labelCelSpacing");
        this.labelCelSpacing.Name = @"labelCelSpacing";
        // 
        // labelHorizontalAlignment
        // 
        resources.ApplyResources(this.labelHorizontalAlignment, @"labelHorizontalAlignment");
        this.labelHorizontalAlignment.Name = @"labelHorizontalAlignment";
        // 
        // buttonCancel
        //
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.buttonCancel, @"buttonCancel");
        this.buttonCancel.Name = @"buttonCancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        // 
        // buttonOk
        //
        this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        resources.ApplyResources(this.buttonOk, @"buttonOk");
        this.buttonOk.Name = @"buttonOk";
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new System.EventHandler(this.OnOkClick);
        // 
        // InsertTableDialog
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleMode = AutoScaleMode.None;
        this.CancelButton = this.buttonCancel;
        resources.ApplyResources(this, @"$this");
        this.Controls.Add(this.panel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MinimizeBox = false;
        this.Name = @"InsertTableDialog";
        this.ShowIcon = false;
        this.Load += new System.EventHandler(this.OnDialogLoad);
        this.Controls.SetChildIndex(this.panel1, 0);
        this.Controls.SetChildIndex(this.BottomPanel, 0);
        ((System.ComponentModel.ISupportInitialize)this.Errors).EndInit();
        this.BottomPanel.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.groupBoxRowsAndColumns.ResumeLayout(false);
        this.groupBoxRowsAndColumns.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownColumns).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownRows).EndInit();
        this.groupBoxAttributes.ResumeLayout(false);
        this.groupBoxAttributes.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownSpacing).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownPadding).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.numericUpDownBorderLine).EndInit();
        this.ResumeLayout(false);
    }
}
