/*
 * Hosts the scoreboard's display control in the scoreboard panel and switches to the video panel
 * while the scoreboard's shared video player controller plays into this form's media player. The
 * scoreboard's OptionsChanged event calls ApplyOptions, which sets the background color and key
 * debounce options and then asks UpdateDisplayedScreen whether to swap the hosted control. Key
 * events go both to the debounce object and to UIHelper, and the debounce object raises its own
 * debounced key-down. Shown hands the media player and this form to the scoreboard, FormClosed
 * takes them back, and Disposed releases the hosted control, the appliers, the debounce object and
 * all event subscriptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Basketball_Scoreboard_Standard
{
    internal partial class frmDisplayScreen : GALRARIX.Scoreboard.BaseScoreboardForm
    {
        /// <summary>
        /// Becomes the title prefix, for example "Display Screen - " followed by the scoreboard's
        /// ProgramName, replacing the designer's title.
        /// </summary>
        const string SCREEN_NAME = "Display Screen";

        /// <summary>
        /// The profile opens the screen with the scoreboard it shows. The handlers are attached
        /// before InitializeComponent, as on the other screens.
        /// </summary>
        public frmDisplayScreen(BasketballScoreboardStandard Scoreboard)
        {
            Activated += frmDisplayScreen_Activated;
            Deactivate += frmDisplayScreen_Deactivate;
            Disposed += frmDisplayScreen_Disposed;
            FormClosed += frmDisplayScreen_FormClosed;
            FormClosing += frmDisplayScreen_FormClosing;
            KeyDown += frmDisplayScreen_KeyDown;
            KeyUp += frmDisplayScreen_KeyUp;
            Shown += frmDisplayScreen_Shown;
            CodeResizingChanged += frmDisplayScreen_CodeResizingChanged;
            m_oKeyDebounce = new GALRARIX.Common.KeyDebounce();
            InitializeComponent();
            // The cover is given its target before ApplyOptions runs, because ApplyOptions reaches
            // UpdateDisplayedScreen, which calls Cover and Uncover.
            m_oCover.Target = this;
            Text = SCREEN_NAME + " - " + Scoreboard.ProgramName;
            m_oScoreboard = Scoreboard;
            m_oVideoPlayerController = Scoreboard.VideoPlayerController;
            // The applier calls the delegate with the resolved file path of the display-screen
            // background picture option, and the delegate loads it as the form background. Keeping
            // it in the list lets Disposed dispose it.
            m_oFileOptionAppliers.Add(new GALRARIX.OptionsModularUI.FileOptionApplier(Scoreboard.Options.PictureBackgroundPictureDisplayScreen, delegate (GALRARIX.OptionsModularUI.FileOptionApplier sender, string TheUseFilePath)
            {
                BackgroundImage = GALRARIX.Common.CommonFunctions.LoadPicture(TheUseFilePath);
            }));
            // This must follow the assignment of m_oScoreboard, because ApplyOptions reads its
            // Options without a null check.
            ApplyOptions();
        }

        protected virtual BasketballScoreboardStandard m_oScoreboard
        {
            get
            {
                return withEventsField_m_oScoreboard;
            }

            // The setter unsubscribes OptionsChanged from the old scoreboard before subscribing on
            // the new one. Replacing the scoreboard, or nulling it as Disposed does, therefore
            // never leaves a handler attached to a scoreboard the form no longer uses.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                BasketballScoreboardStandard.OptionsChangedEventHandler handler = m_oScoreboard_OptionsChanged;
                if (withEventsField_m_oScoreboard is object)
                {
                    withEventsField_m_oScoreboard.OptionsChanged -= handler;
                }

                withEventsField_m_oScoreboard = value;
                if (withEventsField_m_oScoreboard is object)
                {
                    withEventsField_m_oScoreboard.OptionsChanged += handler;
                }
            }
        }

        private BasketballScoreboardStandard withEventsField_m_oScoreboard = null;
        private GALRARIX.Common.RedrawCover m_oCover = new GALRARIX.Common.RedrawCover();

        
        private GALRARIX.Common.VideoPlayer.ExternalController m_oVideoPlayerController
        {
            get
            {
                return withEventsField_m_oVideoPlayerController;
            }

            // Follows the same swap pattern for both playback events. Setting null in Disposed
            // detaches the form from the controller the scoreboard shares.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                GALRARIX.Common.VideoPlayer.ExternalController.PlaybackStartedEventHandler handler_Started = m_oVideoPlayerController_PlaybackStarted;
                GALRARIX.Common.VideoPlayer.ExternalController.PlaybackEndedEventHandler handler_Ended = m_oVideoPlayerController_PlaybackEnded;
                if (withEventsField_m_oVideoPlayerController is object)
                {
                    withEventsField_m_oVideoPlayerController.PlaybackStarted -= handler_Started;
                    withEventsField_m_oVideoPlayerController.PlaybackEnded -= handler_Ended;
                }

                withEventsField_m_oVideoPlayerController = value;
                if (withEventsField_m_oVideoPlayerController is object)
                {
                    withEventsField_m_oVideoPlayerController.PlaybackStarted += handler_Started;
                    withEventsField_m_oVideoPlayerController.PlaybackEnded += handler_Ended;
                }
            }
        }

        private GALRARIX.Common.VideoPlayer.ExternalController withEventsField_m_oVideoPlayerController = null;
        private GALRARIX.OptionsModularUI.FileOptionApplierList m_oFileOptionAppliers = new GALRARIX.OptionsModularUI.FileOptionApplierList();
        private bool m_IsFormActive = false;
        /// <summary>
        /// The DebouncedKeyDown handler follows whichever debounce instance is assigned. The
        /// constructor gives it an instance, so key handling works before any options are applied.
        /// </summary>
        private GALRARIX.Common.KeyDebounce m_oKeyDebounce
        {
            get
            {
                return withEventsField_m_oKeyDebounce;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                GALRARIX.Common.KeyDebounce.DebouncedKeyDownEventHandler handler = m_oKeyDebounce_DebouncedKeyDown;
                if (withEventsField_m_oKeyDebounce is object)
                {
                    withEventsField_m_oKeyDebounce.DebouncedKeyDown -= handler;
                }

                withEventsField_m_oKeyDebounce = value;
                if (withEventsField_m_oKeyDebounce is object)
                {
                    withEventsField_m_oKeyDebounce.DebouncedKeyDown += handler;
                }
            }
        }

        private GALRARIX.Common.KeyDebounce withEventsField_m_oKeyDebounce = null;
        private ScoreboardScreenControlBase m_oDisplayControl = null;

        /// <summary>
        /// Returns early on KeepExisting, so nothing is covered or rebuilt. Otherwise it disposes
        /// the old control and adds the new one between Cover and Uncover. The new control gets the
        /// current active state, because it missed earlier IsFormActive changes. For example, the
        /// constructor's first call finds no control and creates a DisplayScreen. Later option
        /// changes find a DisplayScreen already hosted and keep it.
        /// </summary>
        private void UpdateDisplayedScreen()
        {
            GetNewDisplayControlResult oResult = GetNewDisplayControl();
            if (oResult.KeepExisting)
            {
                return;
            }

            m_oCover.Cover();
            if (m_oDisplayControl is object)
            {
                pspMainScoreboard.Controls.Remove(m_oDisplayControl);
                m_oDisplayControl.Dispose();
                m_oDisplayControl = null;
            }

            if (oResult.NewDisplayControl is object)
            {
                oResult.NewDisplayControl.IsFormActive = IsFormActive;

                pspMainScoreboard.Controls.Add(oResult.NewDisplayControl);
                oResult.NewDisplayControl.Dock = DockStyle.Fill;
                m_oDisplayControl = oResult.NewDisplayControl;
            }

            m_oCover.Uncover();
        }


        /// <summary>
        /// The constructor is private, so results come only from the two factories. KeepExisting
        /// true always comes with a null control.
        /// </summary>
        protected class GetNewDisplayControlResult
        {
            private bool m_KeepExisting;
            private ScoreboardScreenControlBase m_oNewDisplayControl;

            private GetNewDisplayControlResult(bool KeepExisting, ScoreboardScreenControlBase NewDisplayControl)
            {
                m_KeepExisting = KeepExisting;
                m_oNewDisplayControl = NewDisplayControl;
            }

            public static GetNewDisplayControlResult CreateKeepExisting()
            {
                return new GetNewDisplayControlResult(true, null);
            }

            public static GetNewDisplayControlResult CreateNewDisplayControl(ScoreboardScreenControlBase NewDisplayControl)
            {
                return new GetNewDisplayControlResult(false, NewDisplayControl);
            }

            public bool KeepExisting
            {
                get
                {
                    return m_KeepExisting;
                }
            }

            public ScoreboardScreenControlBase NewDisplayControl
            {
                get
                {
                    return m_oNewDisplayControl;
                }
            }
        }

        /// <summary>
        /// A null scoreboard keeps whatever is hosted. Only a hosted control that is not a
        /// DisplayScreen, including none at all, is replaced with a new DisplayScreen for the
        /// current scoreboard.
        /// </summary>
        protected virtual GetNewDisplayControlResult GetNewDisplayControl()
        {
            if (m_oScoreboard is null)
            {
                return GetNewDisplayControlResult.CreateKeepExisting();
            }

            if (DisplayControl is DisplayScreen)
            {
                return GetNewDisplayControlResult.CreateKeepExisting();
            }

            return GetNewDisplayControlResult.CreateNewDisplayControl(new DisplayScreen(m_oScoreboard));
        }

        protected ScoreboardScreenControlBase DisplayControl
        {
            get
            {
                return m_oDisplayControl;
            }
        }

        /// <summary>
        /// Passes the base form's code-resizing state on to the hosted control, if any.
        /// </summary>
        private void frmDisplayScreen_CodeResizingChanged(GALRARIX.Scoreboard.BaseScoreboardForm sender, bool IsCodeResizing)
        {
            if (m_oDisplayControl is object)
            {
                m_oDisplayControl.CodeResizing = IsCodeResizing;
            }
        }

        /// <summary>
        /// Assigning null through the controller and scoreboard properties runs their setters,
        /// which remove this form's event handlers from both objects.
        /// </summary>
        private void frmDisplayScreen_Disposed(object sender, EventArgs e)
        {
            if (m_oDisplayControl is object)
            {
                m_oDisplayControl.Dispose();
                m_oDisplayControl = null;
            }

            m_oVideoPlayerController = null;
            m_oFileOptionAppliers.Dispose();
            m_oKeyDebounce.Dispose();
            m_oScoreboard = null;
        }

        /// <summary>
        /// Clears the controller's media player only if it still points at this form's player, so a
        /// player assigned by another form is left in place. Removing the form from the notice
        /// containers undoes the Add in Shown.
        /// </summary>
        private void frmDisplayScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_oScoreboard is object)
            {
                if (ReferenceEquals(m_oScoreboard.VideoPlayerController.MediaPlayer, this.mpVideo))
                {
                    m_oScoreboard.VideoPlayerController.MediaPlayer = null;
                }

                m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Remove(this);
            }
        }

        /// <summary>
        /// Closes caused by an application exit or by the owner closing skip confirmation. Other
        /// closes let the scoreboard decide, passing the confirm-close option. The local copy is
        /// needed because a property cannot be passed by ref.
        /// </summary>
        private void frmDisplayScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsClosing)
            {
                return;
            }

            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            if (e.CloseReason == CloseReason.FormOwnerClosing)
                return;

            if (m_oScoreboard is object)
            {
                bool cancel = e.Cancel;
                m_oScoreboard.FormClosing(ref cancel, m_oScoreboard.Options.ConfirmCloseScoreboard.Value);
                e.Cancel = cancel;
            }
        }

        private void frmDisplayScreen_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key-down goes to the debounce object first, then to UIHelper, whatever
            // UIHelper returns.
            m_oKeyDebounce.KeyDown(e.KeyCode);
            bool ConsumedKey;

            ConsumedKey = UIHelper.ExecuteScoreboardActionForKeyDownScoreboardForm(e, m_oScoreboard, this);
            if (ConsumedKey)
            {
                return;
            }
        }

        private void frmDisplayScreen_KeyUp(object sender, KeyEventArgs e)
        {
            m_oKeyDebounce.KeyUp(e.KeyCode);
            bool ConsumedKey;

            ConsumedKey = UIHelper.ExecuteScoreboardActionForKeyUpScoreboardForm(e, m_oScoreboard, this);
            if (ConsumedKey)
            {
                return;
            }
        }

        private void m_oKeyDebounce_DebouncedKeyDown(object sender, Keys TheKey)
        {
            // Fires when the debounce object accepts a key-down, giving UIHelper its separate
            // debounced action lookup.
            bool ConsumedKey;

            ConsumedKey = UIHelper.ExecuteScoreboardActionForKeyDebouncedScoreboardForm(TheKey, m_oScoreboard, this);
            if (ConsumedKey)
            {
                return;
            }
        }

        /// <summary>
        /// Runs from the constructor and on every OptionsChanged. Because the debounce object is
        /// re-pointed at the current option set each time, changed debounce settings take effect
        /// without a restart.
        /// </summary>
        private void ApplyOptions()
        {
            this.BackColor = m_oScoreboard.Options.ColorBackground.Value;
            m_oKeyDebounce.Options = m_oScoreboard.Options.KeyDebounce;
            UpdateDisplayedScreen();
        }

        private void m_oScoreboard_OptionsChanged(BasketballScoreboardStandard sender)
        {
            ApplyOptions();
        }

        private void frmDisplayScreen_Shown(object sender, EventArgs e)
        {
            // Gives the shared video controller this form's player, so playback appears here and
            // PlaybackStarted switches panels.
            if (m_oScoreboard is object)
            {
                m_oScoreboard.VideoPlayerController.MediaPlayer = this.mpVideo;
                m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Add(this);
            }
        }

        private void m_oVideoPlayerController_PlaybackEnded(GALRARIX.Common.VideoPlayer.ExternalController sender)
        {
            // Switches back only when the video panel is showing, leaving any other panel
            // selection unchanged.
            if (ReferenceEquals(psMain.CurrentPanel, pspMainVideo))
            {
                psMain.CurrentPanel = pspMainScoreboard;
            }
        }

        private void m_oVideoPlayerController_PlaybackStarted(GALRARIX.Common.VideoPlayer.ExternalController sender)
        {
            // The controller is shared through the scoreboard, so the form switches to video only
            // when the controller is playing into this form's player.
            if (ReferenceEquals(m_oVideoPlayerController.MediaPlayer, this.mpVideo))
            {
                psMain.CurrentPanel = pspMainVideo;
            }
        }

        private void frmDisplayScreen_Activated(object sender, EventArgs e)
        {
            IsFormActive = true;
        }

        private void frmDisplayScreen_Deactivate(object sender, EventArgs e)
        {
            // Key-up events for keys released while another window has focus never reach this
            // form. Clearing the debounce's key-up requirements keeps those keys from staying
            // pending.
            IsFormActive = false;
            m_oKeyDebounce.ClearKeyUpRequirements();
        }

        private bool IsFormActive
        {
            get
            {
                return m_IsFormActive;
            }

            set
            {
                // Ignoring unchanged values avoids pushing the same state to the hosted control
                // again. Activated and Deactivate fire repeatedly as focus moves.
                if (value == m_IsFormActive)
                    return;
                m_IsFormActive = value;
                if (m_oDisplayControl is object)
                {
                    m_oDisplayControl.IsFormActive = IsFormActive;
                }
            }
        }
    }
}
