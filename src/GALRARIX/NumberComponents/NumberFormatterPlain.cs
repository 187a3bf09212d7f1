using System.Globalization;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// The number in plain digits.
    /// </summary>
    public class NumberFormatterPlain : INumberFormatter
    {
        public string FormatNumber(long TheValue)
        {
            return TheValue.ToString(CultureInfo.InvariantCulture);
        }
    }
}
