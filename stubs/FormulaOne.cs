// Stands in for the Formula One spreadsheet ActiveX (VCF150.ocx: AxVCF150.AxF1Book and the VCF150
// type library), which is not to be had here. A small working control with only the members the
// program calls: sheets of cells that hold text and numbers, cell formats, a selection, merged
// cells, the clipboard, printing, and ReadEx/WriteEx of its own plain text file for each file type
// the program names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace VCF150
{
    /// <summary>
    /// The file types ReadEx and WriteEx know.
    /// </summary>
    public enum F1FileTypeConstants
    {
        F1FileFormulaOne3 = 1,
        F1FileExcel5 = 4
    }

    /// <summary>
    /// What ClearRange and EditClear remove.
    /// </summary>
    public enum F1ClearTypeConstants
    {
        F1ClearDlg = 0,
        F1ClearAll = 3
    }

    /// <summary>
    /// Horizontal alignment of a cell.
    /// </summary>
    public enum F1HAlignConstants
    {
        F1HAlignGeneral = 0,
        F1HAlignLeft = 1,
        F1HAlignCenter = 2,
        F1HAlignRight = 3,
        F1HAlignJustify = 5
    }

    /// <summary>
    /// The format of one cell: font styles and horizontal alignment.
    /// </summary>
    public class F1CellFormat
    {
        public bool FontBold;
        public bool FontItalic;
        public bool FontUnderline;
        public bool FontStrikeout;
        public F1HAlignConstants AlignHorizontal;

        /// <summary>
        /// Returns a copy of this format.
        /// </summary>
        public F1CellFormat Clone()
        {
            return (F1CellFormat)MemberwiseClone();
        }
    }
}

namespace AxVCF150
{
    using VCF150;

    public delegate void DF1Events_EndEditEventHandler(object sender, DF1Events_EndEditEvent e);
    public delegate void DF1Events_MouseDownEventHandler(object sender, DF1Events_MouseDownEvent e);
    public delegate void DF1Events_MouseUpEventHandler(object sender, DF1Events_MouseUpEvent e);
    public delegate void DF1Events_KeyDownEventHandler(object sender, DF1Events_KeyDownEvent e);

    /// <summary>
    /// Raised when an edit of a cell ends.
    /// </summary>
    public class DF1Events_EndEditEvent
    {
    }

    /// <summary>
    /// A mouse press in the sheet; button is 1 for left, 2 for right.
    /// </summary>
    public class DF1Events_MouseDownEvent
    {
        public short button;

        public DF1Events_MouseDownEvent(short button)
        {
            this.button = button;
        }
    }

    /// <summary>
    /// A mouse release in the sheet.
    /// </summary>
    public class DF1Events_MouseUpEvent
    {
    }

    /// <summary>
    /// A key press in the sheet; keyCode is the Windows virtual key.
    /// </summary>
    public class DF1Events_KeyDownEvent
    {
        public int keyCode;

        public DF1Events_KeyDownEvent(int keyCode)
        {
            this.keyCode = keyCode;
        }
    }

    /// <summary>
    /// A workbook control: sheets of cells shown as a grid, edited in place. Rows and columns are
    /// 1-based, as are sheets.
    /// </summary>
    public class AxF1Book : Control, ISupportInitialize
    {
        private const string FileHeader = "F1BOOK";
        private const int HeaderHeight = 20;
        private const int RowHeaderWidth = 40;
        private const int TabHeight = 20;

        /// <summary>
        /// One cell: its text, its number when it holds one, and its format.
        /// </summary>
        private sealed class Cell
        {
            public string Text = string.Empty;
            public bool IsNumber;
            public F1CellFormat Format = new F1CellFormat();
        }

        /// <summary>
        /// One sheet: a name, its cells by row and column, and its merged ranges (X and Width as
        /// columns, Y and Height as rows).
        /// </summary>
        private sealed class SheetData
        {
            public string Name;
            public Dictionary<long, Cell> Cells = new Dictionary<long, Cell>();
            public List<Rectangle> Merged = new List<Rectangle>();
        }

        private readonly List<SheetData> sheets = new List<SheetData>();
        private int sheet = 1;
        private int row = 1;
        private int col = 1;
        private int selRow1 = 1;
        private int selCol1 = 1;
        private int selRow2 = 1;
        private int selCol2 = 1;
        private int topRow = 1;
        private int leftCol = 1;
        private short viewScale = 100;
        private bool selecting;
        private TextBox editor;
        private PageSettings pageSettings = new PageSettings();

        public event DF1Events_EndEditEventHandler EndEditEvent;
        public event DF1Events_MouseDownEventHandler MouseDownEvent;
        public event DF1Events_MouseUpEventHandler MouseUpEvent;
        public event DF1Events_KeyDownEventHandler KeyDownEvent;

