/*
 * The Yahoo stand-in as a console program: the chat server and the login and captcha pages the
 * bots use, and the program's server date and update services, on 127.0.0.1, until it is stopped
 * (Ctrl+C).
 *
 *   mono YahooStandIn.exe [--chat PORT] [--web PORT] [--room-limit N] [--date-offset DAYS]
 *                         [--update VERSION FILE] ACCOUNT...
 *
 * Each ACCOUNT is "user:password", or "user:password:buddy,buddy,..." to give the user a buddy
 * list (group Friends); these are the only users and passwords it knows. PORT 0 takes any free
 * port; the defaults are 5050 (chat) and 8080 (web), and a room takes 50 users unless --room-limit
 * says otherwise. The date service answers today's date, or the date DAYS away with --date-offset
 * (e.g. 7 or -7). The update service offers nothing newer than the program asking, or, with
 * --update, VERSION and FILE to download when VERSION is newer. It prints the ports and the
 * TELVEVIK_HOSTS value that sends the bots and the program here; a bot is then given the server
 * scs.msg.yahoo.com.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace YahooStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int chatPort = 5050, webPort = 8080, roomLimit = 50, dateOffset = 0;
            string updateVersion = null, updateFile = null;
            List<string> accounts = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--chat": chatPort = int.Parse(args[++i]); break;
                    case "--web": webPort = int.Parse(args[++i]); break;
                    case "--room-limit": roomLimit = int.Parse(args[++i]); break;
                    case "--date-offset": dateOffset = int.Parse(args[++i]); break;
                    case "--update": updateVersion = args[++i]; updateFile = args[++i]; break;
                    default: accounts.Add(args[i]); break;
                }
            }
            YahooServer server = new YahooServer(accounts, roomLimit);
            server.DateOffsetDays = dateOffset;
            server.UpdateVersion = updateVersion;
            server.UpdateFile = updateFile;
            server.Start(chatPort, webPort);
            Console.WriteLine("chat server 127.0.0.1:{0}, web pages 127.0.0.1:{1}, {2} accounts", server.ChatPort, server.WebPort, accounts.Count);
            Console.WriteLine("TELVEVIK_HOSTS=\"{0}\"", server.HostSetting);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
