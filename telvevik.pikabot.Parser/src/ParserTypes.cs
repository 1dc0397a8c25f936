/*
 * Values handed around by FontParser: the kind of a chat line, the result of a code search, and a
 * detected message with its kind.
 */
namespace telvevik.pikabot.parser
{
    public enum ChatMessageType
    {
        Normal,
        Emote,
        Think
    }

    /// <summary>
    /// How often a code was found, and where each match starts.
    /// </summary>
    public struct SearchReturn
    {
        public int Frequency;
        public int[] StartLocations;
    }

    public struct MssgDetection
    {
        public string Mssg;
        public ChatMessageType MssgType;
    }
}
