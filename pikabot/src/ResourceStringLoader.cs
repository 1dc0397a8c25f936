/*
 * The program's own texts are kept hidden in a string table that is not part of this source. This
 * class answers every id with the same mechanical placeholder, "s<id>|s<id>": it reads as a file
 * dialog's "text|pattern" filter, is a valid regular expression, a non-empty separator, key or
 * name, and a format string without fields, so the code that uses it runs. It holds no values and
 * decodes nothing.
 */
internal static class ResourceStringLoader
{
    internal static string GetString(int id)
    {
        return "s" + id + "|s" + id;
    }
}
