/*
 * Keeps a string in step with a number container: it listens to the container's ValueChanged, runs
 * the value through the formatter and stores the result in a StringValue. Subscribers to
 * DataChanged are attached to that StringValue. Setting Source or Formatter recomputes the text at
 * once, so the text follows the current number, source and formatter.
 */
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.StringComponents;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// The text of a number: its value through the Formatter (plain digits when none is set),
    /// updated whenever the number, the source or the formatter changes. "" while the number is
    /// empty or no source is set.
    /// </summary>
    public class NumberFormatted : IStringSource
    {
        /// <summary>
        /// Holds the current text, and the DataChanged add and remove pass straight to it, so
        /// listeners are attached to this value rather than to this object.
        /// </summary>
        private readonly StringValue m_oText = new StringValue();
        private NumberContainer m_oSource;
        private INumberFormatter m_oFormatter;

        public NumberFormatted(NumberContainer TheSource, INumberFormatter TheFormatter)
        {
            // The formatter is stored before Source is assigned because the Source setter already
            // calls UpdateText, so the first text is built with the given formatter.
            m_oFormatter = TheFormatter;
            Source = TheSource;
        }

        public event SourceGenericDataChangedEventHandler<string> DataChanged
        {
            add
            {
                m_oText.DataChanged += value;
            }
            remove
            {
                m_oText.DataChanged -= value;
            }
        }

        public NumberContainer Source
        {
            get
            {
                return m_oSource;
            }
            set
            {
                // Unhooking the old container stops its later changes from rewriting this text
                // after the source has been replaced.
                if (m_oSource != null)
                {
                    m_oSource.ValueChanged -= m_oSource_ValueChanged;
                }
                m_oSource = value;
                if (m_oSource != null)
                {
                    m_oSource.ValueChanged += m_oSource_ValueChanged;
                }
                UpdateText();
            }
        }

        public INumberFormatter Formatter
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

        public StringReadOnly AsReadOnly()
        {
            return m_oText.AsReadOnly();
        }

        private void m_oSource_ValueChanged(NumberContainer sender)
        {
            UpdateText();
        }

        private void UpdateText()
        {
            if (m_oSource == null || m_oSource.IsEmpty)
            {
                m_oText.Value = "";
            }
            else
            {
                // A null formatter falls back to a new NumberFormatterPlain on each update, so
                // value 12 becomes "12".
                m_oText.Value = (m_oFormatter ?? new NumberFormatterPlain()).FormatNumber(m_oSource.Value);
            }
        }
    }
}
