/*
 * A bot says a text in its room, or sends it as a private message to the user in the second
 * parameter.
 */
namespace telvevik.pikabot.botengine.effects.bot
{
    [Friendly("Message", "Say something or send a private message", 0)]
    public sealed class MessageEffect : Effect
    {
        public MessageEffect(string name, ResponseInfo info)
            : base(name, info,
                new EffectParameter(1, new string[] { "Say", "Private message" }, string.Empty, new string[] { string.Empty }),
                new EffectParameter(2, new string[] { "To" }, string.Empty, new string[] { string.Empty }))
        {
        }

        internal override void Run(EngineContext context)
        {
            foreach (YahooBot client in context.Clients)
            {
                if (Parameters[0].Name == "Private message")
                {
                    client.SendPM(Text(context, 1), Text(context, 0));
                }
                else
                {
                    client.SendChatMessage(Text(context, 0), ChatMessageType.Normal);
                }
            }
        }
    }
}
