using System.Collections.Generic;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// One value of scoreboard state. Setting Value directly always applies it; changes from
    /// outside go through the ExternalController, which the owner can veto or alter through
    /// ExternalSetValue.
    /// </summary>
    public class SingleValueGeneric<T> : ISourceGeneric<T>
    {
        public delegate void ExternalSetValueEventHandler(SingleValueGeneric<T> sender, ref T TheValue, ref bool Cancel);

        public event SourceGenericDataChangedEventHandler<T> DataChanged;
        public event ExternalSetValueEventHandler ExternalSetValue;

        private T m_oValue;
        private ReadOnlyGeneric<T> m_oReadOnly;
        private ExternalController m_oExternalController;

        public SingleValueGeneric()
        {
        }

        public SingleValueGeneric(T TheValue)
        {
            m_oValue = TheValue;
        }

        /// <summary>
        /// DataChanged is raised only when the new value differs from the old one.
        /// </summary>
        public T Value
        {
            get
            {
                return m_oValue;
            }
            set
            {
                if (EqualityComparer<T>.Default.Equals(m_oValue, value))
                {
                    return;
                }
                m_oValue = value;
                DataChanged?.Invoke(this, value);
            }
        }

        public T Data
        {
            get
            {
                return m_oValue;
            }
        }

        /// <summary>
        /// The same read-only view is returned on every call.
        /// </summary>
        public ReadOnlyGeneric<T> AsReadOnly()
        {
            if (m_oReadOnly == null)
            {
                m_oReadOnly = CreateReadOnly();
            }
            return m_oReadOnly;
        }

        /// <summary>
        /// Derived values override this to hand out their own read-only type.
        /// </summary>
        protected virtual ReadOnlyGeneric<T> CreateReadOnly()
        {
            return new ReadOnlyGeneric<T>(this);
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
        /// The outside view of the value: each SetValue asks the owner through ExternalSetValue,
        /// which may change the value or cancel.
        /// </summary>
        public class ExternalController
        {
            private readonly SingleValueGeneric<T> m_oValueOwner;

            internal ExternalController(SingleValueGeneric<T> TheValueOwner)
            {
                m_oValueOwner = TheValueOwner;
            }

            public T Value
            {
                get
                {
                    return m_oValueOwner.Value;
                }
            }

            public void SetValue(T TheValue)
            {
                bool Cancel = false;
                m_oValueOwner.ExternalSetValue?.Invoke(m_oValueOwner, ref TheValue, ref Cancel);
                if (Cancel == false)
                {
                    m_oValueOwner.Value = TheValue;
                }
            }
        }
    }
}
