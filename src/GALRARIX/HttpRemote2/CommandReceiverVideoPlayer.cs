using System.Globalization;
using System.Web;
using GALRARIX.Common;
using GALRARIX.HttpConnection;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A command that plays a video queue: index=n triggers the n-th (from 0) queue of the video
    /// player's options, in the order TokenContentVideoPlayer lists them.
    /// </summary>
    public class CommandReceiverVideoPlayer : CommandReceiver
    {
        private readonly VideoPlayer.ExternalController m_oController;

        public CommandReceiverVideoPlayer(HttpRemoteServer Server, string CommandName, VideoPlayer.ExternalController Controller) : base(Server, CommandName)
        {
            m_oController = Controller;
        }

        protected internal override void Execute(HttpServerContext Context)
        {
            var Parameters = HttpUtility.ParseQueryString(Context.Request.Url.Query);
            int Index;
            if (m_oController.Options == null
                || !int.TryParse(Parameters["index"], NumberStyles.Integer, CultureInfo.InvariantCulture, out Index)
                || Index < 0 || Index >= m_oController.Options.VideoQueues.Count)
            {
                SendBadRequest(Context, "No video queue has that index.");
                return;
            }
            m_oController.TriggerQueue(m_oController.Options.VideoQueues[Index]);
        }
    }
}
