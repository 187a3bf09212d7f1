/*
 * Wraps a NumericUpDown subclass so a number field can also be blank, with a Clear button 2 pixels
 * to its right at the box's height. The inner box tracks whether the user has typed since it last
 * wrote its text. It turns that typed text into a number or a blank only at set moments: when the
 * text is read through Value, IsEmpty or ValueString, when a spin button is pressed, or just
 * before the box rewrites its text. Most public properties pass straight through to the inner box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// A number box with spin buttons and a Clear button. Cleared (IsEmpty) the box is blank; Value
    /// keeps the last number. When CanClear, Clear or blanking the box empties it; a number typed,
    /// spun or set fills it again.
    /// </summary>
    public class NumberSelect : UserControl, ISupportInitialize
    {
        /// <summary>
        /// A NumericUpDown that can show blank. It takes typed text itself (Commit), so that it works
        /// the same on every runtime: a number is kept within Minimum and Maximum, blank empties it
        /// when CanBeEmpty, anything else is dropped.
        /// </summary>
        private class NumberBox : NumericUpDown
        {
            /// <summary>
            /// Empty is set false by any Value change, by SetValue and by the spin buttons. It is
            /// set true only by SetEmpty or by committing blank text when CanBeEmpty is on.
            /// </summary>
            public bool Empty;
            public bool CanBeEmpty;
            /// <summary>
            /// m_Typed marks text entered by the user and not yet parsed. m_Writing marks text this
            /// class writes itself, so that its own writes do not count as typing.
            /// </summary>
            private bool m_Typed;
            private bool m_Writing;

            public void SetEmpty(bool NewEmpty)
            {
                m_Typed = false;
                Empty = NewEmpty;
                UpdateEditText();
            }

            public void SetValue(decimal NewValue)
            {
                m_Typed = false;
                Empty = false;
                Value = NewValue;
                UpdateEditText();
            }

            /// <summary>
            /// Commit does nothing when the text is untouched since it was last written, so reading
            /// Value does not re-parse and rewrite the text each time.
            /// </summary>
            public void Commit()
            {
                if (m_Typed)
                {
                    ValidateEditText();
                }
            }

            protected override void OnTextChanged(EventArgs e)
            {
                // Any text change outside UpdateEditText's own writes counts as typed, including
                // one made through the Text property from code.
                m_Typed = !m_Writing;
                base.OnTextChanged(e);
            }

            protected override void ValidateEditText()
            {
                m_Typed = false;
                // Clearing UserEdit tells the base class that the text no longer holds an unparsed
                // user edit.
                UserEdit = false;
                decimal Typed;
                // Take Minimum 0 and Maximum 100. Blank text with CanBeEmpty empties the box, and
                // "150" sets Value to 100. Text such as "abc", or blank text without CanBeEmpty,
                // matches neither branch, so the rewrite below puts the last number back.
                if (CanBeEmpty && Text.Trim() == "")
                {
                    Empty = true;
                }
                else if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out Typed))
                {
                    Empty = false;
                    Value = Math.Max(Minimum, Math.Min(Maximum, Typed));
                }
                UpdateEditText();
            }

            /// <summary>
            /// Typed text is taken first, so it is never overwritten unread.
            /// </summary>
            protected override void UpdateEditText()
            {
                // Typed text is parsed before anything is written over it. ValidateEditText clears
                // m_Typed before calling back here, so this re-entry happens at most once.
                if (m_Typed)
                {
                    ValidateEditText();
                    return;
                }
                m_Writing = true;
                if (Empty)
                {
                    Text = "";
                }
                else
                {
                    base.UpdateEditText();
                }
                m_Writing = false;
            }

            protected override void OnValueChanged(EventArgs e)
            {
                // A new Value is always shown as a number, even if the box was blank.
                Empty = false;
                base.OnValueChanged(e);
            }

            public override void UpButton()
            {
                // Typed text is committed first so the step starts from what the user sees; typed
                // 7 with Increment 1 steps to 8. Empty is then cleared so that spinning a blank
                // box shows a number.
                Commit();
                Empty = false;
                base.UpButton();
                // The text is rewritten after the step so that it matches Value and Empty.
                UpdateEditText();
            }

            public override void DownButton()
            {
                Commit();
                Empty = false;
                base.DownButton();
                UpdateEditText();
            }
        }

        private readonly NumberBox m_oBox = new NumberBox { Location = new Point(0, 0) };
        private readonly Button m_oClearButton = new Button { Text = "Clear", AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private int m_ButtonWidth = 20;

        public NumberSelect()
        {
            m_oClearButton.Click += ClearButton_Click;
            GALRARIX.Common.CommonFunctions.PutEditBoxFirst(m_oBox);
            Controls.Add(m_oBox);
            Controls.Add(m_oClearButton);
            ArrangeControls();
        }

        public decimal Value
        {
            get
            {
                // Typed text is committed first, so a number typed but not yet confirmed is
                // returned instead of the previous one.
                m_oBox.Commit();
                return m_oBox.Value;
            }
            set { m_oBox.SetValue(value); }
        }

        public bool IsEmpty
        {
            get
            {
                m_oBox.Commit();
                return m_oBox.Empty;
            }
            set { m_oBox.SetEmpty(value); }
        }

        /// <summary>
        /// The number as shown, "" when empty. Setting "" (or null) empties the box.
        /// </summary>
        public string ValueString
        {
            // IsEmpty commits any typed text before the box's text is read, so the result is
            // either "" or the parsed, clamped number.
            get { return IsEmpty ? "" : m_oBox.Text; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    IsEmpty = true;
                }
                else
                {
                    // decimal.Parse reads the text in the current culture, and the Value setter
                    // goes through SetValue, so the box stops being empty.
                    Value = decimal.Parse(value);
                }
            }
        }

        public bool CanClear
        {
            get { return m_oBox.CanBeEmpty; }
            set { m_oBox.CanBeEmpty = value; }
        }

        public bool ShowClearButton
        {
            get { return m_oClearButton.Visible; }
            set { m_oClearButton.Visible = value; }
        }

        public decimal Minimum
        {
            get { return m_oBox.Minimum; }
            set { m_oBox.Minimum = value; }
        }

        public decimal Maximum
        {
            get { return m_oBox.Maximum; }
            set { m_oBox.Maximum = value; }
        }

        public decimal Increment
        {
            get { return m_oBox.Increment; }
            set { m_oBox.Increment = value; }
        }

        public int DecimalPlaces
        {
            get { return m_oBox.DecimalPlaces; }
            set { m_oBox.DecimalPlaces = value; }
        }

        public bool InterceptArrowKeys
        {
            get { return m_oBox.InterceptArrowKeys; }
            set { m_oBox.InterceptArrowKeys = value; }
        }

        public bool ReadOnly
        {
            get { return m_oBox.ReadOnly; }
            set
            {
                m_oBox.ReadOnly = value;
                // Read-only also disables Clear, so the button cannot empty the box either.
                m_oClearButton.Enabled = !value;
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return m_oBox.TextAlign; }
            set { m_oBox.TextAlign = value; }
        }

        public Font BoxFont
        {
            get { return m_oBox.Font; }
            set
            {
                m_oBox.Font = value;
                ArrangeControls();
            }
        }

        /// <summary>
        /// The width of the box's text, without its spin buttons.
        /// </summary>
        public int BoxWidth
        {
            get { return m_oBox.Width - SystemInformation.VerticalScrollBarWidth; }
            set
            {
                // The spin buttons take one vertical scroll bar's width, which this setter adds
                // and the getter takes off again. With a 17-pixel scroll bar, BoxWidth 60 makes
                // the box 77 wide.
                m_oBox.Width = value + SystemInformation.VerticalScrollBarWidth;
                ArrangeControls();
            }
        }

        /// <summary>
        /// The Clear button's width, or its least width when ButtonWidthAutoSize fits it to its text.
        /// </summary>
        public int ButtonWidth
        {
            get { return m_ButtonWidth; }
            set
            {
                m_ButtonWidth = value;
                ArrangeControls();
            }
        }

        public bool ButtonWidthAutoSize
        {
            get { return m_oClearButton.AutoSize; }
            set
            {
                m_oClearButton.AutoSize = value;
                ArrangeControls();
            }
        }

        internal int BoxHeight
        {
            get { return m_oBox.Height; }
        }

        public void BeginInit()
        {
            // Forwards the designer's initialization bracket so the inner NumericUpDown applies
            // its own initialization handling to Minimum, Maximum and Value set in between.
            m_oBox.BeginInit();
        }

        public void EndInit()
        {
            m_oBox.EndInit();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Without CanClear the button does nothing, so a box that must hold a number is never
            // blanked this way.
            if (CanClear)
            {
                IsEmpty = true;
            }
        }

        private void ArrangeControls()
        {
            // The minimum size keeps an auto-sized button at least ButtonWidth wide and as tall as
            // the box, so it only grows to fit its text.
            m_oClearButton.MinimumSize = new Size(m_ButtonWidth, m_oBox.Height);
            m_oClearButton.SetBounds(m_oBox.Right + 2, 0, m_ButtonWidth, m_oBox.Height);
        }
    }
}
