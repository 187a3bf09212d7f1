namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Notice log: while Enabled, notices are written to LogFilePath. Off by default.
    /// </summary>
    public class NoticeLoggerOption : BaseOptionObject
    {
        public BooleanOption Enabled;
        public StringOption LogFilePath;

        public NoticeLoggerOption()
        {
            Enabled = new BooleanOption(false);
            LogFilePath = new StringOption("");
        }
    }
}
