/*
 * An effect's parameter: the name and value the editor shows for it. The same as a condition's
 * parameter without an operator, with its own event types.
 */
using System.Collections;

namespace telvevik.pikabot.botengine
{
    public class EffectParameter : Parameter<EffectParameter>
    {
        public EffectParameter(int index, string[] names, object value, IEnumerable values) : base(index, names, value, values)
        {
        }
    }
}
