using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.Common
{
    /// <summary>
    /// Turns raw key downs and ups into one DebouncedKeyDown per press: a key still held (auto-
    /// repeat) does not fire again until its key up, and while Options are enabled a key does not
    /// fire again within DebounceMilliseconds of its last firing.
    /// </summary>
    public class KeyDebounce : IDisposable
    {
        public delegate void DebouncedKeyDownEventHandler(object sender, Keys TheKey);

        public event DebouncedKeyDownEventHandler DebouncedKeyDown;

        private readonly Stopwatch m_oTime = Stopwatch.StartNew();
        private readonly HashSet<Keys> m_oHeldKeys = new HashSet<Keys>();
        // When each key last fired, in milliseconds of m_oTime
        private readonly Dictionary<Keys, long> m_oLastFired = new Dictionary<Keys, long>();
        private KeyDebounceOption m_oOptions;

        public KeyDebounceOption Options
        {
            get
            {
                return m_oOptions;
            }
            set
            {
                m_oOptions = value;
            }
        }

        public void KeyDown(Keys TheKey)
        {
            if (m_oHeldKeys.Add(TheKey) == false)
            {
                return;
            }
            long Now = m_oTime.ElapsedMilliseconds;
            long LastFired;
            if (m_oOptions != null && m_oOptions.Enabled.Value && m_oLastFired.TryGetValue(TheKey, out LastFired) &&
                Now - LastFired < m_oOptions.DebounceMilliseconds.Value)
            {
                return;
            }
            m_oLastFired[TheKey] = Now;
            DebouncedKeyDown?.Invoke(this, TheKey);
        }

        public void KeyUp(Keys TheKey)
        {
            m_oHeldKeys.Remove(TheKey);
        }

        /// <summary>
        /// Takes every key as released, for when key ups can no longer be seen.
        /// </summary>
        public void ClearKeyUpRequirements()
        {
            m_oHeldKeys.Clear();
        }

        /// <summary>
        /// Forgets the keys; calling it twice is harmless.
        /// </summary>
        public void Dispose()
        {
            m_oHeldKeys.Clear();
            m_oLastFired.Clear();
        }
    }
}
