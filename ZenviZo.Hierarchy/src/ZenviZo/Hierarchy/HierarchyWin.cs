using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// The WinForms hierarchy chart control. It owns the chart engine (App) with its settings,
    /// data, tools and tooltips, the menus and tool strip, and two drawing panels: panel 0 shows
    /// the chart, panel 1 the overview.
    /// </summary>
    [Designer(typeof(SmartTagControlDesigner<HierarchySmartTagActionList>))]
    [DefaultEvent("heNodeClick")]
    public class HierarchyWin : UserControl
    {
        #region Fields

        internal HierarchyChart App;
        private HierarchySettings m_Settings;
        private HierarchyData m_Data;
        private HierarchyTools m_Tools;
        private ToolTipPlacer m_ToolTipPlacer;
        private HierarchyEventArgs m_EventNode;
        private HierarchyMenuStrip m_Menu4Node;
        private HierarchyMenuStrip m_Menu4Chart;
        internal ChartMenu m_ChartMenu;
        private HierarchyToolStrip m_ToolStrip;
        internal ToolStripButton tsbExpandAll;
        internal ToolStripButton tsbCollapseAll;
        private ToolStripTextBox tstSearch;

        /// <summary>
        /// Panel 0: the chart itself, scrollable.
        /// </summary>
        internal ChartItem chartPanel;

        /// <summary>
        /// Panel 1: the overview of the whole chart, over the lower right corner of panel 0.
        /// </summary>
        internal ChartItem previewPanel;

        internal FullScreenButton tbtnFullScreen;
        internal Control btnResize;
        private Panel captionBar;
        private Point moveStart;
        private bool m_IsSubChartWindow;
        private bool m_FullScreenVisible = true;
        private Form fullScreenForm;
        private Control fullScreenParent;
        private Rectangle fullScreenBounds;
        private DockStyle fullScreenDock;
        private EventBroadcastProvider wheelBroadcast;
        private Bitmap nodePicture;
        private bool nodePictureHooked;
        private HData formTipData;

        /// <summary>
        /// Scale of the overview against the chart image of panel 0, set when the overview draws.
        /// </summary>
        internal float m_fPreviewPercent = 1f;

        /// <summary>
        /// Zoom of panel 0: 1 fits the chart to the panel, up to 5.
        /// </summary>
        internal float m_fZoom = 1f;

        private bool m_DragDropEnabled;
        private bool m_DragDropToChild = true;

        #endregion Fields

        #region Events

        /// <summary>
        /// Raised when a node is clicked.
        /// </summary>
        [Category("Hierarchy_Events"), Description("Raised when a node is clicked.")]
        public event HierarchyEventHandler heNodeClick;

        /// <summary>
        /// Raised when the chart is clicked outside any node.
        /// </summary>
        [Category("Hierarchy_Events"), Description("Raised when the chart is clicked outside any node.")]
        public event HierarchyEventHandler heChartClick;

        /// <summary>
        /// Raised when a dragged node is dropped on another node, before it moves; can cancel the move.
        /// </summary>
        [Category("Hierarchy_Events"), Description("Raised when a dragged node is dropped on another node, before it is moved.")]
        public event NodeDragDropStartHandler heNodeDragDropStart;

        /// <summary>
        /// Raised after a dropped node has moved, with its tag and name.
        /// </summary>
        [Category("Hierarchy_Events"), Description("Raised after a dropped node has been moved.")]
        public event NodeDragDropCompletedHandler heNodeDragDropCompleted;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Creates a chart with a new engine and an empty tree.
        /// </summary>
        public HierarchyWin()
        {
            HierarchyChart app = new HierarchyChart(ChartMode.Normal);
            app.TreeViewControl = new TreeView();
            ToolTipPlacer placer = new ToolTipPlacer(ref app);
            this.Initialize(ref app, ref placer, false);
        }

        /// <summary>
        /// Creates a chart over a given engine and tooltip placer (the sub-chart window's chart).
        /// </summary>
        internal HierarchyWin(ref HierarchyChart app, ref ToolTipPlacer placer, bool isSubChart)
        {
            this.Initialize(ref app, ref placer, isSubChart);
        }

        /// <summary>
        /// Registers the panels with the engine, then creates the settings, data, tools, menus,
        /// tool strip and the buttons over the chart.
        /// </summary>
        private void Initialize(ref HierarchyChart app, ref ToolTipPlacer placer, bool isSubChart)
        {
            this.App = app;
            this.m_ToolTipPlacer = placer;
            this.m_IsSubChartWindow = isSubChart;
            this.SuspendLayout();

            this.chartPanel = new ChartItem(this, 0);
            this.chartPanel.Dock = DockStyle.Fill;
            this.previewPanel = new ChartItem(this, 1);
            this.previewPanel.BorderStyle = BorderStyle.FixedSingle;
            this.previewPanel.Visible = false;
            this.App.ChartPanelList.Add(this.chartPanel);
            this.App.ChartPanelList.Add(this.previewPanel);
            this.App.ChartPanels.Add(this.chartPanel);
            this.App.ChartPanels.Add(this.previewPanel);
            this.App.ActivePanelIndex = 0;
            this.App.ShowHiddenNodes = false;

            this.m_Settings = new HierarchySettings(ref this.App);
            this.App.ApplySettings(this.m_Settings);
            this.m_Data = new HierarchyData(ref this.App);
            this.m_Tools = new HierarchyTools(ref this.App);
            this.m_EventNode = new HierarchyEventArgs(null);

            this.m_Menu4Node = new HierarchyMenuStrip();
            this.m_Menu4Chart = new HierarchyMenuStrip();
            this.m_ChartMenu = new ChartMenu(this);
            this.BuildToolStrip();

            this.tbtnFullScreen = new FullScreenButton();
            this.tbtnFullScreen.Click += new EventHandler(this.tbtnFullScreen_Click);
            this.btnResize = new Label();
            this.btnResize.Size = new Size(10, 10);
            this.btnResize.BackColor = SystemColors.ControlDark;
            this.btnResize.Cursor = Cursors.SizeNWSE;
            this.btnResize.Visible = false;
            this.btnResize.MouseDown += new MouseEventHandler(this.Grip_MouseDown);
            this.btnResize.MouseMove += new MouseEventHandler(this.btnResize_MouseMove);
            this.captionBar = new Panel();
            this.captionBar.Dock = DockStyle.Top;
            this.captionBar.Height = 8;
            this.captionBar.BackColor = SystemColors.ActiveCaption;
            this.captionBar.Visible = false;
            this.captionBar.MouseDown += new MouseEventHandler(this.Grip_MouseDown);
            this.captionBar.MouseMove += new MouseEventHandler(this.captionBar_MouseMove);

            // Docking runs in reverse order of adding: the caption takes the top edge, the tool
            // strip goes under it and the chart fills the rest.
            this.Controls.Add(this.chartPanel);
            this.Controls.Add(this.m_ToolStrip);
            this.Controls.Add(this.captionBar);
            this.Controls.Add(this.previewPanel);
            this.Controls.Add(this.tbtnFullScreen);
            this.Controls.Add(this.btnResize);
            this.previewPanel.BringToFront();
            this.tbtnFullScreen.BringToFront();
            this.btnResize.BringToFront();
            this.Size = new Size(400, 300);
            this.ResumeLayout(false);
            this.EnableCaption();
        }

        /// <summary>
        /// The tool strip shown by ShowToolBar: expand/collapse all, zoom, overview and search.
        /// </summary>
        private void BuildToolStrip()
        {
            this.m_ToolStrip = new HierarchyToolStrip();
            this.m_ToolStrip.Dock = DockStyle.Top;
            this.m_ToolStrip.Visible = this.App.KeepSelection;
            this.tsbExpandAll = this.AddToolButton(this.App.CollapsedToggleImage, new EventHandler(this.m_ChartMenu.tsiExpandAll_Click));
            this.tsbCollapseAll = this.AddToolButton(this.App.ExpandedToggleImage, new EventHandler(this.m_ChartMenu.tsiCollapseAll_Click));
            this.m_ToolStrip.Items.Add(new ToolStripSeparator());
            this.AddToolButton(ImageResources.GetBitmap06(), new EventHandler(this.ZoomIn_Click));
            this.AddToolButton(ImageResources.GetBitmap07(), new EventHandler(this.ZoomOut_Click));
            this.AddToolButton(ImageResources.GetBitmap08(), new EventHandler(this.Preview_Click));
            this.m_ToolStrip.Items.Add(new ToolStripSeparator());
            this.tstSearch = new ToolStripTextBox();
            this.tstSearch.KeyDown += new KeyEventHandler(this.tstSearch_KeyDown);
            this.m_ToolStrip.Items.Add(this.tstSearch);
            this.AddToolButton(ImageResources.GetBitmap09(), new EventHandler(this.PreviousResult_Click));
            this.AddToolButton(ImageResources.GetBitmap10(), new EventHandler(this.NextResult_Click));
            this.AddToolButton(ImageResources.GetBitmap12(), new EventHandler(this.AllResults_Click));
            this.AddToolButton(ImageResources.GetBitmap13(), new EventHandler(this.Reset_Click));
        }

        private ToolStripButton AddToolButton(Image image, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(string.Empty, image, click);
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_ToolStrip.Items.Add(button);
            return button;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Chart settings: layout, styles, brushes, fonts, buttons, focus.
        /// </summary>
        [Category("Hierarchy_Settings"), Description("Settings of the hierarchy chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
        public HierarchySettings hpcSettings
        {
            get { return this.m_Settings; }
        }

        /// <summary>
        /// Loading and saving of the chart's data.
        /// </summary>
        [Category("Hierarchy_Settings"), Description("Data of the hierarchy chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
        public HierarchyData hpcData
        {
            get { return this.m_Data; }
        }

        /// <summary>
        /// Export, print and search.
        /// </summary>
        [Category("Hierarchy_Settings"), Description("Tools of the hierarchy chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
        public HierarchyTools hpcTools
        {
            get { return this.m_Tools; }
        }

        /// <summary>
        /// The normal, node-picture and form tooltips.
        /// </summary>
        [Category("Hierarchy_Settings"), Description("Tooltips of the hierarchy chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
        public ToolTipSettings hpcToolTip
        {
            get { return this.m_ToolTipPlacer.Tooltip; }
        }

        /// <summary>
        /// Settings of the large-organization layout.
        /// </summary>
        [Category("Hierarchy_Settings"), Description("Large organization settings."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
        public LargeOrganizationSettings hpcLargeOrganization
        {
            get { return this.App.GetLargeOrgLayout().Settings; }
        }

        /// <summary>
        /// Menu shown on a node.
        /// </summary>
        [Category("Hierarchy_Menus"), Description("Menu shown on a node."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HierarchyMenuStrip hpMenu4Node
        {
            get { return this.m_Menu4Node; }
        }

        /// <summary>
        /// Menu shown on the chart outside the nodes.
        /// </summary>
        [Category("Hierarchy_Menus"), Description("Menu shown on the chart outside the nodes."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HierarchyMenuStrip hpMenu4Chart
        {
            get { return this.m_Menu4Chart; }
        }

        /// <summary>
        /// The chart's own menu (expand all, collapse all), shown on the chart when hpMenu4Chart is not.
        /// </summary>
        [Category("Hierarchy_Menus"), Description("The chart's own context menu."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HierarchyMenuStrip hpMenu4Context
        {
            get { return this.m_ChartMenu; }
        }

        /// <summary>
        /// Tool strip over the chart, shown by ShowToolBar or AvailableOnChart.
        /// </summary>
        [Category("Hierarchy_Menus"), Description("Tool strip of the chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HierarchyToolStrip hpMenu4ToolStrip
        {
            get { return this.m_ToolStrip; }
        }

        /// <summary>
        /// Root nodes of the chart. Setting copies the given nodes in place of the current ones.
        /// </summary>
        [Category("Hierarchy_Node"), Description("Collection of the root nodes of the chart."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeNodeCollection hpDataNodeCollection
        {
            get { return this.hpDataTree.Nodes; }
            set
            {
                TreeNodeCollection nodes = this.hpDataTree.Nodes;
                if (value == null || value == nodes)
                    return;
                List<TreeNode> copies = new List<TreeNode>();
                foreach (TreeNode node in value)
                    copies.Add((TreeNode)node.Clone());
                nodes.Clear();
                nodes.AddRange(copies.ToArray());
                this.Refresh();
            }
        }

        /// <summary>
        /// The TreeView holding the chart's nodes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeView hpDataTree
        {
            get
            {
                if (this.App.TreeViewControl == null)
                    this.App.TreeViewControl = new TreeView();
                return this.App.TreeViewControl;
            }
        }

        /// <summary>
        /// The chart's nodes as XML, in the format LoadFromXmlContent reads.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string hpDataXml
        {
            get { return this.m_Data.ExportXml(this.hpDataTree); }
        }

        /// <summary>
        /// The arguments of the last node or chart event; Node is null after a click outside the nodes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HierarchyEventArgs hpEventNode
        {
            get { return this.m_EventNode; }
        }

        /// <summary>
        /// Whether nodes can be dragged onto other nodes.
        /// </summary>
        [Category("Hierarchy_Behavior"), DefaultValue(false), Description("Whether nodes can be dragged and dropped onto other nodes."), Editor(typeof(BoolValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool hpDragDropEnabled
        {
            get { return this.m_DragDropEnabled; }
            set { this.m_DragDropEnabled = value; }
        }

        /// <summary>
        /// Whether a dropped node becomes a child of the target (true) or its next sibling (false).
        /// </summary>
        [Category("Hierarchy_Behavior"), DefaultValue(true), Description("Whether a dropped node becomes a child of the node it is dropped on, or its next sibling."), Editor(typeof(BoolValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool hpDragDropToChild
        {
            get { return this.m_DragDropToChild; }
            set { this.m_DragDropToChild = value; }
        }

        /// <summary>
        /// Whether the full-screen button shows over the chart.
        /// </summary>
        [Category("Hierarchy_Appearance"), DefaultValue(true), Description("Whether the full-screen button is shown on the chart."), Editor(typeof(BoolValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool hpFullScreenVisible
        {
            get { return this.m_FullScreenVisible; }
            set
            {
                this.m_FullScreenVisible = value;
                this.tbtnFullScreen.Visible = value;
            }
        }

        /// <summary>
        /// Whether the overview of the whole chart shows over the chart's lower right corner.
        /// </summary>
        [Category("Hierarchy_Appearance"), DefaultValue(false), Description("Whether the overview of the whole chart is shown."), Editor(typeof(BoolValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool hpPreviewVisible
        {
            get { return this.App.ShowHiddenNodes; }
            set
            {
                this.App.ShowHiddenNodes = value;
                this.previewPanel.Visible = value;
                if (value)
                    this.previewPanel.Refresh();
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Rebuilds the chart from its nodes and redraws every panel.
        /// </summary>
        public override void Refresh()
        {
            this.App.BuildTree();
            this.App.RefreshLayout();
        }

        /// <summary>
        /// Returns the node with the given name, or null.
        /// </summary>
        public TreeNode hmGetNodeByName(string name)
        {
            return this.App.FindTreeNode(name);
        }

        /// <summary>
        /// Scrolls the chart so that the selected node (hpcSettings.SelectedHandle) is in view.
        /// </summary>
        public void ScrollToSelectedNode()
        {
            string handle = this.App.HighlightedHandle;
            if (string.IsNullOrEmpty(handle))
                return;
            this.chartPanel.ScrollToNode(handle);
        }

        /// <summary>
        /// Shows the caption bar when the chart is movable or resizable, and the resize grip when resizable.
        /// </summary>
        internal void EnableCaption()
        {
            this.captionBar.Visible = this.App.DrawRoots || this.App.DrawLeaves;
            this.captionBar.Cursor = this.App.DrawRoots ? Cursors.SizeAll : Cursors.Default;
            this.btnResize.Visible = this.App.DrawLeaves;
        }

        /// <summary>
        /// Hands the node and chart clicks of a sub-chart on to this chart's handlers.
        /// </summary>
        internal void ForwardSubChartClicks(ref HierarchyWin subChart)
        {
            subChart.heNodeClick += delegate (object sender, HierarchyEventArgs e)
            {
                if (this.heNodeClick != null)
                    this.heNodeClick(sender, e);
            };
            subChart.heChartClick += delegate (object sender, HierarchyEventArgs e)
            {
                if (this.heChartClick != null)
                    this.heChartClick(sender, e);
            };
        }

        /// <summary>
        /// Gives a sub-chart this chart's tooltip choices (the sub-chart's tooltip objects are new).
        /// </summary>
        internal void CopyToolTipSettings(ref HierarchyWin subChart)
        {
            ToolTipSettings mine = this.hpcToolTip;
            ToolTipSettings its = subChart.hpcToolTip;
            its.NormalToolTip.ShowAlways = mine.NormalToolTip.ShowAlways;
            its.NodeToolTip.ShowAlways = mine.NodeToolTip.ShowAlways;
            its.NodeToolTip.Size = mine.NodeToolTip.Size;
            its.NodeToolTip.BorderColor = mine.NodeToolTip.BorderColor;
            its.NodeToolTip.IsTransparent = mine.NodeToolTip.IsTransparent;
            its.FormToolTip.Show = mine.FormToolTip.Show;
            its.FormToolTip.ShowAlways = mine.FormToolTip.ShowAlways;
            its.FormToolTip.Form = mine.FormToolTip.Form;
        }

        /// <summary>
        /// Searches the laid-out nodes and highlights the first one found.
        /// </summary>
        internal List<TreeNode> Search(string text, bool caseSensitive, SearchType searchType)
        {
            return this.App.FindNodes(text, caseSensitive, searchType);
        }

        /// <summary>
        /// Highlights the next search result.
        /// </summary>
        internal void NextResult_Click(object sender, EventArgs e)
        {
            if (this.App.SearchResults != null && this.App.CurrentSearchIndex < this.App.SearchResults.Count - 1)
                this.App.NavigateSearch(1);
        }

        /// <summary>
        /// Highlights the previous search result.
        /// </summary>
        internal void PreviousResult_Click(object sender, EventArgs e)
        {
            if (this.App.SearchResults != null && this.App.CurrentSearchIndex > 0)
                this.App.NavigateSearch(-1);
        }

        /// <summary>
        /// Highlights every search result.
        /// </summary>
        internal void AllResults_Click(object sender, EventArgs e)
        {
            if (this.App.SearchResults != null && this.App.SearchResults.Count > 0)
                this.App.NavigateSearch(0);
        }

        /// <summary>
        /// Clears the search: no results, no highlighted node.
        /// </summary>
        internal void ClearSearch()
        {
            this.App.FindNodes(string.Empty, false, SearchType.TitleAndContent);
            this.App.CurrentSearchIndex = -1;
            foreach (ChartItem panel in this.App.ChartPanels)
                panel.ClearFlushed();
        }

        private void tstSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.Search(this.tstSearch.Text, false, SearchType.TitleAndContent);
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            this.ClearSearch();
        }

        private void ZoomIn_Click(object sender, EventArgs e)
        {
            this.SetZoom(this.m_fZoom * 1.25f);
        }

        private void ZoomOut_Click(object sender, EventArgs e)
        {
            this.SetZoom(this.m_fZoom / 1.25f);
        }

        private void Preview_Click(object sender, EventArgs e)
        {
            this.hpPreviewVisible = !this.hpPreviewVisible;
        }

        /// <summary>
        /// Sets the zoom of panel 0 (1 to 5) and redraws.
        /// </summary>
        internal void SetZoom(float zoom)
        {
            this.m_fZoom = Math.Max(1f, Math.Min(5f, zoom));
            this.App.RefreshLayout();
        }

        /// <summary>
        /// Ctrl + mouse wheel on the chart panel zooms (the wheel of panel 0 is broadcast here).
        /// </summary>
        private void OnMouseWheelBroadcast(MouseEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                return;
            this.SetZoom(e.Delta > 0 ? this.m_fZoom * 1.25f : this.m_fZoom / 1.25f);
        }

        /// <summary>
        /// Raises heNodeClick or heChartClick, after recording the arguments as hpEventNode.
        /// </summary>
        internal void RaiseClick(HierarchyEventArgs e)
        {
            this.m_EventNode = e;
            if (e.Node != null)
            {
                if (this.heNodeClick != null)
                    this.heNodeClick(this, e);
            }
            else if (this.heChartClick != null)
            {
                this.heChartClick(this, e);
            }
        }

        /// <summary>
        /// Shows and hides the tooltips as the mouse goes from one node (old) to another (hit, null
        /// off the nodes): the normal tooltip, the node picture and the custom tooltip form. With
        /// ShowAlways a tooltip stays until the mouse is over another node.
        /// </summary>
        internal void ShowNodeTips(ChartItem panel, HData old, HData hit, int code, MouseEventArgs mouse)
        {
            if (old != null && hit != null && old.Node == hit.Node)
                return;
            ToolTipSettings tips = this.hpcToolTip;
            Point location = mouse == null ? Point.Empty : new Point(mouse.X + 16, mouse.Y + 16);
            HierarchyWin self = this;
            ToolTip normal = tips.NormalToolTip.ToolTip;
            if (normal != null)
            {
                if (hit != null && this.App.IsReady)
                {
                    string text = hit.Node.ToolTipText.Length != 0 ? hit.Node.ToolTipText : hit.Node.Text.Replace(StringResolver.Resolve(584159552), StringResolver.Resolve(584159577));
                    normal.Show(text, panel, location);
                }
                else if (hit != null || !tips.NormalToolTip.ShowAlways)
                {
                    normal.Hide(panel);
                }
            }
            HierarchyToolTipNode nodeTip = tips.NodeToolTip;
            if (hit != null && this.App.IsInteractive)
            {
                this.ShowNodePicture(panel, hit.Node, location);
            }
            else if (hit != null || !nodeTip.ShowAlways)
            {
                nodeTip.style.Hide(panel);
                if (tips.customToolTip != null)
                    tips.customToolTip.HideOverlay();
            }
            HierarchyToolTipForm formTip = tips.FormToolTip;
            if (formTip.Show && formTip.Form != null)
            {
                bool cancel = false;
                if (this.formTipData != null && (hit != null || !formTip.ShowAlways))
                {
                    HierarchyEventArgs shown = new HierarchyEventArgs(this.formTipData.Node, this.formTipData.Rect, mouse, -1);
                    formTip.Form.OnHide(ref self, ref shown, ref cancel);
                    if (!cancel)
                    {
                        formTip.Form.Dismiss();
                        this.formTipData = null;
                    }
                }
                if (hit != null)
                {
                    cancel = false;
                    HierarchyEventArgs args = new HierarchyEventArgs(hit.Node, hit.Rect, mouse, code);
                    formTip.Form.OnNode(ref self, ref args, ref cancel);
                    if (!cancel)
                    {
                        formTip.Form.ShowAt(panel.PointToScreen(location));
                        this.formTipData = hit;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the node's picture at NodeToolTip.Size: on the layered overlay window when
        /// IsTransparent, otherwise in the owner-drawn tooltip framed in BorderColor.
        /// </summary>
        private void ShowNodePicture(ChartItem panel, TreeNode node, Point location)
        {
            ToolTipSettings tips = this.hpcToolTip;
            OverlayToolTip style = tips.NodeToolTip.style;
            Size size = style.GetPopupSize();
            Bitmap picture;
            this.App.RenderNodeImage(out picture, size.Width, size.Height, ref node);
            if (style.GetCustomDraw())
            {
                if (tips.customToolTip == null)
                    tips.customToolTip = new LayeredOverlayForm();
                try
                {
                    tips.customToolTip.ShowBitmap(picture, panel.PointToScreen(location));
                    return;
                }
                catch (Exception)
                {
                    // No layered windows here (user32 missing): the tooltip below shows the picture.
                    tips.customToolTip.HideOverlay();
                }
            }
            if (this.nodePicture != null)
                this.nodePicture.Dispose();
            this.nodePicture = picture;
            if (!this.nodePictureHooked)
            {
                this.nodePictureHooked = true;
                style.OwnerDraw = true;
                style.Popup += delegate (object sender, PopupEventArgs e)
                {
                    if (this.nodePicture != null)
                        e.ToolTipSize = this.nodePicture.Size;
                };
                style.Draw += delegate (object sender, DrawToolTipEventArgs e)
                {
                    if (this.nodePicture == null)
                        return;
                    e.Graphics.DrawImage(this.nodePicture, e.Bounds.Location);
                    using (Pen pen = new Pen(style.GetAccentColor()))
                        e.Graphics.DrawRectangle(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                };
            }
            style.Show(node.Text.Length != 0 ? node.Text : node.Name, panel, location);
        }

        /// <summary>
        /// Moves a dropped node onto its target unless a heNodeDragDropStart handler cancels.
        /// </summary>
        internal void DropNode(HierarchyEventArgs source, HierarchyEventArgs target)
        {
            TreeNode node = source.Node;
            TreeNode onto = target.Node;
            for (TreeNode parent = onto; parent != null; parent = parent.Parent)
            {
                if (parent == node)
                    return;
            }
            bool cancel = false;
            if (this.heNodeDragDropStart != null)
                this.heNodeDragDropStart(this, source, target, ref cancel);
            if (cancel)
                return;
            node.Remove();
            if (this.m_DragDropToChild)
            {
                onto.Nodes.Add(node);
                onto.Expand();
            }
            else
            {
                TreeNodeCollection siblings = onto.Parent != null ? onto.Parent.Nodes : this.hpDataTree.Nodes;
                siblings.Insert(onto.Index + 1, node);
            }
            this.Refresh();
            if (this.heNodeDragDropCompleted != null)
                this.heNodeDragDropCompleted(this, node.Tag == null ? null : node.Tag.ToString(), node.Name);
        }

        /// <summary>
        /// Opens the branch of a node in a sub-chart window (ShowSubCharts = NewWindow).
        /// </summary>
        internal void ShowSubChart(TreeNode node)
        {
            if (this.App.SubChartDisplayMode != SubChartType.NewWindow)
                return;
            HierarchySubChartForm form = new HierarchySubChartForm(ref this.App, ref node);
            form.Show();
        }

        /// <summary>
        /// In a sub-chart window the button maximises or restores the window; otherwise it moves
        /// the chart into a full-screen window and back.
        /// </summary>
        private void tbtnFullScreen_Click(object sender, EventArgs e)
        {
            Form host = this.FindForm();
            if (this.m_IsSubChartWindow && host != null)
            {
                host.WindowState = host.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
                return;
            }
            if (this.fullScreenForm == null)
                this.EnterFullScreen();
            else
                this.fullScreenForm.Close();
        }

        /// <summary>
        /// Moves the chart into a borderless window covering the screen; closing it (Esc or the button) puts it back.
        /// </summary>
        private void EnterFullScreen()
        {
            this.fullScreenParent = this.Parent;
            this.fullScreenBounds = this.Bounds;
            this.fullScreenDock = this.Dock;
            this.fullScreenForm = new Form();
            this.fullScreenForm.FormBorderStyle = FormBorderStyle.None;
            this.fullScreenForm.StartPosition = FormStartPosition.Manual;
            this.fullScreenForm.Bounds = Screen.FromControl(this).Bounds;
            this.fullScreenForm.ShowInTaskbar = false;
            this.fullScreenForm.KeyPreview = true;
            this.fullScreenForm.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                    this.fullScreenForm.Close();
            };
            this.fullScreenForm.FormClosed += new FormClosedEventHandler(this.fullScreenForm_FormClosed);
            this.Parent = this.fullScreenForm;
            this.Dock = DockStyle.Fill;
            this.tbtnFullScreen.SetMaximised(true);
            this.fullScreenForm.Show();
        }

        private void fullScreenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Parent = this.fullScreenParent;
            this.Dock = this.fullScreenDock;
            this.Bounds = this.fullScreenBounds;
            this.fullScreenForm = null;
            this.tbtnFullScreen.SetMaximised(false);
        }

        private void Grip_MouseDown(object sender, MouseEventArgs e)
        {
            this.moveStart = e.Location;
        }

        /// <summary>
        /// Dragging the caption bar moves the chart within its parent (Chart_Movable), inside Chart_ResizeRange.
        /// </summary>
        private void captionBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !this.App.DrawRoots)
                return;
            this.Left += e.X - this.moveStart.X;
            this.Top += e.Y - this.moveStart.Y;
            HierarchyRange range = this.m_Settings.Chart_ResizeRange;
            ToolTipPlacer.ClampToRange(this, ref range);
        }

        /// <summary>
        /// Dragging the grip resizes the chart (Chart_Resizable), inside Chart_ResizeRange.
        /// </summary>
        private void btnResize_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !this.App.DrawLeaves)
                return;
            this.Width += e.X - this.moveStart.X;
            this.Height += e.Y - this.moveStart.Y;
            HierarchyRange range = this.m_Settings.Chart_ResizeRange;
            ToolTipPlacer.ClampToRange(this, ref range);
        }

        /// <summary>
        /// Places the overview, the full-screen button and the resize grip over panel 0.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (this.chartPanel == null)
                return;
            Rectangle area = this.chartPanel.Bounds;
            this.tbtnFullScreen.Location = new Point(area.Right - this.tbtnFullScreen.Width - 20, area.Top + 2);
            this.previewPanel.Size = new Size(Math.Max(40, area.Width / 4), Math.Max(30, area.Height / 4));
            this.previewPanel.Location = new Point(area.Right - this.previewPanel.Width - 20, area.Bottom - this.previewPanel.Height - 20);
            this.btnResize.Location = new Point(area.Right - this.btnResize.Width, area.Bottom - this.btnResize.Height);
        }

        /// <summary>
        /// Hooks the chart panels' mouse wheel to OnMouseWheelBroadcast once the control is created.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (this.wheelBroadcast == null)
                this.wheelBroadcast = EventBroadcastProvider.Create(this, "MouseWheel");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.wheelBroadcast != null)
                {
                    this.wheelBroadcast.Dispose();
                    this.wheelBroadcast = null;
                }
                this.App.ChartPanelList.Remove(this.chartPanel);
                this.App.ChartPanelList.Remove(this.previewPanel);
                this.App.ChartPanels.Remove(this.chartPanel);
                this.App.ChartPanels.Remove(this.previewPanel);
                this.m_Menu4Node.Dispose();
                this.m_Menu4Chart.Dispose();
                this.m_ChartMenu.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods
    }
}
