/// <summary>
/// Build facts asked for by the licence-file writer.
/// </summary>
internal static class BuildInfo
{
    /// <summary>
    /// Answers false, so a failed licence-file write also shows the support message.
    /// </summary>
    public static bool bx()
    {
        return false;
    }
}
