/*
 * One evaluation pass of the engine: what happened (a bot's event, a variable's change, an action
 * button), for which bot, and what the bot's system variables read then, so that effects run
 * after a delay still see the event that fired them. Expand puts values into a parameter's text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using telvevik.pikabot.botengine.functions;
using telvevik.pikabot.botengine.variables;
using telvevik.pikabot.botengine.variables.system;

namespace telvevik.pikabot.botengine
{
    internal sealed class EngineContext
    {
        private readonly YahooBot client;
        private readonly Dictionary<string, string> system;

        /// <summary>
        /// bot and client are null when no bot's event made the pass.
        /// </summary>
        public EngineContext(Engine engine, Bot bot, YahooBot client, string kind, string text)
        {
            Engine = engine;
            Bot = bot;
            this.client = client;
            Kind = kind;
            Text = text;
            system = SystemVariable.Read(client);
        }

        private EngineContext(EngineContext context, Variable variable, string oldValue, string newValue)
        {
            Engine = context.Engine;
            Bot = context.Bot;
            client = context.client;
            system = context.system;
            Variable = variable;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public Engine Engine { get; private set; }
        public Bot Bot { get; private set; }
        /// <summary>
        /// The bot's event as BotEventCondition names it, and its text: the message, or the user
        /// who joins or leaves, or the bot that signed in. Null for other passes.
        /// </summary>
        public string Kind { get; private set; }
        public string Text { get; private set; }
        public Variable Variable { get; private set; }
        public string OldValue { get; private set; }
        public string NewValue { get; private set; }

        /// <summary>
        /// The pass of a variable's change made in this one.
        /// </summary>
        public EngineContext Changed(Variable variable, string oldValue, string newValue)
        {
            return new EngineContext(this, variable, oldValue, newValue);
        }

        public bool Changes(object variable)
        {
            return Variable != null && Variable == variable;
        }

        /// <summary>
        /// The bots an effect acts on: the pass's own, or every bot signed in when it has none.
        /// </summary>
        public IEnumerable<YahooBot> Clients
        {
            get { return client != null ? new YahooBot[] { client } : Engine.Bots.Select(bot => bot.Client).Where(c => c.IsSignedIn); }
        }

        /// <summary>
        /// %Name% is the value of the user variable of that name, else of the system variable of
        /// that friendly name; $Name(arguments) calls the function of that friendly name, the
        /// arguments cut at the commas outside parentheses (the last takes the rest), trimmed and
        /// expanded in turn. Anything else, an unknown name too, stays as it is written.
        /// </summary>
        public string Expand(string text)
        {
            StringBuilder expanded = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                int end = 0;
                string value = text[i] == '%' ? ValueOf(text, i, out end) : text[i] == '$' ? Call(text, i, out end) : null;
                if (value == null)
                {
                    expanded.Append(text[i]);
                    i++;
                }
                else
                {
                    expanded.Append(value);
                    i = end;
                }
            }
            return expanded.ToString();
        }

        private string ValueOf(string text, int start, out int end)
        {
            end = text.IndexOf('%', start + 1) + 1;
            if (end == 0)
            {
                return null;
            }
            string name = text.Substring(start + 1, end - start - 2);
            Variable variable = Engine.Info.Variables.Cast<Variable>().FirstOrDefault(v => v.Name == name);
            if (variable != null)
            {
                return Engine.GetValue(variable, Bot);
            }
            string value;
            return system.TryGetValue(name, out value) ? value : null;
        }

        private string Call(string text, int start, out int end)
        {
            end = start + 1;
            while (end < text.Length && char.IsLetterOrDigit(text[end]))
            {
                end++;
            }
            Type type = FriendlyNameManager.FindType(typeof(Function), text.Substring(start + 1, end - start - 1), true);
            if (type == null || end == text.Length || text[end] != '(')
            {
                return null;
            }
            Function function = (Function)Activator.CreateInstance(type);
            List<string> arguments = new List<string>();
            int from = end + 1;
            int depth = 0;
            for (end = from; end < text.Length; end++)
            {
                char c = text[end];
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')' && depth > 0)
                {
                    depth--;
                }
                else if (depth == 0 && (c == ')' || (c == ',' && arguments.Count < function.ArgumentCount - 1)))
                {
                    arguments.Add(Expand(text.Substring(from, end - from).Trim()));
                    from = end + 1;
                    if (c == ')')
                    {
                        end++;
                        return function.Invoke(arguments.ToArray());
                    }
                }
            }
            return null;
        }
    }
}
