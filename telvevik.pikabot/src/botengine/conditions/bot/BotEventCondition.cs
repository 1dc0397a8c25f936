/*
 * Holds when a bot reports an event: the parameter's name picks the event, and its operator and
 * value test the event's text (the message, or the user who joins or leaves). An empty value lets
 * every such event through.
 */
using System;
using telvevik.pikabot.botengine.conditions.parameters;

namespace telvevik.pikabot.botengine.conditions.bot
{
    [Friendly("BotEvent", "A bot reports an event", 0)]
    public sealed class BotEventCondition : Condition
    {
        public BotEventCondition(string name, ResponseInfo info)
            : base(name, info, new ConditionParameter(1, new string[] { "Chat message", "Private message", "User joins", "User leaves", "Signed in" }, new ConditionOperatorType[] { ConditionOperatorType.Contains, ConditionOperatorType.Equal, ConditionOperatorType.NotEqual }, string.Empty, new string[] { string.Empty }))
        {
        }

        internal override bool Holds(EngineContext context)
        {
            ConditionParameter parameter = (ConditionParameter)Parameters[0];
            string value = context.Expand(Convert.ToString(parameter.Value));
            return context.Kind == parameter.Name && (value.Length == 0 || Compare(context.Text, parameter.conditionOperator, value));
        }
    }
}
