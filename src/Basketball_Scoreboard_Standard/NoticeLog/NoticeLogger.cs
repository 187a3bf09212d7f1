using GALRARIX.OptionsModular;

namespace Basketball_Scoreboard_Standard.NoticeLog
{
    /// <summary>
    /// The scoreboard's notice log, which takes its settings from the options.
    /// </summary>
    public class NoticeLogger
    {
        public NoticeLoggerOption Options { get; set; }
    }
}
