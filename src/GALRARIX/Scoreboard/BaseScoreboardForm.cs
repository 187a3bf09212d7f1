using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;

namespace GALRARIX.Scoreboard
{
    /// <summary>
    /// The base of the scoreboard's screens. Placing the window from its profile screen comes
    /// with the screen profile (BaseNetworkScoreboard) and must also set CodeResizing around it.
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
                    CodeResizing = false;
                }
            }
        }

        public void ToggleFullScreen()
        {
            FullScreen = !FullScreen;
        }
    }
}
