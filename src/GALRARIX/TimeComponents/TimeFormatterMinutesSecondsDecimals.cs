using System;
using System.Globalization;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// "M:SS" at a minute or more. Below a minute, with decimals, the seconds and that many
    /// decimal places ("SS.d" for one); with none it stays "M:SS" ("0:45"). Parts of a second
    /// are cut off, not rounded, so a clock counting down shows 0:00 only once it has run out.
    /// The minutes show in at most MinuteDigits digits (99:59 at most for two).
    /// </summary>
    public class TimeFormatterMinutesSecondsDecimals : ITimeFormatter
    {
        private readonly int m_MinuteDigits;
        private readonly int m_Decimals;

        public TimeFormatterMinutesSecondsDecimals(int MinuteDigits, int Decimals)
        {
            m_MinuteDigits = MinuteDigits;
            m_Decimals = Decimals;
        }

        public string FormatTime(TimeSpan TheTime)
        {
            long MaxMinutes = (long)Math.Pow(10, m_MinuteDigits) - 1;
            long Minutes = (long)TheTime.TotalMinutes;
            if (Minutes > MaxMinutes)
            {
                return MaxMinutes.ToString(CultureInfo.InvariantCulture) + ":59";
            }
            if (Minutes >= 1 || m_Decimals <= 0)
            {
                return Minutes.ToString(CultureInfo.InvariantCulture) + ":" + TheTime.Seconds.ToString("00", CultureInfo.InvariantCulture);
            }
            long DecimalFactor = (long)Math.Pow(10, m_Decimals);
            long Fraction = TheTime.Ticks % TimeSpan.TicksPerSecond * DecimalFactor / TimeSpan.TicksPerSecond;
            return TheTime.Seconds.ToString("00", CultureInfo.InvariantCulture) + "." + Fraction.ToString(new string('0', m_Decimals), CultureInfo.InvariantCulture);
        }
    }
}
