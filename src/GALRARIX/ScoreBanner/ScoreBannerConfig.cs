using System.Drawing;

namespace GALRARIX.ScoreBanner
{
    /// <summary>
    /// The score banner's fixed layout settings.
    /// </summary>
    public class ScoreBannerConfig
    {
        /// <summary>
        /// The window's size when no size has been kept.
        /// </summary>
        public Size DefaultSize { get; } = new Size(640, 180);
    }
}
