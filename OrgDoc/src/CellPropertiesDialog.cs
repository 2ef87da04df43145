/*
 * A dialog that edits shared formatting of a set of HTML table cells reached through the mshtml
 * interfaces. Callers fill the cell list with LoadCells, LoadRow or LoadColumn before showing the
 * form. On Load the alignment lists are filled, then pInitializeControls scans every cell and
 * shows each setting either as the value all cells share or as blank or Indeterminate when they
 * differ. OK runs pApplyCells, which writes back only settings left definite, so mixed values the
 * user did not touch stay as they are per cell. The __InternalChanges flag keeps the checkbox
 * handlers quiet while Load sets the controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;
using System.Text;
using System;

public sealed class CellPropertiesDialog : Form
{
    #region Sembol durumlarý

    /// <summary>
    /// Multiple (-1) marks cells that disagree; it is never added to acbVert, so a disagreement
    /// shows as no selection.
    /// </summary>
    public enum VerticalAlignmentType
    {
        Multiple = -1,
        Standard = 0,
        Top = 1,
        Middle = 2,
        BaseLine = 3,
        Bottom = 4,
    }

    /// <summary>
    /// Multiple (-1) marks cells that disagree; pFormLoad never adds it to acbLoc, so a
    /// disagreement shows as an empty selection rather than a listed choice.
    /// </summary>
    public enum HorizontalAlignmentType
    {
        Multiple = -1,
        Standard = 0,
        Left = 1,
        Right = 2,
        Center = 3,
        Justify = 4
    }

    #endregion

    #region Durum deðiþkenleri

    /// <summary>
    /// True only while pFormLoad fills the controls, so the CheckedChanged handlers do not turn the
    /// Indeterminate states set for mixed cells straight into Unchecked.
    /// </summary>
    private bool __InternalChanges;

    #endregion

    #region Tasarým kodlarý

    /// <summary>
    /// The OK button carries DialogResult.OK and is wired to pUpOkClick, so changes are written
    /// before the form closes; Cancel writes nothing.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellPropertiesDialog));
        this.pnlMain = new System.Windows.Forms.Panel();
        this.btnCancel = new FlatButton();
        this.btnOk = new FlatButton();
        this.grpAlignment = new System.Windows.Forms.GroupBox();
        this.actbWrap = new System.Windows.Forms.CheckBox();
        this.actbHead = new System.Windows.Forms.CheckBox();
        this.acbVert = new BorderedComboBox();
        this.acbLoc = new BorderedComboBox();
        this.lblVert = new System.Windows.Forms.Label();
        this.lblLoc = new System.Windows.Forms.Label();
        this.grpSpacing = new System.Windows.Forms.GroupBox();
        this.acbMargSp = new BorderedComboBox();
        this.acbLocSp = new BorderedComboBox();
        this.anMarg = new System.Windows.Forms.NumericUpDown();
        this.aneLoc = new System.Windows.Forms.NumericUpDown();
        this.actbMarg = new System.Windows.Forms.CheckBox();
        this.actbLoc = new System.Windows.Forms.CheckBox();
        this.pnlMain.SuspendLayout();
        this.grpAlignment.SuspendLayout();
        this.grpSpacing.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.anMarg)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.aneLoc)).BeginInit();
        this.SuspendLayout();
        // 
        // pnlMain
        // 
        resources.ApplyResources(this.pnlMain, "pnlMain");
        this.pnlMain.Controls.Add(this.btnCancel);
        this.pnlMain.Controls.Add(this.btnOk);
        this.pnlMain.Controls.Add(this.grpAlignment);
        this.pnlMain.Controls.Add(this.grpSpacing);
        this.pnlMain.Name = "pnlMain";
        // 
        // btnCancel
        // 
        resources.ApplyResources(this.btnCancel, "btnCancel");
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOk
        // 
        resources.ApplyResources(this.btnOk, "btnOk");
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOk.Name = "btnOk";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.pUpOkClick);
        // 
        // grpAlignment
        // 
        resources.ApplyResources(this.grpAlignment, "grpAlignment");
        this.grpAlignment.Controls.Add(this.actbWrap);
        this.grpAlignment.Controls.Add(this.actbHead);
        this.grpAlignment.Controls.Add(this.acbVert);
        this.grpAlignment.Controls.Add(this.acbLoc);
        this.grpAlignment.Controls.Add(this.lblVert);
        this.grpAlignment.Controls.Add(this.lblLoc);
        this.grpAlignment.Name = "grpAlignment";
        this.grpAlignment.TabStop = false;
        // 
        // actbWrap
        // 
        resources.ApplyResources(this.actbWrap, "actbWrap");
        this.actbWrap.Name = "actbWrap";
        this.actbWrap.UseVisualStyleBackColor = true;
        this.actbWrap.CheckedChanged += new System.EventHandler(this.pActbWrapCheckedChanged);
        // 
        // actbHead
        // 
        resources.ApplyResources(this.actbHead, "actbHead");
        this.actbHead.Name = "actbHead";
        this.actbHead.UseVisualStyleBackColor = true;
        this.actbHead.CheckedChanged += new System.EventHandler(this.pActbHeadCheckedChanged);
        // 
        // acbVert
        // 
        resources.ApplyResources(this.acbVert, "acbVert");
        this.acbVert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.acbVert.FormattingEnabled = true;
        this.acbVert.Name = "acbVert";
        // 
        // acbLoc
        // 
        resources.ApplyResources(this.acbLoc, "acbLoc");
        this.acbLoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.acbLoc.FormattingEnabled = true;
        this.acbLoc.Name = "acbLoc";
        // 
        // lblVert
        // 
        resources.ApplyResources(this.lblVert, "lblVert");
        this.lblVert.Name = "lblVert";
        // 
        // lblLoc
        // 
        resources.ApplyResources(this.lblLoc, "lblLoc");
        this.lblLoc.Name = "lblLoc";
        // 
        // grpSpacing
        // 
        resources.ApplyResources(this.grpSpacing, "grpSpacing");
        this.grpSpacing.Controls.Add(this.acbMargSp);
        this.grpSpacing.Controls.Add(this.acbLocSp);
        this.grpSpacing.Controls.Add(this.anMarg);
        this.grpSpacing.Controls.Add(this.aneLoc);
        this.grpSpacing.Controls.Add(this.actbMarg);
        this.grpSpacing.Controls.Add(this.actbLoc);
        this.grpSpacing.Name = "grpSpacing";
        this.grpSpacing.TabStop = false;
        // 
        // acbMargSp
        // 
        resources.ApplyResources(this.acbMargSp, "acbMargSp");
        this.acbMargSp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.acbMargSp.FormattingEnabled = true;
        this.acbMargSp.Items.AddRange(new object[] {
        resources.GetString("acbMargSp.Items"),
        resources.GetString("acbMargSp.Items1")});
        this.acbMargSp.Name = "acbMargSp";
        // 
        // acbLocSp
        // 
        resources.ApplyResources(this.acbLocSp, "acbLocSp");
        this.acbLocSp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.acbLocSp.FormattingEnabled = true;
        this.acbLocSp.Items.AddRange(new object[] {
        resources.GetString("acbLocSp.Items"),
        resources.GetString("acbLocSp.Items1")});
        this.acbLocSp.Name = "acbLocSp";
        // 
        // anMarg
        // 
        resources.ApplyResources(this.anMarg, "anMarg");
        this.anMarg.Name = "anMarg";
        // 
        // aneLoc
        // 
        resources.ApplyResources(this.aneLoc, "aneLoc");
        this.aneLoc.Name = "aneLoc";
        // 
        // actbMarg
        // 
        resources.ApplyResources(this.actbMarg, "actbMarg");
        this.actbMarg.Name = "actbMarg";
        this.actbMarg.UseVisualStyleBackColor = true;
        this.actbMarg.CheckedChanged += new System.EventHandler(this.pActbMargCheckedChanged);
        // 
        // actbLoc
        // 
        resources.ApplyResources(this.actbLoc, "actbLoc");
        this.actbLoc.Name = "actbLoc";
        this.actbLoc.UseVisualStyleBackColor = true;
        this.actbLoc.CheckedChanged += new System.EventHandler(this.pActbLocCheckedChanged);
        // 
        // CellPropertiesDialog
        // 
        this.AcceptButton = this.btnOk;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.CancelButton = this.btnCancel;
        this.Controls.Add(this.pnlMain);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CellPropertiesDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler(this.pFormLoad);
        this.pnlMain.ResumeLayout(false);
        this.grpAlignment.ResumeLayout(false);
        this.grpAlignment.PerformLayout();
        this.grpSpacing.ResumeLayout(false);
        this.grpSpacing.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.anMarg)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.aneLoc)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private IContainer components;
    private Panel pnlMain;
    private GroupBox grpAlignment;
    private GroupBox grpSpacing;
    private FlatButton btnCancel;
    private FlatButton btnOk;
    private Label lblLoc;
    private BorderedComboBox acbMargSp;
    private BorderedComboBox acbLocSp;
    private NumericUpDown anMarg;
    private NumericUpDown aneLoc;
    private CheckBox actbMarg;
    private CheckBox actbLoc;
    private CheckBox actbWrap;
    private CheckBox actbHead;
    private BorderedComboBox acbVert;
    private BorderedComboBox acbLoc;
    private Label lblVert;
    /// <summary>
    /// Only stored and returned by the TableContext pair; nothing else in this class reads it.
    /// </summary>
    private EditorContext __TableContext;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    public CellPropertiesDialog()
    {
        InitializeComponent();

        // Each unit list holds two resource items; index 1 means percent, as pApplyCell shows by
        // appending "%" for it.
        acbLocSp.SelectedIndex = 0;
        acbMargSp.SelectedIndex = 0;
    }

    /// <summary>
    /// Loaders append and never clear, so calling more than one loader combines their cells into
    /// one list.
    /// </summary>
    private readonly List<IHTMLTableCell> __Cells = new List<IHTMLTableCell>();

    internal EditorContext TableContext()
    {
        return __TableContext;
    }

    internal void TableContext(EditorContext context)
    {
        __TableContext = context;
    }

    /// <summary>
    /// Hücreleri verir.
    /// </summary>
    public void LoadCells(IEnumerable<IHTMLTableCell> coll)
    {
        // The caption is replaced by this fixed string, which also marks which loader ran last.
        Text = "Dialog.TableCellPropertiesPlural";
        __Cells.AddRange(coll);
    }
    
    /// <summary>
    /// Bir satýrýn hücrelerini veriyor.
    /// </summary>
    public void LoadRow(IHTMLTableRow row)
    {
        Text = "Dialog.TableCellPropertiesRow";
        // Cells are taken in the row's order; a null cells collection leaves the list unchanged.
        var vCols = row.cells;
        if (vCols != null)
            for (int i = 0; i < vCols.length; i++)
                __Cells.Add(vCols.item(i, i) as IHTMLTableCell);
    }

    /// <summary>
    /// Bir tablo sütununun hücrelerini veriyor.
    /// </summary>
    public void LoadColumn(IHTMLTable table, int columnIndex)
    {
        // Picks from each row the cell at position columnIndex in that row's cells collection;
        // rows with fewer cells add nothing, e.g. columnIndex 2 over rows of 3, 1 and 4 cells
        // yields two cells.
        Text = "Dialog.TableCellPropertiesColumn";
        var vRows = table.rows;
        if (vRows != null)
            for (int i = 0; i < vRows.length; i++)
            {
                var vRow = ((IHTMLTableRow)vRows.item(i, i));
                var vCols = vRow.cells;
                if (vCols != null)
                    for (int j = 0; j < vCols.length; j++)
                        if (j == columnIndex)
                        {
                            __Cells.Add(vCols.item(j, j) as IHTMLTableCell);
                            break;
                        }
            }
    }

    /// <summary>
    /// Denetimin kullanýlabilirlik durumu güncelleniyor.
    /// </summary>
    private void pUpdateEnabled()
    {
        // Only a fully Checked box enables its number and unit; Indeterminate disables them just
        // like Unchecked.
        bool vLoc = actbLoc.CheckState == CheckState.Checked;
        aneLoc.Enabled = vLoc;
        acbLocSp.Enabled = vLoc;

        bool vMarg = actbMarg.CheckState == CheckState.Checked;
        anMarg.Enabled = vMarg;
        acbMargSp.Enabled = vMarg;
    }

    /// <summary>
    /// Tüm hücreler iþleme alýnýyor ve denetim durumlarý baþlatýlýyor.
    /// </summary>
    private void pInitializeControls()
    {
        // With no cells every control keeps its designer default.
        if (__Cells.Count > 0)
        {
            // Each property keeps a counter and the first cell's value; the counter becomes 1 on
            // the first cell and then grows for every cell that differs from that first value, so
            // 1 means all cells match. Example: align "left", "left", "center" gives 2, which
            // leads to Multiple.
            int vIcLi = 0;
            string vsLi = "";
            int vIcBs = 0;
            string vsBs = "";
            int vIcPd = 0;
            string vsPd = "";
            int vIcMr = 0;
            string vsMr = "";
            int vIcNr = 0;
            CheckState vsNr = CheckState.Unchecked;
            int vIcWp = 0;
            CheckState vsWp = CheckState.Unchecked;
            foreach (var cTe in __Cells)
            {
                var cHTd = (IHTMLElement)cTe;
                string cTd = cHTd.tagName.ToLowerInvariant();
                // Lowercasing lets "CENTER" match the "center" test below; a missing align becomes
                // an empty string.
                string cLi = Conversions.GetString(cTe.align, string.Empty).ToLowerInvariant();
                if (vIcLi == 0)
                {
                    vsLi = cLi;
                    vIcLi++;
                }
                else
                    if (vsLi != cLi)
                        vIcLi++;
                string cBs = Conversions.GetString(cTe.vAlign, string.Empty).ToLowerInvariant();
                if (vIcBs == 0)
                {
                    vsBs = cBs;
                    vIcBs++;
                }
                else
                    if (vsBs != cBs)
                        vIcBs++;

                // Convert.ToString turns a null attribute value into an empty string, which the
                // later code reads as not set.
                string cPd = Convert.ToString(cHTd.getAttribute("cplp", 0));
                if (vIcPd == 0)
                {
                    vsPd = cPd;
                    vIcPd++;
                }
                else
                    if (vsPd != cPd)
                        vIcPd++;

                string cMr = Convert.ToString(cHTd.getAttribute("carp", 0));
                if (vIcMr == 0)
                {
                    vsMr = cMr;
                    vIcMr++;
                }
                else
                    if (vsMr != cMr)
                        vIcMr++;

                // The flag maps onto CheckState values 1 (Checked) and 0 (Unchecked), so it can be
                // copied to the checkbox as is.
                var cNr = (CheckState)(cTe.noWrap ? 1 : 0);
                if (vIcNr == 0)
                {
                    vsNr = cNr;
                    vIcNr++;
                }
                else
                    if (vsNr != cNr)
                        vIcNr++;

                // A th element counts as a header cell, a td as not.
                var cWp = (CheckState)(cTd == "th" ? 1 : 0);
                if (vIcWp == 0)
                {
                    vsWp = cWp;
                    vIcWp++;
                }
                else
                    if (vsWp != cWp)
                        vIcWp++;
            }

            {
                var vHa = HorizontalAlignmentType.Multiple;
                // An agreed value that matches none of the known words, such as "char", leaves vHa
                // at Multiple and so shows as no selection.
                if (vIcLi == 1)
                {
                    string cLi = vsLi;
                    if (string.IsNullOrEmpty(cLi))
                        vHa = HorizontalAlignmentType.Standard;
                    else
                        if (cLi == "center")
                            vHa = HorizontalAlignmentType.Center;
                        else
                            if (cLi == "justify")
                                vHa = HorizontalAlignmentType.Justify;
                            else
                                if (cLi == "left")
                                    vHa = HorizontalAlignmentType.Left;
                                else
                                    if (cLi == "right")
                                        vHa = HorizontalAlignmentType.Right;
                }
                // Items are matched by their Item2 value, so pFormLoad must have filled acbLoc
                // before this runs.
                if (vHa == HorizontalAlignmentType.Multiple)
                    acbLoc.SelectedIndex = -1;
                else
                    foreach (Tuple<string, HorizontalAlignmentType> item in acbLoc.Items)
                        if (item.Item2 == vHa)
                        {
                            acbLoc.SelectedItem = item;
                            break;
                        }
            }

            {
                var vVa = VerticalAlignmentType.Multiple;
                if (vIcBs == 1)
                {
                    string cBs = vsBs;
                    if (string.IsNullOrEmpty(cBs))
                        vVa = VerticalAlignmentType.Standard;
                    else
                        if (cBs == "baseline")
                            vVa = VerticalAlignmentType.BaseLine;
                        else
                            if (cBs == "bottom")
                                vVa = VerticalAlignmentType.Bottom;
                            else
                                if (cBs == "middle")
                                    vVa = VerticalAlignmentType.Middle;
                                else
                                    if (cBs == "top")
                                        vVa = VerticalAlignmentType.Top;
                }
                // Same lookup as for horizontal alignment; an unmatched or mixed vAlign clears the
                // selection.
                if (vVa == VerticalAlignmentType.Multiple)
                    acbVert.SelectedIndex = -1;
                else
                    foreach (Tuple<string, VerticalAlignmentType> item in acbVert.Items)
                        if (item.Item2 == vVa)
                        {
                            acbVert.SelectedItem = item;
                            break;
                        }
            }

            {
                // Any "%" in the value selects unit index 1, and the number box gets the value
                // without "%" and spaces: "5%" gives text "5" and unit 1, "12" gives "12" and unit
                // 0. When cells differ the first cell's value is still shown, but the box stays
                // disabled.
                bool vPdP = vsPd.IndexOf("%", System.StringComparison.Ordinal) >= 0;
                var cPd = vsPd;
                cPd = cPd.Trim('%');
                cPd = cPd.Trim();
                aneLoc.Text = cPd;
                acbLocSp.SelectedIndex = vPdP ? 1 : 0;
                // Checked only when every cell agrees and the shared value is not empty.
                if (vIcPd == 1)
                    actbLoc.CheckState = string.IsNullOrEmpty(cPd) ? CheckState.Unchecked : CheckState.Checked;
                else
                    actbLoc.CheckState = CheckState.Indeterminate;
            }

            {
                bool vMrP = vsMr.IndexOf("%", System.StringComparison.Ordinal) >= 0;
                var cMr = vsMr;
                cMr = cMr.Trim('%');
                cMr = cMr.Trim();
                anMarg.Text = cMr;
                acbMargSp.SelectedIndex = vMrP ? 1 : 0;
                if (vIcMr == 1)
                    actbMarg.CheckState = string.IsNullOrEmpty(cMr) ? CheckState.Unchecked : CheckState.Checked;
                else
                    actbMarg.CheckState = CheckState.Indeterminate;
            }

            // Copies the shared wrap and header state, or Indeterminate when cells differ.
            actbWrap.CheckState = vIcNr == 1 ? vsNr : CheckState.Indeterminate;
            actbHead.CheckState = vIcWp == 1 ? vsWp : CheckState.Indeterminate;

            pUpdateEnabled();
        }
    }

    /// <summary>
    /// Tüm hücreler için bilgiler aktarýlýyor.
    /// </summary>
    private void pApplyCells()
    {
        // Every cell in the list gets the same settings, one after another.
        if (__Cells.Count > 0)
        {
            foreach (var cTe in __Cells)
                pApplyCell(cTe);
        }
    }

    /// <summary>
    /// Bir hücre için bilgiler aktarýlýyor.
    /// </summary>
    private void pApplyCell(IHTMLTableCell cell)
    {
        var ccHTd = (IHTMLElement)cell;

        // A null selection, left when cells differed and the user picked nothing, leaves each
        // cell's align as it was.
        if (acbLoc.SelectedItem != null)
        {
            var cH = (Tuple<string, HorizontalAlignmentType>)acbLoc.SelectedItem;
            if (cH.Item2 != HorizontalAlignmentType.Multiple)
            {
                string q = string.Empty;
                switch (cH.Item2)
                {
                    case HorizontalAlignmentType.Standard:
                        // Boþ deðer atandýðýnda varsayýlana algýlýyor. Diðer iþlemlerin aksine
                        // alignment özniteliði kaldýrýlmýyor.
                        q = string.Empty;
                        break;

                    case HorizontalAlignmentType.Center:
                        q = "center";
                        break;

                    case HorizontalAlignmentType.Left:
                        q = "left";
                        break;

                    case HorizontalAlignmentType.Right:
                        q = "right";
                        break;

                    case HorizontalAlignmentType.Justify:
                        q = "justify";
                        break;
                }
                cell.align = q;
            }
        }

        // As with align, no selection means vAlign is not touched.
        if (acbVert.SelectedItem != null)
        {
            var cV = (Tuple<string, VerticalAlignmentType>)acbVert.SelectedItem;
            if (cV.Item2 != VerticalAlignmentType.Multiple)
            {
                string q = string.Empty;
                switch (cV.Item2)
                {
                    case VerticalAlignmentType.Standard:
                        // Boþ deðer atandýðýnda varsayýlana algýlýyor. Diðer iþlemlerin aksine
                        // vAlign özniteliði kaldýrýlmýyor.
                        q = string.Empty;
                        break;

                    case VerticalAlignmentType.BaseLine:
                        q = "baseline";
                        break;

                    case VerticalAlignmentType.Bottom:
                        q = "bottom";
                        break;

                    case VerticalAlignmentType.Top:
                        q = "top";
                        break;

                    case VerticalAlignmentType.Middle:
                        q = "middle";
                        break;
                }
                cell.vAlign = q;
            }
        }

        // Indeterminate leaves the attribute per cell; Unchecked writes an empty value; Checked
        // writes the number text, plus "%" when unit index 1 is chosen, e.g. "5" with percent
        // gives "5%".
        if (actbLoc.CheckState != CheckState.Indeterminate)
        {
            string q = aneLoc.Text;
            if (actbLoc.CheckState == CheckState.Unchecked)
                q = string.Empty;
            else if (acbLocSp.SelectedIndex == 1)
                q += "%";
            ccHTd.setAttribute("cplp", q, 0);
        }

        if (actbMarg.CheckState != CheckState.Indeterminate)
        {
            string q = anMarg.Text;
            if (actbMarg.CheckState == CheckState.Unchecked)
                q = string.Empty;
            else if (acbMargSp.SelectedIndex == 1)
                q += "%";
            ccHTd.setAttribute("carp", q, 0);
        }

        // An Indeterminate box leaves each cell's own noWrap.
        if (actbWrap.CheckState != CheckState.Indeterminate)
            cell.noWrap = actbWrap.CheckState == CheckState.Checked;

        // This runs last because the swap rebuilds the element from outerHTML, which carries over
        // the attributes set above; afterwards the cell object is no longer the one in the
        // document.
        if (actbHead.CheckState != CheckState.Indeterminate)
        {
            // Öðenin türünün deðiþtirilmesi.
            string vPrpTag = actbHead.CheckState == CheckState.Checked ? "th" : "td";
            string vHTag = ccHTd.tagName.ToLowerInvariant();
            if (vHTag != vPrpTag)
            {
                // Characters 1-2 are the tag name after "<" and the two characters before the
                // final ">" are the closing tag name, which relies on both names being two
                // letters: "<td align=left>x</td>" becomes "<th align=left>x</th>".
                var cSb = new StringBuilder(ccHTd.outerHTML.Trim());
                cSb[1] = vPrpTag[0];
                cSb[2] = vPrpTag[1];
                cSb[(cSb.Length - 3)] = vPrpTag[0];
                cSb[(cSb.Length - 2)] = vPrpTag[1];
                var cOt = cSb.ToString();
                // The first ">" ends the opening tag and the last "<" starts the closing tag, so
                // the example splits into "<th align=left>" and the inner "x".
                int cEn = cOt.IndexOf('>');
                int cSn = cOt.LastIndexOf('<');
                var cOr2 = cOt.Substring(0, cEn + 1);
                var cIn = cOt.Substring(cEn + 1, cSn - cEn - 1);
                var cDo = (IHTMLDOMNode2)cell;
                var cDc = (IHTMLDocument2)cDo.ownerDocument;
                // The whole opening tag, attributes included, is handed to createElement; the
                // inner HTML is then copied in and the new node replaces the old cell in place.
                var ccCe = cDc.createElement(cOr2);
                ccCe.innerHTML = cIn;
                var cDn = ccCe as IHTMLDOMNode;
                var cCn = (IHTMLDOMNode)cell;
                cCn.replaceNode(cDn);
            }
        }
    }

    #region Denetim olaylarý

    private void pFormLoad(object sender, System.EventArgs e)
    {
        CenterToParent();

        // The flag is cleared in finally, so a failure while filling still re-enables the checkbox
        // handlers.
        __InternalChanges = true;
        try
        {
            // Items are Tuple pairs of a display name from EnumNames and the enum value, which the
            // later lookups compare by Item2.
            acbLoc.Items.Clear();
            acbLoc.Items.Add(new Tuple<string, HorizontalAlignmentType>(EnumNames.GetString(HorizontalAlignmentType.Standard, true), HorizontalAlignmentType.Standard));
            acbLoc.Items.Add(new Tuple<string, HorizontalAlignmentType>(EnumNames.GetString(HorizontalAlignmentType.Left, true), HorizontalAlignmentType.Left));
            acbLoc.Items.Add(new Tuple<string, HorizontalAlignmentType>(EnumNames.GetString(HorizontalAlignmentType.Right, true), HorizontalAlignmentType.Right));
            acbLoc.Items.Add(new Tuple<string, HorizontalAlignmentType>(EnumNames.GetString(HorizontalAlignmentType.Center, true), HorizontalAlignmentType.Center));
            acbLoc.Items.Add(new Tuple<string, HorizontalAlignmentType>(EnumNames.GetString(HorizontalAlignmentType.Justify, true), HorizontalAlignmentType.Justify));

            acbVert.Items.Clear();
            acbVert.Items.Add(new Tuple<string, VerticalAlignmentType>(EnumNames.GetString(VerticalAlignmentType.Standard, true), VerticalAlignmentType.Standard));
            acbVert.Items.Add(new Tuple<string, VerticalAlignmentType>(EnumNames.GetString(VerticalAlignmentType.Top, true), VerticalAlignmentType.Top));
            acbVert.Items.Add(new Tuple<string, VerticalAlignmentType>(EnumNames.GetString(VerticalAlignmentType.Middle, true), VerticalAlignmentType.Middle));
            acbVert.Items.Add(new Tuple<string, VerticalAlignmentType>(EnumNames.GetString(VerticalAlignmentType.BaseLine, true), VerticalAlignmentType.BaseLine));
            acbVert.Items.Add(new Tuple<string, VerticalAlignmentType>(EnumNames.GetString(VerticalAlignmentType.Bottom, true), VerticalAlignmentType.Bottom));

            // Must follow the list filling, since matching the cells' alignment needs the items to
            // exist.
            pInitializeControls();
            pUpdateEnabled();
        }
        finally   
        {
            __InternalChanges = false;
        }
    }

    /// <summary>
    /// Runs before the form closes through btnOk's DialogResult.
    /// </summary>
    private void pUpOkClick(object sender, System.EventArgs e)
    {
        // Uygulanýyor.
        pApplyCells();
    }

    private void pActbLocCheckedChanged(object sender, System.EventArgs e)
    {
        // Outside loading, a box that lands on Indeterminate is forced to Unchecked, so user edits
        // always end in a definite state; the forced change raises this handler once more, which
        // then only refreshes enabling.
        if (!__InternalChanges)
        {
            if (actbLoc.CheckState == CheckState.Indeterminate)
                actbLoc.CheckState = CheckState.Unchecked;
            pUpdateEnabled();
        }
    }

    private void pActbMargCheckedChanged(object sender, System.EventArgs e)
    {
        if (!__InternalChanges)
        {
            if (actbMarg.CheckState == CheckState.Indeterminate)
                actbMarg.CheckState = CheckState.Unchecked;
            pUpdateEnabled();
        }
    }

    private void pActbHeadCheckedChanged(object sender, System.EventArgs e)
    {
        if (!__InternalChanges)
        {
            if (actbHead.CheckState == CheckState.Indeterminate)
                actbHead.CheckState = CheckState.Unchecked;
            pUpdateEnabled();
        }
    }

    private void pActbWrapCheckedChanged(object sender, System.EventArgs e)
    {
        if (!__InternalChanges)
        {
            if (actbWrap.CheckState == CheckState.Indeterminate)
                actbWrap.CheckState = CheckState.Unchecked;
            pUpdateEnabled();
        }
    }

    #endregion
}
