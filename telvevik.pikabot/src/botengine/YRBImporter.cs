/*
 * Imports a YRB file: a list of bot accounts, one "username:password" a line. Each account
 * becomes a bot signing in through the servers given, and all of them one bot group.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace telvevik.pikabot.botengine
{
    public static class YRBImporter
    {
        /// <summary>
        /// The collections are filled in place and only the bots and the group are left in them.
        /// Blank lines and accounts already read are skipped.
        /// </summary>
        public static void Import(object owner, string[] lines, ref Conditions conditions, ref Effects effects, ref Triggers triggers, ref Variables variables, ref Bots bots, ref BotGroups botGroups, ISynchronizeInvoke invoker, string primaryServer, string secondaryServer)
        {
            ResponseInfo read = new ResponseInfo();
            BotGroup group = new BotGroup("Imported", null);
            HashSet<string> usernames = new HashSet<string>();
            foreach (string line in lines)
            {
                string[] account = line.Trim().Split(new char[] { ':' }, 2);
                if (account[0].Length > 0 && usernames.Add(account[0]))
                {
                    Bot bot = new Bot(account[0], null);
                    bot.Username = account[0];
                    bot.Password = account.Length > 1 ? account[1] : string.Empty;
                    bot.PrimaryServer = primaryServer;
                    bot.SecondaryServer = secondaryServer;
                    read.Bots.Add(bot);
                    group.SelectBot(bot);
                }
            }
            read.BotGroups.Add(group);
            Responses.Fill(new Responses[] { conditions, effects, variables, triggers, bots, botGroups }, read, null, invoker);
        }
    }
}
