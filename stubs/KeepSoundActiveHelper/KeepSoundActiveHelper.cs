// Stand-in for the sound-card keep-alive device helper (it played silence so the sound card
// would not fall asleep between buzzers). This one only keeps the setting and plays nothing.
using System;

namespace GALRARIX.KeepSoundActiveHelper
{
    internal class KeepSoundActiveHelper : IDisposable
    {
        private bool m_KeepActive;

        public bool KeepActive
        {
            set
            {
                m_KeepActive = value;
            }
        }

        public void Dispose()
        {
            m_KeepActive = false;
        }
    }
}
