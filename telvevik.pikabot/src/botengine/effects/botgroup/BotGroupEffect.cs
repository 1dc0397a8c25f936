/*
 * Signs the bots of a bot group in, or out.
 */
using telvevik.pikabot.botengine.effects.parameters.response;

namespace telvevik.pikabot.botengine.effects.botgroup
{
    [Friendly("SignInOut", "Sign a bot group in or out", 1)]
    public sealed class BotGroupEffect : Effect
    {
        /// <summary>
        /// No bot group is chosen at first. The name chooses whether to sign in or out.
        /// </summary>
        public BotGroupEffect(string name, ResponseInfo info)
            : base(name, info, new BotGroupEffectParameter(1, new string[] { "Sign in", "Sign out" }, info.BotGroups))
        {
        }

        internal override void Run(EngineContext context)
        {
            // This covers every selected bot in the group, not only the bots of this context.
            foreach (Bot bot in ((BotGroup)Parameters[0].Value).SelectedBots)
            {
                // Any name other than "Sign out" signs in.
                if (Parameters[0].Name == "Sign out")
                {
                    // Sign out is called on each bot, whether or not it is signed in.
                    bot.Client.SignOut();
                }
                else if (!bot.Client.IsSignedIn)
                {
                    // Bots already signed in are passed over, so none is signed in twice.
                    bot.Client.SignIn();
                }
            }
        }
    }
}
