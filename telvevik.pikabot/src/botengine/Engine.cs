/*
 * The engine that runs the bots of a response file through YahooBot. Start signs every bot in;
 * each event a bot reports that a condition can name, each change of a variable and each action
 * button becomes an evaluation pass over the triggers that are on. A trigger fires when all its
 * conditions hold; its effects then run in order, each after its delay counted from the one
 * before. The engine's work and the events it raises happen on the invoker's thread, from which
 * it is called too: the bots' events and the ends of delays are handed over with BeginInvoke,
 * never Invoke, as a bot may raise an event while it holds its lock.
 *
 * A bot signs in through its own primary server when it has one, else through the one Start is
 * given; when that can't be reached, through its own secondary server, else the one Start is
 * given. A bot joins a room by a Room effect, e.g. of a trigger on its "Signed in" event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using telvevik.pikabot.botengine.variables;

namespace telvevik.pikabot.botengine
{
    public sealed class Engine
    {
        public enum EngineStateType
        {
            Stopped,
            Running,
            Paused
        }

        public delegate void StateChangedEventHandler(Engine sender, EngineStateType state);
        public delegate void MessageEventHandler(object sender, string message);

        public event StateChangedEventHandler StateChanged;
        /// <summary>
        /// A line for each event a bot reports and each effect run.
        /// </summary>
        public event MessageEventHandler Log;
        public event MessageEventHandler ErrorMessage;
        /// <summary>
        /// A bot needs the code on a captcha image to join a room: the code goes to its
        /// CaptchaCode, then PostCaptchaCode sends it; or the bot leaves the room.
        /// </summary>
        public event YahooBot.CaptchaEventHandler CaptchaRequired;

        private readonly ISynchronizeInvoke invoker;
        private EngineStateType state;
        private readonly List<Bot> bots = new List<Bot>();
        private readonly Dictionary<Trigger, bool> switchedOn = new Dictionary<Trigger, bool>();
        /// <summary>
        /// A Local variable has a value for each bot; the others one for all, kept under null.
        /// </summary>
        private readonly Dictionary<Tuple<Variable, Bot>, string> values = new Dictionary<Tuple<Variable, Bot>, string>();
        /// <summary>
        /// Effects whose delay ended while the engine was paused; they run when it resumes.
        /// </summary>
        private readonly List<Action> held = new List<Action>();
        /// <summary>
        /// Cancelled by Stop, so that nothing handed over during a run is done after it.
        /// </summary>
        private CancellationTokenSource run = new CancellationTokenSource();

        public Engine(ISynchronizeInvoke invoker)
        {
            this.invoker = invoker;
        }

        public EngineStateType EngineState
        {
            get { return state; }
        }

        internal ResponseInfo Info { get; private set; }

        internal IEnumerable<Bot> Bots
        {
            get { return bots; }
        }

        /// <summary>
        /// Every bot gets its YahooBot (Bot.Client) and signs in; the triggers start as they are
        /// declared on or off, and the variables with their default values.
        /// </summary>
        public void Start(ResponseInfo info, string primaryServer, string secondaryServer)
        {
            if (state != EngineStateType.Stopped)
            {
                return;
            }
            Info = info;
            run = new CancellationTokenSource();
            switchedOn.Clear();
            values.Clear();
            foreach (Bot bot in info.Bots)
            {
                bot.Client = new YahooBot(bot.Username, bot.Password, bot.PrimaryServer.Length > 0 ? bot.PrimaryServer : primaryServer);
                Listen(bot, bot.Client, bot.SecondaryServer.Length > 0 ? bot.SecondaryServer : secondaryServer);
                bots.Add(bot);
            }
            SetState(EngineStateType.Running);
            bots.ForEach(bot => bot.Client.SignIn());
        }

        public void Pause()
        {
            if (state == EngineStateType.Running)
            {
                SetState(EngineStateType.Paused);
            }
        }

        public void Resume()
        {
            if (state == EngineStateType.Paused)
            {
                SetState(EngineStateType.Running);
                List<Action> due = new List<Action>(held);
                held.Clear();
                due.ForEach(step => step());
            }
        }

        public void Stop()
        {
            if (state == EngineStateType.Stopped)
            {
                return;
            }
            run.Cancel();
            held.Clear();
            foreach (Bot bot in bots)
            {
                bot.Client.SignOut();
                bot.Client = null;
            }
            bots.Clear();
            SetState(EngineStateType.Stopped);
        }

        /// <summary>
        /// index is the button's number, 1 to 5. Button n works the n-th variable marked for a
        /// button: a Boolean turns over, an Integer or a Number counts one up, a Text keeps its
        /// value; each is a change all the same. A press while the engine is not running is refused.
        /// </summary>
        public void ActionButtonClick(int index)
        {
            if (state != EngineStateType.Running)
            {
                return;
            }
            Variable variable = Info.Variables.Cast<Variable>().Where(v => v.PushButton).ElementAtOrDefault(index - 1);
            if (variable == null)
            {
                Raise(Log, "No variable is worked by action button " + index);
                return;
            }
            Do(variable.Name, delegate
            {
                string value = GetValue(variable, null);
                if (variable.Type == Variable.VariableType.Boolean)
                {
                    value = (!bool.Parse(value)).ToString();
                }
                else if (variable.Type != Variable.VariableType.Text)
                {
                    value = Sum(value, 1);
                }
                SetValue(new EngineContext(this, null, null, null, null), variable, value, true);
            });
        }

        private void Listen(Bot bot, YahooBot client, string secondaryServer)
        {
            client.SignedIn += sender => Report(bot, sender, "Signed in", sender.Username, "signed in");
            client.SignedOut += sender => Report(bot, sender, null, null, "signed out");
            client.JoinedRoom += (sender, room, message) => Report(bot, sender, null, null, "joined " + room);
            client.LeftRoom += (sender, room) => Report(bot, sender, null, null, "left " + room);
            client.UserEnteredRoom += (sender, user) => Report(bot, sender, "User joins", user.Username, user.Username + " enters the room");
            client.UserExitedRoom += (sender, user) => Report(bot, sender, "User leaves", user.Username, user.Username + " leaves the room");
            client.ChatMessageReceived += (sender, user, nickname, raw, message, type, outgoing) => Report(bot, sender, "Chat message", message, user + " says " + message);
            client.PrivateMessageReceived += (sender, user, raw, message, outgoing) => Report(bot, sender, "Private message", message, user + " sends " + message);
            client.CaptchaImageReady += (sender, imageLocation, captchaUrl) => Post(delegate
            {
                Raise(Log, bot.Name + ": needs the code on a captcha image");
                if (CaptchaRequired != null)
                {
                    CaptchaRequired(sender, imageLocation, captchaUrl);
                }
            });
            client.Error += (sender, e) => Post(delegate
            {
                Raise(ErrorMessage, bot.Name + ": " + e.Type);
                if (e.Type == BotErrorEventArgs.ErrorType.ConnectionFailed && !string.IsNullOrEmpty(secondaryServer) && sender.Server != secondaryServer)
                {
                    sender.Server = secondaryServer;
                    sender.SignIn();
                }
            });
        }

        /// <summary>
        /// Called on the bot's thread, so that the pass gets what the bot's system variables read
        /// at the event. kind is null for an event no condition names: it is only logged.
        /// </summary>
        private void Report(Bot bot, YahooBot client, string kind, string text, string line)
        {
            EngineContext context = new EngineContext(this, bot, client, kind, text);
            Post(delegate
            {
                Raise(Log, bot.Name + ": " + line);
                if (kind != null)
                {
                    Evaluate(context);
                }
            });
        }

        private void Evaluate(EngineContext context)
        {
            if (state != EngineStateType.Running)
            {
                return;
            }
            foreach (Trigger trigger in Info.Triggers)
            {
                bool holds = false;
                if (IsOn(trigger) && trigger.ConStatements.Count > 0)
                {
                    Do(trigger.Name, () => holds = trigger.ConStatements.All(statement => statement.Condition.Holds(context)));
                }
                if (holds)
                {
                    RunEffects(trigger, context);
                }
            }
        }

        internal void RunEffects(Trigger trigger, EngineContext context)
        {
            RunEffects(trigger, trigger.EffStatements.ToList(), 0, context);
        }

        private void RunEffects(Trigger trigger, List<Trigger.EffectStatement> statements, int index, EngineContext context)
        {
            if (index == statements.Count)
            {
                return;
            }
            Trigger.EffectStatement statement = statements[index];
            Action step = delegate
            {
                Raise(Log, (context.Bot != null ? context.Bot.Name + ": " : string.Empty) + trigger.Name + " runs " + statement.Effect.Name);
                Do(statement.Effect.Name, () => statement.Effect.Run(context));
                RunEffects(trigger, statements, index + 1, context);
            };
            if (statement.Delay.Time > TimeSpan.Zero)
            {
                Task.Delay(statement.Delay.Time, run.Token).ContinueWith(delay => Post(delegate
                {
                    if (state == EngineStateType.Paused)
                    {
                        held.Add(step);
                    }
                    else
                    {
                        step();
                    }
                }), TaskContinuationOptions.OnlyOnRanToCompletion);
            }
            else
            {
                step();
            }
        }

        internal bool IsOn(Trigger trigger)
        {
            bool on;
            return switchedOn.TryGetValue(trigger, out on) ? on : trigger.Enabled;
        }

        internal void SwitchOn(Trigger trigger, bool on)
        {
            switchedOn[trigger] = on;
        }

        internal string GetValue(Variable variable, Bot bot)
        {
            string value;
            return values.TryGetValue(Key(variable, bot), out value) ? value : Convert.ToString(variable.DefaultValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value is written as the variable's type writes it (FormatException when it is not
        /// of that type). A change, or any setting when always, is a pass of its own.
        /// </summary>
        internal void SetValue(EngineContext context, Variable variable, string value, bool always)
        {
            string old = GetValue(variable, context.Bot);
            switch (variable.Type)
            {
                case Variable.VariableType.Integer:
                    value = long.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    break;
                case Variable.VariableType.Number:
                    value = double.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    break;
                case Variable.VariableType.Boolean:
                    value = bool.Parse(value).ToString();
                    break;
            }
            values[Key(variable, context.Bot)] = value;
            if (always || value != old)
            {
                Post(() => Evaluate(context.Changed(variable, old, value)));
            }
        }

        internal static string Sum(string value, double amount)
        {
            return (double.Parse(value, CultureInfo.InvariantCulture) + amount).ToString(CultureInfo.InvariantCulture);
        }

        private static Tuple<Variable, Bot> Key(Variable variable, Bot bot)
        {
            return Tuple.Create(variable, variable.Scope == Variable.VariableScope.Local ? bot : null);
        }

        /// <summary>
        /// Does action on the invoker's thread, unless the engine has stopped by then.
        /// </summary>
        internal void Post(Action action)
        {
            CancellationToken token = run.Token;
            if (!token.IsCancellationRequested)
            {
                invoker.BeginInvoke((Action)delegate
                {
                    if (!token.IsCancellationRequested)
                    {
                        action();
                    }
                }, null);
            }
        }

        /// <summary>
        /// What fails is reported as an error of what, the response it belongs to.
        /// </summary>
        internal void Do(string what, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Fail(what, e);
            }
        }

        internal void Fail(string what, Exception e)
        {
            Raise(ErrorMessage, what + ": " + e.Message);
        }

        private void SetState(EngineStateType value)
        {
            state = value;
            if (StateChanged != null)
            {
                StateChanged(this, value);
            }
        }

        private void Raise(MessageEventHandler handler, string message)
        {
            if (handler != null)
            {
                handler(this, message);
            }
        }
    }
}
