/// <summary>
/// Stand-in for the library's hidden-string lookup. It holds no texts and decodes nothing: every
/// id gives the opaque text id + "|" + id, so the same id gives the same text everywhere.
/// </summary>
internal static class StringResolver
{
    /// <summary>
    /// Returns the opaque text of a hidden-string id.
    /// </summary>
    public static string xx(int id)
    {
        return id + "|" + id;
    }

    /// <summary>
    /// Returns the opaque text of a hidden-string id (see xx).
    /// </summary>
    public static string Resolve(int id)
    {
        return xx(id);
    }

    /// <summary>
    /// Returns the opaque text of a hidden-string id (see xx).
    /// </summary>
    public static string GetString(int id)
    {
        return xx(id);
    }
}
