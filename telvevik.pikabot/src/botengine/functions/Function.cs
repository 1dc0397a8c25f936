/*
 * The functions a parameter's text can call, written $Name(arguments).
 */
using System;
using System.Globalization;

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

        internal int ArgumentCount
        {
            get { return arguments.Split(',').Length; }
        }

        internal abstract string Invoke(string[] values);
    }

    [Friendly("Random", "Random number", 0)]
    public sealed class RandomFunction : Function
    {
        private static readonly Random random = new Random();

        public RandomFunction() : base("min, max")
        {
        }

        /// <summary>
        /// A whole number from min to max, both included.
        /// </summary>
        internal override string Invoke(string[] values)
        {
            return random.Next(int.Parse(values[0], CultureInfo.InvariantCulture), int.Parse(values[1], CultureInfo.InvariantCulture) + 1).ToString(CultureInfo.InvariantCulture);
        }
    }

    [Friendly("Upper", "Text in upper case", 1)]
    public sealed class UpperFunction : Function
    {
        public UpperFunction() : base("text")
        {
        }

        internal override string Invoke(string[] values)
        {
            return values[0].ToUpperInvariant();
        }
    }

    [Friendly("Lower", "Text in lower case", 1)]
    public sealed class LowerFunction : Function
    {
        public LowerFunction() : base("text")
        {
        }

        internal override string Invoke(string[] values)
        {
            return values[0].ToLowerInvariant();
        }
    }
}
