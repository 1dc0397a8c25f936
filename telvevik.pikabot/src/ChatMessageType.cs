/*
 * Enums for buddy filters, chat message kinds and typing; Symbol gives each chat kind the code
 * ChatMessage matches against.
 */
namespace telvevik.pikabot
{
    public enum UserGroup
    {
        Buddy = 1,
        Ignored = 2,
        Any = 3,
    }

    public enum ChatMessageType
    {
        /// <summary>
        /// Any is 1 | 2 | 4 = 7, covering every message kind.
        /// </summary>
        Any = 7,
        [Symbol("1")]
        Normal = 1,
        [Symbol("2")]
        Emote = 2,
        [Symbol("3")]
        Think = 4
    }

    public enum TypingState
    {
        ON = 0,
        OFF = 1
    }
}
