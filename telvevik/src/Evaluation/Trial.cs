/*
 * A trial of a given number of days, counted from the first run, which is kept in the current
 * user's registry under the product's name. The trial grants its own edition. It is over once more
 * days than allowed have passed, or when the clock reads before the product's release date.
 */
using System;
using System.Globalization;
using telvevik.evaluation;

namespace telvevik.Evaluation
{
    public class Trial
    {
        private const string FirstRunValue = "FirstRun";

        internal readonly int Days;
        internal readonly string Name;
        private readonly DateTime ReleaseDate;
        public Edition CurrentEdition;

        public Trial(Edition[] editions, int days, string name, DateTime releaseDate, Edition trialEdition)
        {
            this.Days = days;
            this.Name = name;
            this.ReleaseDate = releaseDate;
            this.CurrentEdition = trialEdition;
        }

        /// <summary>
        /// The day of the first run; a first run records today.
        /// </summary>
        private DateTime FirstRun
        {
            get
            {
                string recorded = Registry.GetString(this.Name, FirstRunValue, string.Empty);
                DateTime day;
                if (!DateTime.TryParseExact(recorded, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
                {
                    day = DateTime.Today;
                    Registry.SetString(this.Name, FirstRunValue, day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                }
                return day;
            }
        }

        /// <summary>
        /// Days of the trial still to run; 0 or less once it is over.
        /// </summary>
        internal int DaysLeft
        {
            get
            {
                if (DateTime.Now < this.ReleaseDate)
                {
                    return 0;
                }
                return this.Days - (DateTime.Today - this.FirstRun).Days;
            }
        }
    }
}
