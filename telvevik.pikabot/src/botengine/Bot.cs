/*
 * A bot, one Yahoo account with the servers it signs in through, and a bot group, a named set of
 * bots that conditions and effects can name together.
 */
using System.Collections.Generic;
using System.Linq;

namespace telvevik.pikabot.botengine
{
    public sealed class Bot : Response
    {
        public Bot(string name, ResponseInfo info) : base(name, info)
        {
            Username = Password = PrimaryServer = SecondaryServer = string.Empty;
        }

        public string Username { get; set; }
        public string Password { get; set; }
        public string PrimaryServer { get; set; }
        public string SecondaryServer { get; set; }
        /// <summary>
        /// The bot's connection while the engine runs; null when it is stopped.
        /// </summary>
        public YahooBot Client { get; internal set; }

        internal override void CopyTo(Response copy)
        {
            Bot bot = (Bot)copy;
            bot.Username = Username;
            bot.Password = Password;
            bot.PrimaryServer = PrimaryServer;
            bot.SecondaryServer = SecondaryServer;
        }

        internal override string Statement()
        {
            return "bot " + Quote(Name) + " " + List(new string[] { "username " + Quote(Username), "password " + Quote(Password), "primary " + Quote(PrimaryServer), "secondary " + Quote(SecondaryServer) });
        }
    }

    public sealed class BotGroup : Response
    {
        private readonly List<Bot> bots = new List<Bot>();

        public BotGroup(string name, ResponseInfo info) : base(name, info)
        {
        }

        public IEnumerable<Bot> SelectedBots
        {
            get { return bots; }
        }

        public void SelectBot(Bot bot)
        {
            if (!bots.Contains(bot))
            {
                bots.Add(bot);
            }
        }

        public void DeselectBot(Bot bot)
        {
            bots.Remove(bot);
        }

        internal override void CopyTo(Response copy)
        {
            foreach (Bot bot in bots)
            {
                ((BotGroup)copy).SelectBot(bot);
            }
        }

        internal override string Statement()
        {
            return "botgroup " + Quote(Name) + " " + List(bots.Select(bot => Quote(bot.Name)));
        }
    }
}
