/*
 * A variable of the response file: its type, its scope, the value it starts with, and whether an
 * action button works it. The default value is kept as the text the editor shows.
 */
namespace telvevik.pikabot.botengine.variables
{
    /// <summary>
    /// Holds a variable's type, scope, starting value and button flag, and raises TypeChanged or
    /// DefaultValueChanged only when a set value differs from the current one. CopyTo moves all
    /// four settings onto another Variable, and Statement writes them as one script line. Type
    /// starts at Text, the enum's zero value.
    /// </summary>
    public sealed class Variable : Response
    {
        /// <summary>
        /// The names are also the script's keywords that declare a variable.
        /// </summary>
        public enum VariableType
        {
            Text,
            Number,
            Integer,
            Boolean
        }

        public enum VariableScope
        {
            Boundary,
            Global,
            Local
        }

        public delegate void TypeChangedEventHandler(Variable sender, VariableType value);
        public delegate void DefaultValueChangedEventHandler(Variable sender, object value);

        public event TypeChangedEventHandler TypeChanged;
        public event DefaultValueChangedEventHandler DefaultValueChanged;

        private VariableType type;
        /// <summary>
        /// Starts as "" rather than null, so a new variable has a usable default and ValueText
        /// never receives null from it.
        /// </summary>
        private object defaultValue = string.Empty;

        public Variable(string name, ResponseInfo info) : base(name, info)
        {
            Scope = VariableScope.Global;
        }

        public VariableType Type
        {
            get { return type; }
            set
            {
                if (value != type)
                {
                    type = value;
                    if (TypeChanged != null)
                    {
                        TypeChanged(this, value);
                    }
                }
            }
        }

        public VariableScope Scope { get; set; }

        public object DefaultValue
        {
            get { return defaultValue; }
            set
            {
                // The static Equals compares boxed values, so setting a boxed 5 over a boxed 5
                // raises nothing, while the string "5" over the integer 5 does.
                if (!Equals(value, defaultValue))
                {
                    defaultValue = value;
                    if (DefaultValueChanged != null)
                    {
                        DefaultValueChanged(this, value);
                    }
                }
            }
        }

        public bool PushButton { get; set; }

        internal override void CopyTo(Response copy)
        {
            Variable variable = (Variable)copy;
            // These go through the properties, so the copy raises its own change events for any
            // value that differs.
            variable.Type = Type;
            variable.Scope = Scope;
            variable.DefaultValue = DefaultValue;
            variable.PushButton = PushButton;
        }

        internal override string Statement()
        {
            // The type and scope enums print by name, which are the script's keywords, and "
            // button" is added only when PushButton is set.
            return type + " " + Quote(Name) + " = " + Quote(ValueText(defaultValue)) + " " + Scope + (PushButton ? " button" : string.Empty) + ";";
        }
    }
}
