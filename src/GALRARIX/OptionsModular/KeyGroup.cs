using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// The key options that share one set of disallowed keys. A key option joins the group given
    /// to it; a video queue's trigger key joins while the queue is in the video player's list.
    /// </summary>
    public class KeyGroup
    {
        private readonly List<KeyOption> m_oKeyOptions = new List<KeyOption>();

        public KeyGroup(DisallowedKeys TheDisallowedKeys)
        {
            DisallowedKeys = TheDisallowedKeys;
        }

        public DisallowedKeys DisallowedKeys { get; }

        internal List<KeyOption> KeyOptions
        {
            get
            {
                return m_oKeyOptions;
            }
        }

        internal void Register(KeyOption TheKeyOption)
        {
            if (!m_oKeyOptions.Contains(TheKeyOption))
            {
                m_oKeyOptions.Add(TheKeyOption);
            }
        }

        internal void Unregister(KeyOption TheKeyOption)
        {
            m_oKeyOptions.Remove(TheKeyOption);
        }

        /// <summary>
        /// Runs a bulk load, then sets every member holding a disallowed key to Keys.None.
        /// </summary>
        public void DeserializeWrapper(Action Deserialize)
        {
            Deserialize();
            foreach (KeyOption ThisKeyOption in m_oKeyOptions.ToArray())
            {
                if (DisallowedKeys.Contains(ThisKeyOption.Value))
                {
                    ThisKeyOption.Value = Keys.None;
                }
            }
        }
    }
}
