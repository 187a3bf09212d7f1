using GALRARIX.Timing;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Which way a clock counts.
    /// </summary>
    public class ClockDirectionOption : EnumOption<TimeKeeper.CountDirectionEnum>
    {
        public ClockDirectionOption(TimeKeeper.CountDirectionEnum DefaultValue) : base(DefaultValue)
        {
        }
    }
}
