/*
 * Builds outgoing protocol packets as strings for a chat client. One packet builder is created per
 * instance with a four-character session key derived from the username. Each public method starts
 * a packet of a given type on that shared builder, adds numbered key/value fields, and returns the
 * built result. The sign-in packet also carries a hashed answer to the server's challenge.
 * Canceller is a separate flag holder that converts to bool.
 */
using System;
using System.Text;
using System.IO;
using System.Security;
using System.ComponentModel;
using System.Security.Cryptography;

namespace telvevik.pikabot
{
    public class YMSG
    {
        /// <summary>
        /// Single builder kept for the object's lifetime and reused by every packet method. Calls
        /// on one YMSG instance from several threads at once could interleave their fields.
        /// </summary>
        private readonly YahooPacketBuilder _pcktBldr;
        const Int16 ProtoVersion = 16;
        public string SessionID;
        /// <summary>
        /// Sent as is under key 135 by SignIn, and with an "ym" prefix under the same key by
        /// PreRoomJoin.
        /// </summary>
        private readonly string ymsgVersion = "9.0.0.2162";

        /// <summary>
        /// SessionID must be computed before the builder is made, since the builder is constructed
        /// with it.
        /// </summary>
        public YMSG(string Username)
        {
            SessionID = MakeSessionKey(Username);
            _pcktBldr = new YahooPacketBuilder(SessionID);
        }

        /// <summary>
        /// Takes characters alternately from the end and the start of the username, subtracts each
        /// one's Core.Asc value from 255, and stops after four. For "abc" the order taken is c, a,
        /// b, then one '\0' is padded on. A null username throws on src.Length.
        /// </summary>
        private string MakeSessionKey(string Username)
        {
            bool Neg = true;
            string src = Username;
            string ret = "";
            bool t = false;
            while (src.Length > 0 && ret.Length < 4)
            {
                char TempChar;
                // Neg is fixed at true and t starts false, so the first character always comes
                // from the end.
                if (t == Neg)
                {
                    TempChar = Core.CharAt(src, 0);
                    src = src.Substring(1);
                }
                else
                {
                    TempChar = Core.CharAt(src, src.Length - 1);
                    src = src.Substring(0, src.Length - 1);
                }
                // Flips t, so the next pass takes from the other end.
                t = (t == false);
                char FixedChar = Core.ToChar(255 - Core.Asc(TempChar));
                ret += FixedChar;
            }
            // Pads usernames shorter than four characters, so the key is always exactly four
            // characters; an empty username gives four '\0'.
            if (ret.Length < 4) ret += new String('\0', 4 - ret.Length);
            return ret;
        }

        public string Verify()
        {
            _pcktBldr.NewPacket("4C");
            return _pcktBldr.BuildPacket();
        }

        public string Authorize(string id)
        {
            _pcktBldr.NewPacket("57");
            _pcktBldr.AddValue(1, id);
            return _pcktBldr.BuildPacket();
        }

        public string SignOut()
        {
            _pcktBldr.NewPacket("2");
            return _pcktBldr.BuildPacket();
        }

        public string Ping()
        {
            _pcktBldr.NewPacket("12");
            return _pcktBldr.BuildPacket();
        }

        /// <summary>
        /// Status.Message is added under key 19 on every path, even when it is empty.
        /// </summary>
        public string SetStatus(UserStatus Status)
        {
            _pcktBldr.NewPacket("C6");
            // An Available or Busy status with a non-empty message sends 99 under key 10, plus 0
            // (Available) or 1 (Busy) under key 47. Every other case sends the type's symbol under
            // key 10.
            if (Status.Type == UserStatus.StatusType.Available || Status.Type == UserStatus.StatusType.Busy)
            {
                if (Status.Message != "")
                {
                    _pcktBldr.AddValue(10, 99);
                    _pcktBldr.AddValue(47, Status.Type == UserStatus.StatusType.Available ? 0 : 1);
                    _pcktBldr.AddValue(187, 0);
                }
                else
                    _pcktBldr.AddValue(10, Symbol.GetSymbol(Status.Type));
            }
            else
                _pcktBldr.AddValue(10, Symbol.GetSymbol(Status.Type));

            _pcktBldr.AddValue(19, Status.Message);
            _pcktBldr.AddValue(97, 1);
            return _pcktBldr.BuildPacket();
        }

        public string GoInvisible()
        {
            _pcktBldr.NewPacket("C5");
            _pcktBldr.AddValue(13, 2);
            return _pcktBldr.BuildPacket();
        }

        public string ComeOnline()
        {
            _pcktBldr.NewPacket("C5");
            _pcktBldr.AddValue(13, 1);
            return _pcktBldr.BuildPacket();
        }

