/*
 * Checks the handlers that tie display controls and keys to scoreboard data. Number and time
 * handlers show the formatted source in an LED and turn key presses on it into calls on an
 * external controller; without a controller they ignore keys. The possession handler shows each
 * change of its source through UpdateDisplay, while a toggle only raises ValueChanged. KeyDebounce
 * and the file option applier are checked for how often they fire.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.LED;
using GALRARIX.NumberComponents;
using GALRARIX.OptionsModular;
using GALRARIX.OptionsModularUI;
using GALRARIX.PossessionComponents;
using GALRARIX.TimeComponents;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Display
{
    public class HandlerTests
    {
        // LEDs that get keys and lose focus as a form would make them.
        private class KeyedLEDNumber : LEDNumber
        {
            /// <summary>
            /// Calls the protected OnKeyDown directly, one key at a time, so the handler sees the
            /// keys without a focused form.
            /// </summary>
            public void Press(params Keys[] TheKeys)
            {
                foreach (Keys ThisKey in TheKeys)
                {
                    OnKeyDown(new KeyEventArgs(ThisKey));
                }
            }

            /// <summary>
            /// Raises Leave as a form would when focus moves away.
            /// </summary>
            public void LoseFocus()
            {
                OnLeave(EventArgs.Empty);
            }
        }

        private class KeyedLEDTime : LEDTime
        {
            public void Press(params Keys[] TheKeys)
            {
                foreach (Keys ThisKey in TheKeys)
                {
                    OnKeyDown(new KeyEventArgs(ThisKey));
                }
            }
        }

        [Fact]
        public void KeysOnANumberLEDGoToTheController()
        {
            var Score = new NumberContainer(7, 0, 199);
            var Handler = new NumberHandler(true, false);
            // Declared as LEDNumber because AddLEDNumber takes a ref of that type; Keyed is the
            // same object, used for pressing keys.
            LEDNumber TheLED = new KeyedLEDNumber { MaxValue = 199 };
            var Keyed = (KeyedLEDNumber)TheLED;
            Handler.Source = new NumberFormatted(Score, null);
            Handler.Controller = Score.GetExternalController();
            // Backspace is made the key that clears the number.
            Handler.ClearKey = Keys.Back;
            Handler.AddLEDNumber(ref TheLED);
            // Adding the LED shows the source's current text at once.
            Assert.Equal("7", TheLED.Text);

            // Digits extend the number as typed: 1 then 2 gives 12.
            Keyed.Press(Keys.D1, Keys.D2);
            Assert.Equal(12, Score.Value);
            Assert.Equal("12", TheLED.Text);
            // A digit that would go past MaxValue starts the entry again.
            Keyed.Press(Keys.D3, Keys.D4);
            // Worked through: 3 turns 12 into 123, still within 199, and 4 would make 1234, so the
            // entry starts again at 4.
            Assert.Equal(4, Score.Value);
            // Losing focus ends the entry.
            Keyed.LoseFocus();
            // After the entry ends, a new digit replaces the value instead of turning 4 into 45.
            Keyed.Press(Keys.NumPad5);
            Assert.Equal(5, Score.Value);
            // Up and Subtract step by one: 5 up to 6, then back down to 5.
            Keyed.Press(Keys.Up);
            Assert.Equal(6, Score.Value);
            Keyed.Press(Keys.Subtract);
            Assert.Equal(5, Score.Value);
            // The clear key empties the number, and the LED then shows empty text.
            Keyed.Press(Keys.Back);
            Assert.True(Score.IsEmpty);
            Assert.Equal("", TheLED.Text);

            // Without a controller the LED is read-only.
            Handler.Controller = null;
            Keyed.Press(Keys.D9, Keys.Up);
            Assert.True(Score.IsEmpty);
            Handler.Dispose();
            // Disposing twice must not throw.
            Handler.Dispose();
        }

        [Fact]
        public void DigitsOnATimeLEDSetTheClock()
        {
            var GameClock = new Clock();
            // With multi-digit entry, digits fill the time from the right: 1, 2, 3 read as 1:23,
            // and a fourth digit as 12:34. Arrow keys step by the Minutes unit, so Down takes
            // 12:34 to 11:34.
            var Handler = new TimeHandler(TimeHandler.TimeModeEnum.MinutesSeconds, TimeHandler.TimeChangeUnitEnum.Minutes, TimeHandler.TimeChangeEntryModeEnum.MultiDigit);
            LEDTime TheLED = new KeyedLEDTime();
            Handler.Source = new ClockFormatted(GameClock, new TimeFormatterMinutesSecondsDecimals(2, 0));
            Handler.Controller = GameClock.GetExternalController();
            Handler.AddLEDTime(ref TheLED);
            Assert.Equal("0:00", TheLED.Text);

            ((KeyedLEDTime)TheLED).Press(Keys.D1, Keys.D2, Keys.D3);
            Assert.Equal(new TimeSpan(0, 1, 23), GameClock.CurrentTime);
            ((KeyedLEDTime)TheLED).Press(Keys.D4);
            Assert.Equal(new TimeSpan(0, 12, 34), GameClock.CurrentTime);
            Assert.Equal("12:34", TheLED.Text);
            ((KeyedLEDTime)TheLED).Press(Keys.Down);
            Assert.Equal(new TimeSpan(0, 11, 34), GameClock.CurrentTime);

            Handler.Controller = null;
            ((KeyedLEDTime)TheLED).Press(Keys.D5, Keys.Up);
            // Without a controller, neither the digit nor Up changes the clock.
            Assert.Equal(new TimeSpan(0, 11, 34), GameClock.CurrentTime);
        }

        [Fact]
        public void PossessionToggleAsksForTheOtherValueAndLeavesTheSource()
        {
            var GamePossession = new Possession();
            GamePossession.Value = Possession.PossessionEnum.Team1;
            var Handler = new PossessionHandler();
            var Shown = new List<Possession.PossessionEnum>();
            var Asked = new List<Possession.PossessionEnum>();
            Handler.UpdateDisplay += (PossessionHandler sender, Possession.PossessionEnum NewValue) => Shown.Add(NewValue);
            Handler.ValueChanged += (PossessionHandler sender, Possession.PossessionEnum NewValue) => Asked.Add(NewValue);
            // Attaching the source shows its Team1 at once, the first entry in Shown.
            Handler.Source = GamePossession.AsReadOnly();

            // Toggling the value the source holds asks for None; toggling another value asks for
            // that value. The handler only raises ValueChanged and leaves the possession to its
            // listener, so the source stays Team1.
            Handler.ToggleValue(Possession.PossessionEnum.Team1);
            Handler.ToggleValue(Possession.PossessionEnum.Team2);
            Assert.Equal(new[] { Possession.PossessionEnum.None, Possession.PossessionEnum.Team2 }, Asked.ToArray());
            Assert.Equal(Possession.PossessionEnum.Team1, GamePossession.Value);
            GamePossession.Value = Possession.PossessionEnum.Team2;
            Assert.Equal(new[] { Possession.PossessionEnum.Team1, Possession.PossessionEnum.Team2 }, Shown.ToArray());

            Handler.Dispose();
            Handler.Dispose();
            // After disposal the change no longer reaches UpdateDisplay.
            GamePossession.Value = Possession.PossessionEnum.None;
            Assert.Equal(2, Shown.Count);
        }

        [Fact]
        public void KeyDebounceFiresOncePerPressAndNotWithinTheInterval()
        {
            var Debounce = new KeyDebounce();
            var Fired = new List<Keys>();
            Debounce.DebouncedKeyDown += (object sender, Keys TheKey) => Fired.Add(TheKey);

            // Auto-repeat while held fires nothing until the key is released.
            Debounce.KeyDown(Keys.A);
            Debounce.KeyDown(Keys.A);
            Debounce.KeyUp(Keys.A);
            Debounce.KeyDown(Keys.A);
            Assert.Equal(2, Fired.Count);
            // Before Options are set, no interval is checked, so A fires again as soon as it is
            // released. Clearing the key-up requirements lets it fire without a release, so the
            // count goes from 2 to 3.
            Debounce.ClearKeyUpRequirements();
            Debounce.KeyDown(Keys.A);
            Assert.Equal(3, Fired.Count);

            // Within the interval a key fires again only while debounce is disabled.
            Debounce.Options = new KeyDebounceOption();
            // With a 60 s interval, A pressed again right after its last fire stays silent, while
            // B, not fired before, fires.
            Debounce.Options.DebounceMilliseconds.Value = 60000;
            Debounce.KeyUp(Keys.A);
            Debounce.KeyDown(Keys.A);
            Debounce.KeyDown(Keys.B);
            Assert.Equal(new[] { Keys.A, Keys.A, Keys.A, Keys.B }, Fired.ToArray());
            // With Enabled false, the interval no longer blocks A, so 4 fires become 5.
            Debounce.Options.Enabled.Value = false;
            Debounce.KeyUp(Keys.A);
            Debounce.KeyDown(Keys.A);
            Assert.Equal(5, Fired.Count);
        }

        [Fact]
        public void FileOptionApplierAppliesAtOnceAndOnEachChangeUntilDisposed()
        {
            var Logo = new PictureOption();
            Logo.Value = "a.png";
            var Applied = new List<string>();
            var Appliers = new FileOptionApplierList();
            // Constructing the applier calls the action at once with the current path, a.png.
            Appliers.Add(new FileOptionApplier(Logo, delegate (FileOptionApplier sender, string TheUseFilePath) { Applied.Add(TheUseFilePath); }));
            Assert.Equal(new[] { "a.png" }, Applied);

            Logo.Value = "b.png";
            // Setting UseFilePath calls the action with that path, as a change of Value does.
            Logo.UseFilePath = "c.png";
            Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Applied);

            // Disposing the list stops the applier, so d.png is not applied; a second Dispose must
            // not throw.
            Appliers.Dispose();
            Appliers.Dispose();
            Logo.Value = "d.png";
            Assert.Equal(3, Applied.Count);
        }
    }
}
