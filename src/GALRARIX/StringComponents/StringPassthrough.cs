using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.StringComponents
{
    /// <summary>
    /// Passes on the text of whichever source is set, so its readers keep one source while the
    /// source behind it is swapped. Setting Source reports that source's text at once. "" while
    /// no source is set.
    /// </summary>
    public class StringPassthrough : IStringSource
    {
        public event SourceGenericDataChangedEventHandler<string> DataChanged;

        private IStringSource m_oSource;

        public IStringSource Source
        {
            get
            {
                return m_oSource;
            }
            set
            {
                if (m_oSource != null)
                {
                    m_oSource.DataChanged -= m_oSource_DataChanged;
                }
                m_oSource = value;
                if (m_oSource != null)
                {
                    m_oSource.DataChanged += m_oSource_DataChanged;
                }
                DataChanged?.Invoke(this, Data);
            }
        }

        public string Data
        {
            get
            {
                if (m_oSource == null)
                {
                    return "";
                }
                return m_oSource.Data;
            }
        }

        private void m_oSource_DataChanged(ISourceGeneric<string> sender, string NewData)
        {
            DataChanged?.Invoke(this, NewData);
        }
    }
}
