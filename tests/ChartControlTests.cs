/*
 * Drives a HierarchyWin chart control as a user would. Each test builds a five-node tree on a
 * shown form through OnChart. It then clicks, drags, moves the mouse over or resizes the chart's
 * panel, and checks the events raised, the tree's shape and the layout. Node rectangles are read
 * with RectOf from the current layout rather than from fixed coordinates, so the tests follow any
 * layout change. ButtonOf derives a node's +/- button point from the node's rectangle and the
 * panel's private node spacing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviZo.Hierarchy;
using static Ui;

/// <summary>
/// The WinForms chart control's jobs, with a small tree in a HierarchyWin on a shown form and
/// the mouse given to its chart panel.
/// </summary>
public class ChartControlTests
{
    /// <summary>
    /// Runs the job on its own STA thread with the README's tree (CEO over CTO and CFO, CTO over
    /// Developer and Operations) in a HierarchyWin filling a shown 800x500 form.
    /// </summary>
    private static void OnChart(Action<HierarchyWin> job)
    {
        // Declared outside the setup delegate so that the cleanup delegate disposes the same form.
        Form form = null;
        Run(() =>
        {
            form = new Form();
            form.ClientSize = new Size(800, 500);
            HierarchyWin chart = new HierarchyWin();
            chart.Dock = DockStyle.Fill;
            form.Controls.Add(chart);
            // The names ("ceo", "cto" and the others) are the keys that RectOf, hmGetNodeByName
            // and the asserts use; the texts are what the chart shows.
            TreeNode root = chart.hpDataNodeCollection.Add("ceo", "CEO");
            TreeNode cto = root.Nodes.Add("cto", "CTO");
            cto.Nodes.Add("dev", "Developer");
            cto.Nodes.Add("ops", "Operations");
            root.Nodes.Add("cfo", "CFO");
            // Expanding before the form is shown puts all five nodes in the first layout, which
            // the drawing and collapse tests count from.
            root.ExpandAll();
            form.Show();
            // Refresh followed by Pump lays out and paints the chart before the job reads any node
            // rectangle.
            chart.Refresh();
            Pump();
            job(chart);
        }, () =>
        {
            // Windows that the job opened are handled before the test's own form is disposed.
            CloseAll();
            form.Dispose();
        }, true);
    }

    /// <summary>
    /// The centre of the node's +/- button, under the node.
    /// </summary>
    private static Point ButtonOf(HierarchyWin chart, string name)
    {
        Rectangle r = RectOf(chart, name);
        // NodeSpacing is a private field of the chart panel, read through Field. The button sits
        // 0.8 of that spacing below the node. Example: a node at (100, 40) sized 80x30 with
        // spacing 20 gives X = 100 + 40 = 140 and Y = 70 + 16 = 86.
        int spacing = (int)Field(ChartPanel(chart), "NodeSpacing");
        return new Point(r.X + r.Width / 2, r.Bottom + (int)(spacing * 0.8));
    }

    [Fact]
    public void ShownChartDrawsEveryExpandedNodeInsideThePanel()
    {
        OnChart(chart =>
        {
            // With everything expanded, all five nodes are laid out.
            Assert.Equal(5, chart.hpcData.NodesAll.Count);
            // The panel's client area in its own coordinates, the space that the node rectangles
            // are compared in, so each node must be fully visible.
            Rectangle panel = new Rectangle(Point.Empty, ChartPanel(chart).ClientSize);
            foreach (string name in new[] { "ceo", "cto", "cfo", "dev", "ops" })
                Assert.True(panel.Contains(RectOf(chart, name)), name);
        });
    }

    [Fact]
    public void DataXmlLoadsBackIntoTheSameTree()
    {
        OnChart(chart =>
        {
            using (HierarchyWin copy = new HierarchyWin())
            {
                // The test expects an empty string back when the XML loads; the copy is never
                // shown.
                Assert.Equal(string.Empty, copy.hpcData.LoadFromXmlContent(chart.hpDataXml));

                TreeNode root = copy.hpDataNodeCollection[0];
                Assert.Equal("CEO", root.Text);
                // Child order must survive the round trip: cto was added before cfo.
                Assert.Equal(new[] { "cto", "cfo" }, new[] { root.Nodes[0].Name, root.Nodes[1].Name });
                Assert.Equal("Operations", copy.hmGetNodeByName("ops").Text);
            }
        });
    }

    [Fact]
    public void ClickOnNodeRaisesNodeClickWithTheNode()
    {
        OnChart(chart =>
        {
            HierarchyEventArgs clicked = null;
            chart.heNodeClick += (s, e) => clicked = e;
            // Failing inside this handler checks that a click on a node raises only NodeClick and
            // never ChartClick.
            chart.heChartClick += (s, e) => Assert.True(false, "chart click");

            Click(ChartPanel(chart), Centre(RectOf(chart, "cfo")));

            Assert.Equal("cfo", clicked.Node.Name);
            // hpEventNode must be the same args object that was passed to the handler.
            Assert.Same(clicked, chart.hpEventNode);
            Assert.Equal(RectOf(chart, "cfo"), clicked.NodeArea);
        });
    }

    [Fact]
    public void ClickAfterAnImageExportStillHitsTheNodeOnScreen()
    {
        OnChart(chart =>
        {
            // The point is taken before the export, because the 2000x1500 export changes the node
            // rectangles, as the next assert shows. The click at the old point must still hit cfo,
            // so hit-testing has to use the on-screen layout.
            Point cfo = Centre(RectOf(chart, "cfo"));
            Bitmap image;
            chart.hpcTools.GetChartImage(2000, 1500, out image);
            Assert.NotEqual(cfo, Centre(RectOf(chart, "cfo")));
            HierarchyEventArgs clicked = null;
            chart.heNodeClick += (s, e) => clicked = e;

            Click(ChartPanel(chart), cfo);

            Assert.Equal("cfo", clicked.Node.Name);
        });
    }

    [Fact]
    public void ClickOutsideNodesRaisesChartClickWithoutNode()
    {
        OnChart(chart =>
        {
            bool nodeClicked = false;
            HierarchyEventArgs clicked = null;
            chart.heNodeClick += (s, e) => nodeClicked = true;
            chart.heChartClick += (s, e) => clicked = e;

            // Three pixels in from the panel's bottom-left corner, a spot that the test expects no
            // node to cover.
            Click(ChartPanel(chart), new Point(3, ChartPanel(chart).ClientSize.Height - 3));

            Assert.False(nodeClicked);
            Assert.NotNull(clicked);
            // After a chart click the event node is still set, but its Node is null.
            Assert.Null(chart.hpEventNode.Node);
        });
    }

    [Fact]
    public void PlusMinusButtonCollapsesAndExpandsTheNode()
    {
        OnChart(chart =>
        {
            TreeNode cto = chart.hmGetNodeByName("cto");
            Point button = ButtonOf(chart, "cto");

            // The first click collapses cto and hides Developer and Operations, so 5 − 2 = 3 nodes
            // remain laid out. The second click, at the same point, expands it again.
            Click(ChartPanel(chart), button);
            Assert.False(cto.IsExpanded);
            Assert.Equal(3, chart.hpcData.NodesAll.Count);

            Click(ChartPanel(chart), button);
            Assert.True(cto.IsExpanded);
            Assert.Equal(5, chart.hpcData.NodesAll.Count);
        });
    }

    [Fact]
    public void PlusMinusInTheLargeOrganizationLayoutHidesAndShowsTheBranch()
    {
        OnChart(chart =>
        {
            // In this layout the test checks hiding through the private HData.Visible field of dev
            // rather than through NodesAll's count.
            chart.hpcSettings.Chart_Layout = ChartLayoutType.LargeOrganization;
            // Refresh lays out the new arrangement before ButtonOf reads cto's rectangle.
            chart.Refresh();
            Point button = ButtonOf(chart, "cto");
            HData dev = null;
            // The loop has no break, so it keeps the last HData whose node is dev; dev stays null
            // only if there is none.
            foreach (HData data in chart.hpcData.NodesAll)
                dev = data.Node.Name == "dev" ? data : dev;
            FieldInfo visible = typeof(HData).GetField("Visible", BindingFlags.Instance | BindingFlags.NonPublic);

            Click(ChartPanel(chart), button);
            Assert.False(chart.hmGetNodeByName("cto").IsExpanded);
            Assert.False((bool)visible.GetValue(dev));

            Click(ChartPanel(chart), button);
            Assert.True(chart.hmGetNodeByName("cto").IsExpanded);
            foreach (HData data in chart.hpcData.NodesAll)
                Assert.True((bool)visible.GetValue(data), data.Node.Name);
        });
    }

    [Fact]
    public void CollapseAllAndExpandAllGoThroughTheChartMenu()
    {
        OnChart(chart =>
        {
            // Items 0 and 1 of the context menu are taken to be Expand all and Collapse all; the
            // Enabled asserts depend on that order.
            ToolStripItem expandAll = chart.hpMenu4Context.Items[0];
            ToolStripItem collapseAll = chart.hpMenu4Context.Items[1];

            // Once everything is collapsed, only the root is laid out and Collapse all is
            // disabled. After expanding, Expand all is the disabled one.
            chart.hpcData.CollapseAll();
            Assert.False(chart.hmGetNodeByName("ceo").IsExpanded);
            Assert.Single(chart.hpcData.NodesAll);
            Assert.False(collapseAll.Enabled);

            chart.hpcData.ExpandAll();
            Assert.True(chart.hmGetNodeByName("cto").IsExpanded);
            Assert.Equal(5, chart.hpcData.NodesAll.Count);
            Assert.False(expandAll.Enabled);
            Assert.True(collapseAll.Enabled);
        });
    }

    [Fact]
    public void SearchLocateFindsNodesAndResetClearsTheResults()
    {
        OnChart(chart =>
        {
            // "c" over titles and content is expected to match three of the five nodes. The first
            // result counts as current, so Next gives found[1] and Previous goes back to found[0].
            List<TreeNode> found = chart.hpcTools.SearchLocate("c", false, SearchType.TitleAndContent);
            Assert.Equal(3, found.Count);
            Assert.Equal(found[1], chart.hpcTools.SearchLocateNext());
            Assert.Equal(found[0], chart.hpcTools.SearchLocatePrevious());

            chart.hpcTools.SearchReset();
            // After a reset, SearchLocateAll returns null rather than an empty list.
            Assert.Null(chart.hpcTools.SearchLocateAll());
        });
    }

    [Fact]
    public void DroppingANodeOnAnotherMovesItUnderIt()
    {
        OnChart(chart =>
        {
            // Drag and drop has to be switched on for this test. Both handlers only record what
            // they receive.
            chart.hpDragDropEnabled = true;
            string started = null;
            string completed = null;
            // The start handler gets the source args, the target args and a ref cancel flag; the
            // completed handler gets the moved node's name as its third argument.
            chart.heNodeDragDropStart += (object s, HierarchyEventArgs source, HierarchyEventArgs target, ref bool cancel) => started = source.Node.Name + ">" + target.Node.Name;
            chart.heNodeDragDropCompleted += (s, tag, name) => completed = name;

            Drag(ChartPanel(chart), Centre(RectOf(chart, "ops")), Centre(RectOf(chart, "cfo")));

            Assert.Equal("ops>cfo", started);
            Assert.Equal("ops", completed);
            Assert.Equal("cfo", chart.hmGetNodeByName("ops").Parent.Name);
        });
    }

    [Fact]
    public void CancelledDropLeavesTheNodeWhereItWas()
    {
        OnChart(chart =>
        {
            chart.hpDragDropEnabled = true;
            bool completed = false;
            // Setting cancel in the start handler must stop both the move and the Completed event.
            chart.heNodeDragDropStart += (object s, HierarchyEventArgs source, HierarchyEventArgs target, ref bool cancel) => cancel = true;
            chart.heNodeDragDropCompleted += (s, tag, name) => completed = true;

            Drag(ChartPanel(chart), Centre(RectOf(chart, "ops")), Centre(RectOf(chart, "cfo")));

            Assert.False(completed);
            Assert.Equal("cto", chart.hmGetNodeByName("ops").Parent.Name);
        });
    }

    [Fact]
    public void RightClickOnPlusMinusOpensTheBranchInASubChartWindow()
    {
        OnChart(chart =>
        {
            // A right click on the +/- button opens cto's branch in a HierarchySubChartForm and
            // must leave cto expanded.
            Click(ChartPanel(chart), ButtonOf(chart, "cto"), MouseButtons.Right);

            HierarchySubChartForm window = null;
            // Keeps the last open form that is a HierarchySubChartForm, or null if there is none.
            foreach (Form form in OpenForms())
                window = form as HierarchySubChartForm ?? window;
            Assert.NotNull(window);
            // The sub chart is the window's first control. Its single root is CTO, with both
            // children copied.
            HierarchyWin sub = (HierarchyWin)window.Controls[0];
            Assert.Equal("CTO", sub.hpDataNodeCollection[0].Text);
            Assert.Equal(2, sub.hpDataNodeCollection[0].Nodes.Count);
            Assert.True(chart.hmGetNodeByName("cto").IsExpanded);
        });
    }

    /// <summary>
    /// Records which tooltip-form callbacks run, and for which node, so the test can check their
    /// order.
    /// </summary>
    private sealed class RecordingTip : ToolTipForm
    {
        public List<string> Calls = new List<string>();

        public override void OnNode(ref HierarchyWin sender, ref HierarchyEventArgs e, ref bool Cancel)
        {
            Calls.Add("node " + e.Node.Name);
        }

        public override void OnHide(ref HierarchyWin sender, ref HierarchyEventArgs e, ref bool Cancel)
        {
            Calls.Add("hide " + e.Node.Name);
        }
    }

    [Fact]
    public void HoverShowsTheToolTipFormUntilTheMouseIsOverAnotherNode()
    {
        OnChart(chart =>
        {
            RecordingTip tip = new RecordingTip();
            chart.hpcToolTip.FormToolTip.Form = tip;
            chart.hpcToolTip.FormToolTip.Show = true;
            Control panel = ChartPanel(chart);

            // Moving over cto shows the tip form and calls OnNode. Moving to empty space calls
            // OnHide for cto. Moving onto cfo calls OnNode for cfo. That gives exactly the three
            // calls that are asserted.
            Mouse(panel, "Move", MouseButtons.None, Centre(RectOf(chart, "cto")));
            Assert.True(tip.Visible);
            Mouse(panel, "Move", MouseButtons.None, new Point(3, panel.ClientSize.Height - 3));
            Mouse(panel, "Move", MouseButtons.None, Centre(RectOf(chart, "cfo")));

            Assert.Equal(new[] { "node cto", "hide cto", "node cfo" }, tip.Calls);
        });
    }

    [Fact]
    public void ZoomInMakesTheChartLargerThanThePanel()
    {
        OnChart(chart =>
        {
            ScrollableControl panel = (ScrollableControl)ChartPanel(chart);
            int width = RectOf(chart, "ceo").Width;

            // Toolbar item 3 is taken to be zoom in. Afterwards the scroll minimum is wider than
            // the panel and the root node is drawn wider.
            chart.hpMenu4ToolStrip.Items[3].PerformClick();

            Assert.True(panel.AutoScrollMinSize.Width > panel.ClientSize.Width);
            Assert.True(RectOf(chart, "ceo").Width > width);
        });
    }

    [Fact]
    public void ClickOnTheOverviewScrollsTheChartThere()
    {
        OnChart(chart =>
        {
            // Two zoom-ins make the chart larger than the panel, so there is room to scroll both
            // ways before the overview is used.
            chart.hpMenu4ToolStrip.Items[3].PerformClick();
            chart.hpMenu4ToolStrip.Items[3].PerformClick();
            chart.hpPreviewVisible = true;
            Pump();
            ScrollableControl panel = (ScrollableControl)ChartPanel(chart);
            // The overview is the child control whose type name is ChartItem.
            Control overview = Child(chart, "ChartItem", false);
            Assert.True(overview.Visible);

            // A click near the overview's bottom-right corner should scroll right and down.
            // AutoScrollPosition is negative on both axes once the chart has scrolled that way.
            Click(overview, new Point(overview.ClientSize.Width - 2, overview.ClientSize.Height - 2));

            Assert.True(panel.AutoScrollPosition.X < 0 && panel.AutoScrollPosition.Y < 0);
        });
    }

    [Fact]
    public void FullScreenButtonMovesTheChartIntoItsOwnWindowAndBack()
    {
        OnChart(chart =>
        {
            Form owner = chart.FindForm();
            Button button = (Button)Child(chart, "FullScreenButton", false);

            button.PerformClick();
            Pump();
            // After the first click the chart sits in a different form that covers the whole
            // screen; the second click must put it back in the test's form.
            Assert.NotSame(owner, chart.FindForm());
            Assert.Equal(Screen.FromControl(chart).Bounds, chart.FindForm().Bounds);

            button.PerformClick();
            Pump();
            Assert.Same(owner, chart.FindForm());
        });
    }

    [Fact]
    public void ResizeGripResizesTheChartWithinItsRange()
    {
        OnChart(chart =>
        {
            // Undocking lets the chart's own Size change. The range caps the width at 350.
            chart.Dock = DockStyle.None;
            chart.Size = new Size(300, 200);
            chart.hpcSettings.Chart_Resizable = true;
            chart.hpcSettings.Chart_ResizeRange.MaximumWidth = 350;
            Control grip = Child(chart, "Label", false);
            Assert.True(grip.Visible);

            // Dragging the grip by (100, 40) from (0, 0) would give 400x240. The width is clamped
            // to the 350 maximum, while the height has no cap set here and becomes 240.
            Mouse(grip, "Down", MouseButtons.Left, Point.Empty);
            Mouse(grip, "Move", MouseButtons.Left, new Point(100, 40));

            Assert.Equal(new Size(350, 240), chart.Size);
        });
    }
}
