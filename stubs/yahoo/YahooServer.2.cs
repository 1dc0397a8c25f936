/*
 * The rest of the stand-in: the web pages of login.yahoo.com and captcha.chat.yahoo.com, and the
 * program's own services of www.telvevik.com and update.telvevik.com, served as plain HTTP on
 * WebPort (TELVEVIK_HOSTS sends these names here).
 *   /config/pwtoken_get?login=&passwd=&chal=   first line 0 and "ymsgr=<token>", or 100 (missing
 *                                              fields), 1235 (no such user), 1212 (wrong password)
 *   /config/pwtoken_login?token=               first line 0 and crumb=, Y=, T=, or 100
 *   /captcha?id=                               the captcha page: its image and the answer form
 *   /img?id=                                   the image, a PNG with the code drawn on it
 *   /answer?id= (POST code=)                   200 when the code is right, 403 otherwise
 *   /pikabot/date                              today's date "d-m-yyyy", DateOffsetDays away
 *   /pikabot/version?version=                  UpdateVersion and the address of UpdateFile when
 *                                              newer than the version asked, else that version
 *   /pikabot/download/<name of UpdateFile>     the file
 *   /pikabot/<page>                            any other page of the site: a page naming it
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace YahooStandIn
{
    public partial class YahooServer
    {
        // Login token to user; T cookie to user and crumb.
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, string[]> logins = new Dictionary<string, string[]>();

        /// <summary>
        /// Days the date service's clock is off from the real date.
        /// </summary>
        public int DateOffsetDays;

        /// <summary>
        /// The version the update service offers and its file; none when null.
        /// </summary>
        public string UpdateVersion, UpdateFile;

        private void ServeWeb(TcpClient tcp)
        {
            using (tcp)
            {
                NetworkStream stream = tcp.GetStream();
                StringBuilder head = new StringBuilder();
                while (!head.ToString().EndsWith("\r\n\r\n"))
                {
                    int b = stream.ReadByte();
                    if (b < 0) return;
                    head.Append((char)b);
                }
                string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
                int length = 0;
                foreach (string line in lines)
                {
                    if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
                    if (line.Equals("Expect: 100-continue", StringComparison.OrdinalIgnoreCase)) Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                }
                byte[] body = new byte[length];
                if (!ReadFully(stream, body)) return;

                Uri uri = new Uri("http://host" + lines[0].Split(' ')[1]);
                Dictionary<string, string> form = new Dictionary<string, string>();
                foreach (string pair in (uri.Query.TrimStart('?') + "&" + Encoding.ASCII.GetString(body)).Split('&'))
                {
                    string[] nameValue = pair.Split(new[] { '=' }, 2);
                    if (nameValue.Length == 2) form[nameValue[0]] = Uri.UnescapeDataString(nameValue[1].Replace('+', ' '));
                }
                string type = "text/plain";
                byte[] content;
                int status;
                lock (sync) status = Page(uri.AbsolutePath, form, ref type, out content);
                Write(stream, string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: close\r\n\r\n", status, status == 200 ? "OK" : "Error", type, content.Length));
                stream.Write(content, 0, content.Length);
            }
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private int Page(string path, Dictionary<string, string> form, ref string type, out byte[] content)
        {
            string text = "";
            string value;
            int status = 200;
            Client c = null;
            if (form.TryGetValue("id", out value))
            {
                foreach (Client o in online.Values)
                {
                    if (o.CaptchaId == value) c = o;
                }
            }
            switch (path)
            {
                case "/config/pwtoken_get":
                    Account account;
                    string user = Get(form, "login"), password = Get(form, "passwd");
                    if (user == "" || password == "") text = "100\r\n";
                    else if (!accounts.TryGetValue(user, out account)) text = "1235\r\n";
                    else if (account.Password != password) text = "1212\r\n";
                    else
                    {
                        string token = Token();
                        tokens[token] = user;
                        text = "0\r\nymsgr=" + token + "\r\n";
                    }
                    break;

                case "/config/pwtoken_login":
                    if (!tokens.TryGetValue(Get(form, "token"), out user)) text = "100\r\n";
                    else
                    {
                        string crumb = Token(), t = Token();
                        logins[t] = new[] { user, crumb };
                        text = "0\r\ncrumb=" + crumb + "\r\nY=" + Token() + "\r\nT=" + t + "\r\n";
                    }
                    break;

                case "/captcha":
                    if (c == null) status = 404;
                    else
                    {
                        type = "text/html";
                        text = string.Format("<html><body><img src=\"/img?id={0}\"><form action=\"/answer?id={0}\" method=\"post\"><input type=\"text\" name=\"code\"></form></body></html>", c.CaptchaId);
                    }
                    break;

                case "/img":
                    if (c == null) status = 404;
                    else
                    {
                        type = "image/png";
                        using (Bitmap image = new Bitmap(120, 40))
                        using (Graphics g = Graphics.FromImage(image))
                        using (Font font = new Font(FontFamily.GenericSansSerif, 18, FontStyle.Bold))
                        using (MemoryStream png = new MemoryStream())
                        {
                            g.Clear(Color.White);
                            g.DrawString(c.CaptchaCode, font, Brushes.Black, 8, 6);
                            image.Save(png, ImageFormat.Png);
                            content = png.ToArray();
                            return status;
                        }
                    }
                    break;

                case "/answer":
                    // One try: a wrong code needs a new join and a new captcha.
                    if (c != null && Get(form, "code") == c.CaptchaCode) c.CaptchaSolved = true;
                    else status = 403;
                    if (c != null) c.CaptchaId = null;
                    break;

                case "/pikabot/date":
                    DateTime today = DateTime.Today.AddDays(DateOffsetDays);
                    text = today.Day + "-" + today.Month + "-" + today.Year;
                    break;

                case "/pikabot/version":
                    Version asked;
                    if (!Version.TryParse(Get(form, "version"), out asked)) status = 400;
                    else if (UpdateVersion != null && new Version(UpdateVersion) > asked) text = UpdateVersion + "\r\nhttp://www.telvevik.com/pikabot/download/" + Path.GetFileName(UpdateFile) + "\r\n";
                    else text = asked + "\r\n";
                    break;

                default:
                    if (UpdateFile != null && path == "/pikabot/download/" + Path.GetFileName(UpdateFile))
                    {
                        type = "application/octet-stream";
                        content = File.ReadAllBytes(UpdateFile);
                        return status;
                    }
                    if (path.StartsWith("/pikabot/"))
                    {
                        type = "text/html";
                        text = "<html><body><h1>pikabot " + path.Substring(9).Trim('/') + "</h1></body></html>";
                    }
                    else status = 404;
                    break;
            }
            content = Encoding.ASCII.GetBytes(text);
            return status;
        }
    }
}
