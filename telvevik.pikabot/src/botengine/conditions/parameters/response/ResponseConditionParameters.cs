/*
 * Condition parameters whose values are responses of the response file: bot groups, variables or
 * triggers. None is chosen at first.
 */
using System.Collections;

namespace telvevik.pikabot.botengine.conditions.parameters.response
{
    public sealed class BotGroupConditionParameter : ConditionParameter
    {
        public BotGroupConditionParameter(int index, string[] names, ConditionOperatorType[] operators, IEnumerable botGroups) : base(index, names, operators, null, botGroups)
        {
        }
    }

    public sealed class VariableConditionParameter : ConditionParameter
    {
        public VariableConditionParameter(int index, string[] names, ConditionOperatorType[] operators, IEnumerable variables) : base(index, names, operators, null, variables)
        {
        }
    }

    public sealed class TriggerConditionParameter : ConditionParameter
    {
        public TriggerConditionParameter(int index, string[] names, ConditionOperatorType[] operators, IEnumerable triggers) : base(index, names, operators, null, triggers)
        {
        }
    }
}
