using System;
using GALRARIX.Timing;

namespace GALRARIX.TimeComponents
{
    public delegate void TimeTickedEventHandler(IClockSource sender, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning);

    /// <summary>
    /// A clock that can be read and that reports each change of its time.
    /// </summary>
    public interface IClockSource
    {
        TimeSpan CurrentTime { get; }
        bool Running { get; }
        TimeKeeper.CountDirectionEnum CountDirection { get; }

        event TimeTickedEventHandler TimeTicked;
    }
}
