/*
 * Chat text as Yahoo sends it carries its formatting inline: escape codes (ESC '[' ... 'm') for
 * bold, italic, underline, colours and links, and tags such as <font ...>, <fade ...>, <alt ...>
 * and <b>. MessageFilter leaves the plain words; MakeLinks turns web addresses into links.
 */
using System.Text.RegularExpressions;

namespace telvevik.pikabot.Parser
{
    public static class HTMLParser
    {
        private static readonly Regex EscapeCodes = new Regex("\x1b\\[[^m\x1b]*m");
        private static readonly Regex FormatTags = new Regex("</?(font|fade|alt|b|i|u|s|snd)(\\s[^>]*)?>|<#[0-9a-f]{6}>", RegexOptions.IgnoreCase);
        private static readonly Regex Addresses = new Regex("\\b(?:(?:https?|ftp)://|www\\.)[^\\s<>\"]+", RegexOptions.IgnoreCase);

        /// <summary>
        /// The message without its escape codes and formatting tags. Other text, including a
        /// lone '&lt;', stays.
        /// </summary>
        public static string MessageFilter(string s)
        {
            if (s == null)
            {
                return string.Empty;
            }
            return FormatTags.Replace(EscapeCodes.Replace(s, string.Empty), string.Empty);
        }

        /// <summary>
        /// Wraps each web address in a link; one starting with "www." links to http.
        /// </summary>
        public static string MakeLinks(string s)
        {
            return Addresses.Replace(s, delegate(Match m)
            {
                string target = m.Value.StartsWith("www.", System.StringComparison.OrdinalIgnoreCase) ? "http://" + m.Value : m.Value;
                return "<a href=\"" + target + "\">" + m.Value + "</a>";
            });
        }
    }
}
