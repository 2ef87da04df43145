/*
 * Supplies default line width, row height, colours and configuration strings for the hierarchy
 * chart. Every value is a public static field that is not readonly, so an assignment anywhere
 * changes the default for all later readers.
 */
using System.Drawing;

internal static class ChartDefaults
{
    public static int DefaultLineWidth = 1; // 0x00000001
    public static int DefaultRowHeight = 30; // 0x0000001E
    /// <summary>
    /// Several fields share one value. TextColor, BorderColor and GridColor are all black, and
    /// MutedColor and DisabledColor are both gray. Each is still a separate field and can be
    /// changed on its own.
    /// </summary>
    public static Color TextColor = Color.Black; // 0xFF000000
    /// <summary>
    /// FromArgb with three arguments sets alpha to 255, which gives the opaque value in the
    /// trailing comment.
    /// </summary>
    public static Color HeaderColor = Color.FromArgb(0, 0, 0x56); // 0xFF000056
    public static Color HighlightColor = Color.Orange; // 0xFFFFA500
    public static Color PositiveColor = Color.LightGreen; // 0xFF90EE90
    public static Color NeutralColor = Color.Olive; // 0xFF808000
    public static Color SelectionColor = Color.LightSkyBlue; // 0xFF87CEFA
    public static Color ProgressColor = Color.MediumSeaGreen; // 0xFF3CB371
    public static Color BorderColor = Color.Black; // 0xFF000000
    public static Color LinkColor = Color.Teal; // 0xFF008080
    public static Color WarningColor = Color.DarkOrange; // 0xFFFF8C00
    public static Color GridColor = Color.Black; // 0xFF000000
    public static Color ErrorColor = Color.Red; // 0xFFFF0000
    public static Color AccentColor = Color.SteelBlue; // 0xFF4682B4
    public static Color MutedColor = Color.Gray; // 0xFF808080
    public static Color BackgroundColor = Color.LightCyan; // 0xFFE0FFFF
    public static Color DisabledColor = Color.Gray; // 0xFF808080
    public static string ConfigKeyOne = "HierarchyChart";
    public static string ConfigKeyTwo = "runat";
    public static string ConfigKeyThree = "Server";
    public static string ConfigKeyFour = "HierarchyChart.LIC";
    public static string ConfigKeyFive = "ZenviZo_Hierarchy_Win_License";
}
