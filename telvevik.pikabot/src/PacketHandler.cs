/*
 * Turns parsed server packets into changes on a YahooBot and raises its events. Each public method
 * handles one kind of packet: it reads numbered keys from YahooPacketData, updates the bot's
 * buddies, groups, room users, sign-in flags or last-message fields, then fires the matching On…
 * callback. Sign-in is spread over Verify, Auth (an HTTPS token exchange with the Yahoo login
 * service), PasswordOK and SignInComplete, which starts the pinger. A room join can divert into a
 * captcha fetch, and only completes once the captcha is both obtained and posted. Buddy and ignore
 * lists may arrive split over several packets, so two buffers on the instance carry partial lists
 * between ParseGroups calls.
 */
using System;
using System.Collections.Generic;
using telvevik.pikabot.Parser;
using System.Text.RegularExpressions;
using System.Threading;
using telvevik.net;

namespace telvevik.pikabot
{
	public class PacketHandler
	{
		public PacketHandler()
		{
			
		}

		/// <summary>
		/// Holds a key 87 buddy list that arrived incomplete; the next ParseGroups call prepends it
		/// and clears it.
		/// </summary>
		private string _buddyListBuffer = "";
		/// <summary>
		/// Holds the key 88 ignore list until a packet that also carries key 89 arrives.
		/// </summary>
		private string _iggyListBuffer = "";

		/// <summary>
		/// Without key 43 the packet only reports a count: key 9 is parsed into MailCount, and a
		/// value that fails to convert leaves MailCount unchanged because the exception is
		/// swallowed. With key 43 it is one new mail, whose sender, address (key 42) and subject
		/// (key 18) go to OnMailArrived.
		/// </summary>
		public void Mail(YahooBot Bot, YahooPacketData Y)
		{
			if (Y.GetValues(43) == null)
			{
				try    
				{
					int mailcount = Convert.ToInt32(Y.GetValue(9));                    
					Bot.MailCount = mailcount;
				}
				catch { }
			}
			else
			{
				string mailFrom = Y.GetValue(43);
				string emailAddress = Y.GetValue(42);
				string subject = Y.GetValue(18);
				Bot.OnMailArrived(mailFrom, emailAddress, subject);
			}	
		}

		/// <summary>
		/// Key 13 holds the result: 1 raises OnUserIgnored and 2 raises OnUserUnIgnored for the
		/// user in key 0. An empty status or user does nothing, other codes are ignored, and a
		/// non-numeric status throws from Convert.ToInt16.
		/// </summary>
		public void IgnoreResponse(YahooBot Bot, YahooPacketData Y)
		{            
			string sIgStatus = Y.GetValue(13);
			if (sIgStatus == "") return;
			short IgStatus = Convert.ToInt16(sIgStatus);
			string user = Y.GetValue(0);
			if (user != "")
			{
				switch (IgStatus)
				{
					case 1:
						Bot.OnUserIgnored(user);
						break;

					case (2):
						Bot.OnUserUnIgnored(user);
						break;
				}
			}
		}

		/// <summary>
		/// Marks the buddy at key 7 as Available with no message. An empty user, or one not on the
		/// buddy list, is ignored.
		/// </summary>
		public void BuddyOnline(YahooBot Bot, YahooPacketData Y)
		{
			string user = Y.GetValue(7);
			if (user == "") return;
			Buddy Buddy = Bot.GetBuddy(user);
			if (Buddy == null) return;
			Buddy.Status = new UserStatus(UserStatus.StatusType.Available);
			Bot.OnBuddyComesOnline(Buddy);
		}

		public void LegacyAddRequest(YahooBot Bot, YahooPacketData Y)
		{
			//The old style buddy add responses used this service and are empty.
			//Add is empty, "accepted" to server is empty, and "declined" 
			//to server contains a user id at 3
			if (Y.DataText.Contains("À€8À€0À€")) return;
			string user = Y.GetValue(3);
			string message = Y.GetValue(14);
			// A reply naming a buddy already on the list is handled as a denial. The buddy leaves
			// both the bot list and its group, and the group is dropped once empty. The group name
			// is read first so OnBuddyAddDenied can still report it after removal.
			Buddy Buddy = Bot.GetBuddy(user);
			if (Buddy != null)
			{
				BuddyGroup grp = Buddy.Group;
				string grpName = grp.Name;
				Bot.Buddies.Remove(Buddy);
				grp.Buddies.Remove(Buddy);

				if (grp.Buddies.Count == 0)
					Bot.Groups.Remove(grp);

				Bot.OnBuddyAddDenied(user, grpName, message);
			}
		}

