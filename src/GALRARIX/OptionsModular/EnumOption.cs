using System;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// An option holding one member of an enum, stored by name.
    /// </summary>
    public class EnumOption<TEnum> : BaseOptionValue<TEnum> where TEnum : struct, Enum
    {
        public EnumOption(TEnum DefaultValue) : base(DefaultValue)
        {
        }

        protected override string ValueToString(TEnum TheValue)
        {
            return TheValue.ToString();
        }

        protected override bool TryValueFromString(string Text, out TEnum TheValue)
        {
            return Enum.TryParse(Text, out TheValue);
        }
    }
}
