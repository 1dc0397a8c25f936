/*
 * Downloads a web page and keeps its text in a variable.
 */
using telvevik.net;
using telvevik.pikabot.botengine.effects.parameters.response;
using telvevik.pikabot.botengine.variables;

namespace telvevik.pikabot.botengine.effects.net
{
    [Friendly("Download", "Download a web page into a variable", 4)]
    public sealed class NetEffect : Effect
    {
        public NetEffect(string name, ResponseInfo info)
            : base(name, info,
                new EffectParameter(1, new string[] { "URL" }, string.Empty, new string[] { string.Empty }),
                new VariableEffectParameter(2, new string[] { "Store in" }, info.Variables))
        {
        }

        /// <summary>
        /// The page is fetched on a thread of its own; its text is stored when it comes.
        /// </summary>
        internal override void Run(EngineContext context)
        {
            Variable variable = (Variable)Parameters[1].Value;
            HTTPWorker worker = new HTTPWorker(null, string.Empty);
            worker.DownloadCompleted += (sender, content, responseUri, cookies, state) => context.Engine.Post(() => context.Engine.Do(Name, () => context.Engine.SetValue(context, variable, content, false)));
            worker.DownloadError += (sender, error, state) => context.Engine.Post(() => context.Engine.Fail(Name, error));
            worker.DoAsyncGet(Text(context, 0));
        }
    }
}
