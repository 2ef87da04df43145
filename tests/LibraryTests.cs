/*
 * Drives HierarchyWin's data loaders (XML content, CSV text and files, ODBC databases, DataTables,
 * arrays and linked tables) and its image export, then checks the tree in hpDataNodeCollection or
 * the saved XML in hpDataXml. Each test builds its own chart in a using block. Any file it writes
 * goes under a Guid-based temporary name and is removed in a finally block. A loader that succeeds
 * returns an empty string; one that fails returns a message such as "Empty input DataTable!" or
 * one starting "Error loading photo".
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenviZo.Hierarchy;

/// <summary>
/// The chart library's loading, enum parsing and export format jobs, through HierarchyWin's
/// data and tools objects.
/// </summary>
public class LibraryTests
{
    /// <summary>
    /// The root of the loaded tree, asserting there is exactly one.
    /// </summary>
    private static TreeNode SingleRoot(HierarchyWin chart)
    {
        // If the load produced no root or several roots, the test fails here, before the indexer
        // below runs.
        Assert.Equal(1, chart.hpDataNodeCollection.Count);
        return chart.hpDataNodeCollection[0];
    }

    [Fact]
    public void XmlContentLoadsNestedElements()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            // Each Element becomes a node: Text goes to the node's Text, ID to its Name and Tag to
            // its Tag, and an Element inside another becomes its child.
            string xml = "<HierarchyChart><ZenviZo_Hierarchy_Win_License>"
                + "<Element Text=\"Boss\" ID=\"boss\"><Element Text=\"Aide\" ID=\"aide\" Tag=\"t1\" /></Element>"
                + "</ZenviZo_Hierarchy_Win_License></HierarchyChart>";

            Assert.Equal(string.Empty, chart.hpcData.LoadFromXmlContent(xml));

            TreeNode root = SingleRoot(chart);
            Assert.Equal("Boss", root.Text);
            Assert.Equal("aide", root.Nodes[0].Name);
            Assert.Equal("t1", root.Nodes[0].Tag);
        }
    }

    [Fact]
    public void CsvContentLoadsRowsUnderTheirParents()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            string nl = Environment.NewLine;
            // The header row comes first. Row 1 has an empty parent and becomes the root, and rows
            // 2 and 3 name 1 as their parent; the last cell holds the ';' that is passed to the
            // loader below.
            string csv = "id,parent,text" + nl + "1,,Root" + nl + "2,1,Left" + nl + "3,1,Right;x" + nl;

            Assert.Equal(string.Empty, chart.hpcData.LoadFromCsvContent(csv, ";"));

            TreeNode root = SingleRoot(chart);
            Assert.Equal("Root", root.Text);
            Assert.Equal(2, root.Nodes.Count);
            // The comma string in a cell is turned back into a comma.
            Assert.Equal("Right,x", root.Nodes[1].Text);
        }
    }

    [Fact]
    public void CsvFileLoadsEveryRow()
    {
        // The "N" format gives 32 hex digits with no hyphens, so each run writes a file of its
        // own.
        string path = Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".csv");
        File.WriteAllLines(path, new[] { "id,parent,text", "1,,Root", "2,1,Left", "3,1,Right" });
        try
        {
            using (HierarchyWin chart = new HierarchyWin())
            {
                // The second argument is the in-cell comma text; no cell in this file contains it,
                // so the rows load as written.
                Assert.Equal(string.Empty, chart.hpcData.LoadFromCsvFile(path, ","));
                Assert.Equal("Right", SingleRoot(chart).Nodes[1].Text);
            }
        }
        finally
        {
            // This runs even when an assertion above throws, so the temporary file does not
            // outlive a failed run.
            File.Delete(path);
        }
    }

    /// <summary>
    /// An ODBC connection string to a new SQLite file with the table staff (id, parent, name):
    /// Root, and Left and Right under it.
    /// </summary>
    private static string StaffDatabase()
    {
        // Needs a SQLite ODBC driver registered as SQLite3. SQLite creates the database file on
        // first open, and each call makes a new file, so tests never share rows.
        string connection = "Driver=SQLite3;Database=" + Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".db");
        using (OdbcConnection db = new OdbcConnection(connection))
        {
            db.Open();
            new OdbcCommand("create table staff (id text, parent text, name text)", db).ExecuteNonQuery();
            // The root row stores an empty string as its parent, not NULL.
            foreach (string[] row in new[] { new[] { "1", "", "Root" }, new[] { "2", "1", "Left" }, new[] { "3", "1", "Right" } })
            {
                // A fresh command for each row keeps the three parameters from piling up; ODBC
                // binds '?' markers by position, so only the order of AddWithValue calls matters.
                OdbcCommand insert = new OdbcCommand("insert into staff values (?, ?, ?)", db);
                foreach (string value in row)
                {
                    insert.Parameters.AddWithValue("?", value);
                }
                insert.ExecuteNonQuery();
            }
        }
        // The connection has closed by now; the loader opens its own from this string.
        return connection;
    }

    [Fact]
    public void DatabaseTableLoadsThroughAConnectionString()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            // The arguments are the connection string, Odbc, the table, then the id, parent and
            // text columns. The result must be Root with Left and Right under it.
            Assert.Equal(string.Empty, chart.hpcData.LoadFromDatabase(StaffDatabase(), DBMSType.Odbc, "staff", "id", "parent", "name", string.Empty, string.Empty));
            Assert.Equal(2, SingleRoot(chart).Nodes.Count);
        }
    }

    [Fact]
    public void DatabaseWhereConditionKeepsOnlyTheRowsItNames()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            // This overload takes the column list and a where condition. "id <> '3'" drops Right,
            // and Single fails unless Left is the only child left.
            Assert.Equal(string.Empty, chart.hpcData.LoadFromDatabase(StaffDatabase(), DBMSType.Odbc, "staff", new[] { "id", "parent", "name" }, "id <> '3'"));
            Assert.Equal("Left", SingleRoot(chart).Nodes.Cast<TreeNode>().Single().Text);
        }
    }

    [Fact]
    public void DataTableWithNumericParentIdsTakesZeroAsRoot()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("parent", typeof(int));
            table.Columns.Add("text", typeof(string));
            // Parent 0 matches no row, so Root is taken as the top; the chain 1→2→3 puts
            // Grandchild two levels down.
            table.Rows.Add(1, 0, "Root");
            table.Rows.Add(2, 1, "Child");
            table.Rows.Add(3, 2, "Grandchild");

            Assert.Equal(string.Empty, chart.hpcData.LoadFromDataTable(ref table));

            TreeNode root = SingleRoot(chart);
            Assert.Equal("Grandchild", root.Nodes[0].Nodes[0].Text);
        }
    }

    [Fact]
    public void EmptyDataTableIsRefusedAndKeepsTheTree()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            // An array load first gives the chart a tree, so the test can check that a refused
            // DataTable leaves it in place.
            string[][] rows = { new[] { "1", "", "Kept" } };
            chart.hpcData.LoadFromArray(ref rows);
            DataTable table = new DataTable();
            table.Columns.Add("id");
            table.Columns.Add("parent");
            table.Columns.Add("text");

            // The table has columns but no rows, which the loader refuses with this message before
            // touching the tree.
            Assert.Equal("Empty input DataTable!", chart.hpcData.LoadFromDataTable(ref table));
            Assert.Equal("Kept", SingleRoot(chart).Text);
        }
    }

    [Fact]
    public void XmlPhotoSpecificationIsParsedIgnoringCase()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            // The runat element's HierarchyChart.LIC attribute holds the photo setting, given here
            // in lower case.
            string xml = "<HierarchyChart><runat HierarchyChart.LIC=\"bykeyname\" /><ZenviZo_Hierarchy_Win_License>"
                + "<Element Text=\"A\" ID=\"a\" /></ZenviZo_Hierarchy_Win_License></HierarchyChart>";

            chart.hpcData.LoadFromXmlContent(xml);

            Assert.Equal(PhotoSpecificationType.ByKeyName, chart.hpcData.PhotoSpecification);
            // The setting is written back under the same attribute, so a save and load keep it.
            Assert.Contains("HierarchyChart.LIC=\"ByKeyName\"", chart.hpDataXml);
        }
    }

    /// <summary>
    /// An XML configuration that names photos by file name in a relative folder, while the chart
    /// has one common photo: the photo loads from that folder, and a save writes it for its node
    /// alone.
    /// </summary>
    [Fact]
    public void XmlFilePhotosLoadFromTheConfiguredFolderAndSaveWithTheirNodeOnly()
    {
        // The folder is relative, and the chart resolves it against the program's base directory.
        string folder = "libtest-" + Guid.NewGuid().ToString("N");
        // The chart puts a relative folder straight after the program's folder and a backslash
        // after that. Mono's file check reads the backslash as a separator (MONO_IOMAP) and its
        // image loader as a character of the name, so the photo stands under both paths.
        string path = AppDomain.CurrentDomain.BaseDirectory + folder;
        Directory.CreateDirectory(path);
        try
        {
            using (Bitmap photo = new Bitmap(4, 4))
            {
                photo.Save(Path.Combine(path, "a.png"), ImageFormat.Png);
                // The same 4×4 bitmap is written a second time, under the name the chart builds
                // with a backslash.
                photo.Save(path + "\\a.png", ImageFormat.Png);
            }
            using (HierarchyWin chart = new HierarchyWin())
            {
                // Server names the photo folder and ByFileName makes Image an ordinary file name;
                // B's empty Image leaves it to the chart's common photo.
                string xml = "<HierarchyChart><runat Server=\"" + folder + "\" HierarchyChart.LIC=\"ByFileName\" /><ZenviZo_Hierarchy_Win_License>"
                    + "<Element Text=\"A\" ID=\"a\" Image=\"a.png\" /><Element Text=\"B\" ID=\"b\" Image=\"\" /></ZenviZo_Hierarchy_Win_License></HierarchyChart>";

                Assert.Equal(string.Empty, chart.hpcData.LoadFromXmlContent(xml));

                // Index 0 on the first root shows that a.png was found and loaded into the chart's
                // images.
                Assert.Equal(0, chart.hpDataNodeCollection[0].ImageIndex);
                Assert.Contains("ID=\"a\" Expanded=\"false\" Image=\"a.png\"", chart.hpDataXml);
                // B keeps an empty Image in the saved XML, so the common photo is not written into
                // its element.
                Assert.Contains("ID=\"b\" Expanded=\"false\" Image=\"\"", chart.hpDataXml);
            }
        }
        finally
        {
            Directory.Delete(path, true);
            // The backslash-named file is deleted on its own after the folder.
            File.Delete(path + "\\a.png");
        }
    }

    /// <summary>
    /// Both array loaders report a row the table load refuses: a photo index that is no number.
    /// </summary>
    [Fact]
    public void ArrayLoadsReportAFailedTableLoad()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            // With ByImageIndex, the sixth column is read as a photo index, and "x" cannot be
            // parsed as one.
            chart.hpcData.PhotoSpecification = PhotoSpecificationType.ByImageIndex;
            string[][] jagged = { new[] { "1", "", "Root", "root", "tip", "x" } };
            string[,] square = { { "1", "", "Root", "root", "tip", "x" } };

            // The jagged and the rectangular overloads both hand back the table load's error text
            // instead of swallowing it.
            Assert.StartsWith("Error loading photo", chart.hpcData.LoadFromArray(ref jagged));
            Assert.StartsWith("Error loading photo", chart.hpcData.LoadFromArray(ref square));
        }
    }

    /// <summary>
    /// A text field that joins fields with '+' merges the table's rows into one node; a child
    /// table that names a missing field makes the load report it.
    /// </summary>
    [Fact]
    public void TablesLoadACombinedTextFieldAndReportAFailedChildTable()
    {
        DataTable people = new DataTable();
        people.Columns.Add("id");
        people.Columns.Add("First");
        people.Columns.Add("Last");
        people.Rows.Add("1", "Ann", "Lee");
        people.Rows.Add("2", "Bo", "Kim");
        using (HierarchyWin chart = new HierarchyWin())
        {
            // Arguments: table name, id field, two empty strings, the text field "First+Last", and
            // the rows.
            chart.hpcData.Table.Add("people", "id", string.Empty, string.Empty, "First+Last", ref people);

            Assert.Equal(string.Empty, chart.hpcData.LoadFromTables());
            Assert.Contains("Kim", SingleRoot(chart).Text);

            // Clearing drops the people table, so the next load starts from team alone.
            chart.hpcData.Table.Clear();
            HierarchyTable team = chart.hpcData.Table.Add("team", "id", string.Empty, string.Empty, "First", ref people);
            // The child table's text field "Missing" is no column of people, so LoadFromTables
            // must return a non-empty message.
            team.Add("staff", "id", string.Empty, "id", "Missing", ref people);

            Assert.NotEqual(string.Empty, chart.hpcData.LoadFromTables());
        }
    }

    [Fact]
    public void ImageExportSavesInTheRequestedFormat()
    {
        string path = Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".png");
        try
        {
            using (HierarchyWin chart = new HierarchyWin())
            {
                string[][] rows = { new[] { "1", "", "Root" }, new[] { "2", "1", "Child" } };
                chart.hpcData.LoadFromArray(ref rows);

                // The returned object is disposed at once; the test only checks the file, written
                // at 120×90.
                chart.hpcTools.ExportChartToImageFile(path, ImageFormat.Png, 120, 90).Dispose();
            }
            byte[] head = new byte[4];
            using (FileStream stream = File.OpenRead(path))
            {
                stream.Read(head, 0, 4);
            }
            // Every PNG file opens with byte 0x89 followed by the ASCII letters PNG.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, head);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ImageExportOfAFormatWithoutExportTypeFallsBackToJpeg()
    {
        string path = Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".tif");
        try
        {
            using (HierarchyWin chart = new HierarchyWin())
            {
                string[][] rows = { new[] { "1", "", "Root" } };
                chart.hpcData.LoadFromArray(ref rows);

                // Tiff is requested and the file keeps its .tif name, but the content is checked
                // for JPEG.
                chart.hpcTools.ExportChartToImageFile(path, ImageFormat.Tiff, 60, 40).Dispose();
            }
            byte[] head = File.ReadAllBytes(path);
            // 0xFF 0xD8 is JPEG's start-of-image marker.
            Assert.Equal(0xFF, head[0]);
            Assert.Equal(0xD8, head[1]);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
