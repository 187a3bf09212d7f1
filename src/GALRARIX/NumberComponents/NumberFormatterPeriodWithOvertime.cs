using System.Globalization;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// The period number up to the number of regular periods, the overtime indicator after them
    /// (with 4 regular periods, period 5 shows the indicator).
    /// </summary>
    public class NumberFormatterPeriodWithOvertime : INumberFormatter
    {
        private readonly long m_RegularPeriods;
        private readonly string m_sOvertimeIndicator;

        public NumberFormatterPeriodWithOvertime(long RegularPeriods, string OvertimeIndicator)
        {
            m_RegularPeriods = RegularPeriods;
            m_sOvertimeIndicator = OvertimeIndicator;
        }

        public string FormatNumber(long TheValue)
        {
            if (TheValue > m_RegularPeriods)
            {
                return m_sOvertimeIndicator;
            }
            return TheValue.ToString(CultureInfo.InvariantCulture);
        }
    }
}
