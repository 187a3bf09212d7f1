namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A text option. The parameterless form (used by option lists) starts empty.
    /// </summary>
    public class StringOption : BaseOptionValue<string>
    {
        public StringOption() : this("")
        {
        }

        public StringOption(string DefaultValue) : base(DefaultValue)
        {
        }

        protected override string ValueToString(string TheValue)
        {
            return TheValue ?? "";
        }

        protected override bool TryValueFromString(string Text, out string TheValue)
        {
            TheValue = Text;
            return true;
        }
    }
}
