/*
 * Holds when the bot the trigger runs for is in a bot group (Equal) or is not (NotEqual).
 */
using telvevik.pikabot.botengine.conditions.parameters.response;

namespace telvevik.pikabot.botengine.conditions.botgroup
{
    [Friendly("BotInGroup", "The bot is in a bot group", 1)]
    public sealed class BotGroupCondition : Condition
    {
        public BotGroupCondition(string name, ResponseInfo info)
            : base(name, info, new BotGroupConditionParameter(1, new string[] { "Bot" }, new ConditionOperatorType[] { ConditionOperatorType.Equal, ConditionOperatorType.NotEqual }, info.BotGroups))
        {
        }
    }
}
