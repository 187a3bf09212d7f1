/*
 * Drives the option-editing controls through their own child controls, as a user would, and checks
 * the values and events that result. KeySelect takes one key only after a click, TimeSelect and
 * TimeSelect2 commit typed or set times within their limits, MediaSelect lets a MediaChanging
 * handler cancel a change, and NumberSelect can be cleared to empty.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALRARIX.Options;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Options
{
    public class OptionControlTests
    {
        /// <summary>
        /// Raises a control's own protected OnXxx, as a click or key press from the user would.
        /// </summary>
        private static void Raise(Control Target, string Method, EventArgs e)
        {
            // The lookup is on Control, so only OnXxx methods declared there can be raised. Invoke
            // still dispatches virtually, so a subclass's override such as Button's OnClick is the
            // one that runs.
            typeof(Control).GetMethod(Method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Target, new object[] { e });
        }

        [Fact]
        public void KeySelectTakesOnlyAKeyPressedWhileActive()
        {
            KeySelect Select = new KeySelect();
            TextBox Box = Select.Controls.OfType<TextBox>().Single();

            // Before the box is clicked, a key press is ignored and KeyCode stays None.
            Raise(Box, "OnKeyDown", new KeyEventArgs(Keys.F5));
            Assert.Equal(Keys.None, Select.KeyCode);

            Raise(Box, "OnClick", EventArgs.Empty);
            Raise(Box, "OnKeyDown", new KeyEventArgs(Keys.F5));
            Assert.Equal(Keys.F5, Select.KeyCode);

            // Once the first key is taken, later keys are ignored, so F5 stays.
            Raise(Box, "OnKeyDown", new KeyEventArgs(Keys.F6));
            Assert.Equal(Keys.F5, Select.KeyCode);
        }

        [Fact]
        public void TimeSelectTakesTypedTimeAndRefusesMinutesOverMaximum()
        {
            TimeSelect Select = new TimeSelect { MaxHours = 0, MaxMinutes = 99, MaxSeconds = 59 };
            TimeSelect Sender = null;
            TimeSpan? Raised = null;
            // The handler records both the sender passed by ref and the new time, so the test can
            // show the event fired with this control.
            Select.TimeChanged += (ref TimeSelect s, TimeSpan NewTime) => { Sender = s; Raised = NewTime; };
            TextBox[] Boxes = Select.Controls.OfType<TextBox>().ToArray();

            // By the expected 12:30, Boxes[1] holds minutes and Boxes[2] seconds. ValidateChildren
            // is what commits the typed text.
            Boxes[1].Text = "12";
            Boxes[2].Text = "30";
            Select.ValidateChildren();
            Assert.Same(Select, Sender);
            Assert.Equal(new TimeSpan(0, 12, 30), Raised);
            Assert.Equal(new TimeSpan(0, 12, 30), Select.Time);

            Raised = null;
            // 100 minutes is over MaxMinutes of 99. The change is refused, no event is raised, the
            // time stays 12:30 and the box text goes back to "12".
            Boxes[1].Text = "100";
            Select.ValidateChildren();
            Assert.Null(Raised);
            Assert.Equal(new TimeSpan(0, 12, 30), Select.Time);
            Assert.Equal("12", Boxes[1].Text);
        }

        [Fact]
        public void MediaSelectKeepsItsMediaWhenMediaChangingCancels()
        {
            MediaSelect Select = new MediaSelect { Media = "old.avi" };
            bool Refuse = true;
            string MediaSeen = null;
            string NewSeen = null;
            Select.MediaChanging += (ref MediaSelect s, string NewMedia, ref bool Cancel) =>
            {
                MediaSeen = s.Media;
                NewSeen = NewMedia;
                Cancel = Refuse;
            };
            Button Clear = Select.Controls.OfType<Button>().Single(b => b.Text == "Clear");

            // Clear proposes "" as the new media. While the handler runs, s.Media still shows the
            // old value, and Cancel set to true keeps it.
            Raise(Clear, "OnClick", EventArgs.Empty);
            Assert.Equal("old.avi", MediaSeen);
            Assert.Equal("", NewSeen);
            Assert.Equal("old.avi", Select.Media);

            Refuse = false;
            Raise(Clear, "OnClick", EventArgs.Empty);
            Assert.Equal("", Select.Media);
        }

        [Fact]
        public void NumberSelectClearedIsEmptyAndTypedReportsTheNumber()
        {
            NumberSelect Select = new NumberSelect { CanClear = true, Maximum = 199, Value = 5 };
            NumericUpDown Box = Select.Controls.OfType<NumericUpDown>().Single();

            // With CanClear set, the control's only button is the clear button. Clearing empties
            // the box rather than setting it to zero.
            Raise(Select.Controls.OfType<Button>().Single(), "OnClick", EventArgs.Empty);
            Assert.True(Select.IsEmpty);
            Assert.Equal("", Select.ValueString);
            Assert.Equal("", Box.Text);

            // Text typed into the NumericUpDown updates Value and IsEmpty at once, without a
            // validation step.
            Box.Text = "7";
            Assert.False(Select.IsEmpty);
            Assert.Equal(7m, Select.Value);
            Assert.Equal("7", Select.ValueString);
        }

        [Fact]
        public void TimeSelect2KeepsWithinItsMinimumAndMaximum()
        {
            TimeSelect2 Select = new TimeSelect2 { MaxHours = 0, MaxMinutes = 99, MaxSeconds = 59.9m, MinMinutes = 1, SecondsDecimals = 1 };

            // Two hours is clamped to the maximum of 0 h 99 min 59.9 s, which is 99 minutes and
            // 900 milliseconds past 59 seconds.
            Select.Time = TimeSpan.FromHours(2);
            Assert.Equal(new TimeSpan(0, 0, 99, 59, 900), Select.Time);

            // 30 seconds is below MinMinutes, so it is raised to 1:00.
            Select.Time = TimeSpan.FromSeconds(30);
            Assert.Equal(TimeSpan.FromMinutes(1), Select.Time);

            NumberSelect Minutes = Select.Controls.OfType<NumberSelect>().ElementAt(1);
            // The second NumberSelect is the minutes field. With seconds at 0 from the previous
            // 1:00, typing 120 is clamped to 99 minutes, giving 99:00.
            Minutes.Controls.OfType<NumericUpDown>().Single().Text = "120";
            Assert.Equal(TimeSpan.FromMinutes(99), Select.Time);
        }
    }
}
