using System;
using System.Globalization;
using GALRARIX.StringComponents;

namespace GALRARIX.TimeComponents
{
    /// <summary>
    /// The wall-clock time as text ("h:mm", 12-hour), refreshed by Tick().
    /// </summary>
    public class TimeOfDay
    {
        private readonly StringValue m_oText = new StringValue();

        public TimeOfDay()
        {
            Tick();
        }

        public void Tick()
        {
            m_oText.Value = DateTime.Now.ToString("h:mm", CultureInfo.InvariantCulture);
        }

        public StringReadOnly AsReadOnly()
        {
            return m_oText.AsReadOnly();
        }
    }
}
