using System.Windows.Forms;
using GALRARIX.LED;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// Shows a number's text on LEDs and lets the operator change the number on a focused LED
    /// through Controller (none = read-only): digits type a value (the entry starts again with
    /// the digit that would make it longer or larger than the LED's MaxValue), Up/+ adds one,
    /// Down/- takes one off, ClearKey empties it.
    /// </summary>
    public class NumberHandler : LEDHandlerBase<LEDNumber>
    {
        private readonly bool m_AllowKeyEntry;
        private NumberContainer.ExternalController m_oController;
        private Keys m_ClearKey = Keys.None;
        // The value typed so far and its number of digits
        private long m_EntryValue;
        private int m_EntryDigits;

        /// <param name="AllowKeyEntry">Whether keys change the number at all.</param>
        /// <param name="Unused">Every caller passes false; its meaning is not known and nothing
        /// depends on it.</param>
        public NumberHandler(bool AllowKeyEntry, bool Unused)
        {
            m_AllowKeyEntry = AllowKeyEntry;
        }

        public NumberContainer.ExternalController Controller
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

        public Keys ClearKey
        {
            get
            {
                return m_ClearKey;
            }
            set
            {
                m_ClearKey = value;
            }
        }

        public void AddLEDNumber(ref LEDNumber TheLED)
        {
            AddLED(TheLED);
        }

        protected override bool HandleKey(LEDNumber TheLED, Keys TheKey)
        {
            if (m_oController == null || m_AllowKeyEntry == false)
            {
                return false;
            }
            int Digit = DigitOf(TheKey);
            if (Digit >= 0)
            {
                m_EntryValue = m_EntryValue * 10 + Digit;
                m_EntryDigits += 1;
                if (m_EntryDigits > TheLED.MaxValue.ToString().Length || m_EntryValue > TheLED.MaxValue)
                {
                    m_EntryValue = Digit;
                    m_EntryDigits = 1;
                }
                m_oController.SetValue(m_EntryValue);
                return true;
            }
            ResetEntry();
            if (IsIncreaseKey(TheKey))
            {
                m_oController.ChangeValue(1);
            }
            else if (IsDecreaseKey(TheKey))
            {
                m_oController.ChangeValue(-1);
            }
            else if (TheKey == m_ClearKey)
            {
                m_oController.ClearValue();
            }
            else
            {
                return false;
            }
            return true;
        }

        protected override void ResetEntry()
        {
            m_EntryValue = 0;
            m_EntryDigits = 0;
        }
    }
}
