/*
 * Lets holders read a clock source's time, running state and direction without changing them. Each
 * property reads straight through to the source, and ticks are forwarded as they arrive.
 */
using System;
using GALRARIX.Timing;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// The read-only view of a clock; it passes on TimeTicked with itself as sender.
    /// </summary>
    public class ClockReadOnly : IClockSource
    {
        private readonly IClockSource m_oSource;

        public event TimeTickedEventHandler TimeTicked;

        public ClockReadOnly(IClockSource TheSource)
        {
            m_oSource = TheSource;
            // Subscribing here means the view forwards ticks from its creation on, and TheSource
            // must not be null.
            m_oSource.TimeTicked += m_oSource_TimeTicked;
        }

        public TimeSpan CurrentTime
        {
            get
            {
                return m_oSource.CurrentTime;
            }
        }

        public bool Running
        {
            get
            {
                return m_oSource.Running;
            }
        }

        public TimeKeeper.CountDirectionEnum CountDirection
        {
            get
            {
                return m_oSource.CountDirection;
            }
        }

        private void m_oSource_TimeTicked(IClockSource sender, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning)
        {
            // The sender is this view rather than the source, so handlers comparing senders see
            // the object they subscribed to.
            TimeTicked?.Invoke(this, NewTime, TheClockDirection, TheRunning);
        }
    }
}