		/// <summary>
		/// A packet carrying key 13 answers the bot's own add request. Status 1 raises
		/// OnBuddyAdded. Status 2 detaches the buddy from its group and the bot list, but unlike
		/// LegacyAddRequest leaves an empty group in place. Without key 13 it is someone asking to
		/// add the bot, reported with the name fields from keys 216 and 254.
		/// </summary>
		public void AddRequestResponse(YahooBot Bot, YahooPacketData Y)
		{
			string user = Y.GetValue(4);
			if (Y.DataText.Contains("À€13À€"))
			{
				short Status = Convert.ToInt16(Y.GetValue(13));
				Buddy Buddy = Bot.GetBuddy(user);
				switch (Status)
				{
					case (1):
						Bot.OnBuddyAdded(Buddy);
						break;

					case (2):
						string grpName = Buddy.Group.Name;
						Buddy.Group.Buddies.Remove(Buddy);
						Bot.Buddies.Remove(Buddy);

						string message = Y.GetValue(14);
						Bot.OnBuddyAddDenied(user, grpName, message);
						break;
				}
			}
			else
			{
				string message = Y.GetValue(14);
				string firstName = Y.GetValue(216);
				string lastName = Y.GetValue(254);
				Bot.OnAddRequestReceived(user, firstName, lastName, message);
			}
		}

		/// <summary>
		/// Adds the buddy from key 7 to the group named in key 65, creating and registering the
		/// group when GetGroup finds none. The buddy starts Offline until a status packet changes
		/// it.
		/// </summary>
		public void AddRequestConfirmation(YahooBot Bot, YahooPacketData Y)
		{
			string user = Y.GetValue(7);
			string grpName = Y.GetValue(65);
			BuddyGroup grp = Bot.GetGroup(grpName);
			if (grp == null)
			{
				grp = new BuddyGroup(grpName);
				Bot.Groups.Add(grp);
			}
			Buddy Buddy = new Buddy(user, grp);
			Buddy.Status = new UserStatus(UserStatus.StatusType.Offline);
			grp.Buddies.Add(Buddy);
			Bot.Buddies.Add(Buddy);
		}

		/// <summary>
		/// OnBuddyDeleted fires even when the user was not on the list, and a group left empty
		/// stays in Bot.Groups.
		/// </summary>
		public void BuddyDeleted(YahooBot Bot, YahooPacketData Y)
		{
			string user = Y.GetValue(7);
			string grpName = Y.GetValue(65);
			Buddy Buddy = Bot.GetBuddy(user);
			if (Buddy != null)
			{
				Bot.Buddies.Remove(Buddy);
				Buddy.Group.Buddies.Remove(Buddy);
			}
			Bot.OnBuddyDeleted(user, grpName);
		}

