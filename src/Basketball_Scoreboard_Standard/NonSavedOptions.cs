namespace Basketball_Scoreboard_Standard
{

    /// <summary>
    /// Options that are not saved between sessions.
    /// </summary>
    class NonSavedOptions : GALRARIX.OptionsModular.BaseOptionObject
    {
        /// <summary>
        /// Whether the profile shows the control screen.
        /// </summary>
        public GALRARIX.OptionsModular.BooleanOption ShowControlScreen = new GALRARIX.OptionsModular.BooleanOption(false);

        /// <summary>
        /// Constructor
        /// </summary>
        public NonSavedOptions()
        {
        }
    }
}
