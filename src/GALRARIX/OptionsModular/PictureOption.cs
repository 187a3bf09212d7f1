namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A picture file; no picture by default.
    /// </summary>
    public class PictureOption : FileOption
    {
        public PictureOption() : base("")
        {
        }
    }
}
