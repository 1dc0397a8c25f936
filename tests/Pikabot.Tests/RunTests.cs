/*
 * Running the bots from the main window against the stand-in Yahoo servers (started here, with
 * TELVEVIK_HOSTS sending the program's chat server to them): a response file opened, Run from the
 * menu, the toolbar or F9, the bot's captcha typed into its dialog, and a second client, amy, in
 * the bot's room; then the action buttons, pause and resume, stop, restart and exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik;
using telvevik.net;
using telvevik.pikabot;
using telvevik.pikabot.botengine;
using Xunit;
using YahooStandIn;

[Collection("UI")]
public class RunTests : IDisposable
{
    private const string Script = @"bot ""Pika"" [ username ""pika"", password ""ppw"", primary """", secondary """" ]
botgroup ""Greeters"" [ ""Pika"" ]
Boolean ""Go"" = ""False"" Global button;
condition ""Signed in"" = BotEvent [ ""Signed in"" Contains """" ]
effect ""Join"" = Room [ ""Join"" ""Lobby"" ]
trigger ""Enter"" = on [ conditions [ ""Signed in"" ] effects [ ""Join"" ] ]
condition ""Hi"" = BotEvent [ ""Chat message"" Contains ""hi"" ]
effect ""Greet"" = Message [ ""Say"" ""Hello %LastChatMessagerNickname%: %LastChatMessage%"", ""To"" """" ]
trigger ""Answer"" = on [ conditions [ ""Hi"" ] effects [ ""Greet"" ] ]
condition ""Go turns"" = VariableInverts [ ""Turns over"" Equal ""Go"" ]
effect ""Tell"" = Message [ ""Say"" ""Go is %Go%"", ""To"" """" ]
trigger ""Told"" = on [ conditions [ ""Go turns"" ] effects [ ""Tell"" ] ]
";

    private readonly YahooServer server = new YahooServer(new[] { "pika:ppw", "amy:apw" }, 5);
    private readonly string hosts = Environment.GetEnvironmentVariable(HostMap.Setting);
    private readonly string file = Path.GetTempFileName();
    private readonly MainWindow window;
    private readonly List<string> heard = new List<string>();
    private YahooBot amy;
    private int read;

    public RunTests()
    {
        server.Start(0, 0);
        Environment.SetEnvironmentVariable(HostMap.Setting, server.HostSetting);
        window = new MainWindow();
        // The bot has no server of its own: it signs in through the program's endpoint setting.
        Environment.SetEnvironmentVariable(HostMap.Setting, server.HostSetting + ";" + AppSettings.Preferences.EndpointSettings.PrimaryServer + "=127.0.0.1:" + server.ChatPort);
        File.WriteAllText(file, Script);
        window.Form.OpenResponseFile(file);
    }

    public void Dispose()
    {
        if (!window.Form.IsDisposed)
        {
            window.Call("StopEngine", null, null);
        }
        window.Dispose();
        if (amy != null) amy.SignOut();
        server.Stop();
        Environment.SetEnvironmentVariable(HostMap.Setting, hosts);
        File.Delete(file);
    }

    /// <summary>
    /// Runs the bots by run, types the code drawn on the bot's captcha into its dialog on the bots
    /// page, and waits for the bot in the Lobby; the first time, amy joins it there.
    /// </summary>
    private void Run(Action run)
    {
        run();
        CaptchaDialog dialog = null;
        window.Wait(() => (dialog = window.Form.botPanel.Controls.OfType<CaptchaDialog>().FirstOrDefault()) != null);
        Assert.Same(window.Form.botsTab, window.Form.MainTabs.SelectedTab);
        dialog.Controls.OfType<NTextBox>().Single().Text = server.CaptchaCodeFor("pika");
        dialog.Controls.OfType<NButton>().Single(button => button.DialogResult == DialogResult.OK).PerformClick();
        Logged("Pika: joined Lobby");
        if (amy == null)
        {
            amy = new YahooBot("amy", "apw", YahooServer.ChatHost);
            amy.ChatMessageDelay = TimeSpan.Zero;
            amy.SignedIn += bot => bot.JoinRoom("Lobby", "");
            amy.CaptchaImageReady += (bot, imageLocation, captchaUrl) => { bot.CaptchaCode = server.CaptchaCodeFor("amy"); bot.PostCaptchaCode(); };
            amy.JoinedRoom += (bot, room, message) => { lock (heard) heard.Add("joined " + room); };
            amy.ChatMessageReceived += (bot, user, nickname, raw, message, type, outgoing) => { lock (heard) heard.Add(user + " says " + message); };
            amy.UserExitedRoom += (bot, user) => { lock (heard) heard.Add(user.Username + " leaves"); };
            amy.SignIn();
            Heard("joined Lobby");
            Logged("Pika: amy enters the room");
        }
    }

    /// <summary>
    /// Waits for the line in the log tab after the last one waited for.
    /// </summary>
    private void Logged(string line)
    {
        window.Wait(() => window.Form.txtDebugger.Text.IndexOf(line, read) >= 0);
        int at = window.Form.txtDebugger.Text.IndexOf(line, read);
        Assert.True(at >= 0, "no \"" + line + "\" in the log: " + window.Form.txtDebugger.Text.Substring(read));
        read = at + line.Length;
    }

    /// <summary>
    /// Waits for amy to hear the line and takes it off, so the same line can be waited for again.
    /// </summary>
    private void Heard(string line)
    {
        window.Wait(() => { lock (heard) return heard.Contains(line); });
        lock (heard) Assert.True(heard.Remove(line), "amy did not hear \"" + line + "\" among: " + string.Join(" | ", heard));
    }

    private static string[] FirstRow(Control panel)
    {
        ListViewItem row = panel.Controls.OfType<ListView>().Single().Items[0];
        return row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray();
    }

    [Fact]
    public void RunSignsTheBotInThroughItsCaptchaAndItAnswersInItsRoom()
    {
        MainForm form = window.Form;
        window.Click(form.cmdShowLog);
        Run(() => window.Click(form.cmdRunEngine));
        amy.SendChatMessage("hi", ChatMessageType.Normal);
        Heard("pika says Hello amy: hi");
        Logged("Pika: amy says hi");
        Logged("Pika: Answer runs Greet");
        Assert.Contains("Pika: Answer runs Greet", ((TextBox)Program.Library.Controls[0]).Text);
        Assert.Equal(new[] { "pika", Core.EnumToString(UserStatus.StatusType.Available) }, FirstRow(form.botPanel));
        Assert.Equal(new[] { "Greeters", "1/1" }, FirstRow(form.groupPanel));
        Assert.True(form.ScriptEditor.HasTintedBackground());
        Assert.False(form.leftPanel.Enabled);
    }

    [Fact]
    public void ActionButtonsTurnTheirVariableOverAndTheBoundTriggerFires()
    {
        MainForm form = window.Form;
        Run(() => window.Click(form.tbRunEngine));
        window.Click(form.tbAction1);
        Heard("pika says Go is True");
        window.Click(form.cmdAction1);
        Heard("pika says Go is False");
        window.Key(Keys.F6);
        ((Button)form.actionPanelOne.Controls[0]).PerformClick();
        Heard("pika says Go is True");
    }

    [Fact]
    public void PauseHaltsTheAnswersAndActionsAndResumeBringsThemBack()
    {
        MainForm form = window.Form;
        Run(() => window.Key(Keys.F9));
        window.Click(form.cmdPause);
        Assert.True(form.tbPause.Checked);
        // An action button is refused while paused: Go stays False.
        window.Click(form.tbAction1);
        amy.SendChatMessage("hi paused", ChatMessageType.Normal);
        Logged("Pika: amy says hi paused");
        Assert.DoesNotContain("Answer runs Greet", form.txtDebugger.Text.Substring(read));

        window.Click(form.tbPause);
        Assert.False(form.cmdPause.Checked);
        amy.SendChatMessage("hi again", ChatMessageType.Normal);
        Heard("pika says Hello amy: hi again");
        window.Click(form.tbAction1);
        Heard("pika says Go is True");
    }

    [Fact]
    public void F9RunsNoScriptWithMistakes()
    {
        File.WriteAllText(file, Script + "trigger \"Broken\" = on [ conditions [ \"Nothing\" ] ]\n");
        window.Form.OpenResponseFile(file);
        window.Key(Keys.F9);
        Assert.Equal(Engine.EngineStateType.Stopped, window.Form.BotEngine.EngineState);
    }

    [Fact]
    public void StopReturnsToEditingRestartRunsAgainAndExitStops()
    {
        MainForm form = window.Form;
        Run(() => window.Click(form.cmdRunEngine));
        Run(() => window.Click(form.tbRestart));
        Heard("pika leaves");

        window.Click(form.cmdStop);
        Heard("pika leaves");
        Assert.True(form.cmdRunEngine.Enabled && form.leftPanel.Enabled && form.rightPanel.Enabled);
        Assert.False(form.cmdPause.Enabled || form.tbStop.Enabled || form.cmdRestart.Enabled || form.tbAction1.Enabled || form.cmdAction5.Enabled);
        Assert.False(form.actionPanelOne.Enabled || form.botPanel.Enabled || form.groupPanel.Enabled);
        Assert.False(form.ScriptEditor.HasTintedBackground());
        Assert.Equal(Core.EnumToString(UserStatus.StatusType.Offline), FirstRow(form.botPanel)[1]);

        Run(() => window.Click(form.cmdRunEngine));
        window.Click(form.cmdSalir);
        Heard("pika leaves");
        Assert.True(form.IsDisposed);
        Assert.Equal(Engine.EngineStateType.Stopped, form.BotEngine.EngineState);
    }
}
