namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// The video queues the video player can play.
    /// </summary>
    public class VideoPlayerOption : BaseOptionObject
    {
        public VideoPlayerOptionVideoQueueList VideoQueues;

        public VideoPlayerOption(KeyGroup TheKeyGroup)
        {
            VideoQueues = new VideoPlayerOptionVideoQueueList(TheKeyGroup);
        }
    }
}
