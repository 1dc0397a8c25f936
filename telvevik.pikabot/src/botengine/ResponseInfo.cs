/*
 * One response file: its six collections. ToString writes them as the script the compiler reads,
 * the definitions first and the triggers that use them last.
 */
using System.Text;

namespace telvevik.pikabot.botengine
{
    public sealed class ResponseInfo
    {
        public ResponseInfo()
        {
            Conditions = new Conditions();
            Effects = new Effects();
            Variables = new Variables();
            Triggers = new Triggers();
            Bots = new Bots();
            BotGroups = new BotGroups();
        }

        public Conditions Conditions { get; private set; }
        public Effects Effects { get; private set; }
        public Variables Variables { get; private set; }
        public Triggers Triggers { get; private set; }
        public Bots Bots { get; private set; }
        public BotGroups BotGroups { get; private set; }

        /// <summary>
        /// The collections in the order of ResponseType.
        /// </summary>
        internal Responses[] All
        {
            get { return new Responses[] { Conditions, Effects, Variables, Triggers, Bots, BotGroups }; }
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (Responses section in new Responses[] { Variables, Bots, BotGroups, Conditions, Effects, Triggers })
            {
                if (text.Length > 0 && section.Count > 0)
                {
                    text.Append(Response.NewLine);
                }
                foreach (Response response in section)
                {
                    text.Append(response);
                }
            }
            return text.ToString();
        }
    }
}
