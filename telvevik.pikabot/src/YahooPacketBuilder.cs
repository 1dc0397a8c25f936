/*
 * Assembles outgoing packets as text: NewPacket sets the header fields and clears the data,
 * AddValue appends key/value pairs, and BuildPacket puts the header in front. NewPacket must be
 * called first, because BuildPacket reads the data length and parses the type string, and both
 * start out null. The same session ID goes into every packet.
 */
using System;

namespace telvevik.pikabot
{
    class YahooPacketBuilder
    {

        private readonly string _sessionID;

        private string _packetType;
        private const short DefaultProtocolVersion = 14;
        private short _protocolVersion;
        private YMSG.Status _status;

        private string _packetData;

        public YahooPacketBuilder(string sessionID)
        {
            _sessionID = sessionID;
        }

        public void NewPacket(string packetType, short protocolVersion, YMSG.Status status)
        {
            _packetType = packetType;
            _protocolVersion = protocolVersion;
            _status = status;

            _packetData = ""; //clear the packet data.
        }

        public void NewPacket(string packetType)
        {
            NewPacket(packetType, DefaultProtocolVersion, YMSG.Status.Default);
        }

        public void NewPacket(string packetType, YMSG.Status status)
        {
            NewPacket(packetType, DefaultProtocolVersion, status);
        }

        public string BuildPacket()
        {
            string dataLength;
            int intValue;
            {
                // The data length is written as two characters, high then low: 300 characters
                // gives 1 and 44, at positions 8 and 9 where the parser reads them.
                dataLength = Core.ToChar(_packetData.Length / 256).ToString() + Core.ToChar(_packetData.Length % 256).ToString();
                // The packet type is a hex string, so "4C" becomes 76.
                intValue = int.Parse(_packetType, System.Globalization.NumberStyles.HexNumber);
            }
            char packetType = Core.ToChar(intValue);

            string status = Core.EnumToString(_status);

            String builtpacket
                = String.Format("YMSG\0{0}\0\0{1}\0{2}{3}{4}{5}",
                                     (char)_protocolVersion, dataLength, packetType, status, _sessionID, _packetData);
            return builtpacket;

        }

        public void AddValue(int key, string value)
        {
            // Each pair is the decimal key, the separator, the value, and the separator again.
            string key_value = string.Format("{0}À€{1}À€", key, value);
            _packetData += key_value;
        }

        public void AddValue(int key, int value)
        {
            AddValue(key, value.ToString());
        }

        public void AddValue(int key, char value)
        {
            AddValue(key, value.ToString());
        }
    }
}
