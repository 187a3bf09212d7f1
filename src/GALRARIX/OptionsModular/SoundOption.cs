namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A sound file, with the path of the sound shipped with the program as its default.
    /// </summary>
    public class SoundOption : FileOption
    {
        public SoundOption(string DefaultPath) : base(DefaultPath)
        {
        }
    }
}
