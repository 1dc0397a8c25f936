/*
 * The collections of a response file, one class per kind of response, and the entry point that
 * compiles a response file into them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using telvevik.pikabot.botengine.ResponseFile;
using telvevik.pikabot.botengine.serialization;

namespace telvevik.pikabot.botengine
{
    public abstract class Responses : Collection<Response>
    {
        /// <summary>
        /// Legacy is a script file, Client the script editor's text and Current a protected file.
        /// Legacy comes first, being the default of the saved setting.
        /// </summary>
        public enum ResponseFileFormat
        {
            Legacy,
            Current,
            Client
        }

        /// <summary>
        /// Compiles text into info's collections, filling them in place, because the main window
        /// keeps its own references to them. Returns null, or the first error; then the
        /// collections are left as they were. The compiler may run on a worker thread: the
        /// collections change on the invoker's thread.
        /// </summary>
        public static CompileError Load(object owner, string text, ResponseInfo info, ResponseFileFormat format, ISynchronizeInvoke invoker)
        {
            if (format == ResponseFileFormat.Current)
            {
                return new PBSRF(null, info, invoker).Read(text, null, true);
            }
            return ScriptCompiler.Compile(text, info, invoker);
        }

        /// <summary>
        /// Replaces the contents of targets with those of source's collections, taken in the order
        /// of ResponseType, and makes info the response file of each response.
        /// </summary>
        internal static void Fill(Responses[] targets, ResponseInfo source, ResponseInfo info, ISynchronizeInvoke invoker)
        {
            Action fill = delegate
            {
                Responses[] sources = source.All;
                for (int i = 0; i < targets.Length; i++)
                {
                    targets[i].Clear();
                    foreach (Response response in sources[i])
                    {
                        response.Info = info;
                        targets[i].Add(response);
                    }
                }
            };
            if (invoker != null && invoker.InvokeRequired)
            {
                invoker.Invoke(fill, null);
            }
            else
            {
                fill();
            }
        }
    }

    public sealed class Conditions : Responses
    {
    }

    public sealed class Effects : Responses
    {
    }

    public sealed class Variables : Responses
    {
    }

    public sealed class Triggers : Responses
    {
    }

    public sealed class Bots : Responses
    {
    }

    public sealed class BotGroups : Responses
    {
    }
}
