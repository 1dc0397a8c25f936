/*
 * Wraps a YahooBot so list controls, which show items through ToString, display its Username.
 */
using telvevik.pikabot;

internal sealed class BotListItem
{
    public telvevik.pikabot.YahooBot Bot;

    public BotListItem(YahooBot bot)
    {
        this.Bot = bot;
    }

    public override string ToString()
    {
        return Bot.Username;
    }
}
