/*
 * A response with a fixed row of parameters (the base of the conditions), a condition's parameter
 * with the name, operator and value the editor shows for it, and the operators a condition
 * parameter can compare with.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace telvevik.pikabot.botengine
{
    public enum ConditionOperatorType
    {
        Equal,
        NotEqual,
        Contains,
        Greater,
        Less
    }

    public abstract class Condeaf : Response
    {
        public delegate void ParameterAddedEventHandler(Condeaf sender, int index, CondeafParameter param);
        public delegate void ParameterRemovedEventHandler(Condeaf sender, int index);

        protected Condeaf(string name, ResponseInfo info, CondeafParameter[] parameters) : base(name, info)
        {
            Parameters = new List<CondeafParameter>(parameters);
        }

        /// <summary>
        /// The parameters are fixed by the type, so these are never raised; the editor listens to
        /// them all the same.
        /// </summary>
        public event ParameterAddedEventHandler ParameterAdded
        {
            add { }
            remove { }
        }
        public event ParameterRemovedEventHandler ParameterRemoved
        {
            add { }
            remove { }
        }

        public List<CondeafParameter> Parameters { get; private set; }

        public string FriendlyText
        {
            get { return FriendlyNameManager.GetFriendlyText(GetType()); }
        }
    }

    /// <summary>
    /// Name is picked from Names and Value from Values; Index counts from 1. A value that is not a
    /// response is never null, because the editor asks the current value for its type.
    /// </summary>
    public abstract class CondeafParameter
    {
        public delegate void NameChangedEventHandler(CondeafParameter sender, string name);
        public delegate void NameListChangedEventHandler(CondeafParameter sender, List<string> names);
        public delegate void ValueChangedEventHandler(CondeafParameter sender, object value);
        public delegate void ValueListChangedEventHandler(CondeafParameter sender, List<object> values);

        public event NameChangedEventHandler NameChanged;
        public event ValueChangedEventHandler ValueChanged;

        private string name;
        private object value;

        protected CondeafParameter(int index, string[] names, object value, IEnumerable values)
        {
            Index = index;
            Names = new List<string>(names);
            name = names[0];
            this.value = value;
            Values = values.Cast<object>().ToList();
        }

        /// <summary>
        /// The lists are changed in place and never replaced, so these are never raised.
        /// </summary>
        public event NameListChangedEventHandler NameListChanged
        {
            add { }
            remove { }
        }
        public event ValueListChangedEventHandler ValueListChanged
        {
            add { }
            remove { }
        }

        public int Index { get; private set; }
        public List<string> Names { get; private set; }
        public List<object> Values { get; private set; }

        public string Name
        {
            get { return name; }
            set
            {
                if (value != name)
                {
                    name = value;
                    if (NameChanged != null)
                    {
                        NameChanged(this, value);
                    }
                }
            }
        }

        public object Value
        {
            get { return value; }
            set
            {
                if (!Equals(value, this.value))
                {
                    this.value = value;
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, value);
                    }
                }
            }
        }
    }
}
