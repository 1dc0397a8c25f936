/*
 * Declares a contract to receive a Bots set and to refresh.
 */
using telvevik.pikabot.botengine;

public interface IBotsLoader
{
    void LoadBots(Bots p0);
    void Refresh();
}
