/*
 * Effect parameters whose values are responses of the response file: bot groups, variables or
 * triggers. None is chosen at first.
 */
using System.Collections;

namespace telvevik.pikabot.botengine.effects.parameters.response
{
    public sealed class BotGroupEffectParameter : EffectParameter
    {
        public BotGroupEffectParameter(int index, string[] names, IEnumerable botGroups) : base(index, names, null, botGroups)
        {
        }
    }

    public sealed class VariableEffectParameter : EffectParameter
    {
        public VariableEffectParameter(int index, string[] names, IEnumerable variables) : base(index, names, null, variables)
        {
        }
    }

    public sealed class TriggerEffectParameter : EffectParameter
    {
        public TriggerEffectParameter(int index, string[] names, IEnumerable triggers) : base(index, names, null, triggers)
        {
        }
    }
}
