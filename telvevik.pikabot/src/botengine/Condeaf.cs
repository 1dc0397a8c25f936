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

    public abstract class CondeafParameter : Parameter<CondeafParameter>
    {
        protected CondeafParameter(int index, string[] names, object value, IEnumerable values) : base(index, names, value, values)
        {
        }
    }
}
