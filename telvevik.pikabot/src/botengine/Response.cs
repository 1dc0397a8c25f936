/*
 * The base of everything a response file holds: conditions, effects, variables, triggers, bots and
 * bot groups. Each has a name, unique in its collection, free comments, and the response file it
 * belongs to. ToString gives its script text: the comments as // lines, then its statement.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace telvevik.pikabot.botengine
{
    /// <summary>
    /// The kinds of response, in the order of the editor's tabs.
    /// </summary>
    public enum ResponseType
    {
        Condition,
        Effect,
        Variable,
        Trigger,
        Bot,
        BotGroup
    }

    public abstract class Response
    {
        public delegate void NameChangedEventHandler(Response sender, string oldValue);
        public delegate void CommentsChangedEventHandler(Response sender, string oldValue);

        public event NameChangedEventHandler NameChanged;
        public event CommentsChangedEventHandler CommentsChanged;

        internal const string NewLine = "\r\n";

        private string name;
        private string comments = string.Empty;

        protected Response(string name, ResponseInfo info)
        {
            this.name = name;
            Info = info;
        }

        public ResponseInfo Info { get; internal set; }

        /// <summary>
        /// The editors write back every text they show, so the events are raised only when the
        /// value really changes; otherwise editor and response would update each other forever.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (value != name)
                {
                    string oldValue = name;
                    name = value;
                    if (NameChanged != null)
                    {
                        NameChanged(this, oldValue);
                    }
                }
            }
        }

        public string Comments
        {
            get { return comments; }
            set
            {
                if (value != comments)
                {
                    string oldValue = comments;
                    comments = value;
                    if (CommentsChanged != null)
                    {
                        CommentsChanged(this, oldValue);
                    }
                }
            }
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            if (comments.Length > 0)
            {
                foreach (string line in comments.Split('\n'))
                {
                    text.Append("// ").Append(line.TrimEnd('\r')).Append(NewLine);
                }
            }
            return text.Append(Statement()).Append(NewLine).ToString();
        }

        internal abstract string Statement();

        /// <summary>
        /// A copy under another name in the same response file: the same type, comments and
        /// settings, naming the same other responses.
        /// </summary>
        public Response Clone(string name)
        {
            Response copy = (Response)Activator.CreateInstance(GetType(), name, Info);
            copy.Comments = comments;
            CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// Gives copy, of this response's type, this response's settings.
        /// </summary>
        internal abstract void CopyTo(Response copy);

        /// <summary>
        /// A quote inside the text is doubled; the script has no backslash escapes.
        /// </summary>
        internal static string Quote(string text)
        {
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        internal static string List(IEnumerable<string> items)
        {
            string list = string.Join(", ", items);
            return list.Length == 0 ? "[ ]" : "[ " + list + " ]";
        }

        /// <summary>
        /// A parameter's value as the script writes it: a response by its name, nothing as "".
        /// </summary>
        internal static string ValueText(object value)
        {
            Response response = value as Response;
            return response != null ? response.Name : Convert.ToString(value);
        }
    }
}
