/*
 * Tests HttpRemoteServer end to end over loopback. Each test configures the server with a port
 * chosen automatically, registers handlers or command receivers, starts it and sends real HTTP
 * requests through Send. The tests cover token replacement in the page, commands and the
 * ProcessMessages switch, the fallback to RequestReceived and 404, Basic authentication, and port
 * selection. They also check that commands run on the SynchronizationContext current when the
 * server was made. The constructor clears that context so handlers run on the listener thread, and
 * Dispose stops whichever server m_oServer holds at the end.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GALRARIX.HttpRemote2;
using Xunit;

namespace BasketballScoreboardStandard.Tests.WebRemote
{
    public class HttpRemoteServerTests : IDisposable
    {
        private HttpRemoteServer m_oServer;
        /// <summary>
        /// Headers of the most recent response, kept so a test can check one after Send returns.
        /// </summary>
        private WebHeaderCollection m_oLastHeaders;

        public HttpRemoteServerTests()
        {
            // No UI thread here: requests are answered on the listener thread.
            SynchronizationContext.SetSynchronizationContext(null);
            m_oServer = new HttpRemoteServer { Host = "127.0.0.1", PortAuto = true, PortAutoPreferred = 0 };
        }

        public void Dispose()
        {
            m_oServer.Stop();
        }

        private HttpStatusCode Send(string Method, string Path, out string Body, string Username = null, string Password = null)
        {
            // The port is read from LocalEndPoint after Start, since automatic selection decides
            // it.
            var Request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + m_oServer.LocalEndPoint.Port + Path);
            Request.Method = Method;
            if (Method == "POST")
            {
                Request.ContentLength = 0;
            }
            if (Username != null)
            {
                // Basic scheme: user:password in UTF-8, then Base64; for example, coach and secret
                // are encoded from the text coach:secret.
                Request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password));
            }
            HttpWebResponse Response;
            try
            {
                Response = (HttpWebResponse)Request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                Response = (HttpWebResponse)ex.Response;
            }
            using (Response)
            using (var Reader = new StreamReader(Response.GetResponseStream()))
            {
                Body = Reader.ReadToEnd();
                m_oLastHeaders = Response.Headers;
                return Response.StatusCode;
            }
        }

        [Fact]
        public void PageComesWithTokensReplacedByTheHandler()
        {
            var Handler = new ContentTokenHandler(m_oServer);
            // Only the token it knows is filled in; the content goes into the page as given, so it
            // carries its own HTML escaping.
            Handler.TokenContentRequested += (string Token, ref string Content) =>
            {
                if (Token == "team-name-team-1")
                {
                    Content = "Home &amp; Co";
                }
            };
            m_oServer.Start();

            Assert.Equal(HttpStatusCode.OK, Send("GET", "/", out string Body));
            Assert.Contains("<h2>Home &amp; Co</h2>", Body);
            // No token markers remain, including those the handler did not answer.
            Assert.DoesNotContain("{{", Body);
        }

        [Fact]
        public void CommandRunsItsActionOnlyWhileMessagesAreProcessed()
        {
            int Runs = 0;
            // Constructing the receiver with the server is enough to make the command available;
            // the object itself is not kept.
            new CommandReceiverActionExecute(m_oServer, "buzzer-toggle", () => Runs++);
            m_oServer.Start();

            Assert.Equal(HttpStatusCode.NoContent, Send("POST", "/command/buzzer-toggle", out _));
            Assert.Equal(1, Runs);

            m_oServer.ProcessMessages = false;
            // While ProcessMessages is false, the command is refused with 503 and a body naming
            // GeneralMessage, and the action does not run.
            Assert.Equal(HttpStatusCode.ServiceUnavailable, Send("POST", "/command/buzzer-toggle", out string Body));
            Assert.Contains("GeneralMessage", Body);
            Assert.Equal(1, Runs);
        }

        [Fact]
        public void OtherRequestsGoToRequestReceivedAndUnhandledOnesGet404()
        {
            // Requests that match no route reach RequestReceived; a handler claims one by setting
            // Handled and sends the response itself.
            m_oServer.RequestReceived += (GALRARIX.HttpConnection.HttpServerContext Context, ref bool Handled) =>
            {
                Handled = Context.Request.Url.AbsolutePath == "/get-can-reset-main-clock";
                if (Handled)
                {
                    Context.Response.Body = "{\"CanResetMainClock\":true}";
                    Context.Response.Send();
                }
            };
            m_oServer.Start();

            Assert.Equal(HttpStatusCode.OK, Send("GET", "/get-can-reset-main-clock", out string Body));
            Assert.Equal("{\"CanResetMainClock\":true}", Body);
            Assert.Equal(HttpStatusCode.NotFound, Send("GET", "/nothing-here", out _));
            // An unknown command name also gets 404.
            Assert.Equal(HttpStatusCode.NotFound, Send("POST", "/command/no-such-command", out _));
        }

        [Fact]
        public void WithCredentialsSetOnlyTheRightOnesGetIn()
        {
            int Runs = 0;
            new CommandReceiverActionExecute(m_oServer, "new-game", () => Runs++);
            // Once credentials are set, every path needs them, the page as well as commands.
            m_oServer.Username = "coach";
            m_oServer.Password = "secret";
            m_oServer.Start();

            Assert.Equal(HttpStatusCode.Unauthorized, Send("POST", "/command/new-game", out _, "coach", "wrong"));
            // The 401 carries a Basic challenge.
            Assert.StartsWith("Basic", m_oLastHeaders["WWW-Authenticate"]);
            Assert.Equal(HttpStatusCode.Unauthorized, Send("GET", "/", out _));
            // Refused requests never reach the action.
            Assert.Equal(0, Runs);
            Assert.Equal(HttpStatusCode.NoContent, Send("POST", "/command/new-game", out _, "coach", "secret"));
            Assert.Equal(1, Runs);
        }
    
        [Fact]
        public void AutoTakesAFreePortWhenThePreferredOneIsTakenAndAFixedPortFails()
        {
            // Port 0 lets the operating system pick a free port, which this listener then holds.
            var Taken = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            Taken.Start();
            int TakenPort = ((IPEndPoint)Taken.LocalEndpoint).Port;
            try
            {
                // With PortAuto off, a taken port makes Start fail without throwing, leaving
                // Running false.
                m_oServer.PortAuto = false;
                m_oServer.Port = TakenPort;
                m_oServer.Start();
                Assert.False(m_oServer.Running);

                m_oServer.PortAuto = true;
                // The preferred port is taken, so automatic selection must land on another port
                // that still serves requests.
                m_oServer.PortAutoPreferred = TakenPort;
                m_oServer.Start();
                Assert.True(m_oServer.Running);
                Assert.NotEqual(TakenPort, m_oServer.LocalEndPoint.Port);
                Assert.Equal(HttpStatusCode.NotFound, Send("GET", "/nothing-here", out _));
            }
            finally
            {
                Taken.Stop();
            }
        }

        /// <summary>
        /// Stands for the UI thread's context: what is posted waits until the test runs it.
        /// </summary>
        private class QueuedContext : SynchronizationContext
        {
            /// <summary>
            /// Filled by Post from the listener thread and emptied by the test thread; TryTake can
            /// wait up to a timeout.
            /// </summary>
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();

            /// <summary>
            /// Only Post is overridden: the callback is queued, not run.
            /// </summary>
            public override void Post(SendOrPostCallback Callback, object State)
            {
                Posted.Add(() => Callback(State));
            }
        }

        [Fact]
        public void CommandsRunOnTheThreadThatMadeTheServer()
        {
            var Context = new QueuedContext();
            SynchronizationContext.SetSynchronizationContext(Context);
            // Replaces the constructor's server, which was never started, with one made while the
            // queued context is current; the context is then cleared so the test thread has none
            // of its own.
            m_oServer = new HttpRemoteServer { Host = "127.0.0.1", PortAuto = true, PortAutoPreferred = 0 };
            SynchronizationContext.SetSynchronizationContext(null);
            int ActionThreadId = 0;
            new CommandReceiverActionExecute(m_oServer, "show-scoreboard", () => ActionThreadId = Thread.CurrentThread.ManagedThreadId);
            m_oServer.Start();

            // The request runs on a pool thread because it blocks until the test thread runs the
            // posted callback.
            Task<HttpStatusCode> Status = Task.Run(() => Send("POST", "/command/show-scoreboard", out _));
            // The server posts the command to the captured context instead of running it, and up
            // to 5 s is allowed for that.
            Assert.True(Context.Posted.TryTake(out Action Request, 5000));
            // The action has not run yet, because nothing has executed the callback.
            Assert.Equal(0, ActionThreadId);
            // Running the callback here on the test thread runs the action and lets the request
            // complete.
            Request();

            Assert.Equal(HttpStatusCode.NoContent, Status.Result);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, ActionThreadId);
        }
    }
}
