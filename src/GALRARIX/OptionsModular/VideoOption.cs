namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A video file of a video queue; no file by default.
    /// </summary>
    public class VideoOption : FileOption
    {
        public VideoOption() : base("")
        {
        }
    }
}
