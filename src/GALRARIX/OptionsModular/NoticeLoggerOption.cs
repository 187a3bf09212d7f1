namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// The notice log's settings, held in the scoreboard options.
    /// </summary>
    public class NoticeLoggerOption : BaseOptionObject
    {
    }
}
