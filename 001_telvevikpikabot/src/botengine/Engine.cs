/*
 * The engine that runs the bots of a response file through YahooBot. Only the stopped engine is
 * here: stopping it, and its action buttons, have nothing to act on.
 */
namespace telvevik.pikabot.botengine
{
    public sealed class Engine
    {
        public enum EngineStateType
        {
            Stopped,
            Running,
            Paused
        }

        public EngineStateType EngineState
        {
            get { return EngineStateType.Stopped; }
        }

        public void Stop()
        {
        }

        /// <summary>
        /// index is the button's number, 1 to 5.
        /// </summary>
        public void ActionButtonClick(int index)
        {
        }
    }
}
