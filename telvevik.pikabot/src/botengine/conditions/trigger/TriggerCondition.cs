/*
 * Holds while a trigger is switched on, or off, as the parameter's name says.
 */
using telvevik.pikabot.botengine.conditions.parameters.response;

namespace telvevik.pikabot.botengine.conditions.trigger
{
    [Friendly("TriggerState", "A trigger is on or off", 2)]
    public sealed class TriggerCondition : Condition
    {
        /// <summary>
        /// Only Equal is offered, so the operator plays no part: the parameter's name picks the
        /// state to test, and its value the trigger.
        /// </summary>
        public TriggerCondition(string name, ResponseInfo info)
            : base(name, info, new TriggerConditionParameter(1, new string[] { "Is on", "Is off" }, new ConditionOperatorType[] { ConditionOperatorType.Equal }, info.Triggers))
        {
        }

        internal override bool Holds(EngineContext context)
        {
            Trigger trigger = (Trigger)Parameters[0].Value;
            // With no trigger chosen this is false. Any name but "Is off" tests for on. For
            // example, a trigger that is off with "Is off" gives false == false, which is true.
            return trigger != null && context.Engine.IsOn(trigger) == (Parameters[0].Name != "Is off");
        }
    }
}
