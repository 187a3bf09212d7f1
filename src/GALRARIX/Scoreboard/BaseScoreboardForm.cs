using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.NetworkScoreboard;

namespace GALRARIX.Scoreboard
{
    /// <summary>
    /// The base of the scoreboard's screens. A screen opened from the profile (BaseNetworkScoreboard)
    /// takes its window state from its profile screen and keeps it there when it closes.
    /// </summary>
    public class BaseScoreboardForm : Form
    {
        /// <summary>
        /// Raised only when CodeResizing changes, so a screen can stretch its content once after
        /// a size change made by code.
        /// </summary>
        public event CodeResizingChangedEventHandler CodeResizingChanged;
        public delegate void CodeResizingChangedEventHandler(BaseScoreboardForm sender, bool IsCodeResizing);

        private FormWrapper m_oFormWrapper;
        private bool m_CodeResizing;
        private bool m_FullScreen;
        private Rectangle m_NormalBounds;
        private FormBorderStyle m_NormalBorderStyle;
        private FormWindowState m_NormalWindowState;

        public BaseScoreboardForm()
        {
            m_oFormWrapper = new FormWrapper(this);
        }

        /// <summary>
        /// True while the scoreboard closes the form itself, so no confirmation is asked.
        /// </summary>
        public bool IsClosing { get; internal set; }

        internal ProfileScreen ProfileScreen { get; set; }

        public FormWrapper FormWrapper
        {
            get
            {
                return m_oFormWrapper;
            }
        }

        protected bool CodeResizing
        {
            get
            {
                return m_CodeResizing;
            }

            set
            {
                if (value == m_CodeResizing)
                {
                    return;
                }

                m_CodeResizing = value;
                CodeResizingChanged?.Invoke(this, m_CodeResizing);
            }
        }

        /// <summary>
        /// Full screen covers the form's monitor without a border; switching it off gives back
        /// the earlier bounds, border and window state.
        /// </summary>
        public bool FullScreen
        {
            get
            {
                return m_FullScreen;
            }

            set
            {
                if (value == m_FullScreen)
                {
                    return;
                }

                bool WasCodeResizing = CodeResizing;
                CodeResizing = true;
                try
                {
                    if (value)
                    {
                        m_NormalWindowState = WindowState;
                        WindowState = FormWindowState.Normal;
                        m_NormalBounds = Bounds;
                        m_NormalBorderStyle = FormBorderStyle;
                        FormBorderStyle = FormBorderStyle.None;
                        Bounds = Screen.FromControl(this).Bounds;
                    }
                    else
                    {
                        FormBorderStyle = m_NormalBorderStyle;
                        Bounds = m_NormalBounds;
                        WindowState = m_NormalWindowState;
                    }

                    m_FullScreen = value;
                }
                finally
                {
                    CodeResizing = WasCodeResizing;
                }
            }
        }

        public void ToggleFullScreen()
        {
            FullScreen = !FullScreen;
        }

        /// <summary>
        /// Before the form is shown: the kept bounds (when UseBounds and some are kept), then
        /// maximized, then full screen.
        /// </summary>
        internal void ApplyProfileScreen(bool UseBounds)
        {
            CodeResizing = true;
            try
            {
                Rectangle TheBounds = ProfileScreen.CurrentBounds;
                if (UseBounds && TheBounds.Width > 0 && TheBounds.Height > 0)
                {
                    StartPosition = FormStartPosition.Manual;
                    Bounds = TheBounds;
                }

                if (ProfileScreen.IsMaximized.Value)
                {
                    WindowState = FormWindowState.Maximized;
                }

                if (ProfileScreen.IsFullScreen.Value)
                {
                    StartPosition = FormStartPosition.Manual;
                    FullScreen = true;
                }
            }
            finally
            {
                CodeResizing = false;
            }
        }

        /// <summary>
        /// Keeps the window's normal bounds, whether it is maximized, and full screen.
        /// </summary>
        internal void StoreProfileScreen()
        {
            if (ProfileScreen == null)
            {
                return;
            }

            FormWindowState NormalWindowState = m_FullScreen ? m_NormalWindowState : WindowState;
            ProfileScreen.IsFullScreen.Value = m_FullScreen;
            ProfileScreen.IsMaximized.Value = NormalWindowState == FormWindowState.Maximized;
            if (m_FullScreen)
            {
                ProfileScreen.CurrentBounds = m_NormalBounds;
            }
            else
            {
                ProfileScreen.CurrentBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            StoreProfileScreen();
            base.OnFormClosed(e);
        }
    }
}