		/// <summary>
		/// One packet may describe several buddies, each section starting at a key 315 marker.
		/// Every section that seems to carry key 7 is rewrapped as its own YahooPacketData, so
		/// GetValue reads only that buddy's keys.
		/// </summary>
		public void BuddyStatusChange(YahooBot Bot, YahooPacketData Y, bool IsCommingOnline)
		{
			
			foreach (string buddy in Y.DataText.Split("À€315À€"))
			{
				//Response to identity info request should not be treated as buddy status change
				//Only buddy status contains À€10À€
				if (buddy.Contains("À€") && buddy.Contains("7À€"))
				{
					// Sections after a split lose their leading two-character marker, so it is put
					// back to let the lookup find the section's first key.
					string buddyText = (buddy.Substring(0, 2) != "À€" ? "À€" + buddy : buddy);
					YahooPacketData DataY = new YahooPacketData(Y.Service, buddyText);
					string sCurrentStatus = DataY.GetValue(10);
					string username = DataY.GetValue(7);
					// Both username (key 7) and status code (key 10) must be present, or the
					// section is skipped.
					if (username != "" && sCurrentStatus != "")
					{
						Buddy Buddy = Bot.GetBuddy(username);
						// A user not on the buddy list (e.g. just deleted) is skipped.
						if (Buddy == null) continue;
						// Codes 1 to 9 map straight to away states. 0 records the user as
						// LastOnlineOfflineBuddy and marks them Offline. -1 keeps the old status,
						// 99 is a custom status refined by keys 47 and 187, and 13 is Idle with
						// the duration from key 137. An unlisted code also keeps the old status,
						// but the events below still fire.
						switch (sCurrentStatus)
						{
							case ""://Yahoo status reports come blank when user cloaks
							case "-1":
								break;
							case "0":
								Bot.LastOnlineOfflineBuddy = username;
								Buddy.Status = new UserStatus(UserStatus.StatusType.Offline);
								//Offline handled by BuddyOffline function by logcancel check
								break;

							case "1":
								Buddy.Status = new UserStatus(UserStatus.StatusType.BeRightBack);
								break;

							case "2":
								Buddy.Status = new UserStatus(UserStatus.StatusType.Busy);
								break;

							case "3":
								Buddy.Status = new UserStatus(UserStatus.StatusType.NotAtHome);
								break;

							case "4":
								Buddy.Status = new UserStatus(UserStatus.StatusType.NotAtMyDesk);
								break;

							case "5":
								Buddy.Status = new UserStatus(UserStatus.StatusType.NotInTheOffice);
								break;

							case "6":
								Buddy.Status = new UserStatus(UserStatus.StatusType.OnThePhone);
								break;

							case "7":
								Buddy.Status = new UserStatus(UserStatus.StatusType.OnVacation);
								break;

							case "8":
								Buddy.Status = new UserStatus(UserStatus.StatusType.OutToLunch);
								break;

							case "9":
								Buddy.Status = new UserStatus(UserStatus.StatusType.SteppedOut);
								break;

							case "99":
								// Key 19 supplies the message text. With key 47 = 0, key 187 picks
								// Available (Radio when key 137 is present), Busy or OpenTalk. 47
								// = 1 gives Mobile or Radio, and 47 = 2 gives Idle. Other values
								// of 47 or 187 change nothing.
								string m = DataY.GetValue(47);
								string msg = DataY.GetValue(19);
								switch (m)
								{
									case "0":
										string type = DataY.GetValue(187);
										switch (type)
										{
											case "0":
												if (DataY.DataText.Contains("À€137À€")) // RVL_RZONE
												{
													Buddy.Status = new UserStatus(UserStatus.StatusType.Radio);
												}
												else
												{
													Buddy.Status = new UserStatus(UserStatus.StatusType.Available, msg);
												}
												break;
											case "2":
												Buddy.Status = new UserStatus(UserStatus.StatusType.Busy, msg);
												break;
											case "4":
												Buddy.Status = new UserStatus(UserStatus.StatusType.OpenTalk, msg);
												break;
										}
										break;
									case "1":
										if (DataY.DataText.Contains("À€137À€"))
										{
											Buddy.Status = new UserStatus(UserStatus.StatusType.Radio);
										}
										else
										{
											Buddy.Status = new UserStatus(UserStatus.StatusType.Mobile);
										}
										break;
									case "2":
										string text = DataY.GetValue(137);
										// For example, key 137 = "300" gives Idle with message
										// "300", which UserStatus.ToString shows as "Idle for
										// 00:05:00". An empty value becomes "0", shown as plain
										// "Idle".
										Buddy.Status = new UserStatus(UserStatus.StatusType.Idle, (text != "" ? text : "0"));
										break;
								}
								break;

							case "13":
								string idleDur = DataY.GetValue(137);
								Buddy.Status = new UserStatus(UserStatus.StatusType.Idle, idleDur);
								break;
						}
						// These two fields are set for every handled section, even before sign-in,
						// but events fire only while IsSignedIn is true. IsCommingOnline chooses
						// OnBuddyComesOnline over OnBuddyStatusChanged.
						Bot.StatusChangedBuddy = username;
						Bot.BuddyStatus = Buddy.Status;
						if (IsCommingOnline == true && Bot.IsSignedIn == true) Bot.OnBuddyComesOnline(Buddy);
						else if (Bot.IsSignedIn == true) Bot.OnBuddyStatusChanged(Buddy);
					}
				}
			}
		}

