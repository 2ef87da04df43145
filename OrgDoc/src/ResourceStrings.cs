/// <summary>
/// Hidden strings of the program. Every id gives an opaque text made from the id alone,
/// id + "|" + id, so the same id gives the same text everywhere.
/// </summary>
internal static class ResourceStrings
{
    /// <summary>
    /// Returns the opaque text of the id.
    /// </summary>
    public static string aix(int id)
    {
        return id + "|" + id;
    }

    /// <summary>
    /// Same as aix.
    /// </summary>
    public static string GetString(int id)
    {
        return aix(id);
    }

    /// <summary>
    /// Same as aix.
    /// </summary>
    public static string Get(int id)
    {
        return aix(id);
    }
}
