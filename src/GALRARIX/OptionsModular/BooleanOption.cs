/*
 * Stores a true/false option as bool.ToString text and reads it back with bool.TryParse.
 */
namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A true/false option, stored as "True" or "False".
    /// </summary>
    public class BooleanOption : BaseOptionValue<bool>
    {
        public BooleanOption(bool DefaultValue) : base(DefaultValue)
        {
        }

        protected override string ValueToString(bool TheValue)
        {
            return TheValue.ToString();
        }

        protected override bool TryValueFromString(string Text, out bool TheValue)
        {
            // TryParse ignores case and surrounding white space, so " true " loads; other text
            // fails.
            return bool.TryParse(Text, out TheValue);
        }
    }
}
