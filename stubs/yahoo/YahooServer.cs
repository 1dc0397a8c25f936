/*
 * Stand-in for the Yahoo Messenger chat server (YMSG over TCP), which no longer exists; the web
 * pages it works with (login token, captcha) and the program's own web services (server date,
 * updates) are in YahooServer.2.cs. Startable in-process on 127.0.0.1. Every answer is made from
 * what the clients send: sign-in checked against the login token exchange, buddy lists with the
 * statuses of the users signed in, private messages and typing between them, chat rooms (captcha
 * first, then the user list, chat lines, enter and leave notices, "room full" at the room limit),
 * add-buddy with accept and deny, delete, ignore and status changes. Accounts, buddy lists and
 * ignore lists live in memory while it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace YahooStandIn
{
    public partial class YahooServer
    {
        /// <summary>
        /// The chat-server name HostSetting maps; bots are given it as their server.
        /// </summary>
        public const string ChatHost = "scs.msg.yahoo.com";
        private const string Sep = "\u00C0\u0080";
        private static readonly string[] Available = { "10", "99", "19", "", "47", "0", "187", "0" };

        public int ChatPort, WebPort;

        private class Account
        {
            public string Password;
            public SortedDictionary<string, List<string>> Groups = new SortedDictionary<string, List<string>>();
            public List<string> Ignored = new List<string>();
        }

        private class Client
        {
            public TcpClient Tcp;
            public string User, Challenge, Room, CaptchaId, CaptchaCode;
            public bool CaptchaSolved, Invisible;
            public string[] Status = Available;
        }

        private readonly object sync = new object();
        private readonly Random random = new Random();
        private readonly int roomLimit;
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, Client> online = new Dictionary<string, Client>();
        private readonly Dictionary<string, List<Client>> rooms = new Dictionary<string, List<Client>>();
        private readonly List<TcpListener> listeners = new List<TcpListener>();

        /// <summary>
        /// Each account is "user:password" or "user:password:buddy,buddy,..." (buddies in group
        /// Friends). A room takes at most roomLimit users.
        /// </summary>
        public YahooServer(IEnumerable<string> accountList, int roomLimit)
        {
            this.roomLimit = roomLimit;
            foreach (string entry in accountList)
            {
                string[] parts = entry.Split(':');
                Account account = new Account();
                account.Password = parts[1];
                if (parts.Length > 2)
                {
                    account.Groups["Friends"] = new List<string>(parts[2].Split(','));
                }
                accounts[parts[0]] = account;
            }
        }

        /// <summary>
        /// Port 0 takes any free port; ChatPort and WebPort then tell which.
        /// </summary>
        public void Start(int chatPort, int webPort)
        {
            ChatPort = Listen(chatPort, tcp => Serve(new Client { Tcp = tcp }));
            WebPort = Listen(webPort, ServeWeb);
        }

        public void Stop()
        {
            lock (sync)
            {
                listeners.ForEach(l => l.Stop());
                foreach (Client c in new List<Client>(online.Values))
                {
                    c.Tcp.Close();
                }
            }
        }

        /// <summary>
        /// The TELVEVIK_HOSTS value that sends the chat server and the web pages here.
        /// </summary>
        public string HostSetting
        {
            get { return string.Format("{0}=127.0.0.1:{1};login.yahoo.com=127.0.0.1:{2};captcha.chat.yahoo.com=127.0.0.1:{2};www.telvevik.com=127.0.0.1:{2};update.telvevik.com=127.0.0.1:{2}", ChatHost, ChatPort, WebPort); }
        }

        /// <summary>
        /// The code on the captcha image user was shown last, as the user reads it off the image.
        /// </summary>
        public string CaptchaCodeFor(string user)
        {
            lock (sync) return online[user].CaptchaCode;
        }

        private int Listen(int port, Action<TcpClient> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            listeners.Add(listener);
            Thread accept = new Thread(delegate()
            {
                try
                {
                    while (true)
                    {
                        TcpClient tcp = listener.AcceptTcpClient();
                        Thread t = new Thread(() => serve(tcp));
                        t.IsBackground = true;
                        t.Start();
                    }
                }
                catch (SocketException) { }
                // Mono: a listener stopped between two accepts.
                catch (ObjectDisposedException) { }
            });
            accept.IsBackground = true;
            accept.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// A packet is a 20-byte header ("YMSG", version, vendor, length, service, status,
        /// session) and its fields "key C0 80 value C0 80 ...". Bytes stand as chars 0-255, so text
        /// passes through unchanged.
        /// </summary>
        private void Serve(Client c)
        {
            Stream stream = c.Tcp.GetStream();
            byte[] header = new byte[20];
            try
            {
                while (ReadFully(stream, header))
                {
                    byte[] body = new byte[header[8] * 256 + header[9]];
                    if (!ReadFully(stream, body)) break;
                    string[] parts = new string(Array.ConvertAll(body, b => (char)b)).Split(new[] { Sep }, StringSplitOptions.None);
                    Dictionary<string, string> f = new Dictionary<string, string>();
                    for (int i = 0; i + 1 < parts.Length; i += 2)
                    {
                        if (!f.ContainsKey(parts[i])) f[parts[i]] = parts[i + 1];
                    }
                    lock (sync) Handle(c, header[11], f);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (sync) Drop(c);
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n == 0) return false;
                done += n;
            }
            return true;
        }

        private static void Send(Client c, int service, params string[] fields)
        {
            StringBuilder data = new StringBuilder();
            foreach (string field in fields)
            {
                data.Append(field).Append(Sep);
            }
            byte[] packet = new byte[20 + data.Length];
            Encoding.ASCII.GetBytes("YMSG\0\u0010").CopyTo(packet, 0);
            packet[8] = (byte)(data.Length / 256);
            packet[9] = (byte)data.Length;
            packet[11] = (byte)service;
            for (int i = 0; i < data.Length; i++)
            {
                packet[20 + i] = (byte)data[i];
            }
            try
            {
                c.Tcp.GetStream().Write(packet, 0, packet.Length);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException) { }
        }

        private static string Get(Dictionary<string, string> f, string key)
        {
            string value;
            return f.TryGetValue(key, out value) ? value : "";
        }

        private void Handle(Client c, int service, Dictionary<string, string> f)
        {
            if (c.User == null && service != 0x4C && service != 0x57 && service != 0x54) return;
            Account account = c.User == null ? null : accounts[c.User];
            Client to;
            switch (service)
            {
                case 0x4C: // verify
                    Send(c, 0x4C);
                    break;

                case 0x57: // auth: the challenge goes into the login token request
                    c.Challenge = Token();
                    Send(c, 0x57, "1", Get(f, "1"), "94", c.Challenge, "13", "2");
                    break;

                case 0x54:
                    SignIn(c, f);
                    break;

                case 0x02: // sign out; Serve then drops the connection
                    c.Tcp.Close();
                    break;

                case 0xC6: // status
                    List<string> status = new List<string>();
                    foreach (string key in new[] { "10", "19", "47", "187" })
                    {
                        if (f.ContainsKey(key)) status.AddRange(new[] { key, f[key] });
                    }
                    // Available (10=0) goes out in the custom form (99 with kind 0), the form the
                    // clients read as Available.
                    c.Status = Get(f, "10") == "0" ? new[] { "10", "99", "19", Get(f, "19"), "47", "0", "187", "0" } : status.ToArray();
                    if (!c.Invisible) Notify(c, 0xC6, Presence(c));
                    break;

                case 0xC5: // 13=2 invisible, 13=1 visible
                    c.Invisible = Get(f, "13") == "2";
                    if (c.Invisible) Notify(c, 0x02, "7", c.User);
                    else Notify(c, 0x01, Presence(c));
                    break;

                case 0x06: // private message
                    if (online.TryGetValue(Get(f, "5"), out to) && !accounts[to.User].Ignored.Contains(c.User))
                    {
                        Send(to, 0x06, "4", c.User, "5", to.User, "14", Get(f, "14"), "97", "1");
                    }
                    break;

                case 0x4B: // typing
                    if (online.TryGetValue(Get(f, "5"), out to))
                    {
                        Send(to, 0x4B, "4", c.User, "5", to.User, "49", Get(f, "49"), "13", Get(f, "13"));
                    }
                    break;

                case 0x96: // before a room join
                    Send(c, 0x96, "1", c.User, "109", c.User);
                    break;

                case 0x98:
                    Join(c, Get(f, "104"), Get(f, "129"));
                    break;

                case 0xA8: // chat line
                    if (c.Room == null) break;
                    foreach (Client m in rooms[c.Room])
                    {
                        if (m != c) Send(m, 0xA8, "104", c.Room, "109", c.User, "117", Get(f, "117"), "124", Get(f, "124"));
                    }
                    break;

                case 0xA0: // leave room
                    Send(c, 0xA0, "1", c.User, "104", c.Room ?? "");
                    LeaveRoom(c);
                    break;

                case 0x83: // add buddy: the other user is asked
                    string who = Get(f, "7"), group = Get(f, "65");
                    if (!account.Groups.ContainsKey(group)) account.Groups[group] = new List<string>();
                    if (!account.Groups[group].Contains(who)) account.Groups[group].Add(who);
                    Send(c, 0x83, "1", c.User, "7", who, "65", group, "66", "0");
                    if (online.TryGetValue(who, out to))
                    {
                        Send(to, 0xD6, "4", c.User, "5", who, "14", Get(f, "14"), "216", Get(f, "216"), "254", Get(f, "254"));
                    }
                    break;

                case 0xD6: // the answer to an add: 13=1 accepted, 13=2 denied
                    if (!online.TryGetValue(Get(f, "5"), out to)) break;
                    if (Get(f, "13") == "2") RemoveBuddy(accounts[to.User], c.User);
                    Send(to, 0xD6, "4", c.User, "5", to.User, "13", Get(f, "13"), "14", Get(f, "14"));
                    if (Get(f, "13") == "1" && !c.Invisible) Send(to, 0x01, Presence(c));
                    break;

                case 0x84: // delete buddy
                    RemoveBuddy(account, Get(f, "7"));
                    Send(c, 0x84, "1", c.User, "7", Get(f, "7"), "65", Get(f, "65"), "66", "0");
                    break;

                case 0x85: // 13=1 ignore, 13=2 unignore
                    account.Ignored.Remove(Get(f, "7"));
                    if (Get(f, "13") == "1") account.Ignored.Add(Get(f, "7"));
                    Send(c, 0x85, "1", c.User, "0", Get(f, "7"), "13", Get(f, "13"), "66", "0");
                    break;
            }
        }

        /// <summary>
        /// The sign-in packet must carry the T cookie of a login token exchange for this user, and
        /// key 307 the hash of that exchange's crumb and this connection's challenge.
        /// </summary>
        private void SignIn(Client c, Dictionary<string, string> f)
        {
            string[] login;
            string user = Get(f, "0");
            if (!logins.TryGetValue(Get(f, "278"), out login) || login[0] != user || Get(f, "307") != Hash(login[1] + c.Challenge))
            {
                Send(c, 0x54, "66", "13");
                return;
            }
            Client old;
            if (online.TryGetValue(user, out old))
            {
                LeaveRoom(old);
                old.Tcp.Close();
            }
            c.User = user;
            online[user] = c;
            Account account = accounts[user];

            // The buddy list is lines "group:buddy,buddy\n", the ignore list "user,user" ended by
            // key 89.
            StringBuilder groups = new StringBuilder();
            foreach (KeyValuePair<string, List<string>> g in account.Groups)
            {
                groups.Append(g.Key).Append(':').Append(string.Join(",", g.Value)).Append('\n');
            }
            Send(c, 0x55, "87", groups.ToString(), "88", string.Join(",", account.Ignored), "89", user);

            // One block 300=315 ... 301=315 for each buddy signed in.
            List<string> logon = new List<string> { "0", user, "1", user };
            foreach (List<string> buddies in account.Groups.Values)
            {
                foreach (string buddy in buddies)
                {
                    Client b;
                    if (online.TryGetValue(buddy, out b) && !b.Invisible)
                    {
                        logon.AddRange(new[] { "300", "315" });
                        logon.AddRange(Presence(b));
                        logon.AddRange(new[] { "301", "315" });
                    }
                }
            }
            Send(c, 0x01, logon.ToArray());
            Notify(c, 0x01, Presence(c));
        }

        private static string[] Presence(Client c)
        {
            List<string> fields = new List<string> { "7", c.User };
            fields.AddRange(c.Status);
            fields.AddRange(new[] { "13", "1" });
            return fields.ToArray();
        }

        /// <summary>
        /// Sends to every user signed in who has c on their buddy list.
        /// </summary>
        private void Notify(Client c, int service, params string[] fields)
        {
            foreach (Client o in online.Values)
            {
                if (o != c && new List<List<string>>(accounts[o.User].Groups.Values).Exists(g => g.Contains(c.User)))
                {
                    Send(o, service, fields);
                }
            }
        }

        private static void RemoveBuddy(Account account, string user)
        {
            foreach (List<string> buddies in account.Groups.Values)
            {
                buddies.Remove(user);
            }
        }

        /// <summary>
        /// A full room refuses (114=-35). Otherwise a user who has not answered a captcha since the
        /// last join is sent one (its page address in key 105); one who has leaves any room they are
        /// in, gets the new room's user list, and the room's users are told.
        /// </summary>
        private void Join(Client c, string room, string roomCode)
        {
            if (!rooms.ContainsKey(room)) rooms[room] = new List<Client>();
            List<Client> members = rooms[room];
            if (members.Count >= roomLimit && !members.Contains(c))
            {
                Send(c, 0x98, "104", room, "114", "-35");
                return;
            }
            if (!c.CaptchaSolved)
            {
                c.CaptchaId = Token();
                c.CaptchaCode = Token().Substring(0, 5);
                Send(c, 0x98, "104", room, "105", "http://captcha.chat.yahoo.com/captcha?id=" + c.CaptchaId);
                return;
            }
            c.CaptchaSolved = false;
            LeaveRoom(c);
            members.Add(c);
            c.Room = room;
            List<string> list = new List<string> { "104", room, "105", "Welcome to " + room, "108", members.Count.ToString(), "129", roomCode };
            foreach (Client m in members)
            {
                // Each user's 109 is followed by its nickname (141), here its name.
                list.AddRange(new[] { "109", m.User, "141", m.User });
                if (m != c) Send(m, 0x98, "104", room, "109", c.User, "141", c.User);
            }
            Send(c, 0x98, list.ToArray());
        }

        private void LeaveRoom(Client c)
        {
            if (c.Room == null) return;
            rooms[c.Room].Remove(c);
            foreach (Client m in rooms[c.Room])
            {
                Send(m, 0x9B, "104", c.Room, "109", c.User);
            }
            c.Room = null;
        }

        private void Drop(Client c)
        {
            c.Tcp.Close();
            Client current;
            if (c.User == null || !online.TryGetValue(c.User, out current) || current != c) return;
            LeaveRoom(c);
            online.Remove(c.User);
            if (!c.Invisible) Notify(c, 0x02, "7", c.User);
        }

        private string Token()
        {
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            char[] token = new char[12];
            for (int i = 0; i < token.Length; i++)
            {
                token[i] = chars[random.Next(chars.Length)];
            }
            return new string(token);
        }

        /// <summary>
        /// Base64 of MD5(text) with '+' '/' '=' written as '.' '_' '-'.
        /// </summary>
        private static string Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.ASCII.GetBytes(text))).Replace('+', '.').Replace('/', '_').Replace('=', '-');
            }
        }
    }
}
