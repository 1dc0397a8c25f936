/*
 * The Yahoo stand-in as a console program: the chat server and the login and captcha pages the
 * bots use, on 127.0.0.1, until it is stopped (Ctrl+C).
 *
 *   mono YahooStandIn.exe [--chat PORT] [--web PORT] [--room-limit N] ACCOUNT...
 *
 * Each ACCOUNT is "user:password", or "user:password:buddy,buddy,..." to give the user a buddy
 * list (group Friends); these are the only users and passwords it knows. PORT 0 takes any free
 * port; the defaults are 5050 (chat) and 8080 (web), and a room takes 50 users unless --room-limit
 * says otherwise. It prints the ports and the TELVEVIK_HOSTS value that sends the bots here; a bot
 * is then given the server scs.msg.yahoo.com.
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
            int chatPort = 5050, webPort = 8080, roomLimit = 50;
            List<string> accounts = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--chat": chatPort = int.Parse(args[++i]); break;
                    case "--web": webPort = int.Parse(args[++i]); break;
                    case "--room-limit": roomLimit = int.Parse(args[++i]); break;
                    default: accounts.Add(args[i]); break;
                }
            }
            YahooServer server = new YahooServer(accounts, roomLimit);
            server.Start(chatPort, webPort);
            Console.WriteLine("chat server 127.0.0.1:{0}, web pages 127.0.0.1:{1}, {2} accounts", server.ChatPort, server.WebPort, accounts.Count);
            Console.WriteLine("TELVEVIK_HOSTS=\"{0}\"", server.HostSetting);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
