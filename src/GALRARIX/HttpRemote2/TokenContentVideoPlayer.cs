using System.Linq;
using System.Web;
using GALRARIX.OptionsModular;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// Answers the remote page's token video-player-queues: the names of the video queues as a
    /// JSON array, HTML-encoded for the attribute it goes into. The page makes one button a
    /// queue, which sends the queue's index.
    /// </summary>
    public class TokenContentVideoPlayer
    {
        private const string TOKEN_QUEUES = "video-player-queues";

        private VideoPlayerOption m_oVideoPlayerOptions;

        public TokenContentVideoPlayer(ContentTokenHandler Handler)
        {
            Handler.TokenContentRequested += Handler_TokenContentRequested;
        }

        public VideoPlayerOption VideoPlayerOptions
        {
            get { return m_oVideoPlayerOptions; }
            set { m_oVideoPlayerOptions = value; }
        }

        private void Handler_TokenContentRequested(string Token, ref string Content)
        {
            if (Token != TOKEN_QUEUES || m_oVideoPlayerOptions == null)
            {
                return;
            }
            string[] QueueNames = m_oVideoPlayerOptions.VideoQueues.Select(Queue => Queue.Name.Value).ToArray();
            Content = HttpUtility.HtmlEncode(Newtonsoft.Json.JsonConvert.SerializeObject(QueueNames));
        }
    }
}
