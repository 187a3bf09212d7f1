namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Data output: while DataOutputEnabled, the scoreboard data is written to OutputFilePath.
    /// </summary>
    public class DataOutputOption : BaseOptionObject
    {
        public BooleanOption DataOutputEnabled;
        public StringOption OutputFilePath;

        public DataOutputOption(bool DefaultDataOutputEnabled)
        {
            DataOutputEnabled = new BooleanOption(DefaultDataOutputEnabled);
            OutputFilePath = new StringOption("");
        }
    }
}
