/*
 * The functions a parameter's text can call, written $Name(arguments).
 */
using System;

namespace telvevik.pikabot.botengine.functions
{
    public abstract class Function
    {
        private readonly string arguments;

        protected Function(string arguments)
        {
            this.arguments = arguments;
        }

        /// <summary>
        /// The function whose menu text this is; null when there is none.
        /// </summary>
        public static Function FromFriendlyText(string text)
        {
            Type type = FriendlyNameManager.FindType(typeof(Function), text, false);
            return type == null ? null : (Function)Activator.CreateInstance(type);
        }

        /// <summary>
        /// The call as it is put into a parameter's text, with its arguments named.
        /// </summary>
        public string GetSignature()
        {
            return "$" + FriendlyNameManager.GetFriendlyName(GetType()) + "(" + arguments + ")";
        }
    }

    [Friendly("Random", "Random number", 0)]
    public sealed class RandomFunction : Function
    {
        public RandomFunction() : base("min, max")
        {
        }
    }

    [Friendly("Upper", "Text in upper case", 1)]
    public sealed class UpperFunction : Function
    {
        public UpperFunction() : base("text")
        {
        }
    }

    [Friendly("Lower", "Text in lower case", 1)]
    public sealed class LowerFunction : Function
    {
        public LowerFunction() : base("text")
        {
        }
    }
}
