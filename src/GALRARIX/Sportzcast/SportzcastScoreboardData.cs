using System.Collections.Specialized;
using System.Linq;

namespace GALRARIX.Sportzcast
{
    /// <summary>
    /// One update for the outside data feed: named values, kept in the order they were first set.
    /// </summary>
    public class SportzcastScoreboardData
    {
        private readonly OrderedDictionary m_oValues = new OrderedDictionary();

        protected void SetValue(string Name, string Value)
        {
            m_oValues[Name] = Value ?? "";
        }

        /// <summary>
        /// The update as one text line: "Name=Value" pairs separated by "; ".
        /// </summary>
        public string ToText()
        {
            return string.Join("; ", m_oValues.Keys.Cast<string>().Select(Name => Name + "=" + (string)m_oValues[Name]));
        }
    }
}
