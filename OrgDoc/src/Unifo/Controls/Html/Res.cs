/// <summary>
/// The table dialog's string resources: blank placeholders.
/// </summary>
internal static class Res
{
    public static string DefaultCellContents { get { return string.Empty; } }
    public static string DlgInsertTableTitle { get { return string.Empty; } }
    public static string DlgPropertiesTableTitle { get { return string.Empty; } }
}
