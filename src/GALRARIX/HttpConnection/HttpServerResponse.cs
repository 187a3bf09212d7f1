using System;
using System.IO;
using System.Net;
using System.Text;

namespace GALRARIX.HttpConnection
{
    /// <summary>
    /// The answer part of an HttpServerContext. Nothing goes out until Send, which sends the
    /// status, the headers and the body (UTF-8) once; later calls do nothing.
    /// </summary>
    public class HttpServerResponse
    {
        private readonly HttpListenerResponse m_oListenerResponse;
        private readonly WebHeaderCollection m_oHeaders = new WebHeaderCollection();
        private HttpStatusCode m_StatusCode = HttpStatusCode.OK;
        private string m_Body = "";
        private bool m_Sent;

        internal HttpServerResponse(HttpListenerResponse ListenerResponse)
        {
            m_oListenerResponse = ListenerResponse;
        }

        public HttpStatusCode StatusCode
        {
            get { return m_StatusCode; }
            set { m_StatusCode = value; }
        }

        public WebHeaderCollection Headers
        {
            get { return m_oHeaders; }
        }

        public string Body
        {
            get { return m_Body; }
            set { m_Body = value; }
        }

        /// <summary>
        /// A client that has gone away is not an error of the program: a failed write is dropped.
        /// </summary>
        public void Send()
        {
            if (m_Sent)
            {
                return;
            }
            m_Sent = true;

            try
            {
                m_oListenerResponse.StatusCode = (int)m_StatusCode;
                foreach (string Name in m_oHeaders.AllKeys)
                {
                    // The listener sends its own Content-Type header from the property.
                    if (string.Equals(Name, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    {
                        m_oListenerResponse.ContentType = m_oHeaders[Name];
                    }
                    else
                    {
                        m_oListenerResponse.AddHeader(Name, m_oHeaders[Name]);
                    }
                }
                byte[] BodyBytes = Encoding.UTF8.GetBytes(m_Body ?? "");
                m_oListenerResponse.ContentLength64 = BodyBytes.Length;
                m_oListenerResponse.OutputStream.Write(BodyBytes, 0, BodyBytes.Length);
                m_oListenerResponse.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                m_oListenerResponse.Abort();
            }
        }
    }
}
