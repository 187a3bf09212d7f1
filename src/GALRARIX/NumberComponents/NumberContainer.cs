namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// A number on the scoreboard, such as a score or the period. It stays within Min and Max,
    /// and it can be empty (shown blank); setting a value makes it not empty. Setting Value
    /// directly always applies it; changes from outside go through the ExternalController, which
    /// the owner can veto or alter through the External* events.
    /// </summary>
    public class NumberContainer
    {
        public delegate void ValueChangedEventHandler(NumberContainer sender);
        public delegate void ExternalSetValueEventHandler(NumberContainer sender, ref long TheValue, ref bool Cancel);
        public delegate void ExternalChangeValueEventHandler(NumberContainer sender, ref long TheChangeAmount, ref bool Cancel);
        public delegate void ExternalClearValueEventHandler(NumberContainer sender, ref bool Cancel);

        /// <summary>
        /// Raised when Value or IsEmpty changes.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;
        public event ExternalSetValueEventHandler ExternalSetValue;
        public event ExternalChangeValueEventHandler ExternalChangeValue;
        public event ExternalClearValueEventHandler ExternalClearValue;

        private long m_Value;
        private long m_Min;
        private long m_Max;
        private bool m_IsEmpty;
        private ExternalController m_oExternalController;

        public NumberContainer(long Value, long Min, long Max)
        {
            m_Min = Min;
            m_Max = Max;
            m_Value = Clamp(Value);
        }

        public long Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                value = Clamp(value);
                if (value == m_Value && m_IsEmpty == false)
                {
                    return;
                }
                m_Value = value;
                m_IsEmpty = false;
                ValueChanged?.Invoke(this);
            }
        }

        public bool IsEmpty
        {
            get
            {
                return m_IsEmpty;
            }
        }

        /// <summary>
        /// Raising the limit brings a smaller value up to it.
        /// </summary>
        public long Min
        {
            get
            {
                return m_Min;
            }
            set
            {
                m_Min = value;
                ApplyLimits();
            }
        }

        /// <summary>
        /// Lowering the limit brings a larger value down to it.
        /// </summary>
        public long Max
        {
            get
            {
                return m_Max;
            }
            set
            {
                m_Max = value;
                ApplyLimits();
            }
        }

        /// <summary>
        /// Empties the number; the value is kept for the next change.
        /// </summary>
        public void Clear()
        {
            if (m_IsEmpty)
            {
                return;
            }
            m_IsEmpty = true;
            ValueChanged?.Invoke(this);
        }

        private long Clamp(long TheValue)
        {
            if (TheValue > m_Max)
            {
                TheValue = m_Max;
            }
            if (TheValue < m_Min)
            {
                TheValue = m_Min;
            }
            return TheValue;
        }

        private void ApplyLimits()
        {
            long NewValue = Clamp(m_Value);
            if (NewValue == m_Value)
            {
                return;
            }
            m_Value = NewValue;
            ValueChanged?.Invoke(this);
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
        /// The outside view of a number. Each call raises the matching External* event; a handler
        /// may change the value (ref) or cancel, and a cancelled call changes nothing.
        /// </summary>
        public class ExternalController
        {
            private readonly NumberContainer m_oNumber;

            internal ExternalController(NumberContainer TheNumber)
            {
                m_oNumber = TheNumber;
            }

            public long Value
            {
                get
                {
                    return m_oNumber.Value;
                }
            }

            public bool IsEmpty
            {
                get
                {
                    return m_oNumber.IsEmpty;
                }
            }

            public void SetValue(long TheValue)
            {
                bool Cancel = false;
                m_oNumber.ExternalSetValue?.Invoke(m_oNumber, ref TheValue, ref Cancel);
                if (Cancel == false)
                {
                    m_oNumber.Value = TheValue;
                }
            }

            /// <summary>
            /// Adds the amount (negative to take off), within the limits.
            /// </summary>
            public void ChangeValue(long TheChangeAmount)
            {
                bool Cancel = false;
                m_oNumber.ExternalChangeValue?.Invoke(m_oNumber, ref TheChangeAmount, ref Cancel);
                if (Cancel == false)
                {
                    m_oNumber.Value = m_oNumber.Value + TheChangeAmount;
                }
            }

            public void ClearValue()
            {
                bool Cancel = false;
                m_oNumber.ExternalClearValue?.Invoke(m_oNumber, ref Cancel);
                if (Cancel == false)
                {
                    m_oNumber.Clear();
                }
            }
        }
    }
}
