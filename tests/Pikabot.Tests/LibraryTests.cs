/*
 * The shared libraries as the protocol, the settings and the chat display use them: characters as
 * Windows-1252 bytes, the token answer's fields, the registry, the host setting, the chat-text
 * filters and the link label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using telvevik;
using telvevik.controls;
using telvevik.net;
using telvevik.pikabot.Parser;
using Xunit;

/// <summary>
/// Checks the shared helper libraries without a main window: the character and byte conversion,
/// string extraction and splitting, registry access, host redirection for HTTP calls, the chat-text
/// filters and formatter, the colour fader and the link label. The host test starts an HttpListener
/// on a free loopback port and sends a named host to it through the HostMap environment setting. It
/// clears that setting in a finally block so that later tests see ordinary lookups. The class has
/// no collection attribute, so xUnit may run it alongside other classes.
/// </summary>
public class LibraryTests
{
    [Fact]
    public void CharactersRoundTripAsWindows1252Bytes()
    {
        for (int b = 0; b < 256; b++)
        {
            // Every value from 0 to 255 must survive ToChar and then Asc, so each byte maps to its
            // own character.
            Assert.Equal(b, Core.Asc(Core.ToChar(b)));
        }
        // 0x80 is the Euro sign in Windows-1252, which is where that code page differs from
        // Latin-1; 0xC0 is À in both.
        Assert.Equal(0x80, Core.Asc('€'));
        Assert.Equal(0xC0, Core.Asc('À'));
    }

    [Fact]
    public void TokenAnswerSplitsIntoItsFields()
    {
        string answer = "0\r\ncrumb=abc\r\nY=v=1&n=x\r\nT=z=1";
        Assert.Equal("0", answer.Split("\r\n")[0]);
        // Extract returns the text between the start marker and the end marker.
        Assert.Equal("abc", answer.Extract("crumb=", "\r\n"));
        Assert.Equal("v=1&n=x", answer.Extract("Y=", "\r\n"));
        // The last field has no line end after it.
        Assert.Equal("z=1", answer.Extract("T=", "\r\n"));
        // A marker that isn't present gives an empty string rather than an error.
        Assert.Equal("", answer.Extract("missing=", "\r\n"));
        // A count of 2 splits only at the first "À€" and leaves the rest whole: "aÀ€bÀ€c" gives
        // "a" and "bÀ€c".
        Assert.Equal(new[] { "a", "bÀ€c" }, "aÀ€bÀ€c".Split("À€", 2));
        // Both line breaks are counted, including the final one, giving 2.
        Assert.Equal(2, Core.CountSubstrings("a:b\nc:d\n", "\n"));
    }

    [Fact]
    public void RegistryKeepsValuesAndDefaultsMissingOnes()
    {
        // A fresh key for each run means nothing stored by an earlier run can hide the defaults.
        string key = "tests\\" + Guid.NewGuid().ToString("N");
        Assert.Equal("none", telvevik.Registry.GetString(key, "name", "none"));
        Assert.True(telvevik.Registry.GetBoolean(key, "flag", true));
        telvevik.Registry.SetString(key, "name", "c:\\file.txt");
        telvevik.Registry.SetBoolean(key, "flag", false);
        Assert.Equal("c:\\file.txt", telvevik.Registry.GetString(key, "name", "none"));
        Assert.False(telvevik.Registry.GetBoolean(key, "flag", true));
        // "size" was never written, so the default of 10 comes back.
        Assert.Equal(10, telvevik.Registry.GetDWord(key, "size", 10));
    }

    [Fact]
    public void HostSettingSendsNamedHostsToThisMachine()
    {
        int port = FreePort();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Thread server = new Thread(() =>
        {
            // The server answers exactly three requests: the synchronous get, the asynchronous get
            // and the file download. The fourth request goes to another port.
            for (int i = 0; i < 3; i++)
            {
                HttpListenerContext c = listener.GetContext();
                // It echoes the path and query in upper case, so each reply shows which request
                // reached it.
                byte[] body = Encoding.UTF8.GetBytes(c.Request.Url.PathAndQuery.ToUpperInvariant());
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        });
        server.IsBackground = true;
        server.Start();
        // "other.example" is sent to port 1 rather than the listener, which gives the error case
        // at the end.
        Environment.SetEnvironmentVariable(HostMap.Setting, "other.example=127.0.0.1:1;login.example=127.0.0.1:" + port);
        try
        {
            HTTPWorker worker = new HTTPWorker("state", "");
            // Even an https address is answered by the plain HTTP listener once its host is
            // mapped.
            Assert.Equal("/CONFIG?A=1", worker.DoGet("https://login.example/config?a=1").ResponseText);

            string content = null;
            object state = null;
            ManualResetEvent done = new ManualResetEvent(false);
            worker.DownloadCompleted += delegate(HTTPWorker w, string text, string uri, CookieCollection cookies, object s) { content = text; state = s; done.Set(); };
            worker.DoAsyncGet("http://login.example/date");
            Assert.True(done.WaitOne(10000));
            Assert.Equal("/DATE", content);
            // The "state" object passed to the constructor comes back in the completion callback.
            Assert.Equal("state", state);

            string file = Path.GetTempFileName();
            // DownloadFile follows the same host mapping as HTTPWorker.
            telvevik.My.Net.DownloadFile("http://login.example/file", file, "", "", false, 10000, true);
            Assert.Equal("/FILE", File.ReadAllText(file));

            Exception error = null;
            done.Reset();
            worker.DownloadError += delegate(HTTPWorker w, Exception ex, object s) { error = ex; done.Set(); };
            worker.DoAsyncGet("http://other.example/");
            Assert.True(done.WaitOne(10000));
            Assert.NotNull(error);
        }
        finally
        {
            // Runs even when an assertion fails, so the mapping never leaks into other tests.
            Environment.SetEnvironmentVariable(HostMap.Setting, null);
            listener.Close();
        }
    }

    [Fact]
    public void ChatTextLosesItsCodesAndGainsLinks()
    {
        // The escape codes and font tags are removed, while "<3" survives because it isn't a tag.
        Assert.Equal("hi there <3", HTMLParser.MessageFilter("\x1b[1m<font face=\"Arial\" size=\"10\">hi \x1b[#ff0000m<b>there</b>\x1b[x1m <3</font>"));
        Assert.Equal("x", HTMLParser.MessageFilter("<fade #ff0000,#0000ff><alt #00ff00,#0000ff>x</alt></fade>"));
        string formatted = FontParser.FormatMessage("see www.example.com now", new Panel());
        Assert.Contains("<a href=\"http://www.example.com\">www.example.com</a>", formatted);
        Assert.Equal(telvevik.pikabot.parser.ChatMessageType.Normal, FontParser.DetectMssgType("\x1b[1mhello", new Panel()).MssgType);
    }

    [Fact]
    public void FaderSpreadsColoursOverEveryCharacter()
    {
        List<Core.YahooFader.Character> chars = new List<Core.YahooFader.Character>();
        for (int i = 0; i < 5; i++)
        {
            chars.Add(new Core.YahooFader.Character(Color.Black));
        }
        // Red at index 0 and blue at index 4 put index 2 halfway, so red and blue are each 128 of
        // 255.
        Core.YahooFader.Recur(0, 4, new[] { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 0, 255) }, ref chars);
        Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), chars[0].Color.ToArgb());
        Assert.Equal(Color.FromArgb(128, 0, 128).ToArgb(), chars[2].Color.ToArgb());
        Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), chars[4].Color.ToArgb());

        // Two characters, three colours: padding keeps the first and last colour on the real ones.
        chars = new List<Core.YahooFader.Character> { new Core.YahooFader.Character(Color.Black), new Core.YahooFader.Character(Color.Black) };
        Core.YahooFader.Recur(0, 1, new[] { Color.Red, Color.Lime, Color.Blue }, ref chars);
        // Recur pads the list with Virtual characters to fit three colours; removing them leaves
        // the two real characters with the end colours.
        chars.RemoveAll(c => c.Virtual);
        Assert.Equal(2, chars.Count);
        Assert.Equal(Color.Red.ToArgb(), chars[0].Color.ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), chars[1].Color.ToArgb());
    }

    [Fact]
    public void LinkLabelComesBackToItsLookWhenThePointerLeaves()
    {
        MxLabel label = new MxLabel();
        label.HoverUnderline = false;
        // Call invokes the protected mouse handlers by name. With HoverUnderline off, entering
        // must not underline the text.
        MainWindow.Call(label, "OnMouseEnter", EventArgs.Empty);
        Assert.False(label.Font.Underline);
        MainWindow.Call(label, "OnMouseLeave", EventArgs.Empty);
        // Leaving restores the label's foreground colour, 0,153,255.
        Assert.Equal(Color.FromArgb(0, 153, 255), ((Control)label).ForeColor);
    }

    private static int FreePort()
    {
        // Port 0 lets the system pick a free port, and stopping the listener releases it for
        // HttpListener.
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}
