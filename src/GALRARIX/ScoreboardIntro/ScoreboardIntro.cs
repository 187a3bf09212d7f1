/*
 * Builds a fixed-size start-up dialog with the program name and Start and Exit buttons, then
 * reports through the callback how it closed. The close reason starts as Exit. Only Start's click
 * changes it to Launch before closing, and the FormClosed handler passes on whichever reason is
 * stored. Enter presses Start and Esc presses Exit.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.ScoreboardIntro
{
    /// <summary>
    /// The window shown at start-up. When it closes, the callback gets Launch if Start was
    /// pressed, and Exit for any other close.
    /// </summary>
    public class ScoreboardIntro : Form
    {
        public enum IntroCloseReasonEnum
        {
            Exit,
            Launch
        }

        public delegate void IntroClosedCallback(IntroCloseReasonEnum CloseReason);

        private IntroClosedCallback m_oCallback;
        /// <summary>
        /// Starts as Exit, so a close by the title bar, Esc, Exit or any other means reports Exit.
        /// </summary>
        private IntroCloseReasonEnum m_CloseReason = IntroCloseReasonEnum.Exit;
        internal Button btnStart;
        internal Button btnExit;

        public ScoreboardIntro(string ProgramName, IntroClosedCallback Callback)
        {
            m_oCallback = Callback;
            Text = ProgramName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 160);

            var lblProgramName = new Label();
            lblProgramName.Text = ProgramName;
            lblProgramName.Font = new Font(Font.FontFamily, 16f, FontStyle.Bold);
            lblProgramName.TextAlign = ContentAlignment.MiddleCenter;
            lblProgramName.SetBounds(12, 20, 396, 70);
            Controls.Add(lblProgramName);

            btnStart = new Button();
            btnStart.Text = "Start";
            btnStart.SetBounds(120, 110, 85, 28);
            btnStart.Click += (sender, e) =>
            {
                // Set before Close, because the FormClosed handler reads this field.
                m_CloseReason = IntroCloseReasonEnum.Launch;
                Close();
            };
            Controls.Add(btnStart);

            btnExit = new Button();
            btnExit.Text = "Exit";
            btnExit.SetBounds(215, 110, 85, 28);
            btnExit.Click += (sender, e) => Close();
            Controls.Add(btnExit);

            AcceptButton = btnStart;
            CancelButton = btnExit;
            // The callback runs once the window has closed, not when it is only hidden.
            FormClosed += (sender, e) => m_oCallback(m_CloseReason);
        }
    }
}
