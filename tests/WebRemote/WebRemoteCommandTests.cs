/*
 * Tests the receivers that connect scoreboard components to HttpRemoteServer, and the manager that
 * starts and stops the server from options. Each receiver gets the server, a command name and a
 * component's external controller. A POST to /command/<name> with query parameters such as action
 * and value then becomes a call on that controller. The constructor clears the synchronization
 * context so commands run on the listener thread. Post and Send make real requests over loopback
 * and return the status even for error responses.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;
using GALRARIX.Common;
using GALRARIX.HttpRemote2;
using GALRARIX.OptionsModular;
using GALRARIX.NumberComponents;
using GALRARIX.TimeComponents;
using Xunit;

namespace BasketballScoreboardStandard.Tests.WebRemote
{
    public class WebRemoteCommandTests : IDisposable
    {
        private readonly HttpRemoteServer m_oServer;

        public WebRemoteCommandTests()
        {
            // No UI thread here: requests are answered on the listener thread.
            SynchronizationContext.SetSynchronizationContext(null);
            m_oServer = new HttpRemoteServer { Host = "127.0.0.1", PortAuto = true, PortAutoPreferred = 0 };
        }

        public void Dispose()
        {
            m_oServer.Stop();
        }

        /// <summary>
        /// Commands are sent with no body, and only the status is returned.
        /// </summary>
        private HttpStatusCode Post(string PathAndQuery)
        {
            return Send("POST", PathAndQuery, out _);
        }

        /// <summary>
        /// Error statuses throw WebException with the response attached; that response is read so
        /// 400 and 404 can be asserted.
        /// </summary>
        private HttpStatusCode Send(string Method, string PathAndQuery, out string Body)
        {
            var Request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + m_oServer.LocalEndPoint.Port + PathAndQuery);
            Request.Method = Method;
            if (Method == "POST")
            {
                Request.ContentLength = 0;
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
                return Response.StatusCode;
            }
        }

        [Fact]
        public void NumberCommandGoesThroughTheController()
        {
            var Score = new NumberContainer(0, 0, 199);
            // The controller, not the container, is passed, so every change arrives through it.
            new CommandReceiverNumber(m_oServer, "team-1-score", Score.GetExternalController());
            m_oServer.Start();

            Assert.Equal(HttpStatusCode.NoContent, Post("/command/team-1-score?action=change&value=3"));
            // change adds its value: 0 + 3 - 1 = 2.
            Assert.Equal(HttpStatusCode.NoContent, Post("/command/team-1-score?action=change&value=-1"));
            Assert.Equal(2, Score.Value);
            Assert.Equal(HttpStatusCode.NoContent, Post("/command/team-1-score?action=clear"));
            Assert.True(Score.IsEmpty);
            // A value that is not a number gets 400 and leaves the container as it was, still
            // empty.
            Assert.Equal(HttpStatusCode.BadRequest, Post("/command/team-1-score?action=set&value=x"));
            Assert.True(Score.IsEmpty);
        }

        [Fact]
        public void TimeCommandSetsChangesAndStartsTheClock()
        {
            var PeriodClock = new Clock();
            new CommandReceiverTime(m_oServer, "period-time", PeriodClock.GetExternalController());
            m_oServer.Start();

            // Values are seconds and may have a fraction: 90.5 is 1 min 30.5 s, and change -60
            // then leaves 30.5 s.
            Assert.Equal(HttpStatusCode.NoContent, Post("/command/period-time?action=set&value=90.5"));
            Assert.Equal(TimeSpan.FromSeconds(90.5), PeriodClock.CurrentTime);
            Assert.Equal(HttpStatusCode.NoContent, Post("/command/period-time?action=change&value=-60"));
            Assert.Equal(TimeSpan.FromSeconds(30.5), PeriodClock.CurrentTime);
            // start-stop starts a clock that is stopped.
            Assert.Equal(HttpStatusCode.NoContent, Post("/command/period-time?action=start-stop"));
            Assert.True(PeriodClock.Running);
            // An action the receiver does not know gets 400.
            Assert.Equal(HttpStatusCode.BadRequest, Post("/command/period-time?action=rewind"));
        }

        [Fact]
        public void PageListsTheVideoQueuesAndTheCommandTriggersOneByIndex()
        {
            var Player = new VideoPlayer();
            Player.Options = new VideoPlayerOption(new KeyGroup(new DisallowedKeys()));
            // The second name contains quotes to check how the page escapes them.
            foreach (string QueueName in new[] { "Intro", "Home \"Run\"" })
            {
                var Queue = new VideoPlayerOptionVideoQueue();
                Queue.Name.Value = QueueName;
                Player.Options.VideoQueues.Add(Queue);
            }
            string Triggered = null;
            // Records which queue the command reached; Cancel is left false, so the trigger is not
            // refused.
            Player.ExternalTriggerQueue += (VideoPlayer sender, VideoPlayerOptionVideoQueue TheQueue, ref bool Cancel) => Triggered = TheQueue.Name.Value;
            // The page reads the queue names from these options; like the receiver below, the
            // object is not kept after construction.
            new TokenContentVideoPlayer(new ContentTokenHandler(m_oServer)) { VideoPlayerOptions = Player.Options };
            new CommandReceiverVideoPlayer(m_oServer, "video-player", Player.GetExternalController());
            m_oServer.Start();

            Send("GET", "/", out string Page);
            // The names go into the attribute as a JSON array, with JSON escaping inner quotes as
            // \" and HTML escaping every quote as &quot;, so Home "Run" appears as Home
            // \&quot;Run\&quot;.
            Assert.Contains("data-queues=\"[&quot;Intro&quot;,&quot;Home \\&quot;Run\\&quot;&quot;]\"", Page);
            // index is zero-based: 1 picks the second queue, and 2 is past the end of two queues,
            // giving 400.
            Assert.Equal(HttpStatusCode.NoContent, Post("/command/video-player?index=1"));
            Assert.Equal("Home \"Run\"", Triggered);
            Assert.Equal(HttpStatusCode.BadRequest, Post("/command/video-player?index=2"));
        }

        [Fact]
        public void ManagerStartsAndStopsTheServerFromTheOptions()
        {
            var Options = new HttpRemoteServerOption();
            // Preferred port 0, as the server tests set on the server directly.
            Options.PortAutoPreferred.Value = 0;
            Options.Running.Value = true;
            var Manager = new HttpRemoteServerManager(m_oServer, Options);
            int Saves = 0;
            Manager.SaveOptions += sender => Saves++;

            // Applies the options to the server; with Running true, the server is started.
            Manager.MakeServerUseOptions();
            Assert.True(Manager.Running);

            Options.Running.Value = false;
            Manager.MakeServerUseOptions();
            Assert.False(Manager.Running);
            // Once stopped, the server reports no endpoint.
            Assert.Null(Manager.LocalEndPoint);
            // A successful start and stop do not ask for the options to be saved.
            Assert.Equal(0, Saves);
        }

        [Fact]
        public void ManagerTurnsRunningOffAndAsksToSaveWhenTheServerFailsToStart()
        {
            var Taken = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            Taken.Start();
            try
            {
                var Options = new HttpRemoteServerOption();
                Options.PortAuto.Value = false;
                // A fixed port already held by the listener, so starting must fail.
                Options.Port.Value = ((IPEndPoint)Taken.LocalEndpoint).Port;
                Options.Running.Value = true;
                var Manager = new HttpRemoteServerManager(m_oServer, Options);
                int Saves = 0;
                Manager.SaveOptions += sender => Saves++;

                Manager.MakeServerUseOptions();
                Assert.False(Manager.Running);
                // The failure is written back into the options: Running turns false and
                // SaveOptions is raised once, so the stored setting matches the server.
                Assert.False(Options.Running.Value);
                Assert.Equal(1, Saves);
            }
            finally
            {
                Taken.Stop();
            }
        }
    }
}
