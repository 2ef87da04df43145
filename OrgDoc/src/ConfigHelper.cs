using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Unifo;

/// <summary>
/// Loads and saves configs: serializable objects kept by config type, section and key. With a
/// store they go into the document's records; without one they are kept for the running program.
/// </summary>
internal static class ConfigHelper
{
    private static readonly Dictionary<string, object> programValues = new Dictionary<string, object>();

    /// <summary>
    /// The record key of a config.
    /// </summary>
    private static string RecordKey(string key, ENConfigType type, string section)
    {
        return type + "/" + section + "/" + key;
    }

    /// <summary>
    /// The config stored under key; when none is stored, a new T from its parameterless
    /// constructor (default(T) when T has none).
    /// </summary>
    public static T GetStringValue<T>(string key, ENConfigType type, string section, SharedDataAccess store)
    {
        string recordKey = RecordKey(key, type, section);
        if (store == null)
        {
            object value;
            if (programValues.TryGetValue(recordKey, out value))
            {
                return (T)value;
            }
        }
        else
        {
            string text = store.GetFirstValue(recordKey);
            if (text.Length != 0)
            {
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
                {
                    return (T)new BinaryFormatter().Deserialize(stream);
                }
            }
        }
        if (typeof(T).GetConstructor(Type.EmptyTypes) == null)
        {
            return default(T);
        }
        return Activator.CreateInstance<T>();
    }

    /// <summary>
    /// Stores value as the config under key, replacing what was there.
    /// </summary>
    public static void ResolveStringWithRef<T>(string key, T value, ENConfigType type, string section, SharedDataAccess store)
    {
        string recordKey = RecordKey(key, type, section);
        if (store == null)
        {
            programValues[recordKey] = value;
            return;
        }
        using (MemoryStream stream = new MemoryStream())
        {
            new BinaryFormatter().Serialize(stream, value);
            store.RenameRecord(recordKey, Convert.ToBase64String(stream.ToArray()));
        }
    }
}
