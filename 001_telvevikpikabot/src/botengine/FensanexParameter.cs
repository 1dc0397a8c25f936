/*
 * An effect's parameter: the name and value the editor shows for it. The same as a condition's
 * parameter without an operator, with its own event types.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace telvevik.pikabot.botengine
{
    public class FensanexParameter
    {
        public delegate void NameChangedEventHandler(FensanexParameter sender, string name);
        public delegate void NameListChangedEventHandler(FensanexParameter sender, List<string> names);
        public delegate void ValueChangedEventHandler(FensanexParameter sender, object value);
        public delegate void ValueListChangedEventHandler(FensanexParameter sender, List<object> values);

        public event NameChangedEventHandler NameChanged;
        public event ValueChangedEventHandler ValueChanged;

        private string name;
        private object value;

        public FensanexParameter(int index, string[] names, object value, IEnumerable values)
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
                        ValueChanged(this, value);
                    }
                }
            }
        }
    }
}
