using System.Drawing.Drawing2D;

namespace ZenviZo.Hierarchy
{
    /// <summary>
    /// Node and chart border shapes. Values from RoundedRectangle (4) on are the shaped borders
    /// whose gradient brush is rebuilt for each rectangle.
    /// </summary>
    public enum BorderShapeType
    {
        None,
        SolidRectangle,
        DashedRectangle,
        DottedRectangle,
        RoundedRectangle,
        GradientRectangle,
        Rectangle3D,
        Circle
    }

    /// <summary>
    /// Database kinds DatabaseAccess opens a connection for.
    /// </summary>
    public enum DBMSType
    {
        MSSqlServer,
        Oracle,
        OleDb,
        Odbc
    }

    /// <summary>
    /// Export formats; the names are the lower-case file extensions. page (the web control's own
    /// markup) is 0, so a name that parses to no member falls back to it, and an image export of
    /// it is saved as Jpeg.
    /// </summary>
    public enum ChartExportType
    {
        page,
        bmp,
        gif,
        png,
        pdf
    }

    /// <summary>
    /// Which part of a node's text a search looks in.
    /// </summary>
    public enum SearchType
    {
        TitleAndContent,
        TitleOnly
    }

    /// <summary>
    /// Direction in which the chart grows from its roots.
    /// </summary>
    public enum OrientationType
    {
        TopToBottom,
        BottomToTop,
        LeftToRight,
        RightToLeft
    }

    /// <summary>
    /// Connector line styles; Branch is the default, so it is 0.
    /// </summary>
    public enum ConnectorLineType
    {
        Branch,
        Direct,
        Hook,
        None
    }

    /// <summary>
    /// Connector line ends. Values equal System.Drawing.Drawing2D.LineCap's, so a cast converts
    /// between the two.
    /// </summary>
    public enum ConnectorCapStyleType
    {
        Flat = LineCap.Flat,
        Square = LineCap.Square,
        Round = LineCap.Round,
        Triangle = LineCap.Triangle,
        NoAnchor = LineCap.NoAnchor,
        SquareAnchor = LineCap.SquareAnchor,
        RoundAnchor = LineCap.RoundAnchor,
        DiamondAnchor = LineCap.DiamondAnchor,
        ArrowAnchor = LineCap.ArrowAnchor
    }

    /// <summary>
    /// Layout algorithms of the chart.
    /// </summary>
    public enum ChartLayoutType
    {
        DirectDraw,
        FlexiDraw,
        FlexiExtended,
        LargeOrganization
    }

    /// <summary>
    /// Where a sub-chart is shown.
    /// </summary>
    public enum SubChartType
    {
        NewWindow
    }

    /// <summary>
    /// How node photos are given: UseCommon takes the per-level image list, the others read each
    /// node's photo string as an image index, an image key or a file name.
    /// </summary>
    public enum PhotoSpecificationType
    {
        UseCommon,
        ByImageIndex,
        ByKeyName,
        ByFileName
    }

    /// <summary>
    /// Hatch patterns. Names and values equal System.Drawing.Drawing2D.HatchStyle's, so a cast
    /// converts between the two.
    /// </summary>
    public enum HatchStyleType
    {
        Horizontal = 0,
        Min = 0,
        Vertical = 1,
        ForwardDiagonal = 2,
        BackwardDiagonal = 3,
        LargeGrid = 4,
        Max = 4,
        Cross = 4,
        DiagonalCross = 5,
        Percent05 = 6,
        Percent10 = 7,
        Percent20 = 8,
        Percent25 = 9,
        Percent30 = 10,
        Percent40 = 11,
        Percent50 = 12,
        Percent60 = 13,
        Percent70 = 14,
        Percent75 = 15,
        Percent80 = 16,
        Percent90 = 17,
        LightDownwardDiagonal = 18,
        LightUpwardDiagonal = 19,
        DarkDownwardDiagonal = 20,
        DarkUpwardDiagonal = 21,
        WideDownwardDiagonal = 22,
        WideUpwardDiagonal = 23,
        LightVertical = 24,
        LightHorizontal = 25,
        NarrowVertical = 26,
        NarrowHorizontal = 27,
        DarkVertical = 28,
        DarkHorizontal = 29,
        DashedDownwardDiagonal = 30,
        DashedUpwardDiagonal = 31,
        DashedHorizontal = 32,
        DashedVertical = 33,
        SmallConfetti = 34,
        LargeConfetti = 35,
        ZigZag = 36,
        Wave = 37,
        DiagonalBrick = 38,
        HorizontalBrick = 39,
        Weave = 40,
        Plaid = 41,
        Divot = 42,
        DottedGrid = 43,
        DottedDiamond = 44,
        Shingle = 45,
        Trellis = 46,
        Sphere = 47,
        SmallGrid = 48,
        SmallCheckerBoard = 49,
        LargeCheckerBoard = 50,
        OutlinedDiamond = 51,
        SolidDiamond = 52
    }

    /// <summary>
    /// Gradient directions and shapes. The first four equal LinearGradientMode's values.
    /// </summary>
    public enum GradientModeType
    {
        Horizontal = LinearGradientMode.Horizontal,
        Vertical = LinearGradientMode.Vertical,
        ForwardDiagonal = LinearGradientMode.ForwardDiagonal,
        BackwardDiagonal = LinearGradientMode.BackwardDiagonal,
        Circular,
        Triangular,
        SigmaBell
    }

    /// <summary>
    /// What a click on a node of the web chart does.
    /// </summary>
    public enum DrillDownModeType
    {
        PostBack,
        Navigate,
        NavigateNode,
        JavaScript
    }

    /// <summary>
    /// Chart look: None is flat, Shaded adds shadows, ThreeD draws depth.
    /// </summary>
    public enum ChartStyleType
    {
        None,
        Shaded,
        ThreeD
    }

    /// <summary>
    /// How a large-organization chart is sized: ActualSize as large as its nodes need, FitToScreen
    /// scaled down to the view, ZoomToScreen scaled to fill the view.
    /// </summary>
    public enum ChartSizingType
    {
        ActualSize,
        FitToScreen,
        ZoomToScreen
    }

    /// <summary>
    /// When a large-organization chart is resized on expand and collapse.
    /// </summary>
    public enum ChartResizeType
    {
        None,
        Always,
        OverflowNodes
    }

    /// <summary>
    /// Kinds of brush a HierarchyBrush builds. The order follows the program's brush list:
    /// solid, gradient, whole (circular) and hatch.
    /// </summary>
    public enum BrushType
    {
        SolidBrush,
        LinearGradientBrush,
        CircularGradientBrush,
        HatchStyleBrush,
        ImageTileBrush
    }

    /// <summary>
    /// The part of a node an event happened on; HierarchyEventArgs gives it as its item code plus
    /// one (0 for no node, 14 for the default code).
    /// </summary>
    public enum NodeItemType
    {
    }

    /// <summary>
    /// Whether a chart engine drives a sub-chart.
    /// </summary>
    internal enum ChartMode
    {
        Normal,
        SubChart
    }
}

/// <summary>
/// Where a drag started.
/// </summary>
internal enum DragOrigin
{
}
