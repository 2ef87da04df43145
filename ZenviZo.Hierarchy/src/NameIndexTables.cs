/*
 * Two static string-to-int lookup tables shared by all code; both are null until assigned.
 */
using System.Collections.Generic;

internal sealed class NameIndexTables
{
    internal static Dictionary<string, int> PrimaryIndex;
    internal static Dictionary<string, int> SecondaryIndex;
}
