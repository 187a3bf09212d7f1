using System;
using System.Globalization;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A length of time, stored as ticks.
    /// </summary>
    public class TimeSpanOption : BaseOptionValue<TimeSpan>
    {
        public TimeSpanOption(TimeSpan DefaultValue) : base(DefaultValue)
        {
        }

        protected override string ValueToString(TimeSpan TheValue)
        {
            return TheValue.Ticks.ToString(CultureInfo.InvariantCulture);
        }

        protected override bool TryValueFromString(string Text, out TimeSpan TheValue)
        {
            long Ticks;
            bool Parsed = long.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out Ticks);
            TheValue = new TimeSpan(Ticks);
            return Parsed;
        }
    }
}
