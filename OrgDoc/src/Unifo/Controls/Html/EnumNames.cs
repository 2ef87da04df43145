using System;

/// <summary>
/// The names the table dialogs list for enum values.
/// </summary>
internal static class EnumNames
{
    /// <summary>
    /// The value's name.
    /// </summary>
    public static string GetString(Enum value, bool display)
    {
        return value.ToString();
    }

    /// <summary>
    /// Same as GetString.
    /// </summary>
    public static string GetDisplayName(Enum value, bool display)
    {
        return GetString(value, display);
    }
}
