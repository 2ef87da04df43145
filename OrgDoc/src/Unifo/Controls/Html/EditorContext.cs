using System.Collections.Generic;

/// <summary>
/// A store of text settings by key, kept while the program runs.
/// </summary>
public sealed class EditorContext
{
    private readonly Dictionary<string, string> values = new Dictionary<string, string>();

    /// <summary>
    /// The value stored under key, or def when there is none.
    /// </summary>
    public string GetValue(string key, string def)
    {
        string value;
        return values.TryGetValue(key, out value) ? value : def;
    }

    /// <summary>
    /// Stores value under key.
    /// </summary>
    public void SetValue(string key, string value)
    {
        values[key] = value;
    }
}
