/*
 * Central scoreboard object: it owns the game state, the options, the web remote, the score banner
 * and the licence checks, and connects them. The game state is the period clock, timeout clock,
 * time of day, scores, bonus flags, period and possession. Each component that raises events sits
 * behind a property whose setter unhooks the handlers from the old instance and hooks them to the
 * new one, so assigning a component is all the wiring it needs. Methods marked as network actions
 * first call the action sender and skip their own body when it reports true. Option edits flow
 * through SaveAndApplyOptions, which saves, pushes values into every component and sends them on,
 * unless QueueChanges is holding them back. Permission flags such as CanStartMainClock are
 * dependent values that recompute in their UpdateNeeded handlers whenever clock or source events
 * ask them to.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Basketball_Scoreboard_Standard
{
    public partial class BasketballScoreboardStandard : GALRARIX.NetworkScoreboard.BaseNetworkScoreboard
    {

        /// <summary>
        /// Root registry path under the current user. ProgramRegistryKeyPath appends
        /// ProgramNameRegistry to it, and the Options, InteractiveOptions, WebRemote and Profile
        /// subkeys hang below that.
        /// </summary>
        private const string REGISTRY_KEY_PATH_BASE = "Software\\VB and VBA Program Settings";

        /// <summary>
        /// Screen type ids used to build the profile groups and the default profile.
        /// ControlScreenAvailableDisable passes the display id when it takes the control screen
        /// group out of use.
        /// </summary>
        internal const string SCREEN_TYPE_ID_CONTROL = "control2";
        internal const string SCREEN_TYPE_ID_DISPLAY = "display";

        #region Options

        /// <summary>
        /// Live options that the scoreboard runs on. The options dialog edits a copy, and
        /// ApplyOptionsFromOptionsScreen copies that back here, so cancelling the dialog leaves
        /// these values untouched.
        /// </summary>
        private ScoreboardOptions m_oOptions = new ScoreboardOptions();
        /// <summary>
        /// Registry storage for m_oOptions. Save is called from LaunchAfterIntro and from
        /// SaveAndApplyOptions.
        /// </summary>
        private GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPathOptions m_oOptionsStorage;

        /// <summary>
        /// Options that change during normal use rather than through the options dialog, such as
        /// the imported file list and the web remote settings. They are saved through their own
        /// storage.
        /// </summary>
        private InteractiveOptions m_oInteractiveOptions = new InteractiveOptions();
        private GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPathOptions m_oInteractiveOptionsStorage;

        #endregion



        #region Web Remote

        private GALRARIX.HttpRemote2.HttpRemoteServer _m_oWebRemoteServer;

        /// <summary>
        /// Setter pattern shared by every event-bearing component below: it detaches the handler
        /// from the current instance, stores the new value, then attaches the handler when the new
        /// value is not null. At most one server instance feeds RequestReceived into this class,
        /// and assigning null simply unhooks it.
        /// </summary>
        private GALRARIX.HttpRemote2.HttpRemoteServer m_oWebRemoteServer
        {
            get
            {
                return _m_oWebRemoteServer;
            }

            // Synchronized makes the setter lock this instance, so two threads cannot interleave
            // one detach-and-attach sequence with another.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oWebRemoteServer != null)
                {
                    _m_oWebRemoteServer.RequestReceived -= m_oWebRemoteServer_RequestReceived;
                }

                _m_oWebRemoteServer = value;
                if (_m_oWebRemoteServer != null)
                {
                    _m_oWebRemoteServer.RequestReceived += m_oWebRemoteServer_RequestReceived;
                }
            }
        }

        private GALRARIX.HttpRemote2.ContentTokenHandler _m_oContentTokenHandler;

        /// <summary>
        /// Token handler whose TokenContentRequested event fills web remote page tokens from the
        /// options; see m_oContentTokenHandler_TokenContentRequested.
        /// </summary>
        private GALRARIX.HttpRemote2.ContentTokenHandler m_oContentTokenHandler
        {
            get
            {
                return _m_oContentTokenHandler;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oContentTokenHandler != null)
                {
                    _m_oContentTokenHandler.TokenContentRequested -= m_oContentTokenHandler_TokenContentRequested;
                }

                _m_oContentTokenHandler = value;
                if (_m_oContentTokenHandler != null)
                {
                    _m_oContentTokenHandler.TokenContentRequested += m_oContentTokenHandler_TokenContentRequested;
                }
            }
        }

        private GALRARIX.HttpRemote2.HttpRemoteServerManager _m_oWebRemoteServerManager;

        /// <summary>
        /// Server manager whose SaveOptions event saves the interactive options, where the web
        /// remote settings live.
        /// </summary>
        private GALRARIX.HttpRemote2.HttpRemoteServerManager m_oWebRemoteServerManager
        {
            get
            {
                return _m_oWebRemoteServerManager;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oWebRemoteServerManager != null)
                {
                    _m_oWebRemoteServerManager.SaveOptions -= m_oWebRemoteServerManager_SaveOptions;
                }

                _m_oWebRemoteServerManager = value;
                if (_m_oWebRemoteServerManager != null)
                {
                    _m_oWebRemoteServerManager.SaveOptions += m_oWebRemoteServerManager_SaveOptions;
                }
            }
        }

        /// <summary>
        /// Text sent to web remote clients while incoming messages are blocked; see
        /// WebRemoteSendDuringRunMessage.
        /// </summary>
        private const string WEB_REMOTE_MESSAGE_TRIAL_NOTICE = "The scoreboard is showing the trial notice.  Please close the trial notice on the scoreboard computer and try again.";

        #endregion



        #region State Saving

        /// <summary>
        /// StateSave takes a snapshot from the saver and writes it to the storage below. StateLoad
        /// reads it back in the reverse order.
        /// </summary>
        private GALRARIX.ScoreboardStateSave.ScoreboardStateSaver m_oScoreboardStateSaver;
        private GALRARIX.OptionsModular.OptionStorageRegistry.ParentKeyKeyPath m_oScoreboardStateStorage;

        private GALRARIX.NetworkScoreboardComponents.NetworkTimer _m_oSaveStateTimer;

        /// <summary>
        /// Each tick writes a state snapshot. CloseScoreboard stops this timer before its final
        /// save in standalone mode.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.NetworkTimer m_oSaveStateTimer
        {
            get
            {
                return _m_oSaveStateTimer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oSaveStateTimer != null)
                {
                    _m_oSaveStateTimer.Tick -= m_oSaveStateTimer_Tick;
                }

                _m_oSaveStateTimer = value;
                if (_m_oSaveStateTimer != null)
                {
                    _m_oSaveStateTimer.Tick += m_oSaveStateTimer_Tick;
                }
            }
        }

        /// <summary>
        /// CloseScoreboard writes a final state snapshot only when this is true.
        /// </summary>
        private bool m_LoadedState;

        #endregion



        private NoticeLog.NoticeLogger m_oNoticeLogger;

        private GALRARIX.DataOutput.DataOutput _m_oDataOutput;

        /// <summary>
        /// Data output whose data-needed event is answered by GetSportzcastDataBasketball with the
        /// current teams, scores, clock, period and possession.
        /// </summary>
        private GALRARIX.DataOutput.DataOutput m_oDataOutput
        {
            get
            {
                return _m_oDataOutput;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oDataOutput != null)
                {
                    _m_oDataOutput.SportzcastDataNeeded -= m_oDataOutput_SportzcastDataNeeded;
                }

                _m_oDataOutput = value;
                if (_m_oDataOutput != null)
                {
                    _m_oDataOutput.SportzcastDataNeeded += m_oDataOutput_SportzcastDataNeeded;
                }
            }
        }

        #region Clocks

        private GALRARIX.NetworkScoreboardComponents.NetworkTimer _m_oClockTimer;

        /// <summary>
        /// Shared tick source. Each tick advances the period clock, then the timeout clock, then
        /// the time of day.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.NetworkTimer m_oClockTimer
        {
            get
            {
                return _m_oClockTimer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oClockTimer != null)
                {
                    _m_oClockTimer.Tick -= m_oClockTimer_Tick;
                }

                _m_oClockTimer = value;
                if (_m_oClockTimer != null)
                {
                    _m_oClockTimer.Tick += m_oClockTimer_Tick;
                }
            }
        }

        private GALRARIX.TimeComponents.Clock _m_oPeriodTime;

        /// <summary>
        /// Period clock. Eight handlers keep the permission flags current, veto external edits the
        /// flags forbid, and track when the period runs out.
        /// </summary>
        private GALRARIX.TimeComponents.Clock m_oPeriodTime
        {
            get
            {
                return _m_oPeriodTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oPeriodTime != null)
                {
                    _m_oPeriodTime.RunningChanged -= m_oPeriodTime_RunningChanged;
                    _m_oPeriodTime.ExternalToggleRunning -= m_oPeriodTime_ExternalToggleRunning;
                    _m_oPeriodTime.ExternalSetTime -= m_oPeriodTime_ExternalSetTime;
                    _m_oPeriodTime.ExternalChangeTime -= m_oPeriodTime_ExternalChangeTime;
                    _m_oPeriodTime.ExternalClearTime -= m_oPeriodTime_ExternalClearTime;
                    _m_oPeriodTime.TimeTicked -= m_oPeriodTime_TimeTicked;
                    _m_oPeriodTime.CountToTimeReached -= m_oPeriodTime_CountToTimeReached;
                    _m_oPeriodTime.CanChangeRunningChanged -= m_oPeriodTime_CanChangeRunningChanged;
                }

                _m_oPeriodTime = value;
                if (_m_oPeriodTime != null)
                {
                    _m_oPeriodTime.RunningChanged += m_oPeriodTime_RunningChanged;
                    _m_oPeriodTime.ExternalToggleRunning += m_oPeriodTime_ExternalToggleRunning;
                    _m_oPeriodTime.ExternalSetTime += m_oPeriodTime_ExternalSetTime;
                    _m_oPeriodTime.ExternalChangeTime += m_oPeriodTime_ExternalChangeTime;
                    _m_oPeriodTime.ExternalClearTime += m_oPeriodTime_ExternalClearTime;
                    _m_oPeriodTime.TimeTicked += m_oPeriodTime_TimeTicked;
                    _m_oPeriodTime.CountToTimeReached += m_oPeriodTime_CountToTimeReached;
                    _m_oPeriodTime.CanChangeRunningChanged += m_oPeriodTime_CanChangeRunningChanged;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverTime m_oPeriodTimeWebRemote;
        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oPeriodTimeResetWebRemote;

        private GALRARIX.TimeComponents.Clock _m_oTimeoutTime;

        /// <summary>
        /// Timeout clock. Only its count-to-time event is handled, and that event ends the timeout.
        /// </summary>
        private GALRARIX.TimeComponents.Clock m_oTimeoutTime
        {
            get
            {
                return _m_oTimeoutTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oTimeoutTime != null)
                {
                    _m_oTimeoutTime.CountToTimeReached -= m_oTimeoutTime_CountToTimeReached;
                }

                _m_oTimeoutTime = value;
                if (_m_oTimeoutTime != null)
                {
                    _m_oTimeoutTime.CountToTimeReached += m_oTimeoutTime_CountToTimeReached;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oTimeout1ToggleWebRemote;
        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oTimeout2ToggleWebRemote;

        /// <summary>
        /// Which timeout is on the main clock. It stays None outside a timeout; TimeoutStop sets it
        /// back to None.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<TimeoutTypeEnum> m_oTimeoutType = new GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<TimeoutTypeEnum>();

        private GALRARIX.TimeComponents.TimeOfDay m_oTimeOfDay = new GALRARIX.TimeComponents.TimeOfDay();

        private GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<MainClockSourceEnum> _m_oMainClockSource;

        /// <summary>
        /// Which clock the main display shows. Every change recomputes all six permission flags in
        /// m_oMainClockSource_DataChanged.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<MainClockSourceEnum> m_oMainClockSource
        {
            get
            {
                return _m_oMainClockSource;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oMainClockSource != null)
                {
                    _m_oMainClockSource.DataChanged -= m_oMainClockSource_DataChanged;
                }

                _m_oMainClockSource = value;
                if (_m_oMainClockSource != null)
                {
                    _m_oMainClockSource.DataChanged += m_oMainClockSource_DataChanged;
                }
            }
        }

        /// <summary>
        /// Source that was active before a timeout began. TimeoutStop restores it when the timeout
        /// ends.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<MainClockSourceEnum> m_oMainClockPreviousSource = new GALRARIX.ScoreboardComponentsGeneric.EnumValueGeneric<MainClockSourceEnum>();
        private GALRARIX.StringComponents.StringPassthrough m_oMainClockFormatted;
        private GALRARIX.ScoreboardComponentsGeneric.SourceSelector<MainClockSourceEnum, MainClockSourceOption> m_oMainClockSourceSelector;
        /// <summary>
        /// Points the formatted passthrough at the source of the chosen option, so the main clock
        /// text follows whatever the selector picked.
        /// </summary>
        private void m_oMainClockFormatted_GetSource(MainClockSourceOption SourceOption)
        {
            m_oMainClockFormatted.Source = SourceOption.Source;
        }

        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> _m_oMainClockWatcher;

        /// <summary>
        /// Watches the main clock text and copies each new value to the score banner.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> m_oMainClockWatcher
        {
            get
            {
                return _m_oMainClockWatcher;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oMainClockWatcher != null)
                {
                    _m_oMainClockWatcher.DataChanged -= m_oMainClockWatcher_DataChanged;
                }

                _m_oMainClockWatcher = value;
                if (_m_oMainClockWatcher != null)
                {
                    _m_oMainClockWatcher.DataChanged += m_oMainClockWatcher_DataChanged;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oToggleTimeOfDayWebRemote;

        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> _m_oCanStartStopMainClock;

        /// <summary>
        /// True when the period clock can be started or stopped at all: the main source is
        /// PeriodTime and the clock allows it. This is the flag that gates toggling, external
        /// running changes and AllClocksSetRunning.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> m_oCanStartStopMainClock
        {
            get
            {
                return _m_oCanStartStopMainClock;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCanStartStopMainClock != null)
                {
                    _m_oCanStartStopMainClock.UpdateNeeded -= m_oCanStartStopMainClock_UpdateNeeded;
                }

                _m_oCanStartStopMainClock = value;
                if (_m_oCanStartStopMainClock != null)
                {
                    _m_oCanStartStopMainClock.UpdateNeeded += m_oCanStartStopMainClock_UpdateNeeded;
                }
            }
        }

        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> _m_oCanStartMainClock;

        /// <summary>
        /// Same as the start/stop flag but also needs the clock to be stopped. Its counterpart
        /// below needs the clock to be running.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> m_oCanStartMainClock
        {
            get
            {
                return _m_oCanStartMainClock;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCanStartMainClock != null)
                {
                    _m_oCanStartMainClock.UpdateNeeded -= m_oCanStartMainClock_UpdateNeeded;
                }

                _m_oCanStartMainClock = value;
                if (_m_oCanStartMainClock != null)
                {
                    _m_oCanStartMainClock.UpdateNeeded += m_oCanStartMainClock_UpdateNeeded;
                }
            }
        }

        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> _m_oCanStopMainClock;

        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> m_oCanStopMainClock
        {
            get
            {
                return _m_oCanStopMainClock;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCanStopMainClock != null)
                {
                    _m_oCanStopMainClock.UpdateNeeded -= m_oCanStopMainClock_UpdateNeeded;
                }

                _m_oCanStopMainClock = value;
                if (_m_oCanStopMainClock != null)
                {
                    _m_oCanStopMainClock.UpdateNeeded += m_oCanStopMainClock_UpdateNeeded;
                }
            }
        }

        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> _m_oCanSetMainClock;

        /// <summary>
        /// True only while the main source is PeriodTime. External set and change requests on the
        /// period clock are cancelled when it is false.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> m_oCanSetMainClock
        {
            get
            {
                return _m_oCanSetMainClock;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCanSetMainClock != null)
                {
                    _m_oCanSetMainClock.UpdateNeeded -= m_oCanSetMainClock_UpdateNeeded;
                }

                _m_oCanSetMainClock = value;
                if (_m_oCanSetMainClock != null)
                {
                    _m_oCanSetMainClock.UpdateNeeded += m_oCanSetMainClock_UpdateNeeded;
                }
            }
        }

        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> _m_oCanResetMainClock;

        /// <summary>
        /// Same rule as the set flag. PeriodTimeReset returns early while it is false.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> m_oCanResetMainClock
        {
            get
            {
                return _m_oCanResetMainClock;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCanResetMainClock != null)
                {
                    _m_oCanResetMainClock.UpdateNeeded -= m_oCanResetMainClock_UpdateNeeded;
                }

                _m_oCanResetMainClock = value;
                if (_m_oCanResetMainClock != null)
                {
                    _m_oCanResetMainClock.UpdateNeeded += m_oCanResetMainClock_UpdateNeeded;
                }
            }
        }

        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> _m_oCanToggleTimeOfDay;

        /// <summary>
        /// True when no timeout is on the main clock and the period clock is stopped.
        /// ToggleTimeOfDay does nothing while it is false.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> m_oCanToggleTimeOfDay
        {
            get
            {
                return _m_oCanToggleTimeOfDay;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCanToggleTimeOfDay != null)
                {
                    _m_oCanToggleTimeOfDay.UpdateNeeded -= m_oCanToggleTimeOfDay_UpdateNeeded;
                }

                _m_oCanToggleTimeOfDay = value;
                if (_m_oCanToggleTimeOfDay != null)
                {
                    _m_oCanToggleTimeOfDay.UpdateNeeded += m_oCanToggleTimeOfDay_UpdateNeeded;
                }
            }
        }

        /// <summary>
        /// Set when the running period clock reaches its count-to time. m_oPeriodTimeExpirationTime
        /// records the clock value at that moment, and the flag clears once the clock shows any
        /// other time.
        /// </summary>
        private bool m_PeriodTimeExpired;
        private TimeSpan m_oPeriodTimeExpirationTime;

        #endregion



        #region Data

        private GALRARIX.StringComponents.StringValue m_oTeam1Name;

        private GALRARIX.StringComponents.StringValue m_oTeam2Name;

        /// <summary>
        /// Team 1 score; its formatted text is exposed and watched for the banner.
        /// </summary>
        private GALRARIX.NumberComponents.NumberContainer m_oTeam1Score;

        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> _m_oTeam1ScoreWatcher;

        /// <summary>
        /// Sends a new team 1 score to the banner together with team 2's current formatted score,
        /// because the banner takes both at once.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> m_oTeam1ScoreWatcher
        {
            get
            {
                return _m_oTeam1ScoreWatcher;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oTeam1ScoreWatcher != null)
                {
                    _m_oTeam1ScoreWatcher.DataChanged -= m_oTeam1ScoreWatcher_DataChanged;
                }

                _m_oTeam1ScoreWatcher = value;
                if (_m_oTeam1ScoreWatcher != null)
                {
                    _m_oTeam1ScoreWatcher.DataChanged += m_oTeam1ScoreWatcher_DataChanged;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverNumber m_oTeam1ScoreWebRemote;

        private GALRARIX.ScoreboardComponents.BooleanValue _m_oTeam1Bonus;

        /// <summary>
        /// Team 1 bonus flag. External set requests are cancelled while the bonus option is off.
        /// </summary>
        private GALRARIX.ScoreboardComponents.BooleanValue m_oTeam1Bonus
        {
            get
            {
                return _m_oTeam1Bonus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oTeam1Bonus != null)
                {
                    _m_oTeam1Bonus.ExternalSetValue -= m_oTeam1Bonus_ExternalSetValue;
                }

                _m_oTeam1Bonus = value;
                if (_m_oTeam1Bonus != null)
                {
                    _m_oTeam1Bonus.ExternalSetValue += m_oTeam1Bonus_ExternalSetValue;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oTeam1BonusToggleWebRemote;

        private GALRARIX.NumberComponents.NumberContainer m_oTeam2Score;

        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> _m_oTeam2ScoreWatcher;

        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> m_oTeam2ScoreWatcher
        {
            get
            {
                return _m_oTeam2ScoreWatcher;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oTeam2ScoreWatcher != null)
                {
                    _m_oTeam2ScoreWatcher.DataChanged -= m_oTeam2ScoreWatcher_DataChanged;
                }

                _m_oTeam2ScoreWatcher = value;
                if (_m_oTeam2ScoreWatcher != null)
                {
                    _m_oTeam2ScoreWatcher.DataChanged += m_oTeam2ScoreWatcher_DataChanged;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverNumber m_oTeam2ScoreWebRemote;

        private GALRARIX.ScoreboardComponents.BooleanValue _m_oTeam2Bonus;

        private GALRARIX.ScoreboardComponents.BooleanValue m_oTeam2Bonus
        {
            get
            {
                return _m_oTeam2Bonus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oTeam2Bonus != null)
                {
                    _m_oTeam2Bonus.ExternalSetValue -= m_oTeam2Bonus_ExternalSetValue;
                }

                _m_oTeam2Bonus = value;
                if (_m_oTeam2Bonus != null)
                {
                    _m_oTeam2Bonus.ExternalSetValue += m_oTeam2Bonus_ExternalSetValue;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oTeam2BonusToggleWebRemote;

        private GALRARIX.NumberComponents.NumberContainer _m_oPeriod;

        /// <summary>
        /// Period number. External set, clear and change requests are all cancelled while the
        /// period option is off; NewGame and option changes write Value directly.
        /// </summary>
        private GALRARIX.NumberComponents.NumberContainer m_oPeriod
        {
            get
            {
                return _m_oPeriod;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oPeriod != null)
                {
                    _m_oPeriod.ExternalSetValue -= m_oPeriod_ExternalSetValue;
                    _m_oPeriod.ExternalClearValue -= m_oPeriod_ExternalClearValue;
                    _m_oPeriod.ExternalChangeValue -= m_oPeriod_ExternalChangeValue;
                }

                _m_oPeriod = value;
                if (_m_oPeriod != null)
                {
                    _m_oPeriod.ExternalSetValue += m_oPeriod_ExternalSetValue;
                    _m_oPeriod.ExternalClearValue += m_oPeriod_ExternalClearValue;
                    _m_oPeriod.ExternalChangeValue += m_oPeriod_ExternalChangeValue;
                }
            }
        }

        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> _m_oPeriodWatcher;

        /// <summary>
        /// Copies each new formatted period text to the banner.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> m_oPeriodWatcher
        {
            get
            {
                return _m_oPeriodWatcher;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oPeriodWatcher != null)
                {
                    _m_oPeriodWatcher.DataChanged -= m_oPeriodWatcher_DataChanged;
                }

                _m_oPeriodWatcher = value;
                if (_m_oPeriodWatcher != null)
                {
                    _m_oPeriodWatcher.DataChanged += m_oPeriodWatcher_DataChanged;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverNumber m_oPeriodWebRemote;

        private GALRARIX.PossessionComponents.Possession _m_oGamePossession;

        /// <summary>
        /// Possession indicator. External set requests are cancelled while the possession option is
        /// off.
        /// </summary>
        private GALRARIX.PossessionComponents.Possession m_oGamePossession
        {
            get
            {
                return _m_oGamePossession;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oGamePossession != null)
                {
                    _m_oGamePossession.ExternalSetValue -= m_oGamePossession_ExternalSetValue;
                }

                _m_oGamePossession = value;
                if (_m_oGamePossession != null)
                {
                    _m_oGamePossession.ExternalSetValue += m_oGamePossession_ExternalSetValue;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oGamePossessionToggleTeam1WebRemote;
        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oGamePossessionToggleTeam2WebRemote;
        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oGamePossessionNoneWebRemote;

        #endregion



        #region Sounds

        /// <summary>
        /// Sound players: the buzzer loops until stopped, while the end-of-period and
        /// end-of-timeout sounds play once per event.
        /// </summary>
        private GALRARIX.Common.PlaySound m_oSoundBuzzer;
        private GALRARIX.Common.PlaySound m_oSoundEndOfPeriod;
        private GALRARIX.Common.PlaySound m_oSoundEndOfTimeout;
        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oBuzzerToggleWebRemote;
        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oNewGameWebRemote;

        #endregion



        #region Video

        private GALRARIX.Common.VideoPlayer _m_oVideoPlayer;

        /// <summary>
        /// Video player. Playback start and end refresh m_oCanShowScoreboard, and queue triggers
        /// are cancelled while videos are disabled.
        /// </summary>
        private GALRARIX.Common.VideoPlayer m_oVideoPlayer
        {
            get
            {
                return _m_oVideoPlayer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oVideoPlayer != null)
                {
                    _m_oVideoPlayer.PlaybackStarted -= m_oVideoPlayer_PlaybackStarted;
                    _m_oVideoPlayer.PlaybackEnded -= m_oVideoPlayer_PlaybackEnded;
                    _m_oVideoPlayer.ExternalTriggerQueue -= m_oVideoPlayer_ExternalTriggerQueue;
                }

                _m_oVideoPlayer = value;
                if (_m_oVideoPlayer != null)
                {
                    _m_oVideoPlayer.PlaybackStarted += m_oVideoPlayer_PlaybackStarted;
                    _m_oVideoPlayer.PlaybackEnded += m_oVideoPlayer_PlaybackEnded;
                    _m_oVideoPlayer.ExternalTriggerQueue += m_oVideoPlayer_ExternalTriggerQueue;
                }
            }
        }

        private GALRARIX.HttpRemote2.CommandReceiverVideoPlayer m_oVideoPlayerWebRemote;
        private GALRARIX.HttpRemote2.CommandReceiverActionExecute m_oShowScoreboardWebRemote;
        private GALRARIX.HttpRemote2.TokenContentVideoPlayer m_oVideoPlayerTokenContent;

        #endregion



        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> _m_oCanShowScoreboard;

        /// <summary>
        /// True while a video is playing, the only time ShowScoreboard has an effect to report.
        /// </summary>
        private GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> m_oCanShowScoreboard
        {
            get
            {
                return _m_oCanShowScoreboard;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCanShowScoreboard != null)
                {
                    _m_oCanShowScoreboard.UpdateNeeded -= m_oCanShowScoreboard_UpdateNeeded;
                }

                _m_oCanShowScoreboard = value;
                if (_m_oCanShowScoreboard != null)
                {
                    _m_oCanShowScoreboard.UpdateNeeded += m_oCanShowScoreboard_UpdateNeeded;
                }
            }
        }

        /// <summary>
        /// Created-by text. UpdateCreatedBy sets it after registration checks.
        /// </summary>
        private GALRARIX.StringComponents.StringValue m_oCreatedBy;



        /// <summary>
        /// Action sender consulted at the top of every network action. A true result makes the
        /// caller return without running its body locally.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.NetworkActionSender m_oActionSender;

        internal delegate void OptionsChangedEventHandler(BasketballScoreboardStandard sender);
        private OptionsChangedEventHandler OptionsChangedEvent;
        /// <summary>
        /// Raised at the end of ScoreboardOptionsChanged. Add and remove are synchronized so
        /// subscribers can attach from any thread without losing each other.
        /// </summary>
        internal event OptionsChangedEventHandler OptionsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OptionsChangedEvent = (OptionsChangedEventHandler)System.Delegate.Combine(OptionsChangedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OptionsChangedEvent = (OptionsChangedEventHandler)System.Delegate.Remove(OptionsChangedEvent, value);
            }
        }

        #region Help

        /// <summary>
        /// Open options dialog, or null. ShowOptions brings an existing dialog to the front instead
        /// of creating a second one, and the dialog's close callback sets this back to null.
        /// </summary>
        private frmOptions m_oOptionsForm;
        private GALRARIX.Common.OptionsUpgradePrompt m_oOptionsUpgradePrompt;

        private GALRARIX.Common.HelpFile _m_oHelp;

        private GALRARIX.Common.HelpFile m_oHelp
        {
            get
            {
                return _m_oHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oHelp != null)
                {
                    _m_oHelp.PurchaseInformationClicked -= m_oHelp_PurchaseInformationClicked;
                }

                _m_oHelp = value;
                if (_m_oHelp != null)
                {
                    _m_oHelp.PurchaseInformationClicked += m_oHelp_PurchaseInformationClicked;
                }
            }
        }

        #endregion



        private GALRARIX.ScoreboardIntro.ScoreboardIntro m_oScoreboardIntro;

        private GALRARIX.KeepSoundActiveHelper.KeepSoundActiveHelper m_oKeepSoundActiveHelper;



        #region Score Banner

        private GALRARIX.ScoreBanner.ScoreBannerConfig m_oScoreBannerConfig = new GALRARIX.ScoreBanner.ScoreBannerConfig();

        private GALRARIX.ScoreBanner.ScoreBannerScreen _m_oScoreBannerScreen;

        private GALRARIX.ScoreBanner.ScoreBannerScreen m_oScoreBannerScreen
        {
            get
            {
                return _m_oScoreBannerScreen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oScoreBannerScreen != null)
                {
                    _m_oScoreBannerScreen.KeyUp -= m_oScoreBannerScreen_KeyUp;
                    _m_oScoreBannerScreen.KeyDown -= m_oScoreBannerScreen_KeyDown;
                    _m_oScoreBannerScreen.FormClosing -= m_oScoreBannerScreen_FormClosing;
                    _m_oScoreBannerScreen.FormClosed -= m_oScoreBannerScreen_FormClosed;
                    _m_oScoreBannerScreen.Shown -= m_oScoreBannerScreen_Shown;
                    _m_oScoreBannerScreen.Deactivate -= m_oScoreBannerScreen_Deactivate;
                }

                _m_oScoreBannerScreen = value;
                if (_m_oScoreBannerScreen != null)
                {
                    _m_oScoreBannerScreen.KeyUp += m_oScoreBannerScreen_KeyUp;
                    _m_oScoreBannerScreen.KeyDown += m_oScoreBannerScreen_KeyDown;
                    _m_oScoreBannerScreen.FormClosing += m_oScoreBannerScreen_FormClosing;
                    _m_oScoreBannerScreen.FormClosed += m_oScoreBannerScreen_FormClosed;
                    _m_oScoreBannerScreen.Shown += m_oScoreBannerScreen_Shown;
                    _m_oScoreBannerScreen.Deactivate += m_oScoreBannerScreen_Deactivate;
                }
            }
        }

        private bool m_ClosingScoreBanner;

        #endregion



        private GALRARIX.Common.KeyDebounce _m_oScoreBannerKeyDebounce;

        /// <summary>
        /// Debouncer for banner keys. It raises DebouncedKeyDown, which runs the mapped scoreboard
        /// action.
        /// </summary>
        private GALRARIX.Common.KeyDebounce m_oScoreBannerKeyDebounce
        {
            get
            {
                return _m_oScoreBannerKeyDebounce;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oScoreBannerKeyDebounce != null)
                {
                    _m_oScoreBannerKeyDebounce.DebouncedKeyDown -= m_oScoreBannerKeyDebounce_DebouncedKeyDown;
                }

                _m_oScoreBannerKeyDebounce = value;
                if (_m_oScoreBannerKeyDebounce != null)
                {
                    _m_oScoreBannerKeyDebounce.DebouncedKeyDown += m_oScoreBannerKeyDebounce_DebouncedKeyDown;
                }
            }
        }

        private List<GALRARIX.OptionsModularUI.FileOptionApplier> m_oFileOptionAppliers;

        private const string WEBSITE_URL = "www.NorriRex.com";

        internal long PROGRAM_CODE_LEVEL_1;
        internal long PROGRAM_CODE_LEVEL_1_WITHOUT_NORRIREX;
        internal long PROGRAM_CODE_LEVEL_2;
        internal long PROGRAM_CODE_LEVEL_2_WITHOUT_NORRIREX;
        internal long PROGRAM_CODE_LEVEL_3;
        internal long PROGRAM_CODE_LEVEL_3_WITHOUT_NORRIREX;
        internal long PROGRAM_CODE_LEVEL_4;
        internal long PROGRAM_CODE_LEVEL_4_WITHOUT_NORRIREX;
        internal long PROGRAM_CODE_PRIMARY;

        /// <summary>
        /// Program codes checked by UpdateCreatedBy; if any one of them is registered, the
        /// created-by text is cleared.
        /// </summary>
        private long[] m_oProgramCodesWithoutNorriRex;

        private GALRARIX.Registration.RegMain _m_oRegistrationMain;

        /// <summary>
        /// Registration object. Its during-run visibility event switches web remote processing off
        /// while its check dialog is visible.
        /// </summary>
        private GALRARIX.Registration.RegMain m_oRegistrationMain
        {
            get
            {
                return _m_oRegistrationMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oRegistrationMain != null)
                {
                    _m_oRegistrationMain.VerifyRegDuringRunVisibleChanged -= m_oRegistrationMain_VerifyRegDuringRunVisibleChanged;
                }

                _m_oRegistrationMain = value;
                if (_m_oRegistrationMain != null)
                {
                    _m_oRegistrationMain.VerifyRegDuringRunVisibleChanged += m_oRegistrationMain_VerifyRegDuringRunVisibleChanged;
                }
            }
        }

        private GALRARIX.NetworkScoreboardComponents.NetworkTimer _m_oRegistrationDuringRunTimer;

        /// <summary>
        /// Timer whose tick runs CheckRegistrationDuringRun with the DuringRun reason.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.NetworkTimer m_oRegistrationDuringRunTimer
        {
            get
            {
                return _m_oRegistrationDuringRunTimer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oRegistrationDuringRunTimer != null)
                {
                    _m_oRegistrationDuringRunTimer.Tick -= m_oRegistrationDuringRunTimer_Tick;
                }

                _m_oRegistrationDuringRunTimer = value;
                if (_m_oRegistrationDuringRunTimer != null)
                {
                    _m_oRegistrationDuringRunTimer.Tick += m_oRegistrationDuringRunTimer_Tick;
                }
            }
        }

        /// <summary>
        /// Licensed features, each pairing a required program code with callbacks that test and
        /// turn off the feature. Both RegistrationFeatureEnable and GetInfoForDuringRunCheck search
        /// this list.
        /// </summary>
        private List<LicensedFeature> m_oLicensedFeatures = new List<LicensedFeature>();

        /// <summary>
        /// ScoreBannerUpdateVisible leaves the banner alone until this becomes true.
        /// </summary>
        private bool m_Launched;

        /// <summary>
        /// Control screen group, created in GetProfileScreenTypeGroups. Later checks compare group
        /// references against it, so it has to be this same instance.
        /// </summary>
        private GALRARIX.NetworkScoreboard.ProfileScreenTypeGroup m_oProfileScreenTypeGroupControlScreen;

        private List<System.WeakReference> m_oWeakReferences;

        /// <summary>
        /// Entry point. Startup runs through the generic core; any exception is shown in full in a
        /// message box and then rethrown, so the process still ends with the error.
        /// </summary>
        [STAThread()]
        public static void Main()
        {
            try
            {
                GALRARIX.Scoreboard.BaseScoreboard.MainCore<BasketballScoreboardStandard>();
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
                throw;
            }
        }

        /// <summary>
        /// Drops collected entries before adding, so the list does not keep growing with dead
        /// references.
        /// </summary>
        internal void RegisterWeakReference(object TheObject)
        {
            RemoveDeadWeakReferences();
            m_oWeakReferences.Add(new System.WeakReference(TheObject));
        }

        /// <summary>
        /// Dead entries are gathered first and removed afterwards, because removing from a List
        /// while enumerating it throws InvalidOperationException.
        /// </summary>
        private void RemoveDeadWeakReferences()
        {
            List<System.WeakReference> DeadWeakReferences = new List<System.WeakReference>();
            foreach (System.WeakReference ThisWeakReference in m_oWeakReferences)
            {
                if (ThisWeakReference.IsAlive == false)
                {
                    DeadWeakReferences.Add(ThisWeakReference);
                }
            }
            foreach (System.WeakReference ThisDeadWeakReference in DeadWeakReferences)
            {
                m_oWeakReferences.Remove(ThisDeadWeakReference);
            }
        }

        /// <summary>
        /// Forces a full collection and then prunes, so the list afterwards holds only references
        /// whose targets survived a collection.
        /// </summary>
        internal void CheckWeakReferences()
        {
            GC.Collect();
            RemoveDeadWeakReferences();
        }

        public override string ProgramName
        {
            get
            {
                return "Basketball Scoreboard Standard v3";
            }
        }

        /// <summary>
        /// Options are saved before acting on the close reason. Exit closes the scoreboard, and any
        /// other reason continues the launch, closing the scoreboard only if PostIntroLaunch
        /// returns false.
        /// </summary>
        private void LaunchAfterIntro(GALRARIX.ScoreboardIntro.ScoreboardIntro.IntroCloseReasonEnum CloseReason)
        {
            m_oOptionsStorage.Save();
            switch (CloseReason)
            {
                case GALRARIX.ScoreboardIntro.ScoreboardIntro.IntroCloseReasonEnum.Exit:
                    {
                        DoCloseScoreboardProcess();
                        break;
                    }

                default:
                    {
                        if (PostIntroLaunch() == false)
                        {
                            DoCloseScoreboardProcess();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// The banner is destroyed with m_ClosingScoreBanner raised so its FormClosing handler
        /// skips the close confirmation. Then the options dialog is closed, interactive options are
        /// saved, sounds stop, and in standalone mode the state timer stops before a final
        /// snapshot. The base close runs last, after this class has released its parts.
        /// </summary>
        protected override void CloseScoreboard()
        {
            m_ClosingScoreBanner = true;
            m_oScoreBannerScreen.Destroy();
            m_ClosingScoreBanner = false;

            if (m_oOptionsForm is object)
            {
                m_oOptionsForm.Close();
            }

            m_oInteractiveOptionsStorage.Save();

            m_oSoundBuzzer.StopPlaying();
            m_oSoundEndOfPeriod.StopPlaying();
            m_oSoundEndOfTimeout.StopPlaying();
            m_oKeepSoundActiveHelper.Dispose();

            if (LaunchMode == GALRARIX.NetworkScoreboard.BaseNetworkScoreboard.LaunchModeEnum.Standalone)
            {
                m_oSaveStateTimer.Stop();
                if (m_LoadedState)
                {
                    StateSave();
                }
            }

            base.CloseScoreboard();
        }

        internal ScoreboardOptions Options
        {
            get
            {
                return m_oOptions;
            }
        }

        internal InteractiveOptions InteractiveOptions
        {
            get
            {
                return m_oInteractiveOptions;
            }
        }

        internal void InteractiveOptionsSave()
        {
            m_oInteractiveOptionsStorage.Save();
        }

        #region Options Form

        /// <summary>
        /// Opens the options dialog without choosing a tab.
        /// </summary>
        internal void ShowOptions(GALRARIX.Common.FormWrapper owner)
        {
            ShowOptions(owner, frmOptions.OptionsTabEnum.None);
        }

        /// <summary>
        /// Wraps the tab choice in a ShowOptionsInfo that asks for the dialog to be shown.
        /// </summary>
        internal void ShowOptions(GALRARIX.Common.FormWrapper owner, frmOptions.OptionsTabEnum TabToShow)
        {
            var TheShowOptionsInfo = new ShowOptionsInfo();
            TheShowOptionsInfo.NeedToShowOptions = true;
            TheShowOptionsInfo.TabToShow = TabToShow;
            ShowOptions(owner, TheShowOptionsInfo);
        }

        /// <summary>
        /// A null info or one that does not ask for the dialog does nothing. If the dialog is
        /// already open, it is restored, centred on the owner, activated and given the post-show
        /// actions; no second dialog is built.
        /// </summary>
        internal void ShowOptions(GALRARIX.Common.FormWrapper owner, ShowOptionsInfo TheShowOptionsInfo)
        {
            if (TheShowOptionsInfo is null)
            {
                return;
            }
            if (TheShowOptionsInfo.NeedToShowOptions == false)
            {
                return;
            }

            frmOptions TheOptionsForm;

            if (m_oOptionsForm is object)
            {
                TheOptionsForm = m_oOptionsForm;
                ShowOptionsDoActionsBeforeShow(TheShowOptionsInfo);
                TheOptionsForm.WindowState = FormWindowState.Normal;
                TheOptionsForm.CenterInOwner(owner);
                TheOptionsForm.Activate();
                TheOptionsForm.DoPostShowActions(TheShowOptionsInfo);
                return;
            }

            // The dialog works on a copy, so its edits reach m_oOptions only through
            // ApplyOptionsFromOptionsScreen.
            var TheOptionsForDialog = new ScoreboardOptions();
            TheOptionsForDialog.Copy(m_oOptions);
            PopulateLocalFilePathsForOptions(TheOptionsForDialog);

            m_oOptionsForm = new frmOptions();
            TheOptionsForm = m_oOptionsForm;

            TheOptionsForm.Options = TheOptionsForDialog;
            TheOptionsForm.NonSavedOptions = BuildNonSavedOptions();
            TheOptionsForm.Scoreboard = this;
            TheOptionsForm.ScoreBannerConfig = m_oScoreBannerConfig;


            ShowOptionsDoActionsBeforeShow(TheShowOptionsInfo);
            // The first callback applies the edited copy while the dialog stays open. The second
            // runs when it closes: it applies only on OK, then deletes imported files nothing
            // refers to, disposes the dialog and clears the field so the next call builds a fresh
            // one.
            TheOptionsForm.ShowAndExecute(owner, delegate ()
            {
                ApplyOptionsFromOptionsScreen(TheOptionsForDialog);
            }, delegate ()
            {
                if (m_oOptionsForm.DialogResult == DialogResult.OK)
                {
                    ApplyOptionsFromOptionsScreen(TheOptionsForDialog);
                }
                DeleteUnusedImportedFiles();
                m_oOptionsForm.Dispose();
                m_oOptionsForm = null;
            });
            TheOptionsForm.DoPostShowActions(TheShowOptionsInfo);
        }

        /// <summary>
        /// Switches the open dialog to the requested tab. It depends on m_oOptionsForm already
        /// being set, and both callers set it first.
        /// </summary>
        private void ShowOptionsDoActionsBeforeShow(ShowOptionsInfo TheShowOptionsInfo)
        {
            if (TheShowOptionsInfo is null)
            {
                return;
            }
            m_oOptionsForm.SwitchToTab(TheShowOptionsInfo.TabToShow);
        }

        private delegate void DisableFeatureDelegate();
        private delegate bool IsFeatureEnabledDelegate();

        /// <summary>
        /// Read-only record of one licensed feature. The disable callback is stored as an object
        /// and cast back to its delegate type when read.
        /// </summary>
        private class LicensedFeature
        {
            private LicensedFeatureTypeEnum m_lType;
            private string m_sName;
            private string m_sDisableDetail;
            private long m_lRequiredProgramCode;
            private IsFeatureEnabledDelegate m_oIsFeatureEnabledCallback;
            private object m_oDisableFeatureCallback;

            public LicensedFeature(LicensedFeatureTypeEnum Type, string Name, string DisableDetail, long RequiredProgramCode, IsFeatureEnabledDelegate IsFeatureEnabledCallback, DisableFeatureDelegate DisableFeatureCallback)
            {
                m_lType = Type;
                m_sName = Name;
                m_sDisableDetail = DisableDetail;
                m_lRequiredProgramCode = RequiredProgramCode;
                m_oIsFeatureEnabledCallback = IsFeatureEnabledCallback;
                m_oDisableFeatureCallback = DisableFeatureCallback;
            }

            public LicensedFeatureTypeEnum Type
            {
                get
                {
                    return m_lType;
                }
            }

            public string Name
            {
                get
                {
                    return m_sName;
                }
            }

            public string DisableDetail
            {
                get
                {
                    return m_sDisableDetail;
                }
            }

            public long RequiredProgramCode
            {
                get
                {
                    return m_lRequiredProgramCode;
                }
            }

            public IsFeatureEnabledDelegate IsFeatureEnabledCallback
            {
                get
                {
                    return m_oIsFeatureEnabledCallback;
                }
            }

            public DisableFeatureDelegate DisableFeatureCallback
            {
                get
                {
                    return (DisableFeatureDelegate)m_oDisableFeatureCallback;
                }
            }
        }

        /// <summary>
        /// Licensed features that can be checked; each one is matched to an entry in
        /// m_oLicensedFeatures by type.
        /// </summary>
        internal enum LicensedFeatureTypeEnum
        {
            PositionScreensUsingCoordinates,
            DataOutput,
            Videos,
            ScoreBanner,
            WebRemote,
            ControlScreen,
            TopLeftRightPictures
        }

        /// <summary>
        /// Control screen availability is not part of the saved options, so it is read from the
        /// current profile each time the dialog opens.
        /// </summary>
        private NonSavedOptions BuildNonSavedOptions()
        {
            var TheOptions = new NonSavedOptions();
            TheOptions.ShowControlScreen.Value = IsControlScreenEnabled();
            return TheOptions;
        }

        /// <summary>
        /// The options form asks for the licence when its control screen box is checked, so a
        /// checked box here has the licence.
        /// </summary>
        private void ApplyNonSavedOptions(NonSavedOptions TheOptions)
        {
            // Nothing to do when the checkbox already matches the profile.
            if (TheOptions.ShowControlScreen.Value == IsControlScreenEnabled())
            {
                return;
            }
            if (TheOptions.ShowControlScreen.Value)
            {
                EnableProfileScreenTypeGroup(m_oProfileScreenTypeGroupControlScreen, true);
            }
            else
            {
                ControlScreenAvailableDisable();
            }
        }

        /// <summary>
        /// The order matters: copy into the live options, apply the control screen choice, save the
        /// profile, then save and push the options. It reads NonSavedOptions from m_oOptionsForm,
        /// so it must run while the dialog exists; both dialog callbacks call it before the field
        /// is cleared.
        /// </summary>
        private void ApplyOptionsFromOptionsScreen(ScoreboardOptions OptionsScreenOptions)
        {
            m_oOptions.Copy(OptionsScreenOptions);
            ApplyNonSavedOptions(m_oOptionsForm.NonSavedOptions);
            SaveProfile();
            SaveAndApplyOptions();
        }

        /// <summary>
        /// While true, SaveAndApplyOptions only records that it is needed in
        /// m_NeedSaveAndApplyOptions. Setting QueueChanges back to false replays it once.
        /// </summary>
        private bool m_QueueChanges = false;

        private bool m_NeedSaveAndApplyOptions = false;

        /// <summary>
        /// Saves the options and pushes them out. While changes are queued it only marks the work
        /// as pending. For example, three feature disables made while queued cause one save when
        /// the queue is released, not three.
        /// </summary>
        internal void SaveAndApplyOptions()
        {
            if (m_QueueChanges == true)
            {
                m_NeedSaveAndApplyOptions = true;
                return;
            }
            m_NeedSaveAndApplyOptions = false;

            m_oOptionsStorage.Save();
            ScoreboardOptionsChangedByScoreboard();
        }

        /// <summary>
        /// Deletes imported files that no file option refers to any longer. Duplicates in the
        /// imported list collapse into one dictionary key. A file that is already gone counts as
        /// deleted, while any other error keeps its entry for a later attempt.
        /// </summary>
        private void DeleteUnusedImportedFiles()
        {
            Dictionary<string, bool> TheToCheckFiles = new Dictionary<string, bool>();
            Dictionary<string, bool> TheDeletedFiles = new Dictionary<string, bool>();

            if (m_oInteractiveOptions.ImportedFiles.Count == 0)
            {
                return;
            }

            foreach (GALRARIX.OptionsModular.StringOption ThisImportedFile in m_oInteractiveOptions.ImportedFiles)
            {
                TheToCheckFiles[ThisImportedFile.Value] = true;
            }

            List<GALRARIX.OptionsModular.FileOption> RegisteredFiles = GALRARIX.OptionsModular.FileOption.GetFilesFromOptionsStructure(m_oOptions);
            foreach (GALRARIX.OptionsModular.FileOption ThisFile in RegisteredFiles)
            {
                // Empty file options are skipped. CompareString with false is a case-sensitive
                // comparison.
                if (Operators.CompareString(ThisFile.Value, "", false) == 0)
                {
                    continue;
                }
                TheToCheckFiles.Remove(ThisFile.Value);
            }

            if (TheToCheckFiles.Count == 0)
            {
                return;
            }

            foreach (string ThisFile in TheToCheckFiles.Keys)
            {
                try
                {
                    My.MyProject.Computer.FileSystem.DeleteFile(ThisFile);
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    // A file that does not exist falls through and is recorded as deleted, so its
                    // stale entry leaves the list.
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                    continue;
                }
                TheDeletedFiles[ThisFile] = true;
            }

            // Walks backwards so RemoveAt does not shift entries not yet visited; every duplicate
            // entry of a deleted path is removed. For example, with imports a, b and c and only b
            // still referenced, a and c are deleted; if c is locked, only a leaves the list.
            for (int Index = m_oInteractiveOptions.ImportedFiles.Count - 1; Index >= 0; Index -= 1)
            {
                string ThisFileName = m_oInteractiveOptions.ImportedFiles[Index].Value;
                if (TheDeletedFiles.ContainsKey(ThisFileName) == true)
                {
                    m_oInteractiveOptions.ImportedFiles.RemoveAt(Index);
                }
            }
            m_oInteractiveOptionsStorage.Save();
        }

        #endregion



        internal void ShowHelp(GALRARIX.Common.FormWrapper owner)
        {
            m_oHelp.Show(owner, true);
        }

        internal bool CanUpgradeOptionsFromPreviousVersion()
        {
            return m_oOptionsUpgradePrompt.CanUpgradeFromPreviousVersion();
        }

        internal IOptionsUpgrader PromptToUpgradeOptions(GALRARIX.Common.OptionsUpgradePrompt.UpgradeModeEnum UpgradeMode, IWin32Window owner)
        {
            return (IOptionsUpgrader)m_oOptionsUpgradePrompt.PromptToUpgrade(UpgradeMode, owner);
        }

        /// <summary>
        /// Timer tick fan-out. Every clock advances from the same tick.
        /// </summary>
        private void m_oClockTimer_Tick(GALRARIX.NetworkScoreboardComponents.NetworkTimer sender)
        {
            m_oPeriodTime.Tick();
            m_oTimeoutTime.Tick();
            m_oTimeOfDay.Tick();
        }

        #region Period Time

        /// <summary>
        /// Counting up resets to zero and counting down resets to the period length; for an 8:00
        /// period, a down clock returns to 8:00. The reset is refused unless the main source is
        /// PeriodTime.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void PeriodTimeReset()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            if (m_oCanResetMainClock.Value == false)
            {
                return;
            }

            if (m_oOptions.PeriodClockDirection.Value == GALRARIX.Timing.TimeKeeper.CountDirectionEnum.Up)
            {
                m_oPeriodTime.CurrentTime = TimeSpan.Zero;
            }
            else
            {
                m_oPeriodTime.CurrentTime = m_oOptions.TimePeriodLength.Value;
            }
        }

        /// <summary>
        /// Running permission changed, so the three flags that read CanChangeRunning are refreshed.
        /// </summary>
        private void m_oPeriodTime_CanChangeRunningChanged(GALRARIX.TimeComponents.Clock source, bool NewCanChangeRunning)
        {
            m_oCanStartStopMainClock.Update();
            m_oCanStartMainClock.Update();
            m_oCanStopMainClock.Update();
        }

        /// <summary>
        /// Reaching the count-to time by setting the clock while it is stopped is ignored. Only a
        /// running clock marks the period as expired and plays the end sound once.
        /// </summary>
        private void m_oPeriodTime_CountToTimeReached(GALRARIX.TimeComponents.Clock source, TimeSpan NewTime, GALRARIX.Timing.TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning)
        {
            if (WasRunning == false)
            {
                return;
            }

            m_oPeriodTimeExpirationTime = NewTime;
            PeriodTimeExpired = true;
            m_oSoundEndOfPeriod.PlayOnce();
        }

        /// <summary>
        /// Clears the expired flag once the clock leaves the expiry value. For example, expired at
        /// 0:00, then set to 1:00, clears it.
        /// </summary>
        private void m_oPeriodTime_TimeTicked(GALRARIX.TimeComponents.IClockSource sender, TimeSpan NewTime, GALRARIX.Timing.TimeKeeper.CountDirectionEnum TheClockDirection, bool TheRunning)
        {
            if (PeriodTimeExpired && NewTime != m_oPeriodTimeExpirationTime)
            {
                PeriodTimeExpired = false;
            }
        }

        /// <summary>
        /// External clears of the period clock are always refused, whatever the main source.
        /// </summary>
        private void m_oPeriodTime_ExternalClearTime(GALRARIX.TimeComponents.Clock sender, ref bool Cancel)
        {
            Cancel = true;
        }

        /// <summary>
        /// Nudges to the period clock are refused unless the main source is PeriodTime.
        /// </summary>
        private void m_oPeriodTime_ExternalChangeTime(GALRARIX.TimeComponents.Clock sender, ref TimeSpan TheChangeAmount, ref bool Cancel)
        {
            if (m_oCanSetMainClock.Value == false)
            {
                Cancel = true;
                return;
            }
        }

        private void m_oPeriodTime_ExternalSetTime(GALRARIX.TimeComponents.Clock sender, ref TimeSpan NewTime, ref bool Cancel)
        {
            if (m_oCanSetMainClock.Value == false)
            {
                Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Start/stop requests from outside are refused unless m_oCanStartStopMainClock is true.
        /// </summary>
        private void m_oPeriodTime_ExternalToggleRunning(GALRARIX.TimeComponents.Clock sender, ref bool Cancel)
        {
            if (m_oCanStartStopMainClock.Value == false)
            {
                Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The start-only, stop-only and time-of-day flags depend on Running, so they are
        /// refreshed; the combined start/stop flag does not depend on it.
        /// </summary>
        private void m_oPeriodTime_RunningChanged(GALRARIX.TimeComponents.Clock source, bool NewRunning)
        {
            m_oCanStartMainClock.Update();
            m_oCanStopMainClock.Update();
            m_oCanToggleTimeOfDay.Update();
        }

        public GALRARIX.TimeComponents.ClockReadOnly PeriodTime
        {
            get
            {
                return m_oPeriodTime.AsReadOnly();
            }
        }

        public GALRARIX.StringComponents.StringReadOnly PeriodTimeFormatted
        {
            get
            {
                return m_oPeriodTimeFormatter.AsReadOnly();
            }
        }

        public GALRARIX.TimeComponents.Clock.ExternalController PeriodTimeController
        {
            get
            {
                return m_oPeriodTime.GetExternalController();
            }
        }

        #endregion

        #region Timeout

        public GALRARIX.TimeComponents.ClockReadOnly TimeoutTime
        {
            get
            {
                return m_oTimeoutTime.AsReadOnly();
            }
        }

        public GALRARIX.StringComponents.StringReadOnly TimeoutTimeFormatted
        {
            get
            {
                return m_oTimeoutTimeFormatter.AsReadOnly();
            }
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<TimeoutTypeEnum> TimeoutType
        {
            get
            {
                return m_oTimeoutType.AsReadOnly();
            }
        }

        /// <summary>
        /// Timeout1Toggle and Timeout2Toggle both route through TimeoutToggle, which a second press
        /// of the same timeout uses to end it.
        /// </summary>
        public void Timeout1Toggle()
        {
            TimeoutToggle(TimeoutTypeEnum.Timeout1);
        }

        public void Timeout2Toggle()
        {
            TimeoutToggle(TimeoutTypeEnum.Timeout2);
        }

        /// <summary>
        /// A timeout starts when none is showing or a different type is showing, and pressing the
        /// type already showing ends it. Switching from timeout 1 to timeout 2 restarts the timeout
        /// clock with the timeout 2 length.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void TimeoutToggle(TimeoutTypeEnum TimeoutType)
        {
            if (m_oActionSender.SendActionForCaller(TimeoutType))
            {
                return;
            }

            // Start timeout
            if (m_oMainClockSource.Value != MainClockSourceEnum.Timeout || m_oTimeoutType.Value != TimeoutType)
            {
                // The period clock is stopped first so it cannot keep running underneath the
                // timeout. This only takes effect when start and stop are allowed, which needs
                // the main clock source to be PeriodTime.
                AllClocksSetRunning(false);
                switch (TimeoutType)
                {
                    case TimeoutTypeEnum.Timeout1:
                        {
                            m_oTimeoutTime.CurrentTime = m_oOptions.TimeTimeout1.Value;
                            break;
                        }

                    case TimeoutTypeEnum.Timeout2:
                        {
                            m_oTimeoutTime.CurrentTime = m_oOptions.TimeTimeout2.Value;
                            break;
                        }
                }

                // The previous source is stored only on entry from a non-timeout source, so
                // switching between timeout types never records Timeout as the source to return
                // to.
                if (m_oMainClockSource.Value != MainClockSourceEnum.Timeout)
                {
                    m_oMainClockPreviousSource.Value = m_oMainClockSource.Value;
                    m_oMainClockSource.Value = MainClockSourceEnum.Timeout;
                }
                m_oTimeoutType.Value = TimeoutType;
                m_oTimeoutTime.Running = true;
            }

            // Stop timeout if currently running
            else
            {
                TimeoutStop();
            }
        }

        /// <summary>
        /// Does nothing unless a timeout is on the main clock. Otherwise it stops the timeout
        /// clock, restores the saved source, resets the type and zeroes the timeout time.
        /// </summary>
        private void TimeoutStop()
        {
            if (m_oMainClockSource.Value != MainClockSourceEnum.Timeout)
            {
                return;
            }
            m_oTimeoutTime.Running = false;
            m_oMainClockSource.Value = m_oMainClockPreviousSource.Value;
            m_oTimeoutType.Value = TimeoutTypeEnum.None;
            m_oTimeoutTime.CurrentTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Like the period clock, only a running timeout ends itself. The end sound plays before
        /// the timeout is torn down.
        /// </summary>
        private void m_oTimeoutTime_CountToTimeReached(GALRARIX.TimeComponents.Clock source, TimeSpan NewTime, GALRARIX.Timing.TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning)
        {
            if (WasRunning == false)
            {
                return;
            }

            m_oSoundEndOfTimeout.PlayOnce();
            TimeoutStop();
        }

        #endregion

        /// <summary>
        /// Switches between time of day and the period clock. Any other source goes to TimeOfDay,
        /// but the permission flag already rules out the Timeout source.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void ToggleTimeOfDay()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            if (m_oCanToggleTimeOfDay.Value == false)
            {
                return;
            }

            if (m_oMainClockSource.Value == MainClockSourceEnum.TimeOfDay)
            {
                m_oMainClockSource.Value = MainClockSourceEnum.PeriodTime;
            }
            else
            {
                m_oMainClockSource.Value = MainClockSourceEnum.TimeOfDay;
            }
        }

        public GALRARIX.StringComponents.StringReadOnly TimeOfDay
        {
            get
            {
                return m_oTimeOfDay.AsReadOnly();
            }
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> CanToggleTimeOfDay
        {
            get
            {
                return m_oCanToggleTimeOfDay.AsReadOnly();
            }
        }

        /// <summary>
        /// Changes only the period clock, and only when start/stop is currently permitted.
        /// </summary>
        private void AllClocksSetRunning(bool Running)
        {
            if (m_oCanStartStopMainClock.Value == false)
            {
                return;
            }

            m_oPeriodTime.Running = Running;
        }

        /// <summary>
        /// Time of day may be toggled only outside a timeout and while the period clock is stopped.
        /// </summary>
        private void m_oCanToggleTimeOfDay_UpdateNeeded(GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = (m_oMainClockSource.Value != MainClockSourceEnum.Timeout && m_oPeriodTime.Running == false);
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<MainClockSourceEnum> MainClockSource
        {
            get
            {
                return m_oMainClockSource.AsReadOnly();
            }
        }

        /// <summary>
        /// Each permission flag reads the main source, so all six are refreshed on any change.
        /// </summary>
        private void m_oMainClockSource_DataChanged(GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<MainClockSourceEnum> sender, MainClockSourceEnum NewData)
        {
            m_oCanStartStopMainClock.Update();
            m_oCanStartMainClock.Update();
            m_oCanStopMainClock.Update();
            m_oCanSetMainClock.Update();
            m_oCanResetMainClock.Update();
            m_oCanToggleTimeOfDay.Update();
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> CanStartStopMainClock
        {
            get
            {
                return m_oCanStartStopMainClock.AsReadOnly();
            }
        }

        /// <summary>
        /// For example, during a timeout the source is Timeout, so this flag is false even if the
        /// period clock could run.
        /// </summary>
        private void m_oCanStartStopMainClock_UpdateNeeded(GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = (m_oMainClockSource.Value == MainClockSourceEnum.PeriodTime && m_oPeriodTime.CanChangeRunning);
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> CanStartMainClock
        {
            get
            {
                return m_oCanStartMainClock.AsReadOnly();
            }
        }

        private void m_oCanStartMainClock_UpdateNeeded(GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = (m_oMainClockSource.Value == MainClockSourceEnum.PeriodTime && m_oPeriodTime.CanChangeRunning && m_oPeriodTime.Running == false);
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> CanStopMainClock
        {
            get
            {
                return m_oCanStopMainClock.AsReadOnly();
            }
        }

        private void m_oCanStopMainClock_UpdateNeeded(GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = (m_oMainClockSource.Value == MainClockSourceEnum.PeriodTime && m_oPeriodTime.CanChangeRunning && m_oPeriodTime.Running);
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> CanSetMainClock
        {
            get
            {
                return m_oCanSetMainClock.AsReadOnly();
            }
        }

        private void m_oCanSetMainClock_UpdateNeeded(GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = (m_oMainClockSource.Value == MainClockSourceEnum.PeriodTime);
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> CanResetMainClock
        {
            get
            {
                return m_oCanResetMainClock.AsReadOnly();
            }
        }

        private void m_oCanResetMainClock_UpdateNeeded(GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = (m_oMainClockSource.Value == MainClockSourceEnum.PeriodTime);
        }

        /// <summary>
        /// Remaining time is measured against the count-to limit for the clock's direction. For
        /// example, counting up to 8:00 with 7:30 shown leaves 0:30, so asking for 1:00 returns
        /// false.
        /// </summary>
        private bool PeriodTimeHasAtLeastThisTimeRemaining(TimeSpan RemainingTime)
        {
            if (m_oPeriodTime.CountDirection == GALRARIX.Timing.TimeKeeper.CountDirectionEnum.Down)
            {
                return m_oPeriodTime.CurrentTime - m_oPeriodTime.CountDownToTime >= RemainingTime;
            }
            else
            {
                return m_oPeriodTime.CountUpToTime - m_oPeriodTime.CurrentTime >= RemainingTime;
            }
        }

        internal GALRARIX.NumberComponents.NumberContainer.ExternalController Team1ScoreController
        {
            get
            {
                return m_oTeam1Score.GetExternalController();
            }
        }

        public GALRARIX.StringComponents.StringReadOnly Team1ScoreFormatted
        {
            get
            {
                return m_oTeam1ScoreFormatter.AsReadOnly();
            }
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> Team1Bonus
        {
            get
            {
                return m_oTeam1Bonus.AsReadOnly();
            }
        }

        public GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<bool>.ExternalController Team1BonusController
        {
            get
            {
                return m_oTeam1Bonus.GetExternalController();
            }
        }

        /// <summary>
        /// Toggles through the external controller, not Value, so the controller's value-setting
        /// path is used.
        /// </summary>
        public void Team1BonusToggle()
        {
            Team1BonusController.SetValue(Team1BonusController.Value == false);
        }

        internal GALRARIX.NumberComponents.NumberContainer.ExternalController Team2ScoreController
        {
            get
            {
                return m_oTeam2Score.GetExternalController();
            }
        }

        public GALRARIX.StringComponents.StringReadOnly Team2ScoreFormatted
        {
            get
            {
                return m_oTeam2ScoreFormatter.AsReadOnly();
            }
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> Team2Bonus
        {
            get
            {
                return m_oTeam2Bonus.AsReadOnly();
            }
        }

        public GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<bool>.ExternalController Team2BonusController
        {
            get
            {
                return m_oTeam2Bonus.GetExternalController();
            }
        }

        public void Team2BonusToggle()
        {
            Team2BonusController.SetValue(Team2BonusController.Value == false);
        }

        public GALRARIX.NumberComponents.NumberContainer.ExternalController PeriodController
        {
            get
            {
                return m_oPeriod.GetExternalController();
            }
        }

        public GALRARIX.StringComponents.StringReadOnly PeriodFormatted
        {
            get
            {
                return m_oPeriodFormatter.AsReadOnly();
            }
        }

        public GALRARIX.PossessionComponents.PossessionReadOnly GamePossession
        {
            get
            {
                return m_oGamePossession.AsReadOnly();
            }
        }

        public GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<GALRARIX.PossessionComponents.Possession.PossessionEnum>.ExternalController GamePossessionController
        {
            get
            {
                return m_oGamePossession.GetExternalController();
            }
        }

        public void GamePossessionToggleTeam1()
        {
            GamePossessionToggle(GALRARIX.PossessionComponents.Possession.PossessionEnum.Team1);
        }

        public void GamePossessionToggleTeam2()
        {
            GamePossessionToggle(GALRARIX.PossessionComponents.Possession.PossessionEnum.Team2);
        }

        /// <summary>
        /// Pressing the team that already has possession clears it to None; pressing the other team
        /// moves it. For example, Team1 pressed while Team1 holds possession gives None.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        private void GamePossessionToggle(GALRARIX.PossessionComponents.Possession.PossessionEnum ThePossession)
        {
            if (m_oActionSender.SendActionForCaller(ThePossession))
            {
                return;
            }

            if (GamePossessionController.Value == ThePossession)
            {
                GamePossessionController.SetValue(GALRARIX.PossessionComponents.Possession.PossessionEnum.None);
            }
            else
            {
                GamePossessionController.SetValue(ThePossession);
            }
        }

        /// <summary>
        /// Clears possession through the network-aware GamePossessionSet.
        /// </summary>
        public void GamePossessionNone()
        {
            GamePossessionSet(GALRARIX.PossessionComponents.Possession.PossessionEnum.None);
        }

        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void GamePossessionSet(GALRARIX.PossessionComponents.Possession.PossessionEnum ThePossession)
        {
            if (m_oActionSender.SendActionForCaller(ThePossession))
            {
                return;
            }

            GamePossessionController.SetValue(ThePossession);
        }

        /// <summary>
        /// A buzzer that is already looping is left alone, so repeated start calls do not restart
        /// the sound.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void SoundBuzzerStart()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            if (m_oSoundBuzzer.IsLooping == false)
            {
                m_oSoundBuzzer.PlayLooping();
            }
        }

        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void SoundBuzzerStop()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            m_oSoundBuzzer.StopPlaying();
        }

        /// <summary>
        /// Chooses stop or start from the current looping state. Each branch goes through the
        /// public network-aware method.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void BuzzerToggle()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            if (m_oSoundBuzzer.IsLooping == true)
            {
                SoundBuzzerStop();
            }
            else
            {
                SoundBuzzerStart();
            }
        }

        public GALRARIX.Common.VideoPlayer.ExternalController VideoPlayerController
        {
            get
            {
                return m_oVideoPlayer.GetExternalController();
            }
        }

        /// <summary>
        /// Cancels video queue triggers while videos are disabled in the options.
        /// </summary>
        private void m_oVideoPlayer_ExternalTriggerQueue(GALRARIX.Common.VideoPlayer sender, GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue TheQueue, ref bool Cancel)
        {
            if (m_oOptions.VideosEnabled.Value == false)
            {
                Cancel = true;
            }
        }

        private void m_oVideoPlayer_PlaybackEnded(GALRARIX.Common.VideoPlayer sender)
        {
            m_oCanShowScoreboard.Update();
        }

        private void m_oVideoPlayer_PlaybackStarted(GALRARIX.Common.VideoPlayer sender)
        {
            m_oCanShowScoreboard.Update();
        }

        public GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<bool> CanShowScoreboard
        {
            get
            {
                return m_oCanShowScoreboard.AsReadOnly();
            }
        }

        private void m_oCanShowScoreboard_UpdateNeeded(GALRARIX.ScoreboardComponentsGeneric.DependentSingleValueGeneric<bool> sender)
        {
            sender.Value = (m_oVideoPlayer.IsPlaying == true);
        }

        /// <summary>
        /// Returns to the scoreboard by stopping any video playback.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void ShowScoreboard()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            m_oVideoPlayer.StopPlayback();
        }

        internal GALRARIX.ScoreboardComponentsGeneric.ReadOnlyGeneric<string> CreatedBy
        {
            get
            {
                return m_oCreatedBy.AsReadOnly();
            }
        }

        private void StateSave()
        {
            GALRARIX.ScoreboardStateSave.ScoreboardStateMain ScoreboardState;
            ScoreboardState = m_oScoreboardStateSaver.SaveScoreboardState();
            m_oScoreboardStateStorage.SaveOptions(ScoreboardState);
        }

        /// <summary>
        /// The state object is built around the saver, filled from storage, and then handed back to
        /// the saver to apply.
        /// </summary>
        private void StateLoad()
        {
            GALRARIX.ScoreboardStateSave.ScoreboardStateMain ScoreboardState;
            ScoreboardState = new GALRARIX.ScoreboardStateSave.ScoreboardStateMain(m_oScoreboardStateSaver);
            m_oScoreboardStateStorage.LoadOptions(ScoreboardState);
            m_oScoreboardStateSaver.LoadScoreboardState(ScoreboardState);
            TimeoutStop(); // Make sure the scoreboard doesn't show a timeout if the state stored in registry was from a timeout.
        }

        #region New Game

        /// <summary>
        /// The order matters: PeriodTimeReset does nothing unless the main source is PeriodTime, so
        /// the timeout is ended and time of day is left first. Scores, bonus flags, period and
        /// possession are then written directly.
        /// </summary>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void NewGame()
        {
            if (m_oActionSender.SendActionForCaller())
            {
                return;
            }

            ShowScoreboard();

            TimeoutStop();

            if (m_oMainClockSource.Value == MainClockSourceEnum.TimeOfDay)
            {
                ToggleTimeOfDay();
            }
            PeriodTimeReset();

            m_oTeam1Score.Value = 0L;
            m_oTeam1Bonus.Value = false;

            m_oTeam2Score.Value = 0L;
            m_oTeam2Bonus.Value = false;

            m_oPeriod.Value = 1L;
            m_oGamePossession.Value = GALRARIX.PossessionComponents.Possession.PossessionEnum.None;
        }

        #endregion

        public NoticeLog.NoticeLogger NoticeLogger
        {
            get
            {
                return m_oNoticeLogger;
            }
        }

        /// <summary>
        /// Per-program key, for example the base path, a backslash, then ProgramNameRegistry.
        /// </summary>
        private string ProgramRegistryKeyPath
        {
            get
            {
                return REGISTRY_KEY_PATH_BASE + "\\" + ProgramNameRegistry;
            }
        }

        protected override Microsoft.Win32.RegistryKey ProfileRegistryParentKey
        {
            get
            {
                return My.MyProject.Computer.Registry.CurrentUser;
            }
        }

        private string OptionsRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\Options";
            }
        }

        private string InteractiveOptionsRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\InteractiveOptions";
            }
        }

        private string WebRemoteRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\WebRemote";
            }
        }

        protected override string ProfileRegistryKeyPath
        {
            get
            {
                return ProgramRegistryKeyPath + "\\Profile";
            }
        }

        /// <summary>
        /// Folder for imported files: the local application data folder, then the company name,
        /// then the product name, then Imported Files.
        /// </summary>
        internal string ProgramDataFolder
        {
            get
            {
                return System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName), Application.ProductName), "Imported Files");
            }
        }

        internal GALRARIX.Registration.RegMain RegistrationMain
        {
            get
            {
                return m_oRegistrationMain;
            }
        }

        internal GALRARIX.Registration.RegMain.FeatureStateReturn RegistrationFeatureEnable(LicensedFeatureTypeEnum FeatureType)
        {
            return RegistrationFeatureEnable(FeatureType, null);
        }

        /// <summary>
        /// Feature types not in the licensed list are enabled with no registration check. The name
        /// is passed by reference through a local copy, so the stored record never changes.
        /// </summary>
        internal GALRARIX.Registration.RegMain.FeatureStateReturn RegistrationFeatureEnable(LicensedFeatureTypeEnum FeatureType, IWin32Window owner)
        {
            LicensedFeature TheFeature = m_oLicensedFeatures.Find(delegate (LicensedFeature ThisFeature)
            {
                return ThisFeature.Type == FeatureType;
            });
            if (TheFeature is null)
            {
                return GALRARIX.Registration.RegMain.FeatureStateReturn.Enable;
            }

            string FeatureName = TheFeature.Name;
            return m_oRegistrationMain.FeatureEnable(TheFeature.RequiredProgramCode, ref FeatureName, owner);
        }

        /// <summary>
        /// The control screen group is kept in its field here, because later identity checks,
        /// enabling and disabling all use this exact instance.
        /// </summary>
        protected override GALRARIX.NetworkScoreboard.ProfileScreenTypeGroupList GetProfileScreenTypeGroups()
        {
            m_oProfileScreenTypeGroupControlScreen = new GALRARIX.NetworkScoreboard.ProfileScreenTypeGroup("Control Screen", "Operator screen for entering scoreboard information.", new GALRARIX.NetworkScoreboard.ProfileScreenType(SCREEN_TYPE_ID_CONTROL, "Default", typeof(frmControlScreen)));

            return new GALRARIX.NetworkScoreboard.ProfileScreenTypeGroupList(new GALRARIX.NetworkScoreboard.ProfileScreenTypeGroup("Display Screen", "Displays the scoreboard to spectators.", new GALRARIX.NetworkScoreboard.ProfileScreenType(SCREEN_TYPE_ID_DISPLAY, "Default", typeof(frmDisplayScreen))), m_oProfileScreenTypeGroupControlScreen);
        }

        /// <summary>
        /// New profiles get both a control screen and a display screen.
        /// </summary>
        protected override string[] GetProfileScreenTypeGroupIdsForDefaultProfile()
        {
            return new string[] { SCREEN_TYPE_ID_CONTROL, SCREEN_TYPE_ID_DISPLAY };
        }

        /// <summary>
        /// A local change is applied and then sent; options received from elsewhere go through
        /// ScoreboardOptionsReceived, which only applies them.
        /// </summary>
        private void ScoreboardOptionsChangedByScoreboard()
        {
            ScoreboardOptionsChanged();
            ScoreboardOptionsSend();
        }

        protected override GALRARIX.OptionsModular.IBaseOptionStructure ScoreboardOptions
        {
            get
            {
                return m_oOptions;
            }
        }

        protected override void ScoreboardOptionsReceived()
        {
            ScoreboardOptionsChanged();
        }

        /// <summary>
        /// Pushes every option into the component that uses it, resets values whose feature has
        /// been turned off, and then raises OptionsChanged.
        /// </summary>
        private void ScoreboardOptionsChanged()
        {
            m_oNoticeLogger.Options = m_oOptions.NoticeLogger;

            m_oDataOutput.Options = m_oOptions.DataOutput;

            m_oVideoPlayer.Options = m_oOptions.VideoPlayer;
            m_oVideoPlayerTokenContent.VideoPlayerOptions = m_oOptions.VideoPlayer;
            if (m_oOptions.VideosEnabled.Value == false)
            {
                m_oVideoPlayer.StopPlayback();
            }

            m_oTeam1Name.Value = m_oOptions.Team1.Name.Value;
            m_oTeam2Name.Value = m_oOptions.Team2.Name.Value;

            m_oPeriodTime.CountDirection = m_oOptions.PeriodClockDirection.Value;
            m_oPeriodTime.CountUpToTime = m_oOptions.TimePeriodLength.Value;

            // Counting down shows tenths of a second below one minute. Counting up shows whole
            // seconds.
            if (m_oOptions.PeriodClockDirection.Value == GALRARIX.Timing.TimeKeeper.CountDirectionEnum.Up)
            {
                m_oPeriodTimeFormatter.Formatter = new GALRARIX.TimeComponents.TimeFormatterMinutesSecondsDecimals(2, 0);
            }
            else
            {
                m_oPeriodTimeFormatter.Formatter = new GALRARIX.TimeComponents.TimeFormatterMinutesSecondsDecimals(2, 1);
            }

            // Turning a feature off clears its value directly, because the external setters now
            // cancel any changes.
            if (m_oOptions.UsePossession.Value == false)
            {
                m_oGamePossession.Value = GALRARIX.PossessionComponents.Possession.PossessionEnum.None;
            }

            if (m_oOptions.UsePeriod.Value == false)
            {
                m_oPeriod.Value = 1L;
            }

            if (m_oOptions.UseBonus.Value == false)
            {
                m_oTeam1Bonus.Value = false;
                m_oTeam2Bonus.Value = false;
            }

            // The period limit allows one more than the regular periods; with 4 regular periods
            // Max is 5. The formatter is given the same count and the overtime indicator.
            m_oPeriod.Max = m_oOptions.NumberOfRegularPeriodsInGame.Value + 1L;
            m_oPeriodFormatter.Formatter = new GALRARIX.NumberComponents.NumberFormatterPeriodWithOvertime(m_oOptions.NumberOfRegularPeriodsInGame.Value, m_oOptions.OvertimePeriodIndicator.Value);

            ApplyOptionsScoreBanner(m_oOptions);
            m_oScoreBannerKeyDebounce.Options = m_oOptions.KeyDebounce;

            ScoreBannerUpdateVisible();

            m_oKeepSoundActiveHelper.KeepActive = m_oOptions.KeepSoundCardActive.Value;

            // The delegate is copied to a local first so an unsubscribe between the null check and
            // the call cannot leave it null.
            OptionsChangedEventHandler OptionsChangedEvent = this.OptionsChangedEvent;
            if (OptionsChangedEvent is object)
            {
                OptionsChangedEvent(this);
            }
        }

        /// <summary>
        /// Takes the options as a parameter, so the banner can be given options other than the live
        /// ones.
        /// </summary>
        internal void ApplyOptionsScoreBanner(ScoreboardOptions TheOptions)
        {
            m_oScoreBannerScreen.Options = TheOptions.ScoreBanner;
            m_oScoreBannerScreen.SetPictures(TheOptions.PictureScoreboardLogo.UseFilePath, TheOptions.Team1.Logo.UseFilePath, TheOptions.Team2.Logo.UseFilePath);
            m_oScoreBannerScreen.SetText(TheOptions.TopDisplayContent.Message.Value, TheOptions.Team1.Name.Value, TheOptions.Team2.Name.Value);
        }

        private void m_oDataOutput_SportzcastDataNeeded(GALRARIX.DataOutput.DataOutput sender, GALRARIX.DataOutput.DataOutput.SportzcastDataNeededInfo EventInfo)
        {
            EventInfo.Data = GetSportzcastDataBasketball();
        }

        /// <summary>
        /// Team 1 is reported as home and team 2 as guest, with scores and period taken from their
        /// formatted text.
        /// </summary>
        private GALRARIX.Sportzcast.SportzcastScoreboardData GetSportzcastDataBasketball()
        {
            var TheData = new GALRARIX.Sportzcast.SportzcastScoreboardDataBasketball();
            TheData.SetHomeTeamName(m_oOptions.Team1.Name.Value);
            TheData.SetHomeScore(m_oTeam1ScoreFormatter.Data);
            TheData.SetHomeBonus(m_oTeam1Bonus.Value);
            TheData.SetGuestTeamName(m_oOptions.Team2.Name.Value);
            TheData.SetGuestScore(m_oTeam2ScoreFormatter.Data);
            TheData.SetGuestBonus(m_oTeam2Bonus.Value);
            TheData.SetClock(m_oPeriodTimeFormatter.Data, m_oPeriodTime.Running);
            TheData.SetPeriod(m_oPeriodFormatterSportzcast.Data);
            TheData.SetHomePossession(m_oGamePossession.Data == GALRARIX.PossessionComponents.Possession.PossessionEnum.Team1);
            TheData.SetGuestPossession(m_oGamePossession.Data == GALRARIX.PossessionComponents.Possession.PossessionEnum.Team2);

            return TheData;
        }

        public GALRARIX.HttpRemote2.HttpRemoteServerManager WebRemoteServerManager
        {
            get
            {
                return m_oWebRemoteServerManager;
            }
        }

        private void m_oWebRemoteServerManager_SaveOptions(GALRARIX.HttpRemote2.HttpRemoteServerManager sender)
        {
            m_oInteractiveOptionsStorage.Save();
        }

        /// <summary>
        /// Fills a page token from the options. Free text is HTML-encoded, yes/no settings become
        /// JavaScript literals, and the feature style tokens yield either empty text or a CSS rule
        /// that hides the element. A null token is matched as empty text, and an unknown token
        /// leaves Content as it was.
        /// </summary>
        private void m_oContentTokenHandler_TokenContentRequested(string Token, ref string Content)
        {
            switch (Token ?? "")
            {
                case "team-name-team-1":
                    {
                        Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.Team1.Name.Value);
                        break;
                    }

                case "team-name-team-2":
                    {
                        Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.Team2.Name.Value);
                        break;
                    }

                // Timeout lengths are formatted by UIHelper as minutes and seconds and are not
                // HTML-encoded.
                case "timeout-1-time":
                    {
                        Content = UIHelper.FormatTimeAsMinutesAndSeconds(m_oOptions.TimeTimeout1.Value);
                        break;
                    }

                case "timeout-2-time":
                    {
                        Content = UIHelper.FormatTimeAsMinutesAndSeconds(m_oOptions.TimeTimeout2.Value);
                        break;
                    }

                case "confirm-new-game":
                    {
                        Content = BooleanToJavascript(m_oOptions.ConfirmNewGame.Value);
                        break;
                    }

                case "confirm-period-time-reset":
                    {
                        Content = BooleanToJavascript(m_oOptions.ConfirmPeriodTimeReset.Value);
                        break;
                    }

                case "confirm-close-scoreboard":
                    {
                        Content = BooleanToJavascript(m_oOptions.ConfirmCloseScoreboard.Value);
                        break;
                    }

                case "text-score":
                    {
                        Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.TextScore.Value);
                        break;
                    }

                case "text-possession":
                    {
                        Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.TextPossession.Value);
                        break;
                    }

                case "text-bonus":
                    {
                        Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.TextBonus.Value);
                        break;
                    }

                case "text-period":
                    {
                        Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.TextPeriod.Value);
                        break;
                    }

                case "text-period-time":
                    {
                        Content = System.Web.HttpUtility.HtmlEncode(m_oOptions.TextPeriodTime.Value);
                        break;
                    }

                // The hide tokens remove the element from layout, while the invisible tokens below
                // keep its space.
                case "possession-style-hide-if-disabled":
                    {
                        if (m_oOptions.UsePossession.Value)
                        {
                            Content = "";
                        }
                        else
                        {
                            Content = "display: none;";
                        }
                        break;
                    }

                case "possession-style-invisible-if-disabled":
                    {
                        if (m_oOptions.UsePossession.Value)
                        {
                            Content = "";
                        }
                        else
                        {
                            Content = "visibility: hidden;";
                        }
                        break;
                    }

                case "period-style-hide-if-disabled":
                    {
                        if (m_oOptions.UsePeriod.Value)
                        {
                            Content = "";
                        }
                        else
                        {
                            Content = "display: none;";
                        }
                        break;
                    }

                case "period-style-invisible-if-disabled":
                    {
                        if (m_oOptions.UsePeriod.Value)
                        {
                            Content = "";
                        }
                        else
                        {
                            Content = "visibility: hidden;";
                        }
                        break;
                    }

                case "bonus-style-hide-if-disabled":
                    {
                        if (m_oOptions.UseBonus.Value)
                        {
                            Content = "";
                        }
                        else
                        {
                            Content = "display: none;";
                        }
                        break;
                    }

                case "bonus-style-invisible-if-disabled":
                    {
                        if (m_oOptions.UseBonus.Value)
                        {
                            Content = "";
                        }
                        else
                        {
                            Content = "visibility: hidden;";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the lowercase literals that JavaScript accepts.
        /// </summary>
        private string BooleanToJavascript(bool TheBoolean)
        {
            if (TheBoolean)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        private void m_oSaveStateTimer_Tick(GALRARIX.NetworkScoreboardComponents.NetworkTimer sender)
        {
            StateSave();
        }

        /// <summary>
        /// Clears the debouncer's pending key-up requirements when the banner loses activation.
        /// </summary>
        private void m_oScoreBannerScreen_Deactivate(object sender, EventArgs e)
        {
            m_oScoreBannerKeyDebounce.ClearKeyUpRequirements();
        }

        /// <summary>
        /// While shown, the banner form is in the registration's list of containers for the
        /// unlicensed notice; FormClosed takes it out again.
        /// </summary>
        private void m_oScoreBannerScreen_Shown(object sender, EventArgs e)
        {
            m_oRegistrationMain.UnlicensedNoticeContainers.Add(m_oScoreBannerScreen.Form);
        }

        private void m_oScoreBannerScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_oRegistrationMain.UnlicensedNoticeContainers.Remove(m_oScoreBannerScreen.Form);
        }

        /// <summary>
        /// No confirmation is asked while the banner is being reset or closed by the program, or
        /// when the application or the owner form is closing. Any other close goes through the base
        /// FormClosing with the confirm-close option, which may cancel it.
        /// </summary>
        private void m_oScoreBannerScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ResettingScoreBanner)
            {
                return;
            }

            if (m_ClosingScoreBanner)
            {
                return;
            }

            switch (e.CloseReason)
            {
                case CloseReason.ApplicationExitCall:
                case CloseReason.FormOwnerClosing:
                    {
                        break;
                    }

                default:
                    {
                        bool TheCancel = e.Cancel;
                        FormClosing(ref TheCancel, m_oOptions.ConfirmCloseScoreboard.Value);
                        e.Cancel = TheCancel;
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows or hides the banner from the option, but only after launch.
        /// </summary>
        internal void ScoreBannerUpdateVisible()
        {
            if (m_Launched == false)
            {
                return;
            }
            ScoreBannerSetVisible(m_oOptions.ShowScoreBanner.Value);
        }

        internal void ScoreBannerSetVisible(bool IsVisible)
        {
            m_oScoreBannerScreen.Visible = IsVisible;
        }

        /// <summary>
        /// The key goes to the debouncer first, then to the scoreboard key-down action mapping.
        /// </summary>
        private void m_oScoreBannerScreen_KeyDown(object sender, KeyEventArgs e)
        {
            m_oScoreBannerKeyDebounce.KeyDown(e.KeyCode);

            Keys KeyCode = e.KeyCode;
            switch (KeyCode)
            {
                default:
                    {
                        if (UIHelper.ExecuteScoreboardActionForKeyDownForm(e, this, m_oScoreBannerScreen.FormWrapper))
                        {
                            return;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The key goes to the debouncer first, so it can track key releases, then to the key-up
        /// action mapping.
        /// </summary>
        private void m_oScoreBannerScreen_KeyUp(object sender, KeyEventArgs e)
        {
            m_oScoreBannerKeyDebounce.KeyUp(e.KeyCode);

            Keys KeyCode = e.KeyCode;
            switch (KeyCode)
            {
                default:
                    {
                        if (UIHelper.ExecuteScoreboardActionForKeyUpForm(e, this, m_oScoreBannerScreen.FormWrapper))
                        {
                            return;
                        }
                        break;
                    }
            }
        }

        private void m_oScoreBannerKeyDebounce_DebouncedKeyDown(object sender, Keys TheKey)
        {
            Keys KeyCode = TheKey;
            switch (KeyCode)
            {
                default:
                    {
                        if (UIHelper.ExecuteScoreboardActionForKeyDebouncedForm(TheKey, this, m_oScoreBannerScreen.FormWrapper))
                        {
                            return;
                        }
                        break;
                    }
            }
        }

        private void m_oMainClockWatcher_DataChanged(GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> sender, string NewData)
        {
            m_oScoreBannerScreen.SetPeriodTime(NewData);
        }

        /// <summary>
        /// The banner takes both scores together, so team 2's current formatted text is read in.
        /// </summary>
        private void m_oTeam1ScoreWatcher_DataChanged(GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> sender, string NewData)
        {
            m_oScoreBannerScreen.SetScores(NewData, m_oTeam2ScoreFormatter.Data);
        }

        private void m_oTeam2ScoreWatcher_DataChanged(GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> sender, string NewData)
        {
            m_oScoreBannerScreen.SetScores(m_oTeam1ScoreFormatter.Data, NewData);
        }

        private void m_oPeriodWatcher_DataChanged(GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<string> sender, string NewData)
        {
            m_oScoreBannerScreen.SetPeriod(NewData);
        }

        /// <summary>
        /// Only the can-reset path is answered here; any other path sets Handled back to false so
        /// it is left for other handling. While messages are blocked, that path gets the notice
        /// instead.
        /// </summary>
        private void m_oWebRemoteServer_RequestReceived(GALRARIX.HttpConnection.HttpServerContext Context, ref bool Handled)
        {
            Handled = true;

            string Action = Context.Request.Url.AbsolutePath;
            switch (Action ?? "")
            {
                case "/get-can-reset-main-clock":
                    {
                        if (WebRemoteSendDuringRunMessage(Context))
                        {
                            return;
                        }
                        WebRemoteProcessGetCanResetMainClock(Context);
                        break;
                    }

                default:
                    {
                        Handled = false;
                        break;
                    }
            }
        }

        private class WebRemoteDuringRunResponse
        {
            public string GeneralMessage;
        }

        /// <summary>
        /// Returns false when messages are being processed. Otherwise it answers with a JSON object
        /// holding the notice and returns true, and the caller stops there.
        /// </summary>
        private bool WebRemoteSendDuringRunMessage(GALRARIX.HttpConnection.HttpServerContext Context)
        {
            if (m_oWebRemoteServer.ProcessMessages)
            {
                return false;
            }
            var ResponseObject = new WebRemoteDuringRunResponse();
            ResponseObject.GeneralMessage = WEB_REMOTE_MESSAGE_TRIAL_NOTICE;
            WebRemoteSendNormalResponse(Context, ResponseObject);
            return true;
        }

        private class WebRemoteGetCanResetMainClockResponse
        {
            public bool CanResetMainClock;
        }

        /// <summary>
        /// Answers with the current can-reset flag as JSON.
        /// </summary>
        private void WebRemoteProcessGetCanResetMainClock(GALRARIX.HttpConnection.HttpServerContext Context)
        {
            var ResponseObject = new WebRemoteGetCanResetMainClockResponse();
            ResponseObject.CanResetMainClock = m_oCanResetMainClock.Data;
            WebRemoteSendNormalResponse(Context, ResponseObject);
        }

        /// <summary>
        /// On invalid or null JSON it sends a 400 response itself and returns default, so a caller
        /// must stop when the result is default.
        /// </summary>
        private RequestType WebRemoteParseRequestContent<RequestType>(GALRARIX.HttpConnection.HttpServerContext Context)
        {
            string ContentString = Context.Request.Body;

            RequestType TheRequest;
            try
            {
                TheRequest = Newtonsoft.Json.JsonConvert.DeserializeObject<RequestType>(ContentString);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WebRemoteSendErrorResponse(Context, "Invalid JSON object.");
                ProjectData.ClearProjectError();
                return default;
            }

            if (TheRequest is null)
            {
                WebRemoteSendErrorResponse(Context, "Empty JSON request.");
                return default;
            }

            return TheRequest;
        }

        /// <summary>
        /// A null object gives 204 with no body; otherwise the object is sent as JSON with status
        /// 200.
        /// </summary>
        private void WebRemoteSendNormalResponse(GALRARIX.HttpConnection.HttpServerContext Context, object ResponseObject)
        {
            if (ResponseObject is null)
            {
                Context.Response.StatusCode = System.Net.HttpStatusCode.NoContent;
            }
            else
            {
                Context.Response.Headers["content-type"] = "application/json";
                Context.Response.StatusCode = System.Net.HttpStatusCode.OK;
                Context.Response.Body = Newtonsoft.Json.JsonConvert.SerializeObject(ResponseObject);
            }
            Context.Response.Send();
        }

        /// <summary>
        /// Errors are sent as plain text with status 400.
        /// </summary>
        private void WebRemoteSendErrorResponse(GALRARIX.HttpConnection.HttpServerContext Context, string Message)
        {
            Context.Response.StatusCode = System.Net.HttpStatusCode.BadRequest;
            Context.Response.Body = Message;
            Context.Response.Send();
        }

        /// <summary>
        /// The setter ignores writes that do not change the value.
        /// </summary>
        private bool PeriodTimeExpired
        {
            get
            {
                return m_PeriodTimeExpired;
            }

            set
            {
                if (value == m_PeriodTimeExpired)
                {
                    return;
                }

                m_PeriodTimeExpired = value;
            }
        }

        internal enum DuringRunReasonEnum
        {
            Startup,
            DuringRun
        }

        private void m_oRegistrationMain_VerifyRegDuringRunVisibleChanged(bool Visible)
        {
            m_oWebRemoteServer.ProcessMessages = !Visible; // If reg during run is visible, do not process web remote messages
        }

        /// <summary>
        /// Result of a registration check: the program code to check against, the features needing
        /// authorization, and a map back from each registration feature to its licensed feature.
        /// </summary>
        private struct DuringRunCheckInfo
        {
            public long RunningProgramCode;
            public List<GALRARIX.Registration.FeatureWithDisable> UnregisteredFeatures;
            public Dictionary<GALRARIX.Registration.FeatureWithDisable, LicensedFeature> RegistrationFeatureToOurFeature;
        }

        private void m_oRegistrationDuringRunTimer_Tick(GALRARIX.NetworkScoreboardComponents.NetworkTimer sender)
        {
            CheckRegistrationDuringRun(DuringRunReasonEnum.DuringRun);
        }

        /// <summary>
        /// The timer is stopped during the check so its ticks cannot start another check, and the
        /// finally block restarts it only if it was running, including after an early return or an
        /// exception. At startup with no unregistered features nothing is shown. The first argument
        /// is 0 at startup and 15 during a run.
        /// </summary>
        internal void CheckRegistrationDuringRun(DuringRunReasonEnum ShowReason)
        {
            bool RestartRegistrationDuringRunTimer = default;
            try
            {
                RestartRegistrationDuringRunTimer = m_oRegistrationDuringRunTimer.Enabled;
                m_oRegistrationDuringRunTimer.Stop();

                DuringRunCheckInfo CheckInfo = GetInfoForDuringRunCheck();
                if (ShowReason == DuringRunReasonEnum.Startup && CheckInfo.UnregisteredFeatures.Count == 0)
                {
                    return;
                }

                m_oRegistrationMain.VerifyRegDuringRun(ShowReason == DuringRunReasonEnum.Startup ? 0L : 15L, CheckInfo.RunningProgramCode, CheckInfo.UnregisteredFeatures.ToArray(), "");
                DisableDuringRunFeaturesSelectedByUser(CheckInfo);
                UpdateCreatedBy();
            }
            finally
            {
                if (RestartRegistrationDuringRunTimer)
                {
                    m_oRegistrationDuringRunTimer.Start();
                }
            }

        }

        /// <summary>
        /// Only features whose enabled callback returns true are looked at. Whether a program code
        /// needs an override is asked once per code and cached. Features that need it are listed as
        /// unregistered and mapped back to their records.
        /// </summary>
        private DuringRunCheckInfo GetInfoForDuringRunCheck()
        {
            Dictionary<long, bool> DoesProgramRequireAuthorizationMap = new Dictionary<long, bool>();
            bool DoesProgramRequireAuthorization = false;

            DuringRunCheckInfo CheckInfo = new DuringRunCheckInfo();
            CheckInfo.UnregisteredFeatures = new List<GALRARIX.Registration.FeatureWithDisable>();
            CheckInfo.RegistrationFeatureToOurFeature = new Dictionary<GALRARIX.Registration.FeatureWithDisable, LicensedFeature>();

            foreach (LicensedFeature Feature in m_oLicensedFeatures)
            {
                if (Feature.IsFeatureEnabledCallback.Invoke() == false)
                {
                    continue;
                }

                if (DoesProgramRequireAuthorizationMap.ContainsKey(Feature.RequiredProgramCode) == false)
                {
                    DoesProgramRequireAuthorizationMap[Feature.RequiredProgramCode] = m_oRegistrationMain.ProgramCodeRequiresOverride(Feature.RequiredProgramCode);
                }
                if (DoesProgramRequireAuthorizationMap.TryGetValue(Feature.RequiredProgramCode, out DoesProgramRequireAuthorization) == true && DoesProgramRequireAuthorization == true)
                {
                    GALRARIX.Registration.FeatureWithDisable UnregisteredFeature = new GALRARIX.Registration.FeatureWithDisable(Feature.Name, Feature.DisableDetail);
                    CheckInfo.UnregisteredFeatures.Add(UnregisteredFeature);
                    CheckInfo.RegistrationFeatureToOurFeature[UnregisteredFeature] = Feature;
                }
            }

            // Picks the first registered program code that one of the enabled features uses. If
            // none matches, the last code enumerated is kept, or zero when there are none.
            foreach (long ThisProgramCode in m_oRegistrationMain.ProgramCodes)
            {
                CheckInfo.RunningProgramCode = ThisProgramCode;
                if (DoesProgramRequireAuthorizationMap.ContainsKey(CheckInfo.RunningProgramCode))
                {
                    break;
                }
            }

            return CheckInfo;
        }

        /// <summary>
        /// Changes are queued while the chosen features are turned off, so their several
        /// SaveAndApplyOptions calls become one save when the queue is released. Only features the
        /// user marked disabled, with a mapping and a callback, are acted on.
        /// </summary>
        private void DisableDuringRunFeaturesSelectedByUser(DuringRunCheckInfo DuringRunInfo)
        {
            LicensedFeature Feature = default;
            QueueChanges = true;
            foreach (GALRARIX.Registration.FeatureWithDisable ThisRegFeature in DuringRunInfo.UnregisteredFeatures)
            {
                if (ThisRegFeature.Disabled && DuringRunInfo.RegistrationFeatureToOurFeature.TryGetValue(ThisRegFeature, out Feature) == true)
                {
                    if (Feature.DisableFeatureCallback is object)
                    {
                        Feature.DisableFeatureCallback.Invoke();
                    }
                }
            }
            QueueChanges = false;
        }

        /// <summary>
        /// Looks up whether the selected program code is registered.
        /// </summary>
        internal bool IsRegisteredForCurrentlyEnabledFeatures()
        {
            DuringRunCheckInfo CheckInfo = GetInfoForDuringRunCheck();
            return m_oRegistrationMain[CheckInfo.RunningProgramCode];
        }

        /// <summary>
        /// Shows purchase information for the features now needing authorization, then applies the
        /// user's disable choices as the during-run check does.
        /// </summary>
        internal void ShowPurchaseInfo(IWin32Window owner)
        {
            DuringRunCheckInfo CheckInfo = GetInfoForDuringRunCheck();
            m_oRegistrationMain.ShowPurchaseInfo(owner, CheckInfo.UnregisteredFeatures.ToArray(), "");
            DisableDuringRunFeaturesSelectedByUser(CheckInfo);
            UpdateCreatedBy();
        }

        /// <summary>
        /// The text is cleared as soon as one of the listed program codes is registered; otherwise
        /// it is set to the website text.
        /// </summary>
        private void UpdateCreatedBy()
        {
            foreach (long ThisProgramCode in m_oProgramCodesWithoutNorriRex)
            {
                if (m_oRegistrationMain.ProgramCodeRegistered(ThisProgramCode))
                {
                    m_oCreatedBy.Value = "";
                    return;
                }
            }
            m_oCreatedBy.Value = "www.norrirex.com";
        }

        internal bool ProfileScreenTypeGroupIsControlScreen(GALRARIX.NetworkScoreboard.ProfileScreenTypeGroup TheProfileScreenTypeGroup)
        {
            return TheProfileScreenTypeGroup == m_oProfileScreenTypeGroupControlScreen;
        }

        /// <summary>
        /// Releasing the queue runs one pending SaveAndApplyOptions if any call was held back.
        /// </summary>
        protected internal bool QueueChanges
        {
            get
            {
                return m_QueueChanges;
            }

            set
            {
                if (value == m_QueueChanges)
                {
                    return;
                }

                m_QueueChanges = value;
                if (m_QueueChanges == false && m_NeedSaveAndApplyOptions == true)
                {
                    SaveAndApplyOptions();
                }
            }
        }

        private void m_oHelp_PurchaseInformationClicked(GALRARIX.Common.HelpFile sender, IWin32Window SourceForm)
        {
            ShowPurchaseInfo(SourceForm);
        }

        internal void ReplaceProfileScreens(GALRARIX.NetworkScoreboard.ReplaceProfileScreenList NewProfileScreens)
        {
            ReplaceCurrentProfile(NewProfileScreens);
        }

        internal void ReloadScoreBannerWindowState()
        {
            m_oScoreBannerScreen.ReloadWindowStateOptions();
        }

        internal bool IsControlScreenEnabled()
        {
            return IsProfileScreenTypeGroupEnabled(m_oProfileScreenTypeGroupControlScreen);
        }

        /// <summary>
        /// Possession edits from outside are refused while possession is turned off.
        /// </summary>
        private void m_oGamePossession_ExternalSetValue(GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<GALRARIX.PossessionComponents.Possession.PossessionEnum> sender, ref GALRARIX.PossessionComponents.Possession.PossessionEnum TheValue, ref bool Cancel)
        {
            if (m_oOptions.UsePossession.Value == false)
            {
                Cancel = true;
            }
        }

        /// <summary>
        /// Period changes, clears and sets below are all refused while the period option is off.
        /// </summary>
        private void m_oPeriod_ExternalChangeValue(GALRARIX.NumberComponents.NumberContainer sender, ref long TheChangeAmount, ref bool Cancel)
        {
            if (m_oOptions.UsePeriod.Value == false)
            {
                Cancel = true;
            }
        }

        private void m_oPeriod_ExternalClearValue(GALRARIX.NumberComponents.NumberContainer sender, ref bool Cancel)
        {
            if (m_oOptions.UsePeriod.Value == false)
            {
                Cancel = true;
            }
        }

        private void m_oPeriod_ExternalSetValue(GALRARIX.NumberComponents.NumberContainer sender, ref long TheValue, ref bool Cancel)
        {
            if (m_oOptions.UsePeriod.Value == false)
            {
                Cancel = true;
            }
        }

        /// <summary>
        /// Bonus edits for either team are refused while the bonus option is off.
        /// </summary>
        private void m_oTeam1Bonus_ExternalSetValue(GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<bool> sender, ref bool TheValue, ref bool Cancel)
        {
            if (m_oOptions.UseBonus.Value == false)
            {
                Cancel = true;
            }
        }

        private void m_oTeam2Bonus_ExternalSetValue(GALRARIX.ScoreboardComponentsGeneric.SingleValueGeneric<bool> sender, ref bool TheValue, ref bool Cancel)
        {
            if (m_oOptions.UseBonus.Value == false)
            {
                Cancel = true;
            }
        }

        private bool m_ResettingScoreBanner = false;

        /// <summary>
        /// Raising the flag during the reset makes the FormClosing handler skip its confirmation.
        /// </summary>
        internal void ResetScoreBannerWindowState()
        {
            m_ResettingScoreBanner = true;
            m_oScoreBannerScreen.ResetAndReloadWindowState();
            m_ResettingScoreBanner = false;
        }

        /// <summary>
        /// Test and disable callbacks for the licensed features follow in pairs. A disable that
        /// changes m_oOptions then calls SaveAndApplyOptions.
        /// </summary>
        private bool PositionScreensUsingCoordinatesIsEnabled()
        {
            return IsPositionScreensUsingCoordinatesEnabled();
        }

        private void PositionScreensUsingCoordinatesDisable()
        {
            DisablePositionScreensUsingCoordinates(true);
        }

        private bool DataOutputIsEnabled()
        {
            return m_oOptions.DataOutput.DataOutputEnabled.Value;
        }

        private void DataOutputDisable()
        {
            m_oOptions.DataOutput.DataOutputEnabled.Value = false;
            SaveAndApplyOptions();
        }

        private bool VideosEnableIsEnabled()
        {
            return m_oOptions.VideosEnabled.Value;
        }

        private void VideosEnableDisable()
        {
            m_oOptions.VideosEnabled.Value = false;
            SaveAndApplyOptions();
        }

        private bool ShowScoreBannerIsEnabled()
        {
            return m_oOptions.ShowScoreBanner.Value;
        }

        private void ShowScoreBannerDisable()
        {
            m_oOptions.ShowScoreBanner.Value = false;
            SaveAndApplyOptions();
        }

        private bool WebRemoteIsEnabled()
        {
            return m_oInteractiveOptions.WebRemoteOptions.Running.Value;
        }

        /// <summary>
        /// Web remote settings are interactive options, so the manager is told to reapply them
        /// rather than SaveAndApplyOptions being called.
        /// </summary>
        private void WebRemoteDisable()
        {
            m_oInteractiveOptions.WebRemoteOptions.Running.Value = false;
            m_oWebRemoteServerManager.MakeServerUseOptions();
        }

        private bool ControlScreenAvailableIsEnabled()
        {
            return IsControlScreenEnabled();
        }

        /// <summary>
        /// Takes the control screen group out of use, passing the display screen id.
        /// </summary>
        private void ControlScreenAvailableDisable()
        {
            DisableProfileScreenTypeGroup(m_oProfileScreenTypeGroupControlScreen, SCREEN_TYPE_ID_DISPLAY, true);
        }

        /// <summary>
        /// Counts as enabled when either the top-left or the top-right picture is set.
        /// </summary>
        private bool PicturesTopLeftRightIsEnabled()
        {
            return !(Operators.CompareString(m_oOptions.PictureTopLeftPicture.Value, "", false) == 0 && Operators.CompareString(m_oOptions.PictureTopRightPicture.Value, "", false) == 0);
        }

        private void PicturesTopLeftRightDisable()
        {
            m_oOptions.PictureTopLeftPicture.Value = "";
            m_oOptions.PictureTopRightPicture.Value = "";
            SaveAndApplyOptions();
        }

        /// <summary>
        /// Sources the main clock display can show; TimeoutToggle and ToggleTimeOfDay move between
        /// them.
        /// </summary>
        public enum MainClockSourceEnum
        {
            PeriodTime,
            Timeout,
            TimeOfDay
        }

        /// <summary>
        /// None means no timeout is showing; the other two choose which timeout length is loaded.
        /// </summary>
        public enum TimeoutTypeEnum
        {
            None,
            Timeout1,
            Timeout2
        }
    }
}
