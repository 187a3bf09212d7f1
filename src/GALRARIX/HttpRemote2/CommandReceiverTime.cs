using System;
using System.Globalization;
using System.Web;
using GALRARIX.HttpConnection;
using GALRARIX.TimeComponents;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A command that runs a clock through its controller: action=start-stop toggles it,
    /// action=set&amp;value=seconds sets the time, action=change&amp;value=seconds adds to it
    /// (negative to take off). Seconds may have decimals.
    /// </summary>
    public class CommandReceiverTime : CommandReceiver
    {
        private static readonly decimal MaxSeconds = (decimal)TimeSpan.MaxValue.Ticks / TimeSpan.TicksPerSecond;

        private readonly Clock.ExternalController m_oController;

        public CommandReceiverTime(HttpRemoteServer Server, string CommandName, Clock.ExternalController Controller) : base(Server, CommandName)
        {
            m_oController = Controller;
        }

        protected internal override void Execute(HttpServerContext Context)
        {
            var Parameters = HttpUtility.ParseQueryString(Context.Request.Url.Query);
            string Action = Parameters["action"];
            if (Action == "start-stop")
            {
                m_oController.ToggleRunning();
                return;
            }
            if (Action != "change" && Action != "set")
            {
                SendBadRequest(Context, "Unknown action.");
                return;
            }

            decimal Seconds;
            if (!decimal.TryParse(Parameters["value"], NumberStyles.Float, CultureInfo.InvariantCulture, out Seconds) || Math.Abs(Seconds) >= MaxSeconds)
            {
                SendBadRequest(Context, "The value must be a number of seconds.");
                return;
            }
            var TheTime = TimeSpan.FromTicks((long)(Seconds * TimeSpan.TicksPerSecond));
            if (Action == "change")
            {
                m_oController.ChangeTime(TheTime);
            }
            else
            {
                m_oController.SetTime(TheTime);
            }
        }
    }
}
