/*
 * Parses a packet's data section into a table that maps each integer key to a list of its values,
 * in the order they appear. For a received packet, the service comes from character 11 and the
 * data from character 20 on. The other constructor takes both directly. GetValue returns a key's
 * first value, or "" when the key is absent. GetValues returns the whole list, or null.
 */
using System.Collections;
using System;
using System.Collections.Generic;
namespace telvevik.pikabot
{
    public class YahooPacketData
    {

        private string _service;
        public string Service { get { return _service; } }
        public string DataText { get; private set; }
        public Hashtable HashValue { get { return _HashValue; } }

        protected string PacketText { get; private set; }

        private Hashtable _HashValue;

        public List<string> GetValues(int index)
        {
            return (List<string>)_HashValue[index];
        }

        public string GetValue(int index)
        {
            List<string> valueList = (List<string>)_HashValue[index];
            if (valueList != null)
            {
                return valueList[0];
            }
            return "";
        }

        public YahooPacketData(string service, string dataText)
        {
            init(service, "", dataText);
        }

        public YahooPacketData(string packetText)
        {
            int service = Core.Asc(Core.CharAt(packetText, 11));
            // The service is formatted as uppercase hex, so character 76 gives "4C".
            string serviceText = service.ToString("X");

            // The separator is put in front so the first key is bounded like the rest.
            String dataText = "À€" + packetText.Substring(20, packetText.Length - 20);
            init(serviceText, packetText, dataText);
        }

        private void init(string service, string packetText, string dataText)
        {
            _service = service;
            PacketText = packetText;
            DataText = dataText;

            _HashValue = new Hashtable();

            int index = 0;
            // Each pass starts at a separator that opens a key. For "À€1À€aÀ€1À€bÀ€", key 1 ends
            // up with a and b.
            while ((index = DataText.IndexOf("À€", index)) >= 0)
            {
                int closingpos = DataText.IndexOf("À€", index + 2);
                if (closingpos < 0)
                    break;

                string indexString = DataText.Substring(index + 2, closingpos - index - 2);

                // Two adjacent separators give an empty key, so the loop skips past the first one.
                if (indexString == "")
                {
                    index = index + 2;
                    continue;
                }

                // A key that isn't a number throws FormatException.
                int parsedIndex = Convert.ToInt32(indexString);

                int closingpos2 = DataText.IndexOf("À€", closingpos + 2);
                if (closingpos2 >= 0)
                {
                    String value = DataText.Substring(closingpos + 2, closingpos2 - closingpos - 2);

                    this.AddValue(value, parsedIndex);
                    // The value's closing separator also serves as the opening of the next key.
                    index = closingpos2;
                }
                else
                {
                    String value = DataText.Substring(closingpos + 2);
                    this.AddValue(value, parsedIndex);
                    // A final value without a trailing separator runs to the end of the text, and
                    // the loop stops.
                    index = DataText.Length - 1;
                }
            }
        }

        private void AddValue(string Value, int Index)
        {
            Value = Value.Replace("Â©", "©");

            List<String> ValueList = (List<String>)_HashValue[Index];
            if (ValueList != null)
            {
                ValueList.Add(Value);
                return;
            }
            else
            {
                ValueList = new List<string>();
                ValueList.Add(Value);
                _HashValue.Add(Index, ValueList);
            }
        }
    }
}
