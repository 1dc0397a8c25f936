/*
 * Splits incoming text into whole packets that begin with "YMSG" and hands each one to the
 * callback, along with the caller's extra arguments. Partial data is kept in a buffer between
 * calls to ParsePackets, so a packet split across reads is joined with the next chunk. Each
 * packet's size is a 20-character header plus the data length read from characters 8 and 9.
 */
namespace telvevik.pikabot
{
    public class PacketParser
    {
        public delegate void ParserCallbackDelegate(string packetText, object[] args);

        private string PacketBuffer = "";
        private ParserCallbackDelegate _callback;
        private string lastPacketData = "";


        public PacketParser (ParserCallbackDelegate callback)
        {
            _callback = callback;
        }

        public void ParsePackets(string buffer, params object[] args)
        {
            while (true)
            {
                // Check to see if there is previous data in the packbuffer.
                // If so, append buffer to the end of packbuffer
                if (PacketBuffer != "")
                {
                    buffer = PacketBuffer + buffer;
                    PacketBuffer = "";
                }

                if (buffer.Length < 4)
                {
                    // the buffer is too small to read the packet's header
                    PacketBuffer += buffer;
                    return;
                }

                // Text that doesn't start with "YMSG" is dropped and nothing is buffered, so any
                // leftover data is lost.
                if (buffer.Substring(0, 4) != "YMSG")
                    return;

                int length;
                if (buffer.Length >= 10)
                {
                    // The length is big-endian: characters 1 and 4 give 260, so the whole packet
                    // is 280 characters.
                    length = 256 * Core.Asc(Core.CharAt(buffer, 8)) + Core.Asc(Core.CharAt(buffer, 9));
                }
                else // the buffer is too small to read the packet's data length
                {
                    PacketBuffer += buffer;
                    return;
                }

                if (buffer.Length == length + 20)
                {
                    PacketBuffer = "";
                    lastPacketData = buffer;
                    _callback(buffer, args);
                    return;
                }
                else if (buffer.Length > length + 20)
                {
                    PacketBuffer = "";
                    lastPacketData = buffer.Substring(0, length + 20);
                    _callback(lastPacketData, args);
                    buffer = Core.Right(buffer, buffer.Length - length - 20);
                }
                else
                {
                    PacketBuffer = buffer;
                    buffer = "";
                    break;
                }
            }
        }
    }
}
