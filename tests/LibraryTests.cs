using System;
using System.Data;
using System.Data.Odbc;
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
        Assert.Equal(1, chart.hpDataNodeCollection.Count);
        return chart.hpDataNodeCollection[0];
    }

    [Fact]
    public void XmlContentLoadsNestedElements()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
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
        string path = Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".csv");
        File.WriteAllLines(path, new[] { "id,parent,text", "1,,Root", "2,1,Left", "3,1,Right" });
        try
        {
            using (HierarchyWin chart = new HierarchyWin())
            {
                Assert.Equal(string.Empty, chart.hpcData.LoadFromCsvFile(path, ","));
                Assert.Equal("Right", SingleRoot(chart).Nodes[1].Text);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// An ODBC connection string to a new SQLite file with the table staff (id, parent, name):
    /// Root, and Left and Right under it.
    /// </summary>
    private static string StaffDatabase()
    {
        string connection = "Driver=SQLite3;Database=" + Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".db");
        using (OdbcConnection db = new OdbcConnection(connection))
        {
            db.Open();
            new OdbcCommand("create table staff (id text, parent text, name text)", db).ExecuteNonQuery();
            foreach (string[] row in new[] { new[] { "1", "", "Root" }, new[] { "2", "1", "Left" }, new[] { "3", "1", "Right" } })
            {
                OdbcCommand insert = new OdbcCommand("insert into staff values (?, ?, ?)", db);
                foreach (string value in row)
                {
                    insert.Parameters.AddWithValue("?", value);
                }
                insert.ExecuteNonQuery();
            }
        }
        return connection;
    }

    [Fact]
    public void DatabaseTableLoadsThroughAConnectionString()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            Assert.Equal(string.Empty, chart.hpcData.LoadFromDatabase(StaffDatabase(), DBMSType.Odbc, "staff", "id", "parent", "name", string.Empty, string.Empty));
            Assert.Equal(2, SingleRoot(chart).Nodes.Count);
        }
    }

    [Fact]
    public void DatabaseWhereConditionKeepsOnlyTheRowsItNames()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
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
            string[][] rows = { new[] { "1", "", "Kept" } };
            chart.hpcData.LoadFromArray(ref rows);
            DataTable table = new DataTable();
            table.Columns.Add("id");
            table.Columns.Add("parent");
            table.Columns.Add("text");

            Assert.Equal("Empty input DataTable!", chart.hpcData.LoadFromDataTable(ref table));
            Assert.Equal("Kept", SingleRoot(chart).Text);
        }
    }

    [Fact]
    public void XmlPhotoSpecificationIsParsedIgnoringCase()
    {
        using (HierarchyWin chart = new HierarchyWin())
        {
            string xml = "<HierarchyChart><runat HierarchyChart.LIC=\"bykeyname\" /><ZenviZo_Hierarchy_Win_License>"
                + "<Element Text=\"A\" ID=\"a\" /></ZenviZo_Hierarchy_Win_License></HierarchyChart>";

            chart.hpcData.LoadFromXmlContent(xml);

            Assert.Equal(PhotoSpecificationType.ByKeyName, chart.hpcData.PhotoSpecification);
            // The setting is written back under the same attribute, so a save and load keep it.
            Assert.Contains("HierarchyChart.LIC=\"ByKeyName\"", chart.hpDataXml);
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

                chart.hpcTools.ExportChartToImageFile(path, ImageFormat.Png, 120, 90).Dispose();
            }
            byte[] head = new byte[4];
            using (FileStream stream = File.OpenRead(path))
            {
                stream.Read(head, 0, 4);
            }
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

                chart.hpcTools.ExportChartToImageFile(path, ImageFormat.Tiff, 60, 40).Dispose();
            }
            byte[] head = File.ReadAllBytes(path);
            Assert.Equal(0xFF, head[0]);
            Assert.Equal(0xD8, head[1]);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
