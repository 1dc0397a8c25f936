/*
 * One edition of a product: its name, its price (shown elsewhere, not kept) and the limits it
 * grants. Tag holds the first limit (the number of bots); editions compare by their limits, so a
 * trial that grants everything ranks with the largest edition.
 */
namespace telvevik.evaluation
{
    public class Edition
    {
        private readonly string name;
        public object Tag;
        private readonly int secondLimit;

        public Edition(string name, double price, int limit, int secondLimit)
        {
            this.name = name;
            this.Tag = limit;
            this.secondLimit = secondLimit;
        }

        private static int Compare(Edition a, Edition b)
        {
            int c = ((int)a.Tag).CompareTo((int)b.Tag);
            return c != 0 ? c : a.secondLimit.CompareTo(b.secondLimit);
        }

        public static bool operator <(Edition a, Edition b)
        {
            return Compare(a, b) < 0;
        }

        public static bool operator >(Edition a, Edition b)
        {
            return Compare(a, b) > 0;
        }

        public override string ToString()
        {
            return this.name;
        }
    }
}
