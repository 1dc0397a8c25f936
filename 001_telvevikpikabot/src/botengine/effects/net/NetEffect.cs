/*
 * Downloads a web page and keeps its text in a variable.
 */
using telvevik.pikabot.botengine.effects.parameters.response;

namespace telvevik.pikabot.botengine.effects.net
{
    [Friendly("Download", "Download a web page into a variable", 4)]
    public sealed class NetEffect : Effect
    {
        public NetEffect(string name, ResponseInfo info)
            : base(name, info,
                new FensanexParameter(1, new string[] { "URL" }, string.Empty, new string[] { string.Empty }),
                new VariableEffectParameter(2, new string[] { "Store in" }, info.Variables))
        {
        }
    }
}
