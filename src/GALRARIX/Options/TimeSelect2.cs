/*
 * Splits Time across three NumberSelect boxes and keeps no time field of its own: the boxes'
 * values are the state. Reading Time sums the boxes; writing it clamps the total and splits it
 * back with SetWithin. The Min, Max and decimal properties pass straight through to the boxes.
 * MaxHours also re-runs ArrangeControls, because the hours box's Maximum decides whether that box
 * shows. BeginInit and EndInit are forwarded to each box, and the Clear button blanks the boxes
 * only while CanClear is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label, hours, minutes and seconds boxes with spin buttons, and a Clear button. Each box keeps
    /// within its Min and Max value; the hours box shows only when MaxHours is above 0, and without
    /// it the minutes box holds all the minutes. Cleared (IsEmpty) the boxes are blank.
    /// </summary>
    public class TimeSelect2 : UserControl, ISupportInitialize
    {
        private readonly Label m_oLabel = new Label { TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly NumberSelect m_oHoursBox = new NumberSelect { ShowClearButton = false };
        private readonly NumberSelect m_oMinutesBox = new NumberSelect { ShowClearButton = false, Maximum = 59 };
        private readonly NumberSelect m_oSecondsBox = new NumberSelect { ShowClearButton = false, Maximum = 59 };
        private readonly Label m_oHoursSeparator = new Label { Text = ":", AutoSize = true };
        private readonly Label m_oMinutesSeparator = new Label { Text = ":", AutoSize = true };
        private readonly Button m_oClearButton = new Button { Text = "Clear", AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private long m_LabelWidth = 100;
        /// <summary>
        /// This width is applied both through SetBounds and as the button's MinimumSize width.
        /// </summary>
        private int m_ButtonWidth = 20;
        /// <summary>
        /// This flag gates only the Clear button; setting IsEmpty from code ignores it.
        /// </summary>
        private bool m_CanClear = true;

        public TimeSelect2()
        {
            m_oClearButton.Click += ClearButton_Click;
            Controls.AddRange(new Control[] { m_oLabel, m_oHoursBox, m_oHoursSeparator, m_oMinutesBox, m_oMinutesSeparator, m_oSecondsBox, m_oClearButton });
            ArrangeControls();
        }

        private NumberSelect[] Boxes
        {
            // A new array is built on each read, in the order hours, minutes, seconds.
            get { return new[] { m_oHoursBox, m_oMinutesBox, m_oSecondsBox }; }
        }

        private bool ShowsHours
        {
            // Because this reads the box's Maximum, setting MaxHours is what shows or hides the
            // hours box.
            get { return m_oHoursBox.Maximum > 0; }
        }

        /// <summary>
        /// Set: kept within the least and greatest time the boxes allow, seconds cut to
        /// SecondsDecimals, and the boxes filled.
        /// </summary>
        public TimeSpan Time
        {
            // The value is ((h × 60 + m) × 60 + s) seconds in ticks; for example, 1, 2 and 3.5
            // give 3723.5 s, which is 37,235,000,000 ticks. The cast to long drops any fraction of
            // a tick.
            get { return TimeSpan.FromTicks((long)(((m_oHoursBox.Value * 60 + m_oMinutesBox.Value) * 60 + m_oSecondsBox.Value) * TimeSpan.TicksPerSecond)); }
            set
            {
                // The bounds combine each box's own limits; for example, MaxHours 99 with 59 and
                // 59 gives a Greatest of 359,999 s, and MaxHours 0 gives 3,599 s.
                decimal Least = (m_oHoursBox.Minimum * 60 + m_oMinutesBox.Minimum) * 60 + m_oSecondsBox.Minimum;
                decimal Greatest = (m_oHoursBox.Maximum * 60 + m_oMinutesBox.Maximum) * 60 + m_oSecondsBox.Maximum;
                decimal Seconds = Math.Max(Least, Math.Min(Greatest, (decimal)value.Ticks / TimeSpan.TicksPerSecond));
                // With the hours box hidden, Hours is 0, so all the whole minutes go to the
                // minutes box.
                decimal Hours = ShowsHours ? Math.Floor(Seconds / 3600) : 0;
                decimal Minutes = Math.Floor((Seconds - Hours * 3600) / 60);
                // With 2 decimals, Factor is 100, so 3,723.456 s splits into 1, 2 and floor(345.6)
                // / 100 = 3.45.
                decimal Factor = (decimal)Math.Pow(10, SecondsDecimals);
                // Each part is also clamped to its own box, which can move a value the total clamp
                // allowed. With MinMinutes 10, 1:05:00 passes the total clamp, but its minutes are
                // raised to 10, so it reads back as 1:10:00.
                SetWithin(m_oHoursBox, Hours);
                SetWithin(m_oMinutesBox, Minutes);
                SetWithin(m_oSecondsBox, Math.Floor((Seconds - Hours * 3600 - Minutes * 60) * Factor) / Factor);
            }
        }

        /// <summary>
        /// True while any shown box is blank.
        /// </summary>
        public bool IsEmpty
        {
            // The hidden hours box is not counted when deciding whether the time is empty.
            get { return (ShowsHours && m_oHoursBox.IsEmpty) || m_oMinutesBox.IsEmpty || m_oSecondsBox.IsEmpty; }
            set
            {
                // This sets all three boxes, including the hidden hours box.
                foreach (NumberSelect Box in Boxes)
                {
                    Box.IsEmpty = value;
                }
            }
        }

        public bool CanClear
        {
            get { return m_CanClear; }
            set { m_CanClear = value; }
        }

        public bool ShowClearButton
        {
            get { return m_oClearButton.Visible; }
            set { m_oClearButton.Visible = value; }
        }

        public long MinHours
        {
            get { return (long)m_oHoursBox.Minimum; }
            set { m_oHoursBox.Minimum = value; }
        }

        public long MaxHours
        {
            get { return (long)m_oHoursBox.Maximum; }
            set
            {
                // The layout must follow, since visibility and every later X position depend on
                // whether hours are shown.
                m_oHoursBox.Maximum = value;
                ArrangeControls();
            }
        }

        public long MinMinutes
        {
            get { return (long)m_oMinutesBox.Minimum; }
            set { m_oMinutesBox.Minimum = value; }
        }

        public long MaxMinutes
        {
            get { return (long)m_oMinutesBox.Maximum; }
            set { m_oMinutesBox.Maximum = value; }
        }

        public decimal MinSeconds
        {
            get { return m_oSecondsBox.Minimum; }
            set { m_oSecondsBox.Minimum = value; }
        }

        public decimal MaxSeconds
        {
            get { return m_oSecondsBox.Maximum; }
            set { m_oSecondsBox.Maximum = value; }
        }

        public int SecondsDecimals
        {
            get { return m_oSecondsBox.DecimalPlaces; }
            set { m_oSecondsBox.DecimalPlaces = value; }
        }

        public string TimeLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
        }

        public Font LabelFont
        {
            get { return m_oLabel.Font; }
            set { m_oLabel.Font = value; }
        }

        public Font TimeFont
        {
            // The font is read from the minutes box; after the setter runs, every box shares it.
            get { return m_oMinutesBox.BoxFont; }
            set
            {
                foreach (NumberSelect Box in Boxes)
                {
                    Box.BoxFont = value;
                }
                m_oHoursSeparator.Font = value;
                m_oMinutesSeparator.Font = value;
                ArrangeControls();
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

        public long BoxWidthHours
        {
            get { return m_oHoursBox.BoxWidth; }
            set
            {
                m_oHoursBox.BoxWidth = (int)value;
                ArrangeControls();
            }
        }

        public long BoxWidthMinutes
        {
            get { return m_oMinutesBox.BoxWidth; }
            set
            {
                m_oMinutesBox.BoxWidth = (int)value;
                ArrangeControls();
            }
        }

        public long BoxWidthSeconds
        {
            get { return m_oSecondsBox.BoxWidth; }
            set
            {
                m_oSecondsBox.BoxWidth = (int)value;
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
                // Rearranging reapplies MinimumSize, so an auto-sized button can grow to fit its
                // text but not shrink below ButtonWidth or the row height.
                m_oClearButton.AutoSize = value;
                ArrangeControls();
            }
        }

        public void BeginInit()
        {
            foreach (NumberSelect Box in Boxes)
            {
                Box.BeginInit();
            }
        }

        public void EndInit()
        {
            foreach (NumberSelect Box in Boxes)
            {
                Box.EndInit();
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            if (m_CanClear)
            {
                IsEmpty = true;
            }
        }

        private static void SetWithin(NumberSelect Box, decimal Value)
        {
            // The value is kept within the box's range; for example, Minimum 0, Maximum 59 and
            // Value 75 give 59.
            Box.Value = Math.Max(Box.Minimum, Math.Min(Box.Maximum, Value));
        }

        private void ArrangeControls()
        {
            int X = (int)m_LabelWidth;
            // The minutes box's BoxHeight sets the height of the whole row, including the label
            // and the button.
            int Height = m_oMinutesBox.BoxHeight;
            m_oLabel.SetBounds(0, 0, X, Height);
            m_oHoursBox.Visible = ShowsHours;
            m_oHoursSeparator.Visible = ShowsHours;
            if (ShowsHours)
            {
                X = PlaceBox(m_oHoursBox, m_oHoursSeparator, X, Height);
            }
            X = PlaceBox(m_oMinutesBox, m_oMinutesSeparator, X, Height);
            X = PlaceBox(m_oSecondsBox, null, X, Height);
            // MinimumSize is set before SetBounds, so auto-sizing cannot make the button narrower
            // than ButtonWidth or shorter than the row.
            m_oClearButton.MinimumSize = new Size(m_ButtonWidth, Height);
            // The button sits 2 pixels after the seconds box.
            m_oClearButton.SetBounds(X + 2, 0, m_ButtonWidth, Height);
        }

        /// <summary>
        /// Places a box and the separator after it from X; returns where the next part starts.
        /// </summary>
        private static int PlaceBox(NumberSelect Box, Label Separator, int X, int Height)
        {
            // The box is BoxWidth plus the system's vertical scroll bar width; for example, 40 +
            // 17 = 57 pixels where that width is 17.
            Box.SetBounds(X, 0, Box.BoxWidth + SystemInformation.VerticalScrollBarWidth, Height);
            if (Separator == null)
            {
                // Only the seconds box passes no separator; its right edge is where the Clear
                // button goes.
                return Box.Right;
            }
            Separator.Location = new Point(Box.Right, 0);
            return Separator.Right;
        }
    }
}
