/*
 * A parameter of a condition or an effect: the name and value the editor shows for it, picked from
 * Names and Values, and the events the editor listens to. T is the parameter's own class, the
 * sender the events name (ConditionParameterBase or EffectParameter).
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace telvevik.pikabot.botengine
{
    /// <summary>
    /// Index counts from 1. A value that is not a response is never null, because the editor asks
    /// the current value for its type.
    /// </summary>
    public abstract class Parameter<T> where T : Parameter<T>
    {
        public delegate void NameChangedEventHandler(T sender, string name);
        public delegate void NameListChangedEventHandler(T sender, List<string> names);
        public delegate void ValueChangedEventHandler(T sender, object value);
        public delegate void ValueListChangedEventHandler(T sender, List<object> values);

        public event NameChangedEventHandler NameChanged;
        public event ValueChangedEventHandler ValueChanged;

        private string name;
        private object value;

        protected Parameter(int index, string[] names, object value, IEnumerable values)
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
                        NameChanged((T)this, value);
                    }
                }
            }
        }

        /// <summary>
        /// The editor stores text for every value that is not a response.
        /// </summary>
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
                        ValueChanged((T)this, value);
                    }
                }
            }
        }
    }
}
