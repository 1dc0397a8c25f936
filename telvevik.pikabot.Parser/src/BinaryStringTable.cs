/*
 * The parser's own strings are kept hidden in a table that is not part of this source. This class
 * answers every id with the same mechanical placeholder, "s<id>|s<id>" (the rule ResourceStringLoader
 * follows too): a valid regular expression, a non-empty separator and a harmless format string, so
 * the code that uses it runs. It holds no values and decodes nothing.
 */
namespace telvevik.pikabot.Parser
{
    internal static class BinaryStringTable
    {
        internal static string i(int id)
        {
            return "s" + id + "|s" + id;
        }
    }
}
