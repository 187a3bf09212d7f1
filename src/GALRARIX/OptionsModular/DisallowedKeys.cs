using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Keys that no key option of a group may hold.
    /// </summary>
    public class DisallowedKeys
    {
        private readonly HashSet<Keys> m_oKeys;

        public DisallowedKeys(params Keys[] TheKeys)
        {
            m_oKeys = new HashSet<Keys>(TheKeys);
        }

        public bool Contains(Keys TheKey)
        {
            return m_oKeys.Contains(TheKey);
        }
    }
}