        /// <summary>
        /// The recipient goes under key 5 and the sender under key 1, after the message, as in
        /// Typing.
        /// </summary>
        public string SendPm(string from, string to, string msg)
        {
            _pcktBldr.NewPacket("6");
            _pcktBldr.AddValue(206, 2);
            _pcktBldr.AddValue(97, 1);
            _pcktBldr.AddValue(63, ";0");
            _pcktBldr.AddValue(5, to);
            _pcktBldr.AddValue(14, msg);
            _pcktBldr.AddValue(64, 0);
            _pcktBldr.AddValue(1, from);
            return _pcktBldr.BuildPacket();
        }

        public string Typing(string from, string to, bool start)
        {
            _pcktBldr.NewPacket("4B");
            _pcktBldr.AddValue(5, to);
            _pcktBldr.AddValue(49, "TYPING");
            _pcktBldr.AddValue(14, '\u0014');
            _pcktBldr.AddValue(13, start ? 1 : 0);
            _pcktBldr.AddValue(1, from);
            return _pcktBldr.BuildPacket();
        }

        public string JoinChat(string ID, string Room, string RoomCode)
        {
            _pcktBldr.NewPacket("98");
            _pcktBldr.AddValue(1, ID);
            _pcktBldr.AddValue(104, Room);
            _pcktBldr.AddValue(129, RoomCode);
            _pcktBldr.AddValue(62, 2);
            return _pcktBldr.BuildPacket();
        }

        public string PreRoomJoin(string ID, string Key)
        {
            _pcktBldr.NewPacket("96");
            _pcktBldr.AddValue(109, ID);
            _pcktBldr.AddValue(1, ID);
            _pcktBldr.AddValue(6, "abcde");
            _pcktBldr.AddValue(98, "us");
            _pcktBldr.AddValue(135, "ym" + ymsgVersion);
            return _pcktBldr.BuildPacket();
        }

        public string LeaveRoom(string User)
        {
            _pcktBldr.NewPacket("A0");
            _pcktBldr.AddValue(1, User);
            _pcktBldr.AddValue(1005, "35745352");
            return _pcktBldr.BuildPacket();
        }

        /// <summary>
        /// MsgType is used twice: it wraps Think messages and supplies the symbol under key 124.
        /// </summary>
        public string SendChatMessage(string From, string Msg, string Room, ChatMessageType MsgType)
        {
            // A Think message is wrapped, so "hi" becomes ". o O (hi)" before it is added under
            // key 117.
            Msg = MsgType == ChatMessageType.Think ? ". o O (" + Msg + ")" : Msg;
            _pcktBldr.NewPacket("A8");
            _pcktBldr.AddValue(117, Msg);
            _pcktBldr.AddValue(104, Room);
            _pcktBldr.AddValue(124, Symbol.GetSymbol(MsgType));
            _pcktBldr.AddValue(1, From);
            return _pcktBldr.BuildPacket();
        }

        public string AddBuddy(string ID, string Who, string FirstName, string LastName, string Group, string Msg)
        {
            // This is the only packet started with a non-default Status, here ServerAck; every
            // other method uses the one-argument NewPacket.
            _pcktBldr.NewPacket("83", Status.ServerAck);
            _pcktBldr.AddValue(14, Msg);
            _pcktBldr.AddValue(65, Group);
            _pcktBldr.AddValue(97, 1);
            _pcktBldr.AddValue(216, FirstName);
            _pcktBldr.AddValue(254, LastName);
            _pcktBldr.AddValue(1, ID);
            _pcktBldr.AddValue(302, 319);
            _pcktBldr.AddValue(300, 319);
            _pcktBldr.AddValue(7, Who);
            _pcktBldr.AddValue(301, 319);
            _pcktBldr.AddValue(303, 319);
            return _pcktBldr.BuildPacket();
        }

        public string InitAddBuddy(string id, string who)
        {
            _pcktBldr.NewPacket("D4");
            _pcktBldr.AddValue(5, id);
            _pcktBldr.AddValue(13, 1);
            _pcktBldr.AddValue(1, who);
            return _pcktBldr.BuildPacket();
        }

        public string IgnoreUser(string Username, string Who)
        {
            _pcktBldr.NewPacket("85");
            _pcktBldr.AddValue(1, Username);
            _pcktBldr.AddValue(7, Who);
            _pcktBldr.AddValue(13, 1);
            return _pcktBldr.BuildPacket();
        }

        /// <summary>
        /// Differs from IgnoreUser only in sending 2 instead of 1 under key 13; AcceptAdd and
        /// DenyAdd use key 13 the same way.
        /// </summary>
        public string UnIgnoreUser(string Username, string Who)
        {
            _pcktBldr.NewPacket("85");
            _pcktBldr.AddValue(1, Username);
            _pcktBldr.AddValue(7, Who);
            _pcktBldr.AddValue(13, 2);
            return _pcktBldr.BuildPacket();
        }

