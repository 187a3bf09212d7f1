/*
 * Runs the server side of a scoreboard link over TCP by wrapping a NetServer and keeping one
 * receiver object per connected TcpClient. Incoming connections, disconnections and raw data
 * arrive as NetServer events. Data is buffered per receiver in a MessageContainerMultiple, whose
 * MessagesReceived event yields whole message strings. Each string is turned into a MessageType
 * through StringToMessage and passed on with OnMessageReceived. Outgoing messages take the reverse
 * path: MessageToString, then CreateMessage, then NetServer.SendData. Start creates the NetServer;
 * until then, sending is a no-op.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using GALRARIX.NetworkCommon;
using GALRARIX.NetworkConnection;

namespace GALRARIX.ScoreboardConnection
{

    internal class ScoreboardConnectionServer<MessageType> : ScoreboardConnectionBase<MessageType>
    {
        /// <summary>
        /// Maps each live TcpClient to its receiver. Entries are added only by the connect handler
        /// and removed only by the disconnect handler.
        /// </summary>
        private Dictionary<TcpClient, ScoreboardConnectionReceiverServer> m_oNetworkClients;
        private NetServer _m_oNetworkServer;

        /// <summary>
        /// The setter moves the three event subscriptions from the old server to the new one, so
        /// events from a replaced server no longer reach this object. Removal works with freshly
        /// built delegates because delegates with the same target and method compare equal.
        /// </summary>
        private NetServer m_oNetworkServer
        {
            get { return this._m_oNetworkServer; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NetServer.DataReceivedEventHandler onM_oNetworkServer_DataReceivedEventHandler = new NetServer.DataReceivedEventHandler(this.m_oNetworkServer_DataReceived);
                NetServer.ClientDisonnectedEventHandler onM_oNetworkServer_ClientDisonnectedEventHandler = new NetServer.ClientDisonnectedEventHandler(this.m_oNetworkServer_ClientDisonnected);
                NetServer.ClientConnectedEventHandler onM_oNetworkServer_ClientConnectedEventHandler = new NetServer.ClientConnectedEventHandler(this.m_oNetworkServer_ClientConnected);
                if (this._m_oNetworkServer != null)
                {
                    this._m_oNetworkServer.DataReceived -= onM_oNetworkServer_DataReceivedEventHandler;
                    this._m_oNetworkServer.ClientDisonnected -= onM_oNetworkServer_ClientDisonnectedEventHandler;
                    this._m_oNetworkServer.ClientConnected -= onM_oNetworkServer_ClientConnectedEventHandler;
                }

                this._m_oNetworkServer = value;
                if (this._m_oNetworkServer != null)
                {
                    this._m_oNetworkServer.DataReceived += onM_oNetworkServer_DataReceivedEventHandler;
                    this._m_oNetworkServer.ClientDisonnected += onM_oNetworkServer_ClientDisonnectedEventHandler;
                    this._m_oNetworkServer.ClientConnected += onM_oNetworkServer_ClientConnectedEventHandler;
                }
            }
        }

        private MessageContainerMultiple<ScoreboardConnectionReceiverServer> _m_oNetworkServerMessages;
        /// <summary>
        /// Wired the same way as m_oNetworkServer, so only the current container raises
        /// MessagesReceived into this object.
        /// </summary>
        private MessageContainerMultiple<ScoreboardConnectionReceiverServer> m_oNetworkServerMessages
        {
            get { return this._m_oNetworkServerMessages; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MessageContainerMultiple<ScoreboardConnectionReceiverServer>.MessagesReceivedEventHandler onM_oNetworkServerMessages_MessagesReceivedEventHandler = new MessageContainerMultiple<ScoreboardConnectionReceiverServer>.MessagesReceivedEventHandler(this.m_oNetworkServerMessages_MessagesReceived);
                if ((this._m_oNetworkServerMessages != null))
                {
                    this._m_oNetworkServerMessages.MessagesReceived -= onM_oNetworkServerMessages_MessagesReceivedEventHandler;
                }

                this._m_oNetworkServerMessages = value;
                if ((this._m_oNetworkServerMessages != null))
                {
                    this._m_oNetworkServerMessages.MessagesReceived += onM_oNetworkServerMessages_MessagesReceivedEventHandler;
                }
            }
        }

        public ScoreboardConnectionServer() : base()
        {
            this.m_oNetworkClients = new Dictionary<TcpClient, ScoreboardConnectionReceiverServer>();
            // The container must exist before any data arrives, because the DataReceived handler
            // uses it without a null check.
            this.m_oNetworkServerMessages = new MessageContainerMultiple<ScoreboardConnectionReceiverServer>("\0");
        }

        public delegate void ClientConnectedEventHandler(ScoreboardConnectionServer<MessageType> sender, ScoreboardConnectionReceiverServer TheClient);

        private ClientConnectedEventHandler ClientConnectedEvent;

        /// <summary>
        /// The add and remove accessors are synchronized, so concurrent subscribers do not lose
        /// each other's handlers when the delegate is combined.
        /// </summary>
        public event ClientConnectedEventHandler ClientConnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.ClientConnectedEvent = (ClientConnectedEventHandler)System.Delegate.Combine(this.ClientConnectedEvent, value); }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.ClientConnectedEvent = (ClientConnectedEventHandler)System.Delegate.Remove(this.ClientConnectedEvent, value); }
        }

        public delegate void ClientDisconnectedEventHandler(ScoreboardConnectionServer<MessageType> sender, ScoreboardConnectionReceiverServer TheClient);

        private ClientDisconnectedEventHandler ClientDisconnectedEvent;

        public event ClientDisconnectedEventHandler ClientDisconnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.ClientDisconnectedEvent = (ClientDisconnectedEventHandler)System.Delegate.Combine(this.ClientDisconnectedEvent, value); }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.ClientDisconnectedEvent = (ClientDisconnectedEventHandler)System.Delegate.Remove(this.ClientDisconnectedEvent, value); }
        }

        /// <summary>
        /// A null receiver broadcasts to every registered client. A receiver of another type, or
        /// one not in the dictionary, is silently skipped.
        /// </summary>
        public override void SendMessage(MessageType TheMessage, ScoreboardConnectionReceiverBase TheReceiver)
        {
            if (m_oNetworkServer == null)
                return;

            if (TheReceiver == null)
            {
                foreach (var TheClient in m_oNetworkClients.Values)
                {
                    SendMessageToClient(TheMessage, TheClient);
                }
            }
            else
            {
                if (!(TheReceiver is ScoreboardConnectionReceiverServer))
                    return;
                var TheClient = (ScoreboardConnectionReceiverServer)TheReceiver;

                // ContainsValue scans every entry, so the cost is linear in the number of clients.
                if (!m_oNetworkClients.ContainsValue(TheClient))
                    return;
                SendMessageToClient(TheMessage, TheClient);
            }
        }

        private void SendMessageToClient(MessageType TheMessage, ScoreboardConnectionReceiverServer TheReceiver)
        {
            // Copied into locals because SendData takes its arguments by ref.
            TcpClient TheClient = TheReceiver.Client;
            string TheData = m_oNetworkServerMessages.CreateMessage(MessageToString(TheMessage, TheReceiver));
            m_oNetworkServer.SendData(ref TheClient, ref TheData);
        }

        public bool Start(int Port)
        {
            if (m_oNetworkServer == null)
                m_oNetworkServer = new NetServer();

            IPEndPoint TheEndPoint = new IPEndPoint(IPAddress.Any, Port);
            // Listens on all local interfaces. The result is true only when NetServer.Start
            // returns a non-null value.
            return m_oNetworkServer.Start(ref TheEndPoint) != null;
        }

        public void Stop()
        {
            if (m_oNetworkServer == null)
                return;

            // The NetServer instance is kept, so a later Start reuses it and its event wiring.
            m_oNetworkServer.StopServer();
        }

        public bool IsRunning
        {
            get
            {
                if (m_oNetworkServer == null)
                    return false;
                else
                    return m_oNetworkServer.Running;
            }
        }

        public List<ScoreboardConnectionReceiverServer> Clients
        {
            get
            {
                // Returns a copy, so the caller can change the list without touching the client
                // dictionary.
                var TheResult = new List<ScoreboardConnectionReceiverServer>(m_oNetworkClients.Values);
                return TheResult;
            }
        }

        public void DisconnectClient(ScoreboardConnectionReceiverServer TheClient)
        {
            // Unknown clients are ignored. The dictionary entry and ClientDisconnected event are
            // handled only in the disconnect handler below, not here.
            if (!m_oNetworkClients.ContainsValue(TheClient))
                return;
            TcpClient TheTcpClient = TheClient.Client;
            m_oNetworkServer.DisconnectClient(ref TheTcpClient);
        }

        private void m_oNetworkServer_ClientConnected(ref TcpClient NewClient)
        {
            var TheReceiver = new ScoreboardConnectionReceiverServer(NewClient);
            TheReceiver.SetIsConnected(true);
            // The indexer replaces an existing entry for the same TcpClient rather than throwing.
            m_oNetworkClients[TheReceiver.Client] = TheReceiver;
            // Copies the delegate to a local first, so a handler removed on another thread after
            // the null check cannot leave a null to invoke.
            var ClientConnectedEvent = this.ClientConnectedEvent;
            if (ClientConnectedEvent != null)
            {
                ClientConnectedEvent(this, TheReceiver);
            }
        }

        private void m_oNetworkServer_ClientDisonnected(ref TcpClient OldClient)
        {
            ScoreboardConnectionReceiverServer TheReceiver = null;
            // A disconnect for a client that is not registered raises no event.
            if (m_oNetworkClients.TryGetValue(OldClient, out TheReceiver))
            {
                m_oNetworkClients.Remove(OldClient);
                // Marks the receiver disconnected before raising the event, so handlers see its
                // final state.
                TheReceiver.SetIsConnected(false);
                var ClientDisconnectedEvent = this.ClientDisconnectedEvent;
                if (ClientDisconnectedEvent != null)
                {
                    ClientDisconnectedEvent(this, TheReceiver);
                }
            }
        }

        private void m_oNetworkServer_DataReceived(ref TcpClient Client, string Message)
        {
            ScoreboardConnectionReceiverServer TheReceiver = null;
            // Data from a TcpClient that is not registered is dropped.
            if (m_oNetworkClients.TryGetValue(Client, out TheReceiver))
                m_oNetworkServerMessages.AddDataForItem(TheReceiver, Message);
        }

        private void m_oNetworkServerMessages_MessagesReceived(object sender, ScoreboardConnectionReceiverServer TheItem, string[] Messages)
        {
            // One buffered chunk can hold several complete messages. Each is converted and raised
            // in order of arrival.
            foreach (string Message in Messages)
            {
                OnMessageReceived(StringToMessage(Message, TheItem), TheItem);
            }
        }
    }
}
