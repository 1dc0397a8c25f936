/*
 * The base of the conditions a trigger checks. Its statement in the script names its type by
 * friendly name and gives each parameter's name, operator and value in order.
 */
using System;
using System.Linq;
using telvevik.pikabot.botengine.conditions.parameters;

namespace telvevik.pikabot.botengine.conditions
{
    public abstract class Condition : Condeaf
    {
        protected Condition(string name, ResponseInfo info, params ConditionParameter[] parameters) : base(name, info, parameters)
        {
        }

        /// <summary>
        /// A new condition of the type whose menu text this is, made with args as its constructor's
        /// (name, response file); null when no type has that text.
        /// </summary>
        public static Condition FromFriendlyText(string text, object[] args)
        {
            Type type = FriendlyNameManager.FindType(typeof(Condition), text, false);
            return type == null ? null : (Condition)Activator.CreateInstance(type, args);
        }

        internal override string Statement()
        {
            return "condition " + Quote(Name) + " = " + FriendlyNameManager.GetFriendlyName(GetType()) + " "
                + List(Parameters.Select(parameter => Quote(parameter.Name) + " " + ((ConditionParameter)parameter).conditionOperator + " " + Quote(ValueText(parameter.Value))));
        }
    }
}
