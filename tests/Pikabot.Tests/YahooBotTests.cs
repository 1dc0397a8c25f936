/*
 * The bot's jobs as the engine drives them, against the stand-in Yahoo servers started here on free
 * ports, with TELVEVIK_HOSTS sending the chat server and the web pages to them. Accounts: alice and
 * bob are each other's buddies, carol has none; a room takes two users.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using telvevik.net;
using telvevik.pikabot;
using Xunit;
using YahooStandIn;

// TELVEVIK_HOSTS is one setting for the whole process, so these tests run alone.
[CollectionDefinition("TELVEVIK_HOSTS", DisableParallelization = true)]
public class HostSettingCollection
{
}

/// <summary>
/// xUnit makes a new instance for each test, so the constructor starts a fresh server and Dispose
/// tears it down around every single test. The collection attribute ties the class to the
/// definition above, which keeps it from running alongside other tests.
/// </summary>
[Collection("TELVEVIK_HOSTS")]
public class YahooBotTests : IDisposable
{
    /// <summary>
    /// Each entry is name, password, then buddies, split by colons. Carol's entry has no third
    /// part. The last argument is what lets the third user in SignInAndRoomErrorsAreReported be
    /// refused from a room two others have joined.
    /// </summary>
    private readonly YahooServer server = new YahooServer(new[] { "alice:apw:bob", "bob:bpw:alice", "carol:cpw" }, 2);
    /// <summary>
    /// Every bot built through Bot is kept here, even one whose sign-in failed, so Dispose can sign
    /// it out.
    /// </summary>
    private readonly List<YahooBot> bots = new List<YahooBot>();
    /// <summary>
    /// Event handlers add to this list and Expect reads from it, each holding the lock on the list
    /// itself.
    /// </summary>
    private readonly List<string> seen = new List<string>();
    /// <summary>
    /// Keyed by username, so a later captcha for the same user overwrites the earlier one. The
    /// value is read back as a Bitmap file path.
    /// </summary>
    private readonly Dictionary<string, string> captchaImages = new Dictionary<string, string>();

    public YahooBotTests()
    {
        server.Start(0, 0);
        // This is set before any bot exists, so every bot built in a test is sent to this test's
        // server.
        Environment.SetEnvironmentVariable(HostMap.Setting, server.HostSetting);
    }

    public void Dispose()
    {
        // Bots are signed out before the server stops and before the setting is cleared.
        bots.ForEach(b => b.SignOut());
        server.Stop();
        Environment.SetEnvironmentVariable(HostMap.Setting, null);
    }

    /// <summary>
    /// A bot whose events are noted as lines "user: event ...".
    /// </summary>
    private YahooBot Bot(string user, string password)
    {
        YahooBot bot = new YahooBot(user, password, YahooServer.ChatHost);
        // With no delay between chat messages, the room test's sends are limited only by Expect's
        // wait.
        bot.ChatMessageDelay = TimeSpan.Zero;
        bot.SignedIn += b => Note(b, "signed in");
        bot.Error += (b, e) => Note(b, "error " + e.Type);
        bot.BuddyComesOnline += (b, buddy) => Note(b, "online " + buddy.Name + " " + buddy.Status.Type);
        bot.BuddyStatusChanged += (b, buddy) => Note(b, "status " + buddy.Name + " " + buddy.Status.Type);
        bot.BuddyGoesOffline += (b, buddy) => Note(b, "offline " + buddy.Name);
        bot.Typing += (b, from, state) => Note(b, "typing " + from + " " + state);
        bot.PrivateMessageReceived += (b, from, raw, message, outgoing) => Note(b, "pm " + from + " " + message);
        bot.CaptchaImageReady += (b, image, url) =>
        {
            captchaImages[b.Username] = image;
            Note(b, "captcha");
        };
        bot.JoinedRoom += (b, room, message) => Note(b, "joined " + room);
        bot.LeftRoom += (b, room) => Note(b, "left " + room);
        bot.UserEnteredRoom += (b, u) => Note(b, "enters " + u.Username);
        bot.UserExitedRoom += (b, u) => Note(b, "exits " + u.Username);
        bot.ChatMessageReceived += (b, from, nick, raw, message, type, outgoing) => Note(b, "chat " + from + " " + message);
        bot.AddRequestReceived += (b, from, first, last, message) => Note(b, "add request " + from + " " + message);
        bot.BuddyAdded += (b, buddy) => Note(b, "added " + buddy.Name);
        bot.BuddyAddDenied += (b, user2, group, message) => Note(b, "denied " + user2 + " " + group + " " + message);
        bot.BuddyDeleted += (b, user2, group) => Note(b, "deleted " + user2);
        bot.UserIgnored += (b, user2) => Note(b, "ignored " + user2);
        bot.UserUnIgnored += (b, user2) => Note(b, "unignored " + user2);
        bots.Add(bot);
        return bot;
    }

    private void Note(YahooBot bot, string line)
    {
        // The lock keeps additions from event threads from racing the test thread's reads.
        lock (seen) seen.Add(bot.Username + ": " + line);
    }

    /// <summary>
    /// Waits for the line and takes it off, so the same event can be waited for again.
    /// </summary>
    private void Expect(string line)
    {
        // 500 tries of 20 ms each give a line about ten seconds to appear.
        for (int i = 0; i < 500; i++)
        {
            lock (seen)
            {
                // Remove drops only the first match, so a line noted twice needs two Expect calls.
                if (seen.Remove(line)) return;
            }
            Thread.Sleep(20);
        }
        // The failure message lists every line still unclaimed, which shows what arrived instead.
        lock (seen) Assert.Fail("no \"" + line + "\" among: " + string.Join(" | ", seen));
    }

    private YahooBot SignedIn(string user, string password)
    {
        YahooBot bot = Bot(user, password);
        bot.SignIn();
        // SignedIn returns only after the signed-in event, so later steps can assume the session
        // is up.
        Expect(user + ": signed in");
        return bot;
    }

    /// <summary>
    /// Joins through the captcha, typing back the code the stand-in drew on the image.
    /// </summary>
    private void Join(YahooBot bot, string room)
    {
        bot.JoinRoom(room, "1");
        Expect(bot.Username + ": captcha");
        bot.CaptchaCode = server.CaptchaCodeFor(bot.Username);
        bot.PostCaptchaCode();
        Expect(bot.Username + ": joined " + room);
    }

    [Fact]
    public void TwoBotsSeeEachOtherOnlineAndExchangePrivateMessages()
    {
        YahooBot alice = SignedIn("alice", "apw");
        YahooBot bob = SignedIn("bob", "bpw");
        // Alice signed in first, so she is the one who sees bob arrive. Bob's record of alice is
        // checked directly instead.
        Expect("alice: online bob Available");
        Assert.Equal(UserStatus.StatusType.Available, bob.GetBuddy("alice").Status.Type);

        alice.SendTyping("bob", true);
        alice.SendPM("bob", "hi bob");
        alice.SendTyping("bob", false);
        // Expect searches the whole list, so these three calls check that each event arrived, not
        // the order in which they arrived.
        Expect("bob: typing alice ON");
        Expect("bob: pm alice hi bob");
        Expect("bob: typing alice OFF");
        Assert.Equal("hi bob", bob.LastPrivateMessage);

        bob.SignOut();
        Expect("alice: offline bob");
    }

    [Fact]
    public void BotJoinsARoomThroughItsCaptchaChatsAndLeaves()
    {
        YahooBot alice = SignedIn("alice", "apw");
        YahooBot bob = SignedIn("bob", "bpw");
        YahooBot carol = SignedIn("carol", "cpw");
        // Bob joins first, so alice's user list when she joins holds only bob; her own name is not
        // in it.
        Join(bob, "Lobby");
        Join(alice, "Lobby");
        // The saved value must name a readable image file, or this constructor throws.
        using (Bitmap image = new Bitmap(captchaImages["alice"]))
        {
            Assert.True(image.Width > 0);
        }
        Assert.Equal(new[] { "bob" }, alice.RoomUsernames.ConvertAll(u => u.Username));
        Assert.Equal("Lobby", alice.RoomName);

        bob.SendChatMessage("hello", ChatMessageType.Normal);
        alice.SendChatMessage("hi", ChatMessageType.Normal);
        Expect("alice: chat bob hello");
        Expect("bob: chat alice hi");

        bob.LeaveRoom();
        Expect("bob: left Lobby");
        // Alice, still in the room, sees bob's exit; carol then takes his place.
        Expect("alice: exits bob");
        Join(carol, "Lobby");
        Expect("alice: enters carol");
        alice.LeaveRoom();
        Expect("alice: left Lobby");
        Expect("carol: exits alice");
        Assert.False(alice.IsInRoom);
    }

    [Fact]
    public void SignInAndRoomErrorsAreReported()
    {
        // The error type is matched by its exact name, spelling included.
        Bot("alice", "wrong").SignIn();
        Expect("alice: error SingInErrorWrongUserNameOrPassword");

        // Alice and bob fill Lobby, so carol's join is refused before any captcha is shown.
        Join(SignedIn("alice", "apw"), "Lobby");
        Join(SignedIn("bob", "bpw"), "Lobby");
        YahooBot carol = SignedIn("carol", "cpw");
        carol.JoinRoom("Lobby", "1");
        Expect("carol: error RoomIsFull");

        // A room with no one in it goes through the captcha, and a wrong code is reported as an
        // error.
        carol.JoinRoom("Other", "1");
        Expect("carol: captcha");
        carol.CaptchaCode = "wrong";
        carol.PostCaptchaCode();
        Expect("carol: error CaptchaFailed");
    }

    [Fact]
    public void AddedBuddyStaysWhenAcceptedAndGoesWhenDenied()
    {
        YahooBot alice = SignedIn("alice", "apw");
        YahooBot bob = SignedIn("bob", "bpw");
        YahooBot carol = SignedIn("carol", "cpw");
        alice.AddBuddy("carol", "Work", "add me");
        Expect("carol: add request alice add me");
        carol.AcceptAdd("alice");
        Expect("alice: added carol");
        Expect("alice: online carol Available");
        // The group named in AddBuddy is the one the accepted buddy is filed under.
        Assert.Equal("Work", alice.GetBuddy("carol").Group.Name);

        bob.AddBuddy("carol", "Friends", "me too");
        Expect("carol: add request bob me too");
        carol.DenyAdd("bob", "no");
        Expect("bob: denied carol Friends no");
        // A denied add leaves no buddy behind on the asker's list.
        Assert.Null(bob.GetBuddy("carol"));
    }

    [Fact]
    public void BuddiesSeeStatusChangesAndAreDeletedAndIgnored()
    {
        YahooBot alice = SignedIn("alice", "apw");
        YahooBot bob = SignedIn("bob", "bpw");
        bob.SetStatus(new UserStatus(UserStatus.StatusType.Busy));
        Expect("alice: status bob Busy");
        // Going invisible reaches buddies as an offline notice. Coming back restores the Busy
        // status set earlier, not Available.
        bob.GoInvisible();
        Expect("alice: offline bob");
        bob.ComeOnline();
        Expect("alice: online bob Busy");

        alice.DeleteBuddy("bob");
        Expect("alice: deleted bob");
        Assert.Null(alice.GetBuddy("bob"));

        alice.Ignore("carol");
        Expect("alice: ignored carol");
        // The ignore list is compared as an ordered sequence. After UnIgnore it must be empty.
        Assert.Equal(new[] { "carol" }, alice.IgnoredUsernames);
        alice.UnIgnore("carol");
        Expect("alice: unignored carol");
        Assert.Empty(alice.IgnoredUsernames);
    }
}
