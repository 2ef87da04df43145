/*
 * Lets a user add, change and remove custom fields on a DataClass, then confirm with OK. Add and
 * Edit both open the lower field panel and disable the list, the property grid and the OK/Cancel
 * panel, so the list selection cannot change until the field is saved or cancelled. That selection
 * then decides whether saving appends a field under a new key or overwrites the chosen row. Saving
 * runs a chain of checks, and on success it builds a CustomProperty and passes it to AddItem. The
 * type combo switches which of the string and number sub-panels is usable and blanks the other
 * panel's boxes. Closing without OK asks for confirmation once an add or edit has been started.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Unifo;

/// <summary>
/// Dialog that edits the custom fields of one DataClass. The list view is the working copy, and
/// Data is rebuilt from it after every add, edit or delete, so the property grid always previews
/// the list as it stands.
/// </summary>
public sealed class CustomPropertyEditor : HelpableForm {
    /// <summary>
    /// Set only by the DataClass constructor. AddItem and btnDelete_Click clear it and refill it
    /// from the row Tags, and the property grid displays it.
    /// </summary>
    private DataClass Data;
    /// <summary>
    /// Set by the add and edit buttons and never reset. FormA_FormClosing reads it to decide
    /// whether to ask before closing.
    /// </summary>
    private bool Changed = false;
    private IContainer components;
    private FlatButton btnCancel;
    private FlatButton btnOK;
    private ListView vFields;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private PropertyGrid pGrid;
    private Panel pRight;
    private CollapsibleSplitter splitter;
    private Panel pMain;
    private ColumnHeader columnHeader5;
    private ToolStrip tsFields;
    private ToolStripButton btnAdd;
    private ToolStripButton btnDelete;
    private ToolStripButton btnEdit;
    private FlatButton btnAddField;
    private FlatButton btnCancelField;
    private BorderedPanel pFieldEdit;
    private Label lblDescription;
    internal SingleBorderTextBox descriptionBox;
    internal SingleBorderTextBox nameBox;
    private Label lblFieldName;
    internal SingleBorderTextBox groupBox;
    private Label lblFieldType;
    private ComboBox vFieldType;
    private Label lblGroup;
    private Panel pNumber;
    private Label lblMax;
    internal SingleBorderTextBox maxBox;
    private Label lblMin;
    internal SingleBorderTextBox minBox;
    private Panel pString;
    private Label lblLength;
    internal SingleBorderTextBox lengthBox;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private ColorSwatchEditor stopsEditor;
    private Label lblStops;
    private ColorSwatchEditor valuesEditor;
    private Label lblValues;
    private BorderedPanel pFields;
    private ColumnHeader columnHeader8;
    private ColumnHeader columnHeader9;
    private BorderedPanel pProperties;
    private ImageList imageList1;
    private BorderedPanel pButtons;
    private Label lblHint;
    /// <summary>
    /// Builds the controls only and leaves Data null. Load calls Data.GetCustomProperties, so
    /// opening the dialog needs the overload that sets Data.
    /// </summary>
    public CustomPropertyEditor() {
        InitializeComponent();
        this.Icon = ImageResources.GetFormIcon();
        this.HelpAnchor(ResourceStrings.Get(152856055));
        this.Toolbar.BringToFront();
    }
    /// <summary>
    /// Chains to the parameterless constructor for the controls, then stores the given DataClass
    /// that Load and every rebuild work on.
    /// </summary>
    public CustomPropertyEditor(ref DataClass ds)
        : this() {
        this.Data = ds;
    }
    /// <summary>
    /// Each stored property becomes a row through AddItem with -1, and BeginUpdate and EndUpdate
    /// stop the list from repainting for every row. A null property list leaves the view empty.
    /// </summary>
    private void FormA_Load(object sender, EventArgs e) {
        IList cpList = this.Data.GetCustomProperties();
        if (cpList != null) {
            this.vFields.BeginUpdate();
            foreach (CustomProperty cp in cpList) {
                this.AddItem(cp, -1);
            }
            this.vFields.EndUpdate();
        }
        // The grid is bound once the rows are in. Later changes only need pGrid.Refresh because
        // Data stays the same object.
        this.pGrid.SelectedObject = this.Data;
    }
    /// <summary>
    /// An index of -1 appends a row; any other index overwrites that row. Sub-item order must
    /// follow the column order set in InitializeComponent.
    /// </summary>
    private void AddItem(CustomProperty cp, int index) {
        ListViewItem li;
        if (index == -1) {
            li = this.vFields.Items.Add(cp.Name);
            li.SubItems.Add(cp.Description);
            li.SubItems.Add(cp.Group);
            li.SubItems.Add(cp.Type.ToString());
            li.SubItems.Add(cp.Length.ToString());
            // Values and Stops are arrays, shown in one cell each and joined with a separator
            // taken from resources.
            li.SubItems.Add(string.Join(ResourceStrings.Get(152856040), cp.Values));
            li.SubItems.Add(cp.Min.ToString());
            li.SubItems.Add(cp.Max.ToString());
            li.SubItems.Add(string.Join(ResourceStrings.Get(152856040), cp.Stops));
            li.Tag = cp;
        }
        else {
            // The index must name an existing row. That ListViewItem is kept and its nine cells
            // are rewritten, so its position and selection stay.
            li = this.vFields.Items[index];
            li.SubItems[0].Text = cp.Name;
            li.SubItems[1].Text = cp.Description;
            li.SubItems[2].Text = cp.Group;
            li.SubItems[3].Text = cp.Type.ToString();
            li.SubItems[4].Text = cp.Length.ToString();
            li.SubItems[5].Text = string.Join(ResourceStrings.Get(152856040), cp.Values);
            li.SubItems[6].Text = cp.Min.ToString();
            li.SubItems[7].Text = cp.Max.ToString();
            li.SubItems[8].Text = string.Join(ResourceStrings.Get(152856040), cp.Stops);
            li.Tag = cp;
        }
        // Data is refilled in row order from each row's Tag, so after any add or edit it holds the
        // rows' properties in list order.
        this.Data.Clear();
        for (int i = 0; i < this.vFields.Items.Count; i++) {
            this.Data.Add(this.vFields.Items[i].Tag as CustomProperty);
        }
        this.pGrid.Refresh();
    }
    /// <summary>
    /// Clearing the selection through InitTextBox makes the save path treat the entry as a new
    /// field.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e) {
        // Changed is set on opening the editor, even if the entry is later cancelled.
        this.Changed = true;
        // InitTextBox also blanks every box and resets the type combo, so the new entry starts
        // empty.
        this.InitTextBox();
        this.pFieldEdit.Enabled = true;
        // Disabling the list keeps its selection fixed while the panel is open. btnAddField_Click
        // relies on that to choose between a new key and the selected row's key.
        this.pFields.Enabled = pProperties.Enabled = pButtons.Enabled = false;
    }
    private void InitTextBox() {
        // When a row was selected, clearing fires FieldsA_SelectedIndexChanged, which disables
        // Edit and Delete and calls InitTextRe. With nothing selected, InitTextRe calls back here,
        // and this second clear has nothing to clear, so the round trip ends.
        this.vFields.SelectedIndices.Clear();
        SingleBorderTextBox tbName = this.nameBox;
        SingleBorderTextBox tbDescription = this.descriptionBox;
        SingleBorderTextBox tbGroup = this.groupBox;
        SingleBorderTextBox tbLength = this.lengthBox;
        ColorSwatchEditor valuesBox = this.valuesEditor;
        SingleBorderTextBox tbMin = this.minBox;
        SingleBorderTextBox tbMax = this.maxBox;
        string SAVE_txtString;
        // The chained assignments give the stops and values notes and the min, max, name,
        // description, group and length boxes the same empty string.
        this.stopsEditor.SetNotes(SAVE_txtString = string.Empty);
        string S_NewText;
        valuesBox.SetNotes(S_NewText = tbMin.Text = tbMax.Text = SAVE_txtString);
        tbName.Text = tbDescription.Text = tbGroup.Text = tbLength.Text = S_NewText;
        this.valuesEditor.SetColors(null);
        this.stopsEditor.SetColors(null);
        // No type is shown. Both sub-panels keep whatever Enabled state the last chosen type gave
        // them.
        this.vFieldType.SelectedIndex = -1;
    }
    private void btnEdit_Click(object sender, EventArgs e) {
        this.Changed = true;
        // With no row selected, InitTextRe leaves the boxes empty, and the save then adds a new
        // field.
        this.InitTextRe();
        this.pFieldEdit.Enabled = true;
        this.pFields.Enabled = pProperties.Enabled = pButtons.Enabled = false;
    }
    /// <summary>
    /// Also runs on every selection change, so the locked edit panel previews the selected row
    /// before Edit is pressed.
    /// </summary>
    private void InitTextRe() {
        if (this.vFields.SelectedIndices.Count == 0) {
            this.InitTextBox();
            return;
        }
        // MultiSelect is off, so index 0 is the only selected row. Its Tag holds the
        // CustomProperty that AddItem stored.
        CustomProperty cp = this.vFields.Items[this.vFields.SelectedIndices[0]].Tag as CustomProperty;
        this.nameBox.Text = cp.Name;
        this.descriptionBox.Text = cp.Description;
        this.groupBox.Text = cp.Group;
        // Setting the type fires vFieldType_SelectedIndexChanged, which clears the boxes of the
        // other type. It must run before the length, values, min, max and stops are filled, or it
        // would wipe them.
        this.vFieldType.Text = cp.Type.ToString();
        this.lengthBox.Text = cp.Length.ToString();
        // Values and stops are joined with a separator from resources for the note lists, while
        // the save path splits the notes on '\n'.
        this.valuesEditor.SetNotes(string.Join(ResourceStrings.Get(152855824), cp.Values));

        this.minBox.Text = cp.Min.ToString();
        this.maxBox.Text = cp.Max.ToString();
        this.stopsEditor.SetNotes(string.Join(ResourceStrings.Get(152855824), cp.Stops));
        // Colours go back to the values editor when the field has values and to the stops editor
        // otherwise. This mirrors the save path, which takes colours from values first.
        if (this.valuesEditor.GetNotes() != string.Empty) {
            this.valuesEditor.SetColors(cp.Colors);
        }
        else {
            this.stopsEditor.SetColors(cp.Colors);
        }
    }
    /// <summary>
    /// Checks run in this order: form rules, validation of visible children, unique name, number
    /// parsing, min below max, value lengths, duplicate values, then stops. The first failure shows
    /// a message and returns with the panel still open.
    /// </summary>
    private void btnAddField_Click(object sender, EventArgs e) {
        try {
            if (!this.ValidateForm()) {
                return;
            }
            // ValidationConstraints.Visible limits validation to visible child controls. A false
            // result means one of them rejected its value.
            if (!this.ValidateChildren(ValidationConstraints.Visible)) {
                return;
            }

            string key;
            if (this.vFields.SelectedIndices.Count == 0) {
                key = KeyFactory.NewKey();
            }
            else {
                // Editing keeps the row's existing key, and the name check below uses that key to
                // skip the field's own entry.
                key = (this.vFields.SelectedItems[0].Tag as CustomProperty).Key;
            }

            string F_Name = this.nameBox.Text.Trim();

            //判断字段是否重名（字段Key不能重复）
            IList cpList = this.Data.GetCustomProperties();
            // The check runs against Data rather than the list rows. AddItem and the delete
            // handler keep the two in step.
            if (cpList != null) {
                foreach (CustomProperty cp in cpList) {
                    // A name clash counts only against a different key, so an edited field may
                    // keep its own name.
                    if (cp.Name == F_Name && cp.Key != key) {
                        MessageHelper.ShowMessage(ResourceStrings.Get(152855835));
                        return;
                    }
                }
            }

            // Length is 0 when blank. lengthBox allows at most four characters, so a number that
            // parses fits in an int, and a non-numeric entry makes int.Parse throw, which the
            // catch reports.
            int M6 = 0;
            if (this.lengthBox.Text.Trim() != string.Empty) {
                M6 = int.Parse(this.lengthBox.Text.Trim());
            }

            // Min and max are parsed the same way as doubles, and each is 0 when its box is blank.
            double vT4 = 0;
            if (this.minBox.Text.Trim() != string.Empty) {
                vT4 = double.Parse(this.minBox.Text.Trim());
            }

            double vText = 0;
            if (this.maxBox.Text.Trim() != string.Empty) {
                vText = double.Parse(this.maxBox.Text.Trim());
            }

            // maxBox sits inside pNumber, so this check applies only to numeric types. Blank min
            // and max both parse to 0, and 0 >= 0 rejects the field.
            if (maxBox.Enabled && vT4 >= vText) {
                MessageHelper.ShowMessage(ResourceStrings.Get(152855850));
                return;
            }

            //判断数据字典长度
            string S4 = this.valuesEditor.GetNotes().Trim().Replace(ResourceStrings.Get(152863362), string.Empty);
            // A blank list splits to one empty entry. That entry passes both checks below and is
            // still stored in TS_Values.
            string[] TS_Values = S4.Split('\n');
            foreach (var v in TS_Values) {
                // Splitting on '\n' leaves the '\r' of CRLF line ends, so each entry is trimmed
                // before comparing. When the length box is blank, M6 is 0 and any non-empty value
                // is rejected.
                if (v.Trim('\r').Length > M6) {
                    MessageHelper.ShowWarning(ResourceStrings.Get(152855930), v.Trim('\r'), M6);
                    return;
                }
            }
            //判断数据字典是否重复
            for (int i = 0; i < TS_Values.Length; i++) {
                // j counts matches including the entry itself, so a value is a duplicate only once
                // j reaches 2.
                int j = 0;
                // For the values a, b, a: with i at 0, k at 0 makes j 1 and k at 2 makes j 2, so a
                // is reported as a duplicate and the loop never reaches b.
                for (int k = 0; k < TS_Values.Length; k++) {
                    if (TS_Values[i].Trim('\r') == TS_Values[k].Trim('\r')) {
                        j++;
                    }
                    if (j > 1) {
                        MessageHelper.ShowWarning(ResourceStrings.Get(152855733), TS_Values[i].Trim('\r'));
                        return;
                    }
                }
            }

            // The stop notes go through the same trim, removal and split as the values.
            string HJ_S = this.stopsEditor.GetNotes().Trim().Replace(ResourceStrings.Get(152863362), string.Empty);
            string[] TS_Stops = HJ_S.Split('\n');
            // Stops must rise strictly and lie in (min, max + 1]. With min 0 and max 10, stops 2,
            // 5 and 11 pass. A stop of 0 fails the range check, and 5 after 5 fails the order
            // check.
            if (TS_Stops[0] != string.Empty) {
                // Starting from min means the first stop must already exceed min.
                double X_Stop = vT4;
                for (int i = 0; i < TS_Stops.Length; i++) {
                    double Y_Stop;
                    // A stop that is not a number ends the save with its text quoted. TryParse
                    // keeps this case out of the catch.
                    if (!double.TryParse(TS_Stops[i].Trim('\r'), out Y_Stop)) {
                        MessageHelper.ShowWarning(ResourceStrings.Get(152855726), TS_Stops[i].Trim('\r'));
                        return;
                    }
                    if (Y_Stop <= vT4 || Y_Stop > vText + 1) {
                        MessageHelper.ShowWarning(ResourceStrings.Get(152855758), Y_Stop, vT4, vText);
                        return;
                    }
                    if (Y_Stop <= X_Stop) {
                        MessageHelper.ShowWarning(ResourceStrings.Get(152855566), Y_Stop);
                        return;
                    }
                    X_Stop = Y_Stop;
                }
            }

            // When both editors have blank notes, colors stays null.
            Color[] colors = null;
            if (this.valuesEditor.GetNotes().Trim() != string.Empty) {
                colors = this.valuesEditor.GetColors();
            }
            else if (this.stopsEditor.GetNotes().Trim() != string.Empty) {
                colors = this.stopsEditor.GetColors();
            }

            F_Name = nameBox.Text.Trim();
            string F_Description = descriptionBox.Text.Trim();
            string F_Group = groupBox.Text.Trim();
            int F_Type = vFieldType.SelectedIndex;
            // F_Values stays empty, and the value list itself is passed in TS_Values.
            string F_Values = string.Empty;

            // The combo index is cast straight to ENDataType, so the combo item order must match
            // the enum order.
            CustomProperty cpTag = new CustomProperty(key, F_Name, F_Description, F_Group, (ENDataType)F_Type, F_Values, M6, TS_Values, vT4, vText, TS_Stops, colors);

            // A selected row is overwritten in place, keeping its key. With no selection the field
            // is appended under the new key from above.
            this.AddItem(cpTag, this.vFields.SelectedIndices.Count == 0 ? -1 : this.vFields.SelectedIndices[0]);

            // On success the list, the grid and the OK/Cancel panel are enabled again and the edit
            // panel is locked.
            this.pFields.Enabled = pProperties.Enabled = pButtons.Enabled = true;
            this.pFieldEdit.Enabled = false;

            // InitTextBox clears the selection as well as the boxes, so a later Add starts with no
            // row selected.
            this.InitTextBox();
        }
        catch (Exception V4) {
            // Any exception, including a parse failure, is shown and the panel stays open for
            // correction.
            MessageHelper.ShowError(V4, string.Empty);
        }
    }
    /// <summary>
    /// Discards the panel's contents. Data is untouched because only a save or a delete rebuilds
    /// it, and Changed stays set.
    /// </summary>
    private void btnCancelField_Click(object sender, EventArgs e) {
        pFields.Enabled = pProperties.Enabled = pButtons.Enabled = true;
        this.pFieldEdit.Enabled = false;
        this.InitTextBox();
    }
    /// <summary>
    /// Data is rebuilt even when nothing was selected or deletion was declined.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e) {
        // Without a selection no row is removed. The prompt names the selected row's first cell.
        if (this.vFields.SelectedIndices.Count != 0) {
            if (MessageHelper.AskYesNo(ResourceStrings.Get(152855645) + this.vFields.SelectedItems[0].Text) == DialogResult.No) {
                return;
            }
            // After removal no row is selected, so Delete ends up disabled below.
            this.vFields.SelectedItems[0].Remove();
        }
        this.Data.Clear();
        for (int i = 0; i < this.vFields.Items.Count; i++) {
            this.Data.Add(this.vFields.Items[i].Tag as CustomProperty);
        }
        this.pGrid.Refresh();
        this.btnDelete.Enabled = !(this.vFields.SelectedIndices.Count == 0);
    }
    /// <summary>
    /// Runs on every selection change, including the clear in InitTextBox. Edit and Delete are
    /// usable only while a row is selected.
    /// </summary>
    private void FieldsA_SelectedIndexChanged(object sender, EventArgs e) {
        this.btnEdit.Enabled = btnDelete.Enabled = !(this.vFields.SelectedIndices.Count == 0);
        this.InitTextRe();
    }
    private void FieldsA_DoubleClick(object sender, EventArgs e) {
        // Hit-tests the mouse position in list coordinates. When the double click lands off any
        // row, the current selection is used instead.
        ListViewItem li = this.vFields.HitTest(this.vFields.PointToClient(Control.MousePosition)).Item;
        if (li == null && this.vFields.SelectedItems.Count > 0) {
            li = this.vFields.SelectedItems[0];
        }
        if (li != null) {
            // Selecting first runs the selection handler, which enables the edit button before it
            // is clicked.
            li.Selected = true;
            this.btnEdit.PerformClick();
        }
    }
    private void FieldsA_SizeChanged(object sender, EventArgs e) {
        this.vFields.BeginUpdate();
        // Spreads the width evenly over the nine columns, replacing the designer widths. For
        // example, 587 px gives 65 px each.
        int nWidth = this.vFields.Width / 9;
        for (int i = 0; i < this.vFields.Columns.Count; i++) {
            this.vFields.Columns[i].Width = nWidth;
        }
        this.vFields.EndUpdate();
    }
    private void vFieldType_SelectedIndexChanged(object sender, EventArgs e) {
        // InitTextBox sets the index to -1. Returning here keeps that reset from clearing
        // anything.
        if (this.vFieldType.SelectedIndex == -1) {
            return;
        }

        // The combo text is converted to ENDataType by name, so each item's text must parse as an
        // enum member. InitTextRe relies on the same match when it sets Text from
        // cp.Type.ToString().
        ENDataType type = MessageHelper.ToEnum<ENDataType>(this.vFieldType.Text);
        // Both panels are disabled first, so a type other than String, Number and Decimal leaves
        // neither panel usable.
        this.pString.Enabled = false;
        this.pNumber.Enabled = false;
        if (type == ENDataType.String) {
            this.pString.Enabled = true;
        }
        else if (type == ENDataType.Number || type == ENDataType.Decimal) {
            this.pNumber.Enabled = true;
        }
        // Boxes that do not belong to the chosen type are cleared, so leftover values are not
        // checked or saved with the field.
        if (type != ENDataType.Number && type != ENDataType.Decimal) {
            this.minBox.Text = this.maxBox.Text = string.Empty;
            this.stopsEditor.SetNotes(string.Empty);
            this.stopsEditor.SetColors(null);
        }
        if (type != ENDataType.String) {
            this.lengthBox.Text = string.Empty;
            this.valuesEditor.SetNotes(string.Empty);
            this.valuesEditor.SetColors(null);
        }
    }
    private void btnOK_Click(object sender, EventArgs e) {
        // DialogResult is set before Close, so FormA_FormClosing sees OK and skips its prompt.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }
    private void FormA_FormClosing(object sender, FormClosingEventArgs e) {
        // The prompt appears only when a user close follows edits without OK. Answering No keeps
        // the dialog open.
        if (this.Changed && e.CloseReason == CloseReason.UserClosing && this.DialogResult != DialogResult.OK) {
            DialogResult ret = MessageHelper.AskYesNo(ResourceStrings.Get(152855664));
            if (ret == DialogResult.No) {
                e.Cancel = true;
            }
        }
    }
    /// <summary>
    /// Disposes the designer container, which owns imageList1, before the base form cleans up.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the layout. The list's column order comes from the AddRange order (columnHeader1, 7,
    /// 6, 5, 2, 8, 3, 4, 9), not from the header numbers, and AddItem fills cells in that order.
    /// The five type combo items must follow ENDataType order for the save cast. pFieldEdit, Edit
    /// and Delete start disabled, and the splitter is set to hide pRight.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomPropertyEditor));
        this.pRight = new Panel();
        this.pButtons = new BorderedPanel();
        this.btnOK = new FlatButton();
        this.btnCancel = new FlatButton();
        this.pProperties = new BorderedPanel();
        this.pGrid = new PropertyGrid();
        this.pMain = new Panel();
        this.pFields = new BorderedPanel();
        this.vFields = new ListView();
        this.columnHeader1 = new ColumnHeader();
        this.columnHeader7 = new ColumnHeader();
        this.columnHeader6 = new ColumnHeader();
        this.columnHeader5 = new ColumnHeader();
        this.columnHeader2 = new ColumnHeader();
        this.columnHeader8 = new ColumnHeader();
        this.columnHeader3 = new ColumnHeader();
        this.columnHeader4 = new ColumnHeader();
        this.columnHeader9 = new ColumnHeader();
        this.imageList1 = new ImageList(this.components);
        this.tsFields = new ToolStrip();
        this.btnAdd = new ToolStripButton();
        this.btnEdit = new ToolStripButton();
        this.btnDelete = new ToolStripButton();
        this.pFieldEdit = new BorderedPanel();
        this.lblHint = new Label();
        this.lblFieldName = new Label();
        this.nameBox = new SingleBorderTextBox();
        this.pNumber = new Panel();
        this.stopsEditor = new ColorSwatchEditor();
        this.lblMax = new Label();
        this.lblStops = new Label();
        this.maxBox = new SingleBorderTextBox();
        this.lblMin = new Label();
        this.minBox = new SingleBorderTextBox();
        this.pString = new Panel();
        this.valuesEditor = new ColorSwatchEditor();
        this.lblValues = new Label();
        this.lblLength = new Label();
        this.lengthBox = new SingleBorderTextBox();
        this.vFieldType = new ComboBox();
        this.groupBox = new SingleBorderTextBox();
        this.lblGroup = new Label();
        this.lblFieldType = new Label();
        this.lblDescription = new Label();
        this.descriptionBox = new SingleBorderTextBox();
        this.btnAddField = new FlatButton();
        this.btnCancelField = new FlatButton();
        this.splitter = new CollapsibleSplitter();
        ((ISupportInitialize)this.Errors).BeginInit();
        this.pRight.SuspendLayout();
        this.pButtons.SuspendLayout();
        this.pProperties.SuspendLayout();
        this.pMain.SuspendLayout();
        this.pFields.SuspendLayout();
        this.tsFields.SuspendLayout();
        this.pFieldEdit.SuspendLayout();
        this.pNumber.SuspendLayout();
        this.pString.SuspendLayout();
        this.SuspendLayout();
        // BottomPanel
        this.BottomPanel.Location = new Point(0, 514);
        this.BottomPanel.Size = new Size(645, 52);
        this.BottomPanel.Visible = false;
        // pRight
        this.pRight.Controls.Add(this.pButtons);
        this.pRight.Controls.Add(this.pProperties);
        this.pRight.Dock = DockStyle.Right;
        this.pRight.Location = new Point(653, 0);
        this.pRight.Name = ResourceStrings.Get(152872885);
        this.pRight.Size = new Size(275, 566);
        this.pRight.TabIndex = 83;
        // pButtons
        this.pButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.pButtons.SetGradientStartColor(Color.WhiteSmoke);
        this.pButtons.SetGradientEndColor(Color.LightSkyBlue);
        this.pButtons.SetPanelBorderStyle(BorderedPanel.PanelBorderStyle.Flat);
        this.pButtons.SetBorderColor(Color.Black);
        this.pButtons.SetBorderWidth(1f);
        this.pButtons.Controls.Add(this.btnOK);
        this.pButtons.Controls.Add(this.btnCancel);
        this.pButtons.SetCaptionColor(Color.White);
        this.pButtons.SetCaptionImage(null);
        this.pButtons.SetCaption(string.Empty);
        this.pButtons.Location = new Point(0, 487);
        this.pButtons.Name = ResourceStrings.Get(152855660);
        this.pButtons.Padding = new Padding(20);
        this.pButtons.SetRoundCorners(false);
        this.pButtons.SetShadowOffset(10);
        this.pButtons.SetShadowColor(Color.DarkGray);
        this.pButtons.SetShowShadow(false);
        this.pButtons.SetCornerRadius(3);
        this.pButtons.Size = new Size(263, 67);
        this.pButtons.TabIndex = 90;
        // btnOK
        this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOK.FlatStyle = FlatStyle.Flat;
        this.btnOK.Location = new Point(45, 27);
        this.btnOK.Name = ResourceStrings.Get(152856478);
        this.btnOK.Size = new Size(75, 23);
        this.btnOK.TabIndex = 6;
        this.btnOK.Text = ResourceStrings.Get(152874935);
        this.btnOK.Click += new EventHandler(this.btnOK_Click);
        // btnCancel
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.FlatStyle = FlatStyle.Flat;
        this.btnCancel.Location = new Point(150, 27);
        this.btnCancel.Name = ResourceStrings.Get(152857137);
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 7;
        this.btnCancel.Text = ResourceStrings.Get(152857121);
        // pProperties
        this.pProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pProperties.SetGradientStartColor(SystemColors.Control);
        this.pProperties.SetGradientEndColor(Color.White);
        this.pProperties.SetPanelBorderStyle(BorderedPanel.PanelBorderStyle.Group);
        this.pProperties.SetBorderColor(Color.Black);
        this.pProperties.SetBorderWidth(1f);
        this.pProperties.Controls.Add(this.pGrid);
        this.pProperties.SetCaptionColor(Color.White);
        this.pProperties.SetCaptionImage(null);
        this.pProperties.SetCaption(ResourceStrings.Get(152856460));
        this.pProperties.Location = new Point(0, 28);
        this.pProperties.Name = ResourceStrings.Get(152856483);
        this.pProperties.Padding = new Padding(20);
        this.pProperties.SetRoundCorners(false);
        this.pProperties.SetShadowOffset(10);
        this.pProperties.SetShadowColor(Color.DarkGray);
        this.pProperties.SetShowShadow(false);
        this.pProperties.SetCornerRadius(3);
        this.pProperties.Size = new Size(263, 453);
        this.pProperties.TabIndex = 89;
        // pGrid
        this.pGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pGrid.LineColor = Color.FromArgb(238, 244, 255);
        this.pGrid.Location = new Point(12, 28);
        this.pGrid.Name = ResourceStrings.Get(152856534);
        this.pGrid.Size = new Size(239, 410);
        this.pGrid.TabIndex = 80;
        this.pGrid.ViewBackColor = Color.White;
        // pMain
        this.pMain.Controls.Add(this.pFields);
        this.pMain.Controls.Add(this.pFieldEdit);
        this.pMain.Dock = DockStyle.Fill;
        this.pMain.Location = new Point(0, 0);
        this.pMain.Name = ResourceStrings.Get(152872024);
        this.pMain.Size = new Size(645, 566);
        this.pMain.TabIndex = 85;
        // pFields
        this.pFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pFields.SetGradientStartColor(SystemColors.Control);
        this.pFields.SetGradientEndColor(Color.White);
        this.pFields.SetPanelBorderStyle(BorderedPanel.PanelBorderStyle.Group);
        this.pFields.SetBorderColor(Color.Black);
        this.pFields.SetBorderWidth(1f);
        this.pFields.Controls.Add(this.vFields);
        this.pFields.Controls.Add(this.tsFields);
        this.pFields.SetCaptionColor(Color.White);
        this.pFields.SetCaptionImage(null);
        this.pFields.SetCaption(ResourceStrings.Get(152856522));
        this.pFields.Location = new Point(12, 9);
        this.pFields.Name = ResourceStrings.Get(152856566);
        this.pFields.Padding = new Padding(20);
        this.pFields.SetRoundCorners(false);
        this.pFields.SetShadowOffset(10);
        this.pFields.SetShadowColor(Color.DarkGray);
        this.pFields.SetShowShadow(false);
        this.pFields.SetCornerRadius(3);
        this.pFields.Size = new Size(619, 198);
        this.pFields.TabIndex = 87;
        // vFields
        this.vFields.Activation = ItemActivation.OneClick;
        this.vFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.vFields.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader7,
            this.columnHeader6,
            this.columnHeader5,
            this.columnHeader2,
            this.columnHeader8,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader9});
        this.vFields.FullRowSelect = true;
        this.vFields.HideSelection = false;
        this.vFields.Location = new Point(20, 34);
        this.vFields.Margin = new Padding(0);
        this.vFields.MultiSelect = false;
        this.vFields.Name = ResourceStrings.Get(152856555);
        this.vFields.ShowItemToolTips = true;
        this.vFields.Size = new Size(587, 131);
        this.vFields.SmallImageList = this.imageList1;
        this.vFields.TabIndex = 79;
        this.vFields.UseCompatibleStateImageBehavior = false;
        this.vFields.View = View.Details;
        this.vFields.SelectedIndexChanged += new EventHandler(this.FieldsA_SelectedIndexChanged);
        this.vFields.SizeChanged += new EventHandler(this.FieldsA_SizeChanged);
        this.vFields.DoubleClick += new EventHandler(this.FieldsA_DoubleClick);
        // columns
        this.columnHeader1.Text = ResourceStrings.Get(152856343);
        this.columnHeader7.Text = ResourceStrings.Get(152856327);
        this.columnHeader6.Text = ResourceStrings.Get(152856377);
        this.columnHeader5.Text = ResourceStrings.Get(152856357);
        this.columnHeader2.Text = ResourceStrings.Get(152856405);
        this.columnHeader8.Text = ResourceStrings.Get(152856384);
        this.columnHeader3.Text = ResourceStrings.Get(152856399);
        this.columnHeader3.Width = 70;
        this.columnHeader4.Text = ResourceStrings.Get(152856445);
        this.columnHeader4.Width = 70;
        this.columnHeader9.Text = ResourceStrings.Get(152856427);
        // imageList1
        this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject(ResourceStrings.Get(152856215));
        this.imageList1.TransparentColor = Color.Transparent;
        this.imageList1.Images.SetKeyName(0, ResourceStrings.Get(152856244));
        this.imageList1.Images.SetKeyName(1, ResourceStrings.Get(152856224));
        // tsFields
        this.tsFields.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.tsFields.Dock = DockStyle.None;
        this.tsFields.GripMargin = new Padding(0);
        this.tsFields.GripStyle = ToolStripGripStyle.Hidden;
        this.tsFields.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete});
        this.tsFields.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        this.tsFields.Location = new Point(536, 169);
        this.tsFields.Name = ResourceStrings.Get(152856274);
        this.tsFields.Padding = new Padding(0);
        this.tsFields.Size = new Size(71, 25);
        this.tsFields.TabIndex = 80;
        this.tsFields.Text = ResourceStrings.Get(152861718);
        // btnAdd
        this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.btnAdd.Image = ImageResources.GetAddImage();
        this.btnAdd.ImageTransparentColor = Color.Magenta;
        this.btnAdd.Name = ResourceStrings.Get(152856263);
        this.btnAdd.Size = new Size(23, 22);
        this.btnAdd.Text = ResourceStrings.Get(152856308);
        this.btnAdd.ToolTipText = ResourceStrings.Get(152856291);
        this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
        // btnEdit
        this.btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.btnEdit.Enabled = false;
        this.btnEdit.Image = ImageResources.GetEditImage();
        this.btnEdit.ImageTransparentColor = Color.Magenta;
        this.btnEdit.Name = ResourceStrings.Get(152856085);
        this.btnEdit.Size = new Size(23, 22);
        this.btnEdit.Text = ResourceStrings.Get(152871939);
        this.btnEdit.ToolTipText = ResourceStrings.Get(152856069);
        this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
        // btnDelete
        this.btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.btnDelete.Enabled = false;
        this.btnDelete.Image = ImageResources.GetDeleteImage();
        this.btnDelete.ImageTransparentColor = Color.Magenta;
        this.btnDelete.Name = ResourceStrings.Get(152856099);
        this.btnDelete.Size = new Size(23, 22);
        this.btnDelete.Text = ResourceStrings.Get(152856144);
        this.btnDelete.ToolTipText = ResourceStrings.Get(152856158);
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        // pFieldEdit
        this.pFieldEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.pFieldEdit.SetGradientStartColor(SystemColors.Control);
        this.pFieldEdit.SetGradientEndColor(Color.White);
        this.pFieldEdit.SetPanelBorderStyle(BorderedPanel.PanelBorderStyle.Group);
        this.pFieldEdit.SetBorderColor(Color.Black);
        this.pFieldEdit.SetBorderWidth(1f);
        this.pFieldEdit.Controls.Add(this.lblHint);
        this.pFieldEdit.Controls.Add(this.lblFieldName);
        this.pFieldEdit.Controls.Add(this.nameBox);
        this.pFieldEdit.Controls.Add(this.pNumber);
        this.pFieldEdit.Controls.Add(this.pString);
        this.pFieldEdit.Controls.Add(this.vFieldType);
        this.pFieldEdit.Controls.Add(this.groupBox);
        this.pFieldEdit.Controls.Add(this.lblGroup);
        this.pFieldEdit.Controls.Add(this.lblFieldType);
        this.pFieldEdit.Controls.Add(this.lblDescription);
        this.pFieldEdit.Controls.Add(this.descriptionBox);
        this.pFieldEdit.Controls.Add(this.btnAddField);
        this.pFieldEdit.Controls.Add(this.btnCancelField);
        this.pFieldEdit.SetCaptionColor(Color.White);
        this.pFieldEdit.Enabled = false;
        this.pFieldEdit.SetCaptionImage(null);
        this.pFieldEdit.SetCaption(ResourceStrings.Get(152871939));
        this.pFieldEdit.Location = new Point(12, 213);
        this.pFieldEdit.Name = ResourceStrings.Get(152856186);
        this.pFieldEdit.Padding = new Padding(20);
        this.pFieldEdit.SetRoundCorners(false);
        this.pFieldEdit.SetShadowOffset(10);
        this.pFieldEdit.SetShadowColor(Color.DarkGray);
        this.pFieldEdit.SetShowShadow(false);
        this.pFieldEdit.SetCornerRadius(3);
        this.pFieldEdit.Size = new Size(619, 341);
        this.pFieldEdit.TabIndex = 86;
        // lblHint
        this.lblHint.AutoSize = true;
        this.lblHint.ForeColor = Color.FromArgb(128, 64, 64);
        this.lblHint.Location = new Point(20, 182);
        this.lblHint.Name = ResourceStrings.Get(152856172);
        this.lblHint.Size = new Size(207, 39);
        this.lblHint.TabIndex = 91;
        this.lblHint.Text = ResourceStrings.Get(152852891);
        // lblFieldName
        this.lblFieldName.AutoSize = true;
        this.lblFieldName.Location = new Point(20, 29);
        this.lblFieldName.Name = ResourceStrings.Get(152852767);
        this.lblFieldName.Size = new Size(35, 13);
        this.lblFieldName.TabIndex = 87;
        this.lblFieldName.Text = ResourceStrings.Get(152866435);
        // nameBox
        this.nameBox.BorderStyle = BorderStyle.FixedSingle;
        this.nameBox.Location = new Point(23, 46);
        this.nameBox.MaxLength = 30;
        this.nameBox.Name = ResourceStrings.Get(152852749);
        this.nameBox.Size = new Size(205, 20);
        this.nameBox.TabIndex = 88;
        this.nameBox.Tag = ResourceStrings.Get(152852795);
        // pNumber
        this.pNumber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.pNumber.Controls.Add(this.stopsEditor);
        this.pNumber.Controls.Add(this.lblMax);
        this.pNumber.Controls.Add(this.lblStops);
        this.pNumber.Controls.Add(this.maxBox);
        this.pNumber.Controls.Add(this.lblMin);
        this.pNumber.Controls.Add(this.minBox);
        this.pNumber.Location = new Point(425, 40);
        this.pNumber.Name = ResourceStrings.Get(152852771);
        this.pNumber.Size = new Size(182, 293);
        this.pNumber.TabIndex = 90;
        // stopsEditor
        this.stopsEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.stopsEditor.BorderStyle = BorderStyle.FixedSingle;
        this.stopsEditor.SetColors(new Color[0]);
        this.stopsEditor.Location = new Point(3, 95);
        this.stopsEditor.Name = ResourceStrings.Get(152852818);
        this.stopsEditor.Size = new Size(160, 195);
        this.stopsEditor.TabIndex = 89;
        // lblMax
        this.lblMax.AutoSize = true;
        this.lblMax.Location = new Point(92, 5);
        this.lblMax.Name = ResourceStrings.Get(152852805);
        this.lblMax.Size = new Size(51, 13);
        this.lblMax.TabIndex = 87;
        this.lblMax.Text = ResourceStrings.Get(152856445);
        // lblStops
        this.lblStops.AutoSize = true;
        this.lblStops.Location = new Point(0, 78);
        this.lblStops.Name = ResourceStrings.Get(152852852);
        this.lblStops.Size = new Size(37, 13);
        this.lblStops.TabIndex = 87;
        this.lblStops.Text = ResourceStrings.Get(152852837);
        // maxBox
        this.maxBox.BorderStyle = BorderStyle.FixedSingle;
        this.maxBox.Location = new Point(95, 21);
        this.maxBox.MaxLength = 10;
        this.maxBox.Name = ResourceStrings.Get(152852624);
        this.maxBox.Size = new Size(69, 20);
        this.maxBox.TabIndex = 88;
        this.maxBox.Tag = ResourceStrings.Get(152852611);
        // lblMin
        this.lblMin.AutoSize = true;
        this.lblMin.Location = new Point(3, 5);
        this.lblMin.Name = ResourceStrings.Get(152852640);
        this.lblMin.Size = new Size(48, 13);
        this.lblMin.TabIndex = 87;
        this.lblMin.Text = ResourceStrings.Get(152856399);
        // minBox
        this.minBox.BorderStyle = BorderStyle.FixedSingle;
        this.minBox.Location = new Point(6, 22);
        this.minBox.MaxLength = 10;
        this.minBox.Name = ResourceStrings.Get(152852691);
        this.minBox.Size = new Size(69, 20);
        this.minBox.TabIndex = 88;
        this.minBox.Tag = ResourceStrings.Get(152852611);
        // pString
        this.pString.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.pString.Controls.Add(this.valuesEditor);
        this.pString.Controls.Add(this.lblValues);
        this.pString.Controls.Add(this.lblLength);
        this.pString.Controls.Add(this.lengthBox);
        this.pString.Location = new Point(244, 73);
        this.pString.Name = ResourceStrings.Get(152852674);
        this.pString.Size = new Size(183, 260);
        this.pString.TabIndex = 90;
        // valuesEditor
        this.valuesEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.valuesEditor.BorderStyle = BorderStyle.FixedSingle;
        this.valuesEditor.SetColors(new Color[0]);
        this.valuesEditor.Location = new Point(3, 62);
        this.valuesEditor.Name = ResourceStrings.Get(152852724);
        this.valuesEditor.Size = new Size(160, 195);
        this.valuesEditor.TabIndex = 89;
        // lblValues
        this.lblValues.AutoSize = true;
        this.lblValues.Location = new Point(1, 45);
        this.lblValues.Name = ResourceStrings.Get(152852710);
        this.lblValues.Size = new Size(42, 13);
        this.lblValues.TabIndex = 87;
        this.lblValues.Text = ResourceStrings.Get(152852502);
        // lblLength
        this.lblLength.AutoSize = true;
        this.lblLength.Location = new Point(0, 3);
        this.lblLength.Name = ResourceStrings.Get(152852484);
        this.lblLength.Size = new Size(66, 13);
        this.lblLength.TabIndex = 87;
        this.lblLength.Text = ResourceStrings.Get(152852532);
        // lengthBox
        this.lengthBox.BorderStyle = BorderStyle.FixedSingle;
        this.lengthBox.Location = new Point(3, 20);
        this.lengthBox.MaxLength = 4;
        this.lengthBox.Name = ResourceStrings.Get(152852518);
        this.lengthBox.Size = new Size(160, 20);
        this.lengthBox.TabIndex = 88;
        this.lengthBox.Tag = ResourceStrings.Get(152852566);
        // vFieldType
        this.vFieldType.DropDownStyle = ComboBoxStyle.DropDownList;
        this.vFieldType.FormattingEnabled = true;
        this.vFieldType.Items.AddRange(new object[] {
            ResourceStrings.Get(152875881),
            ResourceStrings.Get(152852558),
            ResourceStrings.Get(152852605),
            ResourceStrings.Get(152852587),
            ResourceStrings.Get(152853399)});
        this.vFieldType.Location = new Point(247, 46);
        this.vFieldType.Name = ResourceStrings.Get(152853376);
        this.vFieldType.Size = new Size(160, 21);
        this.vFieldType.TabIndex = 89;
        this.vFieldType.Tag = ResourceStrings.Get(152852795);
        this.vFieldType.SelectedIndexChanged += new EventHandler(this.vFieldType_SelectedIndexChanged);
        // groupBox
        this.groupBox.BorderStyle = BorderStyle.FixedSingle;
        this.groupBox.Location = new Point(23, 150);
        this.groupBox.MaxLength = 30;
        this.groupBox.Name = ResourceStrings.Get(152853390);
        this.groupBox.Size = new Size(206, 20);
        this.groupBox.TabIndex = 88;
        this.groupBox.Tag = ResourceStrings.Get(152852795);
        // lblGroup
        this.lblGroup.AutoSize = true;
        this.lblGroup.Location = new Point(20, 133);
        this.lblGroup.Name = ResourceStrings.Get(152853439);
        this.lblGroup.Size = new Size(36, 13);
        this.lblGroup.TabIndex = 87;
        this.lblGroup.Text = ResourceStrings.Get(152856377);
        // lblFieldType
        this.lblFieldType.AutoSize = true;
        this.lblFieldType.Location = new Point(244, 29);
        this.lblFieldType.Name = ResourceStrings.Get(152853420);
        this.lblFieldType.Size = new Size(31, 13);
        this.lblFieldType.TabIndex = 87;
        this.lblFieldType.Text = ResourceStrings.Get(152853466);
        // lblDescription
        this.lblDescription.AutoSize = true;
        this.lblDescription.Location = new Point(20, 70);
        this.lblDescription.Name = ResourceStrings.Get(152853447);
        this.lblDescription.Size = new Size(60, 13);
        this.lblDescription.TabIndex = 85;
        this.lblDescription.Text = ResourceStrings.Get(152856327);
        // descriptionBox
        this.descriptionBox.BorderStyle = BorderStyle.FixedSingle;
        this.descriptionBox.Location = new Point(23, 86);
        this.descriptionBox.MaxLength = 100;
        this.descriptionBox.Multiline = true;
        this.descriptionBox.Name = ResourceStrings.Get(152853498);
        this.descriptionBox.Size = new Size(206, 43);
        this.descriptionBox.TabIndex = 86;
        this.descriptionBox.Tag = string.Empty;
        // btnAddField
        this.btnAddField.FlatStyle = FlatStyle.Flat;
        this.btnAddField.Image = ImageResources.GetApplyImage();
        this.btnAddField.ImageAlign = ContentAlignment.MiddleLeft;
        this.btnAddField.Location = new Point(453, 13);
        this.btnAddField.Name = ResourceStrings.Get(152853265);
        this.btnAddField.Size = new Size(74, 23);
        this.btnAddField.TabIndex = 6;
        this.btnAddField.Text = ResourceStrings.Get(152853249);
        this.btnAddField.TextAlign = ContentAlignment.MiddleRight;
        this.btnAddField.Click += new EventHandler(this.btnAddField_Click);
        // btnCancelField
        this.btnCancelField.FlatStyle = FlatStyle.Flat;
        this.btnCancelField.Image = ImageResources.GetCancelImage();
        this.btnCancelField.ImageAlign = ContentAlignment.MiddleLeft;
        this.btnCancelField.Location = new Point(533, 13);
        this.btnCancelField.Name = ResourceStrings.Get(152853260);
        this.btnCancelField.Size = new Size(74, 23);
        this.btnCancelField.TabIndex = 7;
        this.btnCancelField.Text = ResourceStrings.Get(152874552);
        this.btnCancelField.TextAlign = ContentAlignment.MiddleRight;
        this.btnCancelField.Click += new EventHandler(this.btnCancelField_Click);
        // splitter
        this.splitter.SetAnimationDelay(20);
        this.splitter.SetAnimationStep(20);
        this.splitter.SetBorderStyle3D(Border3DStyle.Flat);
        this.splitter.SetControlToHide(this.pRight);
        this.splitter.Dock = DockStyle.Right;
        this.splitter.SetExpandParentForm(false);
        this.splitter.Location = new Point(645, 0);
        this.splitter.Name = ResourceStrings.Get(152856870);
        this.splitter.TabIndex = 84;
        this.splitter.TabStop = false;
        this.splitter.SetUseAnimations(false);
        this.splitter.SetVisualStyle(PanelBorderStyle.Lines);
        // CustomPropertyEditor
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(928, 566);
        this.Controls.Add(this.pMain);
        this.Controls.Add(this.splitter);
        this.Controls.Add(this.pRight);
        this.FormBorderStyle = FormBorderStyle.Sizable;
        this.MaximizeBox = true;
        this.Name = ResourceStrings.Get(152853306);
        this.Text = ResourceStrings.Get(152853329);
        this.TopMost = false;
        this.FormClosing += new FormClosingEventHandler(this.FormA_FormClosing);
        this.Load += new EventHandler(this.FormA_Load);
        this.Controls.SetChildIndex(this.pRight, 0);
        this.Controls.SetChildIndex(this.splitter, 0);
        this.Controls.SetChildIndex(this.pMain, 0);
        this.Controls.SetChildIndex(this.BottomPanel, 0);
        ((ISupportInitialize)this.Errors).EndInit();
        this.pRight.ResumeLayout(false);
        this.pButtons.ResumeLayout(false);
        this.pProperties.ResumeLayout(false);
        this.pMain.ResumeLayout(false);
        this.pFields.ResumeLayout(false);
        this.pFields.PerformLayout();
        this.tsFields.ResumeLayout(false);
        this.tsFields.PerformLayout();
        this.pFieldEdit.ResumeLayout(false);
        this.pFieldEdit.PerformLayout();
        this.pNumber.ResumeLayout(false);
        this.pNumber.PerformLayout();
        this.pString.ResumeLayout(false);
        this.pString.PerformLayout();
        this.ResumeLayout(false);
    }
}