		/// <summary>
		/// Overload for ordinary status updates, so OnBuddyComesOnline is never raised from here.
		/// </summary>
		public void BuddyStatusChange(YahooBot Bot, YahooPacketData Y)
		{
			BuddyStatusChange(Bot, Y, false);
		}

		/// <summary>
		/// A session-timeout packet clears the room and sign-in flags and stops the pinger before
		/// OnSignedOut. Any other packet reports the user in key 7 going offline. A user not on the
		/// buddy list reaches OnBuddyGoesOffline as whatever GetBuddy returns for them.
		/// </summary>
		public void BuddyOffline(YahooBot Bot, YahooPacketData Y)
		{
			if (Y.DataText.Contains("À€66À€42À€")) //Session Timeout
			{
				Bot.IsInRoom = false;
				Bot.IsSignedIn = false;
				Bot._pinger.Stop();               
				Bot.OnSignedOut();
			}
			else
			{
				string user = Y.GetValue(7);
				
				Bot.LastOnlineOfflineBuddy = user;
				Bot.OnBuddyGoesOffline(Bot.GetBuddy(user));
			}
		}

		/// <summary>
		/// Nothing happens before sign-in, or when the sender (key 4) or text (key 14) is empty.
		/// Text is accepted only when the packet also has key 97, or key 241 with value 2; any
		/// other is reported as PMFailed.
		/// </summary>
		public void PrivateMessage(YahooBot Bot, YahooPacketData Y)
		{
			if (Bot.IsSignedIn == true)
			{
				string user = Y.GetValue(4);
				if (user != "")
				{
					string rawMessage = Y.GetValue(14);
					if (rawMessage != "")
					{
						if (Y.DataText.Contains("À€97À€") || Y.DataText.Contains("À€241À€2À€"))
						{
							string message = rawMessage;
							message = HTMLParser.MessageFilter(message);
							Bot.LastPrivateMessager = user;
							Bot.LastPrivateMessage = message;
							Bot.LastRawPrivateMessage = rawMessage;
							// Filtered and raw text are stored as the bot's last private message
							// before handlers see them. If the Canceller still equals false after
							// OnReceivingPrivateMessage, both arrival events fire; otherwise only
							// a typing-off notice goes out.
							Canceller C = new Canceller(Canceller.TargetType.ReceivingPM, false);
							Bot.OnReceivingPrivateMessage(user, rawMessage, message, C);
							if (C == false)
							{
								Bot.OnPrivateMessageArrived(user, rawMessage, message, false);
								Bot.OnPrivateMessageReceived(user, rawMessage, message, false);                                
							}
							else Bot.OnTyping(user, TypingState.OFF);							
						}
						else
						{
							Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.PMFailed, user));
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns early while already signed in, so a repeated packet neither restarts the pinger
		/// nor raises OnSignedIn again. A first call also resets the bot's own status to Available.
		/// </summary>
		public void SignInComplete(YahooBot Bot, YahooPacketData Y)
		{
			if (Bot.IsSignedIn == true) return;
			Bot.Status = new UserStatus(UserStatus.StatusType.Available);
			Bot.IsSignedIn = true;
			Bot._pinger.Start();        
			
			Bot.OnSignedIn();
		}

		/// <summary>
		/// Answers by sending the authorize packet built from the bot's username.
		/// </summary>
		public void Verify(YahooBot Bot, YahooPacketData Y)
		{
			Bot.Send(Bot._ymsg.Authorize(Bot.Username));
		}

		/// <summary>
		/// A packet holding the marker checked here counts as an idle sign-out and also raises
		/// OnSignedOut. Every other sign-in error is reported as a wrong username or password.
		/// </summary>
		public void SignInError(YahooBot Bot, YahooPacketData Y)
		{
			//Does not handle ypager Protocol Error (5)
			if (Y.DataText.Contains("ÿÿÿÿ"))
			{
				Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.IdleSignedOut));                
				Bot.OnSignedOut();
			}
			else
				Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SingInErrorWrongUserNameOrPassword));
		}

		/// <summary>
		/// Raw data shorter than 20 characters is ignored. Otherwise the four characters at offset
		/// 16 become _ymsg.SessionID, and the name fields from keys 216 and 254 are stored on the
		/// bot.
		/// </summary>
		public void PasswordOK(YahooBot Bot, YahooPacketData Y, string Data)
		{
			if (Data.Length >= 20)
			{
				Bot._ymsg.SessionID = Data.Substring(16, 4);
				Bot.FirstName = Y.GetValue(216);
				Bot.LastName = Y.GetValue(254);
			}
		}

