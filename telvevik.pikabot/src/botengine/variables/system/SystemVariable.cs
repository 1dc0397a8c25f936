/*
 * What a bot knows of the last things that happened, which a parameter's text can name. Each type
 * stands for the YahooBot field its friendly name names, which PacketHandler fills as packets
 * arrive.
 */
using System;
using System.Collections.Generic;

namespace telvevik.pikabot.botengine.variables.system
{
    public abstract class SystemVariable
    {
        public string FriendlyText
        {
            get { return FriendlyNameManager.GetFriendlyText(GetType()); }
        }

        /// <summary>
        /// What each system variable reads on the bot now, by friendly name in any case; nothing
        /// when there is no bot.
        /// </summary>
        internal static Dictionary<string, string> Read(YahooBot bot)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (bot != null)
            {
                foreach (string name in FriendlyNameManager.GetTypeNames(typeof(SystemVariable)))
                {
                    values[name] = Convert.ToString(typeof(YahooBot).GetField(name).GetValue(bot));
                }
            }
            return values;
        }
    }

    [Friendly("LastChatMessage", "Last chat message", 0)]
    public sealed class LastChatMessage : SystemVariable
    {
    }

    [Friendly("LastChatMessager", "Who sent the last chat message", 0)]
    public sealed class LastChatMessager : SystemVariable
    {
    }

    [Friendly("LastChatMessagerNickname", "Nickname of who sent the last chat message", 0)]
    public sealed class LastChatMessagerNickname : SystemVariable
    {
    }

    [Friendly("LastPrivateMessage", "Last private message", 1)]
    public sealed class LastPrivateMessage : SystemVariable
    {
    }

    [Friendly("LastPrivateMessager", "Who sent the last private message", 1)]
    public sealed class LastPrivateMessager : SystemVariable
    {
    }

    [Friendly("RoomName", "Room name", 2)]
    public sealed class RoomName : SystemVariable
    {
    }

    [Friendly("JoinUser", "User who joined last", 2)]
    public sealed class JoinUser : SystemVariable
    {
    }

    [Friendly("JoinUserNick", "Nickname of the user who joined last", 2)]
    public sealed class JoinUserNick : SystemVariable
    {
    }

    [Friendly("LeftUser", "User who left last", 2)]
    public sealed class LeftUser : SystemVariable
    {
    }

    [Friendly("LeftUserNick", "Nickname of the user who left last", 2)]
    public sealed class LeftUserNick : SystemVariable
    {
    }
}
