using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.StringComponents
{
    /// <summary>
    /// The read-only view of a text source.
    /// </summary>
    public class StringReadOnly : ReadOnlyGeneric<string>, IStringSource
    {
        public StringReadOnly(IStringSource TheSource) : base(TheSource)
        {
        }
    }
}
