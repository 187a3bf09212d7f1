/*
 * Builds the scoreboard in a fixed order at launch. The registration codes are set first, then
 * both option sets are loaded from the registry, because the component builders read options: the
 * period range comes from NumberOfRegularPeriodsInGame, and the sound appliers, score banner and
 * web remote manager take option objects. Once the game, output, web-remote and licensed-feature
 * objects exist, the options are applied, the dependent flags and period clock are brought up to
 * date, and the intro is shown or skipped straight to LaunchAfterIntro. PostIntroLaunch then opens
 * the profile screens, restores saved state in standalone mode, and only then starts the clock,
 * save and registration timers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Basketball_Scoreboard_Standard
{
    /// <summary>
    /// The scoreboard's start-up: it loads the options, creates the components (those with events
    /// through their event-hooking properties), shows the intro and then opens the screens.
    /// </summary>
    public partial class BasketballScoreboardStandard
    {
        /// <summary>
        /// Formatters turn the clocks and numbers into display text. The main clock source, the
        /// score banner watchers and the web remote all read through these, so they must be built
        /// in CreateGameComponents before CreateOutputComponents wires the watchers to them.
        /// </summary>
        private GALRARIX.TimeComponents.ClockFormatted m_oPeriodTimeFormatter;
        private GALRARIX.TimeComponents.ClockFormatted m_oTimeoutTimeFormatter;
        private GALRARIX.NumberComponents.NumberFormatted m_oTeam1ScoreFormatter;
        private GALRARIX.NumberComponents.NumberFormatted m_oTeam2ScoreFormatter;
        private GALRARIX.NumberComponents.NumberFormatted m_oPeriodFormatter;
        /// <summary>
        /// A second formatter over the same m_oPeriod, separate from m_oPeriodFormatter, which the
        /// period watcher reads.
        /// </summary>
        private GALRARIX.NumberComponents.NumberFormatted m_oPeriodFormatterSportzcast;

        /// <summary>
        /// Timer periods in milliseconds. The clock timer ticks every 50 ms, which is 20 times a
        /// second. State is saved every 5000 ms. Registration is checked again every 15 * 60 * 1000
        /// = 900000 ms, which is 15 minutes.
        /// </summary>
        private const int CLOCK_TIMER_INTERVAL = 50;
        private const int SAVE_STATE_TIMER_INTERVAL = 5000;
        private const int REGISTRATION_DURING_RUN_TIMER_INTERVAL = 15 * 60 * 1000;

        /// <summary>
        /// Only the weak-reference list and the main clock source value are made here; everything
        /// else waits for Launch. m_oMainClockSource must exist before CreateGameComponents hands
        /// it to the state saver and the source selector.
        /// </summary>
        public BasketballScoreboardStandard()
        {
            m_oWeakReferences = new List<System.WeakReference>();
            m_oMainClockSource = new GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<MainClockSourceEnum>();
        }

        /// <summary>
        /// Runs start-up in order. Options are loaded before any component is created, because the
        /// builders below read them. The whole-scoreboard updates after the builders need every
        /// component to exist, and the intro comes last.
        /// </summary>
        protected override void Launch()
        {
            // The level codes set here are also what each licensed feature in
            // CreateLicensedFeatures is tied to, so they must be assigned before that method runs.
            PROGRAM_CODE_PRIMARY = 3000L;
            PROGRAM_CODE_LEVEL_1 = 3001L;
            PROGRAM_CODE_LEVEL_2 = 3002L;
            PROGRAM_CODE_LEVEL_3 = 3003L;
            PROGRAM_CODE_LEVEL_4 = 3004L;
            PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX = 3011L;
            PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX = 3012L;
            PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX = 3013L;
            PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX = 3014L;
            // The four codes of the second level family are kept as a list of their own, besides
            // being passed to the registration object below.
            m_oProgramCodesWithoutNorriRex = new long[] { PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX };
            m_oRegistrationMain = new GALRARIX.Registration.RegMain(ProgramName, PROGRAM_CODE_LEVEL_1, PROGRAM_CODE_LEVEL_2, PROGRAM_CODE_LEVEL_3, PROGRAM_CODE_LEVEL_4, PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX, PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX, PROGRAM_CODE_PRIMARY);

            // Each option set has its own storage under the profile's registry parent key, with a
            // separate key path. Load fills the option object passed in, so the values are in
            // place before any builder reads them.
            m_oOptionsStorage = new GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPathOptions(ProfileRegistryParentKey, OptionsRegistryKeyPath, m_oOptions);
            m_oOptionsStorage.Load();
            m_oInteractiveOptionsStorage = new GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPathOptions(ProfileRegistryParentKey, InteractiveOptionsRegistryKeyPath, m_oInteractiveOptions);
            m_oInteractiveOptionsStorage.Load();

            CreateGameComponents();
            CreateOutputComponents();
            CreateWebRemote();
            CreateLicensedFeatures();

            m_oHelp = new GALRARIX.Common.HelpFile(ProgramName + " Help", System.IO.Path.Combine(My.MyProject.Application.Info.DirectoryPath, "Help.txt"));
            m_oOptionsUpgradePrompt = new GALRARIX.Common.OptionsUpgradePrompt(ProgramName, new OptionsUpgraderBasketballStandardV2());

            // With everything built, the loaded options are pushed into the components. The
            // dependent flags are recomputed after the options are applied, and the period clock
            // is reset to its starting value.
            UpdateCreatedBy();
            ScoreboardOptionsChanged();
            UpdateAllDependentValues();
            PeriodTimeReset();

            // With the intro, LaunchAfterIntro is passed to the intro as its callback. Without it,
            // LaunchAfterIntro is called at once with the Launch reason, so both paths lead to the
            // same next step.
            if (m_oOptions.ShowIntroScreenAtStartup.Value)
            {
                m_oScoreboardIntro = new GALRARIX.ScoreboardIntro.ScoreboardIntro(ProgramName, LaunchAfterIntro);
                m_oScoreboardIntro.Show();
            }
            else
            {
                LaunchAfterIntro(GALRARIX.ScoreboardIntro.ScoreboardIntro.IntroCloseReasonEnum.Launch);
            }
        }

        /// <summary>
        /// Creates the game state and wires the main clock. Order matters: the clocks and
        /// formatters come before the source selector that wraps them, and every saved component
        /// exists before it is added to the state saver.
        /// </summary>
        private void CreateGameComponents()
        {
            // Flags whose values are derived from other state. They are not set directly;
            // UpdateAllDependentValues refreshes all seven together.
            m_oCanStartStopMainClock = new GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool>();
            m_oCanStartMainClock = new GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool>();
            m_oCanStopMainClock = new GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool>();
            m_oCanSetMainClock = new GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool>();
            m_oCanResetMainClock = new GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool>();
            m_oCanToggleTimeOfDay = new GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool>();
            m_oCanShowScoreboard = new GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool>();

            m_oPeriodTime = new GALRARIX.TimeComponents.Clock();
            m_oTimeoutTime = new GALRARIX.TimeComponents.Clock();
            // Only the timeout clock is given a count direction here, and it counts down. The
            // period clock keeps the Clock class's default.
            m_oTimeoutTime.CountDirection = GALRARIX.Timing.TimeKeeper.CountDirectionEnum.Down;
            // Both formatters use the minutes-seconds formatter. They differ only in the second
            // argument: 1 for the period clock and 0 for the timeout clock.
            m_oPeriodTimeFormatter = new GALRARIX.TimeComponents.ClockFormatted(m_oPeriodTime, new GALRARIX.TimeComponents.TimeFormatterMinutesSecondsDecimals(2, 1));
            m_oTimeoutTimeFormatter = new GALRARIX.TimeComponents.ClockFormatted(m_oTimeoutTime, new GALRARIX.TimeComponents.TimeFormatterMinutesSecondsDecimals(2, 0));

            m_oTeam1Name = new GALRARIX.StringComponents.StringValue();
            m_oTeam2Name = new GALRARIX.StringComponents.StringValue();
            m_oTeam1Score = new GALRARIX.NumberComponents.NumberContainer(0L, 0L, 199L);
            m_oTeam2Score = new GALRARIX.NumberComponents.NumberContainer(0L, 0L, 199L);
            m_oTeam1ScoreFormatter = new GALRARIX.NumberComponents.NumberFormatted(m_oTeam1Score, null);
            m_oTeam2ScoreFormatter = new GALRARIX.NumberComponents.NumberFormatted(m_oTeam2Score, null);
            m_oTeam1Bonus = new GALRARIX.ScoreboardComponents.BooleanValue();
            m_oTeam2Bonus = new GALRARIX.ScoreboardComponents.BooleanValue();
            // The last argument is one more than the regular period count; for example, 4 regular
            // periods give 5. This read is why the options must already be loaded when this method
            // runs.
            m_oPeriod = new GALRARIX.NumberComponents.NumberContainer(1L, 1L, m_oOptions.NumberOfRegularPeriodsInGame.Value + 1L);
            m_oPeriodFormatter = new GALRARIX.NumberComponents.NumberFormatted(m_oPeriod, null);
            m_oPeriodFormatterSportzcast = new GALRARIX.NumberComponents.NumberFormatted(m_oPeriod, null);
            m_oGamePossession = new GALRARIX.PossessionComponents.Possession();

            m_oMainClockFormatted = new GALRARIX.StringComponents.StringPassthrough();
            // The selector is given m_oMainClockFormatted_GetSource as its callback and gets one
            // source per enum value. Only the period-time source gets an external controller;
            // timeout and time of day pass null, and time of day also has no clock object.
            m_oMainClockSourceSelector = new GALRARIX.ScoreboardComponentsGeneric.SourceSelector<MainClockSourceEnum, MainClockSourceOption>(m_oMainClockFormatted_GetSource);
            m_oMainClockSourceSelector.CreateSource(MainClockSourceEnum.PeriodTime, new MainClockSourceOption(m_oPeriodTimeFormatter.AsReadOnly(), m_oPeriodTime.GetExternalController(), "Game Clock", m_oPeriodTime.AsReadOnly(), MainClockSourceOption.ConstantRunningStateEnum.None));
            m_oMainClockSourceSelector.CreateSource(MainClockSourceEnum.Timeout, new MainClockSourceOption(m_oTimeoutTimeFormatter.AsReadOnly(), null, "Timeout", m_oTimeoutTime.AsReadOnly(), MainClockSourceOption.ConstantRunningStateEnum.None));
            // m_oTimeOfDay is not created in this method, so it must already exist when this line
            // runs.
            m_oMainClockSourceSelector.CreateSource(MainClockSourceEnum.TimeOfDay, new MainClockSourceOption(m_oTimeOfDay.AsReadOnly(), null, "Time of Day", null, MainClockSourceOption.ConstantRunningStateEnum.None));
            // The selector takes its current choice from a read-only view of m_oMainClockSource,
            // the same object the state saver stores, so a restored source value is what the
            // selector reads.
            m_oMainClockSourceSelector.CurrentSourceSource = m_oMainClockSource.AsReadOnly();

            m_oCreatedBy = new GALRARIX.StringComponents.StringValue();
            m_oActionSender = new GALRARIX.NetworkScoreboardComponents.NetworkActionSender(this);

            // Each component is stored under the string given with it. m_oMainClockPreviousSource
            // and m_oTimeoutType are not created in this method and must already exist before
            // these Add calls.
            m_oScoreboardStateSaver = new GALRARIX.ScoreboardStateSave.ScoreboardStateSaver();
            m_oScoreboardStateSaver.Add("PeriodTime", m_oPeriodTime);
            m_oScoreboardStateSaver.Add("TimeoutTime", m_oTimeoutTime);
            m_oScoreboardStateSaver.Add("MainClockSource", m_oMainClockSource);
            m_oScoreboardStateSaver.Add("MainClockPreviousSource", m_oMainClockPreviousSource);
            m_oScoreboardStateSaver.Add("TimeoutType", m_oTimeoutType);
            m_oScoreboardStateSaver.Add("Team1Score", m_oTeam1Score);
            m_oScoreboardStateSaver.Add("Team1Bonus", m_oTeam1Bonus);
            m_oScoreboardStateSaver.Add("Team2Score", m_oTeam2Score);
            m_oScoreboardStateSaver.Add("Team2Bonus", m_oTeam2Bonus);
            m_oScoreboardStateSaver.Add("Period", m_oPeriod);
            m_oScoreboardStateSaver.Add("GamePossession", m_oGamePossession);
            // Saved state gets its own registry key, the program key path with \State appended,
            // separate from both option keys.
            m_oScoreboardStateStorage = new GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPath(ProfileRegistryParentKey, ProgramRegistryKeyPath + "\\State");

            // The timers are only created here. PostIntroLaunch starts them after the screens are
            // open and any saved state is loaded.
            m_oClockTimer = new GALRARIX.NetworkScoreboardComponents.NetworkTimer(CLOCK_TIMER_INTERVAL);
            m_oSaveStateTimer = new GALRARIX.NetworkScoreboardComponents.NetworkTimer(SAVE_STATE_TIMER_INTERVAL);
            m_oRegistrationDuringRunTimer = new GALRARIX.NetworkScoreboardComponents.NetworkTimer(REGISTRATION_DURING_RUN_TIMER_INTERVAL);
        }

        /// <summary>
        /// Creates the sound, video, logging, data output and score banner objects, and the
        /// watchers over the display strings built in CreateGameComponents.
        /// </summary>
        private void CreateOutputComponents()
        {
            m_oSoundBuzzer = new GALRARIX.Common.PlaySound();
            m_oSoundEndOfPeriod = new GALRARIX.Common.PlaySound();
            m_oSoundEndOfTimeout = new GALRARIX.Common.PlaySound();
            // Each sound file option gets an applier. The applier's delegate copies the path it is
            // given into the matching PlaySound's SoundFile, which keeps each option tied to its
            // own player.
            m_oFileOptionAppliers = new List<GALRARIX.OptionsModularUI.FileOptionApplier>();
            m_oFileOptionAppliers.Add(new GALRARIX.OptionsModularUI.FileOptionApplier(m_oOptions.SoundBuzzer, delegate (GALRARIX.OptionsModularUI.FileOptionApplier sender, string TheUseFilePath) { m_oSoundBuzzer.SoundFile = TheUseFilePath; }));
            m_oFileOptionAppliers.Add(new GALRARIX.OptionsModularUI.FileOptionApplier(m_oOptions.SoundEndOfPeriod, delegate (GALRARIX.OptionsModularUI.FileOptionApplier sender, string TheUseFilePath) { m_oSoundEndOfPeriod.SoundFile = TheUseFilePath; }));
            m_oFileOptionAppliers.Add(new GALRARIX.OptionsModularUI.FileOptionApplier(m_oOptions.SoundEndOfTimeout, delegate (GALRARIX.OptionsModularUI.FileOptionApplier sender, string TheUseFilePath) { m_oSoundEndOfTimeout.SoundFile = TheUseFilePath; }));
            m_oKeepSoundActiveHelper = new GALRARIX.KeepSoundActiveHelper.KeepSoundActiveHelper();

            m_oVideoPlayer = new GALRARIX.Common.VideoPlayer();
            m_oNoticeLogger = new NoticeLog.NoticeLogger();
            m_oDataOutput = new GALRARIX.DataOutput.DataOutput();

            // m_oScoreBannerConfig is not created in this method and must already exist. The
            // banner window's state comes from the interactive options, not the main options.
            m_oScoreBannerScreen = new GALRARIX.ScoreBanner.ScoreBannerScreen(m_oScoreBannerConfig, m_oInteractiveOptions.ScoreBannerWindowState);
            m_oScoreBannerKeyDebounce = new GALRARIX.Common.KeyDebounce();
            // The four watchers read the main clock text and the formatted scores and period. All
            // four sources come from CreateGameComponents, which is why it must run first.
            m_oMainClockWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string>();
            m_oMainClockWatcher.Source = m_oMainClockFormatted;
            m_oTeam1ScoreWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string>();
            m_oTeam1ScoreWatcher.Source = m_oTeam1ScoreFormatter;
            m_oTeam2ScoreWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string>();
            m_oTeam2ScoreWatcher.Source = m_oTeam2ScoreFormatter;
            m_oPeriodWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string>();
            m_oPeriodWatcher.Source = m_oPeriodFormatter;
        }

        /// <summary>
        /// Creates the web remote server and registers one receiver per command name string. The
        /// first five receivers are given controller properties. Each of the others is given a
        /// method of this class to run. The manager takes the interactive web remote options, and
        /// PostIntroLaunch has it apply them.
        /// </summary>
        private void CreateWebRemote()
        {
            m_oWebRemoteServer = new GALRARIX.HttpRemote2.HttpRemoteServer();
            m_oWebRemoteServer.ProcessMessages = true;
            m_oContentTokenHandler = new GALRARIX.HttpRemote2.ContentTokenHandler(m_oWebRemoteServer);
            m_oWebRemoteServerManager = new GALRARIX.HttpRemote2.HttpRemoteServerManager(m_oWebRemoteServer, m_oInteractiveOptions.WebRemoteOptions);

            m_oPeriodTimeWebRemote = new GALRARIX.HttpRemote2.CommandReceiverTime(m_oWebRemoteServer, "period-time", PeriodTimeController);
            m_oTeam1ScoreWebRemote = new GALRARIX.HttpRemote2.CommandReceiverNumber(m_oWebRemoteServer, "team-1-score", Team1ScoreController);
            m_oTeam2ScoreWebRemote = new GALRARIX.HttpRemote2.CommandReceiverNumber(m_oWebRemoteServer, "team-2-score", Team2ScoreController);
            m_oPeriodWebRemote = new GALRARIX.HttpRemote2.CommandReceiverNumber(m_oWebRemoteServer, "period", PeriodController);
            m_oVideoPlayerWebRemote = new GALRARIX.HttpRemote2.CommandReceiverVideoPlayer(m_oWebRemoteServer, "video-player", VideoPlayerController);
            m_oVideoPlayerTokenContent = new GALRARIX.HttpRemote2.TokenContentVideoPlayer(m_oContentTokenHandler);
            m_oPeriodTimeResetWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "period-time-reset", PeriodTimeReset);
            m_oTimeout1ToggleWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "timeout-1-toggle", Timeout1Toggle);
            m_oTimeout2ToggleWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "timeout-2-toggle", Timeout2Toggle);
            m_oToggleTimeOfDayWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "toggle-time-of-day", ToggleTimeOfDay);
            m_oTeam1BonusToggleWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "team-1-bonus-toggle", Team1BonusToggle);
            m_oTeam2BonusToggleWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "team-2-bonus-toggle", Team2BonusToggle);
            m_oGamePossessionToggleTeam1WebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "possession-toggle-team-1", GamePossessionToggleTeam1);
            m_oGamePossessionToggleTeam2WebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "possession-toggle-team-2", GamePossessionToggleTeam2);
            m_oGamePossessionNoneWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "possession-none", GamePossessionNone);
            m_oBuzzerToggleWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "buzzer-toggle", BuzzerToggle);
            m_oNewGameWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "new-game", NewGame);
            m_oShowScoreboardWebRemote = new GALRARIX.HttpRemote2.CommandReceiverActionExecute(m_oWebRemoteServer, "show-scoreboard", ShowScoreboard);
        }

        /// <summary>
        /// Lists each feature with the level code it belongs to and a sentence describing what
        /// happens when it is switched off. Each feature also gets two methods of this class.
        /// Levels 1, 2 and 3 each hold two features, and level 4 holds one.
        /// </summary>
        private void CreateLicensedFeatures()
        {
            m_oLicensedFeatures.Add(new LicensedFeature(LicensedFeatureTypeEnum.ControlScreen, "Control Screen", "The control screen is closed.", PROGRAM_CODE_LEVEL_1, ControlScreenAvailableIsEnabled, ControlScreenAvailableDisable));
            m_oLicensedFeatures.Add(new LicensedFeature(LicensedFeatureTypeEnum.WebRemote, "Web Remote", "The web remote is stopped.", PROGRAM_CODE_LEVEL_1, WebRemoteIsEnabled, WebRemoteDisable));
            m_oLicensedFeatures.Add(new LicensedFeature(LicensedFeatureTypeEnum.Videos, "Videos", "Videos are switched off.", PROGRAM_CODE_LEVEL_2, VideosEnableIsEnabled, VideosEnableDisable));
            m_oLicensedFeatures.Add(new LicensedFeature(LicensedFeatureTypeEnum.TopLeftRightPictures, "Top Left and Right Pictures", "The top left and right pictures are removed.", PROGRAM_CODE_LEVEL_2, PicturesTopLeftRightIsEnabled, PicturesTopLeftRightDisable));
            m_oLicensedFeatures.Add(new LicensedFeature(LicensedFeatureTypeEnum.ScoreBanner, "Score Banner", "The score banner is hidden.", PROGRAM_CODE_LEVEL_3, ShowScoreBannerIsEnabled, ShowScoreBannerDisable));
            m_oLicensedFeatures.Add(new LicensedFeature(LicensedFeatureTypeEnum.PositionScreensUsingCoordinates, "Position Screens Using Coordinates", "Screens open at their default positions.", PROGRAM_CODE_LEVEL_3, PositionScreensUsingCoordinatesIsEnabled, PositionScreensUsingCoordinatesDisable));
            m_oLicensedFeatures.Add(new LicensedFeature(LicensedFeatureTypeEnum.DataOutput, "Data Output", "Data output is switched off.", PROGRAM_CODE_LEVEL_4, DataOutputIsEnabled, DataOutputDisable));
        }

        /// <summary>
        /// Refreshes all seven flags made at the start of CreateGameComponents. Launch calls it
        /// after ScoreboardOptionsChanged, so the flags are computed from options that have already
        /// been applied.
        /// </summary>
        private void UpdateAllDependentValues()
        {
            m_oCanStartStopMainClock.Update();
            m_oCanStartMainClock.Update();
            m_oCanStopMainClock.Update();
            m_oCanSetMainClock.Update();
            m_oCanResetMainClock.Update();
            m_oCanToggleTimeOfDay.Update();
            m_oCanShowScoreboard.Update();
        }

        /// <summary>
        /// Finishes start-up after the intro. It returns false and starts nothing when the profile
        /// screens could not be opened; otherwise it returns true. Saved state is only loaded, and
        /// only saved periodically, in standalone mode.
        /// </summary>
        private bool PostIntroLaunch()
        {
            if (OpenProfileScreens() == false)
            {
                return false;
            }

            // Only standalone mode restores saved state and starts the 5-second save timer; other
            // launch modes run without either.
            if (LaunchMode == LaunchModeEnum.Standalone)
            {
                StateLoad();
                m_LoadedState = true;
                // Options are applied again so that a feature switched off since the save does
                // not show the loaded value.
                ScoreboardOptionsChanged();
                m_oSaveStateTimer.Start();
            }

            // The clock timer starts only after any state load, so its first tick works on the
            // restored clocks.
            m_oClockTimer.Start();
            m_oWebRemoteServerManager.MakeServerUseOptions();

            m_Launched = true;
            ScoreBannerUpdateVisible();

            // Registration is checked once now with the Startup reason, then every 15 minutes by
            // the timer.
            CheckRegistrationDuringRun(DuringRunReasonEnum.Startup);
            m_oRegistrationDuringRunTimer.Start();

            // The first-run offer happens once. The flag is set and saved right after the offer,
            // so later launches skip it even when no upgrade was possible or the user declined.
            if (m_oInteractiveOptions.FirstRunCompleted.Value == false)
            {
                OfferUpgradeAtFirstRun();
                m_oInteractiveOptions.FirstRunCompleted.Value = true;
                InteractiveOptionsSave();
            }
            return true;
        }

        /// <summary>
        /// Stops without a change when no earlier version's options can be upgraded, or when the
        /// prompt returns no upgrader. Otherwise the older options are inserted into m_oOptions and
        /// then saved and applied. The options screen is then opened with an import-completed note
        /// naming the earlier program and a prompt to review the settings.
        /// </summary>
        private void OfferUpgradeAtFirstRun()
        {
            if (CanUpgradeOptionsFromPreviousVersion() == false)
            {
                return;
            }
            IOptionsUpgrader TheUpgrader = PromptToUpgradeOptions(GALRARIX.Common.OptionsUpgradePrompt.UpgradeModeEnum.FirstRun, null);
            if (TheUpgrader is null)
            {
                return;
            }
            TheUpgrader.InsertPreviousVersionOptions(m_oOptions, this, null);
            SaveAndApplyOptions();
            var TheShowOptionsInfo = new ShowOptionsInfo();
            TheShowOptionsInfo.NeedToShowOptions = true;
            TheShowOptionsInfo.ShowImportCompletedMessageProgramName = TheUpgrader.PreviousVersionProgramName;
            TheShowOptionsInfo.ShowImportReviewMessage = true;
            ShowOptions(null, TheShowOptionsInfo);
        }

        /// <summary>
        /// Asks the user a yes/no question for the screens, through the scoreboard's own prompt.
        /// </summary>
        internal bool AskUser(string Question)
        {
            return AskYesNo(Question);
        }

        /// <summary>
        /// Standalone, each file option's local path is its own value.
        /// </summary>
        private void PopulateLocalFilePathsForOptions(ScoreboardOptions TheOptions)
        {
            // Every file option found in the options structure is covered, not only the three
            // sounds wired in CreateOutputComponents.
            foreach (GALRARIX.OptionsModular.FileOption ThisFile in GALRARIX.OptionsModular.FileOption.GetFilesFromOptionsStructure(TheOptions))
            {
                ThisFile.UseFilePath = ThisFile.Value;
            }
        }
    }
}
