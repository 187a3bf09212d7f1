using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label over a colour swatch and a Change button that opens a colour dialog.
    /// </summary>
    public class ColorSelect : UserControl
    {
        public delegate void ColorChangedEventHandler(ref ColorSelect sender, Color NewColor);

        /// <summary>
        /// Raised when SelectedColor changes, from the dialog or from code.
        /// </summary>
        public event ColorChangedEventHandler ColorChanged;

        private readonly Label m_oLabel = new Label { AutoSize = true, Location = new Point(0, 0) };
        private readonly Panel m_oSwatch = new Panel { BorderStyle = BorderStyle.FixedSingle, Bounds = new Rectangle(0, 16, 22, 22) };
        private readonly Button m_oChangeButton = new Button { Text = "Change", Bounds = new Rectangle(26, 15, 60, 23) };
        private Color m_SelectedColor = Color.Empty;

        public ColorSelect()
        {
            // The swatch paints the colour itself, so an empty or transparent colour draws nothing
            // instead of being refused as a BackColor.
            m_oSwatch.Paint += (sender, e) =>
            {
                using (SolidBrush Brush = new SolidBrush(m_SelectedColor))
                {
                    e.Graphics.FillRectangle(Brush, m_oSwatch.ClientRectangle);
                }
            };
            m_oChangeButton.Click += ChangeButton_Click;
            Controls.Add(m_oLabel);
            Controls.Add(m_oSwatch);
            Controls.Add(m_oChangeButton);
        }

        public Color SelectedColor
        {
            get { return m_SelectedColor; }
            set
            {
                if (value != m_SelectedColor)
                {
                    m_SelectedColor = value;
                    m_oSwatch.Invalidate();
                    ColorSelect Me = this;
                    ColorChanged?.Invoke(ref Me, value);
                }
            }
        }

        public string ColorLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
        }

        public string ChangeButtonText
        {
            get { return m_oChangeButton.Text; }
            set { m_oChangeButton.Text = value; }
        }

        private void ChangeButton_Click(object sender, System.EventArgs e)
        {
            using (ColorDialog Dialog = new ColorDialog { Color = m_SelectedColor, FullOpen = true })
            {
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedColor = Dialog.Color;
                }
            }
        }
    }
}
