using System.Drawing;
using GALRARIX.Common;

namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// One screen of a new profile, for ReplaceCurrentProfile. Empty bounds mean none are kept.
    /// </summary>
    public class ReplaceProfileScreen
    {
        public bool Enabled { get; set; }

        public string ScreenTypeId { get; set; }

        public FormState.FormStateModeEnum FormStateMode { get; set; }

        public bool IsMaximized { get; set; }

        public bool IsFullScreen { get; set; }

        public Rectangle CurrentBounds { get; set; }
    }
}
