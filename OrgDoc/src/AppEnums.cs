/// <summary>
/// Which brush list a HierarchyBrushEditor edits, read from its Tag.
/// </summary>
public enum EnBrushTag
{
    Top3D,
    Left3D,
    Shadow,
    Tint1,
    Tint2,
    TagBR,
    TagBG,
    NoDisplay,
    NoDisplayBorder
}

/// <summary>
/// What a BackgroundDialog or brush editor sets the background of.
/// </summary>
public enum BackgroundTarget
{
    Chart,
    Tag4Col,
    Tag4Pnl,
    SelectType,
    BrushSetting,
    TagBackground = Tag4Pnl,
    NodeBackground = Tag4Col,
    ChartBackground = Chart
}

namespace Unifo
{
    /// <summary>
    /// The value type of a custom field.
    /// </summary>
    public enum ENDataType
    {
        Text,
        String,
        Number,
        Decimal,
        Date,
        YesNo
    }

    /// <summary>
    /// The group a stored config belongs to.
    /// </summary>
    public enum ENConfigType
    {
        General,
        Data
    }
}
