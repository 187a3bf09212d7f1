using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.StringComponents;

namespace GALRARIX.LED
{
    /// <summary>
    /// The common part of NumberHandler and TimeHandler: shows the text of Source on every added
    /// LED (at once and on each change) and passes the keys pressed on a focused LED to the
    /// handler. An entry typed on an LED ends when that LED loses focus or Source is set.
    /// </summary>
    public abstract class LEDHandlerBase<TLED> : IDisposable where TLED : LEDBase
    {
        private readonly List<TLED> m_oLEDs = new List<TLED>();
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
                ResetEntry();
                if (m_oSource != null)
                {
                    m_oSource.DataChanged += m_oSource_DataChanged;
                    foreach (TLED ThisLED in m_oLEDs)
                    {
                        ThisLED.Text = m_oSource.Data;
                    }
                }
            }
        }

        protected void AddLED(TLED TheLED)
        {
            m_oLEDs.Add(TheLED);
            TheLED.KeyDown += LED_KeyDown;
            TheLED.Leave += LED_Leave;
            if (m_oSource != null)
            {
                TheLED.Text = m_oSource.Data;
            }
        }

        // Handles a key pressed on TheLED; returns whether the key was used.
        protected abstract bool HandleKey(TLED TheLED, Keys TheKey);

        // Forgets the digits typed so far.
        protected abstract void ResetEntry();

        protected static int DigitOf(Keys TheKey)
        {
            if (TheKey >= Keys.D0 && TheKey <= Keys.D9)
            {
                return TheKey - Keys.D0;
            }
            if (TheKey >= Keys.NumPad0 && TheKey <= Keys.NumPad9)
            {
                return TheKey - Keys.NumPad0;
            }
            return -1;
        }

        protected static bool IsIncreaseKey(Keys TheKey)
        {
            return TheKey == Keys.Up || TheKey == Keys.Add || TheKey == Keys.Oemplus;
        }

        protected static bool IsDecreaseKey(Keys TheKey)
        {
            return TheKey == Keys.Down || TheKey == Keys.Subtract || TheKey == Keys.OemMinus;
        }

        private void m_oSource_DataChanged(ISourceGeneric<string> sender, string NewData)
        {
            foreach (TLED ThisLED in m_oLEDs)
            {
                ThisLED.Text = NewData;
            }
        }

        private void LED_KeyDown(object sender, KeyEventArgs e)
        {
            if (HandleKey((TLED)sender, e.KeyCode))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void LED_Leave(object sender, EventArgs e)
        {
            ResetEntry();
        }

        /// <summary>
        /// Lets go of the source and the LEDs, so calling it twice is harmless.
        /// </summary>
        public void Dispose()
        {
            Source = null;
            foreach (TLED ThisLED in m_oLEDs)
            {
                ThisLED.KeyDown -= LED_KeyDown;
                ThisLED.Leave -= LED_Leave;
            }
            m_oLEDs.Clear();
        }
    }
}
