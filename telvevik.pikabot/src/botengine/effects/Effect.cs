/*
 * The base of the effects a trigger runs. Its statement in the script names its type by friendly
 * name and gives each parameter's name and value in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace telvevik.pikabot.botengine.effects
{
    public abstract class Effect : Response
    {
        protected Effect(string name, ResponseInfo info, params EffectParameter[] parameters) : base(name, info)
        {
            Parameters = new List<EffectParameter>(parameters);
        }

        public List<EffectParameter> Parameters { get; private set; }

        /// <summary>
        /// A new effect of the type whose menu text this is, made with args as its constructor's
        /// (name, response file); null when no type has that text.
        /// </summary>
        public static Effect FromFriendlyText(string text, object[] args)
        {
            Type type = FriendlyNameManager.FindType(typeof(Effect), text, false);
            return type == null ? null : (Effect)Activator.CreateInstance(type, args);
        }

        public string FriendlyText
        {
            get { return FriendlyNameManager.GetFriendlyText(GetType()); }
        }

        internal abstract void Run(EngineContext context);

        /// <summary>
        /// The value of the parameter at index, expanded.
        /// </summary>
        internal string Text(EngineContext context, int index)
        {
            return context.Expand(Convert.ToString(Parameters[index].Value));
        }

        internal override void CopyTo(Response copy)
        {
            for (int i = 0; i < Parameters.Count; i++)
            {
                ((Effect)copy).Parameters[i].Name = Parameters[i].Name;
                ((Effect)copy).Parameters[i].Value = Parameters[i].Value;
            }
        }

        internal override string Statement()
        {
            return "effect " + Quote(Name) + " = " + FriendlyNameManager.GetFriendlyName(GetType()) + " "
                + List(Parameters.Select(parameter => Quote(parameter.Name) + " " + Quote(ValueText(parameter.Value))));
        }
    }
}
