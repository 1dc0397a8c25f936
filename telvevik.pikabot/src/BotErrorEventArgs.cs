/*
 * What went wrong for a bot, with the user it concerns when there is one (e.g. the receiver of a
 * private message that failed).
 */
using System;

namespace telvevik.pikabot
{
	public class BotErrorEventArgs : EventArgs
	{
		public ErrorType Type;
		public string User;

		public BotErrorEventArgs(ErrorType type) : this(type, "")
		{ }

		public BotErrorEventArgs(ErrorType type, string user)
		{
			Type = type;
			User = user;
		}

		public enum ErrorType
		{
			PMFailed,
			IdleSignedOut,
			SingInErrorWrongUserNameOrPassword,
			SignInErrorDuringTokenFetch,
			SignInErrorSecurityLockPhase1,
			SignInErrorSecurityLockPhase2,
			SignInErrorUsernameDoesNotExist,
			SignInErrorOtherLock,
			SignInErrorMissingFields,
			SignInErrorUnknown,
			RoomIsFull,
			// The chat server could not be reached, or it closed the connection.
			ConnectionFailed,
			ConnectionLost,
			// A packet could not be handled (e.g. the login web pages could not be fetched).
			PacketError,
			// The captcha page, its image or the code could not be fetched or posted, or the
			// code was refused.
			CaptchaFailed,
			// The room was not joined within the room-join timer.
			RoomJoinTimedOut
		}
	}
}
