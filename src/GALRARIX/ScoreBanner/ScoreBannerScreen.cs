using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.OptionsModular;

namespace GALRARIX.ScoreBanner
{
    /// <summary>
    /// A small window showing the title, team names, logos, scores, period time and period. Its
    /// form is created when it is made visible and closed by Destroy or by the user; values set
    /// while there is no form are kept and shown on the next one. The window's position and size
    /// are loaded from and kept in the WindowStateOption. The form's key, closing, shown and
    /// deactivate events are raised as its own.
    /// </summary>
    public class ScoreBannerScreen
    {
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event FormClosingEventHandler FormClosing;
        public event FormClosedEventHandler FormClosed;
        public event EventHandler Shown;
        public event EventHandler Deactivate;

        private readonly ScoreBannerConfig m_oConfig;
        private readonly WindowStateOption m_oWindowState;
        private ScoreBannerOption m_oOptions = new ScoreBannerOption();

        private string m_Title = "";
        private string m_Team1Name = "";
        private string m_Team2Name = "";
        private string m_Team1Score = "";
        private string m_Team2Score = "";
        private string m_PeriodTime = "";
        private string m_Period = "";
        private Image m_oLogo;
        private Image m_oTeam1Logo;
        private Image m_oTeam2Logo;

        private Form m_oForm;
        private FormWrapper m_oFormWrapper;
        private TableLayoutPanel m_oLayout;
        private Label m_oTitleLabel;
        private Label m_oTeam1NameLabel;
        private Label m_oTeam2NameLabel;
        private Label m_oTeam1ScoreLabel;
        private Label m_oTeam2ScoreLabel;
        private Label m_oPeriodTimeLabel;
        private Label m_oPeriodLabel;
        private PictureBox m_oLogoPicture;
        private PictureBox m_oTeam1LogoPicture;
        private PictureBox m_oTeam2LogoPicture;
        private bool m_LoadingWindowState;

        public ScoreBannerScreen(ScoreBannerConfig Config, WindowStateOption WindowState)
        {
            m_oConfig = Config;
            m_oWindowState = WindowState;
        }

        /// <summary>
        /// ShowTitle hides the title row (with the scoreboard logo), ShowLogos hides the logos.
        /// </summary>
        public ScoreBannerOption Options
        {
            get
            {
                return m_oOptions;
            }
            set
            {
                m_oOptions = value;
                ShowValues();
            }
        }

        /// <summary>
        /// The banner's form; null while it has none.
        /// </summary>
        public Form Form
        {
            get
            {
                return m_oForm;
            }
        }

        public FormWrapper FormWrapper
        {
            get
            {
                return m_oFormWrapper;
            }
        }

        public bool Visible
        {
            get
            {
                return m_oForm != null && m_oForm.Visible;
            }
            set
            {
                if (value)
                {
                    if (m_oForm == null)
                    {
                        CreateForm();
                    }
                    m_oForm.Show();
                }
                else if (m_oForm != null)
                {
                    m_oForm.Hide();
                }
            }
        }

        public void SetText(string Title, string Team1Name, string Team2Name)
        {
            m_Title = Title;
            m_Team1Name = Team1Name;
            m_Team2Name = Team2Name;
            ShowValues();
        }

        /// <summary>
        /// Picture file paths, "" for none. The files are read into memory, so they stay free.
        /// </summary>
        public void SetPictures(string Logo, string Team1Logo, string Team2Logo)
        {
            Image[] OldPictures = { m_oLogo, m_oTeam1Logo, m_oTeam2Logo };
            m_oLogo = CommonFunctions.LoadPicture(Logo);
            m_oTeam1Logo = CommonFunctions.LoadPicture(Team1Logo);
            m_oTeam2Logo = CommonFunctions.LoadPicture(Team2Logo);
            ShowValues();
            foreach (Image ThisPicture in OldPictures)
            {
                ThisPicture?.Dispose();
            }
        }

        public void SetScores(string Team1Score, string Team2Score)
        {
            m_Team1Score = Team1Score;
            m_Team2Score = Team2Score;
            ShowValues();
        }

        public void SetPeriodTime(string PeriodTime)
        {
            m_PeriodTime = PeriodTime;
            ShowValues();
        }

