/*
 * Holds when the bot the trigger runs for is in a bot group (Equal) or is not (NotEqual).
 */
using System.Linq;
using telvevik.pikabot.botengine.conditions.parameters;
using telvevik.pikabot.botengine.conditions.parameters.response;

namespace telvevik.pikabot.botengine.conditions.botgroup
{
    [Friendly("BotInGroup", "The bot is in a bot group", 1)]
    public sealed class BotGroupCondition : Condition
    {
        /// <summary>
        /// The one parameter offers only Equal and NotEqual, and no bot group is chosen until one
        /// is picked from info.BotGroups.
        /// </summary>
        public BotGroupCondition(string name, ResponseInfo info)
            : base(name, info, new BotGroupConditionParameter(1, new string[] { "Bot" }, new ConditionOperatorType[] { ConditionOperatorType.Equal, ConditionOperatorType.NotEqual }, info.BotGroups))
        {
        }

        internal override bool Holds(EngineContext context)
        {
            BotGroup group = (BotGroup)Parameters[0].Value;
            // With no group chosen this is false, whatever the operator. Otherwise membership is
            // matched against "operator is Equal": a bot outside the group gives false, and
            // NotEqual gives false, so the condition holds.
            return group != null && group.SelectedBots.Contains(context.Bot) == (((ConditionParameter)Parameters[0]).conditionOperator == ConditionOperatorType.Equal);
        }
    }
}
