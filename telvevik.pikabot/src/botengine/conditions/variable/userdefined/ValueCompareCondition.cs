/*
 * Holds while a variable's value compares with a value as the second parameter's operator says.
 */
using System;
using telvevik.pikabot.botengine.conditions.parameters;
using telvevik.pikabot.botengine.conditions.parameters.response;
using telvevik.pikabot.botengine.variables;

namespace telvevik.pikabot.botengine.conditions.variable.userdefined
{
    [Friendly("VariableCompare", "A variable compares with a value", 3)]
    public sealed class ValueCompareCondition : Condition
    {
        /// <summary>
        /// The first parameter only picks the variable, and its single Equal operator is never
        /// read. The second parameter's operator and text make the test, and all five comparisons
        /// are offered there.
        /// </summary>
        public ValueCompareCondition(string name, ResponseInfo info)
            : base(name, info,
                new VariableConditionParameter(1, new string[] { "Variable" }, new ConditionOperatorType[] { ConditionOperatorType.Equal }, info.Variables),
                new ConditionParameter(2, new string[] { "Value" }, new ConditionOperatorType[] { ConditionOperatorType.Equal, ConditionOperatorType.NotEqual, ConditionOperatorType.Contains, ConditionOperatorType.Greater, ConditionOperatorType.Less }, string.Empty, new string[] { string.Empty }))
        {
        }

        internal override bool Holds(EngineContext context)
        {
            Variable variable = (Variable)Parameters[0].Value;
            ConditionParameter value = (ConditionParameter)Parameters[1];
            // The value is the one the engine keeps for this bot, and the text is expanded before
            // comparing. Compare reads both as numbers when it can: "10" Greater "9" is true as 10
            // > 9, though as text "10" sorts first. With no variable chosen, this is false.
            return variable != null && Compare(context.Engine.GetValue(variable, context.Bot), value.conditionOperator, context.Expand(Convert.ToString(value.Value)));
        }
    }
}
