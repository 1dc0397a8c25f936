/*
 * Plain record of one chat line: who sent it, its text, whether it came in or went out, and which
 * kind of message it is.
 */
using System;

namespace telvevik.pikabot
{
	public class ChatMessage
	{
		public ChatMessage.MessageType Type;
		public ChatMessage.MessageDirection Direction;
		public string Message, Username;

		public ChatMessage(string username, string message, MessageDirection direction, MessageType type)
		{
			Username = username;
			Message = message;
			Direction = direction;
			Type = type;
		}

		public enum MessageDirection
		{
			Incoming,
			Outgoing
		}

		public enum MessageType
		{
			Emote,
			Think,
			Normal,
			Error,
			RoomWelcome,
			UserEntry
		}
	}
}
