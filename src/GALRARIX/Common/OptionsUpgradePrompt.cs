/*
 * Holds the program name and the upgraders in the order given. CanUpgradeFromPreviousVersion is
 * true if any upgrader finds settings. PromptToUpgrade goes through the same order and asks a
 * yes/no question for each upgrader that finds settings. It returns the first upgrader the user
 * accepts, typed as object for the caller to cast. AskYesNo is virtual, so a subclass can answer
 * without showing a message box.
 */
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Asks whether to import the settings of an earlier version of the program.
    /// </summary>
    public class OptionsUpgradePrompt
    {
        public enum UpgradeModeEnum
        {
            FirstRun,
            UserRequested
        }

        private string m_sProgramName;
        private IOptionsUpgraderBase[] m_oUpgraders;

        /// <summary>
        /// With no upgraders, params gives an empty array, so the checks return false and the
        /// prompt returns null without asking.
        /// </summary>
        public OptionsUpgradePrompt(string ProgramName, params IOptionsUpgraderBase[] Upgraders)
        {
            m_sProgramName = ProgramName;
            m_oUpgraders = Upgraders;
        }

        public bool CanUpgradeFromPreviousVersion()
        {
            foreach (IOptionsUpgraderBase ThisUpgrader in m_oUpgraders)
            {
                if (ThisUpgrader.CanUpgradeFromPreviousVersion())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Asks once for each upgrader that finds settings, and returns the first one the user
        /// accepts, or null.
        /// </summary>
        public object PromptToUpgrade(UpgradeModeEnum UpgradeMode, IWin32Window owner)
        {
            foreach (IOptionsUpgraderBase ThisUpgrader in m_oUpgraders)
            {
                if (!ThisUpgrader.CanUpgradeFromPreviousVersion())
                {
                    continue;
                }

                string Question;
                // FirstRun only reports that settings were found. UserRequested also warns that
                // the current settings will be replaced.
                if (UpgradeMode == UpgradeModeEnum.FirstRun)
                {
                    Question = "Settings from " + ThisUpgrader.PreviousVersionProgramName + " were found.\n\nDo you want to import them into " + m_sProgramName + "?";
                }
                else
                {
                    Question = "Do you want to import the settings from " + ThisUpgrader.PreviousVersionProgramName + "?\n\nThe current settings will be replaced.";
                }

                if (AskYesNo(Question, owner))
                {
                    // Once the user accepts, later upgraders are not asked. A "No" moves on to the
                    // next one.
                    return ThisUpgrader;
                }
            }

            return null;
        }

        protected virtual bool AskYesNo(string Question, IWin32Window owner)
        {
            return MessageBox.Show(owner, Question, m_sProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
