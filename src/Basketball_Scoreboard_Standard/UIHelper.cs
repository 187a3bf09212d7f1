/*
 * Turns key presses on the scoreboard's screens into scoreboard actions, with a few display
 * helpers. A screen passes key-down, key-up and debounced keys to the matching handlers here.
 * Key-down starts the buzzer and marks any configured action key as handled, key-up stops the
 * buzzer, and the debounced key runs the single action whose option matches it. Keys are compared
 * against Scoreboard.Options on every call, so changed key settings apply at once. F1, F2 and, on
 * scoreboard forms, F11 are fixed keys rather than options.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Basketball_Scoreboard_Standard
{
    /// <summary>
    /// The scoreboard's keys, shared by every screen and the score banner. Each function returns
    /// true when the key was one of the scoreboard's own and has been used.
    /// </summary>
    internal static class UIHelper
    {
        /// <summary>
        /// Only the segment digit type is offered, and each read returns a new array.
        /// </summary>
        internal static IEnumerable<GALRARIX.LED.LEDTypeEnum> AllowedDigitTypes
        {
            get
            {
                return new GALRARIX.LED.LEDTypeEnum[] { GALRARIX.LED.LEDTypeEnum.Segments };
            }
        }

        /// <summary>
        /// Whole minutes come from TotalMinutes truncated, so spans over an hour keep counting
        /// minutes, and seconds always show two digits. For example, 1 h 5 min 7.9 s gives 65:07,
        /// since the fraction of a second is dropped.
        /// </summary>
        internal static string FormatTimeAsMinutesAndSeconds(TimeSpan TheTime)
        {
            return ((int)TheTime.TotalMinutes).ToString() + ":" + TheTime.Seconds.ToString("00");
        }

        /// <summary>
        /// The family and style come from the option; the size stays the one the layout gave.
        /// </summary>
        internal static void AdjustFont(ref Font TheFont, Font OptionFont)
        {
            if (OptionFont is null)
            {
                return;
            }
            // Example: a bold option font at 8 pt and a layout font at 24 pt give the option's
            // family in bold at 24 pt.
            TheFont = new Font(OptionFont.FontFamily, TheFont.Size, OptionFont.Style);
        }

        internal static void ArrowKeys_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Arrow keys normally move focus between controls. Marking them as input keys makes
            // them raise KeyDown, so the screen can handle them.
            if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right | e.KeyCode == Keys.Up | e.KeyCode == Keys.Down)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// F11 is checked first and only on scoreboard forms, where it toggles full screen. Any
        /// other key goes on to the shared key-down handling, with the form's wrapper as owner.
        /// </summary>
        internal static bool ExecuteScoreboardActionForKeyDownScoreboardForm(KeyEventArgs e, BasketballScoreboardStandard Scoreboard, GALRARIX.Scoreboard.BaseScoreboardForm TheForm)
        {
            if (e.KeyCode == Keys.F11)
            {
                TheForm.ToggleFullScreen();
                return Consume(e);
            }
            return ExecuteScoreboardActionForKeyDownForm(e, Scoreboard, TheForm.FormWrapper);
        }

        /// <summary>
        /// The scoreboard-form versions of key-up and debounced handling only pass the form's
        /// wrapper on, so every screen ends in the same handlers.
        /// </summary>
        internal static bool ExecuteScoreboardActionForKeyUpScoreboardForm(KeyEventArgs e, BasketballScoreboardStandard Scoreboard, GALRARIX.Scoreboard.BaseScoreboardForm TheForm)
        {
            return ExecuteScoreboardActionForKeyUpForm(e, Scoreboard, TheForm.FormWrapper);
        }

        internal static bool ExecuteScoreboardActionForKeyDebouncedScoreboardForm(Keys TheKey, BasketballScoreboardStandard Scoreboard, GALRARIX.Scoreboard.BaseScoreboardForm TheForm)
        {
            return ExecuteScoreboardActionForKeyDebouncedForm(TheKey, Scoreboard, TheForm.FormWrapper);
        }

        /// <summary>
        /// The buzzer sounds while its key is held, so it starts on the raw key-down. Every other
        /// action key is only marked as used here: it acts once per press, on the debounced key.
        /// </summary>
        internal static bool ExecuteScoreboardActionForKeyDownForm(KeyEventArgs e, BasketballScoreboardStandard Scoreboard, GALRARIX.Common.FormWrapper owner)
        {
            // Without a scoreboard no key is claimed, and the form keeps its own handling.
            if (Scoreboard is null)
            {
                return false;
            }
            ScoreboardOptions o = Scoreboard.Options;
            if (IsKey(e.KeyCode, o.KeyBuzzerSound))
            {
                Scoreboard.SoundBuzzerStart();
                return Consume(e);
            }
            // Action keys are marked handled here so the focused control does not also act on
            // them. The action itself runs later from the debounced handler.
            if (IsActionKey(e.KeyCode, o))
            {
                return Consume(e);
            }
            return false;
        }

        /// <summary>
        /// Only the buzzer key is handled on key-up, which stops the sound started on key-down;
        /// every other key returns false.
        /// </summary>
        internal static bool ExecuteScoreboardActionForKeyUpForm(KeyEventArgs e, BasketballScoreboardStandard Scoreboard, GALRARIX.Common.FormWrapper owner)
        {
            if (Scoreboard is null)
            {
                return false;
            }
            if (IsKey(e.KeyCode, Scoreboard.Options.KeyBuzzerSound))
            {
                Scoreboard.SoundBuzzerStop();
                return Consume(e);
            }
            return false;
        }

        /// <summary>
        /// Runs at most one action per key, testing in a fixed order: F1 and F2, then each key
        /// option as listed, then the video queues. If two options share a key, only the first in
        /// this order acts. It returns false only when nothing matched. A matched key returns true
        /// even when its action is not allowed, as with the start key while CanStartMainClock is
        /// false.
        /// </summary>
        internal static bool ExecuteScoreboardActionForKeyDebouncedForm(Keys TheKey, BasketballScoreboardStandard Scoreboard, GALRARIX.Common.FormWrapper owner)
        {
            if (Scoreboard is null)
            {
                return false;
            }
            ScoreboardOptions o = Scoreboard.Options;
            if (TheKey == Keys.F1)
            {
                Scoreboard.ShowHelp(owner);
            }
            else if (TheKey == Keys.F2)
            {
                Scoreboard.ShowOptions(owner);
            }
            else if (IsKey(TheKey, o.KeyPeriodClockStart))
            {
                // With no stop key (as after importing the earlier version's single start/stop
                // key) the start key also stops the clock.
                if (Scoreboard.CanStartMainClock.Data || (o.KeyPeriodClockStop.Value == Keys.None && Scoreboard.CanStopMainClock.Data))
                {
                    Scoreboard.PeriodTimeController.ToggleRunning();
                }
            }
            else if (IsKey(TheKey, o.KeyPeriodClockStop))
            {
                // The stop key uses the same ToggleRunning, but acts only while CanStopMainClock
                // is true.
                if (Scoreboard.CanStopMainClock.Data)
                {
                    Scoreboard.PeriodTimeController.ToggleRunning();
                }
            }
            else if (IsKey(TheKey, o.KeyPeriodClockReset))
            {
                PeriodTimeResetWithConfirm(Scoreboard);
            }
            else if (IsKey(TheKey, o.KeyTimeout1))
            {
                Scoreboard.Timeout1Toggle();
            }
            else if (IsKey(TheKey, o.KeyTimeout2))
            {
                Scoreboard.Timeout2Toggle();
            }
            else if (IsKey(TheKey, o.KeyShowGameClockTimeOfDay))
            {
                Scoreboard.ToggleTimeOfDay();
            }
            else if (IsKey(TheKey, o.KeyPeriodPlus1))
            {
                Scoreboard.PeriodController.ChangeValue(1L);
            }
            else if (IsKey(TheKey, o.KeyPeriodMinus1))
            {
                Scoreboard.PeriodController.ChangeValue(-1L);
            }
            else if (IsKey(TheKey, o.KeyPossessionTeam1))
            {
                Scoreboard.GamePossessionToggleTeam1();
            }
            else if (IsKey(TheKey, o.KeyPossessionTeam2))
            {
                Scoreboard.GamePossessionToggleTeam2();
            }
            else if (IsKey(TheKey, o.KeyPossessionNone))
            {
                Scoreboard.GamePossessionNone();
            }
            else if (IsKey(TheKey, o.KeyBonusTeam1))
            {
                Scoreboard.Team1BonusToggle();
            }
            else if (IsKey(TheKey, o.KeyBonusTeam2))
            {
                Scoreboard.Team2BonusToggle();
            }
            else if (IsKey(TheKey, o.KeyNewGame))
            {
                NewGameWithConfirm(Scoreboard);
            }
            else if (IsKey(TheKey, o.KeyShowScoreboard))
            {
                Scoreboard.ShowScoreboard();
            }
            else if (IsKey(TheKey, o.KeyShowCorrectionScreen))
            {
                // A new correction screen is created on each press and given the scoreboard before
                // it is shown.
                var TheCorrectionScreen = new frmCorrection();
                TheCorrectionScreen.Scoreboard = Scoreboard;
                TheCorrectionScreen.Show(owner);
            }
            else if (IsKey(TheKey, o.KeyTeam1ScorePlus1))
            {
                // Scores change by 1, 2, 3 or -1 through the team's controller, the same
                // controller the web remote's score receivers are given.
                Scoreboard.Team1ScoreController.ChangeValue(1L);
            }
            else if (IsKey(TheKey, o.KeyTeam1ScorePlus2))
            {
                Scoreboard.Team1ScoreController.ChangeValue(2L);
            }
            else if (IsKey(TheKey, o.KeyTeam1ScorePlus3))
            {
                Scoreboard.Team1ScoreController.ChangeValue(3L);
            }
            else if (IsKey(TheKey, o.KeyTeam1ScoreMinus1))
            {
                Scoreboard.Team1ScoreController.ChangeValue(-1L);
            }
            else if (IsKey(TheKey, o.KeyTeam2ScorePlus1))
            {
                Scoreboard.Team2ScoreController.ChangeValue(1L);
            }
            else if (IsKey(TheKey, o.KeyTeam2ScorePlus2))
            {
                Scoreboard.Team2ScoreController.ChangeValue(2L);
            }
            else if (IsKey(TheKey, o.KeyTeam2ScorePlus3))
            {
                Scoreboard.Team2ScoreController.ChangeValue(3L);
            }
            else if (IsKey(TheKey, o.KeyTeam2ScoreMinus1))
            {
                Scoreboard.Team2ScoreController.ChangeValue(-1L);
            }
            else
            {
                // A key that matches no action option may still trigger a video queue;
                // FindVideoQueue returns the first queue with that trigger key.
                GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue TheQueue = FindVideoQueue(TheKey, o);
                if (TheQueue is null)
                {
                    // No queue matched, so the key is reported as unused and the form can handle
                    // it.
                    return false;
                }
                Scoreboard.VideoPlayerController.TriggerQueue(TheQueue);
            }
            return true;
        }

        /// <summary>
        /// Returns the first queue in list order whose trigger key equals the key, or null when
        /// there is none. Keys.None never matches, because IsKey rejects it.
        /// </summary>
        private static GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue FindVideoQueue(Keys TheKey, ScoreboardOptions o)
        {
            foreach (GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue ThisQueue in o.VideoPlayer.VideoQueues)
            {
                if (IsKey(TheKey, ThisQueue.TriggerKey))
                {
                    return ThisQueue;
                }
            }
            return null;
        }

        /// <summary>
        /// The clear key is left to the selected number, so it is not counted here.
        /// </summary>
        private static bool IsActionKey(Keys TheKey, ScoreboardOptions o)
        {
            // F1 and F2 count as action keys so key-down marks them handled, matching the
            // debounced handler, which shows help and options for them.
            if (TheKey == Keys.F1 || TheKey == Keys.F2)
            {
                return true;
            }
            // These 24 options must match the debounced handler's option branches. An option
            // missing from this list would still act on the debounced key, but would not be marked
            // handled on key-down.
            foreach (GALRARIX.OptionsModular.KeyOption ThisKey in new GALRARIX.OptionsModular.KeyOption[] { o.KeyPeriodClockStart, o.KeyPeriodClockStop, o.KeyPeriodClockReset, o.KeyTimeout1, o.KeyTimeout2, o.KeyShowGameClockTimeOfDay, o.KeyPeriodPlus1, o.KeyPeriodMinus1, o.KeyPossessionTeam1, o.KeyPossessionTeam2, o.KeyPossessionNone, o.KeyBonusTeam1, o.KeyBonusTeam2, o.KeyNewGame, o.KeyShowScoreboard, o.KeyShowCorrectionScreen, o.KeyTeam1ScorePlus1, o.KeyTeam1ScorePlus2, o.KeyTeam1ScorePlus3, o.KeyTeam1ScoreMinus1, o.KeyTeam2ScorePlus1, o.KeyTeam2ScorePlus2, o.KeyTeam2ScorePlus3, o.KeyTeam2ScoreMinus1 })
            {
                if (IsKey(TheKey, ThisKey))
                {
                    return true;
                }
            }
            return FindVideoQueue(TheKey, o) is object;
        }

        /// <summary>
        /// A key event reporting Keys.None never matches, even when the option's value is also
        /// None. So an option left unset is not triggered by such an event.
        /// </summary>
        private static bool IsKey(Keys TheKey, GALRARIX.OptionsModular.KeyOption TheOption)
        {
            return TheKey != Keys.None && TheOption.Value == TheKey;
        }

        /// <summary>
        /// Handled stops further processing of the key down, and SuppressKeyPress also keeps the
        /// KeyPress and the key from reaching the control. It always returns true, so callers can
        /// return its result directly.
        /// </summary>
        private static bool Consume(KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            return true;
        }

        /// <summary>
        /// Asks first when the options say so.
        /// </summary>
        internal static void PeriodTimeResetWithConfirm(BasketballScoreboardStandard Scoreboard)
        {
            // The || skips the question when confirmation is off. When confirmation is on,
            // AskUser's answer decides whether the reset runs.
            if (Scoreboard.Options.ConfirmPeriodTimeReset.Value == false || Scoreboard.AskUser("Reset the period time?"))
            {
                Scoreboard.PeriodTimeReset();
            }
        }

        internal static void NewGameWithConfirm(BasketballScoreboardStandard Scoreboard)
        {
            // Same pattern as the period reset: the question is asked only when ConfirmNewGame is
            // on, and NewGame runs when it is off or the user agrees.
            if (Scoreboard.Options.ConfirmNewGame.Value == false || Scoreboard.AskUser("Start a new game?"))
            {
                Scoreboard.NewGame();
            }
        }

        /// <summary>
        /// Plays the video queue of that name, if there is one.
        /// </summary>
        internal static void TriggerVideoQueue(BasketballScoreboardStandard Scoreboard, string QueueName)
        {
            foreach (GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue ThisQueue in Scoreboard.Options.VideoPlayer.VideoQueues)
            {
                // Names are compared exactly, case included. Only the first queue with that name
                // is played, and an unknown name does nothing.
                if (ThisQueue.Name.Value == QueueName)
                {
                    Scoreboard.VideoPlayerController.TriggerQueue(ThisQueue);
                    return;
                }
            }
        }
    }
}
