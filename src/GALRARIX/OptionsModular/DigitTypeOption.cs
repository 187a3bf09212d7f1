using GALRARIX.LED;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// How the LED digits are drawn.
    /// </summary>
    public class DigitTypeOption : EnumOption<LEDTypeEnum>
    {
        public DigitTypeOption(LEDTypeEnum DefaultValue) : base(DefaultValue)
        {
        }
    }
}
