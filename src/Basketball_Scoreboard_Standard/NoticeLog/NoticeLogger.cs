using System;
using System.IO;
using GALRARIX.OptionsModular;

namespace Basketball_Scoreboard_Standard.NoticeLog
{
    /// <summary>
    /// Writes notices, one time-stamped line each, to the log file its options name while they
    /// enable it.
    /// </summary>
    public class NoticeLogger
    {
        public NoticeLoggerOption Options { get; set; }

        public void LogNotice(string Notice)
        {
            if (Options == null || Options.Enabled.Value == false || string.IsNullOrEmpty(Options.LogFilePath.Value))
            {
                return;
            }
            File.AppendAllText(Options.LogFilePath.Value, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Notice + Environment.NewLine);
        }
    }
}
