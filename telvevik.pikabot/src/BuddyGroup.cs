/*
 * Holds a named group and its mutable buddy list, which PacketHandler adds to and removes from
 * alongside the bot's own flat buddy list.
 */
using System.Collections.Generic;

namespace telvevik.pikabot
{
	public class BuddyGroup
	{
		private string _Name;
        private List<Buddy> _Buddies;

		public BuddyGroup(string Name)
		{
			_Name = Name;
            _Buddies = new List<Buddy>();
		}

		public string Name
		{
			get { return _Name; }
		}

		public List<Buddy> Buddies
		{
			get { return _Buddies; }
		}

		public override string ToString()
		{
			return _Name;
		}
	}
}
