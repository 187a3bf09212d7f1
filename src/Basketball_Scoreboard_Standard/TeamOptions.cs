/*
 * Groups one team's name and logo as an option object. The parameterless constructor passes an
 * empty name.
 */
using GALRARIX.OptionsModular;

namespace Basketball_Scoreboard_Standard
{
    class TeamOptions : GALRARIX.OptionsModular.BaseOptionObject
    {
        public StringOption Name;
        public PictureOption Logo;

        public TeamOptions() : this("")
        {
        }

        public TeamOptions(string DefaultTeamName)
        {
            Logo = new PictureOption();
            Name = new StringOption(DefaultTeamName);
        }
    }

    internal class TeamOptionsExport : OptionWithFileContent<TeamOptions>
    {
    }
}
