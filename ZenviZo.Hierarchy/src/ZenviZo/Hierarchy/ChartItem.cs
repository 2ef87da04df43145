using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// One drawing panel of a HierarchyWin: index 0 the scrollable chart, index 1 the overview.
    /// It paints through the chart engine, keeps the hit data the engine writes for its index and
    /// turns the mouse into node and chart clicks, expand/collapse, hover, tooltips and drag and drop.
    /// </summary>
    [ToolboxItem(false)]
    internal sealed class ChartItem : Panel
    {
        #region Fields

        /// <summary>
        /// The owning chart control.
        /// </summary>
        internal HierarchyWin owner;

        /// <summary>
        /// 1 marks the overview panel (index 1): it is drawn only while the overview shows, and its events are not broadcast.
        /// </summary>
        internal int HierarchySubChartingMode
        {
            get { return this.panelIndex; }
        }

        /// <summary>
        /// Whether this panel was the last one clicked.
        /// </summary>
        internal bool IsSelected;

        /// <summary>
        /// Node rectangles of the last drawing of this panel, by node handle (written by the engine).
        /// </summary>
        internal Dictionary<string, HData> NodeDataMap;

        internal SortedList<string, Font> NameFontCache;
        internal SortedList<string, Font> DetailFontCache;

        /// <summary>
        /// Size of the +/- buttons in the last drawing (the engine's connector offset).
        /// </summary>
        internal int NodeSpacing;

        private readonly int panelIndex;
        private Bitmap chartImage;

        /// <summary>
        /// NodeDataMap as this panel's own last drawing left it (an export draws the chart at
        /// another size and writes NodeDataMap too); hit tests and outlines use this one.
        /// </summary>
        private Dictionary<string, HData> drawnMap;
        private HData hoverData;
        private int hoverCode = -1;
        private HData dragSource;
        private Point dragStart;
        private bool dragging;

        /// <summary>
        /// Node outlines shown through I_FlushToolBarEvent (search results), with the focus flags they were shown with.
        /// </summary>
        private List<FlushedNode> flushed = new List<FlushedNode>();

        private sealed class FlushedNode
        {
            public TreeNode Node;
            public bool Border;
            public bool Fill;
            public bool FullPath;
        }

        #endregion Fields

        internal ChartItem(HierarchyWin owner, int index)
        {
            this.owner = owner;
            this.panelIndex = index;
            this.DoubleBuffered = true;
            this.AutoScroll = index == 0;
            this.BackColor = Color.White;
        }

        #region Members the engine and the data call

        /// <summary>
        /// The owning chart control (settings reach it under this name).
        /// </summary>
        internal HierarchyWin pChart
        {
            get { return this.owner; }
        }

        /// <summary>
        /// The owning chart control, which holds the full-screen button and the overview state.
        /// </summary>
        internal HierarchyWin hierarchyToolBar1
        {
            get { return this.owner; }
        }

        internal ChartMenu ChartMenu
        {
            get { return this.owner.m_ChartMenu; }
        }

        internal ToolStripItem ExpandAllItem
        {
            get { return this.owner.tsbExpandAll; }
        }

        internal ToolStripItem CollapseAllItem
        {
            get { return this.owner.tsbCollapseAll; }
        }

        /// <summary>
        /// Redraws the chart through the engine, then repaints.
        /// </summary>
        public override void Refresh()
        {
            this.RenderChart();
            base.Refresh();
        }

        /// <summary>
        /// Shows the outline of the event's node (a search result) on this panel.
        /// </summary>
        internal void I_FlushToolBarEvent(ref ChartItem sender, ref HierarchyEventArgs e, bool fromFlushAll)
        {
            if (e == null || e.Node == null)
                return;
            this.RemoveFlushed(e.Node);
            FlushedNode item = new FlushedNode();
            item.Node = e.Node;
            item.Border = this.owner.App.DrawConnectors;
            item.Fill = this.owner.App.ShowNodeBackground;
            item.FullPath = this.owner.App.DrawNodeBorders;
            this.flushed.Add(item);
            this.Invalidate();
        }

        /// <summary>
        /// Takes the outline of the event's node off this panel again.
        /// </summary>
        internal void I_FlushToolBarEvent(ref ChartItem sender, ref HierarchyEventArgs e)
        {
            if (e == null || e.Node == null)
                return;
            this.RemoveFlushed(e.Node);
            this.Invalidate();
        }

        /// <summary>
        /// Brings the event's node into view on the chart panel; the overview redraws its view frame.
        /// </summary>
        internal void I_FlushToolBarEventCheckStatus(ChartItem sender, ref HierarchyEventArgs e)
        {
            if (e == null || e.Node == null)
                return;
            if (this.panelIndex == 0)
                this.ScrollToNode(e.Node.Handle.ToString());
            else
                this.Invalidate();
        }

        internal void ClearFlushed()
        {
            this.flushed.Clear();
            this.Invalidate();
        }

        private void RemoveFlushed(TreeNode node)
        {
            this.flushed.RemoveAll(delegate (FlushedNode f) { return f.Node == node; });
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws the chart into this panel's image: panel 0 at its size times the zoom, panel 1
        /// the same chart scaled down to the overview.
        /// </summary>
        private void RenderChart()
        {
            HierarchyChart app = this.owner.App;
            Size view = this.ClientSize;
            if (view.Width <= 0 || view.Height <= 0)
                return;
            Bitmap image = null;
            if (this.panelIndex == 0)
            {
                int width = (int)(view.Width * this.owner.m_fZoom);
                int height = (int)(view.Height * this.owner.m_fZoom);
                app.ActivePanelIndex = 0;
                app.RenderChart(width, height, out image);
                if (image != null)
                    this.AutoScrollMinSize = image.Width > view.Width || image.Height > view.Height ? image.Size : Size.Empty;
            }
            else
            {
                ChartItem main = app.ChartPanelList[0];
                if (main.chartImage == null)
                    main.RenderChart();
                if (main.chartImage == null)
                    return;
                Size full = main.chartImage.Size;
                float scale = Math.Min((float)view.Width / full.Width, (float)view.Height / full.Height);
                this.owner.m_fPreviewPercent = scale;
                image = new Bitmap(Math.Max(1, (int)(full.Width * scale)), Math.Max(1, (int)(full.Height * scale)));
                Graphics g = Graphics.FromImage(image);
                Matrix matrix = new Matrix();
                matrix.Scale(scale, scale);
                app.ActivePanelIndex = 1;
                try
                {
                    app.DrawChartContent(ref g, ref matrix, full.Width, full.Height, full.Width, full.Height, 1);
                }
                finally
                {
                    app.ActivePanelIndex = 0;
                    app.RenderState.isLayoutPending = false;
                    g.Dispose();
                }
            }
            if (this.chartImage != null)
                this.chartImage.Dispose();
            this.chartImage = image;
            this.drawnMap = this.NodeDataMap;
        }

        /// <summary>
        /// Scale from chart coordinates to this panel's image.
        /// </summary>
        private float ViewScale
        {
            get { return this.panelIndex == 0 ? 1f : this.owner.m_fPreviewPercent; }
        }

        /// <summary>
        /// Paints the chart image, the search outlines, the hover outline and hyperlink line, and
        /// on the overview the frame of the chart panel's view.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.chartImage == null)
                this.RenderChart();
            if (this.chartImage == null)
                return;
            Graphics g = e.Graphics;
            Point origin = this.panelIndex == 0 ? this.AutoScrollPosition : Point.Empty;
            g.DrawImageUnscaled(this.chartImage, origin.X, origin.Y);
            GraphicsState state = g.Save();
            g.TranslateTransform(origin.X, origin.Y);
            HierarchyChart app = this.owner.App;
            foreach (FlushedNode item in this.flushed)
                this.DrawOutline(g, item.Node, item.Border, item.Fill, item.FullPath);
            if (this.hoverData != null)
            {
                if (this.hoverCode >= 2 && app.HasUnderlinedLines && this.panelIndex == 0)
                {
                    TreeNode node = this.hoverData.Node;
                    string positions;
                    app.DrawNode(ref g, ref node, this.hoverData.Rect, out positions, this.hoverCode, false, 1f);
                }
                this.DrawOutline(g, this.hoverData.Node, app.DrawConnectors, app.ShowNodeBackground, app.DrawNodeBorders);
            }
            g.Restore(state);
            if (this.panelIndex == 1)
            {
                ChartItem main = app.ChartPanelList[0];
                float scale = this.ViewScale;
                Rectangle view = new Rectangle(-main.AutoScrollPosition.X, -main.AutoScrollPosition.Y, main.ClientSize.Width, main.ClientSize.Height);
                g.DrawRectangle(Pens.Red, view.X * scale, view.Y * scale, view.Width * scale - 1, view.Height * scale - 1);
            }
        }

        /// <summary>
        /// Draws the focus outline of a node (and, with fullPath, of its ancestors) with the given focus flags.
        /// </summary>
        private void DrawOutline(Graphics g, TreeNode node, bool border, bool fill, bool fullPath)
        {
            if (!border && !fill)
                return;
            HierarchyChart app = this.owner.App;
            bool drawConnectors = app.DrawConnectors;
            bool showNodeBackground = app.ShowNodeBackground;
            app.DrawConnectors = border;
            app.ShowNodeBackground = fill;
            try
            {
                float scale = this.ViewScale;
                for (TreeNode n = node; n != null; n = fullPath ? n.Parent : null)
                {
                    HData data = this.FindData(n);
                    if (data == null || !data.Visible)
                        continue;
                    Rectangle rect = this.ToPanel(data.Rect);
                    Pen pen = null;
                    app.DrawNodeOutline(ref g, ref rect, ref pen, n.Level, scale, true);
                }
            }
            finally
            {
                app.DrawConnectors = drawConnectors;
                app.ShowNodeBackground = showNodeBackground;
            }
        }

        private Rectangle ToPanel(Rectangle rect)
        {
            float scale = this.ViewScale;
            if (scale == 1f)
                return rect;
            return new Rectangle((int)(rect.X * scale), (int)(rect.Y * scale), (int)(rect.Width * scale), (int)(rect.Height * scale));
        }

        private HData FindData(TreeNode node)
        {
            HData data;
            if (node == null || this.drawnMap == null || !this.drawnMap.TryGetValue(node.Handle.ToString(), out data))
                return null;
            return data;
        }

        /// <summary>
        /// Scrolls so that the node with the given handle is in view, centred if it was out of view.
        /// </summary>
        internal void ScrollToNode(string handle)
        {
            HData data;
            if (this.drawnMap == null || !this.drawnMap.TryGetValue(handle, out data))
                return;
            Rectangle view = new Rectangle(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y, this.ClientSize.Width, this.ClientSize.Height);
            if (view.Contains(data.Rect))
                return;
            this.CentreOn(new Point(data.Rect.X + data.Rect.Width / 2, data.Rect.Y + data.Rect.Height / 2));
        }

        /// <summary>
        /// Scrolls so that the chart point is in the middle of the view, then redraws this panel and the overview.
        /// </summary>
        private void CentreOn(Point point)
        {
            this.AutoScrollPosition = new Point(Math.Max(0, point.X - this.ClientSize.Width / 2), Math.Max(0, point.Y - this.ClientSize.Height / 2));
            this.Invalidate();
            this.owner.previewPanel.Invalidate();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            if (this.panelIndex == 0 || this.Visible)
            {
                this.RenderChart();
                this.Invalidate();
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            this.Invalidate();
            this.owner.previewPanel.Invalidate();
        }

        #endregion Drawing

        #region Mouse

        /// <summary>
        /// Converts a panel point to chart coordinates.
        /// </summary>
        private Point ToChart(Point location)
        {
            if (this.panelIndex == 0)
                return new Point(location.X - this.AutoScrollPosition.X, location.Y - this.AutoScrollPosition.Y);
            float scale = this.ViewScale;
            return new Point((int)(location.X / scale), (int)(location.Y / scale));
        }

        /// <summary>
        /// The visible node under a chart point, or null.
        /// </summary>
        private HData HitNode(Point point)
        {
            if (this.drawnMap == null)
                return null;
            foreach (HData data in this.drawnMap.Values)
            {
                if (data.Visible && data.Rect.Contains(point))
                    return data;
            }
            return null;
        }

        /// <summary>
        /// Which button of a node with children is under a chart point: 0 the +/- button, 1 the
        /// expand-right (&gt;&gt;) button, -1 the collapse-left (&lt;&lt;) button; null when none.
        /// </summary>
        private HData HitButton(Point point, out int button)
        {
            button = 0;
            HierarchyChart app = this.owner.App;
            if (this.drawnMap == null || !(app.ShowExpandButtons || app.ShowLeftToggle))
                return null;
            foreach (HData data in this.drawnMap.Values)
            {
                if (!data.Visible || data.Node.Nodes.Count == 0)
                    continue;
                Rectangle left, right;
                Rectangle toggle = app.ComputeNodeConnectors(data.Rect, this.NodeSpacing, out left, out right);
                if (app.ShowExpandButtons && toggle.Contains(point))
                {
                    button = 0;
                    return data;
                }
                if (app.ShowLeftToggle && right.Contains(point))
                {
                    button = 1;
                    return data;
                }
                if (app.ShowLeftToggle && left.Contains(point))
                {
                    button = -1;
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// The node item under a chart point: 2 the title, 3 + k the text line k, 0 elsewhere on
        /// the node. Lines are read from the engine's position record (last number: height of the
        /// text block, before it: the number of lines; the block sits at the node's bottom).
        /// </summary>
        private int HitItem(HData data, Point point)
        {
            if (data.Positions == null)
                return 0;
            string[] parts = data.Positions.Split(new string[] { StringResolver.Resolve(584164901) }, StringSplitOptions.None);
            int blockHeight, lineCount, halfHeight, lineY;
            if (parts.Length >= 4 && int.TryParse(parts[parts.Length - 1], out blockHeight) && int.TryParse(parts[parts.Length - 2], out lineCount) && lineCount > 0)
            {
                int top = data.Rect.Bottom - blockHeight;
                if (point.Y >= top)
                    return 3 + Math.Min(lineCount - 1, (point.Y - top) * lineCount / Math.Max(1, blockHeight));
                if (int.TryParse(parts[parts.Length - 3], out halfHeight) && int.TryParse(parts[parts.Length - 4], out lineY) && Math.Abs(point.Y - data.Rect.Top - lineY) <= halfHeight)
                    return 2;
            }
            return 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            this.owner.App.ResetPanelFlags();
            this.IsSelected = true;
            if (this.panelIndex == 1)
            {
                this.CentreMainOn(e.Location);
                return;
            }
            this.dragSource = null;
            this.dragging = false;
            if (e.Button == MouseButtons.Left && this.owner.hpDragDropEnabled)
            {
                this.dragSource = this.HitNode(this.ToChart(e.Location));
                this.dragStart = e.Location;
            }
        }

        /// <summary>
        /// Scrolls the chart panel so that the overview point is in the middle of its view.
        /// </summary>
        private void CentreMainOn(Point location)
        {
            this.owner.App.ChartPanelList[0].CentreOn(this.ToChart(location));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.panelIndex == 1)
            {
                if (e.Button == MouseButtons.Left)
                    this.CentreMainOn(e.Location);
                return;
            }
            Point point = this.ToChart(e.Location);
            if (this.dragSource != null && e.Button == MouseButtons.Left)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - this.dragStart.X) > drag.Width || Math.Abs(e.Y - this.dragStart.Y) > drag.Height)
                    this.dragging = true;
            }
            HData hit = this.HitNode(point);
            int code = hit == null ? -1 : this.HitItem(hit, point);
            int button = 0;
            HData toggle = hit == null ? this.HitButton(point, out button) : null;
            this.Cursor = this.dragging ? Cursors.Hand : (hit != null || toggle != null ? this.owner.App.HoverCursor : Cursors.Default);
            if (hit == this.hoverData && code == this.hoverCode)
                return;
            HData old = this.hoverData;
            this.hoverData = hit;
            this.hoverCode = code;
            this.Invalidate();
            if (!this.dragging)
                this.owner.ShowNodeTips(this, old, hit, code, e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (this.hoverData == null)
                return;
            HData old = this.hoverData;
            this.hoverData = null;
            this.hoverCode = -1;
            this.Invalidate();
            this.owner.ShowNodeTips(this, old, null, -1, null);
        }

        /// <summary>
        /// Ends a drag with a drop, or handles a click: +/- and &gt;&gt;/&lt;&lt; buttons (right-click on
        /// +/- opens the sub-chart window), node clicks and chart clicks with their menus.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.panelIndex == 1)
                return;
            Point point = this.ToChart(e.Location);
            HData source = this.dragSource;
            bool wasDragging = this.dragging;
            this.dragSource = null;
            this.dragging = false;
            HData hit = this.HitNode(point);
            if (wasDragging)
            {
                if (hit != null && hit != source)
                    this.owner.DropNode(new HierarchyEventArgs(source.Node, source.Rect, e, this.HitItem(source, point)), new HierarchyEventArgs(hit.Node, hit.Rect, e, this.HitItem(hit, point)));
                return;
            }
            int button = 0;
            HData toggle = hit == null ? this.HitButton(point, out button) : null;
            if (toggle != null)
            {
                if (e.Button == MouseButtons.Right && button == 0)
                    this.owner.ShowSubChart(toggle.Node);
                else if (e.Button == MouseButtons.Left)
                    this.ToggleNode(toggle.Node, button);
                return;
            }
            HierarchyEventArgs args;
            if (hit != null)
                args = new HierarchyEventArgs(hit.Node, hit.Rect, e, this.HitItem(hit, point));
            else
                args = new HierarchyEventArgs(null, Rectangle.Empty, e, -1);
            this.owner.RaiseClick(args);
            HierarchyMenuStrip menu;
            if (hit != null)
                menu = this.owner.hpMenu4Node;
            else if (this.owner.hpMenu4Chart.AvailableOnChart && this.owner.hpMenu4Chart.Items.Count > 0 && this.owner.hpMenu4Chart.Button4MouseAction == e.Button)
                menu = this.owner.hpMenu4Chart;
            else
                menu = this.owner.hpMenu4Context;
            if (menu.AvailableOnChart && menu.Button4MouseAction == e.Button && menu.Items.Count > 0)
                menu.Show(this, e.Location);
        }

        /// <summary>
        /// +/- toggles the node; &gt;&gt; expands its whole branch; &lt;&lt; collapses everything but
        /// the path to the node. The large-organization layout is refreshed for the node.
        /// </summary>
        private void ToggleNode(TreeNode node, int button)
        {
            HierarchyChart app = this.owner.App;
            if (button == 0)
            {
                node.Toggle();
            }
            else if (button == 1)
            {
                node.ExpandAll();
            }
            else
            {
                app.TreeViewControl.CollapseAll();
                for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
                    parent.Expand();
            }
            if (app.LayoutType == ChartLayoutType.LargeOrganization)
            {
                if (button == 0)
                    app.GetLargeOrgLayout().RefreshNode(node, false);
                else
                    app.GetLargeOrgLayout().RefreshRootLayout(node);
            }
            this.owner.m_ChartMenu.SetExpandState(true, true);
            app.RefreshLayout();
        }

        #endregion Mouse

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.chartImage != null)
            {
                this.chartImage.Dispose();
                this.chartImage = null;
            }
            base.Dispose(disposing);
        }
    }
}
