using System;
using System.Collections.Generic;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// Picks one of several options by a key read from another source. The callback gets the
    /// option of the current key as soon as that source is set, and again on each change. A key
    /// with no option does nothing.
    /// </summary>
    public class SourceSelector<TKey, TOption> : IDisposable
    {
        public delegate void ApplySourceDelegate(TOption SourceOption);

        private readonly ApplySourceDelegate m_oApplySource;
        private readonly Dictionary<TKey, TOption> m_oOptions = new Dictionary<TKey, TOption>();
        private ISourceGeneric<TKey> m_oCurrentSourceSource;

        public SourceSelector(ApplySourceDelegate ApplySource)
        {
            m_oApplySource = ApplySource;
        }

        public void CreateSource(TKey Key, TOption Option)
        {
            m_oOptions[Key] = Option;
        }

        public ISourceGeneric<TKey> CurrentSourceSource
        {
            get
            {
                return m_oCurrentSourceSource;
            }
            set
            {
                if (m_oCurrentSourceSource != null)
                {
                    m_oCurrentSourceSource.DataChanged -= m_oCurrentSourceSource_DataChanged;
                }
                m_oCurrentSourceSource = value;
                if (m_oCurrentSourceSource != null)
                {
                    m_oCurrentSourceSource.DataChanged += m_oCurrentSourceSource_DataChanged;
                    ApplyKey(m_oCurrentSourceSource.Data);
                }
            }
        }

        private void m_oCurrentSourceSource_DataChanged(ISourceGeneric<TKey> sender, TKey NewData)
        {
            ApplyKey(NewData);
        }

        private void ApplyKey(TKey Key)
        {
            TOption Option;
            if (m_oOptions.TryGetValue(Key, out Option))
            {
                m_oApplySource(Option);
            }
        }

        /// <summary>
        /// Only lets go of the key source, so calling it twice is harmless.
        /// </summary>
        public void Dispose()
        {
            CurrentSourceSource = null;
        }
    }
}
