/*
 * Holds a contact's name and group, both fixed at construction, plus a settable status that the
 * constructor starts as not logged in.
 */
namespace telvevik.pikabot
{
    public class Buddy
    {
        private string _Name;
        private BuddyGroup _Group;
        public UserStatus Status { get; set; }

        public Buddy(string Name, BuddyGroup Group)
        {
            this._Name = Name;
            this._Group = Group;
            this.Status = new UserStatus(UserStatus.StatusType.NotLoggedIn);
        }

        public string Name
        {
            get { return this._Name; }
        }

        public BuddyGroup Group
        {
            get { return this._Group; }
        }
    }
}