        public AxF1Book()
        {
            sheets.Add(new SheetData { Name = "Sheet1" });
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        /// <summary>
        /// The ActiveX persisted state from the designer; kept and not read.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public int MaxRow
        {
            get { return 16384; }
        }

        public int MaxCol
        {
            get { return 256; }
        }

        /// <summary>
        /// The active cell's row.
        /// </summary>
        public int Row
        {
            get { return row; }
        }

        public int Col
        {
            get { return col; }
        }

        /// <summary>
        /// The 1-based number of the sheet shown and edited.
        /// </summary>
        public int Sheet
        {
            get { return sheet; }
            set
            {
                CommitEdit();
                sheet = Math.Max(1, Math.Min(value, sheets.Count));
                Invalidate();
            }
        }

        /// <summary>
        /// The number of sheets; setting it adds blank sheets at the end or drops the last ones.
        /// </summary>
        public int NumSheets
        {
            get { return sheets.Count; }
            set
            {
                int count = Math.Max(1, value);
                while (sheets.Count < count)
                {
                    sheets.Add(new SheetData { Name = "Sheet" + (sheets.Count + 1) });
                }
                while (sheets.Count > count)
                {
                    sheets.RemoveAt(sheets.Count - 1);
                }
                Sheet = sheet;
            }
        }

        /// <summary>
        /// The first row shown.
        /// </summary>
        public int TopRow
        {
            get { return topRow; }
            set
            {
                topRow = Math.Max(1, Math.Min(value, MaxRow));
                Invalidate();
            }
        }

        /// <summary>
        /// The zoom in percent.
        /// </summary>
        public short ViewScale
        {
            get { return viewScale; }
            set
            {
                viewScale = (short)Math.Max(10, Math.Min((int)value, 400));
                Invalidate();
            }
        }

        /// <summary>
        /// Stored and never read, as is ShowEditBarCellRef below: this stub draws no edit bar or
        /// cell reference box whatever the value, unlike the real control, which shows or hides its
        /// edit bar by these properties.
        /// </summary>
        public bool ShowEditBar { get; set; }

        public bool ShowEditBarCellRef { get; set; }

        /// <summary>
        /// The number of selected ranges: always one range here.
        /// </summary>
        public int SelectionCount
        {
            // Always 1, and GetSelection ignores nSelection: the stub keeps one rectangular
            // selection, while the real control can hold several ranges selected at once and
            // counts them here.
            get { return 1; }
        }

        public bool FontBold
        {
            get { return ActiveFormat().FontBold; }
            set { ApplyToSelection(f => f.FontBold = value); }
        }

        public bool FontItalic
        {
            get { return ActiveFormat().FontItalic; }
            set { ApplyToSelection(f => f.FontItalic = value); }
        }

        public bool FontUnderline
        {
            get { return ActiveFormat().FontUnderline; }
            set { ApplyToSelection(f => f.FontUnderline = value); }
        }

        public bool FontStrikeout
        {
            get { return ActiveFormat().FontStrikeout; }
            set { ApplyToSelection(f => f.FontStrikeout = value); }
        }

        public F1HAlignConstants HAlign
        {
            get { return ActiveFormat().AlignHorizontal; }
            set { ApplyToSelection(f => f.AlignHorizontal = value); }
        }

        /// <summary>
        /// The text of a cell of the current sheet; empty when the cell is empty.
        /// </summary>
        public string get_TextRC(int nRow, int nCol)
        {
            Cell cell;
            return CurrentSheet().Cells.TryGetValue(Key(nRow, nCol), out cell) ? cell.Text : string.Empty;
        }

        public void set_TextRC(int nRow, int nCol, string text)
        {
            SetText(CurrentSheet(), nRow, nCol, text, false);
        }

        /// <summary>
        /// Sets the text of a cell of the given 1-based sheet.
        /// </summary>
        public void set_TextSRC(int nSheet, int nRow, int nCol, string text)
        {
            SetText(sheets[nSheet - 1], nRow, nCol, text, false);
        }

        public void set_NumberRC(int nRow, int nCol, double number)
        {
            SetText(CurrentSheet(), nRow, nCol, number.ToString(CultureInfo.CurrentCulture), true);
        }

        /// <summary>
        /// The reference of a cell in A1 form, with '$' signs when doAbsolute is true.
        /// </summary>
        public string FormatRCNr(int nRow, int nCol, bool doAbsolute)
        {
            string dollar = doAbsolute ? "$" : string.Empty;
            return dollar + ColumnName(nCol) + dollar + nRow.ToString(CultureInfo.InvariantCulture);
        }

        public void set_SheetName(int nSheet, string name)
        {
            sheets[nSheet - 1].Name = name;
            Invalidate();
        }

        /// <summary>
        /// Inserts count blank sheets before the 1-based sheet nSheet.
        /// </summary>
        public void InsertSheets(int nSheet, int count)
        {
            int at = Math.Max(0, Math.Min(nSheet - 1, sheets.Count));
            for (int i = 0; i < count; i++)
            {
                sheets.Insert(at, new SheetData { Name = "Sheet" + (sheets.Count + 1) });
            }
            Invalidate();
        }

        /// <summary>
        /// Inserts one blank sheet before the current sheet and makes it current.
        /// </summary>
        public void EditInsertSheets()
        {
            InsertSheets(sheet, 1);
        }

        /// <summary>
        /// The corners of the selected range; only index 0 exists.
        /// </summary>
        public void GetSelection(int nSelection, out int pR1, out int pC1, out int pR2, out int pC2)
        {
            pR1 = Math.Min(selRow1, selRow2);
            pC1 = Math.Min(selCol1, selCol2);
            pR2 = Math.Max(selRow1, selRow2);
            pC2 = Math.Max(selCol1, selCol2);
        }

        /// <summary>
        /// Clears a range of the current sheet; -1 for all four corners means the whole sheet.
        /// F1ClearAll removes values and formats, the dialog kind removes values only.
        /// </summary>
        public void ClearRange(int nRow1, int nCol1, int nRow2, int nCol2, F1ClearTypeConstants clearType)
        {
            CommitEdit();
            SheetData current = CurrentSheet();
            foreach (long key in new List<long>(current.Cells.Keys))
            {
                int r = (int)(key >> 16);
                int c = (int)(key & 0xFFFF);
                if ((nRow1 == -1 || (r >= nRow1 && r <= nRow2)) && (nCol1 == -1 || (c >= nCol1 && c <= nCol2)))
                {
                    // Only F1ClearAll removes whole cells; any other kind, F1ClearDlg included,
                    // empties text and keeps formats at once, with no dialog, whereas the real
                    // control's F1ClearDlg opens its Clear dialog to let the user choose.
                    if (clearType == F1ClearTypeConstants.F1ClearAll)
                    {
                        current.Cells.Remove(key);
                    }
                    else
                    {
                        current.Cells[key].Text = string.Empty;
                        current.Cells[key].IsNumber = false;
                    }
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Clears the selection.
        /// </summary>
        public void EditClear(F1ClearTypeConstants clearType)
        {
            int r1, c1, r2, c2;
            GetSelection(0, out r1, out c1, out r2, out c2);
            ClearRange(r1, c1, r2, c2, clearType);
        }

        /// <summary>
        /// Puts the selection on the clipboard as text: cells split by tabs, rows by newlines.
        /// </summary>
        public void EditCopy()
        {
            CommitEdit();
            int r1, c1, r2, c2;
            GetSelection(0, out r1, out c1, out r2, out c2);
            StringBuilder text = new StringBuilder();
            for (int r = r1; r <= r2; r++)
            {
                for (int c = c1; c <= c2; c++)
                {
                    if (c > c1)
                    {
                        text.Append('\t');
                    }
                    text.Append(get_TextRC(r, c));
                }
                text.Append("\r\n");
            }
            Clipboard.SetText(text.ToString());
        }

        /// <summary>
        /// Deletes the selected rows, moving the rows below up.
        /// </summary>
        public void DeleteDlg()
        {
            // No dialog is shown and whole rows are always deleted, whatever columns are selected;
            // the real control's DeleteDlg asks first whether to shift cells or remove rows or
            // columns.
            CommitEdit();
            int r1, c1, r2, c2;
            GetSelection(0, out r1, out c1, out r2, out c2);
            int count = r2 - r1 + 1;
            SheetData current = CurrentSheet();
            Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
            foreach (KeyValuePair<long, Cell> pair in current.Cells)
            {
                int r = (int)(pair.Key >> 16);
                int c = (int)(pair.Key & 0xFFFF);
                if (r < r1)
                {
                    cells[pair.Key] = pair.Value;
                }
                else if (r > r2)
                {
                    cells[Key(r - count, c)] = pair.Value;
                }
            }
            current.Cells = cells;
            Invalidate();
        }

        /// <summary>
        /// Asks for a text and selects the next cell of the current sheet, after the active cell
        /// row by row, whose text contains it.
        /// </summary>
        public void FindDlg()
        {
            // A bare text prompt stands in for the real control's Find dialog; there are no search
            // options, and only cell text of the current sheet is searched.
            string text = Prompt("Find", string.Empty);
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            long best = long.MaxValue;
            long start = Key(row, col);
            long first = long.MaxValue;
            foreach (KeyValuePair<long, Cell> pair in CurrentSheet().Cells)
            {
                if (pair.Value.Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    continue;
                }
                first = Math.Min(first, pair.Key);
                if (pair.Key > start)
                {
                    best = Math.Min(best, pair.Key);
                }
            }
            long found = best != long.MaxValue ? best : first;
            if (found != long.MaxValue)
            {
                SetActiveCell((int)(found >> 16), (int)(found & 0xFFFF));
                MoveActive(0, 0, false);
            }
        }

        /// <summary>
        /// Sorts the selected rows by the selection's first column, ascending; numbers before text.
        /// </summary>
        public void SortDlg()
        {
            // No dialog: the rows are sorted at once, ascending, by the selection's first column,
            // whereas the real control's SortDlg lets the user choose the keys and the order.
            CommitEdit();
            int r1, c1, r2, c2;
            GetSelection(0, out r1, out c1, out r2, out c2);
            if (r2 <= r1)
            {
                return;
            }
            SheetData current = CurrentSheet();
            List<Dictionary<int, Cell>> rows = new List<Dictionary<int, Cell>>();
            for (int r = r1; r <= r2; r++)
            {
                Dictionary<int, Cell> line = new Dictionary<int, Cell>();
                for (int c = c1; c <= c2; c++)
                {
                    Cell cell;
                    if (current.Cells.TryGetValue(Key(r, c), out cell))
                    {
                        line[c] = cell;
                        current.Cells.Remove(Key(r, c));
                    }
                }
                rows.Add(line);
            }
            Comparison<Dictionary<int, Cell>> compare = (a, b) =>
            {
                Cell x, y;
                a.TryGetValue(c1, out x);
                b.TryGetValue(c1, out y);
                double dx = 0, dy = 0;
                bool nx = x != null && x.IsNumber && double.TryParse(x.Text, out dx);
                bool ny = y != null && y.IsNumber && double.TryParse(y.Text, out dy);
                if (nx && ny)
                {
                    return dx.CompareTo(dy);
                }
                if (nx != ny)
                {
                    return nx ? -1 : 1;
                }
                return string.Compare(x == null ? string.Empty : x.Text, y == null ? string.Empty : y.Text, StringComparison.CurrentCulture);
            };
            List<Dictionary<int, Cell>> sorted = rows.OrderBy(line => line, Comparer<Dictionary<int, Cell>>.Create(compare)).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                foreach (KeyValuePair<int, Cell> pair in sorted[i])
                {
                    current.Cells[Key(r1 + i, pair.Key)] = pair.Value;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Shows the page setup dialog for printing the sheet.
        /// </summary>
        public void FilePageSetupDlg()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.PageSettings = pageSettings;
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Prints the used cells of the current sheet as a grid of text, after the print dialog when
        /// bShowDialog is true.
        /// </summary>
        public void FilePrintEx(bool bShowDialog, bool bPrintWorkbook)
        {
            // bPrintWorkbook is ignored, so only the current sheet prints, as a plain grid of
            // 80-point columns with no cell formats or merges; the real control prints every sheet
            // when it is true.
            CommitEdit();
            using (PrintDocument document = new PrintDocument())
            {
                document.DefaultPageSettings = pageSettings;
                if (bShowDialog)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = document;
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                int lastRow, lastCol;
                UsedExtent(CurrentSheet(), out lastRow, out lastCol);
                int nextRow = 1;
                document.PrintPage += (sender, e) =>
                {
                    // Laid out in points: Mono's printer graphics places and fits text in points
                    // whatever the page unit, so text in another unit misses or leaves its cell.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    RectangleF margins = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
                    float lineHeight = Font.GetHeight(e.Graphics) + 4;
                    float y = margins.Top;
                    for (; nextRow <= lastRow && y + lineHeight <= margins.Bottom; nextRow++)
                    {
                        float x = margins.Left;
                        for (int c = 1; c <= lastCol && x < margins.Right; c++)
                        {
                            e.Graphics.DrawRectangle(Pens.Gray, x, y, 80, lineHeight);
                            e.Graphics.DrawString(get_TextRC(nextRow, c), Font, Brushes.Black, new RectangleF(x + 2, y + 2, 76, lineHeight - 2));
                            x += 80;
                        }
                        y += lineHeight;
                    }
                    e.HasMorePages = nextRow <= lastRow;
                };
                document.Print();
            }
        }

        /// <summary>
        /// Shows a font dialog and applies its styles to the selection.
        /// </summary>
        public void FormatCellsDlg(int nPages)
        {
            // nPages is ignored and only font styles can be changed, through a plain font dialog;
            // the real control's Format Cells dialog also has other pages, such as alignment and
            // borders.
            F1CellFormat format = ActiveFormat();
            FontStyle style = (format.FontBold ? FontStyle.Bold : 0) | (format.FontItalic ? FontStyle.Italic : 0) |
                (format.FontUnderline ? FontStyle.Underline : 0) | (format.FontStrikeout ? FontStyle.Strikeout : 0);
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = new Font(Font, style);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Font font = dialog.Font;
                    ApplyToSelection(f =>
                    {
                        f.FontBold = font.Bold;
                        f.FontItalic = font.Italic;
                        f.FontUnderline = font.Underline;
                        f.FontStrikeout = font.Strikeout;
                    });
                }
            }
        }

        /// <summary>
        /// Asks for the current sheet's name.
        /// </summary>
        public void FormatSheetDlg(int nPages, bool bDesignerMode)
        {
            string name = Prompt("Sheet", CurrentSheet().Name);
            if (!string.IsNullOrEmpty(name))
            {
                set_SheetName(sheet, name);
            }
        }

        /// <summary>
        /// A copy of the active cell's format.
        /// </summary>
        public F1CellFormat GetCellFormat()
        {
            return ActiveFormat().Clone();
        }

        /// <summary>
        /// Gives every selected cell a copy of the format.
        /// </summary>
        public void SetCellFormat(F1CellFormat format)
        {
            ApplyToSelection(f =>
            {
                f.FontBold = format.FontBold;
                f.FontItalic = format.FontItalic;
                f.FontUnderline = format.FontUnderline;
                f.FontStrikeout = format.FontStrikeout;
                f.AlignHorizontal = format.AlignHorizontal;
            });
        }

        /// <summary>
        /// Whether the selection is one merged range. Setting it splits the merged ranges the
        /// selection touches and, when true, merges the selection into one cell that shows the text
        /// of its top left cell.
        /// </summary>
        public bool MergeCells
        {
            get { return CurrentSheet().Merged.Contains(SelectionRange()); }
            set
            {
                CommitEdit();
                Rectangle range = SelectionRange();
                CurrentSheet().Merged.RemoveAll(m => m.IntersectsWith(range));
                if (value && (range.Width > 1 || range.Height > 1))
                {
                    CurrentSheet().Merged.Add(range);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// The number of selected drawing objects: none.
        /// </summary>
        public int ObjGetSelectionCount()
        {
            // Always 0, as this stub has no drawing objects; the real control counts the graphic
            // objects selected on the sheet.
            return 0;
        }

        /// <summary>
        /// Replaces the workbook with the one in the file written by WriteEx. A file of another
        /// kind fails with a COMException, as the control reports a file it cannot read.
        /// </summary>
        public void ReadEx(string pathName)
        {
            // Only the tab-separated text that WriteEx makes can be read; a real Formula One or
            // Excel file fails the header check and throws, where the real control would load it.
            CommitEdit();
            string[] lines = File.ReadAllLines(pathName, Encoding.UTF8);
            if (lines.Length == 0 || !lines[0].StartsWith(FileHeader + "\t", StringComparison.Ordinal))
            {
                throw new COMException("The file is not a workbook: " + pathName);
            }
            List<SheetData> read = new List<SheetData>();
            foreach (string line in lines)
            {
                string[] parts = line.Split('\t');
                if (parts[0] == "S" && parts.Length >= 2)
                {
                    read.Add(new SheetData { Name = Unescape(parts[1]) });
                }
                else if (parts[0] == "M" && parts.Length >= 5 && read.Count > 0)
                {
                    int[] corners = parts.Skip(1).Take(4).Select(part => int.Parse(part, CultureInfo.InvariantCulture)).ToArray();
                    read[read.Count - 1].Merged.Add(Rectangle.FromLTRB(corners[1], corners[0], corners[3] + 1, corners[2] + 1));
                }
                else if (parts[0] == "C" && parts.Length >= 6 && read.Count > 0)
                {
                    int flags = int.Parse(parts[3], CultureInfo.InvariantCulture);
                    Cell cell = new Cell();
                    cell.IsNumber = (flags & 1) != 0;
                    cell.Format.FontBold = (flags & 2) != 0;
                    cell.Format.FontItalic = (flags & 4) != 0;
                    cell.Format.FontUnderline = (flags & 8) != 0;
                    cell.Format.FontStrikeout = (flags & 16) != 0;
                    cell.Format.AlignHorizontal = (F1HAlignConstants)int.Parse(parts[4], CultureInfo.InvariantCulture);
                    cell.Text = Unescape(parts[5]);
                    read[read.Count - 1].Cells[Key(int.Parse(parts[1], CultureInfo.InvariantCulture), int.Parse(parts[2], CultureInfo.InvariantCulture))] = cell;
                }
            }
            if (read.Count == 0)
            {
                read.Add(new SheetData { Name = "Sheet1" });
            }
            sheets.Clear();
            sheets.AddRange(read);
            sheet = 1;
            SetActiveCell(1, 1);
            topRow = 1;
            leftCol = 1;
            Invalidate();
        }

        /// <summary>
        /// Writes the workbook to a file: one line per sheet, per cell that holds text or a format,
        /// and per merged range. The file type is named in the first line; the content is the same
        /// for each.
        /// </summary>
        public void WriteEx(string pathName, F1FileTypeConstants fileType)
        {
            CommitEdit();
            StringBuilder text = new StringBuilder();
            // The file type only goes into this header line: F1FileExcel5 gives the same plain
            // text as any other type, not the Excel workbook the real control writes, so other
            // programs cannot open the file as one.
            text.Append(FileHeader).Append('\t').Append(fileType.ToString()).Append('\n');
            foreach (SheetData item in sheets)
            {
                text.Append("S\t").Append(Escape(item.Name)).Append('\n');
                List<long> keys = new List<long>(item.Cells.Keys);
                keys.Sort();
                foreach (long key in keys)
                {
                    Cell cell = item.Cells[key];
                    int flags = (cell.IsNumber ? 1 : 0) | (cell.Format.FontBold ? 2 : 0) | (cell.Format.FontItalic ? 4 : 0) |
                        (cell.Format.FontUnderline ? 8 : 0) | (cell.Format.FontStrikeout ? 16 : 0);
                    text.Append("C\t").Append(key >> 16).Append('\t').Append(key & 0xFFFF).Append('\t')
                        .Append(flags).Append('\t').Append((int)cell.Format.AlignHorizontal).Append('\t')
                        .Append(Escape(cell.Text)).Append('\n');
                }
                foreach (Rectangle m in item.Merged)
                {
                    text.Append("M\t").Append(m.Top).Append('\t').Append(m.Left).Append('\t').Append(m.Bottom - 1).Append('\t').Append(m.Right - 1).Append('\n');
                }
            }
            File.WriteAllText(pathName, text.ToString(), new UTF8Encoding(false));
        }

        private static long Key(int nRow, int nCol)
        {
            return ((long)nRow << 16) | (uint)nCol;
        }

        private static string ColumnName(int nCol)
        {
            string name = string.Empty;
            while (nCol > 0)
            {
                nCol--;
                name = (char)('A' + nCol % 26) + name;
                nCol /= 26;
            }
            return name;
        }

        private static string Escape(string text)
        {
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string text)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    result.Append(next == 't' ? '\t' : next == 'r' ? '\r' : next == 'n' ? '\n' : next);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        private static void UsedExtent(SheetData item, out int lastRow, out int lastCol)
        {
            lastRow = 0;
            lastCol = 0;
            foreach (KeyValuePair<long, Cell> pair in item.Cells)
            {
                if (pair.Value.Text.Length > 0)
                {
                    lastRow = Math.Max(lastRow, (int)(pair.Key >> 16));
                    lastCol = Math.Max(lastCol, (int)(pair.Key & 0xFFFF));
                }
            }
        }

        private SheetData CurrentSheet()
        {
            return sheets[sheet - 1];
        }

        private void SetText(SheetData target, int nRow, int nCol, string text, bool isNumber)
        {
            Cell cell;
            if (!target.Cells.TryGetValue(Key(nRow, nCol), out cell))
            {
                cell = new Cell();
                target.Cells[Key(nRow, nCol)] = cell;
            }
            cell.Text = text ?? string.Empty;
            cell.IsNumber = isNumber;
            Invalidate();
        }

        private F1CellFormat ActiveFormat()
        {
            Cell cell;
            return CurrentSheet().Cells.TryGetValue(Key(row, col), out cell) ? cell.Format : new F1CellFormat();
        }

        private void ApplyToSelection(Action<F1CellFormat> change)
        {
            int r1, c1, r2, c2;
            GetSelection(0, out r1, out c1, out r2, out c2);
            SheetData current = CurrentSheet();
            for (int r = r1; r <= r2; r++)
            {
                for (int c = c1; c <= c2; c++)
                {
                    Cell cell;
                    if (!current.Cells.TryGetValue(Key(r, c), out cell))
                    {
                        cell = new Cell();
                        current.Cells[Key(r, c)] = cell;
                    }
                    change(cell.Format);
                }
            }
            Invalidate();
        }

        /// <summary>
        /// The selection as a range: X and Width are columns, Y and Height rows.
        /// </summary>
        private Rectangle SelectionRange()
        {
            int r1, c1, r2, c2;
            GetSelection(0, out r1, out c1, out r2, out c2);
            return Rectangle.FromLTRB(c1, r1, c2 + 1, r2 + 1);
        }

        private void SetActiveCell(int nRow, int nCol)
        {
            CommitEdit();
            row = selRow1 = selRow2 = Math.Max(1, Math.Min(nRow, MaxRow));
            col = selCol1 = selCol2 = Math.Max(1, Math.Min(nCol, MaxCol));
            Invalidate();
        }

        private static string Prompt(string title, string value)
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox { Text = value, Dock = DockStyle.Top };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Text = title;
                form.ClientSize = new Size(240, 56);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(box);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }

        private int CellWidth
        {
            get { return 72 * viewScale / 100; }
        }

        private int CellHeight
        {
            get { return 18 * viewScale / 100; }
        }

        private Rectangle CellBounds(int nRow, int nCol)
        {
            return new Rectangle(RowHeaderWidth + (nCol - leftCol) * CellWidth, HeaderHeight + (nRow - topRow) * CellHeight, CellWidth, CellHeight);
        }

        private bool HitCell(Point point, out int nRow, out int nCol)
        {
            nRow = topRow + (point.Y - HeaderHeight) / Math.Max(1, CellHeight);
            nCol = leftCol + (point.X - RowHeaderWidth) / Math.Max(1, CellWidth);
            return point.X >= RowHeaderWidth && point.Y >= HeaderHeight && point.Y < Height - TabHeight;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int r1, c1, r2, c2;
            GetSelection(0, out r1, out c1, out r2, out c2);
            using (Font font = new Font(Font.FontFamily, Font.Size * viewScale / 100f))
            {
                int lastCol = leftCol + (Width - RowHeaderWidth) / Math.Max(1, CellWidth);
                int lastRow = topRow + (Height - HeaderHeight - TabHeight) / Math.Max(1, CellHeight);
                g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
                g.FillRectangle(SystemBrushes.Control, 0, 0, RowHeaderWidth, Height);
                for (int c = leftCol; c <= lastCol; c++)
                {
                    Rectangle bounds = CellBounds(topRow, c);
                    TextRenderer.DrawText(g, ColumnName(c), Font, new Rectangle(bounds.X, 0, bounds.Width, HeaderHeight), ForeColor);
                }
                for (int r = topRow; r <= lastRow; r++)
                {
                    Rectangle rowBounds = CellBounds(r, leftCol);
                    TextRenderer.DrawText(g, r.ToString(CultureInfo.InvariantCulture), Font, new Rectangle(0, rowBounds.Y, RowHeaderWidth, rowBounds.Height), ForeColor);
                    for (int c = leftCol; c <= lastCol; c++)
                    {
                        Rectangle bounds = CellBounds(r, c);
                        // A merged range is drawn as its top left cell stretched over the range.
                        Rectangle merged = CurrentSheet().Merged.Find(m => m.Contains(c, r));
                        if (!merged.IsEmpty)
                        {
                            if (merged.X != c || merged.Y != r)
                            {
                                continue;
                            }
                            bounds = Rectangle.Union(bounds, CellBounds(merged.Bottom - 1, merged.Right - 1));
                        }
                        if (r >= r1 && r <= r2 && c >= c1 && c <= c2)
                        {
                            g.FillRectangle(Brushes.LightSteelBlue, bounds);
                        }
                        g.DrawRectangle(Pens.LightGray, bounds);
                        Cell cell;
                        if (CurrentSheet().Cells.TryGetValue(Key(r, c), out cell) && cell.Text.Length > 0)
                        {
                            FontStyle style = (cell.Format.FontBold ? FontStyle.Bold : 0) | (cell.Format.FontItalic ? FontStyle.Italic : 0) |
                                (cell.Format.FontUnderline ? FontStyle.Underline : 0) | (cell.Format.FontStrikeout ? FontStyle.Strikeout : 0);
                            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                            F1HAlignConstants align = cell.Format.AlignHorizontal;
                            if (align == F1HAlignConstants.F1HAlignCenter)
                            {
                                flags |= TextFormatFlags.HorizontalCenter;
                            }
                            else if (align == F1HAlignConstants.F1HAlignRight || (align == F1HAlignConstants.F1HAlignGeneral && cell.IsNumber))
                            {
                                flags |= TextFormatFlags.Right;
                            }
                            using (Font cellFont = new Font(font, style))
                            {
                                TextRenderer.DrawText(g, cell.Text, cellFont, bounds, ForeColor, flags);
                            }
                        }
                    }
                }
                Rectangle active = CellBounds(row, col);
                g.DrawRectangle(Pens.Black, active.X, active.Y, active.Width - 1, active.Height - 1);
            }
            int x = RowHeaderWidth;
            for (int i = 0; i < sheets.Count; i++)
            {
                Size size = TextRenderer.MeasureText(sheets[i].Name, Font);
                Rectangle tab = new Rectangle(x, Height - TabHeight, size.Width + 12, TabHeight - 1);
                g.FillRectangle(i + 1 == sheet ? SystemBrushes.Window : SystemBrushes.Control, tab);
                g.DrawRectangle(SystemPens.ControlDark, tab);
                TextRenderer.DrawText(g, sheets[i].Name, Font, tab, ForeColor);
                x += tab.Width;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int nRow, nCol;
            if (e.Y >= Height - TabHeight)
            {
                int x = RowHeaderWidth;
                for (int i = 0; i < sheets.Count; i++)
                {
                    int width = TextRenderer.MeasureText(sheets[i].Name, Font).Width + 12;
                    if (e.X >= x && e.X < x + width)
                    {
                        Sheet = i + 1;
                    }
                    x += width;
                }
            }
            else if (HitCell(e.Location, out nRow, out nCol))
            {
                if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Shift) != 0)
                {
                    selRow2 = nRow;
                    selCol2 = nCol;
                    Invalidate();
                }
                else if (e.Button == MouseButtons.Left || nRow < Math.Min(selRow1, selRow2) || nRow > Math.Max(selRow1, selRow2) ||
                    nCol < Math.Min(selCol1, selCol2) || nCol > Math.Max(selCol1, selCol2))
                {
                    SetActiveCell(nRow, nCol);
                }
                selecting = e.Button == MouseButtons.Left;
            }
            if (MouseDownEvent != null)
            {
                MouseDownEvent(this, new DF1Events_MouseDownEvent(ButtonNumber(e.Button)));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int nRow, nCol;
            if (selecting && HitCell(e.Location, out nRow, out nCol) && (nRow != selRow2 || nCol != selCol2))
            {
                selRow2 = Math.Max(1, nRow);
                selCol2 = Math.Max(1, nCol);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            selecting = false;
            if (MouseUpEvent != null)
            {
                MouseUpEvent(this, new DF1Events_MouseUpEvent());
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            BeginEdit(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            TopRow = topRow - e.Delta / 40;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & ~Keys.Shift) == Keys.Up || (keyData & ~Keys.Shift) == Keys.Down ||
                (keyData & ~Keys.Shift) == Keys.Left || (keyData & ~Keys.Shift) == Keys.Right || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Typed characters belong to the sheet (they start an edit), not to the form's mnemonics.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (KeyDownEvent != null)
            {
                KeyDownEvent(this, new DF1Events_KeyDownEvent((int)e.KeyCode));
            }
            switch (e.KeyCode)
            {
                case Keys.Up: MoveActive(-1, 0, e.Shift); break;
                case Keys.Down: case Keys.Enter: MoveActive(1, 0, e.Shift); break;
                case Keys.Left: MoveActive(0, -1, e.Shift); break;
                case Keys.Right: case Keys.Tab: MoveActive(0, 1, e.Shift); break;
                case Keys.PageDown: TopRow = topRow + 10; break;
                case Keys.PageUp: TopRow = topRow - 10; break;
                case Keys.F2: BeginEdit(null); break;
                case Keys.Delete: EditClear(F1ClearTypeConstants.F1ClearDlg); break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar))
            {
                BeginEdit(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        private static short ButtonNumber(MouseButtons button)
        {
            return (short)(button == MouseButtons.Left ? 1 : button == MouseButtons.Right ? 2 : button == MouseButtons.Middle ? 4 : 0);
        }

        private void MoveActive(int dRow, int dCol, bool extend)
        {
            if (extend)
            {
                selRow2 = Math.Max(1, Math.Min(selRow2 + dRow, MaxRow));
                selCol2 = Math.Max(1, Math.Min(selCol2 + dCol, MaxCol));
                Invalidate();
                return;
            }
            SetActiveCell(row + dRow, col + dCol);
            int visibleRows = Math.Max(1, (Height - HeaderHeight - TabHeight) / Math.Max(1, CellHeight));
            if (row < topRow)
            {
                TopRow = row;
            }
            else if (row >= topRow + visibleRows)
            {
                TopRow = row - visibleRows + 1;
            }
        }

        private void BeginEdit(string start)
        {
            if (editor != null)
            {
                return;
            }
            editor = new TextBox();
            editor.Bounds = CellBounds(row, col);
            editor.Text = start ?? get_TextRC(row, col);
            editor.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    CommitEdit();
                    MoveActive(1, 0, false);
                    Focus();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    CloseEditor();
                    Focus();
                }
            };
            editor.Leave += (sender, e) => CommitEdit();
            Controls.Add(editor);
            editor.Focus();
            editor.Select(editor.TextLength, 0);
            BeginInvoke(new Action(() =>
            {
                if (editor != null)
                {
                    editor.Select(editor.TextLength, 0);
                }
            }));
        }

        /// <summary>
        /// Ends an open edit: the text goes into the active cell, a number when it parses as one,
        /// and EndEditEvent is raised.
        /// </summary>
        private void CommitEdit()
        {
            if (editor == null)
            {
                return;
            }
            string text = editor.Text;
            CloseEditor();
            double number;
            // Text that parses as a number is stored as a number, and anything else as plain text;
            // nothing is evaluated, so an entry such as =1+2 stays text, where the real control
            // would take it as a formula and show its result.
            SetText(CurrentSheet(), row, col, text, double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number));
            if (EndEditEvent != null)
            {
                EndEditEvent(this, new DF1Events_EndEditEvent());
            }
        }

        private void CloseEditor()
        {
            TextBox box = editor;
            editor = null;
            if (box.Focused)
            {
                Focus();
            }
            Controls.Remove(box);
            box.Dispose();
        }
    }
}
