/*
 * A bot joins the room named, or leaves its room.
 */
namespace telvevik.pikabot.botengine.effects.bot
{
    [Friendly("Room", "Join or leave a room", 0)]
    public sealed class RoomEffect : Effect
    {
        /// <summary>
        /// The parameter's name chooses Join or Leave, and its value is the room to join.
        /// </summary>
        public RoomEffect(string name, ResponseInfo info)
            : base(name, info, new EffectParameter(1, new string[] { "Join", "Leave" }, string.Empty, new string[] { string.Empty }))
        {
        }

        internal override void Run(EngineContext context)
        {
            // Each client the context gives does the same thing.
            foreach (YahooBot client in context.Clients)
            {
                // Any name other than "Leave" joins.
                if (Parameters[0].Name == "Leave")
                {
                    // Leaving needs no room name, so the value is not read.
                    client.LeaveRoom();
                }
                else
                {
                    // The room name is expanded before joining, and an empty string goes as the
                    // second argument.
                    client.JoinRoom(Text(context, 0), string.Empty);
                }
            }
        }
    }
}
