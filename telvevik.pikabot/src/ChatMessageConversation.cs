/*
 * Groups chat messages for one bot into three public lists (all, incoming and outgoing), which
 * start empty and are filled by code outside this class.
 */
using System.Collections.Generic;

namespace telvevik.pikabot
{
    public class ChatMessageConversation
    {
        public YahooBot Bot;
        public List<ChatMessage> Msgs = new List<ChatMessage>();
        public List<ChatMessage> InMsgs = new List<ChatMessage>();
        public List<ChatMessage> OutMsgs = new List<ChatMessage>();

        public ChatMessageConversation(YahooBot bot)
        {
            Bot = bot;
        }
    }
}
