using System;
using System.Diagnostics;

namespace GALRARIX.Timing
{
    /// <summary>
    /// Keeps a time that moves up or down by the real time measured while it runs, so a clock
    /// shows elapsed time, not a count of timer ticks.
    /// </summary>
    public class TimeKeeper
    {
        public enum CountDirectionEnum
        {
            Up,
            Down
        }

        private readonly Stopwatch m_oStopwatch = new Stopwatch();
        // The time at the moment the stopwatch last started from zero
        private TimeSpan m_oStartTime;
        private CountDirectionEnum m_CountDirection = CountDirectionEnum.Down;

        public TimeSpan CurrentTime
        {
            get
            {
                if (m_CountDirection == CountDirectionEnum.Up)
                {
                    return m_oStartTime + m_oStopwatch.Elapsed;
                }
                return m_oStartTime - m_oStopwatch.Elapsed;
            }
            set
            {
                m_oStartTime = value;
                if (m_oStopwatch.IsRunning)
                {
                    m_oStopwatch.Restart();
                }
                else
                {
                    m_oStopwatch.Reset();
                }
            }
        }

        /// <summary>
        /// A change while running keeps the time reached so far and counts on from there the new
        /// way.
        /// </summary>
        public CountDirectionEnum CountDirection
        {
            get
            {
                return m_CountDirection;
            }
            set
            {
                CurrentTime = CurrentTime;
                m_CountDirection = value;
            }
        }

        public bool Running
        {
            get
            {
                return m_oStopwatch.IsRunning;
            }
            set
            {
                if (value == m_oStopwatch.IsRunning)
                {
                    return;
                }
                TimeSpan TimeNow = CurrentTime;
                if (value)
                {
                    m_oStopwatch.Start();
                }
                else
                {
                    m_oStopwatch.Stop();
                }
                CurrentTime = TimeNow;
            }
        }
    }
}
