// Stand-in for the licensing service (ruling 6): a feature that the trial notice lists as
// unregistered, with the user's choice to switch it off.
namespace GALRARIX.Registration
{
    /// <summary>
    /// Callers use instances as dictionary keys by reference, so Equals is not overridden.
    /// </summary>
    public class FeatureWithDisable
    {
        private string m_sName;
        private string m_sDisableDetail;

        public FeatureWithDisable(string Name, string DisableDetail)
        {
            m_sName = Name;
            m_sDisableDetail = DisableDetail;
        }

        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        public string DisableDetail
        {
            get
            {
                return m_sDisableDetail;
            }
        }

        /// <summary>
        /// Set when the user chose to switch the feature off.
        /// </summary>
        public bool Disabled { get; set; }
    }
}