		/// <summary>
		/// Two HTTPS round trips. The first sends the escaped username and password with the
		/// challenge from key 94 and returns a token. The second trades that token for crumb, Y and
		/// T values, which are sent with the challenge in the sign-in packet.
		/// </summary>
		public void Auth(YahooBot Bot, YahooPacketData Y)
		{
			string challenge = Y.GetValue(94);
			string challenge_url = String.Format("https://login.yahoo.com/config/pwtoken_get?src=ymsgr&ts=&login={0}&passwd={1}&chal={2}", Uri.EscapeDataString(Bot.Username ?? ""), Uri.EscapeDataString(Bot.Password ?? ""), challenge);

			HTTPWorker H = new HTTPWorker(null, "");
			try
			{
				RequestResponse R = H.DoGet(challenge_url);
				// The first response line is a numeric state: 0 proceeds, listed codes map to
				// specific sign-in errors, and any other gives SignInErrorUnknown. A non-numeric
				// line makes int.Parse throw, and the exception reaches the caller.
				int state = int.Parse(R.ResponseText.Split("\r\n")[0]);

				switch (state)
				{
					case 0:
						string token = R.ResponseText.Extract("ymsgr=","\r\n");
						string token_url = String.Format("https://login.yahoo.com/config/pwtoken_login?src=ymsgr&ts=&token={0}",token);
						
						R = H.DoGet(token_url);
						state = int.Parse(R.ResponseText.Split("\r\n")[0]);
						if (state == 0)
						{
							string crumb = R.ResponseText.Extract("crumb=", "\r\n");
							string yCookie = R.ResponseText.Extract("Y=", "\r\n");
							string T = R.ResponseText.Extract("T=", "\r\n");
							Bot.Send(Bot._ymsg.SignIn(Bot.Username, crumb, challenge, yCookie, T));
						}
						else
							Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SignInErrorDuringTokenFetch));

						break;

					case 1212:
						Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SingInErrorWrongUserNameOrPassword));
						break;

					case 1213:
						Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SignInErrorSecurityLockPhase1));
						break;

					case 1214:
						Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SignInErrorSecurityLockPhase2));
						break;

					case 1235:
						Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SignInErrorUsernameDoesNotExist));
						break;

					case 1236:
						Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SignInErrorOtherLock));
						break;

					case 100:
						Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SignInErrorMissingFields));
						break;

					default:
						Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.SignInErrorUnknown));
						break;
				}
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sends the chat join for the RoomName and RoomCode already set on the bot.
		/// </summary>
		public void PreRoomJoin(YahooBot Bot, YahooPacketData Y)
		{
			Bot.Send(Bot._ymsg.JoinChat(Bot.Username, Bot.RoomName, Bot.RoomCode));			
		}

		public void UserJoinsRoom(YahooBot Bot, YahooPacketData Y)
		{
			//This section handles users joining room.
			//yROOMINFO contains general room info, but no
			//users. So I created a second one for chat users.
			//(yCHATUSERINFO) that contains a list of users, nicknames, and 
			//number of users

			if (Y.DataText.Contains("114À€-35"))
			{
				// The first matching case wins: a full room raises RoomIsFull, and a locked join
				// is dropped silently. The first captcha link starts the captcha fetch; anything
				// else is treated as a join or a user-list update.
				Bot.OnError(new BotErrorEventArgs(BotErrorEventArgs.ErrorType.RoomIsFull));
			}
			else if (Y.DataText.Contains("114À€16")) //User join rejected. Access locked.
			{				
				return;
			}
			else if (Bot.CaptchaObtained == false && 
				Y.DataText.Contains("http://captcha.chat.yahoo.com"))
			{
				if (Y.DataText.Contains("À€"))
				{
					//get captcha page. We wait to start because may still have 
					//room join packets coming
					Bot._roomJoinTimer.Stop(); 
					Bot.OnGettingCaptchaImage();
					Bot._captchaJob = CaptchaJobType.GettingCaptchaPage;
					Bot._captchaPageURL = "http://" + Y.DataText.Split("http://", 2)[1].Split("À€")[0];
					Bot._hSck.DoAsyncGet(Bot._captchaPageURL);
				}
			}
			else //success
			{
				bool firstJoin = false;
				if (Bot.IsInRoom == false)
				{
					// Before the first join completes, packets are dropped until the captcha has
					// been both obtained and posted.
					if (Bot.CaptchaObtained == false ||
						Bot.CaptchaPosted == false)
						return;

					firstJoin = true;
					Bot.RoomName = Y.GetValue(104);
					Bot.RoomMessage = Y.GetValue(105);
					Bot.RoomUsernames = new List<RoomUser>();
					// Sets the last chat time one full ChatMessageDelay in the past, so the delay
					// already counts as elapsed when the room is entered.
					Bot._lastCMTime = DateTime.Now - Bot.ChatMessageDelay;
				}

				if (Y.DataText.Contains("À€109À€"))
				{
					// Each section after a key 109 marker starts with a username, and its nickname
					// comes from key 141 in the same section, falling back to the username. Known
					// users are skipped, and the bot's own entry only sets Nickname. Others are
					// added and, except during the first join, raise OnUserEnteredRoom.
					string[] userIn = Y.DataText.Split("À€109À€");
					for (int i = 1; i < userIn.Length; i++)
					{
						if (userIn[i].Contains("À€"))
						{
							string username = userIn[i].Split("À€")[0];
							string nickname = userIn[i].Extract("À€141À€", "À€");
							RoomUser R = Bot.GetRoomUser(username);
							if (R == null)
							{
								if (nickname == "") nickname = username;
								if (username == Bot.Username) Bot.Nickname = nickname;
								else
								{
									Bot.JoinUser = username;
									Bot.JoinUserNick = nickname;
									R = new RoomUser(username, nickname);
									Bot.RoomUsernames.Add(R);
									if (firstJoin == false) Bot.OnUserEnteredRoom(R);
								}
							}
						}
					}
					// Fires once per packet with any key 109 section, even if nobody new was
					// added.
					Bot.OnRoomUserListUpdated();
				}
				// IsInRoom is set only after the list is built, so a first join adds users without
				// per-user events and ends with a single OnJoinedRoom.
				if (firstJoin == true)
				{
					Bot.IsInRoom = true;
					Bot.OnJoinedRoom(Bot.RoomName, Bot.RoomMessage);
				}
			}
		}

		/// <summary>
		/// OnLeftRoom fires only when a user list exists, meaning a join had got that far. RoomName
		/// is cleared afterwards, so the event still receives it.
		/// </summary>
		public void OnLeaveRoom(YahooBot Bot, YahooPacketData Y)
		{
			Bot.IsInRoom = false;
			if (Bot.RoomUsernames != null)
			{
				Bot.RoomUsernames.Clear();
				Bot.OnLeftRoom(Bot.RoomName);
			}
			Bot.RoomName = "";
		}

		public void ChatMessage(YahooBot Bot, YahooPacketData Y)
		{
			if (Bot.IsInRoom == true)
			{
				// Messages are ignored from the sender named Yahoo and from anyone not in
				// RoomUsernames. Key 124 is matched against ChatMessageType's Symbol codes to get
				// the type.
				string user = Y.GetValue(109);
				RoomUser RU = Bot.GetRoomUser(user);
				if (user == "Yahoo" || RU == null) return;
				
				string rawMessage = Y.GetValue(117);
				ChatMessageType type = (ChatMessageType)(Y.GetValue(124).GetEnumFromAttribute(typeof(ChatMessageType), typeof(Symbol)));
				
				Bot.LastChatMessager = RU.Username;
				Bot.LastChatMessagerNickname = RU.Nickname;
				Bot.LastRawChatMessage = rawMessage;
				Bot.LastChatMessage = HTMLParser.MessageFilter(rawMessage);

				Bot.LastChatMessageType = type;

				// Arrival events run only if the Canceller still equals false after
				// OnReceivingChatMessage; each event gets freshly filtered text.
				Canceller C = new Canceller(Canceller.TargetType.ReceivingCM, false);
				Bot.OnReceivingChatMessage(user, RU.Nickname, rawMessage, HTMLParser.MessageFilter(rawMessage), type, C);
				if (C == false)
				{
					Bot.OnChatMessageArrived(user, RU.Nickname, rawMessage, HTMLParser.MessageFilter(rawMessage), type, false);
					Bot.OnChatMessageReceived(user, RU.Nickname, rawMessage, HTMLParser.MessageFilter(rawMessage), type, false);
				}
			}
		}

		public void UserExitsRoom(YahooBot Bot, YahooPacketData Y)
		{
			if (Bot.IsInRoom == true)
			{
				//Not confirmed, but appears that the bot doesn't actually have to handle a leave chat packet from the
				//server. It sends to server, server sends ok, and leaves room. Captcha then clears.
				//ping response actually has 109: values also, so we must ensure we are in a room first.

				if (Y.DataText.Contains("À€109À€"))
				{                    
					// Each section after a key 109 marker starts with a departing username, and
					// unknown users are skipped. Known users are removed, recorded as LeftUser and
					// announced one by one. OnRoomUserListUpdated fires once if at least one was
					// removed.
					string[] exitUsers = Y.DataText.Split("À€109À€");
					int userCount = 0;
					for (int i = 1; i < exitUsers.Length; i++)
					{
						if (exitUsers[i].Contains("À€"))
						{
							string user = exitUsers[i].Split("À€")[0];
							RoomUser RU = Bot.GetRoomUser(user);
							if (RU != null)
							{
								Bot.LeftUser = user;
								Bot.LeftUserNick = RU.Nickname;
								Bot.RoomUsernames.Remove(RU);
								userCount++;
								Bot.OnUserExitedRoom(RU);
							}
						}
					}
					if (userCount > 0) Bot.OnRoomUserListUpdated();
				}
			}
		}

		/// <summary>
		/// Key 13 = "1" reports typing ON; any other value, including empty, reports OFF.
		/// </summary>
		public void TypingHandler(YahooBot Bot, YahooPacketData y)
		{
			string user = y.GetValue(4);
			Bot.OnTyping(user, (y.GetValue(13) == "1" ? TypingState.ON : TypingState.OFF));
		}

		/// <summary>
		/// Key 87 lists groups one per line as name:buddy,buddy. A chunk counts as complete when it
		/// has as many line breaks as colons; otherwise it is buffered and joined to the next
		/// packet's key 87. For example, "Friends:a,b\n" has one of each and is parsed at once,
		/// while "Friends:a,b" waits for more.
		/// </summary>
		public void ParseGroups(YahooBot Bot, YahooPacketData Y)
		{
			string buddyList = Y.GetValue(87);
			if (buddyList != "")
			{
				if (_buddyListBuffer != "")
				{
					buddyList = _buddyListBuffer + buddyList;
					_buddyListBuffer = "";
				}

				int val87LF = Core.CountSubstrings(buddyList, "\n");
				int val87Colon = Core.CountSubstrings(buddyList, ":");
				if (val87LF != val87Colon)
				{
					_buddyListBuffer += buddyList;							
				}
				else
				{					
					string[] groups = buddyList.Split("\n");
					for (int i = 0; i < groups.Length; i++)
					{
						if (groups[i] != "")
						{
							string grpName = groups[i].Split(":")[0];
							BuddyGroup grp = Bot.GetGroup(grpName);
							if (grp == null)
							{
								grp = new BuddyGroup(grpName);
								Bot.Groups.Add(grp);
							}
							string buddies = groups[i].Split(":")[1];

							string[] users = buddies.Split(",");
							for (int j = 0; j < users.Length; j++)
							{
								if (users[j] != "")
								{
									// Text from the first marker onward is cut off, keeping only
									// the username.
									string username = users[j].Split("À€")[0];
									Buddy Buddy = new Buddy(username, grp);
									grp.Buddies.Add(Buddy);
									Bot.Buddies.Add(Buddy);
								}
							}
						}
					}
				}
			}
			//////////////
			//IGNORE LIST
			//////////////

			string iggyList = Y.GetValue(88);
			if (iggyList != "")
			{
				if (_iggyListBuffer != "")
				{
					iggyList = _iggyListBuffer + iggyList;
					_iggyListBuffer = "";
				}

				// The ignore list is held until a packet also carries key 89, then split on commas
				// into IgnoredUsernames.
				if (Y.GetValue(89) == "")
				{
					_iggyListBuffer = iggyList;
				}
				else
				{					
					string[] igList = iggyList.Split(",");
					foreach (string ignored in igList)
					{
						Bot.IgnoredUsernames.Add(ignored);						
					}
				}
			}
		}
	}
}
