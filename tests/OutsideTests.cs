/*
 * Exercises the program's own code paths that depend on the outside components: a sheet export and
 * import round trip through SpreadsheetForm, the main window's zoom handler, TableDialog2's row
 * and cell commands on the notes editor's mshtml document, and ChartExporter.RenderPdf. The window
 * tests share WithMainForm, which runs each job on an STA thread through Ui.Run, opens a new
 * document with Ui.Open and closes every window afterwards. Private members are reached by
 * reflection through Ui.Field and Ui.Call.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using mshtml;
using Xunit;
using static Ui;

/// <summary>
/// The jobs that rest on the outside pieces in stubs/: the node's sheet and notes, the sheet
/// export, the zoom, the notes editor's table commands and the chart's PDF export, each through
/// the program's own code.
/// </summary>
public class OutsideTests
{
    /// <summary>
    /// The notes editor is the main window's private formulaBar field.
    /// </summary>
    private static HtmlEditor Notes(MainForm form)
    {
        return (HtmlEditor)Field(form, "formulaBar");
    }

    /// <summary>
    /// Runs the job on its own STA thread with a main window opened as the program opens one
    /// (MessageHelper.OpenWindow under a startup form), closing the window afterwards.
    /// </summary>
    private static void WithMainForm(Action<MainForm> job)
    {
        // Passing false means errors raised in window events do not fail the job; only the job's
        // own exceptions and assertions do.
        Run(() => job(Open(string.Empty)), CloseAll, false);
    }

    [Fact]
    public void TreeExportedToSheetFile_ReadsBackAsTable()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
        DataTable table = new DataTable();
        table.Columns.Add("Name");
        table.Columns.Add("Parent");
        table.Rows.Add("Boss", string.Empty);
        table.Rows.Add("Clerk", "Boss");
        using (SpreadsheetForm form = new SpreadsheetForm())
        {
            // Two data rows go out and are read back as two rows of two columns, with Clerk and
            // its parent in column order.
            form.ExportTable(path, ref table);
            DataTable read;
            form.ImportTable(path, out read);

            Assert.Equal(2, read.Columns.Count);
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal("Clerk", read.Rows[1][0]);
            Assert.Equal("Boss", read.Rows[1][1]);
        }
        File.Delete(path);
    }

    [Fact]
    public void ZoomChoice_SetsTheSheetScale()
    {
        WithMainForm(form =>
        {
            // The handler is called directly with an item whose text is "150", so the value comes
            // from the item's text.
            Call(form, "zoomDropDown_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem("150")));
            Assert.Equal((short)150, ((AxVCF150.AxF1Book)Field(form, "book")).ViewScale);
        });
    }

    [Fact]
    public void TableRowsAndCells_InsertedIntoTheNotesDocument()
    {
        WithMainForm(form =>
        {
            Notes(form).SetHtmlContent("<table border=\"1\"><tr><td>a</td><td>b</td></tr><tr><td>c</td><td>d</td></tr></table>");
            IHTMLElementCollection all = Notes(form).GetHtmlDocument().all;
            IHTMLTable table = null;
            for (int i = 0; i < all.length; i++)
            {
                // The item call passes i as both the name and the index; the loop keeps the last
                // TABLE it meets, and this document holds only one.
                IHTMLElement element = (IHTMLElement)all.item(i, i);
                if (element.tagName == "TABLE")
                {
                    table = (IHTMLTable)element;
                }
            }

            // Two rows become three: the new row sits at index 1 and c/d moves to index 2.
            // AppendCells then gives every row one more cell, so each row ends with three.
            IHTMLTableRow row = TableDialog2.InsertRows(table, 1, 1);
            TableDialog2.AppendCells(table, 1);

            Assert.Equal(3, table.rows.length);
            Assert.Equal(1, row.rowIndex);
            Assert.Equal(3, row.cells.length);
            Assert.Equal(3, ((IHTMLTableRow)table.rows.item(2, 2)).cells.length);
            // The old cells c and d stay side by side, so the appended cell goes after them.
            Assert.Contains("<td>c</td><td>d</td>", Notes(form).GetHtmlContent());
        });
    }

    [Fact]
    public void ChartPdfExport_WritesOnePageHoldingTheImage()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
        ZenviZo.Hierarchy.ChartExportOptions options = new ZenviZo.Hierarchy.ChartExportOptions();
        options.FilePath = path;
        options.ExportFormat = ZenviZo.Hierarchy.ChartExportType.pdf;
        options.Width = 400;
        options.Height = 300;
        Type exporter = typeof(MainForm).Assembly.GetType("ChartExporter");
        using (Bitmap chart = new Bitmap(400, 300))
        {
            // ChartExporter is looked up by name and its static RenderPdf is called with the
            // options and a blank 400×300 bitmap.
            exporter.GetMethod("RenderPdf").Invoke(null, new object[] { options, chart });
        }

        string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(path));
        File.Delete(path);
        Assert.StartsWith("%PDF-", pdf);
        Assert.Matches(@"/Subtype\s*/Image", pdf);
        // The \b keeps /Type /Pages from matching, so exactly one page object must exist.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(pdf, @"/Type\s*/Page\b"));
        Assert.EndsWith("%%EOF\n", pdf);
    }
}
