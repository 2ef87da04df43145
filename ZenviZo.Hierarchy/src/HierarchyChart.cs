/*
 * Lays out and paints a tree of WinForms TreeNodes as a chart of boxes joined by connector lines,
 * and also holds licence checks, message helpers and small image and serialization utilities.
 * BuildTree reads the nodes from TreeViewControl, measures their depth, makes node names unique,
 * collapses nodes to CollapseLevel and, for the large-organization layout, asks HierarchyLayout
 * for node rectangles. RenderChart or a panel then calls DrawChartContent, which fills in the
 * default style lists, sets the orientation transform, paints the background and border, and walks
 * the tree through DrawNodes or DrawLargeOrganization. Those call DrawConnector and DrawNode for
 * each node and store its rectangle in NodeDataByHandle, keyed by the node's handle string.
 * Search, lookup and panel event methods later read that map, so they only see nodes that the last
 * render drew. Most style lists are indexed by node level and fall back to their last entry, so
 * one entry styles every level.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;

using ZenviZo.Hierarchy;

/// <summary>
/// Static members hold licence state that every chart shares; instance members hold the style
/// lists, layout state and panel links of one chart.
/// </summary>
internal sealed class HierarchyChart
{
    #region Licence

    /// <summary>
    /// Resolved once when the type initializes; GetHardwareKey uses it as the key that encrypts the
    /// hardware string.
    /// </summary>
    private static string licenseSalt = StringResolver.Resolve(584165720);
    /// <summary>
    /// GetLicenseKey replaces this with the hardware key when it is empty, and CheckLicense
    /// compares the hardware key with it.
    /// </summary>
    private static string registerKey = StringResolver.Resolve(584166058);
    /// <summary>
    /// IsLicensed compares this with the SHA-512 Base64 hash of the licence key once the expiry
    /// date has passed.
    /// </summary>
    private static string licenseHash = StringResolver.Resolve(584166101);

    /// <summary>
    /// Captured once when the type initializes, so every date check compares against the process
    /// start time rather than the current clock.
    /// </summary>
    public static DateTime Now = DateTime.Now;
    /// <summary>
    /// Each date string is parsed by ParseDate as three comma-separated integers in year, month,
    /// day order.
    /// </summary>
    public static string TrialStartDate = StringResolver.Resolve(584166004);
    public static string TrialEndDate = StringResolver.Resolve(584165957);
    public static string WarningDate = StringResolver.Resolve(584165974);
    public static string ExpiryDate = StringResolver.Resolve(584166311);
    /// <summary>
    /// Null means IsLicensed has not run yet; after the first call it holds the cached answer for
    /// the rest of the process.
    /// </summary>
    public static bool? LicenseValid = null;
    public static int TrialDays = 3;
    /// <summary>
    /// Shared by every chart; DrawRoundedRect and FillRoundedRect use it as the corner radius in
    /// pixels.
    /// </summary>
    public static int CornerRadius = 50;
    /// <summary>
    /// Gates DrawErrorText in DrawChartContent and the message box in ShowWarning.
    /// </summary>
    public static bool ShowErrors = true;
    /// <summary>
    /// When set, DrawChartContent rebuilds the tree on every draw, BuildTree expands every node,
    /// and EnsureDefaultBrushes changes how it fills in defaults.
    /// </summary>
    public static bool DebugMode = false;
    /// <summary>
    /// Cache for GetVersionText; empty means the version has not been read yet.
    /// </summary>
    private static string versionText = string.Empty;

    #endregion

    #region Instance Variables
    /// <summary>
    /// Set once by the constructor. Sub-charts publish their results to SubChartHost instead of
    /// ChartPanelList and never host controls inside nodes.
    /// </summary>
    public bool IsSubChart;
    /// <summary>
    /// Rotated copies of the indicator images, rebuilt by RotateForStyle at the start of every
    /// DrawChartContent call.
    /// </summary>
    private Image Image_Switch_UP;
    private Image Image_Switch;
    public Image DefaultNodeImage;
    /// <summary>
    /// Photo sources in DrawNode: NodeImageByKey is used when a node has an ImageKey, otherwise
    /// NodeImageList is indexed by level, otherwise DefaultNodeImage is used.
    /// </summary>
    public List<Image> NodeImageList;
    public Dictionary<string, Image> NodeImageByKey;
    /// <summary>
    /// Fraction of the text body that a node photo occupies; the constructor sets it to NodeWidth /
    /// 100, so 0.4 with the defaults.
    /// </summary>
    public float ImageScaleRatio;
    /// <summary>
    /// Lower bound for CurrentScaleRatio; the constructor computes (100 - (50 + NodeHeight)) / 100,
    /// which is 0.1 with the default NodeHeight of 40.
    /// </summary>
    public float MinimumScaleRatio;
    public float CurrentScaleRatio;
    /// <summary>
    /// Clamp range for font scale factors: MinFontSize / 10 and MaxFontSize / 10, so 0.8 to 1.5
    /// with the defaults.
    /// </summary>
    public float MinimumFontRatio;
    public float MaximumFontRatio;
    public float SecondLineRatio;
    /// <summary>
    /// Stays 0 unless set, which makes PhotoMarginRatio 0; ApplySettings writes it into Settings.
    /// </summary>
    public int PhotoMargin;
    public float PhotoMarginRatio;
    public float NodeMarginRatio;
    public float TextPaddingRatio;
    public float PhotoWidthRatio;
    public bool ShadowText;
    public TreeView TreeViewControl;
    public string ChartTitle;
    public System.Web.UI.WebControls.TreeView WebTreeView;
    public TreeNodeCollection RootNodes;
    /// <summary>
    /// Keyed by TreeNode.Handle.ToString(). DrawChartContent replaces it on each draw for the
    /// flexible layouts; for the large-organization layout RebuildLargeOrgData fills it through
    /// HierarchyLayout.
    /// </summary>
    public Dictionary<string, HData> NodeDataByHandle;
    /// <summary>
    /// Handles of the last child of an expanded uncle whose spare width one row has already
    /// borrowed, so a later row does not borrow it again; reset on every draw.
    /// </summary>
    public List<IntPtr> ExpandedNodeHandles;
    /// <summary>
    /// Scaled fonts created during a draw; DrawChartContent hands them to the panel at the end of
    /// each draw.
    /// </summary>
    private SortedList<string, Font> nameFontCache;
    private SortedList<string, Font> detailFontCache;
    public Image StockBackgroundImage;
    public ConnectorLineType ConnectorLineStyle;
    public ChartStyleType ChartStyle;
    public bool UseFlatLayout;
    public bool DrawRoots;
    public bool DrawLeaves;
    /// <summary>
    /// True only when UseFlatLayout is set and the orientation is vertical; DrawChartContent
    /// recomputes it each draw, and it moves node painting into DrawFlatLayout.
    /// </summary>
    private bool flatVerticalLayout;
    public StringAlignment DetailVerticalAlign;
    /// <summary>
    /// Regular expression whose matches are removed from node text before searching, font fitting
    /// and drawing.
    /// </summary>
    public string ExcludeFilterPattern;
    public HierarchyBrush BackgroundBrush;
    public HierarchyBrush BorderBrush;
    public HierarchyBrush ConnectorBrush;
    public HierarchyRange RangeSettings;
    public bool WrapTextOnSpace;
    public BackgroundType BackgroundType;
    public OrientationType Orientation;
    public HierarchySettings Settings;
    /// <summary>
    /// Pens rebuilt during each draw with widths multiplied by penScale.
    /// </summary>
    private Pen connectorPen;
    private Pen nodeBorderPen;
    private Pen chartBorderPen;
    /// <summary>
    /// Gap in pixels between a node and its connectors or toggle buttons; DrawChartContent computes
    /// it from the chart size and clamps it to 4..7.
    /// </summary>
    public int ConnectorOffset;
    public bool ShowLeftToggle;
    public bool IsReady;
    public bool IsInteractive;
    public bool KeepSelection;
    public bool AllowDrag;
    public bool ShowHiddenNodes;
    public int PanelCount;
    public HierarchyWeb SubChartHost;
    public int BackgroundTransparency;
    /// <summary>
    /// Created by CreateColorAttributes; null means images are drawn without alpha adjustment.
    /// </summary>
    private ImageAttributes iaBackgroundAdjust;
    public int NodeImageTransparency;
    private ImageAttributes iaNodeAdjust;
    /// <summary>
    /// 1 for normal drawing; panel index 1 takes the preview percentage from the first panel's
    /// toolbar, so pen widths shrink with the preview.
    /// </summary>
    private float penScale;
    public BrushSettings ExtendedBrushes;
    public List<Image> BackgroundImageList;
    public bool UseAltLevelBrushes;
    public bool ShowTitleRow;
    public bool HasUnderlinedLines;
    public bool AllowEdit;
    public BackgroundTemplate DefaultBackgroundTemplate;
    public Image StockBackgroundSource;
    public Image CachedStockImage;
    public BackgroundTemplate CachedStockTemplate;
    public bool UseHighQualityImages;
    public bool IsPrinting;
    public bool IsExporting;
    public bool AllExpanded;
    public LargeOrganizationSettings LargeOrganizationSettings;
    /// <summary>
    /// Created on first use by GetLargeOrgLayout.
    /// </summary>
    private HierarchyLayout largeOrgLayout;
    /// <summary>
    /// One form shared by every chart, recreated by GetSubChartForm after it is disposed.
    /// </summary>
    private static HierarchySubChartForm subChartForm;
    /// <summary>
    /// DrawNode paints a 4-pixel brown frame around the node whose handle string equals this.
    /// </summary>
    public string HighlightedHandle;
    /// <summary>
    /// Refers to this instance so that it can be passed by ref to HierarchyLayout, since a class
    /// cannot pass `this` by ref.
    /// </summary>
    private HierarchyChart _winGuiGlobalVars;
    /// <summary>
    /// Set once EnsureDefaultBrushes has filled in its null members outside debug mode.
    /// </summary>
    private bool bInitForDefaultBrush;
    public string FilterText;
    public List<TreeView> LinkedTreeViews;
    private int currentColumn;
    /// <summary>
    /// GetMaxExpandedDepth adds the child count of every expanded node it visits.
    /// </summary>
    private int visibleNodeCount;
    public List<TreeNode> SearchResults;
    /// <summary>
    /// Event of the current search highlight; it is broadcast again before a new highlight to clear
    /// the old one.
    /// </summary>
    private HierarchyEventArgs highlightedSearchEvent;
    /// <summary>
    /// Larger of chart and canvas size from the last DrawChartContent call.
    /// </summary>
    public int ContentWidth;
    public int ContentHeight;

    /// <summary>
    /// Number of rows used to divide the drawing height; -1 until BuildTree sets it from
    /// DeepestLevel. A value of 0 makes DrawChartContent skip drawing nodes.
    /// </summary>
    public int LayoutDepth = -1;
    public int DeepestLevel = -1;
    public Image CollapsedToggleImage = ImageResources.GetBitmap01();
    public Image ExpandedToggleImage = ImageResources.GetBitmap11();
    public Image ChildIndicatorImage = ImageResources.GetBitmap05();
    public Image ParentIndicatorImage = ImageResources.GetBitmap04();
    /// <summary>
    /// Panels that receive refreshes and toolbar events; ChartPanelList below is indexed by the
    /// panelIndex that a draw receives.
    /// </summary>
    public List<ChartItem> ChartPanels = new List<ChartItem>();
    /// <summary>
    /// Percent values; the constructor turns NodeWidth into ImageScaleRatio and NodeHeight into
    /// MinimumScaleRatio.
    /// </summary>
    public int NodeWidth = 40;
    public int NodeHeight = 40;
    public int MinFontSize = 8;
    public int MaxFontSize = 15;
    public int SecondLinePercent = 75;
    public int DefaultLineWidth = 10;
    /// <summary>
    /// Fraction of node height used as the depth of 3D faces and shadows.
    /// </summary>
    public float ShadowDepthRatio = 0.1f;
    /// <summary>
    /// EnsureDefaultBrushes sets ShearOffset to -(ShearPercent / 100), so -0.1 with the default,
    /// for the ThreeD and Shaded styles and to 0 otherwise.
    /// </summary>
    public int ShearPercent = 10;
    public float ShearOffset = -0.1f;
    public int NodeMarginPercent = 5;
    public int TextPaddingPercent = 10;
    public int LevelGap = 4;
    public int HighlightLevel;
    /// <summary>
    /// Level whose nodes CollapseToLevel collapses; -1 turns collapsing off.
    /// </summary>
    public int CollapseLevel = -1;
    public int PhotoWidthPercent = 20;
    /// <summary>
    /// Custom node settings. DrawNode and DrawLargeOrganization look them up by node name,
    /// DrawNodes by handle string.
    /// </summary>
    public SortedList<string, HierarchyNode> NodeByKey = new SortedList<string, HierarchyNode>();
    /// <summary>
    /// Custom settings that DrawNode falls back to when no name match exists, looked up by the
    /// node's Tag text.
    /// </summary>
    public SortedList<string, HierarchyNode> NodesByTag = new SortedList<string, HierarchyNode>();
    public ChartLayoutType LayoutType = ChartLayoutType.FlexiExtended;
    public bool ShowPhotos = true;
    /// <summary>
    /// 0, 1 and 2 place the photo at the near side, the center or the far side of the text body;
    /// DrawNode uses the value both as a centering factor and as a margin factor.
    /// </summary>
    public int PhotoHorizontalAlign = 1;
    public int PhotoVerticalAlign = 1;
    public StringAlignment NameHorizontalAlign = StringAlignment.Center;
    public StringAlignment NameVerticalAlign = StringAlignment.Far;
    /// <summary>
    /// Format that DrawNode uses for the second-line text; DetailFormat below is used for the name
    /// line.
    /// </summary>
    public StringFormat NameFormat = new StringFormat();
    public StringAlignment DetailHorizontalAlign = StringAlignment.Center;
    public StringFormat DetailFormat = new StringFormat();
    public StringAlignment TitleHorizontalAlign = StringAlignment.Center;
    public StringAlignment TitleVerticalAlign = StringAlignment.Center;
    public StringFormat TitleFormat = new StringFormat();
    public bool SplitSecondLine = true;
    public BorderShapeType BorderShape = BorderShapeType.None;
    public Border3DStyle BorderStyle3D = Border3DStyle.Flat;
    /// <summary>
    /// DrawChartContent sets isRedrawPending before the root call of DrawNodes so that the root row
    /// skips the parent-anchor logic; RenderChart clears isLayoutPending when it finishes.
    /// </summary>
    public LayoutFlags RenderState = new LayoutFlags();
    public bool EnableZoom = true;
    public bool EnableScroll = true;
    public int MaximumWidth = ChartDefaults.DefaultRowHeight;
    public int MinimumHeight = 100;
    public bool ShowExpandButtons = true;
    public SubChartType SubChartDisplayMode = SubChartType.NewWindow;
    public bool DrawConnectors = true;
    public bool ShowNodeBackground = true;
    public bool DrawNodeBorders = true;
    public bool KeepNodeWidth = true;
    public bool ShowDetailText = true;
    /// <summary>
    /// Index 0 is the main panel and index 1 the preview panel; DrawChartContent writes its results
    /// into ChartPanelList[panelIndex].
    /// </summary>
    public List<ChartItem> ChartPanelList = new List<ChartItem>();
    /// <summary>
    /// DrawNode adds hosted controls to ChartPanelList[ActivePanelIndex], so it must point to a
    /// valid panel before a chart with control nodes is drawn.
    /// </summary>
    public int ActivePanelIndex = -1;
    public LineCap StartCapStyle = LineCap.NoAnchor;
    public LineCap EndCapStyle = LineCap.NoAnchor;
    public Cursor HoverCursor = Cursors.Hand;
    /// <summary>
    /// Per-level style lists. Each is indexed by node level and falls back to its last entry, and
    /// EnsureDefaultBrushes gives each one entry when it is empty.
    /// </summary>
    public BindingList<HierarchyBrush> NodeBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyBrush> NodeBorderBrushes = new BindingList<HierarchyBrush>();
    public BindingList<BackgroundType> BackgroundTypes = new BindingList<BackgroundType>();
    public BindingList<BackgroundTemplate> BackgroundTemplates = new BindingList<BackgroundTemplate>();
    public BindingList<BorderShapeType> BorderShapes = new BindingList<BorderShapeType>();
    public BindingList<Border3DStyleType> BorderStyles3D = new BindingList<Border3DStyleType>();
    public BindingList<HierarchyBrush> LineBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyBrush> OutlineBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyBrush> ShadowBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyBrush> DetailTextBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyBrush> NameTextBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyBrush> TitleTextBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyFont> NameFonts = new BindingList<HierarchyFont>();
    public BindingList<HierarchyFont> DetailFonts = new BindingList<HierarchyFont>();
    public BindingList<HierarchyFont> TitleFonts = new BindingList<HierarchyFont>();
    public BindingList<HierarchyBrush> AltTextBrushes = new BindingList<HierarchyBrush>();
    public bool UnderlineLinks = true;
    /// <summary>
    /// Entry 0 belongs to a node's name line and entry k + 1 to detail line k; any true entry turns
    /// on HasUnderlinedLines.
    /// </summary>
    public Collection<bool> LineBreakFlags = new Collection<bool>();
    public BindingList<HierarchyBrush> ThreeDBrushes = new BindingList<HierarchyBrush>();
    public BindingList<HierarchyBrush> ThreeDLightBrushes = new BindingList<HierarchyBrush>();
    public bool TileBackground = true;
    /// <summary>
    /// Starts signalled. DrawChartContent waits on it for up to two seconds around
    /// large-organization drawing and signals it again afterwards.
    /// </summary>
    public AutoResetEvent RenderLock = new AutoResetEvent(true);
    /// <summary>
    /// Index into SearchResults of the current highlight; -1 before any highlight.
    /// </summary>
    public int CurrentSearchIndex = -1;
    #endregion

    public HierarchyChart(ChartMode mode)
    {
        // Kept so that GetLargeOrgLayout can pass this instance by ref.
        this._winGuiGlobalVars = this;
        this.IsSubChart = (mode == ChartMode.SubChart);

        // The formats copy the alignment fields only here, so later changes to those fields do not
        // reach the StringFormat objects.
        NameFormat.Alignment = NameHorizontalAlign;
        NameFormat.LineAlignment = NameVerticalAlign;

        DetailFormat.Alignment = DetailHorizontalAlign;
        DetailFormat.LineAlignment = DetailVerticalAlign;

        TitleFormat.Alignment = TitleHorizontalAlign;
        TitleFormat.LineAlignment = TitleVerticalAlign;

        // With the defaults this gives ImageScaleRatio 0.4 and MinimumScaleRatio (100 - 90) / 100
        // = 0.1.
        ImageScaleRatio = NodeWidth / 100f;
        MinimumScaleRatio = (100f - (50 + NodeHeight)) / 100f;

        // Font scale bounds 0.8 and 1.5, and node margin and text padding ratios 0.05 and 0.1 with
        // the defaults.
        MinimumFontRatio = MinFontSize / 10f;
        MaximumFontRatio = MaxFontSize / 10f;
        PhotoMarginRatio = PhotoMargin / 100f;
        NodeMarginRatio = NodeMarginPercent / 100f;
        TextPaddingRatio = TextPaddingPercent / 100f;

        // Only the main chart creates ExtendedBrushes. Every use of it is reached only when
        // IsSubChart is false, so a sub-chart never reads it while it is null.
        if (!IsSubChart)
        {
            this.ExtendedBrushes = new BrushSettings();
            this.MaximumWidth = ChartDefaults.DefaultRowHeight;
            this.IsInteractive = true;
        }
        else
        {
            this.MaximumWidth = 500;
            this.IsInteractive = false;
        }
        // 0.75 and 0.2 with the defaults. The name line gets 25% of the text height when a second
        // line exists, and the title strip gets 20% of the node width.
        SecondLineRatio = SecondLinePercent / 100f;
        PhotoWidthRatio = PhotoWidthPercent / 100f;
    }

    #region Licence Methods
    /// <summary>
    /// Builds the hardware key the first time it is needed and keeps it in registerKey.
    /// </summary>
    public static string GetLicenseKey()
    {
        if (registerKey.Length == 0)
            registerKey = GetHardwareKey();
        return registerKey;
    }

    /// <summary>
    /// True before TrialStartDate or after TrialEndDate, both compared against the time captured at
    /// type initialization.
    /// </summary>
    public static bool IsOutsideTrial()
    {
        return Now < ParseDate(TrialStartDate) || Now > ParseDate(TrialEndDate);
    }

    public static bool IsPastWarning()
    {
        return Now > ParseDate(WarningDate);
    }

    public static bool IsExpired()
    {
        return Now > ParseDate(ExpiryDate);
    }

    /// <summary>
    /// Expects "year,month,day". Fewer than three parts throws IndexOutOfRangeException,
    /// non-numeric parts throw FormatException, and an impossible date throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static DateTime ParseDate(string value)
    {
        string[] a = value.Split(',');
        return new DateTime(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2]));
    }

    /// <summary>
    /// Before the expiry date the answer is always true. After it, the answer depends on whether
    /// the licence key's hash matches licenseHash, and it is computed only once per process.
    /// </summary>
    public static bool? IsLicensed()
    {
        if (!LicenseValid.HasValue)
        {
            if (IsExpired())
                LicenseValid = ComputeHash(GetLicenseKey()) == licenseHash;
            else
                LicenseValid = true;
        }
        return LicenseValid;
    }
    #endregion

    #region Instance Methods
    public HierarchySettings GetSettings()
    {
        return Settings;
    }

    /// <summary>
    /// Stores the settings object and then overwrites its size and margin fields with this chart's
    /// own values, so those fields of the incoming object are ignored. A null value throws on the
    /// first assignment.
    /// </summary>
    public void ApplySettings(HierarchySettings value)
    {
        Settings = value;
        Settings.Node_Size = NodeHeight;

        Settings.Node_Size4MinimumFont = MinFontSize;
        Settings.Node_Size4MaximumFont = MaxFontSize;

        Settings.Photo_Margin = PhotoMargin;
    }

    /// <summary>
    /// Creates the settings and the layout on first use; later calls return the same layout even if
    /// LargeOrganizationSettings is replaced.
    /// </summary>
    public HierarchyLayout GetLargeOrgLayout()
    {
        if (LargeOrganizationSettings == null)
            LargeOrganizationSettings = new LargeOrganizationSettings();

        if (largeOrgLayout == null)
            largeOrgLayout = new HierarchyLayout(ref _winGuiGlobalVars, LargeOrganizationSettings);

        return largeOrgLayout;
    }

    public void SetLargeOrgLayout(HierarchyLayout value)
    {
        largeOrgLayout = value;
    }

    /// <summary>
    /// Static, so every chart shares one form; a new form replaces it only after the old one has
    /// been disposed.
    /// </summary>
    public static HierarchySubChartForm GetSubChartForm()
    {
        if (subChartForm == null || subChartForm.IsDisposed)
            subChartForm = new HierarchySubChartForm(true);

        return subChartForm;
    }

    /// <summary>
    /// Hides every hosted node control, refreshes the panels and shows the controls again, so
    /// controls are not painted while the panels redraw underneath them.
    /// </summary>
    public void RefreshLayout()
    {
        HierarchyNode dpNode;
        foreach (HierarchyNode dp in NodeByKey.Values)
        {
            dpNode = dp;
            if (dpNode.Control == null) continue;
            dpNode.Control.Visible = false;
        }

        foreach (ChartItem dp1 in ChartPanels)
        {
            if (dp1 == null) continue;
            // Panels in sub-charting mode 1 are refreshed only while ShowHiddenNodes is set; other
            // panels also get their full-screen button brought back on top.
            if (dp1.HierarchySubChartingMode == 1)
            {
                if (ShowHiddenNodes)
                    dp1.Refresh();
            }
            else
            {
                dp1.Refresh();
                dp1.hierarchyToolBar1.tbtnFullScreen.BringToFront();
                dp1.hierarchyToolBar1.tbtnFullScreen.Refresh();
            }
        }

        foreach (HierarchyNode dp1 in NodeByKey.Values)
        {
            if (dp1.Control != null)
                dp1.Control.Visible = true;
        }
    }

    /// <summary>
    /// Skips the sending panel unless the call comes from a flush-all, and skips mode-1 panels
    /// unless ShowHiddenNodes is set.
    /// </summary>
    public void ForwardEventToPanels(ChartItem hierarchycharting1,
        ref HierarchyEventArgs hierarchyevent1, bool fromFlushAll)
    {
        foreach (ChartItem dpCharting in ChartPanels)
        {
            if (dpCharting == hierarchycharting1 && !fromFlushAll)
                continue;
            if (ShowHiddenNodes || dpCharting.HierarchySubChartingMode != 1)
                dpCharting.I_FlushToolBarEventCheckStatus(hierarchycharting1, ref hierarchyevent1);
        }
    }

    /// <summary>
    /// Unlike ForwardEventToPanels, the sending panel also receives the event; the fromFlushAll
    /// flag is passed on to each panel.
    /// </summary>
    public void RaisePanelEvent(ChartItem hierarchycharting1,
        ref HierarchyEventArgs hierarchyevent1, bool fromFlushAll)
    {
        foreach (ChartItem dpCharting in ChartPanels)
        {
            if (!ShowHiddenNodes && dpCharting.HierarchySubChartingMode == 1)
                continue;
            dpCharting.I_FlushToolBarEvent(ref hierarchycharting1, ref hierarchyevent1, fromFlushAll);
        }
    }

    /// <summary>
    /// Used with a null sender to clear a previous search highlight on every panel that is not
    /// hidden.
    /// </summary>
    public void BroadcastEvent(ChartItem hierarchycharting1, ref HierarchyEventArgs hierarchyevent1)
    {
        foreach (ChartItem dpCharting in ChartPanels)
        {
            if (!ShowHiddenNodes && dpCharting.HierarchySubChartingMode == 1)
                continue;
            dpCharting.I_FlushToolBarEvent(ref hierarchycharting1, ref hierarchyevent1);
        }
    }

    public void ResetPanelFlags()
    {
        foreach (ChartItem dpCharting in ChartPanels)
        {
            dpCharting.IsSelected = false;
        }
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy: lists, brushes, fonts, panels and the self-reference
    /// used by the layout still point to the original chart's objects.
    /// </summary>
    public HierarchyChart Clone()
    {
        return (HierarchyChart)MemberwiseClone();
    }

    /// <summary>
    /// Does nothing unless imode is 0; DrawChartContent passes its panel index, so only drawing for
    /// panel 0 fills in defaults.
    /// </summary>
    private void EnsureDefaultBrushes(int imode)
    {
        if (imode == 0)
        {
            // Lists can be set to null through the settings after the first call (a new document's
            // UCConfig does so), so outside debug mode the null ones are filled again on every call.
            if (!bInitForDefaultBrush || !DebugMode)
            {
                // In debug mode before any non-debug call has set the flag, the whole method
                // returns here and the lists stay unfilled. Once the flag is set, debug calls skip
                // only the null checks below.
                if (DebugMode)
                    return;

                if (BackgroundBrush == null)
                {
                    // The default chart background is a vertical linear gradient between two
                    // default colors.
                    BackgroundBrush = new HierarchyBrush(ChartDefaults.SelectionColor, true);
                    BackgroundBrush.Color2 = ChartDefaults.ProgressColor;
                    BackgroundBrush.BrushType = BrushType.LinearGradientBrush;
                    BackgroundBrush.GradientOrientation = GradientModeType.Vertical;
                    BackgroundBrush.P_UpdateBrush(true);
                }
                if (BorderBrush == null)
                    BorderBrush = new HierarchyBrush(ChartDefaults.BorderColor, true);
                if (ConnectorBrush == null)
                    ConnectorBrush = new HierarchyBrush(ChartDefaults.LinkColor, true);
                if (RangeSettings == null)
                    RangeSettings = new HierarchyRange();

                if (NodeBrushes == null)
                    NodeBrushes = new BindingList<HierarchyBrush>();
                if (NodeBorderBrushes == null)
                    NodeBorderBrushes = new BindingList<HierarchyBrush>();
                if (BackgroundTypes == null)
                    BackgroundTypes = new BindingList<BackgroundType>();
                if (BackgroundTemplates == null)
                    BackgroundTemplates = new BindingList<BackgroundTemplate>();
                if (BorderShapes == null)
                    BorderShapes = new BindingList<BorderShapeType>();
                if (BorderStyles3D == null)
                    BorderStyles3D = new BindingList<Border3DStyleType>();
                if (LineBrushes == null)
                    LineBrushes = new BindingList<HierarchyBrush>();
                if (OutlineBrushes == null)
                    OutlineBrushes = new BindingList<HierarchyBrush>();
                if (ShadowBrushes == null)
                    ShadowBrushes = new BindingList<HierarchyBrush>();
                if (DetailTextBrushes == null)
                    DetailTextBrushes = new BindingList<HierarchyBrush>();
                if (NameTextBrushes == null)
                    NameTextBrushes = new BindingList<HierarchyBrush>();
                if (TitleTextBrushes == null)
                    TitleTextBrushes = new BindingList<HierarchyBrush>();
                if (NameFonts == null)
                    NameFonts = new BindingList<HierarchyFont>();
                if (DetailFonts == null)
                    DetailFonts = new BindingList<HierarchyFont>();
                if (TitleFonts == null)
                    TitleFonts = new BindingList<HierarchyFont>();
                if (AltTextBrushes == null)
                    AltTextBrushes = new BindingList<HierarchyBrush>();
                if (LineBreakFlags == null)
                    LineBreakFlags = new Collection<bool>();
                if (ThreeDBrushes == null)
                    ThreeDBrushes = new BindingList<HierarchyBrush>();
                if (ThreeDLightBrushes == null)
                    ThreeDLightBrushes = new BindingList<HierarchyBrush>();
                bInitForDefaultBrush = true;
            }
            // From here on, each empty list gets exactly one default entry, so the `[Count - 1]`
            // fallbacks used when drawing never index an empty list.
            ResetCaches();
            if (NodeBrushes.Count == 0)
            {
                BindingList<HierarchyBrush> dpNodeBrush = NodeBrushes;
                HierarchyBrush defaultBrush = new HierarchyBrush(ChartDefaults.PositiveColor, false);
                // Partly transparent default node fill; FillNodeShape later caps transparency
                // values above 150 at 150.
                defaultBrush.Color1Transparency = 119;
                dpNodeBrush.Add(defaultBrush);
                NodeBrushes[0].P_UpdateBrush(true);
            }
            if (NodeBorderBrushes.Count == 0)
            {
                NodeBorderBrushes.Add(new HierarchyBrush(ChartDefaults.NeutralColor, true));
            }
            if (BackgroundTypes.Count == 0)
            {
                BackgroundTypes.Add(BackgroundType.Brush);
            }
            if (BackgroundTemplates.Count == 0)
            {
                BackgroundTemplates.Add(BackgroundTemplate.YellowBricks);
            }
            if (BorderShapes.Count == 0)
            {
                BorderShapes.Add(BorderShapeType.SolidRectangle);
            }
            if (BorderStyles3D.Count == 0)
            {
                BorderStyles3D.Add(Border3DStyleType.Raised);
            }
            if (LineBrushes.Count == 0)
            {
                LineBrushes.Add(new HierarchyBrush(ChartDefaults.GridColor, true));
            }
            if (OutlineBrushes.Count == 0)
            {
                OutlineBrushes.Add(new HierarchyBrush(ChartDefaults.WarningColor, false));
                OutlineBrushes[0].Color1Transparency = 90;
                OutlineBrushes[0].PenWidth = 3f;
                OutlineBrushes[0].P_UpdateBrush(true);
            }
            // A single null entry means an Image background draws nothing until real images are
            // supplied.
            if (BackgroundImageList == null || BackgroundImageList.Count == 0)
            {
                BackgroundImageList = new List<Image>();
                BackgroundImageList.Add(null);
            }
            if (DetailTextBrushes.Count == 0)
            {
                DetailTextBrushes.Add(new HierarchyBrush(ChartDefaults.HeaderColor, true));
            }
            if (NameFonts.Count == 0)
            {
                NameFonts.Add(new HierarchyFont(new Font(StringResolver.Resolve(584166320), 14f)));
            }
            if (TitleTextBrushes.Count == 0)
            {
                TitleTextBrushes.Add(new HierarchyBrush(ChartDefaults.HighlightColor, true));
            }
            if (TitleFonts.Count == 0)
            {
                TitleFonts.Add(new HierarchyFont(new Font(StringResolver.Resolve(584170587), 8.25f)));
            }
            // The alternate text brushes are only needed when UseAltLevelBrushes is set, since
            // DrawNode reads them only then.
            if (UseAltLevelBrushes && AltTextBrushes.Count == 0)
            {
                AltTextBrushes.Add(new HierarchyBrush(ChartDefaults.TextColor, true));
            }
            if (NameTextBrushes.Count == 0)
            {
                NameTextBrushes.Add(new HierarchyBrush(ChartDefaults.TextColor, true));
            }
            if (DetailFonts.Count == 0)
            {
                DetailFonts.Add(new HierarchyFont(new Font(StringResolver.Resolve(584170587), 10f)));
            }
            // Underlined lines exist only on a main chart that shows both the title row and the
            // detail text and has a true entry in LineBreakFlags. DrawNode then draws highlighted
            // lines with PrimaryBrush, so it must not be null.
            if (!IsSubChart && ShowTitleRow && ShowDetailText)
            {
                HasUnderlinedLines = LineBreakFlags.Contains(true);
                if (HasUnderlinedLines && ExtendedBrushes.PrimaryBrush == null)
                    ExtendedBrushes.PrimaryBrush = new HierarchyBrush(ChartDefaults.ErrorColor, true);
            }
            else
            {
                HasUnderlinedLines = false;
            }
            if (!IsSubChart)
            {
                if (DrawRoots || DrawLeaves)
                {
                    if (ExtendedBrushes.SecondaryBrush == null)
                        ExtendedBrushes.SecondaryBrush = new HierarchyBrush(ChartDefaults.AccentColor, true);
                }
            }
            // The ThreeD and Shaded styles need a negative shear (-0.1 with the default
            // ShearPercent of 10) and their own face or shadow brushes; flat styles reset the
            // shear to 0.
            if (ChartStyle == ChartStyleType.ThreeD)
            {
                ShearOffset = -(ShearPercent / 100f);
                if (ThreeDBrushes.Count == 0)
                    ThreeDBrushes.Add(new HierarchyBrush(ChartDefaults.MutedColor, true));
                if (ThreeDLightBrushes.Count == 0)
                    ThreeDLightBrushes.Add(new HierarchyBrush(ChartDefaults.BackgroundColor, true));
            }
            else if (ChartStyle == ChartStyleType.Shaded)
            {
                ShearOffset = -(ShearPercent / 100f);
                if (ShadowBrushes.Count == 0)
                    ShadowBrushes.Add(new HierarchyBrush(ChartDefaults.DisabledColor, true));
            }
            else
            {
                ShearOffset = 0f;
            }
        }
    }

    /// <summary>
    /// Scans the assembly's manifest resource names for a marker string and takes the text two
    /// characters after where the marker starts. The first resource whose remainder starts with the
    /// requested value is opened with a fixed prefix; if none matches, the method returns null.
    /// </summary>
    public Image LoadEmbeddedImage(string value)
    {
        Image image1 = null;
        Assembly assembly = Assembly.GetExecutingAssembly();
        string[] array1 = assembly.GetManifestResourceNames();

        int index;
        string value1 = string.Empty;
        foreach (string value0 in array1)
        {
            index = value0.IndexOf(StringResolver.Resolve(584166272));
            if (index != -1)
            {
                value1 = value0.Substring(index + 2);
                // Matching is by prefix, so a requested value that is the start of several
                // resource names picks whichever comes first in the manifest list.
                if (value1.StartsWith(value)) break;
                value1 = string.Empty;
            }
        }
        if (value1.Length > 0)
        {
            Stream stream = assembly.GetManifestResourceStream(StringResolver.Resolve(584166297) + value1);
            image1 = Image.FromStream(stream);
        }
        return image1;
    }

    /// <summary>
    /// Type 1 sets the background adjustment and any other type the node-image adjustment; a level
    /// of 0 removes the adjustment.
    /// </summary>
    public void CreateColorAttributes(int type, int iadjust)
    {
        if (iadjust == 0)
        {
            if (type == 1)
                iaBackgroundAdjust = null;
            else
                iaNodeAdjust = null;
            return;
        }
        // Only the alpha channel changes: it is multiplied by (10 - iadjust) / 10, so level 3
        // keeps 70% opacity and level 10 makes images fully transparent.
        ColorMatrix adjust1 = new ColorMatrix(new float[][]{
                new float[]{1, 0, 0, 0, 0},
                new float[]{0, 1, 0, 0, 0},
                new float[]{0, 0, 1, 0, 0},
                new float[]{0, 0, 0, (10-iadjust)/10.0f, 0},
                new float[]{0, 0, 0, 0, 1}});
        if (type == 1)
        {
            iaBackgroundAdjust = new ImageAttributes();
            iaBackgroundAdjust.SetColorMatrix(adjust1, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
        }
        else
        {
            iaNodeAdjust = new ImageAttributes();
            iaNodeAdjust.SetColorMatrix(adjust1, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
        }
    }
    #endregion

    #region Tree & TreeView Manipulation Methods
    /// <summary>
    /// Returns true even when there is no TreeViewControl; false only when a step throws.
    /// </summary>
    public bool BuildTree()
    {
        bool result = true;
        try
        {
            if (TreeViewControl == null)
                return result;
            // An empty root collection clears each panel's node map, so no panel keeps hit-test
            // data for nodes that no longer exist.
            if (RootNodes != null && RootNodes.Count == 0)
            {
                foreach (ChartItem panel in ChartPanelList)
                {
                    if (panel == null) continue;
                    if (panel.NodeDataMap != null)
                        panel.NodeDataMap.Clear();
                }
            }
            // Linked tree views keep whatever RootNodes was already set to; otherwise the root
            // nodes come from TreeViewControl.
            if (LinkedTreeViews == null || LinkedTreeViews.Count == 0)
                RootNodes = TreeViewControl.Nodes;

            DeepestLevel = GetMaxDepth(RootNodes);
            // Turns the deepest level index d into a row count d + 1, plus one more row when d >
            // 1. For example, levels 0..3 give 3 + 1 + 1 = 5 rows, level 0 alone gives 1, and a
            // null collection gives -1 + 1 = 0, which later stops drawing.
            DeepestLevel = DeepestLevel + 1 + (DeepestLevel > 1 ? 1 : 0);
            ResetCaches();
            LayoutDepth = DeepestLevel;
            currentColumn = 0;
            // Names must be unique before collapsing and layout, because other methods find nodes
            // by name with Find.
            MakeNamesUnique(RootNodes);
            CollapseToLevel();
            RebuildLargeOrgData();
            // Debug mode expands every node and then applies CollapseLevel again.
            if (DebugMode)
                ExpandAllAndRefresh();
        }
        catch (Exception)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// With CollapseLevel -1 nothing collapses.
    /// </summary>
    public void CollapseToLevel()
    {
        if (CollapseLevel != -1 && RootNodes != null)
            CollapseToLevel(RootNodes);
    }

    /// <summary>
    /// Nodes exactly at CollapseLevel collapse together with all their descendants, and the
    /// recursion stops there; shallower nodes keep their state.
    /// </summary>
    private void CollapseToLevel(TreeNodeCollection oTreeControl)
    {
        foreach (TreeNode treeNode in oTreeControl)
        {
            if (treeNode.Level == CollapseLevel)
            {
                treeNode.Collapse(true);
                continue;
            }
            CollapseToLevel(treeNode.Nodes);
        }
    }

    /// <summary>
    /// Copies expansion state into another tree: each node is expanded when the first node with the
    /// same name anywhere under RootNodes is expanded. A name with no match makes the [0] access
    /// throw IndexOutOfRangeException.
    /// </summary>
    public void ExpandRestoredNodes(TreeNodeCollection oTreeControl)
    {
        TreeNode[] arrayTreeView2;

        foreach (TreeNode treeNode in oTreeControl)
        {
            arrayTreeView2 = RootNodes.Find(treeNode.Name, true);
            if (arrayTreeView2[0].IsExpanded)
                treeNode.Expand();
            ExpandRestoredNodes(treeNode.Nodes);
        }
    }

    /// <summary>
    /// Every node with an empty name, and every group of nodes sharing a name anywhere in the tree,
    /// is renamed to its parent's name (or a fixed root prefix) plus a separator plus its old name.
    /// Children are visited after their parent, so they see the parent's new name.
    /// </summary>
    private void MakeNamesUnique(TreeNodeCollection oTreeControl)
    {
        foreach (TreeNode treeNode in oTreeControl)
        {
            TreeNode[] arrayTreeView4 = treeNode.Name.Length == 0 ? new TreeNode[] { treeNode } : RootNodes.Find(treeNode.Name, true);

            if (treeNode.Name.Length == 0 || arrayTreeView4.Length > 1)
            {
                foreach (TreeNode sameName in arrayTreeView4)
                {
                    // For example, two "Sales" nodes under parents "A" and "B" become A,
                    // separator, Sales and B, separator, Sales. Two duplicates under the same
                    // parent still share a name afterwards.
                    sameName.Name = (sameName.Parent == null ? StringResolver.Resolve(584166385) : sameName.Parent.Name) + StringResolver.Resolve(584166346) + sameName.Name;
                }
            }
            MakeNamesUnique(treeNode.Nodes);
        }
    }

    /// <summary>
    /// Only the large-organization layout keeps a layout-computed map; the map is replaced, and
    /// ApplyLayout fills it.
    /// </summary>
    public void RebuildLargeOrgData()
    {
        if (RootNodes != null && LayoutType == ChartLayoutType.LargeOrganization)
        {
            NodeDataByHandle = new Dictionary<string, HData>();
            GetLargeOrgLayout().ApplyLayout(RootNodes, ref NodeDataByHandle);
        }
    }

    public void ResetCaches()
    {
    }

    /// <summary>
    /// Counts depth only through expanded nodes and returns the largest Level seen: 0 for an empty
    /// collection and -1 for null.
    /// </summary>
    public int GetMaxExpandedDepth(TreeNodeCollection oTreeControl)
    {
        if (oTreeControl == null)
            return -1;
        int i = 0, j;
        foreach (TreeNode treeNode in oTreeControl)
        {
            if (treeNode.IsExpanded)
            {
                if (treeNode.Nodes != null)
                    visibleNodeCount += treeNode.Nodes.Count;
                j = GetMaxExpandedDepth(treeNode.Nodes);
                if (j > i)
                    i = j;
            }
            if (treeNode.Level > i)
                i = treeNode.Level;
        }
        return i;
    }

    /// <summary>
    /// Like GetMaxExpandedDepth but ignores expansion, so it returns the deepest Level in the whole
    /// tree.
    /// </summary>
    private int GetMaxDepth(TreeNodeCollection oTreeControl)
    {
        if (oTreeControl == null)
            return -1;
        int i = 0, j;
        foreach (TreeNode oTreeNode in oTreeControl)
        {
            if (oTreeNode.Nodes.Count != 0)
            {
                j = GetMaxDepth(oTreeNode.Nodes);
                if (j > i)
                    i = j;
            }
            if (oTreeNode.Level > i)
                i = oTreeNode.Level;
        }
        return i;
    }

    /// <summary>
    /// Passes false so that CollapseLevel is applied again after everything is expanded.
    /// </summary>
    public void ExpandAllAndRefresh()
    {
        ExpandAllNodes(false);
    }

    /// <summary>
    /// With allNodesEnabled false, nodes at CollapseLevel collapse again after ExpandAll; the
    /// large-organization data is rebuilt to match the new state.
    /// </summary>
    public void ExpandAllNodes(bool allNodesEnabled)
    {
        TreeViewControl.ExpandAll();
        if (allNodesEnabled == false)
            CollapseToLevel();
        RebuildLargeOrgData();
        AllExpanded = true;
    }

    public void CollapseAllNodes()
    {
        TreeViewControl.CollapseAll();
        RebuildLargeOrgData();
        AllExpanded = false;
    }

    /// <summary>
    /// Expands every node above the given level and collapses the rest, then rebuilds through
    /// BuildTree. For example, with levels 0..3 and iExpandLevel 2, levels 0 and 1 expand, level 2
    /// collapses, and the method returns false because 2 is less than 3.
    /// </summary>
    public bool ExpandToLevel(int iExpandLevel)
    {
        if (TreeViewControl == null)
            return false;
        ExpandToLevel(TreeViewControl.Nodes, iExpandLevel);
        // BuildTree runs CollapseToLevel again, so a CollapseLevel above iExpandLevel can still
        // collapse nodes that were just expanded.
        BuildTree();
        AllExpanded = (iExpandLevel >= GetMaxDepth(TreeViewControl.Nodes));
        return AllExpanded;
    }

    private void ExpandToLevel(TreeNodeCollection oTreeControl, int iExpandLevel)
    {
        if (oTreeControl == null) return;
        foreach (TreeNode treeNode in oTreeControl)
        {
            // Nodes at or below the limit are collapsed with all their descendants and the
            // recursion stops there.
            if (treeNode.Level < iExpandLevel)
            {
                treeNode.Expand();
                ExpandToLevel(treeNode.Nodes, iExpandLevel);
            }
            else
            {
                treeNode.Collapse(true);
            }
        }
    }

    public void RefreshIfNotSubChart()
    {
        if (!IsSubChart)
            RefreshLayout();
    }
    #endregion

    #region Search
    /// <summary>
    /// Searches only the nodes in NodeDataByHandle, meaning the nodes drawn in the last render. The
    /// result order follows the dictionary's enumeration order.
    /// </summary>
    public List<TreeNode> SearchNodes(string sSearchText, bool bCaseSensitive, SearchType Search_Type)
    {
        SearchResults = new List<TreeNode>();
        try
        {
            // Only a case-insensitive search trims and lowercases the query; a case-sensitive
            // query keeps its surrounding whitespace.
            if (!bCaseSensitive)
                sSearchText = (sSearchText.Trim()).ToLower();
            if ((sSearchText.Length > 0) && (NodeDataByHandle != null))
            {
                string s;
                int i;
                foreach (HData data in NodeDataByHandle.Values)
                {
                    s = data.Node.Text;
                    if (!bCaseSensitive)
                        s = s.ToLower();
                    // When node text contains the separator, TitleOnly searches the part before it
                    // and the other non-combined types search the part after it. Nodes without the
                    // separator are searched whole by TitleOnly and skipped by the other types.
                    if (Search_Type != SearchType.TitleAndContent)
                    {
                        i = s.IndexOf(StringResolver.Resolve(584159552));
                        if (i != -1)
                        {
                            if (Search_Type == SearchType.TitleOnly)
                                s = s.Substring(0, i);
                            else
                                s = s.Substring(i + 1);
                        }
                        else
                        {
                            if (Search_Type != SearchType.TitleOnly)
                                continue;
                        }
                    }
                    s = s.Replace('\n', ' ');
                    if (ExcludeFilterPattern != null)
                        s = Regex.Replace(s, ExcludeFilterPattern, string.Empty);
                    s = s.Trim();
                    // Text that becomes empty after the exclude pattern is removed never matches.
                    if (s.Length > 0 && s.Contains(sSearchText))
                    {
                        SearchResults.Add(data.Node);
                    }
                }
            }
        }
        catch (Exception e)
        {
            LogException(ref e);
        }
        return SearchResults;
    }

    public List<TreeNode> FindNodes(string sSearchText, bool bCaseSensitive, SearchType Search_Type)
    {
        try
        {
            // Broadcasting the stored event with a null sender clears the previous highlight
            // before a new search starts.
            if (highlightedSearchEvent != null)
            {
                BroadcastEvent(null, ref highlightedSearchEvent);
                highlightedSearchEvent = null;
            }
            SearchResults = SearchNodes(sSearchText, bCaseSensitive, Search_Type);
            // The first hit is highlighted immediately; with no hits the panels are simply
            // refreshed.
            if (SearchResults.Count > 0)
            {
                HighlightSearchResult(0, true);
            }
            else
            {
                RefreshLayout();
            }
        }
        catch (Exception e)
        {
            LogException(ref e);
        }
        return SearchResults;
    }

    /// <summary>
    /// dIndex must be a valid index into SearchResults; an out-of-range index throws and is handed
    /// to LogException.
    /// </summary>
    private void HighlightSearchResult(int dIndex, bool putValueInHFlushEventArgs)
    {
        try
        {
            if (putValueInHFlushEventArgs && highlightedSearchEvent != null)
            {
                BroadcastEvent(null, ref highlightedSearchEvent);
                highlightedSearchEvent = null;
            }
            TreeNode treeNode = SearchResults[dIndex];
            string handle = treeNode.Handle.ToString();

            HierarchyEventArgs hierarchyevent = new HierarchyEventArgs(NodeDataByHandle[handle].Node,
                        NodeDataByHandle[handle].Rect, null, -1);
            highlightedSearchEvent = hierarchyevent;
            ForwardEventToPanels(null, ref hierarchyevent, false);
            // Lets the panels paint the first pass before the connector and background flags are
            // changed for the second pass.
            Application.DoEvents();

            // The second pass draws with connectors and node background forced on and node borders
            // off; the caller's settings are restored right afterwards.
            bool drawConnectors1 = DrawConnectors;
            bool showNodeBackground1 = ShowNodeBackground;
            bool drawNodeBorders1 = DrawNodeBorders;
            DrawConnectors = true;
            ShowNodeBackground = true;
            DrawNodeBorders = false;

            RaisePanelEvent(null, ref hierarchyevent, false);

            DrawConnectors = drawConnectors1;
            ShowNodeBackground = showNodeBackground1;
            DrawNodeBorders = drawNodeBorders1;

            CurrentSearchIndex = dIndex;
        }
        catch (Exception e)
        {
            LogException(ref e);
        }
    }

    /// <summary>
    /// 1 moves to the next hit and -1 to the previous one; any other value highlights every hit in
    /// turn without clearing the earlier ones.
    /// </summary>
    public void NavigateSearch(int index)
    {
        if (index == 1)
        {
            // The index is changed before the lookup and does not wrap. Stepping past either end
            // makes HighlightSearchResult throw and catch, while CurrentSearchIndex keeps the
            // out-of-range value.
            CurrentSearchIndex = CurrentSearchIndex + 1;
            HighlightSearchResult(CurrentSearchIndex, true);
            return;
        }
        if (index == -1)
        {
            CurrentSearchIndex = CurrentSearchIndex - 1;
            HighlightSearchResult(CurrentSearchIndex, true);
            return;
        }
        for (int i = 0; i < SearchResults.Count; i++)
        {
            HighlightSearchResult(i, false);
        }
    }
    #endregion

    #region Rendering
    /// <summary>
    /// The flat style returns the same image instance; the styled looks rotate by 45 * ShearOffset
    /// degrees, -4.5 with the default shear.
    /// </summary>
    private Image RotateForStyle(Image image, int direction)
    {
        if (ChartStyle == ChartStyleType.None)
            return image;
        return RotateImage(image, 45f * ShearOffset, direction);
    }

    /// <summary>
    /// Rotates about the image center into a new bitmap of the same size, so the corners are
    /// clipped. The image is also shifted vertically by direction * angle / 4, for example -1.125
    /// px for angle -4.5 and direction 1.
    /// </summary>
    private Image RotateImage(Image image, float angle, int direction)
    {
        Bitmap rotated = new Bitmap(image.Width, image.Height);
        Graphics graphics = Graphics.FromImage(rotated);
        graphics.TranslateTransform(rotated.Width / 2f, rotated.Height / 2f);
        graphics.RotateTransform(angle);
        graphics.TranslateTransform(-rotated.Width / 2f, -rotated.Height / 2f);
        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        graphics.DrawImage(image, new PointF(0f, direction * angle / 4f));
        graphics.Dispose();
        return rotated;
    }

    /// <summary>
    /// Returns an empty string on success or an exception message. The bitmap is at least as large
    /// as the requested size and grows to the layout's own size when that is larger.
    /// </summary>
    public string RenderChart(int width, int height, out Bitmap bitmap)
    {
        string result = string.Empty;
        bitmap = null;
        try
        {
            try
            {
                int chartWidth = width;
                int chartHeight = height;
                if (LayoutType == ChartLayoutType.LargeOrganization)
                {
                    if (NodeDataByHandle == null)
                        RebuildLargeOrgData();
                    ChartSizingType sizing = GetLargeOrgLayout().Settings.Chart_SizingMode;
                    // With ActualSize sizing, the chart takes the size computed by the layout
                    // instead of the requested size.
                    if (sizing == ChartSizingType.ActualSize)
                    {
                        chartWidth = GetLargeOrgLayout().ChartWidth;
                        chartHeight = GetLargeOrgLayout().ChartHeight;
                        switch (Orientation)
                        {
                            case OrientationType.LeftToRight:
                            case OrientationType.RightToLeft:
                                // Sideways orientations swap the layout size; chartHeight is then
                                // compared with the canvas width and chartWidth with the canvas
                                // height.
                                int swap = chartWidth;
                                chartWidth = chartHeight;
                                chartHeight = swap;
                                if (chartHeight >= width && chartWidth >= height)
                                    break;
                                // When the chart overflows one canvas dimension but not the other,
                                // the canvas dimension on the other axis is reduced by 17 pixels.
                                // The later Math.Max calls then use the reduced value.
                                if (chartHeight > width && chartWidth < height)
                                    width -= 17;
                                if (chartWidth <= height || chartHeight >= width)
                                    break;
                                height -= 17;
                                break;
                            default:
                                // Top-down and bottom-up charts adjust only when the chart is
                                // smaller than the canvas in at least one direction: wider and
                                // shorter reduces the height, taller and narrower reduces the
                                // width.
                                if (chartWidth < width || chartHeight < height)
                                {
                                    if (chartWidth > width && chartHeight < height)
                                        height -= 17;
                                    if (chartHeight > height && chartWidth < width)
                                        width -= 17;
                                }
                                break;
                        }
                    }
                    // Any sizing other than ZoomToScreen resets a sub-chart host to 100% and hides
                    // its zoom and overview controls.
                    if (sizing != ChartSizingType.ZoomToScreen && SubChartHost != null)
                    {
                        SubChartHost.sizePercentValue = 1f;
                        SubChartHost.SetShowZoom(false);
                        SubChartHost.SetShowOverview(false);
                    }
                }
                bitmap = new Bitmap(Math.Max(chartWidth, width), Math.Max(chartHeight, height));
                Graphics graphics = Graphics.FromImage(bitmap);
                Matrix matrix = null;
                result = DrawChartContent(ref graphics, ref matrix, chartWidth, chartHeight, width, height, 0);
                graphics.Dispose();
            }
            catch (Exception e)
            {
                result = e.Message;
            }
        }
        finally
        {
            // Runs even when drawing fails, so a failed render never leaves the layout marked as
            // pending.
            RenderState.isLayoutPending = false;
        }
        return result;
    }

    /// <summary>
    /// Draws the whole chart onto g and returns an error text or an empty string. When it finishes,
    /// even after an error, it publishes the node map, font caches and connector offset to the
    /// sub-chart host or to ChartPanelList[panelIndex].
    /// </summary>
    public string DrawChartContent(ref Graphics g, ref Matrix matrix, int chartWidth, int chartHeight, int canvasWidth, int canvasHeight, int panelIndex)
    {
        string result = string.Empty;
        Rectangle area = default(Rectangle);
        try
        {
            ContentWidth = Math.Max(canvasWidth, chartWidth);
            ContentHeight = Math.Max(canvasHeight, chartHeight);
            flatVerticalLayout = UseFlatLayout && (Orientation == OrientationType.BottomToTop || Orientation == OrientationType.TopToBottom);
            // Only panel 0 fills in defaults; the preview panel relies on the lists that panel 0
            // already filled.
            EnsureDefaultBrushes(panelIndex);
            Image_Switch = RotateForStyle(ParentIndicatorImage, -1);
            Image_Switch_UP = RotateForStyle(ChildIndicatorImage, 1);
            g.CompositingQuality = CompositingQuality.HighSpeed;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (Orientation != OrientationType.TopToBottom)
            {
                if (matrix == null)
                    matrix = new Matrix();
                // Stored large-organization rectangles are still in the rotated frame from the
                // previous draw. Applying the mirrored side orientation here, with the unswapped
                // size, undoes the mapping that ran after the last draw with the swapped size, so
                // the rectangles return to top-down coordinates.
                if (GetLargeOrgLayout().IsLayoutDone)
                {
                    OrientationType layoutOrientation = Orientation;
                    if (Orientation == OrientationType.RightToLeft)
                        layoutOrientation = OrientationType.LeftToRight;
                    else if (Orientation == OrientationType.LeftToRight)
                        layoutOrientation = OrientationType.RightToLeft;
                    ApplyOrientation(Math.Max(chartWidth, canvasWidth), Math.Max(chartHeight, canvasHeight), layoutOrientation);
                }
                int swap;
                // The matrix maps a top-down drawing onto the requested orientation: 180° about
                // the far corner for bottom-up, 90° or 270° for the sideways ones. The sideways
                // cases swap width and height so that the layout is computed in the unrotated
                // frame.
                switch (Orientation)
                {
                    case OrientationType.BottomToTop:
                        matrix.Translate(Math.Max(chartWidth, canvasWidth), Math.Max(chartHeight, canvasHeight));
                        matrix.Rotate(180f, MatrixOrder.Prepend);
                        break;
                    case OrientationType.RightToLeft:
                        matrix.Translate(Math.Max(chartWidth, canvasWidth), 0f);
                        matrix.Rotate(90f, MatrixOrder.Prepend);
                        swap = chartWidth;
                        chartWidth = chartHeight;
                        chartHeight = swap;
                        swap = canvasWidth;
                        canvasWidth = canvasHeight;
                        canvasHeight = swap;
                        break;
                    case OrientationType.LeftToRight:
                        matrix.Translate(0f, Math.Max(chartHeight, canvasHeight));
                        matrix.Rotate(270f, MatrixOrder.Prepend);
                        swap = chartWidth;
                        chartWidth = chartHeight;
                        chartHeight = swap;
                        swap = canvasWidth;
                        canvasWidth = canvasHeight;
                        canvasHeight = swap;
                        break;
                }
            }
            penScale = 1f;
            if (panelIndex == 1)
                penScale = ChartPanelList[0].hierarchyToolBar1.m_fPreviewPercent;
            // The previous draw's pen is disposed before it is replaced, so repeated draws do not
            // keep old pens.
            if (connectorPen != null)
                connectorPen.Dispose();
            connectorPen = new Pen(ConnectorBrush.I_brushDraw, ConnectorBrush.PenWidth * penScale);
            connectorPen.StartCap = StartCapStyle;
            connectorPen.EndCap = EndCapStyle;
            CreateBorderPen(penScale);
            // Scales with chart size per row and is clamped to 4..7. For example, 800 + 600 gives
            // 1400 * 0.04 / 5 rows = 11, which becomes 7; a LayoutDepth of -1 gives a negative
            // value, which becomes 4.
            ConnectorOffset = (int)((chartWidth + chartHeight) * 0.04 / LayoutDepth);
            if (ConnectorOffset > 7)
                ConnectorOffset = 7;
            if (ConnectorOffset < 4)
                ConnectorOffset = 4;
            Rectangle bounds;
            // bounds is the full canvas in device orientation; for sideways charts its sides are
            // swapped back in backgroundRect so that the background covers the canvas after the
            // rotation.
            if (Orientation == OrientationType.TopToBottom || Orientation == OrientationType.BottomToTop)
                bounds = new Rectangle(0, 0, Math.Max(chartWidth, canvasWidth), Math.Max(chartHeight, canvasHeight));
            else
                bounds = new Rectangle(0, 0, Math.Max(chartHeight, canvasHeight), Math.Max(chartWidth, canvasWidth));
            // Working area in the unrotated frame, enlarged by LayoutDepth pixels on each axis.
            area = new Rectangle(0, 0, chartWidth + LayoutDepth, chartHeight + LayoutDepth);
            if (matrix != null)
                g.Transform = matrix;
            if (BackgroundType == BackgroundType.Stock)
                StockBackgroundImage = StockBackgroundSource;
            Rectangle backgroundRect = bounds;
            if (Orientation == OrientationType.LeftToRight || Orientation == OrientationType.RightToLeft)
            {
                backgroundRect.Height = bounds.Width;
                backgroundRect.Width = bounds.Height;
            }
            if (BackgroundType == BackgroundType.Brush)
            {
                BackgroundBrush.I_CreateDynamicBrush(backgroundRect);
                // A circular background also shrinks the node area by an eighth of the width and
                // height on each side, keeping nodes inside the circle.
                if (BorderShape == BorderShapeType.Circle)
                {
                    g.FillEllipse(BackgroundBrush.I_brushDraw, backgroundRect);
                    area.Inflate(-backgroundRect.Width / 8, -backgroundRect.Height / 8);
                }
                else
                {
                    g.FillRectangle(BackgroundBrush.I_brushDraw, backgroundRect);
                }
            }
            else if (BackgroundType == BackgroundType.Image || BackgroundType == BackgroundType.Stock)
            {
                if (StockBackgroundImage != null)
                {
                    if (TileBackground)
                        TileImage(ref g, ref StockBackgroundImage, ref backgroundRect, false);
                    else
                        g.DrawImage(StockBackgroundImage, backgroundRect);
                }
            }
            else
            {
                // Any background type other than Brush, Image and Stock clears the canvas to
                // white.
                g.Clear(Color.White);
            }
            if (BorderBrush.I_brushDraw != null)
            {
                if (chartBorderPen != null)
                    chartBorderPen.Dispose();
                chartBorderPen = new Pen(BorderBrush.I_brushDraw, BorderBrush.PenWidth * penScale);
                chartBorderPen.LineJoin = LineJoin.Round;
            }
            // The circular and None border shapes get no chart border.
            if (BorderShape != BorderShapeType.Circle && BorderShape != BorderShapeType.None)
                DrawChartBorder(ref g, ref backgroundRect, penScale);

            // Debug mode rebuilds the tree on every draw, and the draw goes on only when BuildTree
            // succeeds. Nodes are drawn only when roots exist and LayoutDepth is non-zero.
            if ((!DebugMode || BuildTree()) && RootNodes != null && RootNodes.Count != 0 && LayoutDepth != 0)
            {
                if (LayoutType != ChartLayoutType.LargeOrganization)
                    NodeDataByHandle = new Dictionary<string, HData>();
                ExpandedNodeHandles = new List<IntPtr>();
                nameFontCache = new SortedList<string, Font>();
                detailFontCache = new SortedList<string, Font>();
                // Tells DrawNodes that its next call is the root row, which has no parent to
                // connect to.
                RenderState.isRedrawPending = true;
                // Draws a resolved text with a red-to-green gradient brush. The font size is a
                // fortieth of the canvas height, kept within 7..14, and the text sits near the
                // horizontal center and a third or a quarter of the way down.
                g.DrawString(StringResolver.Resolve(584166338),
                    new Font(StringResolver.Resolve(584159248), Math.Max(7, Math.Min(bounds.Height / 40, 14))),
                    new LinearGradientBrush(new Rectangle(50, 50, 20, 12), Color.Red, Color.Green, LinearGradientMode.ForwardDiagonal),
                    bounds.Width / 2 - 90,
                    bounds.Height / (LayoutType == ChartLayoutType.LargeOrganization && GetLargeOrgLayout().Settings.Chart_Center ? 3 : 4));
                // Takes TextPaddingRatio off each side and then divides the height into rows. For
                // example, a 605-high area loses 60 px on each side, leaving 485, and 485 / 5 rows
                // gives 97 px per row.
                area.Inflate((int)(-TextPaddingRatio * area.Width), (int)(-TextPaddingRatio * area.Height));
                area.Height = area.Height / LayoutDepth;
                // Node shrink factor: 3% of the width per row height, but never below
                // MinimumScaleRatio. For example, 645 * 0.03 / 97 ≈ 0.2, which beats the default
                // floor of 0.1.
                float ratio = area.Width * 0.03f / area.Height;
                if (MinimumScaleRatio < ratio)
                    CurrentScaleRatio = ratio;
                else
                    CurrentScaleRatio = MinimumScaleRatio;
                if (LayoutType == ChartLayoutType.LargeOrganization)
                {
                    // The return value of the two-second wait is not checked, so drawing goes
                    // ahead after a timeout. Any exception inside leaves result empty, so no error
                    // text is drawn.
                    RenderLock.WaitOne(2000, true);
                    try
                    {
                        result = DrawLargeOrganization(ref g, chartWidth, chartHeight, canvasWidth, canvasHeight, panelIndex);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        RenderLock.Set();
                    }
                    // Maps the stored rectangles into the rotated frame so that hit-testing on the
                    // panel matches what is on screen.
                    ApplyOrientation(Math.Max(chartWidth, canvasWidth), Math.Max(chartHeight, canvasHeight), Orientation);
                }
                else
                {
                    // The root row uses the whole area as its parent rectangle.
                    result = DrawNodes(RootNodes, area, ref g, ref area, false);
                    if (result.Length == 0)
                    {
                        // Flat vertical layouts skip node painting in DrawNodes, so their nodes
                        // are painted here from the stored rectangles.
                        if (flatVerticalLayout)
                            DrawFlatLayout(ref g, ref area, chartWidth);
                        ApplyOrientation(Math.Max(chartWidth, canvasWidth), Math.Max(chartHeight, canvasHeight), Orientation);
                    }
                }
            }
        }
        catch (Exception e)
        {
            result = e.Message;
        }
        if (result.Length != 0 && ShowErrors)
            DrawErrorText(ref g, ref result, ref area);
        // Runs even after an error, so the host always receives the map from this draw, possibly
        // partly filled.
        if (IsSubChart)
        {
            SubChartHost.nodeDataMap = NodeDataByHandle;
            SubChartHost.nodeSpacing = ConnectorOffset;
        }
        else
        {
            ChartPanelList[panelIndex].NodeDataMap = NodeDataByHandle;
            ChartPanelList[panelIndex].NameFontCache = nameFontCache;
            ChartPanelList[panelIndex].DetailFontCache = detailFontCache;
            ChartPanelList[panelIndex].NodeSpacing = ConnectorOffset;
        }
        return result;
    }

    /// <summary>
    /// Widens each node into free horizontal space on its row and then paints it. Siblings are
    /// handled together so that they share one widening amount, and the processed map (0 pending, 1
    /// done) stops them from being handled again.
    /// </summary>
    private void DrawFlatLayout(ref Graphics g, ref Rectangle area, int width)
    {
        SortedList<string, int> processed = new SortedList<string, int>();
        foreach (HData data in NodeDataByHandle.Values)
        {
            processed[data.Node.Handle.ToString()] = 0;
        }
        foreach (HData data in NodeDataByHandle.Values)
        {
            string handle = data.Node.Handle.ToString();
            if (processed[handle] == 1)
                continue;
            int space = 0;
            int shrink;
            string positions;
            if (data.Node.Parent != null)
            {
                int previous = 0;
                foreach (TreeNode sibling in data.Node.Parent.Nodes)
                {
                    HData siblingData = NodeDataByHandle[sibling.Handle.ToString()];
                    // Each sibling adds its free space minus the value added for the previous
                    // sibling. For example, free spaces of 30 and 50 add 30 and then 20, for 50 in
                    // total, which is 25 per sibling for two siblings.
                    int free = GetFreeSpace(siblingData, ref area, ref width) - previous;
                    previous = free;
                    space += free;
                }
                if (data.Node.Parent.Nodes.Count > 1)
                    space /= data.Node.Parent.Nodes.Count;
                if (space > width / 8)
                    space = width / 8;
                foreach (TreeNode sibling in data.Node.Parent.Nodes)
                {
                    handle = sibling.Handle.ToString();
                    HData siblingData = NodeDataByHandle[handle];
                    processed[handle] = 1;
                    // The rectangle grows by space on both sides and then shrinks by
                    // CurrentScaleRatio of its new width. For example, X 100 and W 80 with space
                    // 25 and ratio 0.2 become X 75 and W 130, then X 88 and W 104. HData is a
                    // class, so the change stays in the map.
                    if (space > 0)
                    {
                        siblingData.Rect.X -= space;
                        siblingData.Rect.Width += space * 2;
                        shrink = (int)(siblingData.Rect.Width * CurrentScaleRatio);
                        siblingData.Rect.X += shrink / 2;
                        siblingData.Rect.Width -= shrink;
                    }
                    DrawNode(ref g, ref siblingData.Node, siblingData.Rect, out positions, -1, false, penScale);
                    NodeDataByHandle[handle].Positions = positions;
                }
                continue;
            }
            // A root node is widened by its own free space, capped at an eighth of the width.
            space = GetFreeSpace(data, ref area, ref width);
            if (space > width / 8)
                space = width / 8;
            if (space > 0)
            {
                data.Rect.X -= space;
                data.Rect.Width += space * 2;
                shrink = (int)(data.Rect.Width * CurrentScaleRatio);
                data.Rect.X += shrink / 2;
                data.Rect.Width -= shrink;
            }
            DrawNode(ref g, ref data.Node, data.Rect, out positions, -1, false, penScale);
            NodeDataByHandle[handle].Positions = positions;
        }
    }

    /// <summary>
    /// Tiles the image from the rectangle's origin and clips the last row and column to the
    /// rectangle. With useAttributes the background alpha adjustment is applied.
    /// </summary>
    private void TileImage(ref Graphics g, ref Image image, ref Rectangle rect, bool useAttributes)
    {
        Rectangle source, tile;
        for (int x = rect.X; x < rect.Right; x += image.Width)
        {
            for (int y = rect.Y; y < rect.Bottom; y += image.Height)
            {
                tile = new Rectangle(x, y, Math.Min(image.Width, rect.Right - x), Math.Min(image.Height, rect.Bottom - y));
                if (useAttributes)
                {
                    g.DrawImage(image, tile, 0, 0, tile.Width - 1, tile.Height - 1, GraphicsUnit.Pixel, iaBackgroundAdjust);
                }
                else
                {
                    source = new Rectangle(0, 0, tile.Width - 1, tile.Height - 1);
                    g.DrawImage(image, tile, source, GraphicsUnit.Pixel);
                }
            }
        }
    }

    /// <summary>
    /// Returns the smaller gap to the nearest same-level neighbor on the left or right. Without a
    /// neighbor, the padding edge or width minus twice the padding is used. For example, a node
    /// spanning 200..280 between neighbors ending at 150 and starting at 330 has 50 px free.
    /// </summary>
    private int GetFreeSpace(HData data, ref Rectangle area, ref int width)
    {
        int left = 0;
        int right = width;
        int dataRight = data.Rect.Right;
        int dataLeft = data.Rect.X;
        int level = data.Node.Level;
        int otherRight;
        foreach (HData other in NodeDataByHandle.Values)
        {
            if (other.Node.Level == level)
            {
                otherRight = other.Rect.Right;
                if (otherRight < dataLeft && otherRight > left)
                    left = otherRight;
                if (other.Rect.X > dataRight && other.Rect.X < right)
                    right = other.Rect.X;
            }
        }
        // A neighbor whose right edge is exactly 0 is treated the same as having no neighbor.
        if (left == 0)
            left = (int)(TextPaddingRatio * area.Width);
        if (right == width)
            right = width - 2 * (int)(TextPaddingRatio * area.Width);
        return Math.Min(data.Rect.X - left, right - data.Rect.Right);
    }

    /// <summary>
    /// Both text helpers use the first detail font and the first name-text brush, so they rely on
    /// EnsureDefaultBrushes having filled those lists.
    /// </summary>
    private void DrawNoticeText(ref Graphics g, ref string text, ref Rectangle rect)
    {
        g.DrawString(StringResolver.Resolve(584166184) + text, DetailFonts[0].Font, NameTextBrushes[0].I_brushDraw, rect);
    }

    private void DrawErrorText(ref Graphics g, ref string text, ref Rectangle rect)
    {
        g.DrawString(StringResolver.Resolve(584166206) + text, DetailFonts[0].Font, NameTextBrushes[0].I_brushDraw, rect);
    }

    /// <summary>
    /// Paints nodes at the rectangles that HierarchyLayout placed in NodeDataByHandle. Connectors
    /// and toggle buttons are drawn in a second pass, so they are painted over the nodes. Returns
    /// an exception stack trace or an empty string.
    /// </summary>
    private string DrawLargeOrganization(ref Graphics g, int chartWidth, int chartHeight, int canvasWidth, int canvasHeight, int panelIndex)
    {
        string result = string.Empty;
        try
        {
            if (NodeDataByHandle == null || NodeDataByHandle.Count == 0)
                return result;
            string positions = string.Empty;
            float scale = 1f;
            GetLargeOrgLayout().FitChartToSize(chartWidth, chartHeight, canvasWidth, canvasHeight, panelIndex);
            GetLargeOrgLayout().ExpandAllSafely();
            Rectangle toggleRect = new Rectangle(0, 0, 0, 0);
            // Joins the root nodes in order with horizontal lines between the mid-heights of
            // neighboring sides, starting and ending 5 px inside each box.
            if (KeepNodeWidth)
            {
                TreeNode first = RootNodes[0];
                Rectangle previousRect = NodeDataByHandle[first.Handle.ToString()].Rect;
                TreeNode next = first.NextNode;
                while (next != null)
                {
                    Rectangle nextRect = NodeDataByHandle[next.Handle.ToString()].Rect;
                    DrawConnector(false, ref g, ref connectorPen, ref nextRect, ref first, previousRect.Right - 5, previousRect.Top + previousRect.Height / 2, nextRect.Left + 5, nextRect.Top + nextRect.Height / 2);
                    previousRect = nextRect;
                    next = next.NextNode;
                }
            }
            foreach (HData data in NodeDataByHandle.Values)
            {
                // Hidden entries are skipped in both passes; hosted controls follow their node's
                // expansion state.
                if (!data.Visible)
                    continue;
                Rectangle rect = data.Rect;
                TreeNode node = data.Node;
                string handle = node.Handle.ToString();
                DrawNode(ref g, ref node, rect, out positions, -1, false, scale);
                NodeDataByHandle[handle].Positions = positions;
                // Text starting or ending with the marker string also connects the node to the
                // parent's previous or next sibling.
                if (node.Text.StartsWith(StringResolver.Resolve(584164754)) && node.Parent != null && node.Parent.PrevNode != null)
                {
                    Rectangle prevRect = NodeDataByHandle[node.Parent.PrevNode.Handle.ToString()].Rect;
                    DrawConnector(true, ref g, ref connectorPen, ref rect, ref node, prevRect.Left + prevRect.Width / 2, prevRect.Bottom + ConnectorOffset, rect.Left + rect.Width / 2, rect.Top);
                }
                if (node.Text.EndsWith(StringResolver.Resolve(584164754)) && node.Parent != null && node.Parent.NextNode != null)
                {
                    Rectangle nextRect = NodeDataByHandle[node.Parent.NextNode.Handle.ToString()].Rect;
                    DrawConnector(true, ref g, ref connectorPen, ref rect, ref node, nextRect.Left + nextRect.Width / 2, nextRect.Bottom + ConnectorOffset, rect.Left + rect.Width / 2, rect.Top);
                }
                string key = node.Name;
                if (!IsSubChart && NodeByKey.ContainsKey(key) && NodeByKey[key].m_Control != null)
                    NodeByKey[key].m_Control.Visible = node.IsExpanded;
            }
            foreach (HData data in NodeDataByHandle.Values)
            {
                if (!data.Visible)
                    continue;
                Rectangle rect = data.Rect;
                TreeNode node = data.Node;
                if (node.Nodes.Count == 0)
                    continue;
                if (node.IsExpanded)
                {
                    Rectangle childRect;
                    // Direct style draws one straight line from the parent's bottom center,
                    // ConnectorOffset below, to each child's top center.
                    if (ConnectorLineStyle == ConnectorLineType.Direct)
                    {
                        foreach (TreeNode child in node.Nodes)
                        {
                            childRect = NodeDataByHandle[child.Handle.ToString()].Rect;
                            DrawConnector(true, ref g, ref connectorPen, ref rect, ref node, rect.Left + rect.Width / 2, rect.Bottom + ConnectorOffset, childRect.Left + childRect.Width / 2, childRect.Top);
                        }
                    }
                    else
                    {
                        Rectangle firstRect = NodeDataByHandle[node.FirstNode.Handle.ToString()].Rect;
                        if (node.Nodes.Count == 1)
                        {
                            DrawConnector(true, ref g, ref connectorPen, ref rect, ref node, rect.Left + rect.Width / 2, rect.Bottom + ConnectorOffset, firstRect.Left + firstRect.Width / 2, firstRect.Top);
                        }
                        else
                        {
                            Rectangle lastRect = NodeDataByHandle[node.LastNode.Handle.ToString()].Rect;
                            // The bus sits 80% of the way down the gap: a parent bottom of 100 and
                            // a first child top of 150 give busY 140. The parent's stem ends at
                            // busX, midway between the first child's right edge and the last
                            // child's left edge.
                            int busY = rect.Bottom + Convert.ToInt32(0.8 * (firstRect.Top - rect.Bottom));
                            int busX = firstRect.Right + (lastRect.Left - firstRect.Right) / 2;
                            foreach (TreeNode child in node.Nodes)
                            {
                                childRect = NodeDataByHandle[child.Handle.ToString()].Rect;
                                DrawConnector(true, ref g, ref connectorPen, ref childRect, ref node, childRect.Left + childRect.Width / 2, busY, childRect.Left + childRect.Width / 2, childRect.Top);
                            }
                            DrawConnector(false, ref g, ref connectorPen, ref rect, ref node, firstRect.Left + firstRect.Width / 2, busY, lastRect.Left + lastRect.Width / 2, busY);
                            DrawConnector(false, ref g, ref connectorPen, ref rect, ref node, rect.Left + rect.Width / 2, rect.Bottom + ConnectorOffset, busX, busY);
                        }
                    }
                }
                int centerX = rect.Left + rect.Width / 2;
                int bottom = rect.Bottom;
                // The toggle button is centered ConnectorOffset * 0.8 below the node, moved by the
                // shear; its square has sides of 2 * ConnectorOffset.
                int toggleY = bottom + (int)(ConnectorOffset * 0.8) + (int)(ShearOffset * (centerX - rect.Left));
                toggleRect = Rectangle.Inflate(new Rectangle(centerX, toggleY, 0, 0), ConnectorOffset, ConnectorOffset);
                if (ShowExpandButtons)
                {
                    if (!node.IsExpanded)
                        g.DrawImage(CollapsedToggleImage, toggleRect);
                    else
                        g.DrawImage(ExpandedToggleImage, toggleRect);
                }
                // The up indicator goes 2 * ConnectorOffset right of the toggle and the down
                // indicator the same distance left of it.
                if (ShowLeftToggle)
                {
                    toggleY = bottom + (int)(ShearOffset * (rect.Width / 2));
                    toggleRect.Y = toggleY;
                    toggleRect.X += ConnectorOffset * 2;
                    g.DrawImage(Image_Switch_UP, toggleRect);
                    toggleRect.X -= ConnectorOffset * 4;
                    g.DrawImage(Image_Switch, toggleRect);
                }
            }
        }
        catch (Exception e)
        {
            result = e.StackTrace;
        }
        return result;
    }

    /// <summary>
    /// Lays out and paints one row of siblings in area, connects them to parentRect and recurses
    /// into each child's column below. It returns an empty string or the first stack trace, which
    /// stops the whole walk.
    /// </summary>
    private string DrawNodes(TreeNodeCollection nodes, Rectangle area, ref Graphics g, ref Rectangle parentRect, bool shifted)
    {
        string result = string.Empty;
        try
        {
            if (nodes.Count == 0)
                return result;
            // The horizontal bus is extended by half the pen width at each end so that it covers
            // the vertical drops.
            float halfPen = ConnectorBrush.PenWidth / 2f;
            int parentCenterX = parentRect.Left + parentRect.Width / 2;
            int parentBottom = parentRect.Bottom;
            Rectangle anchorRect = new Rectangle(0, 0, 0, 0);
            int top = area.Top;
            // Skipped for the root row. The anchor is a square ConnectorOffset wide around a point
            // ConnectorOffset below the parent's bottom center, moved by the shear.
            if (!RenderState.isRedrawPending)
            {
                int anchorY = parentBottom + ConnectorOffset + (int)(ShearOffset * (parentCenterX - parentRect.Left));
                anchorRect = Rectangle.Inflate(new Rectangle(parentCenterX, anchorY, 0, 0), ConnectorOffset, ConnectorOffset);
                bool parentExpanded = nodes[0].Parent.IsExpanded;
                foreach (TreeNode treeNode in nodes)
                {
                    string key = treeNode.Handle.ToString();
                    if (IsSubChart)
                        continue;
                    if (NodeByKey.ContainsKey(key) && NodeByKey[key].m_Control != null)
                        NodeByKey[key].m_Control.Visible = parentExpanded;
                }
                // Children of a collapsed parent are neither drawn nor stored in NodeDataByHandle,
                // so hit-testing and search ignore them.
                if (!parentExpanded)
                    return result;
                int expandCount = 0;
                // FlexiDraw borrows the full width of a collapsed, unmarked previous sibling and
                // part of a collapsed next sibling's width. It uses TreeNode.Checked as a marker
                // that a sibling's width has been lent, which is visible if the tree view shows
                // check boxes.
                if (LayoutType == ChartLayoutType.FlexiDraw)
                {
                    TreeNode parent = nodes[0].Parent;
                    if (parent.PrevNode != null)
                    {
                        if (!parent.PrevNode.IsExpanded && !parent.PrevNode.Checked)
                        {
                            // For example, a 100-wide area becomes X - 100 and width 200, then
                            // width 300 once the next sibling lends 200 / 2; each borrowing also
                            // moves the row down an eighth of its height.
                            area.X -= area.Width;
                            area.Width += area.Width;
                            expandCount++;
                            area.Y += area.Height / 8;
                            area.Height -= area.Height / 8;
                        }
                        else
                        {
                            parent.PrevNode.Checked = false;
                        }
                    }
                    if (parent.NextNode != null)
                    {
                        if (!parent.NextNode.IsExpanded)
                        {
                            area.Width += area.Width / (expandCount + 1);
                            parent.NextNode.Checked = true;
                            expandCount++;
                            area.Y += area.Height / 8;
                            area.Height -= area.Height / 8;
                        }
                        else
                        {
                            parent.NextNode.Checked = false;
                        }
                    }
                }
                else if (LayoutType == ChartLayoutType.FlexiExtended)
                {
                    // FlexiExtended first tries to borrow width from the parent's uncles, that is
                    // the grandparent's neighbors. This only happens when the parent's own
                    // neighbor on that side is collapsed and the uncle's children are all leaves
                    // or all collapsed.
                    TreeNode parent = nodes[0].Parent;
                    int extraWidth = 0;
                    int gap;
                    bool shiftedDown = false;
                    bool hasExpanded;
                    if (parent != null)
                    {
                        TreeNode grandParent = parent.Parent;
                        if (grandParent != null)
                        {
                            int parentWidth = parentRect.Width;
                            if (parent.PrevNode == null || !parent.PrevNode.IsExpanded)
                            {
                                TreeNode uncle = grandParent.PrevNode;
                                // An uncle whose last child is already in ExpandedNodeHandles has
                                // lent its width to a row that took it from the right side, so it
                                // is not lent again.
                                if (uncle != null && uncle.Nodes.Count != 0 && uncle.IsExpanded && !ExpandedNodeHandles.Contains(uncle.LastNode.Handle))
                                {
                                    // Nodes.Count equal to GetNodeCount(true) means the uncle has
                                    // no grandchildren, so all of its children are leaves.
                                    if (uncle.Nodes.Count == uncle.GetNodeCount(true))
                                    {
                                        area.X -= parentWidth;
                                        extraWidth = parentWidth;
                                    }
                                    else
                                    {
                                        hasExpanded = false;
                                        foreach (TreeNode child in uncle.Nodes)
                                        {
                                            if (child.IsExpanded)
                                            {
                                                hasExpanded = true;
                                                break;
                                            }
                                        }
                                        if (!hasExpanded)
                                        {
                                            area.X -= parentWidth;
                                            extraWidth = parentWidth;
                                        }
                                    }
                                }
                            }
                            if (parent.NextNode == null || !parent.NextNode.IsExpanded)
                            {
                                TreeNode uncle = grandParent.NextNode;
                                if (uncle != null && uncle.Nodes.Count != 0 && uncle.IsExpanded)
                                {
                                    if (uncle.Nodes.Count == uncle.GetNodeCount(true))
                                    {
                                        extraWidth += parentWidth;
                                        ExpandedNodeHandles.Add(uncle.LastNode.Handle);
                                    }
                                    else
                                    {
                                        hasExpanded = false;
                                        foreach (TreeNode child in uncle.Nodes)
                                        {
                                            if (child.IsExpanded)
                                            {
                                                hasExpanded = true;
                                                break;
                                            }
                                        }
                                        if (!hasExpanded)
                                        {
                                            extraWidth += parentWidth;
                                            ExpandedNodeHandles.Add(uncle.LastNode.Handle);
                                        }
                                    }
                                }
                            }
                        }
                        // Without uncle space, the row checks the parent's own neighbors.
                        // SelectedImageIndex -5 is used as a marker for a row that already shifted
                        // down into its neighbors' space.
                        if (extraWidth == 0)
                        {
                            bool prevWide = false;
                            bool nextWide = false;
                            int widen = 0;
                            int siblingWidth = parentRect.Width;
                            TreeNode prev = parent.PrevNode;
                            if (prev != null && prev.SelectedImageIndex != -5 && prev.Nodes.Count != 0 && prev.IsExpanded)
                            {
                                if (prev.Nodes.Count == prev.GetNodeCount(true))
                                {
                                    widen = siblingWidth;
                                    prevWide = true;
                                }
                                else
                                {
                                    hasExpanded = false;
                                    foreach (TreeNode child in prev.Nodes)
                                    {
                                        if (child.IsExpanded)
                                        {
                                            hasExpanded = true;
                                            break;
                                        }
                                    }
                                    if (!hasExpanded)
                                    {
                                        widen = siblingWidth;
                                        prevWide = true;
                                    }
                                }
                            }
                            TreeNode next = parent.NextNode;
                            if (next != null && next.SelectedImageIndex != -5 && next.Nodes.Count != 0 && next.IsExpanded)
                            {
                                if (next.Nodes.Count == next.GetNodeCount(true))
                                {
                                    widen += siblingWidth;
                                    nextWide = true;
                                }
                                else
                                {
                                    hasExpanded = false;
                                    foreach (TreeNode child in next.Nodes)
                                    {
                                        if (child.IsExpanded)
                                        {
                                            hasExpanded = true;
                                            break;
                                        }
                                    }
                                    if (!hasExpanded)
                                    {
                                        widen += siblingWidth;
                                        nextWide = true;
                                    }
                                }
                            }
                            // Only when both neighbors qualify does the row widen by both widths,
                            // move half a width left and drop by one parent-row height. This
                            // happens only if the subtree's expanded depth still fits within
                            // LayoutDepth and no ancestor row has already dropped.
                            if (prevWide)
                            {
                                if (nextWide && widen != 0)
                                {
                                    int depth = GetMaxExpandedDepth(nodes);
                                    if (!shifted && nodes[0].Level + depth <= LayoutDepth)
                                    {
                                        area.X -= siblingWidth / 2;
                                        area.Width += widen;
                                        int rowHeight = parentRect.Height;
                                        area.Y += rowHeight;
                                        top += rowHeight;
                                        shiftedDown = true;
                                        parent.SelectedImageIndex = -5;
                                    }
                                    else
                                    {
                                        parent.SelectedImageIndex = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            parent.SelectedImageIndex = 0;
                        }
                    }
                    // Resets this row's lending markers, then borrows from the parent's collapsed
                    // siblings on each side. Each borrowed sibling adds width / (count + 1), so
                    // 100 becomes 200 and then 300.
                    if (extraWidth == 0)
                    {
                        foreach (TreeNode treeNode in nodes)
                        {
                            treeNode.Checked = false;
                        }
                        TreeNode prevSibling = parent.PrevNode;
                        TreeNode nextSibling = parent.NextNode;
                        bool nextBusy = false;
                        // Borrowing to the right is skipped when the sibling after next is
                        // expanded and has more descendants than the parent, leaving that space
                        // for it.
                        if (parent != null && nextSibling != null && nextSibling.NextNode != null)
                            nextBusy = nextSibling.NextNode.IsExpanded && nextSibling.NextNode.GetNodeCount(true) > parent.GetNodeCount(true);
                        while (prevSibling != null)
                        {
                            if ((!prevSibling.IsExpanded || prevSibling.Nodes.Count == 0) && !prevSibling.Checked)
                            {
                                int width = area.Width;
                                area.X -= width / (expandCount + 1);
                                area.Width += width / (expandCount + 1);
                                expandCount++;
                                prevSibling = prevSibling.PrevNode;
                            }
                            else
                            {
                                prevSibling.Checked = false;
                                break;
                            }
                        }
                        if (!nextBusy)
                        {
                            int added = 0;
                            for (; nextSibling != null; nextSibling = nextSibling.NextNode)
                            {
                                if (!nextSibling.IsExpanded || nextSibling.Nodes.Count == 0)
                                {
                                    // After at least one borrowing, the walk stops before a
                                    // sibling whose next neighbor is expanded, so that the
                                    // expanded subtree keeps room.
                                    if (nextSibling.NextNode != null && nextSibling.NextNode.IsExpanded && added > 0)
                                        break;
                                    area.Width += area.Width / (expandCount + 1);
                                    nextSibling.Checked = true;
                                    expandCount++;
                                    added++;
                                }
                                else
                                {
                                    nextSibling.Checked = false;
                                    break;
                                }
                            }
                        }
                    }
                    area.Width += extraWidth;
                    // Vertical gap between rows: at most 15 px, and at most 5 px for charts deeper
                    // than 8 rows that are not fully expanded. For example, 97 / 5 = 19 times 645
                    // / 97 = 6 gives 114, which becomes 15.
                    gap = Math.Min(15, area.Height / LayoutDepth * (area.Width / area.Height));
                    if (LayoutDepth > 8 && !AllExpanded)
                        gap = Math.Min(5, gap);
                    area.Y += gap;
                    top += gap;
                    // A row that dropped into its neighbors' space gets a double gap and loses
                    // twice the gap in height.
                    if (shiftedDown)
                    {
                        area.Y += gap;
                        top += gap;
                        area.Height -= 2 * gap;
                    }
                    // Passed to the children so that a subtree drops at most once.
                    shifted = shiftedDown;
                }
            }

            int count = nodes.Count;
            // Integer division, so up to count - 1 pixels on the right of the row stay unused.
            int cellWidth = area.Width / count;
            Font nameFont = null;
            Font detailFont = null;
            int busY = 0;
            for (int i = 0; i < count; i++)
            {
                TreeNode node = nodes[i];
                Rectangle cell = new Rectangle(area.Left + i * cellWidth, area.Top, cellWidth, area.Height);
                // The shrink is divided by the sibling count, so crowded rows shrink their cells
                // less. For example, a 200×97 cell with ratio 0.2 and 2 siblings loses 10 px on
                // each side and 4 px at top and bottom, giving 180×89.
                Rectangle nodeRect = ShrinkRectangle(cell, CurrentScaleRatio / count);
                Rectangle limited = nodeRect;
                // The node is then limited to the parent's width and made square by its smaller
                // side, centered in the cell.
                if (limited.Width > parentRect.Width)
                {
                    limited.X += (limited.Width - parentRect.Width) / 2;
                    limited.Width = parentRect.Width;
                }
                if (limited.Width > limited.Height)
                {
                    limited.X += (limited.Width - limited.Height) / 2;
                    limited.Width = limited.Height;
                }
                nodeRect = limited;
                if (nodeRect.Height > nodeRect.Width)
                {
                    int diff = nodeRect.Height - nodeRect.Width;
                    nodeRect.Y += diff / 2;
                    nodeRect.Height = nodeRect.Width;
                }
                int stagger = 0;
                // Rows with more than two small nodes stagger them: even indexes move up and odd
                // ones down by a quarter of the cell height, for example 24 px for a 97-high cell.
                // Each node also widens by a fifth of that and stays square.
                if (count > 2 && nodeRect.Height < 40 && nodeRect.Height < cell.Height / 2)
                {
                    stagger = cell.Height / 4;
                    if (i % 2 == 0)
                        nodeRect.Y -= stagger;
                    else
                        nodeRect.Y += stagger;
                    nodeRect.X -= stagger / 10;
                    nodeRect.Width += stagger / 5;
                    nodeRect.Height = nodeRect.Width;
                }
                // Fonts are fitted once per row, on the first sibling, against every sibling's
                // text, so the whole row shares one name size and one detail size. Flat layouts
                // skip this and DrawNode fits each node on its own.
                if (i == 0 && !UseFlatLayout)
                {
                    Rectangle textRect = nodeRect;
                    if (ChartStyle != ChartStyleType.None)
                    {
                        int depthX = (int)(ShadowDepthRatio * nodeRect.Width);
                        int depthY = (int)(ShadowDepthRatio * nodeRect.Height - nodeRect.Width / 8d * ShearOffset);
                        textRect = new Rectangle(depthX, 2 * depthY, nodeRect.Width - depthX, nodeRect.Height - 2 * depthY);
                    }
                    textRect.Inflate((int)(-NodeMarginRatio * nodeRect.Width), (int)(-NodeMarginRatio * nodeRect.Height));
                    int level = node.Level;
                    string name = string.Empty;
                    string detail = string.Empty;
                    float fit = -1f;
                    BorderShapeType shape;
                    if (level < BorderShapes.Count)
                        shape = BorderShapes[level];
                    else
                        shape = BorderShapes[0];
                    if (shape == BorderShapeType.Circle)
                        textRect.Inflate(-textRect.Width / 8, -textRect.Height / 8);
                    HierarchyFont nameHierarchyFont;
                    if (level < NameFonts.Count)
                        nameHierarchyFont = NameFonts[level];
                    else
                        nameHierarchyFont = NameFonts[NameFonts.Count - 1];
                    Font baseNameFont = nameHierarchyFont.Font;
                    HierarchyFont detailHierarchyFont;
                    if (level < DetailFonts.Count)
                        detailHierarchyFont = DetailFonts[level];
                    else
                        detailHierarchyFont = DetailFonts[DetailFonts.Count - 1];
                    Font baseDetailFont = detailHierarchyFont.Font;
                    float nameRatio = 100f;
                    float detailRatio = 100f;
                    SizeF size;
                    float fitX, fitY;
                    // Each sibling's name scale is the smaller of its width and height fit, and
                    // the row keeps the smallest of these within
                    // MinimumFontRatio..MaximumFontRatio. For example, a name 140 px wide in a 70
                    // px body gives 0.5, which is raised to 0.8.
                    for (int k = 0; k < count; k++)
                    {
                        name = nodes[k].Text.Replace(StringResolver.Resolve(584164754), string.Empty).Replace(StringResolver.Resolve(584159552), StringResolver.Resolve(584159569));
                        if (ExcludeFilterPattern != null)
                            name = Regex.Replace(name, ExcludeFilterPattern, string.Empty);
                        if (WrapTextOnSpace)
                            name = name.Replace(' ', '\n');
                        if (SplitSecondLine)
                        {
                            int split = name.IndexOf(StringResolver.Resolve(584159569));
                            if (split != -1)
                            {
                                detail = name.Substring(split + 1);
                                name = name.Substring(0, split);
                            }
                        }
                        if (name.Length != 0)
                        {
                            size = g.MeasureString(name, baseNameFont);
                            fitX = textRect.Width / size.Width;
                            // When a second line exists, the name gets 1 - SecondLineRatio of the
                            // height (25% by default) and the detail gets the rest.
                            fitY = (detail.Length == 0 ? textRect.Height : textRect.Height * (1f - SecondLineRatio)) / size.Height;
                            fit = Math.Min(fitX, fitY);
                            if (fit < nameRatio)
                                nameRatio = fit;
                            if (nameRatio < MinimumFontRatio)
                                nameRatio = MinimumFontRatio;
                            if (nameRatio > MaximumFontRatio)
                                nameRatio = MaximumFontRatio;
                        }
                        if (detail.Length != 0)
                        {
                            size = g.MeasureString(detail, baseDetailFont);
                            fitX = textRect.Width / size.Width;
                            fitY = (name.Length == 0 ? textRect.Height : textRect.Height * SecondLineRatio) / size.Height;
                            fit = Math.Min(fitX, fitY);
                            // The detail scale is reduced by one thirtieth as extra margin.
                            fit -= fit / 30f;
                            if (fit < detailRatio)
                                detailRatio = fit;
                            if (detailRatio < MinimumFontRatio)
                                detailRatio = MinimumFontRatio;
                            if (detailRatio > MaximumFontRatio)
                                detailRatio = MaximumFontRatio;
                        }
                    }
                    if (nameRatio > 0f)
                    {
                        nameFont = baseNameFont;
                        ScaleFont(ref nameFont, nameRatio, nameHierarchyFont.MaximumSize, level);
                    }
                    if (SplitSecondLine && detailRatio > 0f)
                    {
                        detailFont = baseDetailFont;
                        ScaleFont(ref detailFont, detailRatio, detailHierarchyFont.MaximumSize, level);
                        // The detail font is never larger than the name font.
                        if (nameFont != null && detailFont.SizeInPoints > nameFont.SizeInPoints)
                            detailFont = new Font(detailFont.Name, nameFont.SizeInPoints, detailFont.Style, detailFont.Unit, detailFont.GdiCharSet, detailFont.GdiVerticalFont);
                    }
                }
                string positions = string.Empty;
                // Styled top-down nodes are painted before their connectors, so that the 3D
                // connector faces lie on top; every other case paints the node after its
                // connectors, further down.
                if (ChartStyle != ChartStyleType.None && Orientation == OrientationType.TopToBottom && !flatVerticalLayout)
                    DrawNode(ref g, ref node, nodeRect, out positions, -1, false, penScale, ref nameFont, ref detailFont);

                bool drawLinks = true;
                // A node starting at or above the parent's bottom gets no links, unless
                // KeepNodeWidth is set, which stretches the anchor to the row width.
                if (nodeRect.Top <= parentRect.Bottom)
                {
                    if (!KeepNodeWidth)
                        drawLinks = false;
                    else
                        anchorRect.Width = area.Width;
                }
                if (drawLinks)
                {
                    if (ConnectorLineStyle == ConnectorLineType.Direct)
                    {
                        DrawConnector(true, ref g, ref connectorPen, ref nodeRect, ref node, anchorRect.Left + anchorRect.Width / 2, anchorRect.Top + anchorRect.Height / 2, nodeRect.Left + nodeRect.Width / 2, nodeRect.Top + 2);
                    }
                    else
                    {
                        // The stagger is taken back out, so every sibling gets the same bus
                        // height, halfway between the cell top and the unstaggered node top. The
                        // value from the last sibling is also used for the bus after the loop.
                        busY = (cell.Top + nodeRect.Y - 2 * stagger * (i % 2)) / 2;
                        // The Hook style bends the curve outward for the first or last sibling by
                        // half the start-to-end distance, then draws two straight segments through
                        // the control point.
                        if (ConnectorLineStyle == ConnectorLineType.Hook && ChartStyle == ChartStyleType.None && busY != nodeRect.Top)
                        {
                            Point start = new Point(cell.Left + cell.Width / 2, busY);
                            Point end = new Point(nodeRect.Left + nodeRect.Width / 2, nodeRect.Top);
                            int bend = 0;
                            int dx = end.X - start.X;
                            int dy = end.Y - start.Y;
                            int halfLength = (int)Math.Sqrt((double)(dx * dx + dy * dy)) / 2;
                            if (node.PrevNode == null && node.NextNode != null)
                                bend = -halfLength;
                            else if (node.NextNode == null && node.PrevNode != null)
                                bend = halfLength;
                            Point control = new Point(bend + (start.X + end.X) / 2, (start.Y + end.Y) / 2);
                            g.DrawCurve(connectorPen, new Point[] { start, control, end });
                            DrawConnector(true, ref g, ref connectorPen, ref nodeRect, ref node, start.X, start.Y, control.X, control.Y);
                            DrawConnector(true, ref g, ref connectorPen, ref nodeRect, ref node, control.X, control.Y + halfLength, end.X, end.Y);
                        }
                        else
                        {
                            // The middle node of an odd-sized row drops from the row center; for
                            // example, with 3 nodes only i = 1 does. Other nodes drop from their
                            // cell center.
                            int lineX = i == count / 2 && i < count / 2d ? area.Left + area.Width / 2 : cell.Left + cell.Width / 2;
                            DrawConnector(true, ref g, ref connectorPen, ref nodeRect, ref node, lineX, busY, lineX, nodeRect.Top + 2);
                        }
                        // The first sibling of each child row draws the stem from the parent's
                        // anchor down to the bus at the row center.
                        if (i == 0 && !RenderState.isRedrawPending)
                            DrawConnector(false, ref g, ref connectorPen, ref nodeRect, ref node, anchorRect.Left + anchorRect.Width / 2, anchorRect.Top + anchorRect.Height / 2, area.Left + area.Width / 2, busY);
                    }
                    if (node.Text.StartsWith(StringResolver.Resolve(584164754)) && node.Parent != null && node.Parent.PrevNode != null)
                        DrawConnector(true, ref g, ref connectorPen, ref nodeRect, ref node, parentRect.Left - parentRect.Width / 2, parentRect.Bottom, nodeRect.Left + nodeRect.Width / 2, nodeRect.Top + 2);
                    if (node.Text.EndsWith(StringResolver.Resolve(584164754)) && node.Parent != null && node.Parent.NextNode != null)
                        DrawConnector(true, ref g, ref connectorPen, ref nodeRect, ref node, parentRect.Right + parentRect.Width / 2, parentRect.Bottom, nodeRect.Left + nodeRect.Width / 2, nodeRect.Top + 2);
                }

                // From here on, every later call is a child row and uses the parent-anchor logic.
                RenderState.isRedrawPending = false;
                if (ChartStyle == ChartStyleType.None || Orientation != OrientationType.TopToBottom)
                {
                    if (!flatVerticalLayout)
                        DrawNode(ref g, ref node, nodeRect, out positions, -1, false, penScale, ref nameFont, ref detailFont);
                }
                string handle = node.Handle.ToString();
                // Stored before the recursion, so the children's rows can read this node's
                // rectangle.
                NodeDataByHandle[handle] = new HData(nodeRect, ref node, positions);
                int centerX = nodeRect.Left + nodeRect.Width / 2;
                Rectangle childArea = cell;
                // Children lay out in this node's column, one row below the shifted top of this
                // row.
                childArea.Y = top + area.Height;
                result = DrawNodes(node.Nodes, childArea, ref g, ref nodeRect, shifted);
                if (result.Length != 0)
                    return result;
                if (ShowExpandButtons || ShowLeftToggle)
                {
                    if (node.Nodes.Count > 0)
                    {
                        int bottom = nodeRect.Bottom;
                        int buttonY = bottom + ConnectorOffset - 2 + (int)(ShearOffset * (nodeRect.Width / 2));
                        // Buttons shrink by one pixel for every two levels and stay between 1 px
                        // and half the node width. For example, offset 7 at level 4 gives 5, which
                        // makes a 10×10 square.
                        int buttonSize = ConnectorOffset - node.Level / 2;
                        if (buttonSize < 1)
                            buttonSize = 1;
                        if (buttonSize > nodeRect.Width / 2)
                            buttonSize = nodeRect.Width / 2;
                        Rectangle buttonRect = Rectangle.Inflate(new Rectangle(centerX, buttonY, 0, 0), buttonSize, buttonSize);
                        if (ShowExpandButtons)
                        {
                            if (!node.IsExpanded)
                                g.DrawImage(CollapsedToggleImage, buttonRect);
                            else
                                g.DrawImage(ExpandedToggleImage, buttonRect);
                        }
                        if (ShowLeftToggle)
                        {
                            buttonRect.X += buttonSize * 2;
                            g.DrawImage(Image_Switch_UP, buttonRect);
                            buttonRect.X -= buttonSize * 4;
                            g.DrawImage(Image_Switch, buttonRect);
                        }
                    }
                }
            }
            // The bus runs from the first cell's center to the last one's. For example, 3 cells of
            // 100 starting at 0 give 50 - h to 250 + h, where h is half the pen width.
            if (nodes.Count > 1 && ConnectorLineStyle != ConnectorLineType.Direct)
            {
                TreeNode first = nodes[0];
                Rectangle firstRect = NodeDataByHandle[first.Handle.ToString()].Rect;
                DrawConnector(false, ref g, ref connectorPen, ref firstRect, ref first, area.Left + cellWidth / 2 - halfPen, busY, area.Left + cellWidth / 2 + halfPen + cellWidth * (nodes.Count - 1), busY);
                if (nodes[0].Parent != null)
                {
                    busY = (area.Top + firstRect.Y) / 2;
                    DrawConnector(false, ref g, ref connectorPen, ref firstRect, ref first, anchorRect.Left + anchorRect.Width / 2, anchorRect.Top + anchorRect.Height / 2, area.Left + area.Width / 2, busY);
                }
            }
        }
        catch (Exception e)
        {
            result = e.StackTrace;
        }
        return result;
    }

    /// <summary>
    /// Does nothing when the connector style is None. The styled looks move both ends right by half
    /// the face depth and lower a child end by one and a half times the depth, adjusted by the
    /// shear.
    /// </summary>
    private void DrawConnector(bool toChild, ref Graphics g, ref Pen pen, ref Rectangle rect, ref TreeNode node, float x1, float y1, float x2, float y2)
    {
        if (ConnectorLineStyle == ConnectorLineType.None)
            return;
        if (ChartStyle != ChartStyleType.None)
        {
            int depth = (int)(rect.Height * ShadowDepthRatio);
            if (toChild)
                y2 += depth + depth / 2 - rect.Width / 4 * ShearOffset;
            x1 += depth / 2;
            x2 += depth / 2;
        }
        // The Shaded style draws no line, only the offset parallelogram. ThreeD draws the line,
        // one pixel shorter when it is not horizontal, and then the face.
        if (ChartStyle != ChartStyleType.Shaded)
            g.DrawLine(pen, x1, y1, x2, y1 != y2 && ChartStyle == ChartStyleType.ThreeD ? y2 - 1f : y2);
        if (ChartStyle != ChartStyleType.None)
        {
            int offset = (int)(rect.Height * ShadowDepthRatio);
            PointF[] points = new PointF[]
            {
                new PointF(x1 - offset, y1 - offset),
                new PointF(x2 - offset, y2 - offset),
                new PointF(x2, y2),
                new PointF(x1, y1)
            };
            HierarchyBrush brush;
            // The face is a parallelogram between the line and a copy moved up and left by the
            // depth. Horizontal lines use the light 3D brush and other lines the dark one.
            if (ChartStyle == ChartStyleType.Shaded)
            {
                if (node.Level < ShadowBrushes.Count)
                    brush = ShadowBrushes[node.Level];
                else
                    brush = ShadowBrushes[ShadowBrushes.Count - 1];
            }
            else if (y1 == y2)
            {
                if (node.Level < ThreeDLightBrushes.Count)
                    brush = ThreeDLightBrushes[node.Level];
                else
                    brush = ThreeDLightBrushes[ThreeDLightBrushes.Count - 1];
            }
            else
            {
                if (node.Level < ThreeDBrushes.Count)
                    brush = ThreeDBrushes[node.Level];
                else
                    brush = ThreeDBrushes[ThreeDBrushes.Count - 1];
            }
            brush.I_CreateDynamicBrush(rect);
            g.FillPolygon(brush.I_brushDraw, points);
        }
    }

    /// <summary>
    /// Snapshot mode skips the orientation transform, the 3D faces, borders and control
    /// positioning, and copies a hosted control's on-screen pixels instead. The method always
    /// returns true.
    /// </summary>
    public bool RenderNodeImage(out Bitmap bitmap, int width, int height, ref TreeNode node)
    {
        bitmap = new Bitmap(width, height);
        Graphics graphics = Graphics.FromImage(bitmap);
        Rectangle rect = new Rectangle(0, 0, width, height);
        string positions;
        DrawNode(ref graphics, ref node, rect, out positions, -1, true, 1f);
        graphics.Dispose();
        return true;
    }

    /// <summary>
    /// Passes null fonts, so DrawNode fits its own fonts for this node alone.
    /// </summary>
    public void DrawNode(ref Graphics g, ref TreeNode node, Rectangle rect, out string positions, int highlightLine, bool isSnapshot, float scale)
    {
        Font nameFont = null;
        Font detailFont = null;
        DrawNode(ref g, ref node, rect, out positions, highlightLine, isSnapshot, scale, ref nameFont, ref detailFont);
    }

    /// <summary>
    /// Paints one node into an off-screen bitmap of the node's size and then copies it unscaled
    /// onto g at the rectangle's position. Any exception ends the node silently, and nothing is
    /// copied when the text does not fit.
    /// </summary>
    public void DrawNode(ref Graphics g, ref TreeNode node, Rectangle rect, out string positions, int highlightLine, bool isSnapshot, float scale, ref Font nameFont, ref Font detailFont)
    {
        positions = string.Empty;
        SizeF size;
        float fitX, fitY, fit;
        Image image;
        Matrix transform = new Matrix();
        try
        {
            string key = node.Name;
            string title = string.Empty;
            if (node.Tag != null)
            {
                // The Tag becomes the title text only when its runtime type equals the type
                // resolved by name.
                if (node.Tag.GetType() == Type.GetType(StringResolver.Resolve(584166158)))
                    title = node.Tag.ToString();
            }
            HierarchyNode custom = null;
            if (NodeByKey.ContainsKey(key))
                custom = NodeByKey[key];
            else if (NodesByTag.ContainsKey(title))
                custom = NodesByTag[title];
            bool hasCustom = custom != null;
            bool hostsControl = false;
            int savedSize = -1;
            bool restoreHeight = true;
            // Normal draws counter-rotate the node content so that text reads correctly under the
            // chart matrix. Sideways cases make the canvas square on the larger side and then swap
            // the rectangle's sides: 60×90 gives a 90×90 canvas and a 90×60 rectangle.
            if (!isSnapshot && highlightLine == -1)
            {
                switch (Orientation)
                {
                    case OrientationType.BottomToTop:
                        transform = new Matrix();
                        transform.Translate(rect.Width, rect.Height);
                        transform.Rotate(180f, MatrixOrder.Prepend);
                        break;
                    case OrientationType.RightToLeft:
                        transform = new Matrix();
                        transform.Translate(0f, rect.Height);
                        transform.Rotate(270f, MatrixOrder.Prepend);
                        if (rect.Width < rect.Height)
                        {
                            savedSize = rect.Width;
                            rect.Width = rect.Height;
                            restoreHeight = true;
                        }
                        else
                        {
                            savedSize = rect.Height;
                            rect.Height = rect.Width;
                            restoreHeight = false;
                        }
                        break;
                    case OrientationType.LeftToRight:
                        transform = new Matrix();
                        transform.Translate(rect.Width, 0f);
                        transform.Rotate(90f, MatrixOrder.Prepend);
                        if (rect.Width < rect.Height)
                        {
                            savedSize = rect.Width;
                            rect.Width = rect.Height;
                            restoreHeight = true;
                        }
                        else
                        {
                            savedSize = rect.Height;
                            rect.Height = rect.Width;
                            restoreHeight = false;
                        }
                        break;
                }
            }
            if (rect.Width > 0 && rect.Height > 0)
            {
                Bitmap canvas = new Bitmap(rect.Width, rect.Height);
                Graphics cg = Graphics.FromImage(canvas);
                cg.Transform = transform;
                if (savedSize != -1)
                {
                    if (restoreHeight)
                        rect.Height = savedSize;
                    else
                        rect.Width = savedSize;
                }
                cg.CompositingQuality = CompositingQuality.HighSpeed;
                cg.SmoothingMode = SmoothingMode.AntiAlias;
                cg.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                Rectangle body = new Rectangle(0, 0, rect.Width, rect.Height);
                int level = node.Level;
                BorderShapeType shape;
                if (level < BorderShapes.Count)
                    shape = BorderShapes[level];
                else
                    shape = BorderShapes[BorderShapes.Count - 1];
                int depthY = 0;
                int depthX = 0;
                // Shears the canvas and makes room for the faces. For example, height 80 and shear
                // -0.1 give depthX 8 and depthY 8, so the body becomes (8, 16, W - 8, 64).
                if (ChartStyle != ChartStyleType.None && !isSnapshot)
                {
                    if (ShearPercent != 0)
                    {
                        transform.Shear(0f, ShearOffset);
                        cg.Transform = transform;
                    }
                    depthX = (int)(ShadowDepthRatio * body.Height);
                    depthY = (int)(ShadowDepthRatio * body.Height - body.Height / 50d * ShearOffset);
                    Rectangle outer = body;
                    body = new Rectangle(depthX, 2 * depthY, body.Width - depthX, body.Height - 2 * depthY);
                    int depth = (int)(rect.Height * ShadowDepthRatio);
                    // Redraws for a highlighted line keep the 3D body placement of a circle but
                    // paint no faces.
                    if (highlightLine != -1)
                    {
                        if (ChartStyle == ChartStyleType.ThreeD && shape == BorderShapeType.Circle)
                        {
                            body.Inflate(-depth / 2, -depth / 2);
                            body.Y -= depth / 2;
                        }
                    }
                    else
                    {
                        Point[] points;
                        // ThreeD paints a top face above the body and a side face to its left,
                        // each depth pixels deep; circles instead stack two ellipses half a depth
                        // apart.
                        if (ChartStyle == ChartStyleType.ThreeD)
                        {
                            HierarchyBrush topBrush;
                            if (level < ThreeDLightBrushes.Count)
                                topBrush = ThreeDLightBrushes[level];
                            else
                                topBrush = ThreeDLightBrushes[ThreeDLightBrushes.Count - 1];
                            topBrush.I_CreateDynamicBrush(body);
                            if (shape == BorderShapeType.Circle)
                            {
                                outer.X += depth / 2;
                                outer.Y += depth / 2;
                                outer.Width -= depth / 2;
                                outer.Height -= depth / 2;
                                cg.FillEllipse(topBrush.I_brushDraw, outer);
                            }
                            else
                            {
                                points = new Point[]
                                {
                                    new Point(body.Left - depth, body.Top - depth),
                                    new Point(body.Right - depth, body.Top - depth),
                                    new Point(body.Right, body.Top),
                                    new Point(body.Left, body.Top)
                                };
                                cg.FillPolygon(topBrush.I_brushDraw, points);
                            }
                            HierarchyBrush sideBrush;
                            if (level < ThreeDBrushes.Count)
                                sideBrush = ThreeDBrushes[level];
                            else
                                sideBrush = ThreeDBrushes[ThreeDBrushes.Count - 1];
                            sideBrush.I_CreateDynamicBrush(body);
                            if (shape == BorderShapeType.Circle)
                            {
                                outer.X += depth / 2;
                                outer.Y += depth / 2;
                                outer.Width -= depth / 2;
                                outer.Height -= depth / 2;
                                cg.FillEllipse(sideBrush.I_brushDraw, outer);
                                body.Inflate(-depth / 2, -depth / 2);
                                body.Y -= depth / 2;
                            }
                            else
                            {
                                points = new Point[]
                                {
                                    new Point(body.Left - depth, body.Top - depth),
                                    new Point(body.Left - depth, body.Bottom - depth),
                                    new Point(body.Left, body.Bottom),
                                    new Point(body.Left, body.Top)
                                };
                                cg.FillPolygon(sideBrush.I_brushDraw, points);
                            }
                        }
                        else
                        {
                            HierarchyBrush shadowBrush;
                            if (level < ShadowBrushes.Count)
                                shadowBrush = ShadowBrushes[level];
                            else
                                shadowBrush = ShadowBrushes[ShadowBrushes.Count - 1];
                            shadowBrush.I_CreateDynamicBrush(body);
                            if (shape == BorderShapeType.Circle)
                            {
                                outer.X += depth / 2;
                                outer.Y += depth / 2;
                                outer.Width -= depth;
                                outer.Height -= depth;
                                cg.FillEllipse(shadowBrush.I_brushDraw, outer);
                            }
                            else
                            {
                                points = new Point[]
                                {
                                    new Point(body.Left - depth, body.Top - depth),
                                    new Point(body.Right - depth, body.Top - depth),
                                    new Point(body.Right - depth, body.Bottom - depth),
                                    new Point(body.Left - depth, body.Bottom - depth)
                                };
                                cg.FillPolygon(shadowBrush.I_brushDraw, points);
                            }
                        }
                    }
                }
                // Only main charts host controls. A control is placed over the body, 5 px inside,
                // in panel coordinates with the scroll offset applied, and is added to the active
                // panel only once.
                if (!IsSubChart)
                {
                    if (hasCustom && custom.m_Control != null)
                    {
                        hostsControl = true;
                        ChartPanelList[0].hierarchyToolBar1.hpPreviewVisible = false;
                        if (!isSnapshot)
                        {
                            Control control = NodeByKey[key].m_Control;
                            Rectangle bounds = body;
                            bounds.X += rect.X;
                            bounds.Y += rect.Y;
                            bounds.Inflate(-5, -5);
                            control.Location = new Point(bounds.Left + ChartPanelList[ActivePanelIndex].AutoScrollPosition.X, bounds.Top + ChartPanelList[ActivePanelIndex].AutoScrollPosition.Y);
                            control.Size = bounds.Size;
                            if (!ChartPanelList[ActivePanelIndex].Controls.Contains(control))
                            {
                                control.BackColor = Color.FromArgb(NodeByKey[key].m_iTransparency4Ctrl, control.BackColor);
                                ChartPanelList[ActivePanelIndex].Controls.Add(control);
                                control.BringToFront();
                            }
                            foreach (Control child in control.Controls)
                            {
                                child.Width = control.Width;
                            }
                        }
                    }
                }
                Rectangle fillRect = body;
                fillRect.Inflate(-1, -1);
                Rectangle titleRect = default(Rectangle);
                int titleWidth = 0;
                // A titled node gets a strip at the left edge, 20% of the body width by default.
                // titleRect keeps width and height swapped because it is drawn after a -90°
                // rotation; for example, a 100×80 body gives an 80×20 strip and an 80-wide body.
                if (title.Length != 0 && ShowPhotos && PhotoWidthRatio != 0f)
                {
                    titleWidth = (int)(PhotoWidthRatio * body.Width);
                    titleRect = body;
                    titleRect.X -= 3 * depthY;
                    titleRect.Y -= depthX;
                    titleRect.Height = titleWidth;
                    titleRect.Width = body.Height;
                    body.X += titleWidth;
                    body.Width -= titleWidth;
                }
                BackgroundType background;
                // Custom settings take precedence; after them the per-level list decides.
                if (hasCustom && custom.BackgroundType.HasValue)
                    background = custom.BackgroundType.Value;
                else if (level < BackgroundTypes.Count)
                    background = BackgroundTypes[level];
                else
                    background = BackgroundTypes[BackgroundTypes.Count - 1];

                // Circles are always brush-filled whatever the background type, and their text
                // body shrinks by an eighth on each side.
                if (background == BackgroundType.Brush || shape == BorderShapeType.Circle)
                {
                    HierarchyBrush brush = hasCustom ? custom.BackgroundBrush : null;
                    if (brush == null)
                    {
                        if (level < NodeBrushes.Count)
                            brush = NodeBrushes[level];
                        else
                            brush = NodeBrushes[NodeBrushes.Count - 1];
                    }
                    if (brush != null)
                    {
                        brush.I_CreateDynamicBrush(fillRect);
                        if (shape == BorderShapeType.Circle)
                        {
                            cg.FillEllipse(brush.I_brushDraw, fillRect);
                            body.Inflate(-fillRect.Width / 8, -fillRect.Height / 8);
                        }
                        else if (shape == BorderShapeType.RoundedRectangle)
                        {
                            FillRoundedRect(ref cg, ref brush, ref fillRect);
                        }
                        else
                        {
                            cg.FillRectangle(brush.I_brushDraw, fillRect);
                        }
                    }
                }
                else if (background != BackgroundType.None)
                {
                    image = null;
                    if (background == BackgroundType.Stock)
                    {
                        BackgroundTemplate template;
                        if (hasCustom)
                            template = custom.BackgroundStock;
                        else if (level < BackgroundTemplates.Count)
                            template = BackgroundTemplates[level];
                        else
                            template = BackgroundTemplates[BackgroundTemplates.Count - 1];
                        // Only one stock image is cached, so alternating templates between levels
                        // reloads the resource for each node.
                        if (template != CachedStockTemplate || CachedStockImage == null)
                        {
                            CachedStockTemplate = template;
                            CachedStockImage = LoadEmbeddedImage(template.ToString());
                        }
                        image = CachedStockImage;
                    }
                    else if (background == BackgroundType.Image)
                    {
                        image = hasCustom ? custom.BackgroundImage : null;
                        if (image == null)
                        {
                            if (level < BackgroundImageList.Count)
                                image = BackgroundImageList[level];
                            else
                                image = BackgroundImageList[BackgroundImageList.Count - 1];
                        }
                    }
                    if (image != null)
                    {
                        Rectangle imageRect = fillRect;
                        // The image starts one pixel less than the strip width to the right,
                        // without losing width.
                        imageRect.X += titleRect.Height - 1;
                        if (iaBackgroundAdjust == null)
                        {
                            if (UseHighQualityImages)
                                TileImage(ref cg, ref image, ref imageRect, false);
                            else
                                cg.DrawImage(image, imageRect);
                        }
                        else if (UseHighQualityImages)
                        {
                            TileImage(ref cg, ref image, ref imageRect, true);
                        }
                        else
                        {
                            cg.DrawImage(image, imageRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, iaBackgroundAdjust);
                        }
                    }
                }
                if (titleRect.Width != 0)
                {
                    Font titleFont;
                    if (level < TitleFonts.Count)
                        titleFont = TitleFonts[level].Font;
                    else
                        titleFont = TitleFonts[TitleFonts.Count - 1].Font;
                    HierarchyBrush titleBrush;
                    if (level < TitleTextBrushes.Count)
                        titleBrush = TitleTextBrushes[level];
                    else
                        titleBrush = TitleTextBrushes[TitleTextBrushes.Count - 1];
                    Font scaledTitle = titleFont;
                    size = cg.MeasureString(title, titleFont);
                    fitX = titleRect.Width / size.Width;
                    fitY = titleRect.Height / size.Height;
                    fit = Math.Min(fitX, fitY);
                    // Title fitting is clamped only for normal draws; snapshots use the raw fit.
                    if (!isSnapshot)
                    {
                        if (fit < MinimumFontRatio)
                            fit = MinimumFontRatio;
                        if (fit > MaximumFontRatio)
                            fit = MaximumFontRatio;
                    }
                    if (fit > 0f)
                    {
                        scaledTitle = new Font(scaledTitle.Name, scaledTitle.SizeInPoints * fit, scaledTitle.Style, scaledTitle.Unit, scaledTitle.GdiCharSet, scaledTitle.GdiVerticalFont);
                        cg.TranslateTransform(0f, titleRect.Width);
                        cg.RotateTransform(-90f);
                        HierarchyBrush stripBrush = hasCustom ? custom.BackgroundBrush4Tag : null;
                        if (stripBrush == null)
                        {
                            if (level < NodeBorderBrushes.Count)
                                stripBrush = NodeBorderBrushes[level];
                            else
                                stripBrush = NodeBorderBrushes[NodeBorderBrushes.Count - 1];
                        }
                        stripBrush.I_CreateDynamicBrush(titleRect);
                        if (shape == BorderShapeType.Circle)
                        {
                            titleRect.X += fillRect.Width / 4;
                            titleRect.Width -= fillRect.Width / 2;
                            cg.FillEllipse(stripBrush.I_brushDraw, titleRect);
                        }
                        else if (shape == BorderShapeType.RoundedRectangle)
                        {
                            FillRoundedRect(ref cg, ref stripBrush, ref titleRect);
                        }
                        else
                        {
                            cg.FillRectangle(stripBrush.I_brushDraw, titleRect);
                        }
                        titleBrush.I_CreateDynamicBrush(titleRect);
                        cg.DrawString(title, scaledTitle, titleBrush.I_brushDraw, titleRect, TitleFormat);
                        // Restores the node transform after the rotated title. The fonts are then
                        // cleared, so this node and any later sibling that shares these ref fonts
                        // fit their own text again.
                        cg.ResetTransform();
                        cg.Transform = transform;
                        nameFont = null;
                        detailFont = null;
                    }
                }
                body.Inflate((int)(-NodeMarginRatio * body.Width), (int)(-NodeMarginRatio * body.Height));

                bool textFits = true;
                // Content is painted unless the node hosts a control that is not marked as a
                // control node.
                if (!hostsControl || NodeByKey[key].m_bControlNode)
                {
                    if (NodeImageList != null || DefaultNodeImage != null || NodeImageByKey != null)
                    {
                        Rectangle photoRect = body;
                        photoRect.Width = (int)(ImageScaleRatio * body.Width);
                        photoRect.Height = (int)(ImageScaleRatio * body.Height);
                        // Alignment 0, 1 and 2 give near, centered and far placement, and the
                        // margin applies only at near (+margin) and far (-margin). For example, a
                        // 100×80 body gives a 40×32 photo centered at +30 and +24, with margin 3.
                        photoRect.X = (int)(photoRect.X - (photoRect.Width - body.Width) * PhotoHorizontalAlign / 2f);
                        photoRect.Y = (int)(photoRect.Y - (photoRect.Height - body.Height) * PhotoVerticalAlign / 2f);
                        int margin = (int)(7f * (body.Width / 200f) + PhotoMarginRatio * body.Height);
                        photoRect.X += margin * (1 - PhotoHorizontalAlign);
                        photoRect.Y += margin * (1 - PhotoVerticalAlign);
                        image = null;
                        // A non-empty ImageKey other than the resolved sentinel must exist in
                        // NodeImageByKey; a missing key throws and the outer catch ends this
                        // node's draw.
                        if (node.ImageKey.Length != 0)
                        {
                            if (node.ImageKey != StringResolver.Resolve(584166170))
                                image = NodeImageByKey[node.ImageKey];
                        }
                        else if (NodeImageList != null && NodeImageList.Count > 0)
                        {
                            int imageIndex = node.Level;
                            if (imageIndex != -1 && imageIndex < NodeImageList.Count)
                                image = NodeImageList[imageIndex];
                            else
                                image = NodeImageList[NodeImageList.Count - 1];
                        }
                        else
                        {
                            image = DefaultNodeImage;
                        }
                        if (image != null)
                        {
                            if (iaNodeAdjust == null)
                                cg.DrawImage(image, photoRect);
                            else
                                cg.DrawImage(image, photoRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, iaNodeAdjust);
                        }
                        positions = positions + string.Format(StringResolver.Resolve(584166162), photoRect.X, photoRect.Y, photoRect.Width);
                    }
                    else
                    {
                        positions = positions + StringResolver.Resolve(584166269);
                    }
                    // The second line is drawn with the alternate or name-text brushes and
                    // NameFormat, the name line with DetailTextBrushes and DetailFormat.
                    if (ShowDetailText)
                    {
                        string name = node.Text.Replace(StringResolver.Resolve(584164754), string.Empty).Replace(StringResolver.Resolve(584159552), StringResolver.Resolve(584159569));
                        if (ExcludeFilterPattern != null)
                            name = Regex.Replace(name, ExcludeFilterPattern, string.Empty);
                        if (WrapTextOnSpace)
                            name = name.Replace(' ', '\n');
                        string detail = string.Empty;
                        if (SplitSecondLine)
                        {
                            int split = name.IndexOf(StringResolver.Resolve(584159569));
                            if (split != -1)
                            {
                                detail = name.Substring(split + 1);
                                name = name.Substring(0, split);
                            }
                        }
                        HierarchyFont hierarchyFont;
                        if (level < DetailFonts.Count)
                            hierarchyFont = DetailFonts[level];
                        else
                            hierarchyFont = DetailFonts[DetailFonts.Count - 1];
                        Font baseFont = hierarchyFont.Font;
                        HierarchyBrush textBrush;
                        if (UseAltLevelBrushes)
                        {
                            if (level < AltTextBrushes.Count)
                                textBrush = AltTextBrushes[level];
                            else
                                textBrush = AltTextBrushes[AltTextBrushes.Count - 1];
                        }
                        else if (level < NameTextBrushes.Count)
                        {
                            textBrush = NameTextBrushes[level];
                        }
                        else
                        {
                            textBrush = NameTextBrushes[NameTextBrushes.Count - 1];
                        }
                        Font font = baseFont;
                        // Row fonts from DrawNodes are used when present; otherwise the detail
                        // line is fitted here against SecondLineRatio of the body height.
                        if (detail.Length != 0)
                        {
                            if (detailFont != null)
                            {
                                font = detailFont;
                            }
                            else
                            {
                                size = cg.MeasureString(detail, baseFont);
                                fitX = body.Width / size.Width;
                                fitY = (name.Length == 0 ? body.Height : body.Height * SecondLineRatio) / size.Height;
                                fit = Math.Min(fitX, fitY);
                                if (!isSnapshot)
                                {
                                    if (fit < MinimumFontRatio)
                                        fit = MinimumFontRatio;
                                    if (fit > MaximumFontRatio)
                                        fit = MaximumFontRatio;
                                }
                                fit -= fit / 30f;
                                // A non-positive fit marks the text as not fitting, and then
                                // nothing of the node is copied to the target.
                                if (fit <= 0f)
                                    textFits = false;
                                else if (!isSnapshot)
                                    ScaleFont(ref font, fit, hierarchyFont.MaximumSize, level);
                                else
                                    font = new Font(font.Name, font.SizeInPoints * fit, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                            }
                        }
                        if (textFits)
                        {
                            Rectangle detailRect = body;
                            Rectangle nameRect = body;
                            // The detail line takes its measured height at the bottom and the name
                            // gets the rest. For example, an 80-high body with an 18-high detail
                            // gives a 62-high name area.
                            SizeF detailSize = cg.MeasureString(detail, font);
                            nameRect.Height -= (int)detailSize.Height;
                            detailRect.Y += nameRect.Height;
                            detailRect.Height -= nameRect.Height;
                            string lineInfo = string.Empty;
                            if (detail.Length != 0)
                            {
                                // With underlined lines, each detail line gets an equal share of
                                // the detail height. Line k is drawn with PrimaryBrush when
                                // LineBreakFlags[k + 1] is set and highlightLine is k + 3.
                                if (HasUnderlinedLines && !isSnapshot)
                                {
                                    Font linkFont;
                                    if (UnderlineLinks)
                                        linkFont = new Font(font.Name, font.SizeInPoints, FontStyle.Underline, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                                    else
                                        linkFont = font;
                                    // The line count is the number of separator characters plus
                                    // one; lineInfo records it together with the detail height.
                                    int lineCount = detail.Length - detail.Replace(StringResolver.Resolve(584159569), string.Empty).Length + 1;
                                    lineInfo = lineInfo + lineCount.ToString() + StringResolver.Resolve(584164901) + detailRect.Height.ToString();
                                    int lineHeight = detailRect.Height / lineCount;
                                    detailRect.Height = lineHeight;
                                    textBrush.I_CreateDynamicBrush(detailRect);
                                    ExtendedBrushes.PrimaryBrush.I_CreateDynamicBrush(detailRect);
                                    string[] lines = detail.Split('\n');
                                    for (int k = 0; k < lines.Length; k++)
                                    {
                                        string line = lines[k];
                                        if (LineBreakFlags.Count > k + 1 && LineBreakFlags[k + 1] && highlightLine - 3 == k)
                                        {
                                            cg.DrawString(line, linkFont, ExtendedBrushes.PrimaryBrush.I_brushDraw, detailRect, NameFormat);
                                        }
                                        else
                                        {
                                            font = new Font(font.Name, font.SizeInPoints, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                                            cg.DrawString(line, font, textBrush.I_brushDraw, detailRect, NameFormat);
                                        }
                                        detailRect.Y += lineHeight;
                                    }
                                }
                                else
                                {
                                    textBrush.I_CreateDynamicBrush(detailRect);
                                    cg.DrawString(detail, font, textBrush.I_brushDraw, detailRect, NameFormat);
                                }
                            }
                            if (name.Length != 0)
                            {
                                if (level < DetailTextBrushes.Count)
                                    textBrush = DetailTextBrushes[level];
                                else
                                    textBrush = DetailTextBrushes[DetailTextBrushes.Count - 1];
                                textBrush.I_CreateDynamicBrush(nameRect);
                                if (nameFont != null)
                                {
                                    font = nameFont;
                                }
                                else
                                {
                                    if (level < NameFonts.Count)
                                        hierarchyFont = NameFonts[level];
                                    else
                                        hierarchyFont = NameFonts[NameFonts.Count - 1];
                                    baseFont = hierarchyFont.Font;
                                    size = cg.MeasureString(name, baseFont);
                                    fitX = nameRect.Width / size.Width;
                                    fitY = nameRect.Height / size.Height;
                                    fit = Math.Min(fitX, fitY);
                                    if (!isSnapshot)
                                    {
                                        if (fit < MinimumFontRatio)
                                            fit = MinimumFontRatio;
                                        if (fit > MaximumFontRatio)
                                            fit = MaximumFontRatio;
                                    }
                                    if (fit <= 0f)
                                    {
                                        textFits = false;
                                    }
                                    else
                                    {
                                        font = baseFont;
                                        if (!isSnapshot)
                                            ScaleFont(ref font, fit, hierarchyFont.MaximumSize, level);
                                        else
                                            font = new Font(font.Name, font.SizeInPoints * fit, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                                    }
                                }
                                if (textFits)
                                {
                                    size = cg.MeasureString(name, font);
                                    // Half the line height is enlarged by a quarter: a measured
                                    // height of 20 gives 10 and then 12. The line's Y position in
                                    // positions follows DetailFormat's vertical alignment.
                                    int halfHeight = (int)size.Height / 2;
                                    halfHeight += halfHeight / 4;
                                    string lineY;
                                    if (DetailFormat.LineAlignment == StringAlignment.Near)
                                        lineY = (nameRect.Top + halfHeight).ToString();
                                    else if (DetailFormat.LineAlignment == StringAlignment.Center)
                                        lineY = (nameRect.Top + nameRect.Height / 2).ToString();
                                    else
                                        lineY = (nameRect.Top + nameRect.Height - halfHeight).ToString();
                                    positions = positions + lineY + StringResolver.Resolve(584164901) + halfHeight.ToString() + StringResolver.Resolve(584164901) + lineInfo;
                                    if (ChartStyle != ChartStyleType.None && ShadowText)
                                        DrawShadowText(ref cg, level, ref name, ref font, ref nameRect, ref DetailFormat);
                                    // highlightLine 2 selects the name line for PrimaryBrush,
                                    // provided LineBreakFlags[0] is set.
                                    if (HasUnderlinedLines && !isSnapshot && highlightLine == 2 && LineBreakFlags.Count > 0 && LineBreakFlags[0])
                                    {
                                        ExtendedBrushes.PrimaryBrush.I_CreateDynamicBrush(nameRect);
                                        cg.DrawString(name, font, ExtendedBrushes.PrimaryBrush.I_brushDraw, nameRect, DetailFormat);
                                    }
                                    else
                                    {
                                        cg.DrawString(name, font, textBrush.I_brushDraw, nameRect, DetailFormat);
                                    }
                                }
                            }
                            else
                            {
                                positions = positions + StringResolver.Resolve(584166262) + lineInfo;
                            }
                        }
                    }
                }
                if (textFits)
                {
                    if (!isSnapshot)
                    {
                        // The border and the highlight frame are added only for normal draws,
                        // after the content so that they lie on top.
                        DrawNodeBorder(ref cg, ref fillRect, level, ref shape, scale);
                        if (node.Handle.ToString() == HighlightedHandle)
                        {
                            Border3DStyle style = Border3DStyle.Flat;
                            Pen highlightPen = new Pen(Color.Brown, 4f);
                            DrawBorderShape(ref cg, ref fillRect, ref shape, ref style, ref highlightPen, false);
                            highlightPen.Dispose();
                        }
                    }
                    g.DrawImageUnscaled(canvas, rect);
                }
                cg.Dispose();
                canvas.Dispose();
            }
            // Snapshots of control nodes copy the screen pixels at the node's stored rectangle, 5
            // px inside, on the first panel. This relies on a previous render having stored that
            // rectangle.
            if (hostsControl && isSnapshot)
            {
                Rectangle source = NodeDataByHandle[node.Handle.ToString()].Rect;
                source.Inflate(-5, -5);
                Point origin = new Point(source.X, source.Y);
                origin = ChartPanelList[0].PointToScreen(origin);
                using (Bitmap capture = new Bitmap(source.Width, source.Height))
                {
                    using (Graphics captureGraphics = Graphics.FromImage(capture))
                    {
                        captureGraphics.CopyFromScreen(origin, Point.Empty, source.Size);
                    }
                    g.DrawImage(capture, rect);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Caps the scaled size first at the font's MaximumSize and then at 15 for levels deeper than
    /// 1. For example, 14 × 1.5 = 21 becomes 18 with a maximum of 18, and 15 at level 2 with a
    /// maximum of 30.
    /// </summary>
    private void ScaleFont(ref Font font, float ratio, int maxSize, int level)
    {
        float size = font.SizeInPoints * ratio;
        if (size > maxSize)
        {
            font = new Font(font.Name, maxSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            return;
        }
        if (level > 1 && size > 15f)
        {
            font = new Font(font.Name, 15f, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            return;
        }
        font = new Font(font.Name, size, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
    }

    /// <summary>
    /// ThreeD draws a light copy 2 px up and a dark copy in place, then leaves rect moved 2 px
    /// right, so the caller's next DrawString lands beside the dark copy. Shaded draws one shadow
    /// at -2, -2 and restores rect.
    /// </summary>
    private void DrawShadowText(ref Graphics g, int level, ref string text, ref Font font, ref Rectangle rect, ref StringFormat format)
    {
        if (ChartStyle == ChartStyleType.ThreeD)
        {
            HierarchyBrush lightBrush;
            if (level < ThreeDLightBrushes.Count)
                lightBrush = ThreeDLightBrushes[level];
            else
                lightBrush = ThreeDLightBrushes[ThreeDLightBrushes.Count - 1];
            lightBrush.I_CreateDynamicBrush(rect);
            HierarchyBrush darkBrush;
            if (level < ThreeDBrushes.Count)
                darkBrush = ThreeDBrushes[level];
            else
                darkBrush = ThreeDBrushes[ThreeDBrushes.Count - 1];
            darkBrush.I_CreateDynamicBrush(rect);
            rect.Y -= 2;
            g.DrawString(text, font, lightBrush.I_brushDraw, rect, format);
            rect.Y += 2;
            g.DrawString(text, font, darkBrush.I_brushDraw, rect, format);
            rect.X += 2;
            return;
        }
        HierarchyBrush shadowBrush;
        if (level < ShadowBrushes.Count)
            shadowBrush = ShadowBrushes[level];
        else
            shadowBrush = ShadowBrushes[ShadowBrushes.Count - 1];
        shadowBrush.I_CreateDynamicBrush(rect);
        rect.X -= 2;
        rect.Y -= 2;
        g.DrawString(text, font, shadowBrush.I_brushDraw, rect, format);
        rect.X += 2;
        rect.Y += 2;
    }

    /// <summary>
    /// Moves every stored rectangle into the frame of the given orientation. Bottom-up mirrors both
    /// axes and is its own inverse; the two sideways cases undo each other when width and height
    /// are swapped between the calls.
    /// </summary>
    public void ApplyOrientation(int width, int height, OrientationType orientation)
    {
        int temp;
        switch (orientation)
        {
            case OrientationType.BottomToTop:
                foreach (HData data in NodeDataByHandle.Values)
                {
                    data.Rect.X = width - data.Rect.X - data.Rect.Width;
                    data.Rect.Y = height - data.Rect.Y - data.Rect.Height;
                }
                break;
            case OrientationType.RightToLeft:
                foreach (HData data in NodeDataByHandle.Values)
                {
                    temp = data.Rect.Left;
                    data.Rect.X = height - data.Rect.Bottom;
                    data.Rect.Y = temp;
                    temp = data.Rect.Width;
                    data.Rect.Width = data.Rect.Height;
                    data.Rect.Height = temp;
                }
                break;
            case OrientationType.LeftToRight:
                foreach (HData data in NodeDataByHandle.Values)
                {
                    // For example, LeftToRight with width 1000 maps (100, 50, 80, 60) to (50, 820,
                    // 60, 80).
                    temp = data.Rect.Right;
                    data.Rect.X = data.Rect.Top;
                    data.Rect.Y = width - temp;
                    temp = data.Rect.Width;
                    data.Rect.Width = data.Rect.Height;
                    data.Rect.Height = temp;
                }
                break;
        }
    }
    #endregion

    #region Borders
    /// <summary>
    /// Strokes a node border with the level's line brush; gradient brushes are rebuilt for the
    /// rectangle only when the shape's numeric value is at least 4.
    /// </summary>
    public void DrawNodeBorder(ref Graphics g, ref Rectangle rect, int level, ref BorderShapeType shape, float scale)
    {
        HierarchyBrush brush;
        if (level < LineBrushes.Count)
            brush = LineBrushes[level];
        else
            brush = LineBrushes[LineBrushes.Count - 1];
        nodeBorderPen = new Pen(brush.I_brushDraw, brush.PenWidth * scale);
        nodeBorderPen.LineJoin = LineJoin.Round;
        if (brush.BrushType == BrushType.LinearGradientBrush || brush.BrushType == BrushType.CircularGradientBrush)
        {
            if ((int)shape >= 4)
                brush.I_CreateDynamicBrush(rect);
            nodeBorderPen = new Pen(brush.I_brushDraw, brush.PenWidth * scale);
            nodeBorderPen.LineJoin = LineJoin.Round;
        }
        Border3DStyle style;
        if (level < BorderStyles3D.Count)
            style = (Border3DStyle)BorderStyles3D[level];
        else
            style = (Border3DStyle)BorderStyles3D[BorderStyles3D.Count - 1];
        DrawBorderShape(ref g, ref rect, ref shape, ref style, ref nodeBorderPen, false);
    }

    /// <summary>
    /// Draws an outline, optionally filled, with the level's outline brush. The outline itself is
    /// drawn only while DrawConnectors is true, and rectangles with a zero size or a one-pixel side
    /// are skipped.
    /// </summary>
    public void DrawNodeOutline(ref Graphics g, ref Rectangle rect, ref Pen pen, int level, float scale, bool fill)
    {
        if (rect.Width == 0 || rect.Height == 0)
            return;
        Rectangle inner = rect;
        inner.Inflate(-1, -1);
        if (inner.Width == 0 || inner.Height == 0)
            return;
        HierarchyBrush brush;
        if (level < OutlineBrushes.Count)
            brush = OutlineBrushes[level];
        else
            brush = OutlineBrushes[OutlineBrushes.Count - 1];
        Pen outlinePen = new Pen(brush.I_brushDraw, brush.PenWidth * scale);
        outlinePen.LineJoin = LineJoin.Round;
        BorderShapeType shape;
        if (level < BorderShapes.Count)
            shape = BorderShapes[level];
        else
            shape = BorderShapes[BorderShapes.Count - 1];
        if (brush.BrushType == BrushType.LinearGradientBrush || brush.BrushType == BrushType.CircularGradientBrush)
        {
            if ((int)shape >= 4)
                brush.I_CreateDynamicBrush(inner);
            outlinePen = new Pen(brush.I_brushDraw, brush.PenWidth * scale);
            outlinePen.LineJoin = LineJoin.Round;
        }
        Border3DStyle style;
        if (level < BorderStyles3D.Count)
            style = (Border3DStyle)BorderStyles3D[level];
        else
            style = (Border3DStyle)BorderStyles3D[BorderStyles3D.Count - 1];
        // Styled looks inset the body as DrawNode does, but without the shear term. A non-zero
        // shear draws through a sheared off-screen bitmap copied onto g.
        if (ChartStyle != ChartStyleType.None)
        {
            int depthX = (int)(ShadowDepthRatio * inner.Width);
            int depthY = (int)(ShadowDepthRatio * inner.Height);
            Rectangle body = new Rectangle(depthX, 2 * depthY, inner.Width - depthX, inner.Height - 2 * depthY);
            if (ChartStyle == ChartStyleType.ThreeD && shape == BorderShapeType.Circle)
            {
                int depth = (int)(body.Height * ShadowDepthRatio);
                body.Inflate(-depth / 2, -depth / 2);
                body.Y -= depth / 2;
            }
            if (ShearPercent != 0)
            {
                Bitmap sheared = new Bitmap(inner.Width, inner.Height);
                Graphics shearGraphics = Graphics.FromImage(sheared);
                Matrix shear = new Matrix();
                shear.Shear(0f, ShearOffset);
                shearGraphics.Transform = shear;
                if (fill)
                    FillNodeShape(ref shearGraphics, ref body, ref brush, ref shape);
                if (DrawConnectors)
                    DrawBorderShape(ref shearGraphics, ref body, ref shape, ref style, ref outlinePen, true);
                g.DrawImageUnscaled(sheared, inner);
                return;
            }
            if (fill)
                FillNodeShape(ref g, ref body, ref brush, ref shape);
            if (DrawConnectors)
                DrawBorderShape(ref g, ref body, ref shape, ref style, ref outlinePen, true);
        }
        else
        {
            if (fill)
                FillNodeShape(ref g, ref inner, ref brush, ref shape);
            if (DrawConnectors)
                DrawBorderShape(ref g, ref inner, ref shape, ref style, ref outlinePen, true);
        }
    }

    /// <summary>
    /// Only fills while ShowNodeBackground is set. Transparency values above 150 are capped at 150
    /// and stay capped, because the shared brush is changed.
    /// </summary>
    private void FillNodeShape(ref Graphics g, ref Rectangle rect, ref HierarchyBrush brush, ref BorderShapeType shape)
    {
        Rectangle area = rect;
        area.Inflate(1, 1);
        if (ShowNodeBackground)
        {
            if (brush.Color1Transparency > 150)
            {
                brush.Color1Transparency = 150;
                brush.P_UpdateBrush(true);
            }
            if (shape == BorderShapeType.RoundedRectangle)
            {
                FillRoundedRect(ref g, ref brush, ref area);
                return;
            }
            if (shape == BorderShapeType.Circle)
            {
                g.FillEllipse(brush.I_brushDraw, area);
                return;
            }
            g.FillRectangle(brush.I_brushDraw, area);
        }
    }

    /// <summary>
    /// Gradient borders are rebuilt for the rectangle only when the shape's numeric value is above
    /// 4.
    /// </summary>
    public void DrawChartBorder(ref Graphics g, ref Rectangle rect, float scale)
    {
        if (BorderBrush.BrushType == BrushType.LinearGradientBrush || BorderBrush.BrushType == BrushType.CircularGradientBrush)
        {
            if ((int)BorderShape > 4)
                BorderBrush.I_CreateDynamicBrush(rect);
            chartBorderPen = new Pen(BorderBrush.I_brushDraw, BorderBrush.PenWidth * scale);
        }
        DrawBorderShape(ref g, ref rect, ref BorderShape, ref BorderStyle3D, ref chartBorderPen, false);
    }

    /// <summary>
    /// Gradient or hatch pens and the GradientRectangle shape always get a plain rectangle.
    /// ControlPaint.DrawBorder takes its sides in left, top, right, bottom order, so the dotted and
    /// dashed shapes keep a solid left side.
    /// </summary>
    public void DrawBorderShape(ref Graphics g, ref Rectangle rect, ref BorderShapeType shape, ref Border3DStyle style, ref Pen pen, bool drawPlain)
    {
        if (shape == BorderShapeType.GradientRectangle
            || pen.Brush is LinearGradientBrush
            || pen.Brush is PathGradientBrush
            || pen.Brush is HatchBrush)
        {
            g.DrawRectangle(pen, rect);
            return;
        }
        int width = (int)pen.Width;
        if (shape == BorderShapeType.SolidRectangle)
        {
            ControlPaint.DrawBorder(g, rect, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Solid);
            return;
        }
        if (shape == BorderShapeType.Rectangle3D)
        {
            // DrawBorder3D ignores the pen's color; drawPlain adds a solid frame in the pen's
            // color on top.
            ControlPaint.DrawBorder3D(g, rect, style);
            if (drawPlain)
                ControlPaint.DrawBorder(g, rect, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Solid);
            return;
        }
        if (shape == BorderShapeType.DottedRectangle)
        {
            ControlPaint.DrawBorder(g, rect, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Dotted, pen.Color, width, ButtonBorderStyle.Dotted, pen.Color, width, ButtonBorderStyle.Dotted);
            return;
        }
        if (shape == BorderShapeType.DashedRectangle)
        {
            ControlPaint.DrawBorder(g, rect, pen.Color, width, ButtonBorderStyle.Solid, pen.Color, width, ButtonBorderStyle.Dashed, pen.Color, width, ButtonBorderStyle.Dashed, pen.Color, width, ButtonBorderStyle.Dashed);
            return;
        }
        if (shape == BorderShapeType.RoundedRectangle)
        {
            DrawRoundedRect(ref g, ref pen, ref rect);
            return;
        }
        if (shape == BorderShapeType.Circle)
        {
            g.DrawEllipse(pen, rect);
            return;
        }
        // A shape not matched above draws only when drawPlain is set.
        if (drawPlain)
            g.DrawRectangle(pen, rect);
    }

    /// <summary>
    /// Splits the shrink evenly between both sides: ratio 0.1 on a width of 200 removes 10 px on
    /// each side, leaving 180.
    /// </summary>
    private static Rectangle ShrinkRectangle(Rectangle rect, float ratio)
    {
        int dx = (int)(rect.Width * ratio / 2f);
        int dy = (int)(rect.Height * ratio / 2f);
        return new Rectangle(rect.Left + dx, rect.Top + dy, rect.Width - dx * 2, rect.Height - dy * 2);
    }

    /// <summary>
    /// Uses the first line brush for every level; DrawNodeBorder replaces the pen per level when it
    /// draws.
    /// </summary>
    public void CreateBorderPen(float scale)
    {
        float width = LineBrushes[0].PenWidth * scale;
        nodeBorderPen = new Pen(LineBrushes[0].I_brushDraw, width);
        nodeBorderPen.LineJoin = LineJoin.Round;
    }

    public void DrawRoundedRect(ref Graphics g, ref Pen pen, ref Rectangle rect)
    {
        DrawRoundedPath(ref g, ref pen, rect.X, rect.Y, rect.Width, rect.Height, CornerRadius);
    }

    public void DrawRoundedRect(ref Graphics g, ref Pen pen, ref Rectangle rect, float radius)
    {
        DrawRoundedPath(ref g, ref pen, rect.X, rect.Y, rect.Width, rect.Height, radius);
    }

    /// <summary>
    /// Corner arcs have a diameter of 2 × radius, which is 100 px with the default CornerRadius of
    /// 50, so a side shorter than that makes the arcs overlap.
    /// </summary>
    public static void DrawRoundedPath(ref Graphics g, ref Pen pen, float x, float y, float width, float height, float radius)
    {
        GraphicsPath path = new GraphicsPath();
        path.AddLine(x + radius, y, x + width - radius * 2f, y);
        path.AddArc(x + width - radius * 2f, y, radius * 2f, radius * 2f, 270f, 90f);
        path.AddLine(x + width, y + radius, x + width, y + height - radius * 2f);
        path.AddArc(x + width - radius * 2f, y + height - radius * 2f, radius * 2f, radius * 2f, 0f, 90f);
        path.AddLine(x + width - radius * 2f, y + height, x + radius, y + height);
        path.AddArc(x, y + height - radius * 2f, radius * 2f, radius * 2f, 90f, 90f);
        path.AddLine(x, y + height - radius * 2f, x, y + radius);
        path.AddArc(x, y, radius * 2f, radius * 2f, 180f, 90f);
        path.CloseFigure();
        g.DrawPath(pen, path);
        path.Dispose();
    }

    /// <summary>
    /// Same path as DrawRoundedPath but filled, always with the static CornerRadius.
    /// </summary>
    public static void FillRoundedRect(ref Graphics g, ref HierarchyBrush brush, ref Rectangle rect)
    {
        float x = rect.Left;
        float y = rect.Top;
        float width = rect.Width;
        float height = rect.Height;
        int radius = CornerRadius;
        GraphicsPath path = new GraphicsPath();
        path.AddLine(x + radius, y, x + width - radius * 2, y);
        path.AddArc(x + width - radius * 2, y, radius * 2, radius * 2, 270f, 90f);
        path.AddLine(x + width, y + radius, x + width, y + height - radius * 2);
        path.AddArc(x + width - radius * 2, y + height - radius * 2, radius * 2, radius * 2, 0f, 90f);
        path.AddLine(x + width - radius * 2, y + height, x + radius, y + height);
        path.AddArc(x, y + height - radius * 2, radius * 2, radius * 2, 90f, 90f);
        path.AddLine(x, y + height - radius * 2, x, y + radius);
        path.AddArc(x, y, radius * 2, radius * 2, 180f, 90f);
        path.CloseFigure();
        g.FillPath(brush.I_brushDraw, path);
        path.Dispose();
    }
    #endregion

    #region Messages
    public static void LogException(ref Exception e)
    {
    }

    /// <summary>
    /// Shows the text with an empty caption.
    /// </summary>
    public static void ShowMessage(string text)
    {
        MessageBox.Show(text, string.Empty);
    }

    public static void ShowWarning(string text)
    {
        if (ShowErrors)
            MessageBox.Show(text, string.Empty);
    }

    /// <summary>
    /// An empty caption is replaced by a resolved default title.
    /// </summary>
    public static void ShowErrorMessage(string text, string caption)
    {
        string title;
        if (caption == string.Empty)
            title = StringResolver.Resolve(584166338);
        else
            title = caption;
        MessageBox.Show(text, title);
    }

    /// <summary>
    /// Bounds are inclusive: with 1 and 10, the value 10 passes and 0 fails. Failures are reported
    /// through WriteErrorToResponse.
    /// </summary>
    public static bool ValidateRange(string name, int value, int min, int max)
    {
        bool result = true;
        if (value < min || value > max)
        {
            WriteErrorToResponse(string.Format(StringResolver.Resolve(584166217), name, min, max));
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Returns the trimmed text even when it is empty, after reporting it; a null value throws.
    /// </summary>
    public static string ValidateNotEmpty(string name, string value)
    {
        string trimmed = value.Trim();
        if (trimmed.Length == 0)
            WriteErrorToResponse(string.Format(StringResolver.Resolve(584166585), name));
        return trimmed;
    }

    /// <summary>
    /// Always shows a message box, and inside an ASP.NET request also writes the formatted message
    /// into the response.
    /// </summary>
    public static void WriteErrorToResponse(string message)
    {
        ShowErrorMessage(message, StringResolver.Resolve(584166555));
        if (HttpContext.Current != null)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Write(string.Format(StringResolver.Resolve(584166628), message));
        }
    }

    /// <summary>
    /// True when a type with the resolved name can be loaded.
    /// </summary>
    public static bool HasDesignerType()
    {
        return Type.GetType(StringResolver.Resolve(584166615)) != null;
    }

    public static string GetVersionText()
    {
        if (versionText.Length == 0)
        {
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // TrimEnd removes any trailing run of '.' and '0' characters, so a final component
            // such as 20 also loses its zero.
            versionText = version.TrimEnd('.', '0');
        }
        return versionText;
    }

    /// <summary>
    /// Creates a new instance through the parameterless constructor and assigns every writable
    /// public property except one named by a resolved string.
    /// </summary>
    public static object CloneProperties(object obj)
    {
        Type t = obj.GetType();
        PropertyInfo[] ps = t.GetProperties();
        object o = t.InvokeMember(string.Empty, BindingFlags.CreateInstance, null, obj, null);
        foreach (PropertyInfo p in ps)
        {
            if (!p.CanWrite || p.Name == StringResolver.Resolve(584166434))
                continue;
            p.SetValue(o, p.GetValue(obj, null), null);
        }
        return o;
    }
    #endregion

    #region Node Manipulation Methods
    /// <summary>
    /// Returns the first node anywhere under RootNodes whose Name equals s, or null.
    /// </summary>
    public TreeNode FindTreeNode(string s)
    {
        if (RootNodes == null)
            return null;
        TreeNode[] arrayTreeView = RootNodes.Find(s, true);
        if (arrayTreeView.Length > 0)
            return arrayTreeView[0];
        return null;
    }

    /// <summary>
    /// Searches only the nodes from the last render and returns an empty string when no name
    /// matches.
    /// </summary>
    public string GetHandleByName(string names)
    {
        HData hdata;
        string strNames1 = string.Empty;
        if (NodeDataByHandle != null)
        {
            foreach (HData dp in NodeDataByHandle.Values)
            {
                hdata = dp;
                if (hdata.Node.Name == names)
                {
                    strNames1 = hdata.Node.Handle.ToString();
                    break;
                }
            }
        }
        return strNames1;
    }

    public List<TreeNode> FindNodesByTag(string sDstFile)
    {
        HData thedata;
        if (NodeDataByHandle == null)
            return new List<TreeNode>();
        List<TreeNode> List_HierarchyNode = new List<TreeNode>();
        foreach (HData hdata in NodeDataByHandle.Values)
        {
            thedata = hdata;
            if (thedata.Node.Tag == null)
                continue;
            // Equals calls the Tag's own Equals, so a string Tag matches by its text.
            if (Equals(thedata.Node.Tag, sDstFile))
            {
                List_HierarchyNode.Add(thedata.Node);
            }
        }
        return List_HierarchyNode;
    }

    public List<TreeNode> GetAllNodes()
    {
        if (NodeDataByHandle == null)
            return new List<TreeNode>();
        List<TreeNode> List_HierarchyNode = new List<TreeNode>();
        foreach (HData hdata in NodeDataByHandle.Values)
        {
            List_HierarchyNode.Add(hdata.Node);
        }
        return List_HierarchyNode;
    }
    #endregion

    #region Math, Security, Encryption related methods
    /// <summary>
    /// The out value joins the hardware key and registerKey with a separator; the result is true
    /// only when the two keys are equal.
    /// </summary>
    public static bool CheckLicense(out string licenseKey)
    {
        string hardwareConfigKey = GetHardwareKey();
        licenseKey = hardwareConfigKey + StringResolver.Resolve(584164754) + registerKey;
        return hardwareConfigKey == registerKey;
    }

    /// <summary>
    /// Formats three WMI property values into one string and encrypts it with licenseSalt. Key and
    /// IV come only from the salt, so the same hardware always yields the same key.
    /// </summary>
    private static string GetHardwareKey()
    {
        string _hardwareKeys = string.Empty;
        _hardwareKeys = string.Format(StringResolver.Resolve(584166448),
            GetWmiValue(StringResolver.Resolve(584165053), StringResolver.Resolve(584165003)),
                GetWmiValue(StringResolver.Resolve(584165013), StringResolver.Resolve(584165094)),
                    GetWmiValue(StringResolver.Resolve(584165013), StringResolver.Resolve(584165104)));

        return Encrypt(_hardwareKeys, licenseSalt);
    }

    /// <summary>
    /// Runs a WQL query for one property of one class and joins the value of every returned
    /// instance with a separator. Trailing ';' characters are trimmed; a non-string value makes the
    /// cast throw.
    /// </summary>
    private static string GetWmiValue(string className, string propertyName)
    {
        string _HardwareKey = string.Empty;
        string _sql = string.Format(StringResolver.Resolve(584165059), propertyName, className);
        ManagementObjectSearcher _sdata = new ManagementObjectSearcher(_sql);
        ManagementObjectCollection obj = _sdata.Get();
        foreach (ManagementObject share1 in obj)
        {
            _HardwareKey = _HardwareKey + (string)share1[propertyName] + StringResolver.Resolve(584164901);
        }
        return _HardwareKey.TrimEnd(';');
    }

    /// <summary>
    /// Derives the key from the first 24 bytes and the IV from the first 16 bytes of the SHA-512
    /// hash of the UTF-8 key text, in CBC mode.
    /// </summary>
    private static RijndaelManaged CreateCipher(string key)
    {
        RijndaelManaged rijndaelManaged1 = new RijndaelManaged();
        SHA512Managed secure5121 = new SHA512Managed();
        secure5121.ComputeHash(Encoding.UTF8.GetBytes(key));
        rijndaelManaged1.Mode = CipherMode.CBC;
        byte[] block1 = new byte[24];
        byte[] iv1 = new byte[16];
        for (int index = 0; index < 24; index++)
        {
            block1[index] = secure5121.Hash[index];
        }
        for (int index = 0; index < 16; index++)
        {
            iv1[index] = secure5121.Hash[index];
        }
        rijndaelManaged1.Key = block1;
        rijndaelManaged1.IV = iv1;
        return rijndaelManaged1;
    }

    /// <summary>
    /// Encrypts the text through a StreamWriter and returns Base64 of only the bytes written, using
    /// the stream length rather than the whole buffer.
    /// </summary>
    private static string Encrypt(string encryptText, string key)
    {
        Rijndael rijndael1 = CreateCipher(key);
        MemoryStream memoryStream1 = new MemoryStream();
        CryptoStream cryptoStream1 = new CryptoStream(memoryStream1,
            rijndael1.CreateEncryptor(), CryptoStreamMode.Write);
        StreamWriter streamWriter1 = new StreamWriter(cryptoStream1);
        streamWriter1.Write(encryptText);
        streamWriter1.Flush();
        cryptoStream1.FlushFinalBlock();
        streamWriter1.Flush();
        return Convert.ToBase64String(memoryStream1.GetBuffer(), 0, (int)memoryStream1.Length);
    }

    /// <summary>
    /// Returns the 64-byte SHA-512 digest of the UTF-8 text as an 88-character Base64 string.
    /// </summary>
    public static string ComputeHash(string s1)
    {
        SHA512Managed secure5121 = new SHA512Managed();
        byte[] bty1 = Encoding.UTF8.GetBytes(s1);
        secure5121.ComputeHash(bty1);
        return Convert.ToBase64String(secure5121.Hash, 0, secure5121.Hash.Length);
    }

    /// <summary>
    /// Returns only the toggle-button rectangle and drops the two side strips.
    /// </summary>
    public Rectangle InflateNodeRect(Rectangle p_source, int radius)
    {
        Rectangle ControlRectangle, RectanglePoint;
        return ComputeNodeConnectors(p_source, radius, out ControlRectangle, out RectanglePoint);
    }

    /// <summary>
    /// Computes the toggle square 0.8 × ConnectorOffset beyond the node edge that faces the
    /// children, inflated by radius, and two strips 2 × ConnectorOffset thick on either side of it.
    /// Any other orientation returns empty rectangles.
    /// </summary>
    public Rectangle ComputeNodeConnectors(Rectangle p_source, int radius, out Rectangle ControlRectangle,
        out Rectangle RectanglePoint)
    {
        ControlRectangle = new Rectangle();
        RectanglePoint = new Rectangle();

        Rectangle r = new Rectangle();
        int diameter = ConnectorOffset * 2;
        int lengthSquare = (p_source.Width - diameter) / 2;
        int offset = (int)(ConnectorOffset * 0.8);
        switch (Orientation)
        {
            case OrientationType.TopToBottom:
                // For example, node (0, 0, 100, 80) with offset and radius 7 gives a square (43,
                // 78, 14, 14) and strips (0, 78, 43, 14) and (57, 78, 43, 14).
                r = Rectangle.Inflate(new Rectangle(p_source.Left + p_source.Width / 2, p_source.Bottom + offset, 0, 0), radius, radius);
                ControlRectangle = new Rectangle(r.X - lengthSquare, r.Y, lengthSquare, diameter);
                RectanglePoint = new Rectangle(r.Right, r.Y, lengthSquare, diameter);
                break;
            case OrientationType.BottomToTop:
                r = Rectangle.Inflate(new Rectangle(p_source.Left + p_source.Width / 2, p_source.Top - offset, 0, 0), radius, radius);
                ControlRectangle = new Rectangle(r.Right, r.Y, lengthSquare, diameter);
                RectanglePoint = new Rectangle(r.X - lengthSquare, r.Y, lengthSquare, diameter);
                break;
            case OrientationType.RightToLeft:
                r = Rectangle.Inflate(new Rectangle(p_source.Left - offset, p_source.Top + p_source.Height / 2, 0, 0), radius, radius);
                ControlRectangle = new Rectangle(r.X, r.Top - lengthSquare, diameter, lengthSquare);
                RectanglePoint = new Rectangle(r.X, r.Bottom, diameter, lengthSquare);
                break;
            case OrientationType.LeftToRight:
                r = Rectangle.Inflate(new Rectangle(p_source.Right + offset, p_source.Top + p_source.Height / 2, 0, 0), radius, radius);
                ControlRectangle = new Rectangle(r.X, r.Bottom, diameter, lengthSquare);
                RectanglePoint = new Rectangle(r.X, r.Top - lengthSquare, diameter, lengthSquare);
                break;
        }
        return r;
    }

    /// <summary>
    /// The bottom row of the matrix adds level / 255 to each color channel, so level 51 adds 0.2
    /// and level 255 pushes every pixel to white while alpha stays the same.
    /// </summary>
    public static Bitmap TintBitmap(Bitmap source, int level)
    {
        Bitmap img = source;
        float per = level / 255f;
        Bitmap X4RR = new Bitmap(img.Width, img.Height);
        Graphics g4X4RR = Graphics.FromImage(X4RR);
        float[][] Color_Matrix;
        ColorMatrix colorMatrix;
        ImageAttributes imageAttributes;
        Color_Matrix = new float[][]{
               new float[]{1,0,0,0,0},
               new float[]{0,1,0,0,0},
               new float[]{0,0,1,0,0},
               new float[]{0,0,0,1,0},
               new float[]{per,per,per,1,1}
           };
        colorMatrix = new ColorMatrix(Color_Matrix);
        imageAttributes = new ImageAttributes();
        imageAttributes.SetColorMatrix(colorMatrix);
        g4X4RR.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imageAttributes);
        imageAttributes.Dispose();
        g4X4RR.Dispose();
        return X4RR;
    }

    /// <summary>
    /// Stretches the image to exactly the requested size without keeping its aspect ratio.
    /// </summary>
    public static Image ResizeImage(Image img, int rw, int rh)
    {
        Image resultImg = new Bitmap(rw, rh);
        using (Graphics g = Graphics.FromImage(resultImg))
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.DrawImage(img, 0, 0, rw, rh);
        }
        return resultImg;
    }

    /// <summary>
    /// The value's type must be serializable for BinaryFormatter, or Serialize throws.
    /// </summary>
    public static byte[] SerializeToBytes(object value)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, value);
            byte[] bytes = stream.ToArray();
            stream.Close();
            return bytes;
        }
    }

    /// <summary>
    /// data must be a byte array and the stored object must be assignable to T, otherwise the casts
    /// throw.
    /// </summary>
    public static T DeserializeFromBytes<T>(object data)
    {
        byte[] bytes = (byte[])data;
        MemoryStream stream = new MemoryStream();
        stream.Write(bytes, 0, bytes.Length);
        BinaryFormatter formatter = new BinaryFormatter();
        stream.Seek(0L, SeekOrigin.Begin);
        T result = (T)formatter.Deserialize(stream);
        stream.Close();
        return result;
    }

    /// <summary>
    /// Any parse failure, such as a null, an unknown name or a non-enum T, returns default(T),
    /// which for an enum is its zero value.
    /// </summary>
    public T ParseEnum<T>(string value)
    {
        T result;
        try
        {
            result = (T)Enum.Parse(typeof(T), value);
        }
        catch
        {
            result = default(T);
        }
        return result;
    }
    #endregion
}
