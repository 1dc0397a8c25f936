/*
 * Sets a variable to a value, or adds the value to it or subtracts it.
 */
using telvevik.pikabot.botengine.effects.parameters.response;

namespace telvevik.pikabot.botengine.effects.variable
{
    [Friendly("SetVariable", "Change a variable", 3)]
    public sealed class SetValueEffect : Effect
    {
        public SetValueEffect(string name, ResponseInfo info)
            : base(name, info,
                new VariableEffectParameter(1, new string[] { "Set", "Add", "Subtract" }, info.Variables),
                new FensanexParameter(2, new string[] { "Value" }, string.Empty, new string[] { string.Empty }))
        {
        }
    }
}
