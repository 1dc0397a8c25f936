/*
 * The engine running response files: its bot, Pika, signs in to the stand-in Yahoo servers (started
 * here on free ports, with TELVEVIK_HOSTS sending the chat server and the web pages to them), joins
 * the room Lobby on its "Signed in" event and acts on its triggers while a second client, amy,
 * talks in the room. Then the rules of evaluation, driven by action buttons and seen in a file the
 * effects write.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using telvevik.net;
using telvevik.pikabot;
using telvevik.pikabot.botengine;
using Xunit;
using YahooStandIn;

/// <summary>
/// Each test gets its own server, a Loop thread acting as the engine's UI thread, and an Engine
/// bound to it; the constructor points HostMap at the server and Dispose undoes it all. Engine
/// calls go through Do, so they run on the loop while the test waits. Events are recorded as text
/// lines that Expect polls for, and the evaluation tests read the temporary file their WriteFile
/// effects fill. xUnit runs the tests of one collection one at a time, which keeps the process-wide
/// setting from being shared.
/// </summary>
[Collection("TELVEVIK_HOSTS")]
public class EngineTests : IDisposable
{
    /// <summary>
    /// Does what is handed to it on a thread of its own, as a window's message loop does.
    /// </summary>
    private sealed class Loop : ISynchronizeInvoke
    {
        /// <summary>
        /// One consumer thread runs the queued actions one at a time in the order added.
        /// </summary>
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly Thread thread;

        public Loop()
        {
            // GetConsumingEnumerable waits while the queue is empty; with no CompleteAdding the
            // thread waits for work until the process ends, and being a background thread it does
            // not keep the process alive.
            thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.Start();
        }

        public bool InvokeRequired
        {
            // True on every thread but the loop's own.
            get { return Thread.CurrentThread != thread; }
        }

        /// <summary>
        /// Queues the call and returns at once with no IAsyncResult; EndInvoke then has nothing to
        /// wait for.
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            work.Add(() => method.DynamicInvoke(args));
            return null;
        }

        public object EndInvoke(IAsyncResult result)
        {
            return null;
        }

        /// <summary>
        /// Blocks until the loop has run the call, then returns its result or rethrows its
        /// exception here. It must not be called on the loop thread, where the queued work could
        /// never run while the caller waits.
        /// </summary>
        public object Invoke(Delegate method, object[] args)
        {
            object result = null;
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(delegate
                {
                    // DynamicInvoke wraps an exception from the method in a
                    // TargetInvocationException, and that wrapper is what gets rethrown.
                    try { result = method.DynamicInvoke(args); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null) throw error;
            return result;
        }
    }

    /// <summary>
    /// The Enter trigger joins Lobby once the bot signs in, which InLobby waits for as "Pika:
    /// joined Lobby".
    /// </summary>
    private const string Pika = @"bot ""Pika"" [ username ""pika"", password ""ppw"", primary """", secondary """" ]
condition ""Signed in"" = BotEvent [ ""Signed in"" Contains """" ]
effect ""Join"" = Room [ ""Join"" ""Lobby"" ]
trigger ""Enter"" = on [ conditions [ ""Signed in"" ] effects [ ""Join"" ] ]
";

    /// <summary>
    /// After 0.3 seconds, answers any message containing hi; "hi one" from amy gives "Hello amy: hi
    /// one".
    /// </summary>
    private const string Answer = @"condition ""Hi"" = BotEvent [ ""Chat message"" Contains ""hi"" ]
effect ""Greet"" = Message [ ""Say"" ""Hello %LastChatMessagerNickname%: %LastChatMessage%"", ""To"" """" ]
trigger ""Answer"" = on [ conditions [ ""Hi"" ] effects [ ""Greet"" 0.3 ] ]
";

    /// <summary>
    /// Action button 1 turns Go over.
    /// </summary>
    private const string Go = @"Boolean ""Go"" = ""False"" Global button;
condition ""Go turns"" = VariableInverts [ ""Turns over"" Equal ""Go"" ]
";

    private readonly YahooServer server = new YahooServer(new[] { "pika:ppw", "amy:apw" }, 5);
    private readonly Loop loop = new Loop();
    private readonly Engine engine;
    private readonly List<string> seen = new List<string>();
    /// <summary>
    /// GetTempFileName creates an empty file, so File.ReadAllLines works before any effect writes.
    /// </summary>
    private readonly string file = Path.GetTempFileName();
    private YahooBot amy;

    public EngineTests()
    {
        server.Start(0, 0);
        // Read after Start, once the server is listening.
        Environment.SetEnvironmentVariable(HostMap.Setting, server.HostSetting);
        engine = new Engine(loop);
        engine.Log += (sender, line) => Note(line);
        engine.ErrorMessage += (sender, line) => Note("error " + line);
        engine.CaptchaRequired += ReadCaptcha;
    }

    public void Dispose()
    {
        // The engine stops on the loop before amy signs out and the server goes down.
        Do(engine.Stop);
        if (amy != null) amy.SignOut();
        server.Stop();
        Environment.SetEnvironmentVariable(HostMap.Setting, null);
        File.Delete(file);
    }

    /// <summary>
    /// Types the code the stand-in drew on the image, as a user reads it.
    /// </summary>
    private void ReadCaptcha(YahooBot bot, string imageLocation, string captchaUrl)
    {
        // The server gives the code it drew for that user.
        bot.CaptchaCode = server.CaptchaCodeFor(bot.Username);
        bot.PostCaptchaCode();
    }

    private void Do(Action action)
    {
        loop.Invoke(action, null);
    }

    private void Note(string line)
    {
        lock (seen) seen.Add(line);
    }

    /// <summary>
    /// Waits for the line and takes it off, so the same line can be waited for again.
    /// </summary>
    private void Expect(string line)
    {
        // Polls 500 times at 20 ms, about ten seconds, before failing with everything seen.
        for (int i = 0; i < 500; i++)
        {
            lock (seen)
            {
                // Remove takes only the first match, so each of two identical lines needs its own
                // Expect.
                if (seen.Remove(line)) return;
            }
            Thread.Sleep(20);
        }
        lock (seen) Assert.Fail("no \"" + line + "\" among: " + string.Join(" | ", seen));
    }

    /// <summary>
    /// FILE in the script stands for the file the effects write.
    /// </summary>
    private ResponseInfo Start(string script, string primaryServer, string secondaryServer)
    {
        ResponseInfo info = new ResponseInfo();
        // FILE becomes the temporary path before compiling.
        Assert.Null(Responses.Load(null, script.Replace("FILE", file), info, Responses.ResponseFileFormat.Legacy, null));
        Do(() => engine.Start(info, primaryServer, secondaryServer));
        return info;
    }

    /// <summary>
    /// Pika and then amy in the Lobby; returns Pika's connection.
    /// </summary>
    private YahooBot InLobby(string script)
    {
        // Bots[0] is Pika because its script comes first; the connection is kept for the sign-out
        // check.
        YahooBot pika = ((Bot)Start(Pika + script, YahooServer.ChatHost, "").Bots[0]).Client;
        pika.ChatMessageDelay = TimeSpan.Zero;
        Expect("Pika: joined Lobby");
        // amy is a second client signed in and brought into Lobby by hand, her events recorded as
        // lines.
        amy = new YahooBot("amy", "apw", YahooServer.ChatHost);
        amy.ChatMessageDelay = TimeSpan.Zero;
        amy.SignedIn += bot => Note("amy signed in");
        amy.CaptchaImageReady += ReadCaptcha;
        amy.JoinedRoom += (bot, room, message) => Note("amy joined");
        amy.ChatMessageReceived += (bot, from, nickname, raw, message, type, outgoing) => Note("amy: " + from + " says " + message);
        amy.UserExitedRoom += (bot, user) => Note("amy: " + user.Username + " leaves");
        amy.SignIn();
        Expect("amy signed in");
        amy.JoinRoom("Lobby", "");
        Expect("amy joined");
        return pika;
    }

    private void Say(string message)
    {
        // Waits until Pika has seen the message, so the engine has the event before the test goes
        // on.
        amy.SendChatMessage(message, ChatMessageType.Normal);
        Expect("Pika: amy says " + message);
    }

    private string[] Written(int count)
    {
        // Polls up to 250 times at 20 ms, then returns whatever is there so the caller's assert
        // shows it.
        for (int i = 0; i < 250 && File.ReadAllLines(file).Length < count; i++) Thread.Sleep(20);
        return File.ReadAllLines(file);
    }

    // The jobs, each through the stand-in

    [Fact]
    public void BotAnswersHiInItsRoomAfterTheDelay()
    {
        InLobby(Answer);
        Stopwatch watch = Stopwatch.StartNew();
        amy.SendChatMessage("hi", ChatMessageType.Normal);
        Expect("amy: pika says Hello amy: hi");
        Assert.True(watch.ElapsedMilliseconds >= 300);
    }

    [Fact]
    public void BotGreetsAUserWhoEntersByNickname()
    {
        InLobby(@"condition ""Enters"" = BotEvent [ ""User joins"" Contains """" ]
effect ""Welcome"" = Message [ ""Say"" ""Welcome %JoinUserNick%"", ""To"" """" ]
trigger ""Greet"" = on [ conditions [ ""Enters"" ] effects [ ""Welcome"" ] ]
");
        Expect("amy: pika says Welcome amy");
    }

    [Fact]
    public void ActionButtonTurnsItsVariableOverAndItsTriggerFires()
    {
        InLobby(Go + @"effect ""Tell"" = Message [ ""Say"" ""Go is %Go%"", ""To"" """" ]
trigger ""Told"" = on [ conditions [ ""Go turns"" ] effects [ ""Tell"" ] ]
");
        // Go turns from False to True, so VariableInverts holds and %Go% expands to True.
        Do(() => engine.ActionButtonClick(1));
        Expect("amy: pika says Go is True");
    }

    [Fact]
    public void PauseHoldsEvaluationResumeGoesOnStopSignsOut()
    {
        YahooBot pika = InLobby(Answer);
        Say("hi one");
        Do(engine.Pause);
        // Pause came before the 0.3-second delay for "hi one" ran out, so that reply is held; "hi
        // two" arrives while paused and is never answered.
        Say("hi two");
        Thread.Sleep(500);
        lock (seen) Assert.DoesNotContain(seen, line => line.StartsWith("amy: pika says"));

        Do(engine.Resume);
        Expect("amy: pika says Hello amy: hi one");
        Say("hi three");
        Expect("amy: pika says Hello amy: hi three");
        lock (seen) Assert.DoesNotContain(seen, line => line.StartsWith("amy: pika says"));

        Do(engine.Stop);
        Expect("amy: pika leaves");
        Assert.False(pika.IsSignedIn);
        Assert.Equal(Engine.EngineStateType.Stopped, engine.EngineState);
        // Stopping an engine that has already stopped is expected not to throw.
        Do(engine.Stop);
    }

    [Fact]
    public void BotSignsInThroughTheSecondaryServerWhenThePrimaryIsDown()
    {
        // down.example goes to port 1 on loopback, where the connection is expected to fail before
        // the secondary server is tried.
        Environment.SetEnvironmentVariable(HostMap.Setting, server.HostSetting + ";down.example=127.0.0.1:1");
        Start(Pika, "down.example", YahooServer.ChatHost);
        Expect("error Pika: ConnectionFailed");
        Expect("Pika: joined Lobby");
    }

    // The rules of evaluation

    [Fact]
    public void TriggerFiresOnlyWhenOnAndAllItsConditionsHold()
    {
        Start(Go + @"Boolean ""Ready"" = ""False"" Global button;
condition ""Is ready"" = VariableCompare [ ""Variable"" Equal ""Ready"", ""Value"" Equal ""True"" ]
effect ""Fired"" = WriteFile [ ""Append to"" ""FILE"", ""Text"" ""fired"" ]
effect ""Was off"" = WriteFile [ ""Append to"" ""FILE"", ""Text"" ""off"" ]
trigger ""Both"" = on [ conditions [ ""Go turns"", ""Is ready"" ] effects [ ""Fired"" ] ]
trigger ""Off"" = off [ conditions [ ""Go turns"" ] effects [ ""Was off"" ] ]
", "", "");
        // Go turns while Ready is still False, so Both does not fire; button 2 then sets Ready,
        // and the second turn of Go fires Both once. Off never writes, being off.
        Do(() => engine.ActionButtonClick(1));
        Do(() => engine.ActionButtonClick(2));
        Do(() => engine.ActionButtonClick(1));
        // An empty call through the loop returns only after the work queued ahead of it has run.
        Do(() => { });
        Assert.Equal(new[] { "fired" }, File.ReadAllLines(file));
    }

    [Fact]
    public void EffectsRunInOrderEachAfterItsDelayFromTheOneBefore()
    {
        Start(Go + @"effect ""A"" = WriteFile [ ""Append to"" ""FILE"", ""Text"" ""a"" ]
effect ""B"" = WriteFile [ ""Append to"" ""FILE"", ""Text"" ""b"" ]
effect ""C"" = WriteFile [ ""Append to"" ""FILE"", ""Text"" ""c"" ]
trigger ""Chain"" = on [ conditions [ ""Go turns"" ] effects [ ""A"" 0.2, ""B"", ""C"" 0.1 ] ]
", "", "");
        Stopwatch watch = Stopwatch.StartNew();
        Do(() => engine.ActionButtonClick(1));
        Assert.Equal(new[] { "a", "b", "c" }, Written(3));
        // Delays add up in order: 0.2 before a, none before b, 0.1 before c, at least 300 ms in
        // all.
        Assert.True(watch.ElapsedMilliseconds >= 300);
    }

    [Fact]
    public void ValueExpandsVariablesAndFunctionsAndKeepsWhatIsUnknown()
    {
        Start(Go + @"Text ""Name"" = ""pika"" Global;
effect ""Write"" = WriteFile [ ""Write to"" ""FILE"", ""Text"" ""%Nope% 100% $Upper(%Name%, hi) $Random(2, 2) $Nope(1)"" ]
trigger ""Writes"" = on [ conditions [ ""Go turns"" ] effects [ ""Write"" ] ]
", "", "");
        Do(() => engine.ActionButtonClick(1));
        Do(() => { });
        // Unknown %Nope% and $Nope(1) and the lone 100% stay as written; %Name% expands before
        // $Upper, and $Random(2, 2) can only give 2.
        Assert.Equal(new[] { "%Nope% 100% PIKA, HI 2 $Nope(1)" }, File.ReadAllLines(file));
    }
}
