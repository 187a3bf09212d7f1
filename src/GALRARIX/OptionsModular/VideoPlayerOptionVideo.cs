namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// One video of a video queue.
    /// </summary>
    public class VideoPlayerOptionVideo : BaseOptionObject
    {
        public VideoOption VideoFile;

        public VideoPlayerOptionVideo()
        {
            VideoFile = new VideoOption();
        }
    }
}
