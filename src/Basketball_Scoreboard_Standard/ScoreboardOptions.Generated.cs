/*
 * Defines the scoreboard's configurable settings as a single object: each public field is an
 * option object from the GALRARIX.OptionsModular library, and the constructor gives every one of
 * them its default value. Keyboard shortcuts are KeyOption instances that all share one KeyGroup,
 * which is built first with a list of disallowed keys. The video player option is handed that same
 * group. Loading saved settings goes through the base class's dictionary deserialization, wrapped
 * by the key group so that the group surrounds the loading of every field.
 */
using System;
using GALRARIX.ScoreBanner;
using GALRARIX.OptionsModular;
using GALRARIX.Timing;
using GALRARIX.LED;
using System.Windows.Forms;
using System.Drawing;

namespace Basketball_Scoreboard_Standard
{
    internal class ScoreboardOptions : GALRARIX.OptionsModular.BaseOptionObject
    {
        // set by constructor
        public BooleanOption ShowIntroScreenAtStartup;
        /// <summary>
        /// Shared by every KeyOption below and by VideoPlayer, so it has to exist before any of
        /// them is constructed.
        /// </summary>
        public KeyGroup KeyGroup;

        //keys
        public KeyOption KeyPeriodClockStart, KeyPeriodClockStop, KeyPeriodClockReset, KeyTimeout1, KeyTimeout2, KeyShowGameClockTimeOfDay;
        public KeyOption KeyPeriodPlus1, KeyPeriodMinus1, KeyPossessionTeam1, KeyPossessionTeam2, KeyPossessionNone, KeyBonusTeam1, KeyBonusTeam2;
        public KeyOption KeyClearValue, KeyNewGame, KeyBuzzerSound, KeyShowScoreboard, KeyShowCorrectionScreen;
        public KeyOption KeyTeam1ScorePlus1;
        public KeyOption KeyTeam1ScorePlus2;
        public KeyOption KeyTeam1ScorePlus3;
        public KeyOption KeyTeam1ScoreMinus1;
        public KeyOption KeyTeam2ScorePlus1;
        public KeyOption KeyTeam2ScorePlus2;
        public KeyOption KeyTeam2ScorePlus3;
        public KeyOption KeyTeam2ScoreMinus1;
        public KeyDebounceOption KeyDebounce;

        // other times
        public TimeSpanOption TimePeriodLength, TimeTimeout1, TimeTimeout2;

        //other colors
        public ColorOption ColorBackground, ColorNumberBackground, ColorTeam1Name, ColorTeam2Name, ColorTextAndBorders, ColorPeriodClock;
        public ColorOption ColorScores, ColorPeriod;
        public ColorOption ColorPossessionOn, ColorPossessionOff, ColorBonusOn, ColorBonusOff;
        public BooleanOption SelectedElementDisplayScreenEnabled;
        public ColorOption SelectedElementDisplayScreenColor;
        public IntegerOption SelectedElementDisplayScreenThickness;
        public StringOption TextPeriodTime, TextPeriod, TextPossession, TextScore, TextBonus, TextBonusIndicator;

        //fonts
        public FontOption FontTeam1, FontTeam2, FontScoreboardTitle, FontBonusIndicators, FontOtherFieldHeaders;


        public BooleanOption UsePossession;
        public BooleanOption UsePeriod;
        public BooleanOption UseBonus;
        public IntegerOption NumberOfRegularPeriodsInGame;
        public StringOption OvertimePeriodIndicator;

        //pictures
        public PictureOption PictureScoreboardLogo;
        public PictureOption PictureBackgroundPictureDisplayScreen;
        public PictureOption PictureTopLeftPicture;
        public PictureOption PictureTopRightPicture;

        public ClockDirectionOption PeriodClockDirection;
        public DigitTypeOption DigitType;
        public SoundOption SoundBuzzer, SoundEndOfPeriod, SoundEndOfTimeout;
        public ContentDisplayOption TopDisplayContent;
        public TeamOptions Team1, Team2;
        public BooleanOption ConfirmNewGame;
        public BooleanOption ConfirmPeriodTimeReset;
        public BooleanOption ConfirmCloseScoreboard;
        public BooleanOption KeepSoundCardActive;
        public BooleanOption VideosEnabled;
        public VideoPlayerOption VideoPlayer;
        public GALRARIX.OptionsModular.NoticeLoggerOption NoticeLogger;
        public GALRARIX.OptionsModular.DataOutputOption DataOutput;
        public ScoreBannerOption ScoreBanner;
        public BooleanOption ShowScoreBanner;

