namespace GALRARIX.Options
{
    /// <summary>
    /// A sound file: its name, Change, Clear and Default. Default only raises DefaultClicked; the
    /// form puts the default sound into Sound.
    /// </summary>
    public class SoundSelect : FileSelectBase
    {
        public delegate void SoundChangedEventHandler(ref SoundSelect sender, string NewSound);

        public delegate void DefaultClickedEventHandler(ref SoundSelect sender);

        /// <summary>
        /// Raised when Sound changes, from the buttons or from code.
        /// </summary>
        public event SoundChangedEventHandler SoundChanged;

        public event DefaultClickedEventHandler DefaultClicked;

        public SoundSelect() : base("Sounds|*.wav|All files|*.*")
        {
        }

        /// <summary>
        /// The sound file's path, "" for none; null is taken as "".
        /// </summary>
        public string Sound
        {
            get { return FileName; }
            set { FileName = value; }
        }

        public string SoundLabel
        {
            get { return FileLabel; }
            set { FileLabel = value; }
        }

        protected override void OnFileChanged(string NewFileName)
        {
            SoundSelect Me = this;
            SoundChanged?.Invoke(ref Me, NewFileName);
        }

        protected override void OnDefaultClicked()
        {
            SoundSelect Me = this;
            DefaultClicked?.Invoke(ref Me);
        }
    }
}
