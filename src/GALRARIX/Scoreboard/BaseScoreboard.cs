using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRARIX.Scoreboard
{
    /// <summary>
    /// Starts a scoreboard and runs the message loop until the close process ends it. The loop
    /// has no main form: closing a screen goes through FormClosing, which closes the scoreboard.
    /// </summary>
    public abstract class BaseScoreboard
    {
        private ApplicationContext m_oApplicationContext = new ApplicationContext();
        private Control m_oInvoker = new Control();
        private bool m_Closing;

        protected BaseScoreboard()
        {
            // Reading the handle makes it now, on the UI thread, so the close can be posted to it
            // later.
            System.IntPtr InvokerHandle = m_oInvoker.Handle;
        }

        /// <summary>
        /// Errors are not caught here: the program's Main shows them.
        /// </summary>
        public static void MainCore<T>() where T : BaseScoreboard, new()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            T TheScoreboard = new T();
            TheScoreboard.Launch();
            // A start-up that already closed the scoreboard has ended the loop before it ran.
            if (!TheScoreboard.m_Closing)
            {
                Application.Run(TheScoreboard.m_oApplicationContext);
            }
        }

        public abstract string ProgramName { get; }

        /// <summary>
        /// The name of the program's folder under "Software\VB and VBA Program Settings".
        /// </summary>
        protected virtual string ProgramNameRegistry
        {
            get
            {
                return ProgramName;
            }
        }

        /// <summary>
        /// The start-up, run by MainCore before the message loop: create the parts, then show the
        /// intro or open the screens.
        /// </summary>
        protected abstract void Launch();

        /// <summary>
        /// Closes every open screen without asking, then ends the message loop.
        /// </summary>
        protected virtual void CloseScoreboard()
        {
            foreach (BaseScoreboardForm ThisForm in GetOpenScoreboardForms())
            {
                ThisForm.IsClosing = true;
                ThisForm.Close();
            }

            m_oApplicationContext.ExitThread();
        }

        /// <summary>
        /// Runs once; later calls do nothing. The screens are marked as closing first, so their
        /// FormClosing asks nothing.
        /// </summary>
        protected void DoCloseScoreboardProcess()
        {
            if (m_Closing)
            {
                return;
            }

            m_Closing = true;
            foreach (BaseScoreboardForm ThisForm in GetOpenScoreboardForms())
            {
                ThisForm.IsClosing = true;
            }

            CloseScoreboard();
        }

        /// <summary>
        /// The shared close check of every screen. With ConfirmClose the user is asked first, and
        /// No sets Cancel. Otherwise the scoreboard is closed once the calling FormClosing is over.
        /// </summary>
        public void FormClosing(ref bool Cancel, bool ConfirmClose)
        {
            if (m_Closing)
            {
                return;
            }

            if (ConfirmClose && !AskYesNo("Do you want to close " + ProgramName + "?"))
            {
                Cancel = true;
                return;
            }

            m_oInvoker.BeginInvoke(new MethodInvoker(DoCloseScoreboardProcess));
        }

        protected virtual bool AskYesNo(string Question)
        {
            return MessageBox.Show(Question, ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private List<BaseScoreboardForm> GetOpenScoreboardForms()
        {
            var OpenScoreboardForms = new List<BaseScoreboardForm>();
            foreach (Form ThisForm in Application.OpenForms)
            {
                if (ThisForm is BaseScoreboardForm)
                {
                    OpenScoreboardForms.Add((BaseScoreboardForm)ThisForm);
                }
            }

            return OpenScoreboardForms;
        }
    }
}
