// Stand-in for the VMS SDK/host (VideoOS.Platform), written from the project's callers: messages between the host,
// the server and plug-ins.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// A message: its id (e.g. "SmartClient.PlaybackCommand") and its data.
    /// </summary>
    public class Message
    {
        public Message(string messageId, object data)
        {
            MessageId = messageId;
            Data = data;
        }

        public string MessageId { get; }

        public object Data { get; }
    }

    /// <summary>
    /// Handles a message; the result goes back to the sender.
    /// </summary>
    public delegate object MessageReceiver(Message message, FQID destination, FQID sender);

    /// <summary>
    /// Selects the messages with one id.
    /// </summary>
    public class CommunicationIdFilter
    {
        public CommunicationIdFilter(string messageId)
        {
            MessageId = messageId;
        }

        public string MessageId { get; }
    }

    /// <summary>
    /// The message connection to one server.
    /// </summary>
    public static class MessageCommunicationManager
    {
        private static readonly Dictionary<Guid, MessageCommunication> Communications = new Dictionary<Guid, MessageCommunication>();

        public static void Start(Guid serverId)
        {
            lock (Communications)
            {
                if (!Communications.ContainsKey(serverId))
                {
                    Communications[serverId] = new MessageCommunication();
                }
            }
        }

        /// <summary>
        /// The connection Start opened, or null before Start.
        /// </summary>
        public static MessageCommunication Get(Guid serverId)
        {
            lock (Communications)
            {
                return Communications.TryGetValue(serverId, out var communication) ? communication : null;
            }
        }

        internal static void Deliver(Message message, FQID destination, FQID sender)
        {
            List<MessageCommunication> communications;
            lock (Communications)
            {
                communications = Communications.Values.ToList();
            }
            communications.ForEach(communication => communication.Deliver(message, destination, sender));
        }
    }

    /// <summary>
    /// Where plug-ins register handlers for message ids. Messages sent with EnvironmentManager.SendMessage reach
    /// every handler whose filter has the message's id.
    /// </summary>
    public class MessageCommunication
    {
        private readonly List<KeyValuePair<CommunicationIdFilter, MessageReceiver>> filters = new List<KeyValuePair<CommunicationIdFilter, MessageReceiver>>();

        internal MessageCommunication()
        {
        }

        /// <summary>
        /// Registers the handler and gives an object that stands for the registration.
        /// </summary>
        public object RegisterCommunicationFilter(MessageReceiver receiver, CommunicationIdFilter filter)
        {
            var registration = new KeyValuePair<CommunicationIdFilter, MessageReceiver>(filter, receiver);
            lock (filters)
            {
                filters.Add(registration);
            }
            return registration;
        }

        internal void Deliver(Message message, FQID destination, FQID sender)
        {
            List<MessageReceiver> receivers;
            lock (filters)
            {
                receivers = filters.Where(f => f.Key.MessageId == message.MessageId).Select(f => f.Value).ToList();
            }
            receivers.ForEach(receiver => receiver(message, destination, sender));
        }
    }

    /// <summary>
    /// Data of "SmartClient.PlaybackCommand", e.g. Command "Play" or "PlayStop".
    /// </summary>
    public class PlaybackCommandData
    {
        public string Command { get; set; }
    }

    /// <summary>
    /// Data of "SmartClient.MultiWindowCommand": which view to show where, e.g. "OpenFloatingWindow".
    /// </summary>
    public class MultiWindowCommandData
    {
        public FQID Screen { get; set; }
        public FQID Window { get; set; }
        public FQID View { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public string MultiWindowCommand { get; set; }
    }
}
