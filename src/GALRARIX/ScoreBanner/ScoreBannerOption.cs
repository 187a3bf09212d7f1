using GALRARIX.OptionsModular;

namespace GALRARIX.ScoreBanner
{
    /// <summary>
    /// What the score banner shows besides the scores, period and clock.
    /// </summary>
    public class ScoreBannerOption : BaseOptionObject
    {
        public BooleanOption ShowTitle;
        public BooleanOption ShowLogos;

        public ScoreBannerOption()
        {
            ShowTitle = new BooleanOption(true);
            ShowLogos = new BooleanOption(true);
        }
    }
}
