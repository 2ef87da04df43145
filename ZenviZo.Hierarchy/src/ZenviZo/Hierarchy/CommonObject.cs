/*
 * Shared enums for horizontal and vertical alignment, background choice and 3D border style, used
 * across the hierarchy control.
 */
namespace ZenviZo.Hierarchy
{
    public enum AlignHorizontalType
    {
        Left,
        Middle,
        Right
    }

    public enum AlignVerticalType
    {
        Top,
        Middle,
        Bottom
    }

    public enum BackgroundTemplate
    {
        None,
        Abstract,
        BlueFlowers,
        DarkGreen,
        GoldFlowers,
        GoldTop,
        GrayVerticals,
        GreenGrid,
        GreenWall,
        LightCircles,
        SquidFingers,
        YellowBricks
    }

    public enum BackgroundType
    {
        Brush,
        Image,
        Stock,
        None
    }

    /// <summary>
    /// The combined styles are bitwise ORs of the single edges: Raised 5 = RaisedOuter 1 |
    /// RaisedInner 4, Sunken 10 = SunkenOuter 2 | SunkenInner 8, Etched 6 = 2 | 4, Bump 9 = 1 | 8.
    /// </summary>
    public enum Border3DStyleType
    {
        RaisedOuter = 1,
        SunkenOuter = 2,
        RaisedInner = 4,
        Raised = 5,
        Etched = 6,
        SunkenInner = 8,
        Bump = 9,
        Sunken = 10,
        Adjust = 8192,
        Flat = 16394
    }
}
