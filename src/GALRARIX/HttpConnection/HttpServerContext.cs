using System.Net;

namespace GALRARIX.HttpConnection
{
    /// <summary>
    /// One request to the HTTP server and the answer to it, on top of an HttpListenerContext. The
    /// request body is read when the context is made, so it is made on the listener thread.
    /// </summary>
    public class HttpServerContext
    {
        private readonly HttpServerRequest m_oRequest;
        private readonly HttpServerResponse m_oResponse;

        internal HttpServerContext(HttpListenerContext ListenerContext)
        {
            m_oRequest = new HttpServerRequest(ListenerContext.Request);
            m_oResponse = new HttpServerResponse(ListenerContext.Response);
        }

        public HttpServerRequest Request
        {
            get { return m_oRequest; }
        }

        public HttpServerResponse Response
        {
            get { return m_oResponse; }
        }
    }
}
