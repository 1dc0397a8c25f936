/*
 * A response with a fixed row of parameters (the base of the conditions), a condition's parameter
 * with the name, operator and value the editor shows for it, and the operators a condition
 * parameter can compare with.
 */
using System.Collections;
using System.Collections.Generic;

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

    public abstract class ConditionBase : Response
    {
        public delegate void ParameterAddedEventHandler(ConditionBase sender, int index, ConditionParameterBase param);
        public delegate void ParameterRemovedEventHandler(ConditionBase sender, int index);

        protected ConditionBase(string name, ResponseInfo info, ConditionParameterBase[] parameters) : base(name, info)
        {
            Parameters = new List<ConditionParameterBase>(parameters);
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

        public List<ConditionParameterBase> Parameters { get; private set; }

        public string FriendlyText
        {
            get { return FriendlyNameManager.GetFriendlyText(GetType()); }
        }
    }

    public abstract class ConditionParameterBase : Parameter<ConditionParameterBase>
    {
        protected ConditionParameterBase(int index, string[] names, object value, IEnumerable values) : base(index, names, value, values)
        {
        }
    }
}
