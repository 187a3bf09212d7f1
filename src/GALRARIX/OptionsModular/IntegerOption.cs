/*
 * Stores a whole number as invariant decimal text, so machine culture settings don't change how it
 * is written or read.
 */
using System.Globalization;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A whole-number option, stored in decimal.
    /// </summary>
    public class IntegerOption : BaseOptionValue<int>
    {
        public IntegerOption(int DefaultValue) : base(DefaultValue)
        {
        }

        protected override string ValueToString(int TheValue)
        {
            return TheValue.ToString(CultureInfo.InvariantCulture);
        }

        protected override bool TryValueFromString(string Text, out int TheValue)
        {
            // NumberStyles.Integer allows a sign and surrounding white space; out-of-range text
            // such as "2147483648" fails and keeps the value.
            return int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out TheValue);
        }
    }
}
