/*
 * Keeps a clock's time as formatted text in an inner StringValue, which stores the text and
 * carries the change event. The text is recomputed on every TimeTicked of the current source and
 * whenever Source or Formatter is assigned, so changing either takes effect at once.
 */
using System;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.StringComponents;
using GALRARIX.Timing;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// The text of a clock: its time through the Formatter, updated on each tick and whenever
    /// the source or the formatter changes. "" while either is missing.
    /// </summary>
    public class ClockFormatted : IStringSource
    {
        private readonly StringValue m_oText = new StringValue();
        private IClockSource m_oSource;
        private ITimeFormatter m_oFormatter;

        public ClockFormatted(IClockSource TheSource, ITimeFormatter TheFormatter)
        {
            // The formatter is set before Source because the Source setter runs UpdateText, which
            // would otherwise find no formatter and store "".
            m_oFormatter = TheFormatter;
            Source = TheSource;
        }

        public event SourceGenericDataChangedEventHandler<string> DataChanged
        {
            add
            {
                // Handlers are kept by the inner value, not by this object, so they react when
                // UpdateText assigns it.
                m_oText.DataChanged += value;
            }
            remove
            {
                m_oText.DataChanged -= value;
            }
        }

        public IClockSource Source
        {
            get
            {
                return m_oSource;
            }
            set
            {
                if (m_oSource != null)
                {
                    // Unhooking the old source first stops its ticks from rewriting this text
                    // after it has been replaced.
                    m_oSource.TimeTicked -= m_oSource_TimeTicked;
                }
                m_oSource = value;
                if (m_oSource != null)
                {
                    m_oSource.TimeTicked += m_oSource_TimeTicked;
                }
                UpdateText();
            }
        }

        public ITimeFormatter Formatter
        {
            get
            {
                return m_oFormatter;
            }
            set
            {
                m_oFormatter = value;
                UpdateText();
            }
        }

        public string Data
        {
            get
            {
                return m_oText.Value;
            }
        }

        /// <summary>
        /// Readers get the inner value's view, so they see the same text that Data returns.
        /// </summary>
        public StringReadOnly AsReadOnly()
        {
            return m_oText.AsReadOnly();
        }

        private void m_oSource_TimeTicked(IClockSource sender, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning)
        {
            // The event's arguments are ignored, and the time is reread from the source's
            // CurrentTime.
            UpdateText();
        }

        private void UpdateText()
        {
            if (m_oSource == null || m_oFormatter == null)
            {
                m_oText.Value = "";
            }
            else
            {
                m_oText.Value = m_oFormatter.FormatTime(m_oSource.CurrentTime);
            }
        }
    }
}
