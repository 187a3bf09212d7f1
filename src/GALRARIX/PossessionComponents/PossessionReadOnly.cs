using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.PossessionComponents
{
    /// <summary>
    /// The read-only view of the possession.
    /// </summary>
    public class PossessionReadOnly : ReadOnlyGeneric<Possession.PossessionEnum>
    {
        public PossessionReadOnly(ISourceGeneric<Possession.PossessionEnum> TheSource) : base(TheSource)
        {
        }
    }
}
