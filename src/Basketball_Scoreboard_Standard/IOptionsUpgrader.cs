using System.Windows.Forms;

namespace Basketball_Scoreboard_Standard
{
    /// <summary>
    /// Brings an earlier version's settings into this version's options.
    /// </summary>
    internal interface IOptionsUpgrader : GALRARIX.Common.IOptionsUpgraderBase
    {
        void InsertPreviousVersionOptions(ScoreboardOptions V3Options, BasketballScoreboardStandard V3Scoreboard, IWin32Window owner);
    }
}
