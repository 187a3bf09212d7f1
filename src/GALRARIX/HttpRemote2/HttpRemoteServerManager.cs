using System;
using System.Net;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// Keeps the web remote server in line with its options. The caller asks the licence before
    /// it sets Options.Running; the manager only applies it. A server that fails to start turns
    /// Options.Running off, and SaveOptions asks the owner to store the changed options.
    /// </summary>
    public class HttpRemoteServerManager : IDisposable
    {
        public delegate void SaveOptionsEventHandler(HttpRemoteServerManager sender);

        /// <summary>
        /// Raised after the manager has changed the options.
        /// </summary>
        public event SaveOptionsEventHandler SaveOptions;

        private readonly HttpRemoteServer m_oServer;
        private readonly HttpRemoteServerOption m_oOptions;

        public HttpRemoteServerManager(HttpRemoteServer Server, HttpRemoteServerOption Options)
        {
            m_oServer = Server;
            m_oOptions = Options;
        }

        public bool Running
        {
            get { return m_oServer.Running; }
        }

        /// <summary>
        /// Where a browser reaches the server; null while it is stopped.
        /// </summary>
        public IPEndPoint LocalEndPoint
        {
            get { return m_oServer.LocalEndPoint; }
        }

        /// <summary>
        /// Gives the server the options' login and port and starts or stops it as Running says. A
        /// running server whose port settings changed is restarted on the new ones.
        /// </summary>
        public void MakeServerUseOptions()
        {
            bool PortChanged = m_oServer.Port != m_oOptions.Port.Value
                || m_oServer.PortAuto != m_oOptions.PortAuto.Value
                || m_oServer.PortAutoPreferred != m_oOptions.PortAutoPreferred.Value;
            m_oServer.Username = m_oOptions.Username.Value;
            m_oServer.Password = m_oOptions.Password.Value;
            m_oServer.Port = m_oOptions.Port.Value;
            m_oServer.PortAuto = m_oOptions.PortAuto.Value;
            m_oServer.PortAutoPreferred = m_oOptions.PortAutoPreferred.Value;

            if (m_oOptions.Running.Value == false)
            {
                m_oServer.Stop();
                return;
            }
            if (PortChanged)
            {
                m_oServer.Stop();
            }
            m_oServer.Start();
            if (m_oServer.Running == false)
            {
                m_oOptions.Running.Value = false;
                SaveOptions?.Invoke(this);
            }
        }

        public void Dispose()
        {
            m_oServer.Stop();
        }
    }
}
