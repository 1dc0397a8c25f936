/*
 * Marks an enum value with the code that stands for it in a protocol, e.g. [Symbol("3")] on
 * ChatMessageType.Think. GetSymbol reads the code back; Core.GetEnumFromAttribute goes the other way.
 */
using System;

namespace telvevik
{
    [AttributeUsage(AttributeTargets.Field)]
    public class Symbol : Attribute
    {
        private readonly string symbol;

        public Symbol(string symbol)
        {
            this.symbol = symbol;
        }

        public override string ToString()
        {
            return this.symbol;
        }

        /// <summary>
        /// The value's code; a value without one gives its number.
        /// </summary>
        public static string GetSymbol(Enum value)
        {
            System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                object[] symbols = field.GetCustomAttributes(typeof(Symbol), false);
                if (symbols.Length > 0)
                {
                    return symbols[0].ToString();
                }
            }
            return Convert.ToInt64(value).ToString();
        }
    }
}
