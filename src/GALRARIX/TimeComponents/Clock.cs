using System;
using GALRARIX.Timing;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// A game clock. While running, each Tick() moves CurrentTime by the real time elapsed, in
    /// CountDirection. It never passes its target (CountDownToTime counting down, CountUpToTime
    /// counting up) nor goes below zero: arriving there stops it and raises CountToTimeReached,
    /// whose WasRunning says whether it was running (false when set onto the target by hand).
    /// Changes from outside go through the ExternalController, which the owner can veto or alter
    /// through the External* events.
    /// </summary>
    public class Clock : IClockSource
    {
        public delegate void RunningChangedEventHandler(Clock source, bool NewRunning);
        public delegate void CanChangeRunningChangedEventHandler(Clock source, bool NewCanChangeRunning);
        public delegate void CountToTimeReachedEventHandler(Clock source, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning);
        public delegate void ExternalToggleRunningEventHandler(Clock sender, ref bool Cancel);
        public delegate void ExternalSetTimeEventHandler(Clock sender, ref TimeSpan NewTime, ref bool Cancel);
        public delegate void ExternalChangeTimeEventHandler(Clock sender, ref TimeSpan TheChangeAmount, ref bool Cancel);
        public delegate void ExternalClearTimeEventHandler(Clock sender, ref bool Cancel);

        public event RunningChangedEventHandler RunningChanged;
        public event CanChangeRunningChangedEventHandler CanChangeRunningChanged;
        public event TimeTickedEventHandler TimeTicked;
        public event CountToTimeReachedEventHandler CountToTimeReached;
        public event ExternalToggleRunningEventHandler ExternalToggleRunning;
        public event ExternalSetTimeEventHandler ExternalSetTime;
        public event ExternalChangeTimeEventHandler ExternalChangeTime;
        public event ExternalClearTimeEventHandler ExternalClearTime;

        private readonly TimeKeeper m_oTimeKeeper = new TimeKeeper();
        // The time last published; the time keeper runs on between ticks
        private TimeSpan m_oCurrentTime;
        private TimeSpan m_oCountUpToTime;
        private TimeSpan m_oCountDownToTime;
        // The value of CanChangeRunning last reported
        private bool m_CanChangeRunning;
        private ClockReadOnly m_oReadOnly;
        private ExternalController m_oExternalController;

        /// <summary>
        /// A new clock is stopped at 0:00 counting down to 0:00 (so it cannot run until given a
        /// time).
        /// </summary>
        public Clock()
        {
            m_CanChangeRunning = CanChangeRunning;
        }

        /// <summary>
        /// Setting the time raises TimeTicked. A time past the target (or below zero) is clamped
        /// to it; landing on the target stops the clock and raises CountToTimeReached.
        /// </summary>
        public TimeSpan CurrentTime
        {
            get
            {
                return m_oCurrentTime;
            }
            set
            {
                PublishTime(value, true);
            }
        }

        /// <summary>
        /// A clock sitting at its target does not start. Stopping first takes in the time elapsed
        /// since the last tick.
        /// </summary>
        public bool Running
        {
            get
            {
                return m_oTimeKeeper.Running;
            }
            set
            {
                if (value == Running)
                {
                    return;
                }
                if (value)
                {
                    if (CanChangeRunning == false)
                    {
                        return;
                    }
                    m_oTimeKeeper.CurrentTime = m_oCurrentTime;
                    m_oTimeKeeper.Running = true;
                }
                else
                {
                    Tick();
                    // The tick may have reached the target, which already stopped the clock.
                    if (Running == false)
                    {
                        return;
                    }
                    m_oTimeKeeper.Running = false;
                    m_oTimeKeeper.CurrentTime = m_oCurrentTime;
                }
                RunningChanged?.Invoke(this, value);
            }
        }

        /// <summary>
        /// False while the clock sits at its target, where it cannot run.
        /// </summary>
        public bool CanChangeRunning
        {
            get
            {
                if (CountDirection == TimeKeeper.CountDirectionEnum.Down)
                {
                    return m_oCurrentTime > m_oCountDownToTime;
                }
                return m_oCurrentTime < m_oCountUpToTime;
            }
        }

        public TimeKeeper.CountDirectionEnum CountDirection
        {
            get
            {
                return m_oTimeKeeper.CountDirection;
            }
            set
            {
                m_oTimeKeeper.CountDirection = value;
                UpdateCanChangeRunning();
            }
        }

        public TimeSpan CountUpToTime
        {
            get
            {
                return m_oCountUpToTime;
            }
            set
            {
                m_oCountUpToTime = value;
                UpdateCanChangeRunning();
            }
        }

        public TimeSpan CountDownToTime
        {
            get
            {
                return m_oCountDownToTime;
            }
            set
            {
                m_oCountDownToTime = value;
                UpdateCanChangeRunning();
            }
        }

        /// <summary>
        /// Moves the time by the real time elapsed since the last tick; does nothing while
        /// stopped.
        /// </summary>
        public void Tick()
        {
            if (Running == false)
            {
                return;
            }
            PublishTime(m_oTimeKeeper.CurrentTime, false);
        }

        /// <summary>
        /// Rebase is false only for ticks, where the time keeper already holds the new time.
        /// </summary>
        private void PublishTime(TimeSpan NewTime, bool Rebase)
        {
            bool WasRunning = Running;
            bool Reached;
            if (NewTime < TimeSpan.Zero)
            {
                NewTime = TimeSpan.Zero;
            }
            if (CountDirection == TimeKeeper.CountDirectionEnum.Down)
            {
                Reached = NewTime <= m_oCountDownToTime;
                if (Reached)
                {
                    NewTime = m_oCountDownToTime;
                }
            }
            else
            {
                Reached = NewTime >= m_oCountUpToTime;
                if (Reached)
                {
                    NewTime = m_oCountUpToTime;
                }
            }

            m_oCurrentTime = NewTime;
            if (Reached)
            {
                m_oTimeKeeper.Running = false;
            }
            if (Rebase || Reached)
            {
                m_oTimeKeeper.CurrentTime = NewTime;
            }

            TimeTicked?.Invoke(this, NewTime, CountDirection, Running);
            if (WasRunning && Reached)
            {
                RunningChanged?.Invoke(this, false);
            }
            UpdateCanChangeRunning();
            if (Reached)
            {
                CountToTimeReached?.Invoke(this, NewTime, CountDirection, WasRunning);
            }
        }

        private void UpdateCanChangeRunning()
        {
            bool NewCanChangeRunning = CanChangeRunning;
            if (NewCanChangeRunning == m_CanChangeRunning)
            {
                return;
            }
            m_CanChangeRunning = NewCanChangeRunning;
            CanChangeRunningChanged?.Invoke(this, NewCanChangeRunning);
        }

        /// <summary>
        /// The same read-only view is returned on every call.
        /// </summary>
        public ClockReadOnly AsReadOnly()
        {
            if (m_oReadOnly == null)
            {
                m_oReadOnly = new ClockReadOnly(this);
            }
            return m_oReadOnly;
        }

        public ExternalController GetExternalController()
        {
            if (m_oExternalController == null)
            {
                m_oExternalController = new ExternalController(this);
            }
            return m_oExternalController;
        }

        /// <summary>
        /// The outside view of a clock. Each call raises the matching External* event of the
        /// clock; a handler may change the amount (ref) or cancel, and a cancelled call changes
        /// nothing.
        /// </summary>
        public class ExternalController
        {
            private readonly Clock m_oClock;

            internal ExternalController(Clock TheClock)
            {
                m_oClock = TheClock;
            }

            public TimeSpan CurrentTime
            {
                get
                {
                    return m_oClock.CurrentTime;
                }
            }

            public bool Running
            {
                get
                {
                    return m_oClock.Running;
                }
            }

            public void SetTime(TimeSpan NewTime)
            {
                bool Cancel = false;
                m_oClock.ExternalSetTime?.Invoke(m_oClock, ref NewTime, ref Cancel);
                if (Cancel == false)
                {
                    m_oClock.CurrentTime = NewTime;
                }
            }

            /// <summary>
            /// Adds the amount (negative to take off) to the time reached so far.
            /// </summary>
            public void ChangeTime(TimeSpan TheChangeAmount)
            {
                bool Cancel = false;
                m_oClock.ExternalChangeTime?.Invoke(m_oClock, ref TheChangeAmount, ref Cancel);
                if (Cancel == false)
                {
                    m_oClock.Tick();
                    m_oClock.CurrentTime = m_oClock.CurrentTime + TheChangeAmount;
                }
            }

            /// <summary>
            /// Sets the time to 0:00.
            /// </summary>
            public void ClearTime()
            {
                bool Cancel = false;
                m_oClock.ExternalClearTime?.Invoke(m_oClock, ref Cancel);
                if (Cancel == false)
                {
                    m_oClock.CurrentTime = TimeSpan.Zero;
                }
            }

            public void ToggleRunning()
            {
                bool Cancel = false;
                m_oClock.ExternalToggleRunning?.Invoke(m_oClock, ref Cancel);
                if (Cancel == false)
                {
                    m_oClock.Running = !m_oClock.Running;
                }
            }
        }
    }
}
