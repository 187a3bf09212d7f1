/*
 * Lets the user choose an LED digit type from a list holding every LEDTypeEnum value, and reports
 * each choice through DigitTypeChanged. A preview panel sits to the right of the list. A change of
 * selection, BoxWidth or DigitSize repaints the preview. It paints a seven-bar "8" when Segments
 * is chosen and nothing for the other types.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.LED;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label over a list of the digit types, with a preview of an "8" of the chosen type,
    /// DigitSize pixels high.
    /// </summary>
    public class DigitTypeSelect : UserControl
    {
        public delegate void DigitTypeChangedEventHandler(ref DigitTypeSelect sender, LEDTypeEnum NewSetting);

        /// <summary>
        /// Raised when DigitTypeSetting changes, from the list or from code.
        /// </summary>
        public event DigitTypeChangedEventHandler DigitTypeChanged;

        private readonly Label m_oLabel = new Label { AutoSize = true, Location = new Point(0, 0) };
        private readonly ComboBox m_oBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(0, 16) };
        private readonly Panel m_oPreview = new Panel();
        private long m_BoxWidth = 100;
        private long m_DigitSize = 40;

        public DigitTypeSelect()
        {
            // The list is built from Enum.GetValues, so the types appear in declaration order and
            // a value added to LEDTypeEnum shows up here too.
            foreach (LEDTypeEnum DigitType in Enum.GetValues(typeof(LEDTypeEnum)))
            {
                m_oBox.Items.Add(DigitType);
            }
            // The first type is selected before the change handler is attached, so construction
            // raises no DigitTypeChanged.
            m_oBox.SelectedIndex = 0;
            m_oBox.SelectedIndexChanged += Box_SelectedIndexChanged;
            m_oPreview.Paint += Preview_Paint;
            Controls.Add(m_oLabel);
            Controls.Add(m_oBox);
            Controls.Add(m_oPreview);
            ArrangeControls();
        }

        public LEDTypeEnum DigitTypeSetting
        {
            get { return (LEDTypeEnum)m_oBox.SelectedItem; }
            set { m_oBox.SelectedItem = value; }
        }

        public string DigitTypeLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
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

        public long DigitSize
        {
            get { return m_DigitSize; }
            set
            {
                m_DigitSize = value;
                ArrangeControls();
            }
        }

        private void Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preview is invalidated so that it redraws for the newly chosen type.
            m_oPreview.Invalidate();
            DigitTypeSelect Me = this;
            DigitTypeChanged?.Invoke(ref Me, DigitTypeSetting);
        }

        /// <summary>
        /// Segments: the seven bars of an "8", lit in the panel's fore colour.
        /// </summary>
        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            if (DigitTypeSetting == LEDTypeEnum.Segments)
            {
                // The default DigitSize 40 gives a 21 by 40 panel, so Height is 39, Width is 19,
                // Bar is max(2, 3) = 3 and Middle is (39 - 3) / 2 = 18. That puts horizontal bars
                // 13 wide at x 3 and y 0, 18 and 36. Vertical bars 15 high stand at x 0 and x 16,
                // starting at y 3 and y 21.
                int Height = m_oPreview.ClientSize.Height - 1;
                int Width = Height / 2;
                // Bar never drops below 2 pixels, so a very small preview still shows visible
                // bars.
                int Bar = Math.Max(2, Height / 10);
                int Middle = (Height - Bar) / 2;
                using (SolidBrush Brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.FillRectangles(Brush, new[]
                    {
                        new Rectangle(Bar, 0, Width - 2 * Bar, Bar),
                        new Rectangle(Bar, Middle, Width - 2 * Bar, Bar),
                        new Rectangle(Bar, Height - Bar, Width - 2 * Bar, Bar),
                        new Rectangle(0, Bar, Bar, Middle - Bar),
                        new Rectangle(Width - Bar, Bar, Bar, Middle - Bar),
                        new Rectangle(0, Middle + Bar, Bar, Middle - Bar),
                        new Rectangle(Width - Bar, Middle + Bar, Bar, Middle - Bar)
                    });
                }
            }
        }

        private void ArrangeControls()
        {
            m_oBox.Width = (int)m_BoxWidth;
            // The preview sits 6 pixels to the right of the list. It is DigitSize high and half as
            // wide plus one. DigitSize 40 with the default BoxWidth 100 gives a 21 by 40 panel at
            // x 106.
            m_oPreview.SetBounds((int)m_BoxWidth + 6, 0, (int)m_DigitSize / 2 + 1, (int)m_DigitSize);
            m_oPreview.Invalidate();
        }
    }
}
