/*
 * Plain record of one private message: the bot it belongs to, the other user, the text and whether
 * it came in or went out.
 */
namespace telvevik.pikabot
{
	public class PrivateMessage
	{
		public PrivateMessage.MessageDirection Direction;
		public string Message, BotID, Username;

		public PrivateMessage(string botID, string username, string message, MessageDirection direction)
		{
			BotID = botID;
			Username = username;
			Message = message;
			Direction = direction;
		}

		public enum MessageDirection
		{
			Incoming,
			Outgoing
		}
	}
}
