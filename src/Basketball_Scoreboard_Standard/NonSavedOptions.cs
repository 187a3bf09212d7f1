namespace Basketball_Scoreboard_Standard
{

    /// <summary>
    /// Options that are not saved between sessions.
    /// </summary>
    class NonSavedOptions : GALRARIX.OptionsModular.BaseOptionObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NonSavedOptions()
        {
        }
    }
}