        public string AcceptAdd(string Username, string Who)
        {
            _pcktBldr.NewPacket("D6");
            _pcktBldr.AddValue(1, Username);
            _pcktBldr.AddValue(5, Who);
            _pcktBldr.AddValue(13, 1);
            return _pcktBldr.BuildPacket();
        }

        public string DenyAdd(string Username, string Who, string Msg)
        {
            _pcktBldr.NewPacket("D6");
            _pcktBldr.AddValue(1, Username);
            _pcktBldr.AddValue(5, Who);
            _pcktBldr.AddValue(13, 2);
            _pcktBldr.AddValue(97, 1);
            _pcktBldr.AddValue(14, Msg);
            return _pcktBldr.BuildPacket();
        }

        public string ForceDenyAdd(string Username, string Who, string Msg)
        {
            _pcktBldr.NewPacket("86");
            _pcktBldr.AddValue(1, Username);
            _pcktBldr.AddValue(7, Who);
            _pcktBldr.AddValue(14, Msg);
            return _pcktBldr.BuildPacket();
        }

        public string DeleteBuddy(string From, string FriendToDelete, string Group)
        {
            _pcktBldr.NewPacket("84");
            _pcktBldr.AddValue(1, From);
            _pcktBldr.AddValue(7, FriendToDelete);
            _pcktBldr.AddValue(65, Group);
            return _pcktBldr.BuildPacket();
        }
        /// <summary>
        /// The same username is sent under keys 0, 1 and 2. Key 307 holds the hash of crumb plus
        /// challengeCode from ProcessAuth16, so both must come from the same challenge exchange.
        /// </summary>
        public string SignIn(string username, string crumb, string challengeCode, string yCookie, string tCookie)
        {
            _pcktBldr.NewPacket("54");

            _pcktBldr.AddValue(0, username);
            _pcktBldr.AddValue(1, username);
            _pcktBldr.AddValue(2, username);
            _pcktBldr.AddValue(135, ymsgVersion);
            _pcktBldr.AddValue(244, "4194239");
            _pcktBldr.AddValue(277, yCookie);
            _pcktBldr.AddValue(278, tCookie);
            _pcktBldr.AddValue(98, "us");
            _pcktBldr.AddValue(307, ProcessAuth16(crumb, challengeCode));



            return _pcktBldr.BuildPacket();
        }
        /// <summary>
        /// Hashes the concatenated crumb and challenge with MD5, Base64-encodes the 16-byte digest,
        /// then swaps characters so the result avoids '+', '/' and '='.
        /// </summary>
        private static string ProcessAuth16(string crumb, string challengeCode)
        {
            HashAlgorithm hashAlgorithm = HashAlgorithm.Create("MD5");
            // Encoding.Default depends on the runtime and system code page, so non-ASCII crumbs or
            // challenges can hash differently between machines.
            Encoding encoding = Encoding.Default;
            byte[] bytes = encoding.GetBytes(crumb + challengeCode);
            byte[] buffer = hashAlgorithm.ComputeHash(bytes);
            // A 16-byte digest always Base64-encodes to 24 characters ending in "==", so the
            // result always ends in "--".
            return Convert.ToBase64String(buffer).Replace("+", ".").Replace("/", "_").Replace("=", "-");
        }

        /// <summary>
        /// Each member carries a four-character Description string; AddBuddy passes ServerAck to
        /// NewPacket.
        /// </summary>
        public enum Status
        {
            [Description("\0\0\0\0")]
            Default,
            [Description("\0\0\0\u0001")]
            ServerAck,
            [Description("ZUªU")]
            WebLogin
        }
    }
    /// <summary>
    /// Pairs a cancel flag with the kind of operation it applies to; both fields are public and can
    /// be changed after construction.
    /// </summary>
    public class Canceller
    {
        public bool Cancel;
        public TargetType Target;

        public Canceller(TargetType Target, bool Cancel)
        {
            this.Cancel = Cancel;
            this.Target = Target;
        }

        public enum TargetType
        {
            NameValidation,
            AddingBuddy,
            SendingPM,
            SendingCM,
            ReceivingPM,
            ReceivingCM,
            JoiningRoom,
            LeavingRoom,
        }

        /// <summary>
        /// Returns true when not cancelled. Like the bool conversion, it throws on a null
        /// Canceller, because both read obj.Cancel directly.
        /// </summary>
        public static bool operator !(Canceller obj)
        {
            return !obj.Cancel;
        }

        /// <summary>
        /// A Canceller reads as its Cancel value, so "C == false" means not cancelled.
        /// </summary>
        public static implicit operator bool(Canceller obj)
        {
            return obj.Cancel;
        }
    }
}
