using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label and a key box. Clicking the box makes it active (shown in BackColorActive); the next
    /// key pressed there becomes KeyCode. KeyName names the key's action in the messages of the form
    /// that uses it.
    /// </summary>
    public class KeySelect : UserControl
    {
        /// <summary>
        /// Raised before KeyCode changes, from a key press or from code; sender.KeyCode is still the
        /// old key. Setting Cancel keeps it.
        /// </summary>
        public delegate void KeyChangingEventHandler(ref KeySelect sender, Keys NewKey, ref bool Cancel);

        public event KeyChangingEventHandler KeyChanging;

        private readonly Label m_oLabel = new Label { TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly TextBox m_oBox = new TextBox { ReadOnly = true, BackColor = SystemColors.Window, Cursor = Cursors.Hand };
        private Keys m_KeyCode = Keys.None;
        private long m_LabelWidth = 100;
        private long m_BoxWidth = 100;
        private Color m_BackColorActive = Color.Yellow;
        private bool m_Active;

        public KeySelect()
        {
            m_oBox.Click += (sender, e) => SetActive(true);
            m_oBox.Leave += (sender, e) => SetActive(false);
            // While active every key, Tab and the arrows included, goes to KeyDown instead of moving
            // the focus.
            m_oBox.PreviewKeyDown += (sender, e) => { if (m_Active) e.IsInputKey = true; };
            m_oBox.KeyDown += Box_KeyDown;
            Controls.Add(m_oLabel);
            Controls.Add(m_oBox);
            ShowKey();
            ArrangeControls();
        }

        public Keys KeyCode
        {
            get { return m_KeyCode; }
            set
            {
                if (value != m_KeyCode)
                {
                    bool Cancel = false;
                    KeySelect Me = this;
                    KeyChanging?.Invoke(ref Me, value, ref Cancel);
                    if (!Cancel)
                    {
                        m_KeyCode = value;
                    }
                }
                ShowKey();
            }
        }

        public string KeyLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
        }

        public string KeyName { get; set; } = "";

        public Color BackColorActive
        {
            get { return m_BackColorActive; }
            set
            {
                m_BackColorActive = value;
                SetActive(m_Active);
            }
        }

        public long LabelWidth
        {
            get { return m_LabelWidth; }
            set
            {
                m_LabelWidth = value;
                ArrangeControls();
            }
        }

        public long BoxWidth
        {
            get { return m_BoxWidth; }
            set
            {
                m_BoxWidth = value;
                ArrangeControls();
            }
        }

        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_Active)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                KeyCode = e.KeyCode;
                SetActive(false);
            }
        }

        private void SetActive(bool Active)
        {
            m_Active = Active;
            m_oBox.BackColor = Active ? m_BackColorActive : SystemColors.Window;
        }

        private void ShowKey()
        {
            m_oBox.Text = m_KeyCode.ToString();
        }

        private void ArrangeControls()
        {
            m_oLabel.SetBounds(0, 0, (int)m_LabelWidth, m_oBox.Height);
            m_oBox.SetBounds((int)m_LabelWidth, 0, (int)m_BoxWidth, m_oBox.Height);
        }
    }
}
