using System.Net;
using GALRARIX.HttpConnection;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A command of the web remote: made on a server under a name, it is run by
    /// POST /command/name (parameters in the query string). Execute runs on the UI thread while
    /// the server processes messages; what it does not answer itself is answered with 204.
    /// </summary>
    public abstract class CommandReceiver
    {
        private readonly string m_CommandName;

        protected CommandReceiver(HttpRemoteServer Server, string CommandName)
        {
            m_CommandName = CommandName;
            Server.AddCommandReceiver(this);
        }

        public string CommandName
        {
            get { return m_CommandName; }
        }

        protected internal abstract void Execute(HttpServerContext Context);

        /// <summary>
        /// Answers a command whose parameters are missing or wrong with 400 and the reason.
        /// </summary>
        protected static void SendBadRequest(HttpServerContext Context, string Message)
        {
            Context.Response.StatusCode = HttpStatusCode.BadRequest;
            Context.Response.Body = Message;
            Context.Response.Send();
        }
    }
}
