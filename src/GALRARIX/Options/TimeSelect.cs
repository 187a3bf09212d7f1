/*
 * Builds a time entry from text boxes showing Time as hours, minutes and seconds. ShowTime writes
 * Time into the boxes and records their joined text in m_ShownText. On validation, Box_Validating
 * compares the boxes with that record, parses them, and then either sets Time or writes the old
 * Time back. Setting Time raises TimeChanged only when the value differs, but always reshows the
 * boxes. The MaxHours and SecondsDecimals setters reshow the time because they change how it is
 * split or formatted, and the layout setters call ArrangeControls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label and hours, minutes and seconds boxes. The hours box shows only when MaxHours is above
    /// 0; without it the minutes box holds all the minutes. A box's entry is taken when the box is
    /// validated (on leaving it): a number within 0 and the box's maximum becomes part of Time; any
    /// other entry is refused and the box shows Time again.
    /// </summary>
    public class TimeSelect : UserControl
    {
        public delegate void TimeChangedEventHandler(ref TimeSelect sender, TimeSpan NewTime);

        /// <summary>
        /// Raised when Time changes, from the boxes or from code.
        /// </summary>
        public event TimeChangedEventHandler TimeChanged;

        private readonly Label m_oLabel = new Label { TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly TextBox m_oHoursBox = new TextBox { TextAlign = HorizontalAlignment.Right };
        private readonly TextBox m_oMinutesBox = new TextBox { TextAlign = HorizontalAlignment.Right };
        private readonly TextBox m_oSecondsBox = new TextBox { TextAlign = HorizontalAlignment.Right };
        private readonly Label m_oHoursSeparator = new Label { Text = ":", AutoSize = true };
        private readonly Label m_oMinutesSeparator = new Label { Text = ":", AutoSize = true };
        /// <summary>
        /// Time starts at zero, so the boxes first show 0, 0 and 00.
        /// </summary>
        private TimeSpan m_Time = TimeSpan.Zero;
        private long m_LabelWidth = 100;
        private long m_BoxWidthHours = 40;
        private long m_BoxWidthMinutes = 40;
        private long m_BoxWidthSeconds = 40;
        /// <summary>
        /// MaxHours also decides whether the hours box is shown at all; 0 or less hides it.
        /// </summary>
        private long m_MaxHours = 99;
        /// <summary>
        /// MaxMinutes and MaxSeconds bound only typed entries. ShowTime writes any count, so with
        /// the hours box hidden, two hours show as 120 minutes.
        /// </summary>
        private long m_MaxMinutes = 59;
        private decimal m_MaxSeconds = 59;
        private int m_SecondsDecimals;
        /// <summary>
        /// The boxes' joined text as last written by ShowTime; Box_Validating uses it to tell
        /// untouched boxes from edited ones.
        /// </summary>
        private string m_ShownText;

        public TimeSelect()
        {
            foreach (TextBox Box in new[] { m_oHoursBox, m_oMinutesBox, m_oSecondsBox })
            {
                Box.Validating += Box_Validating;
            }
            Controls.AddRange(new Control[] { m_oLabel, m_oHoursBox, m_oHoursSeparator, m_oMinutesBox, m_oMinutesSeparator, m_oSecondsBox });
            // Filling the boxes here also sets m_ShownText before any validation can compare
            // against it.
            ShowTime();
            ArrangeControls();
        }

        public TimeSpan Time
        {
            get { return m_Time; }
            set
            {
                // Even when the value is unchanged, ShowTime still runs, so an accepted entry is
                // rewritten in the standard form; for example, typed seconds "5" become "05".
                if (value != m_Time)
                {
                    m_Time = value;
                    // The handler gets a reference to this local copy, so reassigning the sender
                    // inside a handler does not affect the control.
                    TimeSelect Me = this;
                    TimeChanged?.Invoke(ref Me, value);
                }
                ShowTime();
            }
        }

        public string TimeLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
        }

        public Font LabelFont
        {
            get { return m_oLabel.Font; }
            set
            {
                m_oLabel.Font = value;
                ArrangeControls();
            }
        }

        public Font TimeFont
        {
            get { return m_oMinutesBox.Font; }
            set
            {
                // The separators take the font too, so the colons match the digits.
                // ArrangeControls then reads the minutes box's Height again.
                foreach (Control Part in new Control[] { m_oHoursBox, m_oMinutesBox, m_oSecondsBox, m_oHoursSeparator, m_oMinutesSeparator })
                {
                    Part.Font = value;
                }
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
            get { return m_BoxWidthHours; }
            set
            {
                m_BoxWidthHours = value;
                ArrangeControls();
            }
        }

        public long BoxWidthMinutes
        {
            get { return m_BoxWidthMinutes; }
            set
            {
                m_BoxWidthMinutes = value;
                ArrangeControls();
            }
        }

        public long BoxWidthSeconds
        {
            get { return m_BoxWidthSeconds; }
            set
            {
                m_BoxWidthSeconds = value;
                ArrangeControls();
            }
        }

        public long MaxHours
        {
            get { return m_MaxHours; }
            set
            {
                m_MaxHours = value;
                // ShowTime must run again because hiding or showing hours changes the split; for
                // example, 1:30:00 shows as 90 minutes without the hours box.
                ShowTime();
                ArrangeControls();
            }
        }

        public long MaxMinutes
        {
            get { return m_MaxMinutes; }
            // No reshow happens here; the new maximum only affects later entries.
            set { m_MaxMinutes = value; }
        }

        public decimal MaxSeconds
        {
            get { return m_MaxSeconds; }
            set { m_MaxSeconds = value; }
        }

        public int SecondsDecimals
        {
            get { return m_SecondsDecimals; }
            set
            {
                m_SecondsDecimals = value;
                // Reshowing rewrites the seconds box with the new number of decimals.
                ShowTime();
            }
        }

        private bool ShowsHours
        {
            get { return m_MaxHours > 0; }
        }

        /// <summary>
        /// Takes the three boxes together, so a refused box cancels the whole entry. Boxes left as
        /// shown change nothing.
        /// </summary>
        private void Box_Validating(object sender, CancelEventArgs e)
        {
            // Leaving any box triggers validation, so moving between boxes without typing finds
            // the same joined text, such as "1:2:03", and returns at once.
            if (BoxTexts() == m_ShownText)
            {
                return;
            }
            // Hours stays 0 when the hours box is hidden, because the short-circuit skips
            // ReadWhole for it.
            long Hours = 0;
            long Minutes;
            decimal Seconds;
            // Seconds accept a decimal point, a sign and group separators in the current culture.
            // Negative values are refused, and so are values with more decimals than
            // SecondsDecimals: with 1 decimal, "12.5" passes but "12.55" rounds to a different
            // value and fails.
            if ((!ShowsHours || ReadWhole(m_oHoursBox, m_MaxHours, out Hours))
                && ReadWhole(m_oMinutesBox, m_MaxMinutes, out Minutes)
                && decimal.TryParse(m_oSecondsBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out Seconds)
                && Seconds >= 0 && Seconds <= m_MaxSeconds && decimal.Round(Seconds, m_SecondsDecimals) == Seconds)
            {
                // The whole units are counted in ticks first and the seconds added after. For
                // example, 1, 2 and 3.5 give 3720 × 10,000,000 + 35,000,000 ticks, which is
                // 1:02:03.5.
                Time = new TimeSpan((Hours * 3600 + Minutes * 60) * TimeSpan.TicksPerSecond + (long)(Seconds * TimeSpan.TicksPerSecond));
            }
            else
            {
                // The boxes are rewritten from the unchanged Time. e.Cancel is left false, so
                // focus still moves on.
                ShowTime();
            }
        }

        private static bool ReadWhole(TextBox Box, long Maximum, out long Value)
        {
            // NumberStyles.None allows digits only, with no sign, spaces or separators; so "-1" is
            // refused and 0 is the effective minimum.
            return long.TryParse(Box.Text, NumberStyles.None, CultureInfo.CurrentCulture, out Value) && Value <= Maximum;
        }

        /// <summary>
        /// Seconds are cut, not rounded, to SecondsDecimals, as a clock shows them.
        /// </summary>
        private void ShowTime()
        {
            // For Time 1:02:03.456 with hours shown: WholeMinutes is 62, Hours is 1 and minutes is
            // 2. Seconds floor to 3, shown as "03", or to 3.45, shown as "03.45", with 2 decimals.
            long WholeMinutes = m_Time.Ticks / TimeSpan.TicksPerMinute;
            long Hours = ShowsHours ? WholeMinutes / 60 : 0;
            decimal Factor = (decimal)Math.Pow(10, m_SecondsDecimals);
            // The tick remainder within the minute keeps seconds below 60. Scaling by Factor
            // before Floor cuts the seconds at SecondsDecimals places.
            decimal Seconds = Math.Floor((decimal)(m_Time.Ticks % TimeSpan.TicksPerMinute) * Factor / TimeSpan.TicksPerSecond) / Factor;
            m_oHoursBox.Text = Hours.ToString(CultureInfo.CurrentCulture);
            m_oMinutesBox.Text = (WholeMinutes - Hours * 60).ToString(CultureInfo.CurrentCulture);
            // The "00" integer part pads seconds to two digits, and the decimal part gets exactly
            // SecondsDecimals zeros.
            m_oSecondsBox.Text = Seconds.ToString(m_SecondsDecimals > 0 ? "00." + new string('0', m_SecondsDecimals) : "00", CultureInfo.CurrentCulture);
            m_ShownText = BoxTexts();
        }

        private string BoxTexts()
        {
            return m_oHoursBox.Text + ":" + m_oMinutesBox.Text + ":" + m_oSecondsBox.Text;
        }

        private void ArrangeControls()
        {
            int X = (int)m_LabelWidth;
            // Every part takes the minutes box's height, which is valid whether or not the hours
            // box is shown.
            int Height = m_oMinutesBox.Height;
            m_oLabel.SetBounds(0, 0, X, Height);
            m_oHoursBox.Visible = ShowsHours;
            m_oHoursSeparator.Visible = ShowsHours;
            if (ShowsHours)
            {
                m_oHoursBox.SetBounds(X, 0, (int)m_BoxWidthHours, Height);
                m_oHoursSeparator.Location = new Point(m_oHoursBox.Right, 0);
                // The separator is AutoSize, so its Right edge depends on the width of ":" in its
                // current font.
                X = m_oHoursSeparator.Right;
            }
            m_oMinutesBox.SetBounds(X, 0, (int)m_BoxWidthMinutes, Height);
            m_oMinutesSeparator.Location = new Point(m_oMinutesBox.Right, 0);
            m_oSecondsBox.SetBounds(m_oMinutesSeparator.Right, 0, (int)m_BoxWidthSeconds, Height);
        }
    }
}
