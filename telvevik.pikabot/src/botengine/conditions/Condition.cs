/*
 * The base of the conditions a trigger checks. Its statement in the script names its type by
 * friendly name and gives each parameter's name, operator and value in order.
 */
using System;
using System.Globalization;
using System.Linq;
using telvevik.pikabot.botengine.conditions.parameters;

namespace telvevik.pikabot.botengine.conditions
{
    public abstract class Condition : ConditionBase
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

        internal abstract bool Holds(EngineContext context);

        /// <summary>
        /// Text is compared in any case; Greater and Less compare numbers when both sides are
        /// numbers, else text.
        /// </summary>
        protected static bool Compare(string left, ConditionOperatorType op, string right)
        {
            double a, b;
            int order = double.TryParse(left, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(right, NumberStyles.Float, CultureInfo.InvariantCulture, out b)
                ? a.CompareTo(b) : string.Compare(left, right, StringComparison.OrdinalIgnoreCase);
            switch (op)
            {
                case ConditionOperatorType.Equal:
                    return order == 0;
                case ConditionOperatorType.NotEqual:
                    return order != 0;
                case ConditionOperatorType.Contains:
                    return left.IndexOf(right, StringComparison.OrdinalIgnoreCase) != -1;
                case ConditionOperatorType.Greater:
                    return order > 0;
                default:
                    return order < 0;
            }
        }

        internal override void CopyTo(Response copy)
        {
            for (int i = 0; i < Parameters.Count; i++)
            {
                ConditionParameter parameter = (ConditionParameter)((Condition)copy).Parameters[i];
                parameter.Name = Parameters[i].Name;
                parameter.conditionOperator = ((ConditionParameter)Parameters[i]).conditionOperator;
                parameter.Value = Parameters[i].Value;
            }
        }

        internal override string Statement()
        {
            return "condition " + Quote(Name) + " = " + FriendlyNameManager.GetFriendlyName(GetType()) + " "
                + List(Parameters.Select(parameter => Quote(parameter.Name) + " " + ((ConditionParameter)parameter).conditionOperator + " " + Quote(ValueText(parameter.Value))));
        }
    }
}