        public void SetPeriod(string Period)
        {
            m_Period = Period;
            ShowValues();
        }

        /// <summary>
        /// Closes and disposes the form. The next Visible = true creates a new one.
        /// </summary>
        public void Destroy()
        {
            Form TheForm = m_oForm;
            if (TheForm == null)
            {
                return;
            }
            TheForm.Close();
            if (m_oForm == TheForm)
            {
                m_oForm = null;
                m_oFormWrapper = null;
            }
            TheForm.Dispose();
        }

        public void ReloadWindowStateOptions()
        {
            if (m_oForm != null)
            {
                ApplyWindowState();
            }
        }

        /// <summary>
        /// Puts the window state back to its defaults. A form that exists is closed, and made
        /// anew if it was visible, so that it takes the default place.
        /// </summary>
        public void ResetAndReloadWindowState()
        {
            bool WasVisible = Visible;
            Destroy();
            m_oWindowState.Copy(new WindowStateOption());
            if (WasVisible)
            {
                Visible = true;
            }
        }

        private void CreateForm()
        {
            m_oForm = new Form();
            m_oForm.Text = "Score Banner";
            m_oForm.KeyPreview = true;
            m_oForm.BackColor = Color.Black;
            m_oForm.ForeColor = Color.White;
            m_oForm.StartPosition = FormStartPosition.WindowsDefaultLocation;
            m_oFormWrapper = new FormWrapper(m_oForm);

            m_oLayout = new TableLayoutPanel();
            m_oLayout.Dock = DockStyle.Fill;
            m_oLayout.ColumnCount = 5;
            m_oLayout.RowCount = 3;
            foreach (float ThisWidth in new float[] { 15, 25, 20, 25, 15 })
            {
                m_oLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, ThisWidth));
            }
            foreach (float ThisHeight in new float[] { 30, 30, 40 })
            {
                m_oLayout.RowStyles.Add(new RowStyle(SizeType.Percent, ThisHeight));
            }
            m_oLogoPicture = AddPicture(0, 0, 1);
            m_oTitleLabel = AddLabel(1, 0);
            m_oLayout.SetColumnSpan(m_oTitleLabel, 3);
            m_oTeam1LogoPicture = AddPicture(0, 1, 2);
            m_oTeam1NameLabel = AddLabel(1, 1);
            m_oPeriodTimeLabel = AddLabel(2, 1);
            m_oTeam2NameLabel = AddLabel(3, 1);
            m_oTeam2LogoPicture = AddPicture(4, 1, 2);
            m_oTeam1ScoreLabel = AddLabel(1, 2);
            m_oPeriodLabel = AddLabel(2, 2);
            m_oTeam2ScoreLabel = AddLabel(3, 2);
            m_oForm.Controls.Add(m_oLayout);

            m_oForm.KeyDown += (sender, e) => KeyDown?.Invoke(sender, e);
            m_oForm.KeyUp += (sender, e) => KeyUp?.Invoke(sender, e);
            m_oForm.FormClosing += (sender, e) => FormClosing?.Invoke(sender, e);
            m_oForm.Shown += (sender, e) => Shown?.Invoke(sender, e);
            m_oForm.Deactivate += (sender, e) => Deactivate?.Invoke(sender, e);
            m_oForm.FormClosed += m_oForm_FormClosed;
            m_oForm.Move += (sender, e) => StoreWindowState();
            m_oForm.Resize += (sender, e) => StoreWindowState();

