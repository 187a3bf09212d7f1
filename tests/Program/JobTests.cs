/*
 * Runs the scoreboard program the way a user would: keys sent to the display screen, clicks on the
 * control screen's buttons, values set in the correction and options forms, and message boxes
 * answered ahead of time. Each check then reads the result back from the display controls, the
 * scoreboard's state or the saved options. The constructor clears the registry before each test,
 * and Dispose closes every form and clears it again. Restart closes everything but leaves the
 * registry as it is, so the restart checks see what the previous run saved. Start, Key, Pump,
 * Screen, Intro, AllControls and AnswerMessageBoxes come from the statically imported
 * TestScoreboard.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basketball_Scoreboard_Standard;
using GALRARIX.OptionsModular;
using Microsoft.Win32;
using Xunit;
using static BasketballScoreboardStandard.Tests.Program.TestScoreboard;
using BSS = Basketball_Scoreboard_Standard.BasketballScoreboardStandard;

namespace BasketballScoreboardStandard.Tests.Program
{
    /// <summary>
    /// The user's jobs, each through the program as it starts: keys on its screens, clicks on its
    /// buttons, its forms' OK.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Holds the program run by the current test; CloseAll closes it and sets it back to null.
        /// </summary>
        private TestScoreboard m_oScoreboard;

        public JobTests()
        {
            ClearRegistry();
        }

        public void Dispose()
        {
            CloseAll();
            ClearRegistry();
        }

        private void CloseAll()
        {
            m_oScoreboard?.Close();
            m_oScoreboard = null;
            // OpenForms is copied to a list first, because disposing a form removes it from that
            // collection while it is being enumerated.
            foreach (Form ThisForm in Application.OpenForms.Cast<Form>().ToList())
            {
                ThisForm.Dispose();
            }
        }

        private void Restart()
        {
            // Everything is closed before Start, so the new run cannot find a leftover form from
            // the old one.
            CloseAll();
            m_oScoreboard = Start(true);
        }

        private static frmDisplayScreen Display
        {
            get { return Screen<frmDisplayScreen>(); }
        }

        private static DisplayScreen DisplayControl
        {
            get { return AllControls(Display).OfType<DisplayScreen>().First(); }
        }

        /// <summary>
        /// This property hides the Control type only in expressions; in type positions such as
        /// Control Buttons or Cast&lt;Control&gt;, the name still resolves to
        /// System.Windows.Forms.Control.
        /// </summary>
        private static frmControlScreen Control
        {
            get { return Screen<frmControlScreen>(); }
        }

        private static T Field<T>(object Owner, string Name)
        {
            Type TheType = Owner.GetType();
            // GetField with NonPublic does not return private fields declared on a base class, so
            // the loop climbs base types until one declares the field. The field must exist
            // somewhere in the hierarchy, or the walk reaches null.
            while (TheType.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic) is null)
            {
                TheType = TheType.BaseType;
            }
            return (T)TheType.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Owner);
        }

        private static void AssertEditAreaClearOfButtons(UpDownBase Box)
        {
            // An UpDownBase holds its edit TextBox and its up/down buttons as child controls. The
            // buttons are taken as the first child that is not the edit box.
            TextBox Edit = Box.Controls.OfType<TextBox>().First();
            Control Buttons = Box.Controls.Cast<Control>().First(c => c != Edit);
            Assert.True(Edit.Right <= Buttons.Left, Edit.Bounds + " runs under " + Buttons.Bounds);
        }

        [Fact]
        public void StartShowsIntroThenTrialNoticeThenBothScreens()
        {
            // Start(false) leaves the intro open, and the display screen does not exist until
            // Start is clicked.
            m_oScoreboard = Start(false);
            Assert.NotNull(Intro());
            Assert.Null(Display);

            Intro().btnStart.PerformClick();
            // Pump gives the switch from the intro time to finish before the forms are looked up.
            Pump(300);

            Assert.Null(Intro());
            Assert.NotNull(Display);
            Assert.NotNull(Control);
            // Exactly one notice is shown, and it mentions the Control Screen.
            Assert.Single(m_oScoreboard.Notices);
            Assert.Contains("Control Screen", m_oScoreboard.Notices[0]);
        }

        [Fact]
        public void ExitOnTheIntroOpensNoScreen()
        {
            m_oScoreboard = Start(false);
            Intro().btnExit.PerformClick();
            Pump(200);

            // Exit must close the intro without any BaseScoreboardForm ever having opened.
            Assert.Empty(Application.OpenForms.OfType<GALRARIX.Scoreboard.BaseScoreboardForm>());
            Assert.Null(Intro());
        }

        [Fact]
        public void GameClockStartsStopsShowsTenthsSoundsTheHornAndResetsAfterConfirming()
        {
            m_oScoreboard = Start();
            Assert.Equal("20:00", DisplayControl.ledtMainClock.Text);

            // O starts the period clock and P stops it. The 300 ms pump between them is what makes
            // the time drop below 20:00.
            Key(Display, Keys.O);
            Pump(300);
            Key(Display, Keys.P);
            Assert.False(m_oScoreboard.PeriodTime.Running);
            Assert.True(m_oScoreboard.PeriodTime.CurrentTime < TimeSpan.FromMinutes(20));

            Control.tsPeriodTime.Time = TimeSpan.FromSeconds(45);
            Control.btnSetTime.PerformClick();
            // Under one minute the main clock shows tenths, so 45 seconds reads "45.0" rather than
            // "0:45".
            Assert.Equal("45.0", DisplayControl.ledtMainClock.Text);

            // The sound file sits beside the test assembly. A non-null player field on the
            // end-of-period PlaySound afterwards shows the sound was used.
            m_oScoreboard.Options.SoundEndOfPeriod.Value = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(JobTests).Assembly.Location), "Buzzer.wav");
            // 0.2 s runs out well within the 600 ms pump. The clock must stop at exactly zero and
            // not keep running.
            m_oScoreboard.PeriodTimeController.SetTime(TimeSpan.FromSeconds(0.2));
            Control.btnStartStopClock.PerformClick();
            Pump(600);
            Assert.Equal(TimeSpan.Zero, m_oScoreboard.PeriodTime.CurrentTime);
            Assert.False(m_oScoreboard.PeriodTime.Running);
            Assert.NotNull(Field<object>(Field<GALRARIX.Common.PlaySound>(m_oScoreboard, "m_oSoundEndOfPeriod"), "m_oPlayer"));

            // L asks before resetting. Answered false, it keeps the zero time; answered true, it
            // resets to 20:00. That makes two questions in all.
            m_oScoreboard.Answer = false;
            Key(Display, Keys.L);
            Assert.Equal(TimeSpan.Zero, m_oScoreboard.PeriodTime.CurrentTime);
            m_oScoreboard.Answer = true;
            Key(Display, Keys.L);
            Assert.Equal(TimeSpan.FromMinutes(20), m_oScoreboard.PeriodTime.CurrentTime);
            Assert.Equal(2, m_oScoreboard.Questions.Count);
        }

        [Fact]
        public void TimeoutReplacesTheGameClockCountsDownAndReturns()
        {
            m_oScoreboard = Start();
            // B swaps the main clock to the timeout countdown, and O does not start the period
            // clock while the timeout is shown.
            Key(Display, Keys.B);
            Assert.Equal(BSS.MainClockSourceEnum.Timeout, m_oScoreboard.MainClockSource.Data);
            Assert.StartsWith("0:", DisplayControl.ledtMainClock.Text);
            Key(Display, Keys.O);
            Assert.False(m_oScoreboard.PeriodTime.Running);

            // N selects the second timeout type. Clicking its button while a timeout is shown
            // returns the main clock to period time.
            Key(Display, Keys.N);
            Assert.Equal(BSS.TimeoutTypeEnum.Timeout2, m_oScoreboard.TimeoutType.Data);
            Control.btnTimeOut2.PerformClick();
            Assert.Equal(BSS.MainClockSourceEnum.PeriodTime, m_oScoreboard.MainClockSource.Data);
            Assert.Equal("20:00", DisplayControl.ledtMainClock.Text);

            // A 0.2 s timeout ends inside the 800 ms pump. The main clock must fall back to period
            // time by itself and the end-of-timeout sound must have been used.
            m_oScoreboard.Options.TimeTimeout1.Value = TimeSpan.FromSeconds(0.2);
            m_oScoreboard.Options.SoundEndOfTimeout.Value = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(JobTests).Assembly.Location), "Horn.wav");
            Key(Display, Keys.B);
            Pump(800);
            Assert.Equal(BSS.MainClockSourceEnum.PeriodTime, m_oScoreboard.MainClockSource.Data);
            Assert.NotNull(Field<object>(Field<GALRARIX.Common.PlaySound>(m_oScoreboard, "m_oSoundEndOfTimeout"), "m_oPlayer"));
        }

        [Fact]
        public void TimeOfDayTogglesButNotWhileTheClockRuns()
        {
            m_oScoreboard = Start();
            // The minute may turn while the key is handled.
            string Before = DateTime.Now.ToString("h:mm");
            Key(Display, Keys.M);
            Assert.Contains(DisplayControl.ledtMainClock.Text, new[] { Before, DateTime.Now.ToString("h:mm") });
            // While the time of day is shown, the start/stop button is disabled.
            Assert.False(Control.btnStartStopClock.Enabled);
            Control.btnGameClock.PerformClick();
            Assert.Equal("20:00", DisplayControl.ledtMainClock.Text);

            // With the period clock running after O, M is ignored and the period time stays on
            // screen.
            Key(Display, Keys.O);
            Key(Display, Keys.M);
            Assert.Equal(BSS.MainClockSourceEnum.PeriodTime, m_oScoreboard.MainClockSource.Data);
        }

        [Fact]
        public void ScoresChangeFromKeysButtonsTypingAndTheUpDown()
        {
            m_oScoreboard = Start();
            // By the expected totals, Q, W and E add 1, 2 and 3 and R takes 1 off: 1 + 2 + 3 - 1 =
            // 5 for the home side. The visitor gets +3 then -1, which is 2.
            Key(Display, Keys.Q);
            Key(Display, Keys.W);
            Key(Display, Keys.E);
            Key(Display, Keys.R);
            Control.btnScoreVisitorPlus3.PerformClick();
            Control.btnScoreVisitorMinus1.PerformClick();
            Assert.Equal("5", DisplayControl.lednLeftScore.Text);
            Assert.Equal("2", DisplayControl.lednRightScore.Text);
            Assert.Equal(5m, Control.nudScoreHome.Value);
            // The home score's up-down must not have its edit area run under its buttons.
            AssertEditAreaClearOfButtons(Control.nudScoreHome);

            DisplayControl.lednRightScore.Focus();
            // Digits typed on the focused score display replace the score, so 4 then 2 gives 42.
            Key(DisplayControl.lednRightScore, Keys.D4);
            Key(DisplayControl.lednRightScore, Keys.D2);
            Assert.Equal("42", m_oScoreboard.Team2ScoreFormatted.Data);

            // Setting the control screen's up-down pushes the new score straight to the display.
            Control.nudScoreHome.Value = 17;
            Assert.Equal("17", DisplayControl.lednLeftScore.Text);

            // F takes 1 from the visitor, 42 to 41, and the home minus button takes 17 to 16.
            Key(Display, Keys.F);
            Control.btnScoreHomeMinus1.PerformClick();
            Assert.Equal("41", DisplayControl.lednRightScore.Text);
            Assert.Equal("16", DisplayControl.lednLeftScore.Text);
        }

        [Fact]
        public void PeriodStepsAndShowsOvertimeAfterTheRegularPeriods()
        {
            m_oScoreboard = Start();
            // The period goes 1 to 4 through one key press and two clicks, and the next step past
            // the regular periods shows "E".
            Key(Display, Keys.OemCloseBrackets);
            Control.btnPeriodPlus1.PerformClick();
            Control.btnPeriodPlus1.PerformClick();
            Assert.Equal("4", DisplayControl.lednPeriod.Text);
            Key(Display, Keys.OemCloseBrackets);
            Assert.Equal("E", DisplayControl.lednPeriod.Text);
            Key(Display, Keys.OemCloseBrackets);
            Assert.Equal("E", DisplayControl.lednPeriod.Text);
            // Ending at 3 after two steps down from "E" shows that the second ] past E did not
            // raise the period further.
            Key(Display, Keys.OemOpenBrackets);
            Control.btnPeriodMinus1.PerformClick();
            Assert.Equal("3", DisplayControl.lednPeriod.Text);
        }

        [Fact]
        public void BonusAndPossessionToggleFromKeysAndClicks()
        {
            m_oScoreboard = Start();
            // T toggles the left bonus and a click on the right bonus label toggles the right one.
            // G then toggles the right one off again.
            Key(Display, Keys.T);
            Raise(DisplayControl.lblRightBonus, "OnClick", EventArgs.Empty);
            Assert.True(m_oScoreboard.Team1Bonus.Data);
            Assert.True(m_oScoreboard.Team2Bonus.Data);
            Assert.Equal(m_oScoreboard.Options.ColorBonusOn.Value.ToArgb(), DisplayControl.lblLeftBonus.ForeColor.ToArgb());
            Key(Display, Keys.G);
            Assert.False(m_oScoreboard.Team2Bonus.Data);
            // The control screen's lights, scaled with the form, sit just beside BONUS.
            Label Bonus = Control.lblBonus;
            // Each light must sit beside BONUS within one label height, and the home light's top
            // must lie within the label's vertical span.
            Assert.InRange(Bonus.Left - (Control.shpBonusHome.Left + Control.shpBonusHome.Width), 0, Bonus.Height);
            Assert.InRange(Control.shpBonusVisitor.Left - Bonus.Right, 0, Bonus.Height);
            Assert.InRange(Control.shpBonusHome.Top, Bonus.Top, Bonus.Bottom);
            Assert.Equal(m_oScoreboard.Options.ColorBonusOn.Value.ToArgb(), Control.shpBonusHome.FillColor.ToArgb());
            Assert.Equal(m_oScoreboard.Options.ColorBonusOff.Value.ToArgb(), Control.shpBonusVisitor.FillColor.ToArgb());

            // The Left key gives Team1 possession, and clicking the right arrow gives Team2.
            // Clicking the visitor's label while Team2 already has possession clears it to None.
            Key(Display, Keys.Left);
            Assert.Equal(GALRARIX.PossessionComponents.Possession.PossessionEnum.Team1, m_oScoreboard.GamePossession.Data);
            Raise(DisplayControl.tsPossessionRight, "OnClick", EventArgs.Empty);
            Assert.Equal(GALRARIX.PossessionComponents.Possession.PossessionEnum.Team2, m_oScoreboard.GamePossession.Data);
            Raise(Control.lblPossVisitor, "OnClick", EventArgs.Empty);
            Assert.Equal(GALRARIX.PossessionComponents.Possession.PossessionEnum.None, m_oScoreboard.GamePossession.Data);
        }

        [Fact]
        public void BuzzerSoundsWhileHeldAndNewGameResetsAfterConfirming()
        {
            m_oScoreboard = Start();
            // OnKeyDown and OnKeyUp are raised separately, rather than with Key, so that the
            // buzzer can be seen looping while the key is held and stopping on release.
            Raise(Display, "OnKeyDown", new KeyEventArgs(Keys.F12));
            Assert.True(Field<GALRARIX.Common.PlaySound>(m_oScoreboard, "m_oSoundBuzzer").IsLooping);
            Raise(Display, "OnKeyUp", new KeyEventArgs(Keys.F12));
            Assert.False(Field<GALRARIX.Common.PlaySound>(m_oScoreboard, "m_oSoundBuzzer").IsLooping);

            Key(Display, Keys.Q);
            Key(Display, Keys.OemCloseBrackets);
            Key(Display, Keys.T);
            // F5 asks before a new game. Refused, the score of 1 stays; accepted through the
            // button, score, period and bonus all reset.
            m_oScoreboard.Answer = false;
            Key(Display, Keys.F5);
            Assert.Equal("1", m_oScoreboard.Team1ScoreFormatted.Data);
            m_oScoreboard.Answer = true;
            Control.btnNewGame.PerformClick();
            Assert.Equal("0", m_oScoreboard.Team1ScoreFormatted.Data);
            Assert.Equal("1", m_oScoreboard.PeriodFormatted.Data);
            Assert.False(m_oScoreboard.Team1Bonus.Data);
        }

        [Fact]
        public void CorrectionScreenSetsScoresPeriodAndPeriodTime()
        {
            m_oScoreboard = Start();
            // The tilde key opens the correction form, which starts from the current score of 0.
            Key(Display, Keys.Oemtilde);
            Pump(200);
            frmCorrection Correction = Screen<frmCorrection>();
            Assert.Equal(0m, Correction.nsLeftScore.Value);
            AssertEditAreaClearOfButtons(AllControls(Correction.nsLeftScore).OfType<NumericUpDown>().First());

            Correction.nsLeftScore.Value = 12;
            Correction.btnLeftScoreSet.PerformClick();
            // An empty right score sets the display to blank rather than to 0.
            Correction.nsRightScore.IsEmpty = true;
            Correction.btnRightScoreSet.PerformClick();
            Correction.nsPeriod.Value = 3;
            Correction.btnPeriodSet.PerformClick();
            Correction.ts2PeriodTime.Time = new TimeSpan(0, 7, 30);
            Correction.btnPeriodTimeSet.PerformClick();

            Assert.Equal("12", DisplayControl.lednLeftScore.Text);
            Assert.Equal("", DisplayControl.lednRightScore.Text);
            Assert.Equal("3", DisplayControl.lednPeriod.Text);
            Assert.Equal("7:30", DisplayControl.ledtMainClock.Text);

            // Once M shows the time of day, setting the period time from the correction form is
            // disabled.
            Key(Display, Keys.M);
            Assert.False(Correction.btnPeriodTimeSet.Enabled);
        }

        [Fact]
        public void OptionsOkAppliesAndSavesCancelDiscards()
        {
            m_oScoreboard = Start();
            Key(Display, Keys.F2);
            Pump(200);
            frmOptions Options = Screen<frmOptions>();
            Options.tsTeamNameHome.Text = "LIONS";
            Options.csScores.SelectedColor = Color.Red;
            Options.ksHomeScorePlus1.KeyCode = Keys.Z;
            Options.tsPeriodLength.Time = TimeSpan.FromMinutes(10);
            Options.tsPeriodHalf.Text = "HALF";
            // Clicking the checkbox turns the control screen off, which is why Control is null
            // once OK is pressed.
            Raise(Options.chkShowControlScreen, "OnClick", EventArgs.Empty);
            // No printer is installed: Print Keys writes the page as a PNG file.
            string Page = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "document.png");
            // The print step shows a message box, which AnswerMessageBoxes answers with OK in
            // advance. The PNG it writes must match the form's client size.
            AnswerMessageBoxes("OK");
            Options.btnPrintForm.PerformClick();
            using (Image Printed = Image.FromFile(Page))
            {
                Assert.Equal(Options.ClientSize, Printed.Size);
            }
            File.Delete(Page);
            Options.btnOk.PerformClick();
            Pump(200);

            Assert.Null(Control);
            Assert.Equal("LIONS", DisplayControl.lblTeamNameLeft.Text);
            Assert.Equal("HALF", DisplayControl.lblPeriod.Text);
            // The "HALF" text shows in the panel below the period number.
            Assert.True(DisplayControl.pnlPeriodBelowLabel.Visible);
            Assert.Equal(Color.Red.ToArgb(), DisplayControl.lednLeftScore.ForeColor.ToArgb());
            Key(Display, Keys.Z);
            Assert.Equal("1", DisplayControl.lednLeftScore.Text);
            Key(Display, Keys.L);
            Assert.Equal("10:00", DisplayControl.ledtMainClock.Text);

            // After a restart the team name and key come back from what OK saved, and the control
            // screen stays hidden.
            Restart();
            Assert.Equal("LIONS", m_oScoreboard.Options.Team1.Name.Value);
            Assert.Equal(Keys.Z, m_oScoreboard.Options.KeyTeam1ScorePlus1.Value);
            Assert.Null(Control);

            Key(Display, Keys.F2);
            Pump(200);
            Options = Screen<frmOptions>();
            Options.tsTeamNameHome.Text = "TIGERS";
            // Cancel leaves the name set by the last OK, so "TIGERS" never reaches the display.
            Options.btnCancel.PerformClick();
            Pump(200);
            Assert.Equal("LIONS", DisplayControl.lblTeamNameLeft.Text);
        }

        [Fact]
        public void OptionsResetKeysColorsAndTextsAfterYes()
        {
            m_oScoreboard = Start();
            // Keys, colours and texts are changed directly on the options before the form opens,
            // so each reset has something to put back.
            m_oScoreboard.Options.KeyTeam1ScorePlus1.Value = Keys.Z;
            m_oScoreboard.Options.ColorScores.Value = Color.Red;
            m_oScoreboard.Options.TextPeriod.Value = "HALF";
            m_oScoreboard.Options.UsePeriod.Value = false;
            Key(Display, Keys.F2);
            Pump(200);
            frmOptions Options = Screen<frmOptions>();
            // Each reset asks first, so a Yes is queued before each button is clicked.
            AnswerMessageBoxes("Yes");
            Options.btnResetKeys.PerformClick();
            Options.SwitchToTab(frmOptions.OptionsTabEnum.Colors);
            AnswerMessageBoxes("Yes");
            Options.btnResetColors.PerformClick();
            Options.SwitchToTab(frmOptions.OptionsTabEnum.Text);
            AnswerMessageBoxes("Yes");
            Options.btnResetAllText.PerformClick();
            Options.btnOk.PerformClick();
            Pump(200);

            Assert.Equal(Keys.Q, m_oScoreboard.Options.KeyTeam1ScorePlus1.Value);
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), m_oScoreboard.Options.ColorScores.Value.ToArgb());
            Assert.Equal("PERIOD", DisplayControl.lblPeriod.Text);
            // The period text is reset to "PERIOD", but UsePeriod stays false, so the label and
            // its panel remain hidden.
            Assert.False(DisplayControl.lblPeriod.Visible);
            Assert.False(DisplayControl.pnlPeriodBelowLabel.Visible);
        }

        [Fact]
        public void GameInProgressSurvivesARestart()
        {
            m_oScoreboard = Start();
            Key(Display, Keys.W);
            Key(Display, Keys.OemCloseBrackets);
            Key(Display, Keys.Right);
            // Score 2 from W, period 2 from ], Team2 possession from Right and a time of 5:15 must
            // all come back after the restart.
            m_oScoreboard.PeriodTimeController.SetTime(new TimeSpan(0, 5, 15));

            Restart();
            Assert.Equal("2", DisplayControl.lednLeftScore.Text);
            Assert.Equal("2", DisplayControl.lednPeriod.Text);
            Assert.Equal("5:15", DisplayControl.ledtMainClock.Text);
            Assert.Equal(GALRARIX.PossessionComponents.Possession.PossessionEnum.Team2, m_oScoreboard.GamePossession.Data);
        }

        [Fact]
        public void EarlierVersionSettingsAreOfferedAndImportedAtFirstRun()
        {
            // A setting is written under the older program's registry path, so that the first run
            // finds it and offers to import it.
            using (RegistryKey V2 = Registry.CurrentUser.CreateSubKey("Software\\VB and VBA Program Settings\\Basketball Scoreboard Standard\\Text"))
            {
                V2.SetValue("TeamNameHome", "EAGLES");
            }
            try
            {
                // The answers are given in the order the start-up asks: Yes to the import, then OK
                // twice.
                AnswerMessageBoxes("Yes", "OK", "OK");
                m_oScoreboard = Start();
                Pump(300);
                Assert.Equal("EAGLES", m_oScoreboard.Options.Team1.Name.Value);
                Assert.NotNull(Screen<frmOptions>());

                Restart();
                // The second start is no longer a first run, so the options form is not opened
                // again.
                Assert.Null(Screen<frmOptions>());
            }
            finally
            {
                // This path is outside the registry area each test clears, so it is removed here
                // even when an assert fails.
                Registry.CurrentUser.DeleteSubKeyTree("Software\\VB and VBA Program Settings\\Basketball Scoreboard Standard", false);
            }
        }

        [Fact]
        public void VideoKeysAndButtonsPlayOnTheDisplayAndShowScoreboardReturns()
        {
            // An empty temporary file serves as the video. Only the switch of the display's panel
            // is checked, not playback.
            string Video = System.IO.Path.GetTempFileName();
            m_oScoreboard = Start();
            var Queue = new VideoPlayerOptionVideoQueue();
            m_oScoreboard.Options.VideoPlayer.VideoQueues.Add(Queue);
            Queue.Name.Value = "Video 1";
            Queue.TriggerKey.Value = Keys.V;
            var TheVideo = new VideoPlayerOptionVideo();
            TheVideo.VideoFile.Value = Video;
            Queue.Videos.Add(TheVideo);

            Key(Display, Keys.V);
            Pump(100);
            // A playing video puts the display's main panel switcher on the video panel and
            // enables Show Scoreboard. F3 or that button switches back.
            Assert.Same(Display.pspMainVideo, Display.psMain.CurrentPanel);
            Assert.True(Control.btnShowSB.Enabled);
            Key(Display, Keys.F3);
            Assert.Same(Display.pspMainScoreboard, Display.psMain.CurrentPanel);

            Control.btnVideo1.PerformClick();
            Pump(100);
            Assert.Same(Display.pspMainVideo, Display.psMain.CurrentPanel);
            Control.btnShowSB.PerformClick();
            Assert.Same(Display.pspMainScoreboard, Display.psMain.CurrentPanel);

            // With videos disabled, the trigger key leaves the scoreboard panel in place.
            m_oScoreboard.Options.VideosEnabled.Value = false;
            Key(Display, Keys.V);
            Pump(100);
            Assert.Same(Display.pspMainScoreboard, Display.psMain.CurrentPanel);
            System.IO.File.Delete(Video);
        }

        [Fact]
        public void ScoreBannerShowsTheGame()
        {
            m_oScoreboard = Start();
            // E makes the home score 3 and ] makes the period 2. The banner is found by its type
            // name or its title.
            Key(Display, Keys.E);
            Key(Display, Keys.OemCloseBrackets);
            Form Banner = Screen<Form>(f => f.GetType().Name.Contains("Banner") || f.Text.Contains("Banner"));
            Assert.NotNull(Banner);
            // The texts are joined and wrapped with "|" so that "|3|" matches only a control whose
            // whole text is 3, not a 3 inside "20:00".
            string Texts = string.Join("|", AllControls(Banner).Select(c => c.Text));
            Assert.Contains("|3|", "|" + Texts + "|");
            Assert.Contains("|2|", "|" + Texts + "|");
            Assert.Contains("20:00", Texts);
        }

        [Fact]
        public void HelpOpensAndLicensedFeaturesAreRefused()
        {
            m_oScoreboard = Start();
            Key(Display, Keys.F1);
            Pump(200);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.GetType().Name.Contains("Help") || f.Text.Contains("Help"));

            var Licensed = Enum.GetValues(typeof(BSS.LicensedFeatureTypeEnum)).Cast<BSS.LicensedFeatureTypeEnum>();
            // Every value of the licensed-feature enum must come back as Disable.
            Assert.All(Licensed, f => Assert.Equal(GALRARIX.Registration.RegMain.FeatureStateReturn.Disable, m_oScoreboard.RegistrationFeatureEnable(f)));

            Key(Display, Keys.F2);
            Pump(200);
            frmOptions Options = Screen<frmOptions>();
            Options.SwitchToTab(frmOptions.OptionsTabEnum.WebRemote);
            // Start on the web remote tab must leave the server and its Running option both off.
            AllControls(Options.roRemote).OfType<Button>().First(b => b.Text == "Start").PerformClick();
            Pump(200);
            Assert.False(m_oScoreboard.WebRemoteServerManager.Running);
            Assert.False(m_oScoreboard.InteractiveOptions.WebRemoteOptions.Running.Value);
            Options.btnCancel.PerformClick();
        }
    }
}
