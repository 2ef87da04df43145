using System;
using System.Globalization;

/// <summary>
/// Reads the loosely typed values of the table dialogs (settings texts and mshtml attributes) as
/// numbers and texts.
/// </summary>
internal static class Conversions
{
    /// <summary>
    /// The value as a decimal; 0 when it is empty or does not read as a number.
    /// </summary>
    public static decimal ToDecimal(object value)
    {
        if (value == null)
        {
            return 0m;
        }
        if (value is IConvertible && !(value is string))
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }
        decimal result;
        return decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0m;
    }

    /// <summary>
    /// The value as an int, rounded; 0 when it does not read as a number.
    /// </summary>
    public static int ToInt32(object value)
    {
        return (int)Math.Round(ToDecimal(value));
    }

    /// <summary>
    /// The text as an int, or def when it does not read as one.
    /// </summary>
    public static int ToInt32(string value, int def)
    {
        int result;
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : def;
    }

    /// <summary>
    /// The value as text, or def when it is null.
    /// </summary>
    public static string GetString(object value, string def)
    {
        return value == null || value is DBNull ? def : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
