using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.StringComponents
{
    /// <summary>
    /// A text shown on the scoreboard, such as a formatted clock or score.
    /// </summary>
    public interface IStringSource : ISourceGeneric<string>
    {
    }
}
