using System;
using System.Windows.Forms;
using GALRARIX.LED;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// Shows a clock's text on LEDs and lets the operator change the clock on a focused LED
    /// through Controller (none = read-only): digits shift in from the right into mm:ss and set
    /// that time, Up/+ adds a minute, Down/- takes one off.
    /// </summary>
    public class TimeHandler : LEDHandlerBase<LEDTime>
    {
        public enum TimeModeEnum
        {
            MinutesSeconds
        }

        public enum TimeChangeUnitEnum
        {
            Minutes
        }

        public enum TimeChangeEntryModeEnum
        {
            MultiDigit
        }

        private const int ENTRY_DIGITS = 4;

        private Clock.ExternalController m_oController;
        // The digits typed so far, the last ENTRY_DIGITS of them
        private string m_Entry = "";

        // The only modes: minutes and seconds, typed digit by digit, changed by the minute.
        public TimeHandler(TimeModeEnum TimeMode, TimeChangeUnitEnum TimeChangeUnit, TimeChangeEntryModeEnum TimeChangeEntryMode)
        {
        }

        public Clock.ExternalController Controller
        {
            get
            {
                return m_oController;
            }
            set
            {
                m_oController = value;
                ResetEntry();
            }
        }

        public void AddLEDTime(ref LEDTime TheLED)
        {
            AddLED(TheLED);
        }

        protected override bool HandleKey(LEDTime TheLED, Keys TheKey)
        {
            if (m_oController == null)
            {
                return false;
            }
            int Digit = DigitOf(TheKey);
            if (Digit >= 0)
            {
                m_Entry = (m_Entry + Digit).PadLeft(ENTRY_DIGITS, '0');
                m_Entry = m_Entry.Substring(m_Entry.Length - ENTRY_DIGITS);
                m_oController.SetTime(new TimeSpan(0, int.Parse(m_Entry.Substring(0, 2)), int.Parse(m_Entry.Substring(2))));
                return true;
            }
            ResetEntry();
            if (IsIncreaseKey(TheKey))
            {
                m_oController.ChangeTime(TimeSpan.FromMinutes(1));
            }
            else if (IsDecreaseKey(TheKey))
            {
                m_oController.ChangeTime(TimeSpan.FromMinutes(-1));
            }
            else
            {
                return false;
            }
            return true;
        }

        protected override void ResetEntry()
        {
            m_Entry = "";
        }
    }
}
