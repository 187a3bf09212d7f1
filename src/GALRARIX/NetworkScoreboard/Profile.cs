using GALRARIX.OptionsModular;

namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// The screens the scoreboard opens, and whether they are placed at their kept bounds
    /// (PositionScreensUsingCoordinates, a licensed feature) or where Windows puts them.
    /// </summary>
    internal class Profile : BaseOptionObject
    {
        public BooleanOption PositionScreensUsingCoordinates;
        public BaseOptionList<ProfileScreen> Screens;

        public Profile()
        {
            PositionScreensUsingCoordinates = new BooleanOption(false);
            Screens = new BaseOptionList<ProfileScreen>();
        }
    }
}
