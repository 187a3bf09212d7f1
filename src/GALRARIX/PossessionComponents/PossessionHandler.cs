using System;
using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.PossessionComponents
{
    /// <summary>
    /// Connects the possession indicators to a possession source: UpdateDisplay is raised as soon
    /// as Source is set and on each change of it; ValueChanged is raised for the operator's input
    /// (ToggleValue), which the owner applies to the source itself.
    /// </summary>
    public class PossessionHandler : IDisposable
    {
        public delegate void UpdateDisplayEventHandler(PossessionHandler sender, Possession.PossessionEnum NewValue);
        public delegate void ValueChangedEventHandler(PossessionHandler sender, Possession.PossessionEnum NewValue);

        public event UpdateDisplayEventHandler UpdateDisplay;
        public event ValueChangedEventHandler ValueChanged;

        private PossessionReadOnly m_oSource;

        public PossessionReadOnly Source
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
                    UpdateDisplay?.Invoke(this, m_oSource.Data);
                }
            }
        }

        /// <summary>
        /// The possession of the source (None while no source is set).
        /// </summary>
        public Possession.PossessionEnum Value
        {
            get
            {
                if (m_oSource == null)
                {
                    return Possession.PossessionEnum.None;
                }
                return m_oSource.Data;
            }
        }

        /// <summary>
        /// Asks for possession to go to Team, or to nobody if Team already has it.
        /// </summary>
        public void ToggleValue(Possession.PossessionEnum Team)
        {
            ValueChanged?.Invoke(this, Value == Team ? Possession.PossessionEnum.None : Team);
        }

        private void m_oSource_DataChanged(ISourceGeneric<Possession.PossessionEnum> sender, Possession.PossessionEnum NewData)
        {
            UpdateDisplay?.Invoke(this, NewData);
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
