using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// The web remote settings on the options form: user name, password, port (or Auto), a
    /// Start/Stop button and the address the remote is reached at. The control only reports: a
    /// field the user edits raises ConfigChanged, and the button raises RunningChanged with the
    /// state asked for; the owner applies them and sets Running and LocalEndPoint to what the
    /// server reached. Setting the properties from code raises no event.
    /// </summary>
    public class RemoteOptions : UserControl
    {
        public delegate void RunningChangedEventHandler(bool NewRunning);
        public delegate void ConfigChangedEventHandler();

        public event RunningChangedEventHandler RunningChanged;
        public event ConfigChangedEventHandler ConfigChanged;

        private readonly TextBox m_oUsernameBox = new TextBox();
        private readonly TextBox m_oPasswordBox = new TextBox();
        private readonly NumericUpDown m_oPortBox = new NumericUpDown();
        private readonly CheckBox m_oPortAutoBox = new CheckBox();
        private readonly Button m_oRunningButton = new Button();
        private readonly Label m_oLocalEndPointLabel = new Label();
        private bool m_Running;
        private IPEndPoint m_oLocalEndPoint;
        // True while a property is set from code, so that no event is raised
        private bool m_Updating;

        public RemoteOptions()
        {
            Size = new Size(352, 150);
            AddLabel("User name:", 11);
            AddLabel("Password:", 39);
            AddLabel("Port:", 67);

            m_oUsernameBox.SetBounds(90, 8, 180, 20);
            m_oPasswordBox.SetBounds(90, 36, 180, 20);
            m_oPasswordBox.UseSystemPasswordChar = true;
            m_oPortBox.SetBounds(90, 64, 70, 20);
            m_oPortBox.Minimum = 0;
            m_oPortBox.Maximum = IPEndPoint.MaxPort;
            m_oPortAutoBox.SetBounds(170, 64, 80, 22);
            m_oPortAutoBox.Text = "Auto";
            m_oRunningButton.SetBounds(90, 94, 80, 25);
            m_oLocalEndPointLabel.SetBounds(0, 126, 352, 20);
            Controls.AddRange(new Control[] { m_oUsernameBox, m_oPasswordBox, m_oPortBox, m_oPortAutoBox, m_oRunningButton, m_oLocalEndPointLabel });

            m_oUsernameBox.TextChanged += Field_Changed;
            m_oPasswordBox.TextChanged += Field_Changed;
            m_oPortBox.ValueChanged += Field_Changed;
            m_oPortAutoBox.CheckedChanged += Field_Changed;
            m_oRunningButton.Click += RunningButton_Click;
            ShowState();
        }

        public string Username
        {
            get { return m_oUsernameBox.Text; }
            set { SetFromCode(() => m_oUsernameBox.Text = value); }
        }

        public string Password
        {
            get { return m_oPasswordBox.Text; }
            set { SetFromCode(() => m_oPasswordBox.Text = value); }
        }

        public int Port
        {
            get { return (int)m_oPortBox.Value; }
            set { SetFromCode(() => m_oPortBox.Value = Math.Max(m_oPortBox.Minimum, Math.Min(m_oPortBox.Maximum, value))); }
        }

        public bool PortAuto
        {
            get { return m_oPortAutoBox.Checked; }
            set { SetFromCode(() => m_oPortAutoBox.Checked = value); }
        }

        public bool Running
        {
            get { return m_Running; }
            set
            {
                m_Running = value;
                ShowState();
            }
        }

        /// <summary>
        /// Where the running server is reached, shown as its address; null shows nothing.
        /// </summary>
        public IPEndPoint LocalEndPoint
        {
            get { return m_oLocalEndPoint; }
            set
            {
                m_oLocalEndPoint = value;
                ShowState();
            }
        }

        private void AddLabel(string Text, int Top)
        {
            var TheLabel = new Label();
            TheLabel.Text = Text;
            TheLabel.SetBounds(0, Top, 85, 20);
            Controls.Add(TheLabel);
        }

        private void SetFromCode(Action SetValue)
        {
            m_Updating = true;
            try
            {
                SetValue();
            }
            finally
            {
                m_Updating = false;
            }
            ShowState();
        }

        private void ShowState()
        {
            m_oPortBox.Enabled = !m_oPortAutoBox.Checked;
            m_oRunningButton.Text = m_Running ? "Stop" : "Start";
            m_oLocalEndPointLabel.Text = m_oLocalEndPoint == null ? "" : "Address: http://" + m_oLocalEndPoint + "/";
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            ShowState();
            if (!m_Updating)
            {
                ConfigChanged?.Invoke();
            }
        }

        private void RunningButton_Click(object sender, EventArgs e)
        {
            RunningChanged?.Invoke(!m_Running);
        }
    }
}
