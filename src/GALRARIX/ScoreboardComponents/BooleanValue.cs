using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.ScoreboardComponents
{
    /// <summary>
    /// An on/off value, such as a team's bonus; it starts off.
    /// </summary>
    public class BooleanValue : SingleValueGeneric<bool>
    {
    }
}
