using GALRARIX.OptionsModular;

namespace Basketball_Scoreboard_Standard
{
    /// <summary>
    /// This is the interactive options. Each value stored herein corresponds to a value available from
    /// standard controls. This allows for features that let the user change options and have
    /// the changes saved between sessions.
    /// </summary>
    class InteractiveOptions : BaseOptionObject
    {
        /// <summary>
        /// HTTP Remote Server options
        /// </summary>
        public GALRARIX.HttpRemote2.HttpRemoteServerOption WebRemoteOptions;

        /// <summary>
        /// Imported files
        /// </summary>
        public BaseOptionList<StringOption> ImportedFiles;

        /// <summary>
        /// Window state (position and size) of score banner
        /// </summary>
        public WindowStateOption ScoreBannerWindowState;

        /// <summary>
        /// Have the first run tasks been completed?
        /// </summary>
        public BooleanOption FirstRunCompleted;

        /// <summary>
        /// Constructor
        /// </summary>
        public InteractiveOptions()
        {
            // Every option is created here, so none of these fields is null once the object is
            // constructed.
            WebRemoteOptions = new GALRARIX.HttpRemote2.HttpRemoteServerOption();
            ImportedFiles = new BaseOptionList<StringOption>();
            ScoreBannerWindowState = new WindowStateOption();
            // FirstRunCompleted starts as false, so first-run tasks are still pending until this
            // is set and saved.
            FirstRunCompleted = new BooleanOption(false);
        }
    }
}
