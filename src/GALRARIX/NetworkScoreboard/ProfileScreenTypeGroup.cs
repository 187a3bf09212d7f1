namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// Screen types that do one job (for example "Display Screen"), in variants.
    /// </summary>
    public class ProfileScreenTypeGroup
    {
        private readonly string m_Name;
        private readonly string m_Description;
        private readonly ProfileScreenType[] m_oTypes;

        public ProfileScreenTypeGroup(string Name, string Description, params ProfileScreenType[] Types)
        {
            m_Name = Name;
            m_Description = Description;
            m_oTypes = Types;
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
        }

        public ProfileScreenType[] Types
        {
            get
            {
                return m_oTypes;
            }
        }
    }
}
