using System.Windows.Forms;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A named list of videos, started by its trigger key. The trigger key joins the key group of
    /// the video player the queue is added to.
    /// </summary>
    public class VideoPlayerOptionVideoQueue : BaseOptionObject
    {
        public enum NumberOfVideosToPlayEnum
        {
            OneVideo,
            AllVideosInQueueOnce
        }

        public enum PlayOrderEnum
        {
            InOrder,
            Random
        }

        public enum WhereToStartEnum
        {
            FirstVideo,
            NextVideo
        }

        public StringOption Name;
        public KeyOption TriggerKey;
        public EnumOption<NumberOfVideosToPlayEnum> NumberOfVideosToPlay;
        public EnumOption<PlayOrderEnum> PlayOrder;
        public EnumOption<WhereToStartEnum> WhereToStart;
        public BaseOptionList<VideoPlayerOptionVideo> Videos;

        public VideoPlayerOptionVideoQueue()
        {
            Name = new StringOption("");
            TriggerKey = new KeyOption(Keys.None, "Video Queue", null);
            NumberOfVideosToPlay = new EnumOption<NumberOfVideosToPlayEnum>(NumberOfVideosToPlayEnum.AllVideosInQueueOnce);
            PlayOrder = new EnumOption<PlayOrderEnum>(PlayOrderEnum.InOrder);
            WhereToStart = new EnumOption<WhereToStartEnum>(WhereToStartEnum.FirstVideo);
            Videos = new BaseOptionList<VideoPlayerOptionVideo>();
        }
    }
}
