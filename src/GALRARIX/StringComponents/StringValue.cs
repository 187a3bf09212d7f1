/*
 * Holds one text that starts as "", built on the generic single-value base. AsReadOnly returns the
 * base's read-only view cast to StringReadOnly, and CreateReadOnly supplies a StringReadOnly over
 * this value.
 */
using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.StringComponents
{
    /// <summary>
    /// A text value; it starts empty ("").
    /// </summary>
    public class StringValue : SingleValueGeneric<string>, IStringSource
    {
        public StringValue() : base("")
        {
        }

        public new StringReadOnly AsReadOnly()
        {
            return (StringReadOnly)base.AsReadOnly();
        }

        protected override ReadOnlyGeneric<string> CreateReadOnly()
        {
            return new StringReadOnly(this);
        }
    }
}
