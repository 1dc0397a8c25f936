/*
 * A condition's parameter: beside its name and value, the operator it compares with, picked from
 * the ones its condition allows.
 */
using System.Collections;
using System.Collections.Generic;

namespace telvevik.pikabot.botengine.conditions.parameters
{
    public class ConditionParameter : ConditionParameterBase
    {
        public delegate void OperatorChangedEventHandler(ConditionParameterBase sender, ConditionOperatorType value);
        public delegate void OperatorsChangedEventHandler(ConditionParameterBase sender, List<ConditionOperatorType> value);

        public event OperatorChangedEventHandler OperatorChanged;

        private ConditionOperatorType op;

        public ConditionParameter(int index, string[] names, ConditionOperatorType[] operators, object value, IEnumerable values) : base(index, names, value, values)
        {
            Operators = new List<ConditionOperatorType>(operators);
            op = operators[0];
        }

        /// <summary>
        /// The list is never replaced, so this is never raised.
        /// </summary>
        public event OperatorsChangedEventHandler OperatorsChanged
        {
            add { }
            remove { }
        }

        public List<ConditionOperatorType> Operators { get; private set; }

        public ConditionOperatorType conditionOperator
        {
            get { return op; }
            set
            {
                if (value != op)
                {
                    op = value;
                    if (OperatorChanged != null)
                    {
                        OperatorChanged(this, value);
                    }
                }
            }
        }
    }
}