        public ScoreboardOptions()
        {
            ShowIntroScreenAtStartup = new BooleanOption(true);
            // The keys passed to DisallowedKeys include the digit row, the numeric keypad digits,
            // plus/minus, Add/Subtract, period/Decimal, Return, Up/Down and Space. They are
            // attached to the group that every key option below joins.
            KeyGroup = new KeyGroup(
                new DisallowedKeys(Keys.Escape, Keys.F1, Keys.F2, Keys.F10, Keys.F11, Keys.Capital, Keys.Tab, Keys.Menu, Keys.Oemplus, 
                Keys.OemMinus, Keys.Return, Keys.Subtract, Keys.Add, Keys.OemPeriod, Keys.Decimal, Keys.NumLock, Keys.Scroll, Keys.LWin, 
                Keys.RWin, Keys.Apps, Keys.D0, Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9, Keys.NumPad0, 
                Keys.NumPad1, Keys.NumPad2, Keys.NumPad3, Keys.NumPad4, Keys.NumPad5, Keys.NumPad6, Keys.NumPad7, Keys.NumPad8, Keys.NumPad9, 
                Keys.Up, Keys.Down, Keys.OemSemicolon, Keys.Space));

            // These assignments must stay after the KeyGroup line, because each KeyOption receives
            // the group. If they were moved above it, they would receive null.
            KeyPeriodClockStart = new KeyOption(Keys.O, "Start Period Time", KeyGroup);
            KeyPeriodClockStop = new KeyOption(Keys.P, "Stop Period Time", KeyGroup);
            KeyPeriodClockReset = new KeyOption(Keys.L, "Reset Period Time", KeyGroup);
            KeyTimeout1 = new KeyOption(Keys.B, "Timeout 1", KeyGroup);
            KeyTimeout2 = new KeyOption(Keys.N, "Timeout 2", KeyGroup);
            KeyShowGameClockTimeOfDay = new KeyOption(Keys.M, "Show Period Time/Time Of Day", KeyGroup);
            KeyPeriodPlus1 = new KeyOption(Keys.OemCloseBrackets, "Period +1", KeyGroup);
            KeyPeriodMinus1 = new KeyOption(Keys.OemOpenBrackets, "Period -1", KeyGroup);
            KeyPossessionTeam1 = new KeyOption(Keys.Left, "Team 1 Possession", KeyGroup);
            KeyPossessionTeam2 = new KeyOption(Keys.Right, "Team 2 Possession", KeyGroup);
            KeyPossessionNone = new KeyOption(Keys.F8, "No Possession", KeyGroup);
            KeyBonusTeam1 = new KeyOption(Keys.T, "Team 1 Bonus", KeyGroup);
            KeyBonusTeam2 = new KeyOption(Keys.G, "Team 2 Bonus", KeyGroup);
            KeyClearValue = new KeyOption(Keys.Back, "Clear Value", KeyGroup);
            KeyNewGame = new KeyOption(Keys.F5, "New Game", KeyGroup);
            KeyBuzzerSound = new KeyOption(Keys.F12, "Buzzer Sound", KeyGroup);
            KeyShowScoreboard = new KeyOption(Keys.F3, "Show Scoreboard", KeyGroup);
            KeyShowCorrectionScreen = new KeyOption(Keys.Oemtilde, "Show Correction Screen", KeyGroup);
            // Score keys follow the keyboard rows. Team 1 uses Q, W, E, R and Team 2 uses A, S, D,
            // F, each in the order +1, +2, +3, -1.
            KeyTeam1ScorePlus1 = new KeyOption(Keys.Q, "Team 1 Score +1", KeyGroup);
            KeyTeam1ScorePlus2 = new KeyOption(Keys.W, "Team 1 Score +2", KeyGroup);
            KeyTeam1ScorePlus3 = new KeyOption(Keys.E, "Team 1 Score +3", KeyGroup);
            KeyTeam1ScoreMinus1 = new KeyOption(Keys.R, "Team 1 Score -1", KeyGroup);
            KeyTeam2ScorePlus1 = new KeyOption(Keys.A, "Team 2 Score +1", KeyGroup);
            KeyTeam2ScorePlus2 = new KeyOption(Keys.S, "Team 2 Score +2", KeyGroup);
            KeyTeam2ScorePlus3 = new KeyOption(Keys.D, "Team 2 Score +3", KeyGroup);
            KeyTeam2ScoreMinus1 = new KeyOption(Keys.F, "Team 2 Score -1", KeyGroup);
            KeyDebounce = new KeyDebounceOption();

            // other times
            TimePeriodLength = new TimeSpanOption(new System.TimeSpan(0, 20, 0));
            TimeTimeout1 = new TimeSpanOption(new System.TimeSpan(0, 0, 30));
            TimeTimeout2 = new TimeSpanOption(new System.TimeSpan(0, 1, 0));

            //other colors 
            ColorBackground = new ColorOption(Color.FromArgb(0, 0, 179));
            ColorNumberBackground = new ColorOption(Color.Black);
            ColorTeam1Name = new ColorOption(Color.White);
            ColorTeam2Name = new ColorOption(Color.White);
            ColorTextAndBorders = new ColorOption(Color.White);
            ColorPeriodClock = new ColorOption(Color.Yellow);
            // The orange (255, 128, 0) is reused for scores, possession-on and the
            // selected-element outline. The gray (64, 64, 64) is used for both "off" states, and
            // the green (0, 192, 0) for both the period and bonus-on.
            ColorScores = new ColorOption(Color.FromArgb(255, 128, 0));
            ColorPeriod = new ColorOption(Color.FromArgb(0, 192, 0));
            ColorPossessionOn = new ColorOption(Color.FromArgb(255, 128, 0));
            ColorPossessionOff = new ColorOption(Color.FromArgb(64, 64, 64));
            ColorBonusOn = new ColorOption(Color.FromArgb(0, 192, 0));
            ColorBonusOff = new ColorOption(Color.FromArgb(64, 64, 64));
            SelectedElementDisplayScreenEnabled = new BooleanOption(false);
            SelectedElementDisplayScreenColor = new ColorOption(Color.FromArgb(255, 128, 0));
            SelectedElementDisplayScreenThickness = new IntegerOption(3);
            TextPeriodTime = new StringOption("PERIOD TIME");
            TextPeriod = new StringOption("PERIOD");
            TextPossession = new StringOption("POSSESSION");
            TextScore = new StringOption("SCORE");
            TextBonus = new StringOption("BONUS");
            TextBonusIndicator = new StringOption("B");

            // fonts
            FontTeam1 = new FontOption(new Font("Arial", 12f, FontStyle.Bold | FontStyle.Underline));
            FontTeam2 = new FontOption(new Font("Arial", 12f, FontStyle.Bold | FontStyle.Underline));
            FontScoreboardTitle = new FontOption(new Font("Arial", 12f, FontStyle.Bold));
            FontBonusIndicators = new FontOption(new Font("Arial", 12f, FontStyle.Bold));
            FontOtherFieldHeaders = new FontOption(new Font("Arial", 12f, FontStyle.Bold | FontStyle.Underline));

            // Possession, period and bonus display all start enabled. The regular period count
            // defaults to 4, with "E" as the overtime indicator text.
            UsePossession = new BooleanOption(true);
            UsePeriod = new BooleanOption(true);
            UseBonus = new BooleanOption(true);
            NumberOfRegularPeriodsInGame = new IntegerOption(4);
            OvertimePeriodIndicator = new StringOption("E");

            // pictures
            PictureScoreboardLogo = new PictureOption();
            PictureBackgroundPictureDisplayScreen = new PictureOption();
            PictureTopLeftPicture = new PictureOption();
            PictureTopRightPicture = new PictureOption();

            PeriodClockDirection = new ClockDirectionOption(TimeKeeper.CountDirectionEnum.Down);
            DigitType = new DigitTypeOption(LEDTypeEnum.Segments);
            // The default sound files are combined with the application's install directory rather
            // than the current working directory. They therefore resolve to BuzzerLoop.wav,
            // Buzzer.wav and Horn.wav beside the executable, wherever the program is started from.
            SoundBuzzer = new SoundOption(System.IO.Path.Combine(My.MyProject.Application.Info.DirectoryPath, "BuzzerLoop.wav"));
            SoundEndOfPeriod = new SoundOption(System.IO.Path.Combine(My.MyProject.Application.Info.DirectoryPath, "Buzzer.wav"));
            SoundEndOfTimeout = new SoundOption(System.IO.Path.Combine(My.MyProject.Application.Info.DirectoryPath, "Horn.wav"));
            // The top display starts in Message mode, with "SCOREBOARD TITLE" as its text and an
            // empty string as the third argument.
            TopDisplayContent = new ContentDisplayOption(ContentDisplayOption.ContentItemEnum.Message, "SCOREBOARD TITLE", "");
            // Team names default to HOME and GUEST through the TeamOptions(string) constructor.
            // Each team's logo starts as an empty PictureOption.
            Team1 = new TeamOptions("HOME");
            Team2 = new TeamOptions("GUEST");

            ConfirmNewGame = new BooleanOption(true);
            ConfirmPeriodTimeReset = new BooleanOption(true);
            ConfirmCloseScoreboard = new BooleanOption(true);
            KeepSoundCardActive = new BooleanOption(true);

            VideosEnabled = new BooleanOption(true);
            // The video player receives the same KeyGroup as the shortcut keys, so this line also
            // depends on the group having been created first.
            VideoPlayer = new VideoPlayerOption(KeyGroup);
            NoticeLogger = new GALRARIX.OptionsModular.NoticeLoggerOption();
            // Data output is constructed with false, while every confirmation flag and
            // KeepSoundCardActive default to true.
            DataOutput = new DataOutputOption(false);
            ScoreBanner = new ScoreBannerOption();
            ShowScoreBanner = new BooleanOption(true);
        }

        /// <summary>
        /// The base class's dictionary loading runs inside the delegate passed to
        /// KeyGroup.DeserializeWrapper. Whatever the group does before and after that call
        /// therefore brackets the loading of all fields, keys included.
        /// </summary>
        protected override void DeserializeFromDictionary(DictionaryStringObject TheValue)
        {
            KeyGroup.DeserializeWrapper(delegate { base.DeserializeFromDictionary(TheValue); });
        }
    }
}
