/*
 * Holds two static string-to-int tables shared process-wide; both stay null until assigned.
 */
using System.Collections.Generic;

internal sealed class LookupTables
{
    internal static Dictionary<string, int> PrimaryLookup;
    internal static Dictionary<string, int> SecondaryLookup;
}
