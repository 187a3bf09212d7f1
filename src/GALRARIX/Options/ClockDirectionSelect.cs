/*
 * Lets the user pick whether a clock counts up or down from a drop-down list, and reports the
 * choice through ClockDirectionChanged. The label and the list sit side by side on one row. The
 * label takes LabelWidth pixels from the left and the list follows directly after it with BoxWidth
 * pixels. Changing either width lays them out again.
 */
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Timing;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label and a list with the clock directions Up and Down.
    /// </summary>
    public class ClockDirectionSelect : UserControl
    {
        public delegate void ClockDirectionChangedEventHandler(ref ClockDirectionSelect sender, TimeKeeper.CountDirectionEnum NewSetting);

        /// <summary>
        /// Raised when ClockDirectionSetting changes, from the list or from code.
        /// </summary>
        public event ClockDirectionChangedEventHandler ClockDirectionChanged;

        private readonly Label m_oLabel = new Label { TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly ComboBox m_oBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private long m_LabelWidth = 100;
        private long m_BoxWidth = 70;

        public ClockDirectionSelect()
        {
            m_oBox.Items.AddRange(new object[] { TimeKeeper.CountDirectionEnum.Up, TimeKeeper.CountDirectionEnum.Down });
            // Up is selected before the SelectedIndexChanged handler is attached, so building the
            // control raises no ClockDirectionChanged.
            m_oBox.SelectedItem = TimeKeeper.CountDirectionEnum.Up;
            m_oBox.SelectedIndexChanged += Box_SelectedIndexChanged;
            Controls.Add(m_oLabel);
            Controls.Add(m_oBox);
            ArrangeControls();
        }

        public TimeKeeper.CountDirectionEnum ClockDirectionSetting
        {
            get { return (TimeKeeper.CountDirectionEnum)m_oBox.SelectedItem; }
            set { m_oBox.SelectedItem = value; }
        }

        public string ClockDirectionLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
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

        private void Box_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The delegate takes its sender by ref, so this is first copied into a local that can
            // be passed that way.
            ClockDirectionSelect Me = this;
            ClockDirectionChanged?.Invoke(ref Me, ClockDirectionSetting);
        }

        private void ArrangeControls()
        {
            // Both controls take the list's height, so the label's text is centred against the
            // list. With the default widths the list runs from x 100 to x 170.
            m_oLabel.SetBounds(0, 0, (int)m_LabelWidth, m_oBox.Height);
            m_oBox.SetBounds((int)m_LabelWidth, 0, (int)m_BoxWidth, m_oBox.Height);
        }
    }
}
