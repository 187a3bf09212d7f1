/*
 * Checks the Clock timekeeper and the text made from its time. A running clock moves only when
 * Tick is called, by the real time since the previous update. On reaching its target (zero when
 * counting down, CountUpToTime when counting up) it stops and raises CountToTimeReached once. That
 * event carries the new time, the direction and whether the clock was running. The last test pins
 * the formatter's output and shows that ClockFormatted follows both the clock and a swapped
 * formatter.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using GALRARIX.TimeComponents;
using GALRARIX.Timing;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Components
{
    public class ClockTests
    {
        /// <summary>
        /// Subscribes before the clock changes and returns the list the handler fills, one "time
        /// direction wasRunning" string per event, so a test can compare the exact sequence of
        /// events.
        /// </summary>
        private static List<string> RecordReached(Clock TheClock)
        {
            var Reached = new List<string>();
            TheClock.CountToTimeReached += (source, NewTime, TheClockDirection, WasRunning) => Reached.Add(NewTime + " " + TheClockDirection + " " + WasRunning);
            return Reached;
        }

        [Fact]
        public void RunningClockCountingDownMovesByRealTimeAndStopsAtZero()
        {
            var TheClock = new Clock();
            List<string> Reached = RecordReached(TheClock);
            // Setting a stopped clock to 10 s raises no event, since 10 s is not the target.
            TheClock.CurrentTime = TimeSpan.FromSeconds(10);
            TheClock.Running = true;
            Thread.Sleep(100);
            TheClock.Tick();
            // After 100 ms of sleep the clock reads about 9.9 s. The wide lower bound allows for a
            // slow or busy machine.
            Assert.InRange(TheClock.CurrentTime, TimeSpan.FromSeconds(8), TimeSpan.FromSeconds(9.9));

            // Only 50 ms remain but about 100 ms pass before the tick, so the clock would
            // overshoot; the asserts below show it stops at zero instead of going negative.
            TheClock.CurrentTime = TimeSpan.FromMilliseconds(50);
            Thread.Sleep(100);
            TheClock.Tick();

            Assert.Equal(TimeSpan.Zero, TheClock.CurrentTime);
            Assert.False(TheClock.Running);
            Assert.Equal(new[] { "00:00:00 Down True" }, Reached);
            // At its target the clock cannot run.
            Assert.False(TheClock.CanChangeRunning);
            TheClock.Running = true;
            Assert.False(TheClock.Running);
        }

        [Fact]
        public void ClockSetOntoItsTargetWhileStoppedReportsNotRunning()
        {
            var TheClock = new Clock();
            TheClock.CurrentTime = TimeSpan.FromSeconds(30);
            List<string> Reached = RecordReached(TheClock);

            // Reaching the target by assignment also raises the event, with WasRunning false.
            TheClock.CurrentTime = TimeSpan.Zero;

            Assert.Equal(new[] { "00:00:00 Down False" }, Reached);
        }

        [Fact]
        public void ClockCountingUpStopsAtCountUpToTime()
        {
            var TheClock = new Clock();
            TheClock.CountDirection = TimeKeeper.CountDirectionEnum.Up;
            // Counting up from the default of zero, the clock's target is 50 ms.
            TheClock.CountUpToTime = TimeSpan.FromMilliseconds(50);
            List<string> Reached = RecordReached(TheClock);
            TheClock.Running = true;
            Thread.Sleep(100);
            TheClock.Tick();

            Assert.Equal(TimeSpan.FromMilliseconds(50), TheClock.CurrentTime);
            Assert.False(TheClock.Running);
            // TimeSpan text prints fractional seconds with seven digits, so the 50 ms target
            // appears as 00:00:00.0500000.
            Assert.Equal(new[] { "00:00:00.0500000 Up True" }, Reached);
        }

        [Fact]
        public void TimeTextShowsMinutesAndSecondsThenTenthsBelowAMinute()
        {
            // With 1 as the second argument, times under a minute show seconds and one decimal,
            // cut rather than rounded: 59.99 s gives 59.9 and 5.25 s gives 05.2. With 0 they stay
            // as minutes and seconds, so 45.7 s gives 0:45.
            var Down = new TimeFormatterMinutesSecondsDecimals(2, 1);
            Assert.Equal("8:00", Down.FormatTime(TimeSpan.FromMinutes(8)));
            Assert.Equal("1:00", Down.FormatTime(TimeSpan.FromSeconds(60)));
            Assert.Equal("59.9", Down.FormatTime(TimeSpan.FromMilliseconds(59990)));
            Assert.Equal("05.2", Down.FormatTime(TimeSpan.FromMilliseconds(5250)));
            Assert.Equal("0:45", new TimeFormatterMinutesSecondsDecimals(2, 0).FormatTime(TimeSpan.FromSeconds(45.7)));

            // The clock's text follows the clock and the formatter.
            var TheClock = new Clock();
            // The formatted text is read after each change without any further call, so it follows
            // the clock and the Formatter property by itself.
            var Formatted = new ClockFormatted(TheClock.AsReadOnly(), new TimeFormatterMinutesSecondsDecimals(2, 0));
            TheClock.CurrentTime = TimeSpan.FromSeconds(42.5);
            Assert.Equal("0:42", Formatted.AsReadOnly().Data);
            Formatted.Formatter = Down;
            Assert.Equal("42.5", Formatted.AsReadOnly().Data);
        }
    }
}
