/*
 * A trigger: when all its conditions hold, its effects run one after another, each after its
 * delay. Enabled is whether it starts switched on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using telvevik.pikabot.botengine.conditions;
using telvevik.pikabot.botengine.effects;

namespace telvevik.pikabot.botengine
{
    public sealed class Trigger : Response
    {
        public Trigger(string name, ResponseInfo info) : base(name, info)
        {
            Enabled = true;
            ConStatements = new List<ConditionStatement>();
            EffStatements = new List<EffectStatement>();
        }

        public bool Enabled { get; set; }
        public List<ConditionStatement> ConStatements { get; private set; }
        public List<EffectStatement> EffStatements { get; private set; }

        internal override void CopyTo(Response copy)
        {
            Trigger trigger = (Trigger)copy;
            trigger.Enabled = Enabled;
            trigger.ConStatements.AddRange(ConStatements.Select(statement => new ConditionStatement(statement.Condition)));
            trigger.EffStatements.AddRange(EffStatements.Select(statement => new EffectStatement(statement.Effect, statement.Delay)));
        }

        internal override string Statement()
        {
            return "trigger " + Quote(Name) + " = " + (Enabled ? "on" : "off") + " [" + NewLine
                + "    conditions " + List(ConStatements.Select(statement => Quote(statement.Condition.Name))) + NewLine
                + "    effects " + List(EffStatements.Select(statement => Quote(statement.Effect.Name) + (statement.Delay.Time > TimeSpan.Zero ? " " + statement.Delay : string.Empty))) + NewLine
                + "]";
        }

        /// <summary>
        /// Holds its condition by reference, so that changing a condition's type can put the new
        /// object in its place.
        /// </summary>
        public sealed class ConditionStatement
        {
            public ConditionStatement(Condition condition)
            {
                Condition = condition;
            }

            public Condition Condition { get; set; }
        }

        public sealed class EffectStatement
        {
            public EffectStatement(Effect effect, DelayValue delay)
            {
                Effect = effect;
                Delay = delay;
            }

            public Effect Effect { get; set; }
            public DelayValue Delay { get; set; }

            /// <summary>
            /// The wait before the effect runs; shown, and written in the script, as seconds.
            /// </summary>
            public sealed class DelayValue
            {
                public DelayValue(TimeSpan time)
                {
                    Time = time;
                }

                public TimeSpan Time { get; private set; }

                public override string ToString()
                {
                    return Time.TotalSeconds.ToString("0.###", CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
