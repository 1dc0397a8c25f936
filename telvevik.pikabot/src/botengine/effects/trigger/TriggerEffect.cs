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

        /// <summary>
        /// A trigger that is run does its effects as if it had fired in this pass.
        /// </summary>
        internal override void Run(EngineContext context)
        {
            Trigger trigger = (Trigger)Parameters[0].Value;
            if (Parameters[0].Name == "Run")
            {
                context.Engine.Post(() => context.Engine.RunEffects(trigger, context));
            }
            else
            {
                context.Engine.SwitchOn(trigger, Parameters[0].Name != "Switch off");
            }
        }
    }
}
