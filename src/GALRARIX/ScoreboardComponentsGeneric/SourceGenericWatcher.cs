using System;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// Reports the data of a source that can be swapped: DataChanged is raised with the current
    /// data as soon as a source is set, then on each change of that source.
    /// </summary>
    public class SourceGenericWatcher<T> : IDisposable
    {
        public delegate void DataChangedEventHandler(SourceGenericWatcher<T> sender, T NewData);

        public event DataChangedEventHandler DataChanged;

        private ISourceGeneric<T> m_oSource;

        public ISourceGeneric<T> Source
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
                    DataChanged?.Invoke(this, m_oSource.Data);
                }
            }
        }

        private void m_oSource_DataChanged(ISourceGeneric<T> sender, T NewData)
        {
            DataChanged?.Invoke(this, NewData);
        }

        /// <summary>
        /// Only lets go of the source, so calling it twice is harmless.
        /// </summary>
        public void Dispose()
        {
            Source = null;
        }
    }
}
