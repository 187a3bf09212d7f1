using System;
using System.IO;
using System.Net;

namespace GALRARIX.HttpConnection
{
    /// <summary>
    /// The request part of an HttpServerContext: its address and its body as text.
    /// </summary>
    public class HttpServerRequest
    {
        private readonly Uri m_oUrl;
        private readonly string m_Body;
        private readonly string m_HttpMethod;
        private readonly string m_Authorization;

        internal HttpServerRequest(HttpListenerRequest ListenerRequest)
        {
            m_oUrl = ListenerRequest.Url;
            m_HttpMethod = ListenerRequest.HttpMethod;
            m_Authorization = ListenerRequest.Headers["Authorization"];
            using (var Reader = new StreamReader(ListenerRequest.InputStream, ListenerRequest.ContentEncoding))
            {
                m_Body = Reader.ReadToEnd();
            }
        }

        public Uri Url
        {
            get { return m_oUrl; }
        }

        public string Body
        {
            get { return m_Body; }
        }

        internal string HttpMethod
        {
            get { return m_HttpMethod; }
        }

        /// <summary>
        /// The Authorization header, or null when the request has none.
        /// </summary>
        internal string Authorization
        {
            get { return m_Authorization; }
        }
    }
}
