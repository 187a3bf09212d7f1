using System.Globalization;
using System.Windows.Forms;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A key assigned to an action, stored as the key's number. Setting Value does not check the
    /// group: callers use IsKeyDisallowed and GetKeyOptionUsingKeyExcludingSelf first.
    /// </summary>
    public class KeyOption : BaseOptionValue<Keys>
    {
        private KeyGroup m_oGroup;

        public KeyOption(Keys DefaultValue, string DisplayName, KeyGroup Group) : base(DefaultValue)
        {
            this.DisplayName = DisplayName;
            this.Group = Group;
        }

        public string DisplayName { get; }

        /// <summary>
        /// Changing the group leaves the old group and joins the new one.
        /// </summary>
        public KeyGroup Group
        {
            get
            {
                return m_oGroup;
            }
            set
            {
                m_oGroup?.Unregister(this);
                m_oGroup = value;
                m_oGroup?.Register(this);
            }
        }

        public bool IsKeyDisallowed(Keys TheKey)
        {
            return m_oGroup != null && m_oGroup.DisallowedKeys.Contains(TheKey);
        }

        /// <summary>
        /// The other member of the group holding TheKey, or null.
        /// </summary>
        public KeyOption GetKeyOptionUsingKeyExcludingSelf(Keys TheKey)
        {
            if (m_oGroup == null || TheKey == Keys.None)
            {
                return null;
            }
            foreach (KeyOption ThisKeyOption in m_oGroup.KeyOptions)
            {
                if (!ReferenceEquals(ThisKeyOption, this) && ThisKeyOption.Value == TheKey)
                {
                    return ThisKeyOption;
                }
            }
            return null;
        }

        protected override string ValueToString(Keys TheValue)
        {
            return ((int)TheValue).ToString(CultureInfo.InvariantCulture);
        }

        protected override bool TryValueFromString(string Text, out Keys TheValue)
        {
            int KeyNumber;
            bool Parsed = int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out KeyNumber);
            TheValue = (Keys)KeyNumber;
            return Parsed;
        }
    }
}
