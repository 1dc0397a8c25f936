/*
 * Sets a variable to a value, or adds the value to it or subtracts it.
 */
using System.Globalization;
using telvevik.pikabot.botengine.effects.parameters.response;
using telvevik.pikabot.botengine.variables;

namespace telvevik.pikabot.botengine.effects.variable
{
    [Friendly("SetVariable", "Change a variable", 3)]
    public sealed class SetValueEffect : Effect
    {
        /// <summary>
        /// The first parameter's value is the variable, and its name picks Set, Add or Subtract.
        /// The second holds the new value or the amount.
        /// </summary>
        public SetValueEffect(string name, ResponseInfo info)
            : base(name, info,
                new VariableEffectParameter(1, new string[] { "Set", "Add", "Subtract" }, info.Variables),
                new EffectParameter(2, new string[] { "Value" }, string.Empty, new string[] { string.Empty }))
        {
        }

        internal override void Run(EngineContext context)
        {
            Variable variable = (Variable)Parameters[0].Value;
            // The text is expanded first, so Set stores whatever the expansion gives.
            string value = Text(context, 1);
            if (Parameters[0].Name == "Add" || Parameters[0].Name == "Subtract")
            {
                // The amount is read as an invariant-culture number, and its sign comes from the
                // name. For example, Subtract with "2.5" on a stored "7" calls Sum("7", -2.5).
                value = Engine.Sum(context.Engine.GetValue(variable, context.Bot), (Parameters[0].Name == "Add" ? 1 : -1) * double.Parse(value, CultureInfo.InvariantCulture));
            }
            // Set passes the expanded text on unchanged, while Add and Subtract pass the text that
            // Sum returns.
            context.Engine.SetValue(context, variable, value, false);
        }
    }
}
