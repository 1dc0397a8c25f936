/*
 * A user in the bot's chat room: the Yahoo id and the nickname shown in the room.
 */
namespace telvevik.pikabot
{
	public class RoomUser
	{
		public string Username, Nickname;

		public RoomUser(string username, string nickname)
		{
			Username = username;
			Nickname = nickname;
		}
	}
}
