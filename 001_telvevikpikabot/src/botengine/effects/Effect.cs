/*
 * The base of the effects a trigger runs. Its statement in the script names its type by friendly
 * name and gives each parameter's name and value in order.
 */
using System.Collections.Generic;
using System.Linq;

namespace telvevik.pikabot.botengine.effects
{
    public abstract class Effect : Response
    {
        protected Effect(string name, ResponseInfo info, params FensanexParameter[] parameters) : base(name, info)
        {
            Parameters = new List<FensanexParameter>(parameters);
        }

        public List<FensanexParameter> Parameters { get; private set; }

        internal override string Statement()
        {
            return "effect " + Quote(Name) + " = " + FriendlyNameManager.GetFriendlyName(GetType()) + " "
                + List(Parameters.Select(parameter => Quote(parameter.Name) + " " + Quote(ValueText(parameter.Value))));
        }
    }
}
