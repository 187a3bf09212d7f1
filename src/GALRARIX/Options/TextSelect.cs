/*
 * Places a label at the left, LabelWidth wide, and a text box right after it, BoxWidth wide, both
 * as tall as the box. Text, MaxLength and the selection properties pass straight through to the
 * inner TextBox, whose TextChanged is raised again as this control's own event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label and a text box. Text is the box's text; TextChanged is raised on every change of it.
    /// </summary>
    public class TextSelect : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Hides the inherited event: a handler added through a Control or UserControl reference
        /// attaches to the inherited event, not to this one.
        /// </summary>
        public new event TextChangedEventHandler TextChanged;

        private readonly Label m_oLabel = new Label { TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly TextBox m_oBox = new TextBox();
        private long m_LabelWidth = 100;
        private long m_BoxWidth = 100;

        public TextSelect()
        {
            // The sender is replaced by this control, so handlers see the TextSelect rather than
            // the inner TextBox.
            m_oBox.TextChanged += (sender, e) => TextChanged?.Invoke(this, e);
            Controls.Add(m_oLabel);
            Controls.Add(m_oBox);
            ArrangeControls();
        }

        /// <summary>
        /// Null is taken as empty.
        /// </summary>
        public override string Text
        {
            get { return m_oBox.Text; }
            // Setting the box's text from code goes through the box's TextChanged handler, so it
            // raises this control's TextChanged as well.
            set { m_oBox.Text = value ?? ""; }
        }

        public string TextLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
        }

        public int MaxLength
        {
            get { return m_oBox.MaxLength; }
            set { m_oBox.MaxLength = value; }
        }

        public int SelectionStart
        {
            get { return m_oBox.SelectionStart; }
            set { m_oBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return m_oBox.SelectionLength; }
            set { m_oBox.SelectionLength = value; }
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

        private void ArrangeControls()
        {
            // The widths are longs cast to int. The label takes the box's height so its
            // middle-left text lines up with the box. With both widths at 100, the label spans 0
            // to 100 and the box spans 100 to 200.
            m_oLabel.SetBounds(0, 0, (int)m_LabelWidth, m_oBox.Height);
            m_oBox.SetBounds((int)m_LabelWidth, 0, (int)m_BoxWidth, m_oBox.Height);
        }
    }
}
