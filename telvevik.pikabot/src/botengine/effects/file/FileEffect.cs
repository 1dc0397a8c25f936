/*
 * Appends a text to a file, or writes the file with it.
 */
using System.IO;

namespace telvevik.pikabot.botengine.effects.file
{
    [Friendly("WriteFile", "Write a text to a file", 4)]
    public sealed class FileEffect : Effect
    {
        public FileEffect(string name, ResponseInfo info)
            : base(name, info,
                new EffectParameter(1, new string[] { "Append to", "Write to" }, string.Empty, new string[] { string.Empty }),
                new EffectParameter(2, new string[] { "Text" }, string.Empty, new string[] { string.Empty }))
        {
        }

        /// <summary>
        /// The text is written as a line.
        /// </summary>
        internal override void Run(EngineContext context)
        {
            string[] lines = { Text(context, 1) };
            if (Parameters[0].Name == "Write to")
            {
                File.WriteAllLines(Text(context, 0), lines);
            }
            else
            {
                File.AppendAllLines(Text(context, 0), lines);
            }
        }
    }
}