            ApplyWindowState();
            ShowValues();
        }

        private Label AddLabel(int Column, int Row)
        {
            var TheLabel = new Label();
            TheLabel.Dock = DockStyle.Fill;
            TheLabel.Margin = new Padding(0);
            TheLabel.TextAlign = ContentAlignment.MiddleCenter;
            TheLabel.Resize += (sender, e) => FitFont(TheLabel);
            TheLabel.TextChanged += (sender, e) => FitFont(TheLabel);
            m_oLayout.Controls.Add(TheLabel, Column, Row);
            return TheLabel;
        }

        private PictureBox AddPicture(int Column, int Row, int RowSpan)
        {
            var ThePicture = new PictureBox();
            ThePicture.Dock = DockStyle.Fill;
            ThePicture.SizeMode = PictureBoxSizeMode.Zoom;
            m_oLayout.Controls.Add(ThePicture, Column, Row);
            m_oLayout.SetRowSpan(ThePicture, RowSpan);
            return ThePicture;
        }

        /// <summary>
        /// The text fills its label's height unless it is too long for the width.
        /// </summary>
        private static void FitFont(Label TheLabel)
        {
            float TheSize = Math.Min(TheLabel.Height * 0.6f, TheLabel.Width * 1.5f / Math.Max(3, TheLabel.Text.Length));
            TheLabel.Font = new Font(FontFamily.GenericSansSerif, Math.Max(1f, TheSize), FontStyle.Bold, GraphicsUnit.Pixel);
        }

        private void ShowValues()
        {
            if (m_oForm == null)
            {
                return;
            }
            m_oTitleLabel.Text = m_Title;
            m_oTeam1NameLabel.Text = m_Team1Name;
            m_oTeam2NameLabel.Text = m_Team2Name;
            m_oTeam1ScoreLabel.Text = m_Team1Score;
            m_oTeam2ScoreLabel.Text = m_Team2Score;
            m_oPeriodTimeLabel.Text = m_PeriodTime;
            m_oPeriodLabel.Text = m_Period;
            m_oLogoPicture.Image = m_oLogo;
            m_oTeam1LogoPicture.Image = m_oTeam1Logo;
            m_oTeam2LogoPicture.Image = m_oTeam2Logo;

            // A hidden part keeps its cell at no size.
            RowStyle TitleRow = m_oLayout.RowStyles[0];
            TitleRow.SizeType = m_oOptions.ShowTitle.Value ? SizeType.Percent : SizeType.Absolute;
            TitleRow.Height = m_oOptions.ShowTitle.Value ? 30 : 0;
            foreach (int ThisColumn in new[] { 0, 4 })
            {
                ColumnStyle LogoColumn = m_oLayout.ColumnStyles[ThisColumn];
                LogoColumn.SizeType = m_oOptions.ShowLogos.Value ? SizeType.Percent : SizeType.Absolute;
                LogoColumn.Width = m_oOptions.ShowLogos.Value ? 15 : 0;
            }
        }

        private void ApplyWindowState()
        {
            m_LoadingWindowState = true;
            m_oForm.WindowState = FormWindowState.Normal;
            m_oForm.FormBorderStyle = m_oWindowState.FullScreen.Value ? FormBorderStyle.None : FormBorderStyle.Sizable;
            if (m_oWindowState.WindowWidth.Value > 0 && m_oWindowState.WindowHeight.Value > 0)
            {
                m_oForm.StartPosition = FormStartPosition.Manual;
                m_oForm.Bounds = new Rectangle(m_oWindowState.WindowLeft.Value, m_oWindowState.WindowTop.Value, m_oWindowState.WindowWidth.Value, m_oWindowState.WindowHeight.Value);
            }
            else
            {
                m_oForm.Size = m_oConfig.DefaultSize;
            }
            if (m_oWindowState.Maximized.Value || m_oWindowState.FullScreen.Value)
            {
                m_oForm.WindowState = FormWindowState.Maximized;
            }
            m_LoadingWindowState = false;
        }

        /// <summary>
        /// Keeps whether the window is maximized and, while it is normal, its place and size. A
        /// minimized or full-screen window keeps what was kept before.
        /// </summary>
        private void StoreWindowState()
        {
            if (m_LoadingWindowState || m_oForm == null || m_oForm.WindowState == FormWindowState.Minimized || m_oWindowState.FullScreen.Value)
            {
                return;
            }
            m_oWindowState.Maximized.Value = m_oForm.WindowState == FormWindowState.Maximized;
            if (m_oForm.WindowState == FormWindowState.Normal)
            {
                m_oWindowState.WindowLeft.Value = m_oForm.Left;
                m_oWindowState.WindowTop.Value = m_oForm.Top;
                m_oWindowState.WindowWidth.Value = m_oForm.Width;
                m_oWindowState.WindowHeight.Value = m_oForm.Height;
            }
        }

        private void m_oForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            StoreWindowState();
            FormClosed?.Invoke(sender, e);
            m_oForm = null;
            m_oFormWrapper = null;
        }
    }
}
