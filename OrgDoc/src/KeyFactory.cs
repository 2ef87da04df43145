using System;

/// <summary>
/// Makes new unique keys for node names, sheet names and image keys.
/// </summary>
internal static class KeyFactory
{
    /// <summary>
    /// Returns a new key that no earlier call returned.
    /// </summary>
    public static string NewKey()
    {
        return Guid.NewGuid().ToString("N");
    }

}
