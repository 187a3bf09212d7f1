namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// Screen types that do one job (for example "Display Screen"), in variants.
    /// </summary>
    public class ProfileScreenTypeGroup
    {
        private readonly ProfileScreenType[] m_oTypes;

        public ProfileScreenTypeGroup(string Name, string Description, params ProfileScreenType[] Types)
        {
            m_oTypes = Types;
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
