using System;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// Turns a clock time into the text the scoreboard shows.
    /// </summary>
    public interface ITimeFormatter
    {
        string FormatTime(TimeSpan TheTime);
    }
}
