using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using GALRARIX.HttpConnection;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// The web remote's HTTP server. GET / answers the remote page with each {{token}} replaced
    /// through the ContentTokenHandler; POST /command/name?parameters runs the receiver registered
    /// under that name; any other request goes to RequestReceived, and 404 when nobody handles it.
    /// With a user name or a password set, every request needs them (basic authentication).
    /// Requests are taken on a listener thread and answered on the thread that made the server
    /// (the UI thread, through its SynchronizationContext), or on the listener thread when that
    /// thread has no context.
    /// </summary>
    public class HttpRemoteServer
    {
        public delegate void RequestReceivedEventHandler(HttpServerContext Context, ref bool Handled);
        public event RequestReceivedEventHandler RequestReceived;

        private const string PAGE_RESOURCE_NAME = "GALRARIX.HttpRemote2.RemotePage.html";
        private const string COMMAND_PATH = "/command/";
        private const string MESSAGE_NOT_PROCESSING = "The scoreboard is not taking commands right now.  Please check the scoreboard computer and try again.";

        private static readonly Regex TokenPattern = new Regex(@"\{\{([^{}]+)\}\}");

        private readonly Dictionary<string, CommandReceiver> m_oCommandReceivers = new Dictionary<string, CommandReceiver>();
        private SynchronizationContext m_oSynchronizationContext;
        private HttpListener m_oListener;
        private IPEndPoint m_oLocalEndPoint;
        private string m_PageTemplate;

        private string m_Host = "+";
        private int m_Port = 80;
        private bool m_PortAuto = true;
        private int m_PortAutoPreferred = 80;
        private string m_Username = "";
        private string m_Password = "";
        private bool m_ProcessMessages = true;

        public HttpRemoteServer()
        {
            m_oSynchronizationContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// The host part of the listener prefix: "+" for all interfaces, or one address.
        /// Port, host and credential changes take effect at the next Start.
        /// </summary>
        public string Host
        {
            get { return m_Host; }
            set { m_Host = value; }
        }

        /// <summary>
        /// The port used when PortAuto is off. The port in use is LocalEndPoint.Port.
        /// </summary>
        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        /// <summary>
        /// Auto tries PortAutoPreferred first and takes any free port when that one is taken.
        /// </summary>
        public bool PortAuto
        {
            get { return m_PortAuto; }
            set { m_PortAuto = value; }
        }

        public int PortAutoPreferred
        {
            get { return m_PortAutoPreferred; }
            set { m_PortAutoPreferred = value; }
        }

        public string Username
        {
            get { return m_Username; }
            set { m_Username = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        /// <summary>
        /// While false, commands are answered with a message and not run; the page and
        /// RequestReceived still work.
        /// </summary>
        public bool ProcessMessages
        {
            get { return m_ProcessMessages; }
            set { m_ProcessMessages = value; }
        }

        public ContentTokenHandler ContentTokenHandler { get; internal set; }

        public bool Running
        {
            get { return m_oListener != null; }
        }

        /// <summary>
        /// Where a browser reaches the server while it runs (for all interfaces: this computer's
        /// first network address); null while stopped.
        /// </summary>
        public IPEndPoint LocalEndPoint
        {
            get { return m_oLocalEndPoint; }
        }

        internal void AddCommandReceiver(CommandReceiver Receiver)
        {
            m_oCommandReceivers[Receiver.CommandName] = Receiver;
        }

        /// <summary>
        /// Failing to listen (for example a port in use) leaves the server stopped: check Running.
        /// </summary>
        public void Start()
        {
            if (Running)
            {
                return;
            }
            if (m_oSynchronizationContext == null)
            {
                m_oSynchronizationContext = SynchronizationContext.Current;
            }

            int UsedPort = m_PortAuto ? m_PortAutoPreferred : m_Port;
            HttpListener Listener = UsedPort > 0 ? TryListen(UsedPort) : null;
            if (Listener == null && m_PortAuto)
            {
                UsedPort = FindFreePort();
                Listener = TryListen(UsedPort);
            }
            if (Listener == null)
            {
                return;
            }

            m_oListener = Listener;
            m_oLocalEndPoint = new IPEndPoint(GetLocalAddress(), UsedPort);
            var ListenThread = new Thread(() => Listen(Listener));
            ListenThread.IsBackground = true;
            ListenThread.Name = "Web remote";
            ListenThread.Start();
        }

        public void Stop()
        {
            if (m_oListener == null)
            {
                return;
            }
            HttpListener Listener = m_oListener;
            m_oListener = null;
            m_oLocalEndPoint = null;
            Listener.Close();
        }

        private HttpListener TryListen(int ThePort)
        {
            var Listener = new HttpListener();
            try
            {
                Listener.Prefixes.Add("http://" + m_Host + ":" + ThePort + "/");
                Listener.Start();
                return Listener;
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is SocketException || ex is ArgumentException)
            {
                Listener.Close();
                return null;
            }
        }

        private IPAddress ListenAddress()
        {
            IPAddress Address;
            return IPAddress.TryParse(m_Host, out Address) ? Address : IPAddress.Any;
        }

        private int FindFreePort()
        {
            var Probe = new TcpListener(ListenAddress(), 0);
            Probe.Start();
            int FreePort = ((IPEndPoint)Probe.LocalEndpoint).Port;
            Probe.Stop();
            return FreePort;
        }

        private IPAddress GetLocalAddress()
        {
            IPAddress Address = ListenAddress();
            if (!Address.Equals(IPAddress.Any))
            {
                return Address;
            }
            IPAddress FirstNetworkAddress = NetworkInterface.GetAllNetworkInterfaces()
                .Where(Interface => Interface.OperationalStatus == OperationalStatus.Up && Interface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(Interface => Interface.GetIPProperties().UnicastAddresses)
                .Select(Unicast => Unicast.Address)
                .FirstOrDefault(UnicastAddress => UnicastAddress.AddressFamily == AddressFamily.InterNetwork);
            return FirstNetworkAddress ?? IPAddress.Any;
        }

        private void Listen(HttpListener Listener)
        {
            while (true)
            {
                HttpListenerContext ListenerContext;
                try
                {
                    ListenerContext = Listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    // The listener was stopped.
                    return;
                }

                HttpServerContext Context;
                try
                {
                    Context = new HttpServerContext(ListenerContext);
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is IOException)
                {
                    // The client went away while sending its body.
                    ListenerContext.Response.Abort();
                    continue;
                }

                if (m_oSynchronizationContext == null)
                {
                    ProcessRequest(Context);
                }
                else
                {
                    m_oSynchronizationContext.Post(State => ProcessRequest((HttpServerContext)State), Context);
                }
            }
        }

        private void ProcessRequest(HttpServerContext Context)
        {
            HttpServerResponse Response = Context.Response;
            try
            {
                string Path = Context.Request.Url.AbsolutePath;
                CommandReceiver Receiver = null;
                if (!IsAuthorized(Context.Request))
                {
                    Response.StatusCode = HttpStatusCode.Unauthorized;
                    Response.Headers["WWW-Authenticate"] = "Basic realm=\"Web Remote\"";
                }
                else if (Path == "/")
                {
                    Response.Headers["Content-Type"] = "text/html; charset=utf-8";
                    Response.Body = TokenPattern.Replace(PageTemplate(), TokenMatch => GetTokenContent(TokenMatch.Groups[1].Value));
                }
                else if (Context.Request.HttpMethod == "POST" && Path.StartsWith(COMMAND_PATH) && m_oCommandReceivers.TryGetValue(Path.Substring(COMMAND_PATH.Length), out Receiver))
                {
                    RunCommand(Receiver, Context);
                }
                else
                {
                    bool Handled = false;
                    RequestReceived?.Invoke(Context, ref Handled);
                    if (!Handled)
                    {
                        Response.StatusCode = HttpStatusCode.NotFound;
                        Response.Body = "Not found.";
                    }
                }
                Response.Send();
            }
            catch (Exception ex)
            {
                Response.StatusCode = HttpStatusCode.InternalServerError;
                Response.Body = ex.Message;
                Response.Send();
            }
        }

        /// <summary>
        /// A receiver that sends nothing itself is answered with 204 No Content.
        /// </summary>
        private void RunCommand(CommandReceiver Receiver, HttpServerContext Context)
        {
            if (!m_ProcessMessages)
            {
                Context.Response.StatusCode = HttpStatusCode.ServiceUnavailable;
                Context.Response.Headers["Content-Type"] = "application/json";
                Context.Response.Body = Newtonsoft.Json.JsonConvert.SerializeObject(new { GeneralMessage = MESSAGE_NOT_PROCESSING });
                return;
            }
            Context.Response.StatusCode = HttpStatusCode.NoContent;
            Receiver.Execute(Context);
        }

        /// <summary>
        /// With neither a user name nor a password set, everyone may use the remote.
        /// </summary>
        private bool IsAuthorized(HttpServerRequest Request)
        {
            if (string.IsNullOrEmpty(m_Username) && string.IsNullOrEmpty(m_Password))
            {
                return true;
            }
            string Header = Request.Authorization;
            if (Header == null || !Header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string Credentials;
            try
            {
                Credentials = Encoding.UTF8.GetString(Convert.FromBase64String(Header.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                return false;
            }
            int ColonIndex = Credentials.IndexOf(':');
            return ColonIndex >= 0
                && Credentials.Substring(0, ColonIndex) == (m_Username ?? "")
                && Credentials.Substring(ColonIndex + 1) == (m_Password ?? "");
        }

        private string GetTokenContent(string Token)
        {
            return ContentTokenHandler == null ? "" : ContentTokenHandler.GetTokenContent(Token);
        }

        private string PageTemplate()
        {
            if (m_PageTemplate == null)
            {
                using (var Reader = new StreamReader(typeof(HttpRemoteServer).Assembly.GetManifestResourceStream(PAGE_RESOURCE_NAME), Encoding.UTF8))
                {
                    m_PageTemplate = Reader.ReadToEnd();
                }
            }
            return m_PageTemplate;
        }
    }
}
