namespace GALRARIX.Options
{
    /// <summary>
    /// A video file: its name, Change, Clear and Default (Default only raises DefaultClicked). Every
    /// change is offered to MediaChanging first, which may refuse it.
    /// </summary>
    public class MediaSelect : FileSelectBase
    {
        /// <summary>
        /// Raised before Media changes, from the buttons or from code; sender.Media is still the old
        /// file. Setting Cancel keeps it.
        /// </summary>
        public delegate void MediaChangingEventHandler(ref MediaSelect sender, string NewMedia, ref bool Cancel);

        public delegate void DefaultClickedEventHandler(ref MediaSelect sender);

        public event MediaChangingEventHandler MediaChanging;

        public event DefaultClickedEventHandler DefaultClicked;

        public MediaSelect() : base("Videos|*.avi;*.mpg;*.mpeg;*.mp4;*.wmv;*.mov|All files|*.*")
        {
        }

        /// <summary>
        /// The video file's path, "" for none; null is taken as "".
        /// </summary>
        public string Media
        {
            get { return FileName; }
            set { FileName = value; }
        }

        public string MediaLabel
        {
            get { return FileLabel; }
            set { FileLabel = value; }
        }

        protected override bool AllowChange(string NewFileName)
        {
            bool Cancel = false;
            MediaSelect Me = this;
            MediaChanging?.Invoke(ref Me, NewFileName, ref Cancel);
            return !Cancel;
        }

        protected override void OnDefaultClicked()
        {
            MediaSelect Me = this;
            DefaultClicked?.Invoke(ref Me);
        }
    }
}
