namespace OrgDoc
{
    /// <summary>
    /// Names shared by the validator and the help service. Placeholders: the values are the names.
    /// </summary>
    internal static class Common
    {
        public const string IntegerType = "IntegerType";
        public const string FloatType = "FloatType";
        public const string BeenHelpLink = "BeenHelpLink";
    }
}

namespace OrgDoc.Properties
{
    /// <summary>
    /// The program's string resources: blank placeholders.
    /// </summary>
    internal static class Resources
    {
        public static string ValidationNotFound { get { return string.Empty; } }
        public static string ValidationNotInt { get { return string.Empty; } }
        public static string ValidationNotDouble { get { return string.Empty; } }
        public static string ValidationDoubleTag { get { return string.Empty; } }
        public static string ValidationBetweenTag { get { return string.Empty; } }
        public static string ValidationBetween { get { return string.Empty; } }
    }
}
