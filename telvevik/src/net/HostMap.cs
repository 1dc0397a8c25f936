/*
 * The one setting that points the network at this machine. The environment variable
 * TELVEVIK_HOSTS holds entries "name=address:port" joined by ';', e.g.
 * "login.yahoo.com=127.0.0.1:8080;scs.msg.yahoo.com=127.0.0.1:5050". A connection to a named host
 * goes to its address and port instead; an https address is then spoken as plain http. Hosts that
 * are not named connect as they are.
 */
using System;
using System.Net.Sockets;

namespace telvevik.net
{
    public static class HostMap
    {
        public const string Setting = "TELVEVIK_HOSTS";

        private static string Find(string host)
        {
            foreach (string entry in Core.Split(Environment.GetEnvironmentVariable(Setting), ";"))
            {
                string[] pair = Core.Split(entry, "=", 2);
                if (pair.Length == 2 && string.Equals(pair[0].Trim(), host, StringComparison.OrdinalIgnoreCase))
                {
                    return pair[1].Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// The address a web request for uri really goes to.
        /// </summary>
        public static Uri Resolve(Uri uri)
        {
            string target = Find(uri.Host);
            if (target == null)
            {
                return uri;
            }
            return new Uri("http://" + target + uri.PathAndQuery);
        }

        /// <summary>
        /// Opens a TCP connection to host and port, or to what the setting maps host to.
        /// </summary>
        public static TcpClient Connect(string host, int port)
        {
            string target = Find(host);
            if (target != null)
            {
                string[] parts = Core.Split(target, ":");
                host = parts[0];
                port = parts.Length > 1 ? int.Parse(parts[1]) : port;
            }
            return new TcpClient(host, port);
        }
    }
}
