using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.PossessionComponents
{
    /// <summary>
    /// Which team has possession; it starts at None.
    /// </summary>
    public class Possession : SingleValueGeneric<Possession.PossessionEnum>
    {
        public enum PossessionEnum
        {
            None,
            Team1,
            Team2
        }

        public new PossessionReadOnly AsReadOnly()
        {
            return (PossessionReadOnly)base.AsReadOnly();
        }

        protected override ReadOnlyGeneric<PossessionEnum> CreateReadOnly()
        {
            return new PossessionReadOnly(this);
        }
    }
}
