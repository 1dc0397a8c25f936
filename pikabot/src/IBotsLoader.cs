/*
 * Declares a contract to receive a Bots set and to refresh.
 */
using telvevik.pikabot.botengine;

public interface IBotsLoader
{
    void LoadBots(Bots bots);
    void Refresh();
}
