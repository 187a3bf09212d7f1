namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Key debounce: while Enabled, a key pressed again within DebounceMilliseconds of its last
    /// press is ignored.
    /// </summary>
    public class KeyDebounceOption : BaseOptionObject
    {
        public BooleanOption Enabled;
        public IntegerOption DebounceMilliseconds;

        public KeyDebounceOption()
        {
            Enabled = new BooleanOption(true);
            DebounceMilliseconds = new IntegerOption(250);
        }
    }
}
