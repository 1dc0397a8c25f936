/*
 * Switches a trigger on or off, or runs its effects at once.
 */
using telvevik.pikabot.botengine.effects.parameters.response;

namespace telvevik.pikabot.botengine.effects.trigger
{
    [Friendly("SetTrigger", "Switch a trigger on or off, or run it", 2)]
    public sealed class TriggerEffect : Effect
    {
        public TriggerEffect(string name, ResponseInfo info)
            : base(name, info, new TriggerEffectParameter(1, new string[] { "Switch on", "Switch off", "Run" }, info.Triggers))
        {
        }
    }
}
