// Stand-in for the licensing service (ruling 6). The real service is not part of this program:
// here nothing is ever registered, no key, setting or date passes the check, every licensed
// feature is refused, and the trial notice lists the unregistered features and lets the user
// switch them off.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Registration
{
    public class RegMain
    {
        public enum FeatureStateReturn
        {
            Enable,
            Disable
        }

        /// <summary>
        /// Raised with true just before the trial notice shows and with false once it is closed.
        /// </summary>
        public event VerifyRegDuringRunVisibleChangedEventHandler VerifyRegDuringRunVisibleChanged;
        public delegate void VerifyRegDuringRunVisibleChangedEventHandler(bool Visible);

        /// <summary>
        /// Raised when a notice window (trial notice or purchase information) has been shown, so
        /// tests can tick its check boxes and close it.
        /// </summary>
        internal static event NoticeShownEventHandler NoticeShown;
        internal delegate void NoticeShownEventHandler(Form Notice);

        private string m_sProgramName;
        private long[] m_oProgramCodes;
        private List<Form> m_oUnlicensedNoticeContainers = new List<Form>();

        public RegMain(string ProgramName, params long[] ProgramCodes)
        {
            m_sProgramName = ProgramName;
            m_oProgramCodes = ProgramCodes;
        }

        public IEnumerable<long> ProgramCodes
        {
            get
            {
                return m_oProgramCodes;
            }
        }

        /// <summary>
        /// The forms that show the program as unlicensed. Nothing is ever registered, so the list
        /// only keeps them.
        /// </summary>
        public List<Form> UnlicensedNoticeContainers
        {
            get
            {
                return m_oUnlicensedNoticeContainers;
            }
        }

        public bool this[long ProgramCode]
        {
            get
            {
                return false;
            }
        }

        public bool ProgramCodeRegistered(long ProgramCode)
        {
            return false;
        }

        public bool ProgramCodeRequiresOverride(long ProgramCode)
        {
            return true;
        }

        public FeatureStateReturn FeatureEnable(long ProgramCode, ref string FeatureName, IWin32Window owner = null)
        {
            return FeatureStateReturn.Disable;
        }

        /// <summary>
        /// The first argument (0 at start-up, 15 while running) has no meaning that the callers
        /// show; the stand-in does not use it.
        /// </summary>
        public void VerifyRegDuringRun(long DuringRunValue, long RunningProgramCode, FeatureWithDisable[] UnregisteredFeatures, string ExtraMessage)
        {
            VerifyRegDuringRunVisibleChanged?.Invoke(true);
            try
            {
                ShowNotice(null, m_sProgramName + " - Trial", "This copy of " + m_sProgramName + " is not registered. These features need a licence:", UnregisteredFeatures, ExtraMessage);
            }
            finally
            {
                VerifyRegDuringRunVisibleChanged?.Invoke(false);
            }
        }

        public void ShowPurchaseInfo(IWin32Window owner, FeatureWithDisable[] UnregisteredFeatures, string ExtraMessage)
        {
            ShowNotice(owner, m_sProgramName + " - Purchase Information", "This copy of " + m_sProgramName + " is not registered, and a licence cannot be bought or entered in this version. These features need a licence:", UnregisteredFeatures, ExtraMessage);
        }

        /// <summary>
        /// Shows a modal window with one check box per feature; on close each feature's Disabled
        /// takes the state of its box.
        /// </summary>
        private static void ShowNotice(IWin32Window owner, string Title, string Message, FeatureWithDisable[] Features, string ExtraMessage)
        {
            if (!string.IsNullOrEmpty(ExtraMessage))
            {
                Message = ExtraMessage + "\n\n" + Message;
            }

            var Notice = new Form();
            Notice.Text = Title;
            Notice.FormBorderStyle = FormBorderStyle.FixedDialog;
            Notice.MinimizeBox = false;
            Notice.MaximizeBox = false;
            Notice.ShowInTaskbar = owner is null;
            Notice.StartPosition = FormStartPosition.CenterScreen;

            var MessageLabel = new Label();
            MessageLabel.Text = Message;
            MessageLabel.SetBounds(12, 12, 420, 60);
            Notice.Controls.Add(MessageLabel);

            int Top = 80;
            var Boxes = new List<CheckBox>();
            foreach (FeatureWithDisable ThisFeature in Features)
            {
                var Box = new CheckBox();
                Box.Text = "Switch off " + ThisFeature.Name + (string.IsNullOrEmpty(ThisFeature.DisableDetail) ? "" : " (" + ThisFeature.DisableDetail + ")");
                Box.Checked = ThisFeature.Disabled;
                Box.SetBounds(12, Top, 420, 22);
                Notice.Controls.Add(Box);
                Boxes.Add(Box);
                Top += 26;
            }

            var CloseButton = new Button();
            CloseButton.Text = "OK";
            CloseButton.DialogResult = DialogResult.OK;
            CloseButton.SetBounds(357, Top + 10, 75, 25);
            Notice.Controls.Add(CloseButton);
            Notice.AcceptButton = CloseButton;
            Notice.CancelButton = CloseButton;
            Notice.ClientSize = new Size(444, Top + 47);

            Notice.Shown += (sender, e) => NoticeShown?.Invoke(Notice);
            using (Notice)
            {
                Notice.ShowDialog(owner);
                for (int Index = 0; Index < Features.Length; Index++)
                {
                    Features[Index].Disabled = Boxes[Index].Checked;
                }
            }
        }
    }
}
