using System;

namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// A kind of screen a profile may contain. FormType is a BaseScoreboardForm with a constructor
    /// that takes the scoreboard.
    /// </summary>
    public class ProfileScreenType
    {
        private readonly string m_Id;
        private readonly Type m_FormType;

        public ProfileScreenType(string Id, string Name, Type FormType)
        {
            m_Id = Id;
            m_FormType = FormType;
        }

        public string Id
        {
            get
            {
                return m_Id;
            }
        }

        public Type FormType
        {
            get
            {
                return m_FormType;
            }
        }
    }
}
