/*
 * Compiles the script of a response file (the Legacy and Client formats):
 *
 *   // the comment lines right above a statement are its comments
 *   Integer "Greeted" = "0" Global;                a variable: type, name, default value, scope,
 *   Boolean "Quiet" = "False" Local button;        and "button" when an action button works it
 *   bot "Bot 1" [ username "pika", password "secret", primary "", secondary "" ]
 *   botgroup "Greeters" [ "Bot 1" ]
 *   condition "Joins" = BotEvent [ "User joins" Contains "" ]        parameters: name operator value
 *   effect "Welcome" = Message [ "Say" "Hello!", "To" "" ]           parameters: name value
 *   trigger "Greet" = on [
 *       conditions [ "Joins" ]
 *       effects [ "Welcome" 2 ]                    an effect may be followed by its delay in seconds
 *   ]
 *
 * Keywords, type names, operators and scopes may be written in any case; names are exact. A quote
 * inside a string is written twice. Statements may come in any order: the names they use are
 * looked up once all are read. A parameter whose values are responses names one, or none with "".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using telvevik.pikabot.botengine.conditions;
using telvevik.pikabot.botengine.conditions.parameters;
using telvevik.pikabot.botengine.conditions.parameters.response;
using telvevik.pikabot.botengine.effects;
using telvevik.pikabot.botengine.effects.parameters.response;
using telvevik.pikabot.botengine.variables;

namespace telvevik.pikabot.botengine.ResponseFile
{
    /// <summary>
    /// Compiles response-file script text into a private ResponseInfo and copies it into the
    /// caller's collections only after the whole text has compiled. Next and Read turn the text
    /// into tokens, and they collect the comment lines that come before each token. Statement picks
    /// a handler by the current word, and each handler reads its statement through Take, Accept,
    /// List and Names. Bots, bot groups, variables and triggers are created at once. Conditions and
    /// effects are queued in build, and name lookups are queued in link, so a statement may name a
    /// response written later in the text. Any error is thrown as a ScriptException and ends
    /// compilation at the first fault.
    /// </summary>
    internal sealed class ScriptCompiler
    {
        /// <summary>
        /// The three letters and '\0' are distinct from the symbol characters = [ ] , ; so Kind can
        /// hold either a token kind or the symbol itself.
        /// </summary>
        private const char WordToken = 'w';
        private const char StringToken = 's';
        private const char NumberToken = 'n';
        private const char EndToken = '\0';

        /// <summary>
        /// Kind is one of the token kinds above or the symbol itself: = [ ] , ;
        /// </summary>
        private sealed class Token
        {
            /// <summary>
            /// Each Token holds where it starts (Line and Column), so later lookups in build and
            /// link can report errors at the name as written.
            /// </summary>
            public char Kind;
            /// <summary>
            /// For a string this is the text without its quotes, with each doubled quote turned
            /// back into one; for other tokens it is the exact source text.
            /// </summary>
            public string Value;
            public int Line;
            public int Column;
        }

        private sealed class Argument
        {
            public Token Name;
            /// <summary>
            /// Only condition parameters use Operator; effect arguments leave it at its default.
            /// </summary>
            public ConditionOperatorType Operator;
            public Token Value;
        }

        private sealed class ScriptException : Exception
        {
            /// <summary>
            /// The error is carried in the exception, so any depth of parsing can abort at once and
            /// Compile returns it.
            /// </summary>
            public CompileError Error;
        }

        private readonly string text;
        /// <summary>
        /// Index of the next character not yet turned into a token.
        /// </summary>
        private int position;
        /// <summary>
        /// Line and lineStart hold for the text up to located, which follows position.
        /// </summary>
        private int located;
        /// <summary>
        /// Line counts from 1 and lineStart is the index where the current line begins, so a
        /// token's column is position - lineStart + 1.
        /// </summary>
        private int line = 1;
        private int lineStart;
        /// <summary>
        /// The current token, the one each parsing method looks at; it is null only before the
        /// first Next.
        /// </summary>
        private Token token;
        /// <summary>
        /// The comment lines directly above the current token, without their // and one leading
        /// space.
        /// </summary>
        private readonly List<string> comments = new List<string>();
        /// <summary>
        /// Responses are built here rather than in the caller's ResponseInfo, so a failed compile
        /// leaves the caller's collections untouched.
        /// </summary>
        private readonly ResponseInfo read = new ResponseInfo();
        /// <summary>
        /// Pairs of kind and name, so two responses of the same kind can't share a name, while a
        /// condition and an effect may both be named "X".
        /// </summary>
        private readonly HashSet<Tuple<ResponseType, string>> names = new HashSet<Tuple<ResponseType, string>>();
        /// <summary>
        /// Conditions and effects are made once every response their parameters can choose is
        /// read, and the names in bot groups and triggers are looked up once everything is made.
        /// </summary>
        private readonly List<Action> build = new List<Action>();
        /// <summary>
        /// Runs after every build step, so that conditions and effects exist when triggers look
        /// them up.
        /// </summary>
        private readonly List<Action> link = new List<Action>();

        private ScriptCompiler(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Fills info's collections in place, and only when the whole text compiled; otherwise
        /// returns the first error found. A leading byte-order mark is skipped.
        /// </summary>
        public static CompileError Compile(string text, ResponseInfo info, ISynchronizeInvoke invoker)
        {
            ScriptCompiler compiler = new ScriptCompiler(text.Length > 0 && text[0] == '\uFEFF' ? text.Substring(1) : text);
            try
            {
                // Reads the first token before the loop, because every parsing method works on the
                // current token.
                compiler.Next();
                while (compiler.token.Kind != EndToken)
                {
                    compiler.Statement();
                }
                // Both queues run in the order the statements appeared, and the first failing
                // lookup throws and ends compilation.
                compiler.build.ForEach(step => step());
                compiler.link.ForEach(step => step());
            }
            catch (ScriptException e)
            {
                return e.Error;
            }
            // This line is reached only when no error was thrown, so info is either filled
            // completely or not changed at all.
            Responses.Fill(info.All, compiler.read, info, invoker);
            return null;
        }

        private void Statement()
        {
            // The comments must be captured before any Next, because Next clears them and gathers
            // those of the following token.
            string comment = string.Join(Response.NewLine, comments);
            Variable.VariableType type;
            if (IsWord("bot"))
            {
                BotStatement(comment);
            }
            else if (IsWord("botgroup"))
            {
                BotGroupStatement(comment);
            }
            else if (IsWord("condition"))
            {
                ConditionStatement(comment);
            }
            else if (IsWord("effect"))
            {
                EffectStatement(comment);
            }
            else if (IsWord("trigger"))
            {
                TriggerStatement(comment);
            }
            else if (token.Kind == WordToken && Enum.TryParse(token.Value, true, out type))
            {
                VariableStatement(type, comment);
            }
            else
            {
                throw Error(token, "expected a statement but found " + Describe(token));
            }
        }

        private void VariableStatement(Variable.VariableType type, string comment)
        {
            Next();
            // Name also registers the name as taken, so a later variable with the same name fails
            // at its own name token.
            Variable variable = new Variable(Name(ResponseType.Variable).Value, read);
            variable.Comments = comment;
            variable.Type = type;
            Take('=', "=");
            variable.DefaultValue = Take(StringToken, "a value").Value;
            Token scopeName = Take(WordToken, "a scope");
            Variable.VariableScope scope;
            if (!Enum.TryParse(scopeName.Value, true, out scope))
            {
                throw Error(scopeName, "unknown scope " + Describe(scopeName));
            }
            variable.Scope = scope;
            // "button" is optional, so anything other than "button" or ";" fails at the Take below
            // with the message "expected ;".
            if (IsWord("button"))
            {
                variable.PushButton = true;
                Next();
            }
            Take(';', ";");
            read.Variables.Add(variable);
        }

        private void BotStatement(string comment)
        {
            Next();
            Bot bot = new Bot(Name(ResponseType.Bot).Value, read);
            bot.Comments = comment;
            // Settings may come in any order and case; a repeated key keeps its last value, and a
            // key that is missing keeps the value Bot was constructed with.
            List(delegate
            {
                Token key = Take(WordToken, "a bot setting");
                string value = Take(StringToken, "a value").Value;
                switch (key.Value.ToLowerInvariant())
                {
                    case "username":
                        bot.Username = value;
                        break;
                    case "password":
                        bot.Password = value;
                        break;
                    case "primary":
                        bot.PrimaryServer = value;
                        break;
                    case "secondary":
                        bot.SecondaryServer = value;
                        break;
                    default:
                        throw Error(key, "unknown bot setting " + Describe(key));
                }
            });
            read.Bots.Add(bot);
        }

        private void BotGroupStatement(string comment)
        {
            Next();
            BotGroup group = new BotGroup(Name(ResponseType.BotGroup).Value, read);
            group.Comments = comment;
            List<Token> members = Names("a bot's name");
            read.BotGroups.Add(group);
            // The members are looked up only in link, once all bots are read, so a group may name
            // a bot defined further down.
            link.Add(delegate
            {
                foreach (Token member in members)
                {
                    group.SelectBot((Bot)Find(read.Bots, member, "bot"));
                }
            });
        }

        private void ConditionStatement(string comment)
        {
            Next();
            Token name = Name(ResponseType.Condition);
            Take('=', "=");
            // The type name is resolved right away, so an unknown type fails at its own token
            // before the parameter list is read.
            Type type = TypeName(typeof(Condition), "condition type");
            List<Argument> arguments = new List<Argument>();
            List(delegate
            {
                Argument argument = new Argument();
                argument.Name = Take(StringToken, "a parameter's name");
                Token operatorName = Take(WordToken, "an operator");
                if (!Enum.TryParse(operatorName.Value, true, out argument.Operator))
                {
                    throw Error(operatorName, "unknown operator " + Describe(operatorName));
                }
                argument.Value = Take(StringToken, "a value");
                arguments.Add(argument);
            });
            // The condition is created only in build, because its parameters may choose among
            // variables, triggers or bot groups that have not been read yet.
            build.Add(delegate
            {
                Condition condition = (Condition)Activator.CreateInstance(type, name.Value, read);
                condition.Comments = comment;
                // Arguments are matched to parameters by position, not by name: argument i
                // overwrites the Name of parameter i. Parameters beyond the last argument keep
                // their constructed settings.
                Apply(condition.Parameters.Count, arguments, delegate(int i, Argument argument)
                {
                    ConditionParameter parameter = (ConditionParameter)condition.Parameters[i];
                    parameter.Name = argument.Name.Value;
                    parameter.conditionOperator = argument.Operator;
                    parameter.Value = Value(parameter, parameter.Values, argument.Value);
                });
                read.Conditions.Add(condition);
            });
        }

        private void EffectStatement(string comment)
        {
            Next();
            Token name = Name(ResponseType.Effect);
            Take('=', "=");
            Type type = TypeName(typeof(Effect), "effect type");
            List<Argument> arguments = new List<Argument>();
            List(delegate
            {
                Argument argument = new Argument();
                argument.Name = Take(StringToken, "a parameter's name");
                argument.Value = Take(StringToken, "a value");
                arguments.Add(argument);
            });
            // Queued for the same reason as conditions, and the queue keeps the statements in
            // their textual order.
            build.Add(delegate
            {
                Effect effect = (Effect)Activator.CreateInstance(type, name.Value, read);
                effect.Comments = comment;
                Apply(effect.Parameters.Count, arguments, delegate(int i, Argument argument)
                {
                    EffectParameter parameter = effect.Parameters[i];
                    parameter.Name = argument.Name.Value;
                    parameter.Value = Value(parameter, parameter.Values, argument.Value);
                });
                read.Effects.Add(effect);
            });
        }

        private void TriggerStatement(string comment)
        {
            Next();
            Trigger trigger = new Trigger(Name(ResponseType.Trigger).Value, read);
            trigger.Comments = comment;
            Take('=', "=");
            // Only "off" changes Enabled; after "on" the trigger keeps the value set by its
            // constructor.
            if (IsWord("off"))
            {
                trigger.Enabled = false;
            }
            else if (!IsWord("on"))
            {
                throw Error(token, "expected on or off but found " + Describe(token));
            }
            // Consumes the on or off word, which the checks above only looked at.
            Next();
            Take('[', "[");
            Keyword("conditions");
            List<Token> conditionNames = Names("a condition's name");
            Keyword("effects");
            List<Token> effectNames = new List<Token>();
            // Delays are kept in step with effectNames, so delays[i] belongs to effectNames[i]; an
            // effect written without a number gets 0 seconds.
            List<double> delays = new List<double>();
            List(delegate
            {
                effectNames.Add(Take(StringToken, "an effect's name"));
                double seconds = 0;
                if (token.Kind == NumberToken)
                {
                    // The check against TimeSpan.MaxValue keeps TimeSpan.FromSeconds from
                    // overflowing later. NumberStyles.AllowDecimalPoint accepts "2" and "1.5", but
                    // "1.2.3", which Read also turns into a number token, fails here.
                    if (!double.TryParse(token.Value, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out seconds) || seconds >= TimeSpan.MaxValue.TotalSeconds)
                    {
                        throw Error(token, Describe(token) + " is not a delay in seconds");
                    }
                    Next();
                }
                delays.Add(seconds);
            });
            Take(']', "]");
            read.Triggers.Add(trigger);
            // Conditions and effects exist only after build, so the names in the trigger are
            // resolved in link.
            link.Add(delegate
            {
                foreach (Token conditionName in conditionNames)
                {
                    trigger.ConStatements.Add(new Trigger.ConditionStatement((Condition)Find(read.Conditions, conditionName, "condition")));
                }
                for (int i = 0; i < effectNames.Count; i++)
                {
                    trigger.EffStatements.Add(new Trigger.EffectStatement((Effect)Find(read.Effects, effectNames[i], "effect"), new Trigger.EffectStatement.DelayValue(TimeSpan.FromSeconds(delays[i]))));
                }
            });
        }

        /// <summary>
        /// Names are unique among the responses of one kind.
        /// </summary>
        private Token Name(ResponseType kind)
        {
            // Token positions make the duplicate error point at the second use of the name, not
            // the first.
            Token name = Take(StringToken, "a name");
            if (name.Value.Length == 0)
            {
                throw Error(name, "a name can't be empty");
            }
            if (!names.Add(Tuple.Create(kind, name.Value)))
            {
                throw Error(name, "there is already a " + kind.ToString().ToLowerInvariant() + " named " + Describe(name));
            }
            return name;
        }

        private Type TypeName(Type root, string what)
        {
            Token name = Take(WordToken, "a " + what);
            // FindType is called with Condition or Effect as the root type; a null result becomes
            // an error at the type's token.
            Type type = FriendlyNameManager.FindType(root, name.Value, true);
            if (type == null)
            {
                throw Error(name, "unknown " + what + " " + Describe(name));
            }
            return type;
        }

        private List<Token> Names(string what)
        {
            List<Token> list = new List<Token>();
            List(() => list.Add(Take(StringToken, what)));
            return list;
        }

        /// <summary>
        /// Too many arguments is an error reported at the first extra argument's name. For example,
        /// three arguments for a type with two parameters fail at the third. Fewer arguments than
        /// parameters is accepted.
        /// </summary>
        private static void Apply(int count, List<Argument> arguments, Action<int, Argument> set)
        {
            if (arguments.Count > count)
            {
                throw Error(arguments[count].Name, "too many parameters: this type has " + count);
            }
            for (int i = 0; i < arguments.Count; i++)
            {
                set(i, arguments[i]);
            }
        }

        /// <summary>
        /// A parameter whose values are responses takes the one with this name; any other takes
        /// the text.
        /// </summary>
        private static object Value(object parameter, List<object> values, Token value)
        {
            // Only these six parameter classes take a response; every other parameter gets the
            // string from the script unchanged.
            if (!(parameter is BotGroupConditionParameter || parameter is VariableConditionParameter || parameter is TriggerConditionParameter
                || parameter is BotGroupEffectParameter || parameter is VariableEffectParameter || parameter is TriggerEffectParameter))
            {
                return value.Value;
            }
            // An empty string selects no response and sets the value to null.
            if (value.Value.Length == 0)
            {
                return null;
            }
            // The match is exact and case-sensitive, and the first response in Values with that
            // name is taken.
            foreach (object response in values)
            {
                if (((Response)response).Name == value.Value)
                {
                    return response;
                }
            }
            throw Error(value, Describe(value) + " is not one of this parameter's choices");
        }

        /// <summary>
        /// A plain linear search that compares names exactly; Name has already made names unique
        /// within each kind.
        /// </summary>
        private static Response Find(Responses responses, Token name, string kind)
        {
            foreach (Response response in responses)
            {
                if (response.Name == name.Value)
                {
                    return response;
                }
            }
            throw Error(name, "there is no " + kind + " named " + Describe(name));
        }

        /// <summary>
        /// Parses "[ item, item ]" or an empty "[ ]". A trailing comma is an error, because item()
        /// then finds the closing bracket instead of an item.
        /// </summary>
        private void List(Action item)
        {
            Take('[', "[");
            if (token.Kind != ']')
            {
                item();
                while (Accept(','))
                {
                    item();
                }
            }
            // After an item, anything other than a comma or a bracket fails here, which is why the
            // message offers both.
            Take(']', ", or ]");
        }

        /// <summary>
        /// Returns the token it checked and moves to the next one, so callers can keep it for its
        /// value and position.
        /// </summary>
        private Token Take(char kind, string what)
        {
            if (token.Kind != kind)
            {
                throw Error(token, "expected " + what + " but found " + Describe(token));
            }
            Token taken = token;
            Next();
            return taken;
        }

        /// <summary>
        /// The optional form of Take, used where a separator may or may not follow.
        /// </summary>
        private bool Accept(char kind)
        {
            if (token.Kind != kind)
            {
                return false;
            }
            Next();
            return true;
        }

        private void Keyword(string word)
        {
            if (!IsWord(word))
            {
                throw Error(token, "expected " + word + " but found " + Describe(token));
            }
            Next();
        }

        private bool IsWord(string word)
        {
            return token.Kind == WordToken && string.Equals(token.Value, word, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Moves to the next token, keeping the comment lines right above it: a blank line parts
        /// comments from what follows, and a comment after code on the same line is nobody's.
        /// </summary>
        private void Next()
        {
            comments.Clear();
            int newlines = 0;
            // Skips whitespace and // comments together, so any mix of blank lines and comment
            // lines before a token is consumed in one pass.
            while (position < text.Length && (char.IsWhiteSpace(text[position]) || string.CompareOrdinal(text, position, "//", 0, 2) == 0))
            {
                if (char.IsWhiteSpace(text[position]))
                {
                    if (text[position] == '\n')
                    {
                        newlines++;
                    }
                    position++;
                    continue;
                }
                int end = text.IndexOf('\n', position);
                if (end == -1)
                {
                    end = text.Length;
                }
                // Two or more newlines since the last comment mean a blank line came in between,
                // so the comments above it belong to no token. In "// a", blank line, "// b",
                // "condition", only "b" is kept.
                if (newlines > 1)
                {
                    comments.Clear();
                }
                // With no newline before it, the comment follows code on the same line and is
                // skipped. The exception is the very start of the text, where token is still null.
                if (newlines > 0 || token == null)
                {
                    string comment = text.Substring(position + 2, end - position - 2).TrimEnd('\r');
                    comments.Add(comment.StartsWith(" ", StringComparison.Ordinal) ? comment.Substring(1) : comment);
                }
                // position stops at the comment's '\n', not after it, so the loop counts that
                // newline like any other.
                newlines = 0;
                position = end;
            }
            // A blank line between the last comment and the token also separates them from the
            // token.
            if (newlines > 1)
            {
                comments.Clear();
            }
            token = Read();
        }

        private Token Read()
        {
            // Line counting catches up from located to position. It runs only here, so each
            // character is scanned once, including newlines inside strings and comments.
            for (; located < position; located++)
            {
                if (text[located] == '\n')
                {
                    line++;
                    lineStart = located + 1;
                }
            }
            Token read = new Token();
            read.Line = line;
            read.Column = position - lineStart + 1;
            if (position == text.Length)
            {
                read.Kind = EndToken;
                return read;
            }
            int start = position;
            char c = text[position];
            if (c == '"')
            {
                StringBuilder value = new StringBuilder();
                position++;
                while (true)
                {
                    // A doubled quote is an escaped quote: the loop appends the text up to each
                    // quote and continues only when another quote follows at once. So "say ""hi"""
                    // reads as say "hi".
                    int quote = text.IndexOf('"', position);
                    if (quote == -1)
                    {
                        throw Error(read, "the string has no closing quote");
                    }
                    value.Append(text, position, quote - position);
                    position = quote + 1;
                    // A quote as the last character of the text closes the string.
                    if (position == text.Length || text[position] != '"')
                    {
                        break;
                    }
                    value.Append('"');
                    position++;
                }
                read.Kind = StringToken;
                read.Value = value.ToString();
                return read;
            }
            if (char.IsLetter(c) || c == '_')
            {
                read.Kind = WordToken;
                // Words are letters, digits and underscores, starting with a letter or underscore,
                // so keywords, type names, operators and scopes all read the same way.
                while (position < text.Length && (char.IsLetterOrDigit(text[position]) || text[position] == '_'))
                {
                    position++;
                }
            }
            else if (char.IsDigit(c))
            {
                read.Kind = NumberToken;
                // Dots are taken without checking, so a malformed number becomes one token and
                // fails when it is parsed as a delay.
                while (position < text.Length && (char.IsDigit(text[position]) || text[position] == '.'))
                {
                    position++;
                }
            }
            else if ("=[],;".IndexOf(c) != -1)
            {
                read.Kind = c;
                position++;
            }
            else
            {
                // Kind and Value are set before throwing, so Describe can quote the character in
                // the message.
                read.Kind = c;
                read.Value = c.ToString();
                throw Error(read, "unexpected character " + Describe(read));
            }
            read.Value = text.Substring(start, position - start);
            return read;
        }

        private static string Describe(Token token)
        {
            if (token.Kind == EndToken)
            {
                return "the end of the script";
            }
            // Strings are shown quoted as the script writes them, and other tokens in single
            // quotes, so an empty string shows as "".
            return token.Kind == StringToken ? Response.Quote(token.Value) : "'" + token.Value + "'";
        }

        /// <summary>
        /// Error returns the exception instead of throwing it, so callers write "throw Error(...)"
        /// and the C# compiler sees that those paths end.
        /// </summary>
        private static ScriptException Error(Token at, string description)
        {
            ScriptException exception = new ScriptException();
            exception.Error = new CompileError(description, at.Line, at.Column);
            return exception;
        }
    }
}
