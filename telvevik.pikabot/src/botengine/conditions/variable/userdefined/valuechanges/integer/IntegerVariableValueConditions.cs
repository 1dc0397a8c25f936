/*
 * Holds when an Integer variable goes up, or down, as the parameter's name says. Only Integer
 * variables can be chosen.
 */
using System.Linq;
using telvevik.pikabot.botengine.conditions.parameters.response;
using telvevik.pikabot.botengine.variables;

namespace telvevik.pikabot.botengine.conditions.variable.userdefined.valuechanges.integer
{
    [Friendly("IntegerChanges", "An Integer variable goes up or down", 3)]
    public sealed class IntegerVariableValueConditions : Condition
    {
        /// <summary>
        /// Only Integer variables are offered, and the one Equal operator is never read. The name
        /// chooses the direction.
        /// </summary>
        public IntegerVariableValueConditions(string name, ResponseInfo info)
            : base(name, info, new VariableConditionParameter(1, new string[] { "Goes up", "Goes down" }, new ConditionOperatorType[] { ConditionOperatorType.Equal }, info.Variables.Cast<Variable>().Where(variable => variable.Type == Variable.VariableType.Integer)))
        {
        }

        internal override bool Holds(EngineContext context)
        {
            // Changes is checked first, so the values are parsed only when a change is reported.
            // Any name but "Goes down" tests for a rise. For example, going from 5 to 3 gives 3 >
            // 5 false, which matches "Goes down", so the condition holds.
            return context.Changes(Parameters[0].Value) && (long.Parse(context.NewValue) > long.Parse(context.OldValue)) == (Parameters[0].Name != "Goes down");
        }
    }
}
