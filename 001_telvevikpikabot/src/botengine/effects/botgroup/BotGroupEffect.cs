/*
 * Signs the bots of a bot group in, or out.
 */
using telvevik.pikabot.botengine.effects.parameters.response;

namespace telvevik.pikabot.botengine.effects.botgroup
{
    [Friendly("SignInOut", "Sign a bot group in or out", 1)]
    public sealed class BotGroupEffect : Effect
    {
        public BotGroupEffect(string name, ResponseInfo info)
            : base(name, info, new BotGroupEffectParameter(1, new string[] { "Sign in", "Sign out" }, info.BotGroups))
        {
        }
    }
}
