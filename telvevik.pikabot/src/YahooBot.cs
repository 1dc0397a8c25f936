/*
 * One Yahoo Messenger account on a chat server. The connection is a TCP socket opened through
 * telvevik.net.HostMap and read and written as Windows-1252 text; PacketParser cuts it into
 * packets and each goes to the PacketHandler method of its service. The bot holds the state
 * PacketHandler keeps, sends the YMSG packets for its calls, and raises its events on the socket's
 * reading thread (captcha and join-timer events on their own threads), so subscribers marshal to
 * a window themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using telvevik.net;

namespace telvevik.pikabot
{
	/// <summary>
	/// Three kinds of thread touch a bot: the reading thread started by SignIn, the thread-pool
	/// threads of the System.Timers timers and the HTTP worker, and the callers of the public
	/// methods. Packet building and socket writes go through _sync. The public state fields are
	/// plain fields with no locking.
	/// </summary>
	public class YahooBot
	{
		public delegate void BotEventHandler(YahooBot sender);
		public delegate void TextEventHandler(YahooBot sender, string text);
		public delegate void BuddyEventHandler(YahooBot sender, Buddy buddy);
		public delegate void RoomUserEventHandler(YahooBot sender, RoomUser user);
		public delegate void ErrorEventHandler(YahooBot sender, BotErrorEventArgs e);
		public delegate void MailEventHandler(YahooBot sender, string from, string email, string subject);
		public delegate void AddDeniedEventHandler(YahooBot sender, string user, string group, string message);
		public delegate void BuddyDeletedEventHandler(YahooBot sender, string user, string group);
		public delegate void AddRequestEventHandler(YahooBot sender, string user, string firstName, string lastName, string message);
		public delegate void TypingEventHandler(YahooBot sender, string user, TypingState state);
		public delegate void ReceivingPrivateMessageEventHandler(YahooBot sender, string user, string rawMessage, string message, Canceller canceller);
		public delegate void PrivateMessageEventHandler(YahooBot sender, string user, string rawMessage, string message, bool outgoing);
		public delegate void ReceivingChatMessageEventHandler(YahooBot sender, string user, string nickname, string rawMessage, string message, ChatMessageType type, Canceller canceller);
		public delegate void ChatMessageEventHandler(YahooBot sender, string user, string nickname, string rawMessage, string message, ChatMessageType type, bool outgoing);
		public delegate void RoomEventHandler(YahooBot sender, string room, string roomMessage);
		public delegate void CaptchaEventHandler(YahooBot sender, string imageLocation, string captchaUrl);

		public event BotEventHandler SignedIn, SignedOut, GettingCaptchaImage, RoomUserListUpdated;
		public event TextEventHandler UserIgnored, UserUnIgnored, LeftRoom;
		public event BuddyEventHandler BuddyComesOnline, BuddyStatusChanged, BuddyGoesOffline, BuddyAdded;
		public event RoomUserEventHandler UserEnteredRoom, UserExitedRoom;
		public event ErrorEventHandler Error;
		public event MailEventHandler MailArrived;
		public event AddDeniedEventHandler BuddyAddDenied;
		public event BuddyDeletedEventHandler BuddyDeleted;
		public event AddRequestEventHandler AddRequestReceived;
		public event TypingEventHandler Typing;
		public event ReceivingPrivateMessageEventHandler ReceivingPrivateMessage;
		public event PrivateMessageEventHandler PrivateMessageArrived, PrivateMessageReceived;
		public event ReceivingChatMessageEventHandler ReceivingChatMessage;
		public event ChatMessageEventHandler ChatMessageArrived, ChatMessageReceived;
		public event RoomEventHandler JoinedRoom;
		// The captcha image is saved to a file, imageLocation; captchaUrl is its page.
		public event CaptchaEventHandler CaptchaImageReady;

		/// <summary>
		/// Server is "host" or "host:port"; the port is 5050 when it is not given.
		/// </summary>
		public string Username, Password, Server;
		public string FirstName, LastName, Nickname;
		public int MailCount;
		public UserStatus Status;
		public bool IsSignedIn, IsInRoom;
		public List<Buddy> Buddies = new List<Buddy>();
		public List<BuddyGroup> Groups = new List<BuddyGroup>();
		public List<string> IgnoredUsernames = new List<string>();
		/// <summary>
		/// Null until a room list is built, and reset to null by SignIn; GetRoomUser checks for
		/// that.
		/// </summary>
		public List<RoomUser> RoomUsernames;
		public string RoomName = "", RoomCode = "", RoomMessage = "";
		public string JoinUser, JoinUserNick, LeftUser, LeftUserNick;
		public string StatusChangedBuddy, LastOnlineOfflineBuddy;
		public UserStatus BuddyStatus;
		public string LastPrivateMessager, LastPrivateMessage, LastRawPrivateMessage;
		public string LastChatMessager, LastChatMessagerNickname, LastChatMessage, LastRawChatMessage;
		public ChatMessageType LastChatMessageType;
		/// <summary>
		/// The least time between two chat lines sent; SendChatMessage waits out the rest.
		/// </summary>
		public TimeSpan ChatMessageDelay = TimeSpan.FromSeconds(1);
		/// <summary>
		/// The code read off the captcha image, sent by PostCaptchaCode.
		/// </summary>
		public string CaptchaCode;

		/// <summary>
		/// JoinRoom clears both. CaptchaStep sets each one when its step succeeds, and a failed
		/// download clears CaptchaObtained.
		/// </summary>
		internal bool CaptchaObtained, CaptchaPosted;
		/// <summary>
		/// Replaced on every SignIn and used only under _sync, because YMSG keeps one packet
		/// builder.
		/// </summary>
		internal YMSG _ymsg;
		/// <summary>
		/// The time the most recently scheduled chat line is due to go out; it can lie in the
		/// future while lines wait.
		/// </summary>
		internal DateTime _lastCMTime;
		/// <summary>
		/// Each tick sends a ping while connected; sign-out and a lost connection stop it.
		/// </summary>
		internal System.Timers.Timer _pinger = new System.Timers.Timer(60000);
		/// <summary>
		/// Fires once per Start (AutoReset is set to false below); JoinRoom and a posted captcha
		/// code both start it.
		/// </summary>
		internal System.Timers.Timer _roomJoinTimer = new System.Timers.Timer(30000);
		/// <summary>
		/// One worker runs all three captcha steps in turn, and _captchaJob tells CaptchaStep which
		/// answer has arrived.
		/// </summary>
		internal HTTPWorker _hSck = new HTTPWorker(null, "");
		internal CaptchaJobType _captchaJob;
		internal string _captchaPageURL;
		private string _captchaFormURL, _captchaField;

		/// <summary>
		/// A single-byte encoding, so each byte read becomes one char and a packet split across two
		/// reads never splits a character.
		/// </summary>
		private static readonly Encoding Ansi = Encoding.GetEncoding(1252);
		// Guards _ymsg, whose one packet builder the reading thread shares with the callers, and the
		// socket.
		private readonly object _sync = new object();
		/// <summary>
		/// Null while not connected. Read compares it with its own client to tell whether SignOut
		/// already closed the connection.
		/// </summary>
		private TcpClient _client;

		public YahooBot(string username, string password, string server)
		{
			Username = username;
			Password = password;
			Server = server;
			_pinger.Elapsed += delegate
			{
				// The lock is needed because the ping is built with the shared _ymsg, and a closed
				// connection sends nothing.
				lock (_sync) if (_client != null) Send(_ymsg.Ping());
			};
			_roomJoinTimer.AutoReset = false;
			_roomJoinTimer.Elapsed += delegate
			{
				// Reports only if the bot still has not joined; the timer is not stopped by
				// joining itself.
				if (IsInRoom == false) OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.RoomJoinTimedOut));
			};
			// Every completed captcha download or post lands in CaptchaStep.
			_hSck.DownloadCompleted += CaptchaStep;
			_hSck.DownloadError += delegate
			{
				CaptchaObtained = false;
				OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.CaptchaFailed));
			};
		}

		public Buddy GetBuddy(string name)
		{
			// Compares names ordinally and case-sensitively; returns null when there is no such
			// buddy.
			return Buddies.Find(b => b.Name == name);
		}

		public BuddyGroup GetGroup(string name)
		{
			return Groups.Find(g => g.Name == name);
		}

		public RoomUser GetRoomUser(string name)
		{
			return RoomUsernames == null ? null : RoomUsernames.Find(u => u.Username == name);
		}

		/// <summary>
		/// Connects on a thread of its own and starts the sign-in; SignedIn or Error follows.
		/// </summary>
		public void SignIn()
		{
			lock (_sync)
			{
				// A fresh packet builder and empty lists for each sign-in; the reset happens under
				// _sync so no send overlaps it.
				_ymsg = new YMSG(Username);
				Buddies.Clear();
				Groups.Clear();
				IgnoredUsernames.Clear();
				RoomUsernames = null;
				IsSignedIn = IsInRoom = false;
			}
			Thread reader = new Thread(Read);
			// A background thread, so a blocked read does not keep the process alive at exit.
			reader.IsBackground = true;
			reader.Start();
		}

		private void Read()
		{
			// Example: "host:5101" splits to ["host", "5101"]; a bare "host" uses 5050. A bad port
			// number makes int.Parse throw inside the try, which reports ConnectionFailed.
			string[] hostPort = Server.Split(":");
			TcpClient client;
			try
			{
				client = HostMap.Connect(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 5050);
			}
			catch (Exception)
			{
				OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.ConnectionFailed));
				return;
			}
			NetworkStream stream = client.GetStream();
			lock (_sync)
			{
				_client = client;
				// Publishing the client and sending Verify under one lock makes Verify the first
				// packet on every connection.
				Send(_ymsg.Verify());
			}
			// A new handler and parser for each connection: both keep text between packets.
			PacketHandler handler = new PacketHandler();
			// Dispatch gets each finished packet, with the handler passed along in args[0].
			PacketParser parser = new PacketParser(Dispatch);
			byte[] buffer = new byte[8192];
			int count;
			try
			{
				// A return of 0 means the server closed the connection, which ends the loop.
				while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					parser.ParsePackets(Ansi.GetString(buffer, 0, count), handler);
				}
			}
			catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException) { }
			lock (_sync)
			{
				// SignOut has already closed it.
				if (_client != client) return;
				_client = null;
			}
			client.Close();
			_pinger.Stop();
			_roomJoinTimer.Stop();
			// Read before the flags are cleared, so SignedOut follows only when the bot had signed
			// in. ConnectionLost is raised either way.
			bool wasSignedIn = IsSignedIn;
			IsSignedIn = IsInRoom = false;
			OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.ConnectionLost));
			if (wasSignedIn) OnSignedOut();
		}

		private void Dispatch(string packetText, object[] args)
		{
			PacketHandler handler = (PacketHandler)args[0];
			try
			{
				YahooPacketData y = new YahooPacketData(packetText);
				// The service is compared as text; unlisted services fall through and are ignored.
				switch (y.Service)
				{
					// These three build packets with _ymsg.
					case "4C": lock (_sync) handler.Verify(this, y); break;
					case "57": lock (_sync) handler.Auth(this, y); break;
					case "96": lock (_sync) handler.PreRoomJoin(this, y); break;
					// No lock, because these handlers send nothing with _ymsg.
					case "54": handler.SignInError(this, y); break;
					case "55":
						// Order matters: the password answer is handled before the groups from the
						// same packet. It also gets the raw packet text.
						handler.PasswordOK(this, y, packetText);
						handler.ParseGroups(this, y);
						break;
					case "1":
						// Buddy statuses are applied before SignInComplete runs for the same
						// packet.
						handler.BuddyStatusChange(this, y, true);
						handler.SignInComplete(this, y);
						break;
					case "F0": handler.BuddyStatusChange(this, y, true); break;
					case "C6": handler.BuddyStatusChange(this, y); break;
					case "4": handler.BuddyOnline(this, y); break;
					case "2": handler.BuddyOffline(this, y); break;
					case "6": handler.PrivateMessage(this, y); break;
					case "4B": handler.TypingHandler(this, y); break;
					case "B": handler.Mail(this, y); break;
					case "F": handler.LegacyAddRequest(this, y); break;
					case "83": handler.AddRequestConfirmation(this, y); break;
					case "84": handler.BuddyDeleted(this, y); break;
					case "85": handler.IgnoreResponse(this, y); break;
					case "D6": handler.AddRequestResponse(this, y); break;
					case "98": handler.UserJoinsRoom(this, y); break;
					case "9B": handler.UserExitsRoom(this, y); break;
					case "A0": handler.OnLeaveRoom(this, y); break;
					case "A8": handler.ChatMessage(this, y); break;
				}
			}
			catch (Exception)
			{
				// Any exception from a handler becomes PacketError, and reading continues with the
				// next packet.
				OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.PacketError));
			}
		}

		/// <summary>
		/// Sends nothing once the bot is signed out, as a late captcha answer may try to.
		/// </summary>
		public void Send(string packet)
		{
			// Encoding happens outside the lock. The lock is re-entrant, so callers already
			// holding _sync can still send.
			byte[] bytes = Ansi.GetBytes(packet);
			lock (_sync)
			{
				// With no client, the packet is dropped silently; a write error goes back to the
				// caller.
				if (_client != null)
				{
					_client.GetStream().Write(bytes, 0, bytes.Length);
				}
			}
		}

		public void SignOut()
		{
			TcpClient client;
			lock (_sync)
			{
				// A second SignOut, or one before connecting, does nothing.
				if (_client == null) return;
				Send(_ymsg.SignOut());
				client = _client;
				// Send needs _client, so the sign-out packet goes first. Clearing _client then
				// makes Read return quietly, without ConnectionLost.
				_client = null;
			}
			// Closing outside the lock unblocks the reading thread's Read with an exception that
			// Read catches.
			client.Close();
			_pinger.Stop();
			_roomJoinTimer.Stop();
			IsSignedIn = IsInRoom = false;
			OnSignedOut();
		}

		public void SetStatus(UserStatus status)
		{
			lock (_sync)
			{
				// Status changes even when not connected and the packet is dropped.
				Status = status;
				Send(_ymsg.SetStatus(status));
			}
		}

		public void GoInvisible()
		{
			lock (_sync) Send(_ymsg.GoInvisible());
		}

		public void ComeOnline()
		{
			lock (_sync) Send(_ymsg.ComeOnline());
		}

		public void SendPM(string to, string message)
		{
			lock (_sync) Send(_ymsg.SendPm(Username, to, message));
		}

		public void SendTyping(string to, bool typing)
		{
			lock (_sync) Send(_ymsg.Typing(Username, to, typing));
		}

		/// <summary>
		/// The server answers with a captcha first (CaptchaImageReady); PostCaptchaCode then joins.
		/// </summary>
		public void JoinRoom(string room, string roomCode)
		{
			lock (_sync)
			{
				RoomName = room;
				RoomCode = roomCode;
				// From another room the server moves the bot, and the new list is a first join.
				IsInRoom = false;
				CaptchaObtained = CaptchaPosted = false;
				// A fresh 30-second window covers the captcha round trip and the join.
				_roomJoinTimer.Start();
				Send(_ymsg.PreRoomJoin(Username, ""));
			}
		}

		public void LeaveRoom()
		{
			lock (_sync)
			{
				// Stopped so no RoomJoinTimedOut follows after leaving.
				_roomJoinTimer.Stop();
				Send(_ymsg.LeaveRoom(Username));
			}
		}

		/// <summary>
		/// Waits until ChatMessageDelay has passed since the last line sent.
		/// </summary>
		public void SendChatMessage(string message, ChatMessageType type)
		{
			TimeSpan wait;
			lock (_sync)
			{
				DateTime now = DateTime.Now;
				// Example with a 1 s delay: last line due at 10.0 s and now at 10.3 s gives 11.0 s
				// and a 0.7 s wait. A second caller at once gets 12.0 s. If the due time has
				// passed, it becomes now and the wait is zero, so wait is never negative.
				_lastCMTime = (_lastCMTime + ChatMessageDelay > now ? _lastCMTime + ChatMessageDelay : now);
				wait = _lastCMTime - now;
			}
			// Sleeps outside the lock so other sends carry on; the calling thread itself blocks.
			Thread.Sleep(wait);
			lock (_sync) Send(_ymsg.SendChatMessage(Username, message, RoomName, type));
		}

		public void AddBuddy(string user, string group, string message)
		{
			lock (_sync) Send(_ymsg.AddBuddy(Username, user, FirstName, LastName, group, message));
		}

		public void DeleteBuddy(string user)
		{
			// The user must be in Buddies; otherwise GetBuddy returns null and reading its Group
			// throws.
			lock (_sync) Send(_ymsg.DeleteBuddy(Username, user, GetBuddy(user).Group.Name));
		}

		public void AcceptAdd(string user)
		{
			lock (_sync) Send(_ymsg.AcceptAdd(Username, user));
		}

		public void DenyAdd(string user, string message)
		{
			lock (_sync) Send(_ymsg.DenyAdd(Username, user, message));
		}

		public void Ignore(string user)
		{
			lock (_sync) Send(_ymsg.IgnoreUser(Username, user));
		}

		public void UnIgnore(string user)
		{
			lock (_sync) Send(_ymsg.UnIgnoreUser(Username, user));
		}

		public void PostCaptchaCode()
		{
			// Set before the post so CaptchaStep treats the answer as the code's result. The code
			// is URL-escaped as the field's value.
			_captchaJob = CaptchaJobType.PostingCaptchaCode;
			_hSck.DoAsyncPost(_captchaFormURL, _captchaField + "=" + Uri.EscapeDataString(CaptchaCode));
		}

		/// <summary>
		/// The captcha page names its image, and the form and text field the code goes to. Once
		/// the code is taken, the join is sent again and the server answers with the room.
		/// </summary>
		private void CaptchaStep(HTTPWorker sender, string content, string responseUri, CookieCollection cookies, object state)
		{
			// The form and image addresses on the page may be relative, so they are resolved
			// against the page's address.
			Uri page = new Uri(_captchaPageURL);
			switch (_captchaJob)
			{
				case CaptchaJobType.GettingCaptchaPage:
					_captchaFormURL = new Uri(page, content.Extract("action=\"", "\"")).ToString();
					_captchaField = content.Extract("name=\"", "\"");
					_captchaJob = CaptchaJobType.GettingCaptchaImage;
					// Saved as "<Username>.captcha.png" in the temp folder, so each bot overwrites
					// its own previous image.
					_hSck.DoAsyncDownload(new Uri(page, content.Extract("src=\"", "\"")).ToString(), Path.Combine(Path.GetTempPath(), Username + ".captcha.png"));
					break;

				case CaptchaJobType.GettingCaptchaImage:
					CaptchaObtained = true;
					// For a download, content is handed on as the image's file location, and
					// _captchaPageURL as the page.
					CaptchaImageReady?.Invoke(this, content, _captchaPageURL);
					break;

				case CaptchaJobType.PostingCaptchaCode:
					CaptchaPosted = true;
					lock (_sync)
					{
						_roomJoinTimer.Start();
						// The join is retried with the room and its code once the code is posted.
						Send(_ymsg.JoinChat(Username, RoomName, RoomCode));
					}
					break;
			}
		}

		/// <summary>
		/// Each raises its event on the calling thread and does nothing when there are no
		/// subscribers.
		/// </summary>
		internal void OnSignedIn() { SignedIn?.Invoke(this); }
		internal void OnSignedOut() { SignedOut?.Invoke(this); }
		internal void OnError(BotErrorEventArgs e) { Error?.Invoke(this, e); }
		internal void OnMailArrived(string from, string email, string subject) { MailArrived?.Invoke(this, from, email, subject); }

		// The server's answer is the only news of an ignore, so the list follows it here.
		internal void OnUserIgnored(string user)
		{
			// List.Add allows the same user twice, and Remove below takes out only the first
			// entry.
			IgnoredUsernames.Add(user);
			UserIgnored?.Invoke(this, user);
		}

		internal void OnUserUnIgnored(string user)
		{
			IgnoredUsernames.Remove(user);
			UserUnIgnored?.Invoke(this, user);
		}

		internal void OnBuddyComesOnline(Buddy buddy) { BuddyComesOnline?.Invoke(this, buddy); }
		internal void OnBuddyStatusChanged(Buddy buddy) { BuddyStatusChanged?.Invoke(this, buddy); }
		internal void OnBuddyGoesOffline(Buddy buddy) { BuddyGoesOffline?.Invoke(this, buddy); }
		internal void OnBuddyAdded(Buddy buddy) { BuddyAdded?.Invoke(this, buddy); }
		internal void OnBuddyAddDenied(string user, string group, string message) { BuddyAddDenied?.Invoke(this, user, group, message); }
		internal void OnBuddyDeleted(string user, string group) { BuddyDeleted?.Invoke(this, user, group); }
		internal void OnAddRequestReceived(string user, string firstName, string lastName, string message) { AddRequestReceived?.Invoke(this, user, firstName, lastName, message); }
		internal void OnTyping(string user, TypingState state) { Typing?.Invoke(this, user, state); }
		internal void OnReceivingPrivateMessage(string user, string rawMessage, string message, Canceller canceller) { ReceivingPrivateMessage?.Invoke(this, user, rawMessage, message, canceller); }
		internal void OnPrivateMessageArrived(string user, string rawMessage, string message, bool outgoing) { PrivateMessageArrived?.Invoke(this, user, rawMessage, message, outgoing); }
		internal void OnPrivateMessageReceived(string user, string rawMessage, string message, bool outgoing) { PrivateMessageReceived?.Invoke(this, user, rawMessage, message, outgoing); }
		internal void OnReceivingChatMessage(string user, string nickname, string rawMessage, string message, ChatMessageType type, Canceller canceller) { ReceivingChatMessage?.Invoke(this, user, nickname, rawMessage, message, type, canceller); }
		internal void OnChatMessageArrived(string user, string nickname, string rawMessage, string message, ChatMessageType type, bool outgoing) { ChatMessageArrived?.Invoke(this, user, nickname, rawMessage, message, type, outgoing); }
		internal void OnChatMessageReceived(string user, string nickname, string rawMessage, string message, ChatMessageType type, bool outgoing) { ChatMessageReceived?.Invoke(this, user, nickname, rawMessage, message, type, outgoing); }
		internal void OnGettingCaptchaImage() { GettingCaptchaImage?.Invoke(this); }
		internal void OnJoinedRoom(string room, string roomMessage) { JoinedRoom?.Invoke(this, room, roomMessage); }
		internal void OnLeftRoom(string room) { LeftRoom?.Invoke(this, room); }
		internal void OnUserEnteredRoom(RoomUser user) { UserEnteredRoom?.Invoke(this, user); }
		internal void OnUserExitedRoom(RoomUser user) { UserExitedRoom?.Invoke(this, user); }
		internal void OnRoomUserListUpdated() { RoomUserListUpdated?.Invoke(this); }
	}
}
