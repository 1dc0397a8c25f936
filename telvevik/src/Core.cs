/*
 * Static helpers shared by every telvevik assembly: string handling in the old Basic manner,
 * characters as Windows-1252 byte values (the form the YMSG stream is read and written in), enum
 * and text conversions for the settings, and drawing and edit-control messages for the forms.
 * The string members are extension methods, so telvevik code can call them on a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace telvevik
{
    public static class Core
    {
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        private const int WM_SETREDRAW = 11;
        private const int EM_GETLINECOUNT = 186;
        private const int EM_LINEINDEX = 187;
        private const int EM_LINEFROMCHAR = 201;
        private const int EM_GETSCROLLPOS = 1245;
        private const int EM_SETSCROLLPOS = 1246;

        #region Characters

        public static char CharAt(string s, int index)
        {
            return s[index];
        }

        /// <summary>
        /// The Windows-1252 byte value of c, e.g. '€' gives 128.
        /// </summary>
        public static int Asc(char c)
        {
            return Ansi.GetBytes(new char[] { c })[0];
        }

        public static int AscW(char c)
        {
            return c;
        }

        /// <summary>
        /// The character whose Windows-1252 byte value is code; only the low byte counts.
        /// </summary>
        public static char ToChar(int code)
        {
            return Ansi.GetChars(new byte[] { (byte)code })[0];
        }

        public static int HexToInt32(string hex)
        {
            return Convert.ToInt32(hex, 16);
        }

        #endregion

        #region Strings

        /// <summary>
        /// The last length characters; the whole string when it is shorter.
        /// </summary>
        public static string Right(string s, int length)
        {
            if (length >= s.Length)
            {
                return s;
            }
            return s.Substring(s.Length - length);
        }

        public static string Left(string s, int length)
        {
            if (length >= s.Length)
            {
                return s;
            }
            return s.Substring(0, length);
        }

        public static string LTrim(string s)
        {
            return s.TrimStart(' ');
        }

        /// <summary>
        /// Like Substring, but a range running past the end stops at the end, and a start past it
        /// gives "".
        /// </summary>
        public static string Substr(string s, int start, int length)
        {
            if (start >= s.Length)
            {
                return string.Empty;
            }
            return s.Substring(start, Math.Min(length, s.Length - start));
        }

        /// <summary>
        /// Splits on a whole separator string. Null text gives one empty part, as "" does.
        /// </summary>
        public static string[] Split(this string s, string separator)
        {
            return (s ?? string.Empty).Split(new string[] { separator }, StringSplitOptions.None);
        }

        /// <summary>
        /// At most count parts; the last one holds the rest of the text.
        /// </summary>
        public static string[] Split(this string s, string separator, int count)
        {
            return (s ?? string.Empty).Split(new string[] { separator }, count, StringSplitOptions.None);
        }

        /// <summary>
        /// The text between the first start marker and the next end marker after it. "" when start
        /// is missing; the rest of the text when end is.
        /// </summary>
        public static string Extract(this string s, string start, string end)
        {
            int from = s.IndexOf(start, StringComparison.Ordinal);
            if (from < 0)
            {
                return string.Empty;
            }
            from += start.Length;
            int to = s.IndexOf(end, from, StringComparison.Ordinal);
            if (to < 0)
            {
                return s.Substring(from);
            }
            return s.Substring(from, to - from);
        }

        public static int CountSubstrings(string s, string sub)
        {
            int count = 0;
            int index = 0;
            while ((index = s.IndexOf(sub, index, StringComparison.Ordinal)) >= 0)
            {
                count++;
                index += sub.Length;
            }
            return count;
        }

        public static bool IsMatch(string input, string pattern)
        {
            return Regex.IsMatch(input, pattern);
        }

        public static void Swap<T>(ref List<T> list, int a, int b)
        {
            T item = list[a];
            list[a] = list[b];
            list[b] = item;
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Whether value is, or derives from, ancestor. value may be an object or a Type.
        /// </summary>
        public static bool CheckAncestor(object value, Type ancestor)
        {
            if (value == null)
            {
                return false;
            }
            Type type = value as Type;
            if (type != null)
            {
                return ancestor.IsAssignableFrom(type);
            }
            return ancestor.IsInstanceOfType(value);
        }

        /// <summary>
        /// The value's Description attribute when it has one, else its name.
        /// </summary>
        public static string EnumToString(object enumValue)
        {
            string name = enumValue.ToString();
            FieldInfo field = enumValue.GetType().GetField(name);
            if (field != null)
            {
                DescriptionAttribute[] d = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (d.Length > 0)
                {
                    return d[0].Description;
                }
            }
            return name;
        }

        /// <summary>
        /// The reverse of EnumToString, ignoring case. Text that names no value gives the last
        /// declared value, so settings that were never saved still load (a window state, for
        /// instance, then comes up maximized).
        /// </summary>
        public static object StringToEnum(string text, Type enumType)
        {
            FieldInfo[] fields = enumType.GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo field in fields)
            {
                object value = field.GetValue(null);
                if (string.Equals(EnumToString(value), text, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(field.Name, text, StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return fields[fields.Length - 1].GetValue(null);
        }

        public static List<object> GetEnumValues(Type enumType)
        {
            List<object> values = new List<object>();
            foreach (object value in Enum.GetValues(enumType))
            {
                values.Add(value);
            }
            return values;
        }

        public static List<string> EnumToList(IEnumerable values)
        {
            List<string> list = new List<string>();
            foreach (object value in values)
            {
                list.Add(EnumToString(value));
            }
            return list;
        }

        /// <summary>
        /// The enum value whose attributeType attribute (a Symbol) reads value; the enum's zero
        /// value when none does.
        /// </summary>
        public static object GetEnumFromAttribute(this string value, Type enumType, Type attributeType)
        {
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                foreach (object attribute in field.GetCustomAttributes(attributeType, false))
                {
                    if (attribute.ToString() == value)
                    {
                        return field.GetValue(null);
                    }
                }
            }
            return Enum.ToObject(enumType, 0);
        }

        /// <summary>
        /// "x,y" to a point; anything else gives Point.Empty.
        /// </summary>
        public static Point ToPoint(string s)
        {
            int[] n = ToPair(s);
            return n == null ? Point.Empty : new Point(n[0], n[1]);
        }

        /// <summary>
        /// "width,height" to a size; anything else gives Size.Empty.
        /// </summary>
        public static Size ToSize(string s)
        {
            int[] n = ToPair(s);
            return n == null ? Size.Empty : new Size(n[0], n[1]);
        }

        private static int[] ToPair(string s)
        {
            string[] parts = Split(s, ",");
            int a;
            int b;
            if (parts.Length == 2 && int.TryParse(parts[0].Trim(), out a) && int.TryParse(parts[1].Trim(), out b))
            {
                return new int[] { a, b };
            }
            return null;
        }

        /// <summary>
        /// A colour name or "#RRGGBB"; anything else gives black.
        /// </summary>
        public static Color ToColor(string s)
        {
            try
            {
                Color c = ColorTranslator.FromHtml(s);
                return c.IsEmpty ? Color.Black : c;
            }
            catch (Exception)
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// "key=value" entries joined by separator.
        /// </summary>
        public static Hashtable ToHashTable(string s, string separator)
        {
            Hashtable table = new Hashtable();
            foreach (string entry in Split(s, separator))
            {
                string[] pair = Split(entry, "=", 2);
                if (pair.Length == 2)
                {
                    table[pair[0]] = pair[1];
                }
            }
            return table;
        }

        #endregion

        #region Controls

        /// <summary>
        /// The innermost focused control inside c.
        /// </summary>
        public static Control GetActiveControl(ContainerControl c)
        {
            Control active = c.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }
            return active;
        }

        public static Point GetScreenLocation(Control c)
        {
            return c.PointToScreen(Point.Empty);
        }

        /// <summary>
        /// Stops c from repainting until ResumeDraw.
        /// </summary>
        public static void HaltDraw(Control c)
        {
            SendMessage(c.Handle, WM_SETREDRAW, 0, 0);
        }

        public static void ResumeDraw(Control c)
        {
            SendMessage(c.Handle, WM_SETREDRAW, 1, 0);
            c.Invalidate(true);
        }

        /// <summary>
        /// Answers the window messages the programs send (redraw on/off and the edit-control line
        /// and scroll queries) through the Windows Forms API of the control that owns hWnd, so they
        /// work where no user32 library is (Mono). Other messages return 0.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control c = Control.FromHandle(hWnd);
            TextBoxBase box = c as TextBoxBase;
            switch (msg)
            {
                case WM_SETREDRAW:
                    if (wParam == 0)
                    {
                        c.SuspendLayout();
                    }
                    else
                    {
                        c.ResumeLayout();
                    }
                    return 0;
                case EM_GETLINECOUNT:
                    return box.GetLineFromCharIndex(box.TextLength) + 1;
                case EM_LINEFROMCHAR:
                    return box.GetLineFromCharIndex(wParam < 0 ? box.SelectionStart : wParam);
                case EM_LINEINDEX:
                    return box.GetFirstCharIndexFromLine(wParam < 0 ? box.GetLineFromCharIndex(box.SelectionStart) : wParam);
            }
            return 0;
        }

        /// <summary>
        /// The edit-control scroll messages: EM_GETSCROLLPOS writes the pixel offset of the view
        /// into lParam, EM_SETSCROLLPOS brings that offset back into view.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int msg, int wParam, ref Point lParam)
        {
            TextBoxBase box = Control.FromHandle(hWnd) as TextBoxBase;
            if (msg == EM_GETSCROLLPOS)
            {
                Point origin = box.GetPositionFromCharIndex(0);
                lParam = new Point(Math.Max(0, -origin.X), Math.Max(0, -origin.Y));
            }
            else if (msg == EM_SETSCROLLPOS && box.TextLength > 0)
            {
                // The first character that sits at the wanted offset goes to the top through the
                // caret; the selection is put back afterwards.
                int start = box.SelectionStart;
                int length = box.SelectionLength;
                Point origin = box.GetPositionFromCharIndex(0);
                int top = box.GetCharIndexFromPosition(new Point(0, lParam.Y + origin.Y + box.ClientSize.Height - 1));
                box.Select(top, 0);
                box.ScrollToCaret();
                box.Select(start, length);
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Spreads a list of colours over a run of characters as a gradient, the way Yahoo fades
        /// text.
        /// </summary>
        public class YahooFader
        {
            public class Character
            {
                public Color Color;
                /// <summary>
                /// Set on padding entries that stand for no real character.
                /// </summary>
                public bool Virtual;

                public Character(Color c)
                {
                    this.Color = c;
                }
            }

            /// <summary>
            /// Colours chars[start..end] from colors[0] to the last colour. A run shorter than the
            /// colour list is first padded with Virtual entries spread between the real ones, so
            /// every colour has a place. Longer lists are halved at their middle colour.
            /// </summary>
            public static void Recur(int start, int end, Color[] colors, ref List<Character> chars)
            {
                int count = end - start + 1;
                if (count > 0 && count < colors.Length)
                {
                    List<Character> padded = new List<Character>();
                    for (int i = 0; i < colors.Length; i++)
                    {
                        Character c = new Character(Color.Black);
                        c.Virtual = true;
                        padded.Add(c);
                    }
                    for (int i = 0; i < count; i++)
                    {
                        int at = count == 1 ? 0 : i * (colors.Length - 1) / (count - 1);
                        padded[at] = chars[start + i];
                    }
                    chars.RemoveRange(start, count);
                    chars.InsertRange(start, padded);
                    end = start + colors.Length - 1;
                }
                if (colors.Length <= 2)
                {
                    Color from = colors[0];
                    Color to = colors[colors.Length - 1];
                    for (int i = start; i <= end; i++)
                    {
                        double t = end == start ? 0 : (double)(i - start) / (end - start);
                        chars[i].Color = Color.FromArgb(
                            (int)Math.Round(from.R + (to.R - from.R) * t),
                            (int)Math.Round(from.G + (to.G - from.G) * t),
                            (int)Math.Round(from.B + (to.B - from.B) * t));
                    }
                    return;
                }
                int middle = colors.Length / 2;
                int split = start + (end - start) * middle / (colors.Length - 1);
                Color[] first = new Color[middle + 1];
                Color[] second = new Color[colors.Length - middle];
                Array.Copy(colors, 0, first, 0, first.Length);
                Array.Copy(colors, middle, second, 0, second.Length);
                Recur(start, split, first, ref chars);
                Recur(split, end, second, ref chars);
            }
        }
    }
}
