/*
 * Holds when a variable's value changes.
 */
using telvevik.pikabot.botengine.conditions.parameters.response;

namespace telvevik.pikabot.botengine.conditions.variable.userdefined.valuechanges
{
    [Friendly("VariableChanges", "A variable changes", 3)]
    public sealed class VariableValueChangesCondition : Condition
    {
        /// <summary>
        /// The one name, "Changes", is fixed and only Equal is offered, so the parameter just picks
        /// the variable.
        /// </summary>
        public VariableValueChangesCondition(string name, ResponseInfo info)
            : base(name, info, new VariableConditionParameter(1, new string[] { "Changes" }, new ConditionOperatorType[] { ConditionOperatorType.Equal }, info.Variables))
        {
        }

        internal override bool Holds(EngineContext context)
        {
            // Old and new values are not compared here. The context alone says whether this pass
            // reports a change to the chosen variable.
            return context.Changes(Parameters[0].Value);
        }
    }
}
