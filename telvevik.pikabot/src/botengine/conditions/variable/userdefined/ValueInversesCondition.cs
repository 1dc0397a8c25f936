/*
 * Holds when a Boolean variable turns over, or becomes True or False, as the parameter's name
 * says. Only Boolean variables can be chosen.
 */
using System.Linq;
using telvevik.pikabot.botengine.conditions.parameters.response;
using telvevik.pikabot.botengine.variables;

namespace telvevik.pikabot.botengine.conditions.variable.userdefined
{
    [Friendly("VariableInverts", "A Boolean variable turns over", 3)]
    public sealed class ValueInversesCondition : Condition
    {
        public ValueInversesCondition(string name, ResponseInfo info)
            : base(name, info, new VariableConditionParameter(1, new string[] { "Turns over", "Becomes True", "Becomes False" }, new ConditionOperatorType[] { ConditionOperatorType.Equal }, info.Variables.Cast<Variable>().Where(variable => variable.Type == Variable.VariableType.Boolean)))
        {
        }

        internal override bool Holds(EngineContext context)
        {
            string name = Parameters[0].Name;
            return context.Changes(Parameters[0].Value)
                && (name == "Becomes True" ? bool.Parse(context.NewValue) : name == "Becomes False" ? !bool.Parse(context.NewValue) : true);
        }
    }
}
