/*
 * The packet rules the bot's jobs rest on: cutting the stream into packets, reading repeated keys,
 * keeping a buddy or ignore list that is split across packets until its end arrives, and statuses
 * that name users not on the buddy list.
 */
using System.Collections.Generic;
using telvevik.pikabot;
using Xunit;

public class YahooPacketTests
{
    [Fact]
    public void ParserCutsSplitAndJoinedPackets()
    {
        YMSG ymsg = new YMSG("bot");
        string pm = ymsg.SendPm("bot", "bob", "hi");
        string ping = ymsg.Ping();
        string stream = pm + ping + pm;
        List<string> packets = new List<string>();
        PacketParser parser = new PacketParser((text, args) => packets.Add(text));
        // Too short for the length, then short of the payload, then the rest with two more.
        parser.ParsePackets(stream.Substring(0, 6));
        parser.ParsePackets(stream.Substring(6, 30));
        Assert.Empty(packets);
        parser.ParsePackets(stream.Substring(36));
        Assert.Equal(new[] { pm, ping, pm }, packets);
        Assert.Equal("6", new YahooPacketData(packets[0]).Service);
        Assert.Equal("12", new YahooPacketData(packets[1]).Service);
    }

    [Fact]
    public void RepeatedKeysKeepEveryValueInOrder()
    {
        YahooPacketData y = new YahooPacketData("98", "À€104À€LobbyÀ€109À€aliceÀ€109À€bobÀ€");
        Assert.Equal(new List<string> { "alice", "bob" }, y.GetValues(109));
        Assert.Equal("alice", y.GetValue(109));
        Assert.Equal("Lobby", y.GetValue(104));
        Assert.Null(y.GetValues(5));
        Assert.Equal("", y.GetValue(5));
    }

    [Fact]
    public void BuddyAndIgnoreListsWaitForTheirEnds()
    {
        YahooBot bot = new YahooBot("alice", "", "");
        PacketHandler handler = new PacketHandler();
        // The buddy list is whole when every group line has its line end, the ignore list when
        // key 89 comes.
        handler.ParseGroups(bot, new YahooPacketData("55", "À€87À€Friends:bob,carol\nWork:daÀ€88À€eveÀ€"));
        Assert.Empty(bot.Groups);
        Assert.Empty(bot.IgnoredUsernames);
        handler.ParseGroups(bot, new YahooPacketData("55", "À€87À€ve\nÀ€88À€,malloryÀ€89À€aliceÀ€"));
        Assert.Equal(new[] { "Friends", "Work" }, bot.Groups.ConvertAll(g => g.Name));
        Assert.Equal(new[] { "bob", "carol", "dave" }, bot.Buddies.ConvertAll(b => b.Name));
        Assert.Same(bot.GetGroup("Work"), bot.GetBuddy("dave").Group);
        Assert.Equal(new[] { "eve", "mallory" }, bot.IgnoredUsernames);
    }

    [Fact]
    public void StatusOfAUserNotOnTheBuddyListIsPassedOver()
    {
        YahooBot bot = new YahooBot("alice", "", "");
        PacketHandler handler = new PacketHandler();
        handler.ParseGroups(bot, new YahooPacketData("55", "À€87À€Friends:bob\nÀ€"));
        // eve, who is not a buddy, comes first in the packet; bob's status after her still counts.
        handler.BuddyStatusChange(bot, new YahooPacketData("F0", "À€300À€315À€7À€eveÀ€10À€2À€301À€315À€300À€315À€7À€bobÀ€10À€2À€301À€315À€"), true);
        Assert.Equal(UserStatus.StatusType.Busy, bot.GetBuddy("bob").Status.Type);
        // A notice that she is back is passed over too.
        handler.BuddyOnline(bot, new YahooPacketData("4", "À€7À€eveÀ€"));
    }
}
