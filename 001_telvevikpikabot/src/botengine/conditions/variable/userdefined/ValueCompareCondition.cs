/*
 * Holds while a variable's value compares with a value as the second parameter's operator says.
 */
using telvevik.pikabot.botengine.conditions.parameters;
using telvevik.pikabot.botengine.conditions.parameters.response;

namespace telvevik.pikabot.botengine.conditions.variable.userdefined
{
    [Friendly("VariableCompare", "A variable compares with a value", 3)]
    public sealed class ValueCompareCondition : Condition
    {
        public ValueCompareCondition(string name, ResponseInfo info)
            : base(name, info,
                new VariableConditionParameter(1, new string[] { "Variable" }, new ConditionOperatorType[] { ConditionOperatorType.Equal }, info.Variables),
                new ConditionParameter(2, new string[] { "Value" }, new ConditionOperatorType[] { ConditionOperatorType.Equal, ConditionOperatorType.NotEqual, ConditionOperatorType.Contains, ConditionOperatorType.Greater, ConditionOperatorType.Less }, string.Empty, new string[] { string.Empty }))
        {
        }
    }
}
