namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// The read-only view of a source: it shows the source's data and passes on its changes with
    /// itself as sender, so readers never get hold of the writable source.
    /// </summary>
    public class ReadOnlyGeneric<T> : ISourceGeneric<T>
    {
        private readonly ISourceGeneric<T> m_oSource;

        public event SourceGenericDataChangedEventHandler<T> DataChanged;

        public ReadOnlyGeneric(ISourceGeneric<T> TheSource)
        {
            m_oSource = TheSource;
            m_oSource.DataChanged += m_oSource_DataChanged;
        }

        public T Data
        {
            get
            {
                return m_oSource.Data;
            }
        }

        private void m_oSource_DataChanged(ISourceGeneric<T> sender, T NewData)
        {
            DataChanged?.Invoke(this, NewData);
        }
    }
}
