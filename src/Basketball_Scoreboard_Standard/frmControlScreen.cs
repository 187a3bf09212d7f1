/*
 * Gives an operator a console for one basketball scoreboard: scores, period, game clock,
 * possession, bonus lights, timeouts, buzzer, video queue and opening the display screen. The form
 * keeps no game state of its own. Buttons, clicks and keys call the BasketballScoreboardStandard
 * passed to the constructor, and NumberHandler, TimeHandler and PossessionHandler objects,
 * together with source watchers, carry that object's values back into the LEDs, labels, lights and
 * up-downs. The constructor must build the handlers and debouncer before InitializeComponent
 * creates the controls, and must wire sources and apply options after it. A Stretch object and
 * text sizers rescale the layout whenever the size changes, and disposal releases every handler
 * before the scoreboard reference is dropped.
 */
namespace Basketball_Scoreboard_Standard
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.PowerPacks;
    using GALRARIX.Common;
    using GALRARIX.LED;
    using GALRARIX.NumberComponents;
    using GALRARIX.Options;
    using GALRARIX.OptionsModularUI;
    using GALRARIX.PossessionComponents;
    using GALRARIX.ScoreboardComponentsGeneric;
    using GALRARIX.TimeComponents;

    /// <summary>
    /// A form whose child controls are held in properties. Each property setter removes this form's
    /// event handlers from the control being replaced and adds them to the new one. Assigning a
    /// control in InitializeComponent is therefore what connects its Click, Enter, PreviewKeyDown,
    /// ValueChanged or mouse events.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class frmControlScreen : GALRARIX.Scoreboard.BaseScoreboardForm
    {

        /// <summary>
        /// The scoreboard passed in owns every value shown here. The steps run in a fixed order:
        /// form events, then handler objects, then controls, then sources, watchers and options.
        /// The early steps exist before anything they serve is created, and the later steps read
        /// controls that only exist after InitializeComponent.
        /// </summary>
        public frmControlScreen(BasketballScoreboardStandard Scoreboard)
        {
            // FormClosing asks the scoreboard whether to close. FormClosed and Shown remove and
            // add this form in the scoreboard's notice container list.
            FormClosed += frmControlScreen_FormClosed;
            FormClosing += frmControlScreen_FormClosing;
            // KeyDown and KeyUp feed both the debouncer and the scoreboard's key mappings.
            // Deactivate clears the debouncer's pending key-up state.
            KeyDown += frmControlScreen_KeyDown;
            KeyUp += frmControlScreen_KeyUp;
            Shown += frmControlScreen_Shown;
            Deactivate += frmControlScreen_Deactivate;
            Disposed += frmControlScreen_Disposed;
            // SizeChanged does the stretching. CodeResizingChanged runs it once after a resize
            // made by code has finished.
            SizeChanged += frmControlScreen_SizeChanged;
            CodeResizingChanged += frmControlScreen_CodeResizingChanged;
            // PreviewKeyDown on the form and on most child controls goes to the same helper, so
            // arrow keys get one shared treatment.
            PreviewKeyDown += ArrowKeys_PreviewKeyDown;
            // RedrawCover takes its target by ref, so the form is first copied into a local
            // variable.
            Control coverTarget = this;
            m_oCover = new GALRARIX.Common.RedrawCover(ref coverTarget);
            // The selector keeps one option per main clock source. It was given
            // ApplyMainClockSource as its callback, and that method repoints m_oMainClockHandler
            // to the chosen option's source and controller.
            m_oMainClockSourceSelector = new SourceSelector<BasketballScoreboardStandard.MainClockSourceEnum, MainClockSourceOption>(ApplyMainClockSource);
            // The main clock shows minutes and seconds. Edits change the minutes unit, and digits
            // are typed in several keystrokes.
            m_oMainClockHandler = new TimeHandler(TimeHandler.TimeModeEnum.MinutesSeconds, TimeHandler.TimeChangeUnitEnum.Minutes, TimeHandler.TimeChangeEntryModeEnum.MultiDigit);
            m_oScoreHomeHandler = new NumberHandler(true, false);
            m_oScoreVisitorHandler = new NumberHandler(true, false);
            m_oPeriodHandler = new NumberHandler(true, false);
            // The possession handler is a plain field and not an event property, so its two events
            // are attached by hand here.
            m_oGamePossessionHandler = new PossessionHandler();
            m_oGamePossessionHandler.UpdateDisplay += m_oGamePossessionHandler_UpdateDisplay;
            m_oGamePossessionHandler.ValueChanged += m_oGamePossessionHandler_ValueChanged;
            // Assigning through the m_oKeyDebounce property attaches DebouncedKeyDown before any
            // key can arrive.
            m_oKeyDebounce = new GALRARIX.Common.KeyDebounce();
            // Creates the controls. Each control assignment goes through a property setter that
            // connects its handlers, and SizeChanged may already fire during this call while
            // m_oStretch is still null.
            InitializeComponent();
            // Called on both score up-downs right after they exist and before any score is written
            // into them.
            CommonFunctions.PutEditBoxFirst(nudScoreHome);
            CommonFunctions.PutEditBoxFirst(nudScoreVisitor);

            // Everything below needs the controls made by InitializeComponent.
            m_oScoreboard = Scoreboard;
            // Hands the scoreboard a reference to this form through RegisterWeakReference.
            m_oScoreboard.RegisterWeakReference(this);
            // For example, a ProgramName of "Basketball Scoreboard Standard" gives the title
            // "Control Screen - Basketball Scoreboard Standard".
            Text = SCREEN_NAME + " - " + m_oScoreboard.ProgramName;

            // Initialize the Stretching procedures. This keeps all controls 
            // proportionately scaling with the form when it's resized. It records the designer
            // layout here, before the profile gives the form its kept size.
            Control stretchTarget = this;
            // A null exclusion collection, so the stretch records every control.
            Microsoft.VisualBasic.Collection stretchExclusions = null;
            // Stretch takes both arguments by ref, which is why the form and the null collection
            // are first put into locals.
            m_oStretch = new GALRARIX.Stretch.Stretch(ref stretchTarget, ref stretchExclusions);
            // Next line is required so that the Stretch operations load the 
            // location and size values from the _controls_, not the form.
            m_oStretch.RecordProps();
            // Initialize text sizers
            tasTitle = new GALRARIX.Common.TextAutoSize(true, lblTitle);
            // The title sizer is built with true and the others with false. The team-name sizer
            // covers both team labels as one group.
            tasBonus = new GALRARIX.Common.TextAutoSize(false, lblBonus);
            tasPossession = new GALRARIX.Common.TextAutoSize(false, lblPoss);
            tasPeriod = new GALRARIX.Common.TextAutoSize(false, lblPeriod);
            // These five sizers must exist before ApplyOptions at the end of the constructor,
            // which calls RefreshFont on all of them without a null check.
            tasTeamNames = new GALRARIX.Common.TextAutoSize(false, lblTeamNameHome, lblTeamNameVisitor);

            // The LEDs show the scoreboard's values and take keys as on the display screen.
            m_oMainClockSourceSelector.CreateSource(BasketballScoreboardStandard.MainClockSourceEnum.PeriodTime,
                new MainClockSourceOption(m_oScoreboard.PeriodTimeFormatted, m_oScoreboard.PeriodTimeController, "Game Clock", m_oScoreboard.PeriodTime, MainClockSourceOption.ConstantRunningStateEnum.None));
            // The timeout source has a null controller, so while it is selected the clock handler
            // has nothing to send edits to.
            m_oMainClockSourceSelector.CreateSource(BasketballScoreboardStandard.MainClockSourceEnum.Timeout,
                new MainClockSourceOption(m_oScoreboard.TimeoutTimeFormatted, null, "Timeout", m_oScoreboard.TimeoutTime, MainClockSourceOption.ConstantRunningStateEnum.None));
            // Time of day has no controller and no time value. It only supplies the formatted text
            // to show.
            m_oMainClockSourceSelector.CreateSource(BasketballScoreboardStandard.MainClockSourceEnum.TimeOfDay,
                new MainClockSourceOption(m_oScoreboard.TimeOfDay, null, "Time of Day", null, MainClockSourceOption.ConstantRunningStateEnum.None));
            // Starts on whichever main clock source the scoreboard currently reports, so a
            // reopened screen matches the scoreboard.
            m_oMainClockSourceSelector.CurrentSourceSource = m_oScoreboard.MainClockSource;
            // The backing field is passed by ref, not the property, because the property cannot be
            // passed by reference.
            m_oMainClockHandler.AddLEDTime(ref _ledtPeriodTime);
            // Each number handler gets its formatted source for display, then the controller that
            // its key edits go to, and only then its LED.
            m_oScoreHomeHandler.Source = m_oScoreboard.Team1ScoreFormatted;
            m_oScoreHomeHandler.Controller = m_oScoreboard.Team1ScoreController;
            m_oScoreHomeHandler.AddLEDNumber(ref _lednScoreHome);
            m_oScoreVisitorHandler.Source = m_oScoreboard.Team2ScoreFormatted;
            m_oScoreVisitorHandler.Controller = m_oScoreboard.Team2ScoreController;
            m_oScoreVisitorHandler.AddLEDNumber(ref _lednScoreVisitor);
            m_oPeriodHandler.Source = m_oScoreboard.PeriodFormatted;
            m_oPeriodHandler.Controller = m_oScoreboard.PeriodController;
            m_oPeriodHandler.AddLEDNumber(ref _lednPeriod);
            // Possession gets only a source here. Clicks reach the scoreboard through the
            // ValueChanged handler attached earlier.
            m_oGamePossessionHandler.Source = m_oScoreboard.GamePossession;
            // Arrow keys on a selected LED reach the form too, as on the buttons.
            ledtPeriodTime.PreviewKeyDown += ArrowKeys_PreviewKeyDown;
            lednScoreHome.PreviewKeyDown += ArrowKeys_PreviewKeyDown;
            lednScoreVisitor.PreviewKeyDown += ArrowKeys_PreviewKeyDown;
            lednPeriod.PreviewKeyDown += ArrowKeys_PreviewKeyDown;

            // The watchers report the current value at once, then each change.
            WatchSource(m_oScoreboard.Team1Bonus, (bool NewData) => UpdateBonusLight(shpBonusHome, NewData));
            WatchSource(m_oScoreboard.Team2Bonus, (bool NewData) => UpdateBonusLight(shpBonusVisitor, NewData));
            // The "TO" label is hidden in the designer and appears only while the timeout type is
            // anything but None.
            WatchSource(m_oScoreboard.TimeoutType, (BasketballScoreboardStandard.TimeoutTypeEnum NewData) => lblTimeout.Visible = NewData != BasketballScoreboardStandard.TimeoutTypeEnum.None);
            WatchSource(m_oScoreboard.CreatedBy, (string NewData) => lblCreatedBy.Text = NewData);
            // Only the change itself matters here. The formatted text is ignored, and the up-down
            // reads the numeric value from the controller instead.
            WatchSource(m_oScoreboard.Team1ScoreFormatted, (string NewData) => UpdateScoreUpDown(nudScoreHome, m_oScoreboard.Team1ScoreController));
            WatchSource(m_oScoreboard.Team2ScoreFormatted, (string NewData) => UpdateScoreUpDown(nudScoreVisitor, m_oScoreboard.Team2ScoreController));
            // These buttons start with the designer's Enabled value and then follow the
            // scoreboard's "Can..." flags. Show Scoreboard, for instance, is disabled until
            // CanShowScoreboard reports true.
            WatchSource(m_oScoreboard.CanStartStopMainClock, (bool NewData) => btnStartStopClock.Enabled = NewData);
            WatchSource(m_oScoreboard.CanResetMainClock, (bool NewData) => btnResetClock.Enabled = NewData);
            WatchSource(m_oScoreboard.CanSetMainClock, (bool NewData) => btnSetTime.Enabled = NewData);
            WatchSource(m_oScoreboard.CanToggleTimeOfDay, (bool NewData) => btnGameClock.Enabled = NewData);
            WatchSource(m_oScoreboard.CanShowScoreboard, (bool NewData) => btnShowSB.Enabled = NewData);

            // Each logo option is tied to its picture box's ImageLocation. The applier list is
            // disposed with the form.
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oScoreboard.Options.Team1.Logo, picTeamLogoHome, FileOptionApplier.PictureBoxPropertyEnum.ImageLocation));
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oScoreboard.Options.Team2.Logo, picTeamLogoVisitor, FileOptionApplier.PictureBoxPropertyEnum.ImageLocation));

            // Last, because it writes to controls, text sizers, number handlers and the debouncer,
            // all of which exist only after the steps above.
            ApplyOptions();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in finally, so the form is still disposed if disposing the
            // component container throws. Disposing the form raises Disposed, which
            // frmControlScreen_Disposed handles.
            try
            {
                if ((disposing && components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the designer layout on a 952 by 532 client area. The ShapeContainer draws the
        /// bonus lights and the two white frames. KeyPreview is set to true so the form's key
        /// handlers see keys before the focused control does. Most buttons have TabStop false, the
        /// Timeout label starts hidden, and Show Scoreboard starts disabled until its watcher
        /// enables it. The period-time selector allows up to 99 minutes with one decimal on
        /// seconds. Layout is suspended for the whole method so the control list is laid out once
        /// at the end.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControlScreen));
            this.ShapeContainer1 = new ShapeContainer();
            this.shpBonusVisitor = new OvalShape();
            this.shpBonusHome = new OvalShape();
            this.shpInner = new RectangleShape();
            this.shpOuter = new RectangleShape();
            this.ledtPeriodTime = new LEDTime();
            this.lednScoreHome = new LEDNumber();
            this.lednScoreVisitor = new LEDNumber();
            this.lblCreatedBy = new Label();
            this.lblTeamNameHome = new Label();
            this.lblPeriod = new Label();
            this.lblBonus = new Label();
            this.lblPoss = new Label();
            this.lblTitle = new Label();
            this.picTeamLogoHome = new PictureBox();
            this.lblPossHome = new Label();
            this.lblPossVisitor = new Label();
            this.lblTeamNameVisitor = new Label();
            this.picTeamLogoVisitor = new PictureBox();
            this.MyHighlight = new GALRARIX.Common.Highlight();
            this.lednPeriod = new LEDNumber();
            this.btnScoreHomePlus1 = new Button();
            this.btnScoreHomePlus2 = new Button();
            this.btnScoreHomePlus3 = new Button();
            this.btnScoreVisitorPlus3 = new Button();
            this.btnScoreVisitorPlus2 = new Button();
            this.btnScoreVisitorPlus1 = new Button();
            this.btnPeriodPlus1 = new Button();
            this.btnPeriodMinus1 = new Button();
            this.btnStartStopClock = new Button();
            this.btnResetClock = new Button();
            this.tsPeriodTime = new TimeSelect();
            this.btnSetTime = new Button();
            this.btnExit = new Button();
            this.btnHelp = new Button();
            this.btnOptions = new Button();
            this.btnGameClock = new Button();
            this.btnNewGame = new Button();
            this.btnScoreHomeMinus1 = new Button();
            this.btnScoreVisitorMinus1 = new Button();
            this.lblTimeout = new Label();
            this.btnTimeOut = new Button();
            this.btnBuzzer = new Button();
            this.btnTimeOut2 = new Button();
            this.nudScoreHome = new NumericUpDown();
            this.nudScoreVisitor = new NumericUpDown();
            this.btnShowSB = new Button();
            this.btnVideo3 = new Button();
            this.btnVideo2 = new Button();
            this.btnVideo1 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picTeamLogoHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTeamLogoVisitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreVisitor)).BeginInit();
            this.SuspendLayout();
            // 
            // ShapeContainer1
            // 
            this.ShapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.ShapeContainer1.Name = "ShapeContainer1";
            this.ShapeContainer1.Shapes.AddRange(new Shape[] {
            this.shpBonusVisitor,
            this.shpBonusHome,
            this.shpInner,
            this.shpOuter});
            this.ShapeContainer1.Size = new System.Drawing.Size(952, 532);
            this.ShapeContainer1.TabIndex = 0;
            this.ShapeContainer1.TabStop = false;
            // 
            // shpBonusVisitor
            // 
            this.shpBonusVisitor.FillColor = System.Drawing.Color.Yellow;
            this.shpBonusVisitor.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.shpBonusVisitor.Location = new System.Drawing.Point(571, 265);
            this.shpBonusVisitor.Name = "shpBonusVisitor";
            this.shpBonusVisitor.SelectionColor = System.Drawing.Color.Transparent;
            this.shpBonusVisitor.Size = new System.Drawing.Size(25, 25);
            // 
            // shpBonusHome
            // 
            this.shpBonusHome.FillColor = System.Drawing.Color.Yellow;
            this.shpBonusHome.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.shpBonusHome.Location = new System.Drawing.Point(356, 265);
            this.shpBonusHome.Name = "shpBonusHome";
            this.shpBonusHome.SelectionColor = System.Drawing.Color.Transparent;
            this.shpBonusHome.Size = new System.Drawing.Size(25, 25);
            // 
            // shpInner
            // 
            this.shpInner.BorderColor = System.Drawing.Color.White;
            this.shpInner.BorderWidth = 7;
            this.shpInner.CornerRadius = 20;
            this.shpInner.Location = new System.Drawing.Point(162, 59);
            this.shpInner.Name = "shpInner";
            this.shpInner.SelectionColor = System.Drawing.Color.Transparent;
            this.shpInner.Size = new System.Drawing.Size(625, 154);
            // 
            // shpOuter
            // 
            this.shpOuter.BorderColor = System.Drawing.Color.White;
            this.shpOuter.BorderWidth = 7;
            this.shpOuter.Location = new System.Drawing.Point(10, 59);
            this.shpOuter.Name = "shpOuter";
            this.shpOuter.SelectionColor = System.Drawing.Color.Transparent;
            this.shpOuter.Size = new System.Drawing.Size(933, 461);
            // 
            // ledtPeriodTime
            // 
            this.ledtPeriodTime.BackColor = System.Drawing.Color.Black;
            this.ledtPeriodTime.DigitType = LEDTypeEnum.Segments;
            this.ledtPeriodTime.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledtPeriodTime.FontSize = 53;
            this.ledtPeriodTime.ForeColor = System.Drawing.Color.Red;
            this.ledtPeriodTime.Location = new System.Drawing.Point(458, 73);
            this.ledtPeriodTime.Name = "ledtPeriodTime";
            this.ledtPeriodTime.PaddingHoriz = 5;
            this.ledtPeriodTime.PaddingSeparator = 5;
            this.ledtPeriodTime.PaddingVertical = 5;
            this.ledtPeriodTime.Parts = new long[] { 99L, 99L };
            this.ledtPeriodTime.SeparatorColor = System.Drawing.Color.White;
            this.ledtPeriodTime.ShowSeparators = true;
            this.ledtPeriodTime.Size = new System.Drawing.Size(162, 63);
            this.ledtPeriodTime.Spacing = 10;
            this.ledtPeriodTime.TabIndex = 0;
            this.ledtPeriodTime.Text = "59:59";
            this.ledtPeriodTime.TextMode = LEDTime.TextModeEnum.Interpreted;
            // 
            // lednScoreHome
            // 
            this.lednScoreHome.BackColor = System.Drawing.Color.Black;
            this.lednScoreHome.DigitType = LEDTypeEnum.Segments;
            this.lednScoreHome.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lednScoreHome.FontSize = 100;
            this.lednScoreHome.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lednScoreHome.Location = new System.Drawing.Point(66, 291);
            this.lednScoreHome.MaxValue = 199L;
            this.lednScoreHome.Name = "lednScoreHome";
            this.lednScoreHome.PaddingHoriz = 5;
            this.lednScoreHome.PaddingVertical = 5;
            this.lednScoreHome.Size = new System.Drawing.Size(164, 110);
            this.lednScoreHome.Spacing = 15;
            this.lednScoreHome.TabIndex = 1;
            this.lednScoreHome.Text = "199";
            // 
            // lednScoreVisitor
            // 
            this.lednScoreVisitor.BackColor = System.Drawing.Color.Black;
            this.lednScoreVisitor.DigitType = LEDTypeEnum.Segments;
            this.lednScoreVisitor.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lednScoreVisitor.FontSize = 100;
            this.lednScoreVisitor.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lednScoreVisitor.Location = new System.Drawing.Point(657, 291);
            this.lednScoreVisitor.MaxValue = 199L;
            this.lednScoreVisitor.Name = "lednScoreVisitor";
            this.lednScoreVisitor.PaddingHoriz = 5;
            this.lednScoreVisitor.PaddingVertical = 5;
            this.lednScoreVisitor.Size = new System.Drawing.Size(164, 110);
            this.lednScoreVisitor.Spacing = 15;
            this.lednScoreVisitor.TabIndex = 3;
            this.lednScoreVisitor.Text = "199";
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreatedBy.ForeColor = System.Drawing.Color.White;
            this.lblCreatedBy.Location = new System.Drawing.Point(376, 225);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(200, 18);
            this.lblCreatedBy.TabIndex = 5;
            this.lblCreatedBy.Text = "www.vendor-site.example";
            this.lblCreatedBy.UseMnemonic = false;
            // 
            // lblTeamNameHome
            // 
            this.lblTeamNameHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeamNameHome.ForeColor = System.Drawing.Color.White;
            this.lblTeamNameHome.Location = new System.Drawing.Point(23, 230);
            this.lblTeamNameHome.Name = "lblTeamNameHome";
            this.lblTeamNameHome.Size = new System.Drawing.Size(320, 55);
            this.lblTeamNameHome.TabIndex = 6;
            this.lblTeamNameHome.Text = "Team 1 Kicks butt g";
            this.lblTeamNameHome.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblTeamNameHome.UseMnemonic = false;
            // 
            // lblPeriod
            // 
            this.lblPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriod.ForeColor = System.Drawing.Color.White;
            this.lblPeriod.Location = new System.Drawing.Point(336, 366);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(281, 54);
            this.lblPeriod.TabIndex = 8;
            this.lblPeriod.Text = "PERIODg";
            this.lblPeriod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblPeriod.UseMnemonic = false;
            // 
            // lblBonus
            // 
            this.lblBonus.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBonus.ForeColor = System.Drawing.Color.White;
            this.lblBonus.Location = new System.Drawing.Point(391, 250);
            this.lblBonus.Name = "lblBonus";
            this.lblBonus.Size = new System.Drawing.Size(170, 54);
            this.lblBonus.TabIndex = 9;
            this.lblBonus.Text = "BONUg";
            this.lblBonus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBonus.UseMnemonic = false;
            // 
            // lblPoss
            // 
            this.lblPoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPoss.ForeColor = System.Drawing.Color.White;
            this.lblPoss.Location = new System.Drawing.Point(391, 310);
            this.lblPoss.Name = "lblPoss";
            this.lblPoss.Size = new System.Drawing.Size(170, 54);
            this.lblPoss.TabIndex = 10;
            this.lblPoss.Text = "POSSg";
            this.lblPoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPoss.UseMnemonic = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(459, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(486, 45);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "Northfieldg Stadium Plex";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.UseMnemonic = false;
            // 
            // picTeamLogoHome
            // 
            this.picTeamLogoHome.Location = new System.Drawing.Point(22, 76);
            this.picTeamLogoHome.Name = "picTeamLogoHome";
            this.picTeamLogoHome.Size = new System.Drawing.Size(130, 144);
            this.picTeamLogoHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTeamLogoHome.TabIndex = 12;
            this.picTeamLogoHome.TabStop = false;
            // 
            // lblPossHome
            // 
            this.lblPossHome.AutoSize = true;
            this.lblPossHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPossHome.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblPossHome.Location = new System.Drawing.Point(346, 310);
            this.lblPossHome.Name = "lblPossHome";
            this.lblPossHome.Size = new System.Drawing.Size(52, 55);
            this.lblPossHome.TabIndex = 13;
            this.lblPossHome.Text = "<";
            this.lblPossHome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPossVisitor
            // 
            this.lblPossVisitor.AutoSize = true;
            this.lblPossVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPossVisitor.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblPossVisitor.Location = new System.Drawing.Point(561, 310);
            this.lblPossVisitor.Name = "lblPossVisitor";
            this.lblPossVisitor.Size = new System.Drawing.Size(52, 55);
            this.lblPossVisitor.TabIndex = 14;
            this.lblPossVisitor.Text = ">";
            this.lblPossVisitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTeamNameVisitor
            // 
            this.lblTeamNameVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeamNameVisitor.ForeColor = System.Drawing.Color.White;
            this.lblTeamNameVisitor.Location = new System.Drawing.Point(610, 230);
            this.lblTeamNameVisitor.Name = "lblTeamNameVisitor";
            this.lblTeamNameVisitor.Size = new System.Drawing.Size(320, 55);
            this.lblTeamNameVisitor.TabIndex = 15;
            this.lblTeamNameVisitor.Text = "Team 1 Kicks butt g";
            this.lblTeamNameVisitor.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblTeamNameVisitor.UseMnemonic = false;
            // 
            // picTeamLogoVisitor
            // 
            this.picTeamLogoVisitor.Location = new System.Drawing.Point(800, 76);
            this.picTeamLogoVisitor.Name = "picTeamLogoVisitor";
            this.picTeamLogoVisitor.Size = new System.Drawing.Size(130, 144);
            this.picTeamLogoVisitor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTeamLogoVisitor.TabIndex = 16;
            this.picTeamLogoVisitor.TabStop = false;
            // 
            // MyHighlight
            // 
            this.MyHighlight.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.MyHighlight.HideHighlight = false;
            this.MyHighlight.Location = new System.Drawing.Point(354, 472);
            this.MyHighlight.Name = "MyHighlight";
            this.MyHighlight.Size = new System.Drawing.Size(38, 30);
            this.MyHighlight.TabIndex = 17;
            this.MyHighlight.TabStop = false;
            this.MyHighlight.Thickness = 0L;
            this.MyHighlight.ThicknessProportion = 1F;
            // 
            // lednPeriod
            // 
            this.lednPeriod.BackColor = System.Drawing.Color.Black;
            this.lednPeriod.DigitType = LEDTypeEnum.Segments;
            this.lednPeriod.FontDigitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lednPeriod.FontSize = 75;
            this.lednPeriod.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lednPeriod.Location = new System.Drawing.Point(450, 426);
            this.lednPeriod.MaxValue = 9L;
            this.lednPeriod.Name = "lednPeriod";
            this.lednPeriod.PaddingHoriz = 5;
            this.lednPeriod.PaddingVertical = 5;
            this.lednPeriod.Size = new System.Drawing.Size(52, 85);
            this.lednPeriod.Spacing = 10;
            this.lednPeriod.TabIndex = 2;
            this.lednPeriod.Text = "9";
            // 
            // btnScoreHomePlus1
            // 
            this.btnScoreHomePlus1.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreHomePlus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreHomePlus1.Location = new System.Drawing.Point(236, 371);
            this.btnScoreHomePlus1.Name = "btnScoreHomePlus1";
            this.btnScoreHomePlus1.Size = new System.Drawing.Size(60, 37);
            this.btnScoreHomePlus1.TabIndex = 6;
            this.btnScoreHomePlus1.TabStop = false;
            this.btnScoreHomePlus1.Text = "+ 1";
            this.btnScoreHomePlus1.UseVisualStyleBackColor = true;
            // 
            // btnScoreHomePlus2
            // 
            this.btnScoreHomePlus2.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreHomePlus2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreHomePlus2.Location = new System.Drawing.Point(236, 331);
            this.btnScoreHomePlus2.Name = "btnScoreHomePlus2";
            this.btnScoreHomePlus2.Size = new System.Drawing.Size(60, 37);
            this.btnScoreHomePlus2.TabIndex = 7;
            this.btnScoreHomePlus2.TabStop = false;
            this.btnScoreHomePlus2.Text = "+ 2";
            this.btnScoreHomePlus2.UseVisualStyleBackColor = true;
            // 
            // btnScoreHomePlus3
            // 
            this.btnScoreHomePlus3.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreHomePlus3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreHomePlus3.Location = new System.Drawing.Point(236, 291);
            this.btnScoreHomePlus3.Name = "btnScoreHomePlus3";
            this.btnScoreHomePlus3.Size = new System.Drawing.Size(60, 37);
            this.btnScoreHomePlus3.TabIndex = 8;
            this.btnScoreHomePlus3.TabStop = false;
            this.btnScoreHomePlus3.Text = "+ 3";
            this.btnScoreHomePlus3.UseVisualStyleBackColor = true;
            // 
            // btnScoreVisitorPlus3
            // 
            this.btnScoreVisitorPlus3.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreVisitorPlus3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreVisitorPlus3.Location = new System.Drawing.Point(827, 291);
            this.btnScoreVisitorPlus3.Name = "btnScoreVisitorPlus3";
            this.btnScoreVisitorPlus3.Size = new System.Drawing.Size(60, 37);
            this.btnScoreVisitorPlus3.TabIndex = 15;
            this.btnScoreVisitorPlus3.TabStop = false;
            this.btnScoreVisitorPlus3.Text = "+ 3";
            this.btnScoreVisitorPlus3.UseVisualStyleBackColor = true;
            // 
            // btnScoreVisitorPlus2
            // 
            this.btnScoreVisitorPlus2.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreVisitorPlus2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreVisitorPlus2.Location = new System.Drawing.Point(827, 331);
            this.btnScoreVisitorPlus2.Name = "btnScoreVisitorPlus2";
            this.btnScoreVisitorPlus2.Size = new System.Drawing.Size(60, 37);
            this.btnScoreVisitorPlus2.TabIndex = 14;
            this.btnScoreVisitorPlus2.TabStop = false;
            this.btnScoreVisitorPlus2.Text = "+ 2";
            this.btnScoreVisitorPlus2.UseVisualStyleBackColor = true;
            // 
            // btnScoreVisitorPlus1
            // 
            this.btnScoreVisitorPlus1.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreVisitorPlus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreVisitorPlus1.Location = new System.Drawing.Point(827, 371);
            this.btnScoreVisitorPlus1.Name = "btnScoreVisitorPlus1";
            this.btnScoreVisitorPlus1.Size = new System.Drawing.Size(60, 37);
            this.btnScoreVisitorPlus1.TabIndex = 13;
            this.btnScoreVisitorPlus1.TabStop = false;
            this.btnScoreVisitorPlus1.Text = "+ 1";
            this.btnScoreVisitorPlus1.UseVisualStyleBackColor = true;
            // 
            // btnPeriodPlus1
            // 
            this.btnPeriodPlus1.BackColor = System.Drawing.Color.Transparent;
            this.btnPeriodPlus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPeriodPlus1.Location = new System.Drawing.Point(508, 426);
            this.btnPeriodPlus1.Name = "btnPeriodPlus1";
            this.btnPeriodPlus1.Size = new System.Drawing.Size(60, 37);
            this.btnPeriodPlus1.TabIndex = 10;
            this.btnPeriodPlus1.TabStop = false;
            this.btnPeriodPlus1.Text = "+ 1";
            this.btnPeriodPlus1.UseVisualStyleBackColor = true;
            // 
            // btnPeriodMinus1
            // 
            this.btnPeriodMinus1.BackColor = System.Drawing.Color.Transparent;
            this.btnPeriodMinus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPeriodMinus1.Location = new System.Drawing.Point(508, 469);
            this.btnPeriodMinus1.Name = "btnPeriodMinus1";
            this.btnPeriodMinus1.Size = new System.Drawing.Size(60, 37);
            this.btnPeriodMinus1.TabIndex = 11;
            this.btnPeriodMinus1.TabStop = false;
            this.btnPeriodMinus1.Text = "- 1";
            this.btnPeriodMinus1.UseVisualStyleBackColor = true;
            // 
            // btnStartStopClock
            // 
            this.btnStartStopClock.BackColor = System.Drawing.Color.Transparent;
            this.btnStartStopClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartStopClock.Location = new System.Drawing.Point(626, 73);
            this.btnStartStopClock.Name = "btnStartStopClock";
            this.btnStartStopClock.Size = new System.Drawing.Size(149, 37);
            this.btnStartStopClock.TabIndex = 1;
            this.btnStartStopClock.TabStop = false;
            this.btnStartStopClock.Text = "Start / Stop";
            this.btnStartStopClock.UseVisualStyleBackColor = true;
            // 
            // btnResetClock
            // 
            this.btnResetClock.BackColor = System.Drawing.Color.Transparent;
            this.btnResetClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetClock.Location = new System.Drawing.Point(626, 116);
            this.btnResetClock.Name = "btnResetClock";
            this.btnResetClock.Size = new System.Drawing.Size(149, 37);
            this.btnResetClock.TabIndex = 2;
            this.btnResetClock.TabStop = false;
            this.btnResetClock.Text = "Reset";
            this.btnResetClock.UseVisualStyleBackColor = true;
            // 
            // tsPeriodTime
            // 
            this.tsPeriodTime.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.tsPeriodTime.BackColor = System.Drawing.Color.Transparent;
            this.tsPeriodTime.BoxWidthHours = 83L;
            this.tsPeriodTime.BoxWidthMinutes = 83L;
            this.tsPeriodTime.BoxWidthSeconds = 106L;
            this.tsPeriodTime.ForeColor = System.Drawing.Color.White;
            this.tsPeriodTime.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold);
            this.tsPeriodTime.LabelWidth = 234L;
            this.tsPeriodTime.Location = new System.Drawing.Point(255, 159);
            this.tsPeriodTime.MaxHours = 0L;
            this.tsPeriodTime.MaxMinutes = 99L;
            this.tsPeriodTime.MaxSeconds = new decimal(new int[] { 599, 0, 0, 65536 });
            this.tsPeriodTime.Name = "tsPeriodTime";
            this.tsPeriodTime.SecondsDecimals = 1;
            this.tsPeriodTime.Size = new System.Drawing.Size(446, 41);
            this.tsPeriodTime.TabIndex = 3;
            this.tsPeriodTime.TabStop = false;
            this.tsPeriodTime.Time = System.TimeSpan.Parse("00:00:00");
            this.tsPeriodTime.TimeFont = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsPeriodTime.TimeLabel = "Period Time:";
            // 
            // btnSetTime
            // 
            this.btnSetTime.BackColor = System.Drawing.Color.Transparent;
            this.btnSetTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetTime.Location = new System.Drawing.Point(707, 159);
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new System.Drawing.Size(68, 41);
            this.btnSetTime.TabIndex = 4;
            this.btnSetTime.TabStop = false;
            this.btnSetTime.Text = "Set";
            this.btnSetTime.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(812, 472);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(119, 37);
            this.btnExit.TabIndex = 66;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Location = new System.Drawing.Point(21, 472);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(119, 37);
            this.btnHelp.TabIndex = 67;
            this.btnHelp.TabStop = false;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnOptions
            // 
            this.btnOptions.BackColor = System.Drawing.Color.Transparent;
            this.btnOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.Location = new System.Drawing.Point(146, 472);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(119, 37);
            this.btnOptions.TabIndex = 68;
            this.btnOptions.TabStop = false;
            this.btnOptions.Text = "Options";
            this.btnOptions.UseVisualStyleBackColor = true;
            // 
            // btnGameClock
            // 
            this.btnGameClock.BackColor = System.Drawing.Color.Transparent;
            this.btnGameClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGameClock.Location = new System.Drawing.Point(303, 73);
            this.btnGameClock.Name = "btnGameClock";
            this.btnGameClock.Size = new System.Drawing.Size(149, 37);
            this.btnGameClock.TabIndex = 69;
            this.btnGameClock.TabStop = false;
            this.btnGameClock.Text = "Game / Clock";
            this.btnGameClock.UseVisualStyleBackColor = true;
            // 
            // btnNewGame
            // 
            this.btnNewGame.BackColor = System.Drawing.Color.Transparent;
            this.btnNewGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewGame.Location = new System.Drawing.Point(687, 472);
            this.btnNewGame.Name = "btnNewGame";
            this.btnNewGame.Size = new System.Drawing.Size(119, 37);
            this.btnNewGame.TabIndex = 70;
            this.btnNewGame.TabStop = false;
            this.btnNewGame.Text = "New Game";
            this.btnNewGame.UseVisualStyleBackColor = true;
            // 
            // btnScoreHomeMinus1
            // 
            this.btnScoreHomeMinus1.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreHomeMinus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreHomeMinus1.Location = new System.Drawing.Point(236, 411);
            this.btnScoreHomeMinus1.Name = "btnScoreHomeMinus1";
            this.btnScoreHomeMinus1.Size = new System.Drawing.Size(60, 37);
            this.btnScoreHomeMinus1.TabIndex = 71;
            this.btnScoreHomeMinus1.TabStop = false;
            this.btnScoreHomeMinus1.Text = "- 1";
            this.btnScoreHomeMinus1.UseVisualStyleBackColor = true;
            // 
            // btnScoreVisitorMinus1
            // 
            this.btnScoreVisitorMinus1.BackColor = System.Drawing.Color.Transparent;
            this.btnScoreVisitorMinus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScoreVisitorMinus1.Location = new System.Drawing.Point(827, 411);
            this.btnScoreVisitorMinus1.Name = "btnScoreVisitorMinus1";
            this.btnScoreVisitorMinus1.Size = new System.Drawing.Size(60, 37);
            this.btnScoreVisitorMinus1.TabIndex = 72;
            this.btnScoreVisitorMinus1.TabStop = false;
            this.btnScoreVisitorMinus1.Text = "- 1";
            this.btnScoreVisitorMinus1.UseVisualStyleBackColor = true;
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.BackColor = System.Drawing.Color.Black;
            this.lblTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeout.ForeColor = System.Drawing.Color.Red;
            this.lblTimeout.Location = new System.Drawing.Point(177, 161);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(55, 36);
            this.lblTimeout.TabIndex = 113;
            this.lblTimeout.Text = "TO";
            this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTimeout.Visible = false;
            // 
            // btnTimeOut
            // 
            this.btnTimeOut.BackColor = System.Drawing.Color.Transparent;
            this.btnTimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimeOut.Location = new System.Drawing.Point(177, 73);
            this.btnTimeOut.Name = "btnTimeOut";
            this.btnTimeOut.Size = new System.Drawing.Size(120, 37);
            this.btnTimeOut.TabIndex = 112;
            this.btnTimeOut.TabStop = false;
            this.btnTimeOut.Text = "Timeout 1";
            this.btnTimeOut.UseVisualStyleBackColor = true;
            // 
            // btnBuzzer
            // 
            this.btnBuzzer.BackColor = System.Drawing.Color.Transparent;
            this.btnBuzzer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuzzer.Location = new System.Drawing.Point(303, 116);
            this.btnBuzzer.Name = "btnBuzzer";
            this.btnBuzzer.Size = new System.Drawing.Size(149, 37);
            this.btnBuzzer.TabIndex = 114;
            this.btnBuzzer.TabStop = false;
            this.btnBuzzer.Text = "Buzzer";
            this.btnBuzzer.UseVisualStyleBackColor = true;
            // 
            // btnTimeOut2
            // 
            this.btnTimeOut2.BackColor = System.Drawing.Color.Transparent;
            this.btnTimeOut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimeOut2.Location = new System.Drawing.Point(177, 116);
            this.btnTimeOut2.Name = "btnTimeOut2";
            this.btnTimeOut2.Size = new System.Drawing.Size(120, 37);
            this.btnTimeOut2.TabIndex = 115;
            this.btnTimeOut2.TabStop = false;
            this.btnTimeOut2.Text = "Timeout 2";
            this.btnTimeOut2.UseVisualStyleBackColor = true;
            // 
            // nudScoreHome
            // 
            this.nudScoreHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudScoreHome.Location = new System.Drawing.Point(100, 407);
            this.nudScoreHome.Maximum = new decimal(new int[] { 199, 0, 0, 0 });
            this.nudScoreHome.Name = "nudScoreHome";
            this.nudScoreHome.Size = new System.Drawing.Size(96, 41);
            this.nudScoreHome.TabIndex = 116;
            this.nudScoreHome.TabStop = false;
            this.nudScoreHome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudScoreVisitor
            // 
            this.nudScoreVisitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudScoreVisitor.Location = new System.Drawing.Point(691, 407);
            this.nudScoreVisitor.Maximum = new decimal(new int[] { 199, 0, 0, 0 });
            this.nudScoreVisitor.Name = "nudScoreVisitor";
            this.nudScoreVisitor.Size = new System.Drawing.Size(96, 41);
            this.nudScoreVisitor.TabIndex = 117;
            this.nudScoreVisitor.TabStop = false;
            this.nudScoreVisitor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnShowSB
            // 
            this.btnShowSB.BackColor = System.Drawing.Color.Transparent;
            this.btnShowSB.Enabled = false;
            this.btnShowSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowSB.Location = new System.Drawing.Point(292, 9);
            this.btnShowSB.Name = "btnShowSB";
            this.btnShowSB.Size = new System.Drawing.Size(161, 37);
            this.btnShowSB.TabIndex = 130;
            this.btnShowSB.TabStop = false;
            this.btnShowSB.Text = "Show Scoreboard";
            this.btnShowSB.UseVisualStyleBackColor = false;
            // 
            // btnVideo3
            // 
            this.btnVideo3.BackColor = System.Drawing.Color.Transparent;
            this.btnVideo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVideo3.Location = new System.Drawing.Point(198, 9);
            this.btnVideo3.Name = "btnVideo3";
            this.btnVideo3.Size = new System.Drawing.Size(88, 37);
            this.btnVideo3.TabIndex = 129;
            this.btnVideo3.TabStop = false;
            this.btnVideo3.Text = "Video 3";
            this.btnVideo3.UseVisualStyleBackColor = false;
            // 
            // btnVideo2
            // 
            this.btnVideo2.BackColor = System.Drawing.Color.Transparent;
            this.btnVideo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVideo2.Location = new System.Drawing.Point(104, 9);
            this.btnVideo2.Name = "btnVideo2";
            this.btnVideo2.Size = new System.Drawing.Size(88, 37);
            this.btnVideo2.TabIndex = 128;
            this.btnVideo2.TabStop = false;
            this.btnVideo2.Text = "Video 2";
            this.btnVideo2.UseVisualStyleBackColor = false;
            // 
            // btnVideo1
            // 
            this.btnVideo1.BackColor = System.Drawing.Color.Transparent;
            this.btnVideo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVideo1.Location = new System.Drawing.Point(10, 9);
            this.btnVideo1.Name = "btnVideo1";
            this.btnVideo1.Size = new System.Drawing.Size(88, 37);
            this.btnVideo1.TabIndex = 127;
            this.btnVideo1.TabStop = false;
            this.btnVideo1.Text = "Video 1";
            this.btnVideo1.UseVisualStyleBackColor = false;
            // 
            // frmControlScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(952, 532);
            this.Controls.Add(this.btnShowSB);
            this.Controls.Add(this.btnVideo3);
            this.Controls.Add(this.btnVideo2);
            this.Controls.Add(this.btnVideo1);
            this.Controls.Add(this.nudScoreVisitor);
            this.Controls.Add(this.nudScoreHome);
            this.Controls.Add(this.btnTimeOut2);
            this.Controls.Add(this.btnBuzzer);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.btnTimeOut);
            this.Controls.Add(this.btnScoreVisitorMinus1);
            this.Controls.Add(this.btnScoreHomeMinus1);
            this.Controls.Add(this.btnNewGame);
            this.Controls.Add(this.btnGameClock);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSetTime);
            this.Controls.Add(this.tsPeriodTime);
            this.Controls.Add(this.btnResetClock);
            this.Controls.Add(this.btnStartStopClock);
            this.Controls.Add(this.btnPeriodMinus1);
            this.Controls.Add(this.btnPeriodPlus1);
            this.Controls.Add(this.btnScoreVisitorPlus3);
            this.Controls.Add(this.btnScoreVisitorPlus2);
            this.Controls.Add(this.btnScoreVisitorPlus1);
            this.Controls.Add(this.btnScoreHomePlus3);
            this.Controls.Add(this.btnScoreHomePlus2);
            this.Controls.Add(this.btnScoreHomePlus1);
            this.Controls.Add(this.picTeamLogoVisitor);
            this.Controls.Add(this.lblTeamNameVisitor);
            this.Controls.Add(this.lblPossVisitor);
            this.Controls.Add(this.lblPossHome);
            this.Controls.Add(this.picTeamLogoHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPoss);
            this.Controls.Add(this.lblBonus);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblTeamNameHome);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.lednPeriod);
            this.Controls.Add(this.lednScoreVisitor);
            this.Controls.Add(this.lednScoreHome);
            this.Controls.Add(this.ledtPeriodTime);
            this.Controls.Add(this.MyHighlight);
            this.Controls.Add(this.ShapeContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmControlScreen";
            this.Text = "Control Screen - Basketball Scoreboard Standard";
            ((System.ComponentModel.ISupportInitialize)(this.picTeamLogoHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTeamLogoVisitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreVisitor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the shape surface with no event wiring. ScaleControl reads it and writes it back
        /// around the shape scaling.
        /// </summary>
        internal virtual ShapeContainer ShapeContainer1
        {
            get
            {
                return _ShapeContainer1;
            }
            // Synchronized on an instance member locks on the form for the duration of the setter,
            // so two assignments cannot interleave their detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ShapeContainer1 = value;
            }
        }
        [AccessedThroughProperty("ShapeContainer1")]
        private ShapeContainer _ShapeContainer1;

        /// <summary>
        /// The inner frame shape. Arrow keys go to the shared preview handler, and entering it
        /// clears the highlight.
        /// </summary>
        internal virtual RectangleShape shpInner
        {
            get
            {
                return _shpInner;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Both delegates are built once, so the same instances are used to remove handlers
                // from the old shape and to add them to the new one.
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                RectangleShape shpInner = _shpInner;
                // Removing first keeps a replaced shape from still calling into this form. A null
                // value only removes.
                if (shpInner != null)
                {
                    shpInner.PreviewKeyDown -= eventHandler;
                    shpInner.Enter -= eventHandler2;
                }
                shpInner = value;
                _shpInner = shpInner;
                // The field is read back, and handlers are attached to whatever it now holds.
                shpInner = _shpInner;
                if (shpInner != null)
                {
                    shpInner.PreviewKeyDown += eventHandler;
                    shpInner.Enter += eventHandler2;
                }
            }
        }
        [AccessedThroughProperty("shpInner")]
        private RectangleShape _shpInner;

        /// <summary>
        /// The outer frame shape gets the same arrow-key and highlight-clearing handlers as the
        /// inner one, plus a Click handler.
        /// </summary>
        internal virtual RectangleShape shpOuter
        {
            get
            {
                return _shpOuter;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = shpOuter_Click;
                RectangleShape shpOuter = _shpOuter;
                if (shpOuter != null)
                {
                    shpOuter.PreviewKeyDown -= eventHandler;
                    shpOuter.Enter -= eventHandler2;
                    shpOuter.Click -= eventHandler3;
                }
                shpOuter = value;
                _shpOuter = shpOuter;
                shpOuter = _shpOuter;
                if (shpOuter != null)
                {
                    shpOuter.PreviewKeyDown += eventHandler;
                    shpOuter.Enter += eventHandler2;
                    shpOuter.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("shpOuter")]
        private RectangleShape _shpOuter;

        /// <summary>
        /// Entering the clock LED moves the highlight onto that LED through HighlightElement_Enter.
        /// Keys typed there are handled by m_oMainClockHandler.
        /// </summary>
        internal virtual LEDTime ledtPeriodTime
        {
            get
            {
                return _ledtPeriodTime;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The delegate is built from the method, so the instance made for removal matches
                // the one that was added and can be removed.
                EventHandler eventHandler = new EventHandler(HighlightElement_Enter);
                LEDTime ledtPeriodTime = _ledtPeriodTime;
                if (ledtPeriodTime != null)
                {
                    ledtPeriodTime.Enter -= eventHandler;
                }
                ledtPeriodTime = value;
                _ledtPeriodTime = ledtPeriodTime;
                ledtPeriodTime = _ledtPeriodTime;
                if (ledtPeriodTime != null)
                {
                    ledtPeriodTime.Enter += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("ledtPeriodTime")]
        private LEDTime _ledtPeriodTime;

        /// <summary>
        /// Home score LED. Entering it highlights it, and edits go through m_oScoreHomeHandler to
        /// Team1ScoreController.
        /// </summary>
        internal virtual LEDNumber lednScoreHome
        {
            get
            {
                return _lednScoreHome;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(HighlightElement_Enter);
                LEDNumber lednScoreHome = _lednScoreHome;
                if (lednScoreHome != null)
                {
                    lednScoreHome.Enter -= eventHandler;
                }
                lednScoreHome = value;
                _lednScoreHome = lednScoreHome;
                lednScoreHome = _lednScoreHome;
                if (lednScoreHome != null)
                {
                    lednScoreHome.Enter += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lednScoreHome")]
        private LEDNumber _lednScoreHome;

        /// <summary>
        /// Visitor score LED, wired like the home one. Its edits go through m_oScoreVisitorHandler
        /// to Team2ScoreController.
        /// </summary>
        internal virtual LEDNumber lednScoreVisitor
        {
            get
            {
                return _lednScoreVisitor;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(HighlightElement_Enter);
                LEDNumber lednScoreVisitor = _lednScoreVisitor;
                if (lednScoreVisitor != null)
                {
                    lednScoreVisitor.Enter -= eventHandler;
                }
                lednScoreVisitor = value;
                _lednScoreVisitor = lednScoreVisitor;
                lednScoreVisitor = _lednScoreVisitor;
                if (lednScoreVisitor != null)
                {
                    lednScoreVisitor.Enter += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lednScoreVisitor")]
        private LEDNumber _lednScoreVisitor;

        /// <summary>
        /// Text comes from the scoreboard's CreatedBy source through a watcher. The colour comes
        /// from the text-and-border option.
        /// </summary>
        internal virtual Label lblCreatedBy
        {
            get
            {
                return _lblCreatedBy;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCreatedBy = value;
            }
        }
        [AccessedThroughProperty("lblCreatedBy")]
        private Label _lblCreatedBy;

        /// <summary>
        /// Home team name label. Its text and colour come from the Team1 options, its font family
        /// from FontTeam1, and its size from tasTeamNames.
        /// </summary>
        internal virtual Label lblTeamNameHome
        {
            get
            {
                return _lblTeamNameHome;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTeamNameHome = value;
            }
        }
        [AccessedThroughProperty("lblTeamNameHome")]
        private Label _lblTeamNameHome;

        /// <summary>
        /// Period header label. ApplyOptions sets its text from TextPeriod and refits it through
        /// tasPeriod.
        /// </summary>
        internal virtual Label lblPeriod
        {
            get
            {
                return _lblPeriod;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPeriod = value;
            }
        }
        [AccessedThroughProperty("lblPeriod")]
        private Label _lblPeriod;

        /// <summary>
        /// Bonus header label, refitted through tasBonus after every options change or resize.
        /// </summary>
        internal virtual Label lblBonus
        {
            get
            {
                return _lblBonus;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblBonus = value;
            }
        }
        [AccessedThroughProperty("lblBonus")]
        private Label _lblBonus;

        /// <summary>
        /// Clicking the possession header clears possession through GamePossessionNone.
        /// </summary>
        internal virtual Label lblPoss
        {
            get
            {
                return _lblPoss;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(lblPoss_Click);
                Label lblPoss = _lblPoss;
                if (lblPoss != null)
                {
                    lblPoss.Click -= eventHandler;
                }
                lblPoss = value;
                _lblPoss = lblPoss;
                lblPoss = _lblPoss;
                if (lblPoss != null)
                {
                    lblPoss.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lblPoss")]
        private Label _lblPoss;

        /// <summary>
        /// Title label. Its text is the top display message from the options, and it is refitted by
        /// tasTitle.
        /// </summary>
        internal virtual Label lblTitle
        {
            get
            {
                return _lblTitle;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(lblTitle_Click);
                Label lblTitle = _lblTitle;
                if (lblTitle != null)
                {
                    lblTitle.Click -= eventHandler;
                }
                lblTitle = value;
                _lblTitle = lblTitle;
                lblTitle = _lblTitle;
                if (lblTitle != null)
                {
                    lblTitle.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lblTitle")]
        private Label _lblTitle;

        /// <summary>
        /// Home bonus light. Clicking it toggles team 1's bonus on the scoreboard. The light's
        /// colour changes only when the Team1Bonus watcher reports back.
        /// </summary>
        internal virtual OvalShape shpBonusHome
        {
            get
            {
                return _shpBonusHome;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = shpBonusHome_Click;
                OvalShape shpBonusHome = _shpBonusHome;
                if (shpBonusHome != null)
                {
                    shpBonusHome.PreviewKeyDown -= eventHandler;
                    shpBonusHome.Enter -= eventHandler2;
                    shpBonusHome.Click -= eventHandler3;
                }
                shpBonusHome = value;
                _shpBonusHome = shpBonusHome;
                shpBonusHome = _shpBonusHome;
                if (shpBonusHome != null)
                {
                    shpBonusHome.PreviewKeyDown += eventHandler;
                    shpBonusHome.Enter += eventHandler2;
                    shpBonusHome.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("shpBonusHome")]
        private OvalShape _shpBonusHome;

        /// <summary>
        /// Receives the team 1 logo path through its file option applier. Zoom mode keeps the
        /// picture's aspect ratio.
        /// </summary>
        internal virtual PictureBox picTeamLogoHome
        {
            get
            {
                return _picTeamLogoHome;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _picTeamLogoHome = value;
            }
        }
        [AccessedThroughProperty("picTeamLogoHome")]
        private PictureBox _picTeamLogoHome;

        /// <summary>
        /// Home possession arrow. Clicking it asks the possession handler to toggle team 1, and its
        /// colour is set by UpdatePossessionIndicators.
        /// </summary>
        internal virtual Label lblPossHome
        {
            get
            {
                return _lblPossHome;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(lblPossHome_Click);
                Label lblPossHome = _lblPossHome;
                if (lblPossHome != null)
                {
                    lblPossHome.Click -= eventHandler;
                }
                lblPossHome = value;
                _lblPossHome = lblPossHome;
                lblPossHome = _lblPossHome;
                if (lblPossHome != null)
                {
                    lblPossHome.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lblPossHome")]
        private Label _lblPossHome;

        /// <summary>
        /// Visitor possession arrow. Clicking it asks the possession handler to toggle team 2.
        /// </summary>
        internal virtual Label lblPossVisitor
        {
            get
            {
                return _lblPossVisitor;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(lblPossVisitor_Click);
                Label lblPossVisitor = _lblPossVisitor;
                if (lblPossVisitor != null)
                {
                    lblPossVisitor.Click -= eventHandler;
                }
                lblPossVisitor = value;
                _lblPossVisitor = lblPossVisitor;
                lblPossVisitor = _lblPossVisitor;
                if (lblPossVisitor != null)
                {
                    lblPossVisitor.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lblPossVisitor")]
        private Label _lblPossVisitor;

        /// <summary>
        /// Visitor bonus light. Clicking it toggles team 2's bonus, and the Team2Bonus watcher
        /// repaints it.
        /// </summary>
        internal virtual OvalShape shpBonusVisitor
        {
            get
            {
                return _shpBonusVisitor;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = shpBonusVisitor_Click;
                OvalShape shpBonusVisitor = _shpBonusVisitor;
                if (shpBonusVisitor != null)
                {
                    shpBonusVisitor.PreviewKeyDown -= eventHandler;
                    shpBonusVisitor.Enter -= eventHandler2;
                    shpBonusVisitor.Click -= eventHandler3;
                }
                shpBonusVisitor = value;
                _shpBonusVisitor = shpBonusVisitor;
                shpBonusVisitor = _shpBonusVisitor;
                if (shpBonusVisitor != null)
                {
                    shpBonusVisitor.PreviewKeyDown += eventHandler;
                    shpBonusVisitor.Enter += eventHandler2;
                    shpBonusVisitor.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("shpBonusVisitor")]
        private OvalShape _shpBonusVisitor;

        /// <summary>
        /// Visitor team name label. It shares tasTeamNames with the home label, so both are sized
        /// as a group.
        /// </summary>
        internal virtual Label lblTeamNameVisitor
        {
            get
            {
                return _lblTeamNameVisitor;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTeamNameVisitor = value;
            }
        }
        [AccessedThroughProperty("lblTeamNameVisitor")]
        private Label _lblTeamNameVisitor;

        /// <summary>
        /// Receives the team 2 logo path through its file option applier.
        /// </summary>
        internal virtual PictureBox picTeamLogoVisitor
        {
            get
            {
                return _picTeamLogoVisitor;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _picTeamLogoVisitor = value;
            }
        }
        [AccessedThroughProperty("picTeamLogoVisitor")]
        private PictureBox _picTeamLogoVisitor;

        /// <summary>
        /// Draws a box around the selected LED. HighlightElement_Enter selects an element,
        /// HighlightNothing_Enter clears it, and SizeChanged redraws it after stretching.
        /// </summary>
        internal virtual GALRARIX.Common.Highlight MyHighlight
        {
            get
            {
                return _MyHighlight;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MyHighlight = value;
            }
        }
        [AccessedThroughProperty("MyHighlight")]
        private GALRARIX.Common.Highlight _MyHighlight;

        /// <summary>
        /// Period LED. Entering it highlights it, and edits go through m_oPeriodHandler to
        /// PeriodController.
        /// </summary>
        internal virtual LEDNumber lednPeriod
        {
            get
            {
                return _lednPeriod;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(HighlightElement_Enter);
                LEDNumber lednPeriod = _lednPeriod;
                if (lednPeriod != null)
                {
                    lednPeriod.Enter -= eventHandler;
                }
                lednPeriod = value;
                _lednPeriod = lednPeriod;
                lednPeriod = _lednPeriod;
                if (lednPeriod != null)
                {
                    lednPeriod.Enter += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lednPeriod")]
        private LEDNumber _lednPeriod;

        /// <summary>
        /// The score and period step buttons all carry the same three handlers. Arrow-key preview
        /// goes to the shared helper, Enter clears the LED highlight, and Click applies the step.
        /// </summary>
        internal virtual Button btnScoreHomePlus1
        {
            get
            {
                return _btnScoreHomePlus1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnScoreHomePlus1_Click;
                Button btnScoreHomePlus = _btnScoreHomePlus1;
                if (btnScoreHomePlus != null)
                {
                    btnScoreHomePlus.PreviewKeyDown -= eventHandler;
                    btnScoreHomePlus.Enter -= eventHandler2;
                    btnScoreHomePlus.Click -= eventHandler3;
                }
                btnScoreHomePlus = value;
                _btnScoreHomePlus1 = btnScoreHomePlus;
                btnScoreHomePlus = _btnScoreHomePlus1;
                if (btnScoreHomePlus != null)
                {
                    btnScoreHomePlus.PreviewKeyDown += eventHandler;
                    btnScoreHomePlus.Enter += eventHandler2;
                    btnScoreHomePlus.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnScoreHomePlus1")]
        private Button _btnScoreHomePlus1;

        /// <summary>
        /// Adds 2 to the home score through Team1ScoreController.
        /// </summary>
        internal virtual Button btnScoreHomePlus2
        {
            get
            {
                return _btnScoreHomePlus2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = btnScoreHomePlus2_Click;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnScoreHomePlus = _btnScoreHomePlus2;
                if (btnScoreHomePlus != null)
                {
                    btnScoreHomePlus.PreviewKeyDown -= eventHandler;
                    btnScoreHomePlus.Click -= eventHandler2;
                    btnScoreHomePlus.Enter -= eventHandler3;
                }
                btnScoreHomePlus = value;
                _btnScoreHomePlus2 = btnScoreHomePlus;
                btnScoreHomePlus = _btnScoreHomePlus2;
                if (btnScoreHomePlus != null)
                {
                    btnScoreHomePlus.PreviewKeyDown += eventHandler;
                    btnScoreHomePlus.Click += eventHandler2;
                    btnScoreHomePlus.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnScoreHomePlus2")]
        private Button _btnScoreHomePlus2;

        /// <summary>
        /// Adds 3 to the home score.
        /// </summary>
        internal virtual Button btnScoreHomePlus3
        {
            get
            {
                return _btnScoreHomePlus3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = btnScoreHomePlus3_Click;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnScoreHomePlus = _btnScoreHomePlus3;
                if (btnScoreHomePlus != null)
                {
                    btnScoreHomePlus.PreviewKeyDown -= eventHandler;
                    btnScoreHomePlus.Click -= eventHandler2;
                    btnScoreHomePlus.Enter -= eventHandler3;
                }
                btnScoreHomePlus = value;
                _btnScoreHomePlus3 = btnScoreHomePlus;
                btnScoreHomePlus = _btnScoreHomePlus3;
                if (btnScoreHomePlus != null)
                {
                    btnScoreHomePlus.PreviewKeyDown += eventHandler;
                    btnScoreHomePlus.Click += eventHandler2;
                    btnScoreHomePlus.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnScoreHomePlus3")]
        private Button _btnScoreHomePlus3;

        /// <summary>
        /// Adds 3 to the visitor score through Team2ScoreController.
        /// </summary>
        internal virtual Button btnScoreVisitorPlus3
        {
            get
            {
                return _btnScoreVisitorPlus3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnScoreVisitorPlus3_Click;
                Button btnScoreVisitorPlus = _btnScoreVisitorPlus3;
                if (btnScoreVisitorPlus != null)
                {
                    btnScoreVisitorPlus.PreviewKeyDown -= eventHandler;
                    btnScoreVisitorPlus.Enter -= eventHandler2;
                    btnScoreVisitorPlus.Click -= eventHandler3;
                }
                btnScoreVisitorPlus = value;
                _btnScoreVisitorPlus3 = btnScoreVisitorPlus;
                btnScoreVisitorPlus = _btnScoreVisitorPlus3;
                if (btnScoreVisitorPlus != null)
                {
                    btnScoreVisitorPlus.PreviewKeyDown += eventHandler;
                    btnScoreVisitorPlus.Enter += eventHandler2;
                    btnScoreVisitorPlus.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnScoreVisitorPlus3")]
        private Button _btnScoreVisitorPlus3;

        /// <summary>
        /// Adds 2 to the visitor score.
        /// </summary>
        internal virtual Button btnScoreVisitorPlus2
        {
            get
            {
                return _btnScoreVisitorPlus2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnScoreVisitorPlus2_Click;
                PreviewKeyDownEventHandler eventHandler2 = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnScoreVisitorPlus = _btnScoreVisitorPlus2;
                if (btnScoreVisitorPlus != null)
                {
                    btnScoreVisitorPlus.Click -= eventHandler;
                    btnScoreVisitorPlus.PreviewKeyDown -= eventHandler2;
                    btnScoreVisitorPlus.Enter -= eventHandler3;
                }
                btnScoreVisitorPlus = value;
                _btnScoreVisitorPlus2 = btnScoreVisitorPlus;
                btnScoreVisitorPlus = _btnScoreVisitorPlus2;
                if (btnScoreVisitorPlus != null)
                {
                    btnScoreVisitorPlus.Click += eventHandler;
                    btnScoreVisitorPlus.PreviewKeyDown += eventHandler2;
                    btnScoreVisitorPlus.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnScoreVisitorPlus2")]
        private Button _btnScoreVisitorPlus2;

        /// <summary>
        /// Adds 1 to the visitor score.
        /// </summary>
        internal virtual Button btnScoreVisitorPlus1
        {
            get
            {
                return _btnScoreVisitorPlus1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnScoreVisitorPlus1_Click;
                PreviewKeyDownEventHandler eventHandler2 = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnScoreVisitorPlus = _btnScoreVisitorPlus1;
                if (btnScoreVisitorPlus != null)
                {
                    btnScoreVisitorPlus.Click -= eventHandler;
                    btnScoreVisitorPlus.PreviewKeyDown -= eventHandler2;
                    btnScoreVisitorPlus.Enter -= eventHandler3;
                }
                btnScoreVisitorPlus = value;
                _btnScoreVisitorPlus1 = btnScoreVisitorPlus;
                btnScoreVisitorPlus = _btnScoreVisitorPlus1;
                if (btnScoreVisitorPlus != null)
                {
                    btnScoreVisitorPlus.Click += eventHandler;
                    btnScoreVisitorPlus.PreviewKeyDown += eventHandler2;
                    btnScoreVisitorPlus.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnScoreVisitorPlus1")]
        private Button _btnScoreVisitorPlus1;

        /// <summary>
        /// Raises the period by one through PeriodController.
        /// </summary>
        internal virtual Button btnPeriodPlus1
        {
            get
            {
                return _btnPeriodPlus1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = btnPeriodPlus1_Click;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnPeriodPlus = _btnPeriodPlus1;
                if (btnPeriodPlus != null)
                {
                    btnPeriodPlus.PreviewKeyDown -= eventHandler;
                    btnPeriodPlus.Click -= eventHandler2;
                    btnPeriodPlus.Enter -= eventHandler3;
                }
                btnPeriodPlus = value;
                _btnPeriodPlus1 = btnPeriodPlus;
                btnPeriodPlus = _btnPeriodPlus1;
                if (btnPeriodPlus != null)
                {
                    btnPeriodPlus.PreviewKeyDown += eventHandler;
                    btnPeriodPlus.Click += eventHandler2;
                    btnPeriodPlus.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnPeriodPlus1")]
        private Button _btnPeriodPlus1;

        /// <summary>
        /// Lowers the period by one through PeriodController.
        /// </summary>
        internal virtual Button btnPeriodMinus1
        {
            get
            {
                return _btnPeriodMinus1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = btnPeriodMinus1_Click;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnPeriodMinus = _btnPeriodMinus1;
                if (btnPeriodMinus != null)
                {
                    btnPeriodMinus.PreviewKeyDown -= eventHandler;
                    btnPeriodMinus.Click -= eventHandler2;
                    btnPeriodMinus.Enter -= eventHandler3;
                }
                btnPeriodMinus = value;
                _btnPeriodMinus1 = btnPeriodMinus;
                btnPeriodMinus = _btnPeriodMinus1;
                if (btnPeriodMinus != null)
                {
                    btnPeriodMinus.PreviewKeyDown += eventHandler;
                    btnPeriodMinus.Click += eventHandler2;
                    btnPeriodMinus.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnPeriodMinus1")]
        private Button _btnPeriodMinus1;

        /// <summary>
        /// Starts or stops the period clock. Its Enabled state follows CanStartStopMainClock.
        /// </summary>
        internal virtual Button btnStartStopClock
        {
            get
            {
                return _btnStartStopClock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnStartStopClock_Click;
                Button btnStartStopClock = _btnStartStopClock;
                if (btnStartStopClock != null)
                {
                    btnStartStopClock.PreviewKeyDown -= eventHandler;
                    btnStartStopClock.Enter -= eventHandler2;
                    btnStartStopClock.Click -= eventHandler3;
                }
                btnStartStopClock = value;
                _btnStartStopClock = btnStartStopClock;
                btnStartStopClock = _btnStartStopClock;
                if (btnStartStopClock != null)
                {
                    btnStartStopClock.PreviewKeyDown += eventHandler;
                    btnStartStopClock.Enter += eventHandler2;
                    btnStartStopClock.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnStartStopClock")]
        private Button _btnStartStopClock;

        /// <summary>
        /// Resets the period clock after confirmation. Enabled follows CanResetMainClock.
        /// </summary>
        internal virtual Button btnResetClock
        {
            get
            {
                return _btnResetClock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnResetClock_Click;
                Button btnResetClock = _btnResetClock;
                if (btnResetClock != null)
                {
                    btnResetClock.PreviewKeyDown -= eventHandler;
                    btnResetClock.Enter -= eventHandler2;
                    btnResetClock.Click -= eventHandler3;
                }
                btnResetClock = value;
                _btnResetClock = btnResetClock;
                btnResetClock = _btnResetClock;
                if (btnResetClock != null)
                {
                    btnResetClock.PreviewKeyDown += eventHandler;
                    btnResetClock.Enter += eventHandler2;
                    btnResetClock.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnResetClock")]
        private Button _btnResetClock;

        /// <summary>
        /// The period-time entry box has only an Enter handler, which clears the highlight. While
        /// it has focus, KeyDown leaves Left and Right to it.
        /// </summary>
        internal virtual TimeSelect tsPeriodTime
        {
            get
            {
                return _tsPeriodTime;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(HighlightNothing_Enter);
                TimeSelect tsPeriodTime = _tsPeriodTime;
                if (tsPeriodTime != null)
                {
                    tsPeriodTime.Enter -= eventHandler;
                }
                tsPeriodTime = value;
                _tsPeriodTime = tsPeriodTime;
                tsPeriodTime = _tsPeriodTime;
                if (tsPeriodTime != null)
                {
                    tsPeriodTime.Enter += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("tsPeriodTime")]
        private TimeSelect _tsPeriodTime;

        /// <summary>
        /// Sends the time typed into tsPeriodTime to the period clock. Enabled follows
        /// CanSetMainClock.
        /// </summary>
        internal virtual Button btnSetTime
        {
            get
            {
                return _btnSetTime;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnSetTime_Click;
                Button btnSetTime = _btnSetTime;
                if (btnSetTime != null)
                {
                    btnSetTime.PreviewKeyDown -= eventHandler;
                    btnSetTime.Enter -= eventHandler2;
                    btnSetTime.Click -= eventHandler3;
                }
                btnSetTime = value;
                _btnSetTime = btnSetTime;
                btnSetTime = _btnSetTime;
                if (btnSetTime != null)
                {
                    btnSetTime.PreviewKeyDown += eventHandler;
                    btnSetTime.Enter += eventHandler2;
                    btnSetTime.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnSetTime")]
        private Button _btnSetTime;

        /// <summary>
        /// Closes the form through the normal closing path, where the scoreboard may ask for
        /// confirmation.
        /// </summary>
        internal virtual Button btnExit
        {
            get
            {
                return _btnExit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnExit_Click;
                PreviewKeyDownEventHandler eventHandler2 = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnExit = _btnExit;
                if (btnExit != null)
                {
                    btnExit.Click -= eventHandler;
                    btnExit.PreviewKeyDown -= eventHandler2;
                    btnExit.Enter -= eventHandler3;
                }
                btnExit = value;
                _btnExit = btnExit;
                btnExit = _btnExit;
                if (btnExit != null)
                {
                    btnExit.Click += eventHandler;
                    btnExit.PreviewKeyDown += eventHandler2;
                    btnExit.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnExit")]
        private Button _btnExit;

        /// <summary>
        /// Opens the scoreboard's help with this form's FormWrapper.
        /// </summary>
        internal virtual Button btnHelp
        {
            get
            {
                return _btnHelp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = btnHelp_Click;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnHelp = _btnHelp;
                if (btnHelp != null)
                {
                    btnHelp.PreviewKeyDown -= eventHandler;
                    btnHelp.Click -= eventHandler2;
                    btnHelp.Enter -= eventHandler3;
                }
                btnHelp = value;
                _btnHelp = btnHelp;
                btnHelp = _btnHelp;
                if (btnHelp != null)
                {
                    btnHelp.PreviewKeyDown += eventHandler;
                    btnHelp.Click += eventHandler2;
                    btnHelp.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnHelp")]
        private Button _btnHelp;

        /// <summary>
        /// Opens the scoreboard's options with this form's FormWrapper. Saved changes come back
        /// through OptionsChanged and ApplyOptions.
        /// </summary>
        internal virtual Button btnOptions
        {
            get
            {
                return _btnOptions;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = btnOptions_Click;
                EventHandler eventHandler3 = HighlightNothing_Enter;
                Button btnOptions = _btnOptions;
                if (btnOptions != null)
                {
                    btnOptions.PreviewKeyDown -= eventHandler;
                    btnOptions.Click -= eventHandler2;
                    btnOptions.Enter -= eventHandler3;
                }
                btnOptions = value;
                _btnOptions = btnOptions;
                btnOptions = _btnOptions;
                if (btnOptions != null)
                {
                    btnOptions.PreviewKeyDown += eventHandler;
                    btnOptions.Click += eventHandler2;
                    btnOptions.Enter += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnOptions")]
        private Button _btnOptions;

        /// <summary>
        /// Toggles the time-of-day view. Enabled follows CanToggleTimeOfDay.
        /// </summary>
        internal virtual Button btnGameClock
        {
            get
            {
                return _btnGameClock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnGameClock_Click;
                Button btnGameClock = _btnGameClock;
                if (btnGameClock != null)
                {
                    btnGameClock.PreviewKeyDown -= eventHandler;
                    btnGameClock.Enter -= eventHandler2;
                    btnGameClock.Click -= eventHandler3;
                }
                btnGameClock = value;
                _btnGameClock = btnGameClock;
                btnGameClock = _btnGameClock;
                if (btnGameClock != null)
                {
                    btnGameClock.PreviewKeyDown += eventHandler;
                    btnGameClock.Enter += eventHandler2;
                    btnGameClock.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnGameClock")]
        private Button _btnGameClock;

        /// <summary>
        /// Only Click is attached to this button, so arrow keys and Enter do not pass through the
        /// shared handlers here.
        /// </summary>
        internal virtual Button btnNewGame
        {
            get
            {
                return _btnNewGame;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(btnNewGame_Click);
                Button btnNewGame = _btnNewGame;
                if (btnNewGame != null)
                {
                    btnNewGame.Click -= eventHandler;
                }
                btnNewGame = value;
                _btnNewGame = btnNewGame;
                btnNewGame = _btnNewGame;
                if (btnNewGame != null)
                {
                    btnNewGame.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("btnNewGame")]
        private Button _btnNewGame;

        /// <summary>
        /// Takes one point from the home score, with Click as its only handler.
        /// </summary>
        internal virtual Button btnScoreHomeMinus1
        {
            get
            {
                return _btnScoreHomeMinus1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(btnScoreHomeMinus1_Click);
                Button btnScoreHomeMinus = _btnScoreHomeMinus1;
                if (btnScoreHomeMinus != null)
                {
                    btnScoreHomeMinus.Click -= eventHandler;
                }
                btnScoreHomeMinus = value;
                _btnScoreHomeMinus1 = btnScoreHomeMinus;
                btnScoreHomeMinus = _btnScoreHomeMinus1;
                if (btnScoreHomeMinus != null)
                {
                    btnScoreHomeMinus.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("btnScoreHomeMinus1")]
        private Button _btnScoreHomeMinus1;

        /// <summary>
        /// Takes one point from the visitor score, with Click as its only handler.
        /// </summary>
        internal virtual Button btnScoreVisitorMinus1
        {
            get
            {
                return _btnScoreVisitorMinus1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(btnScoreVisitorMinus1_Click);
                Button btnScoreVisitorMinus = _btnScoreVisitorMinus1;
                if (btnScoreVisitorMinus != null)
                {
                    btnScoreVisitorMinus.Click -= eventHandler;
                }
                btnScoreVisitorMinus = value;
                _btnScoreVisitorMinus1 = btnScoreVisitorMinus;
                btnScoreVisitorMinus = _btnScoreVisitorMinus1;
                if (btnScoreVisitorMinus != null)
                {
                    btnScoreVisitorMinus.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("btnScoreVisitorMinus1")]
        private Button _btnScoreVisitorMinus1;

        /// <summary>
        /// The "TO" label. Its visibility is driven by the TimeoutType watcher.
        /// </summary>
        internal virtual Label lblTimeout
        {
            get
            {
                return _lblTimeout;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(lblTimeout_Click);
                Label lblTimeout = _lblTimeout;
                if (lblTimeout != null)
                {
                    lblTimeout.Click -= eventHandler;
                }
                lblTimeout = value;
                _lblTimeout = lblTimeout;
                lblTimeout = _lblTimeout;
                if (lblTimeout != null)
                {
                    lblTimeout.Click += eventHandler;
                }
            }
        }
        [AccessedThroughProperty("lblTimeout")]
        private Label _lblTimeout;

        /// <summary>
        /// Toggles the first timeout on the scoreboard.
        /// </summary>
        internal virtual Button btnTimeOut
        {
            get
            {
                return _btnTimeOut;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnTimeOut_Click;
                Button btnTimeOut = _btnTimeOut;
                if (btnTimeOut != null)
                {
                    btnTimeOut.PreviewKeyDown -= eventHandler;
                    btnTimeOut.Enter -= eventHandler2;
                    btnTimeOut.Click -= eventHandler3;
                }
                btnTimeOut = value;
                _btnTimeOut = btnTimeOut;
                btnTimeOut = _btnTimeOut;
                if (btnTimeOut != null)
                {
                    btnTimeOut.PreviewKeyDown += eventHandler;
                    btnTimeOut.Enter += eventHandler2;
                    btnTimeOut.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnTimeOut")]
        private Button _btnTimeOut;

        /// <summary>
        /// Buzzer button driven by mouse press and release instead of Click, so the buzzer sounds
        /// only while the button is held down.
        /// </summary>
        internal virtual Button btnBuzzer
        {
            get
            {
                return _btnBuzzer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                MouseEventHandler mouseEventHandler = btnBuzzer_MouseUp;
                MouseEventHandler mouseEventHandler2 = btnBuzzer_MouseDown;
                Button btnBuzzer = _btnBuzzer;
                if (btnBuzzer != null)
                {
                    btnBuzzer.MouseUp -= mouseEventHandler;
                    btnBuzzer.MouseDown -= mouseEventHandler2;
                }
                btnBuzzer = value;
                _btnBuzzer = btnBuzzer;
                btnBuzzer = _btnBuzzer;
                if (btnBuzzer != null)
                {
                    btnBuzzer.MouseUp += mouseEventHandler;
                    btnBuzzer.MouseDown += mouseEventHandler2;
                }
            }
        }
        [AccessedThroughProperty("btnBuzzer")]
        private Button _btnBuzzer;

        /// <summary>
        /// Toggles the second timeout on the scoreboard.
        /// </summary>
        internal virtual Button btnTimeOut2
        {
            get
            {
                return _btnTimeOut2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnTimeOut2_Click;
                Button btnTimeOut2 = _btnTimeOut2;
                if (btnTimeOut2 != null)
                {
                    btnTimeOut2.PreviewKeyDown -= eventHandler;
                    btnTimeOut2.Enter -= eventHandler2;
                    btnTimeOut2.Click -= eventHandler3;
                }
                btnTimeOut2 = value;
                _btnTimeOut2 = btnTimeOut2;
                btnTimeOut2 = _btnTimeOut2;
                if (btnTimeOut2 != null)
                {
                    btnTimeOut2.PreviewKeyDown += eventHandler;
                    btnTimeOut2.Enter += eventHandler2;
                    btnTimeOut2.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnTimeOut2")]
        private Button _btnTimeOut2;

        /// <summary>
        /// Home score up-down. ValueChanged sends an operator's entry to Team1ScoreController. Its
        /// designer maximum of 199 matches the home score LED's MaxValue.
        /// </summary>
        internal virtual NumericUpDown nudScoreHome
        {
            get
            {
                return _nudScoreHome;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = nudScoreHome_ValueChanged;
                NumericUpDown nudScoreHome = _nudScoreHome;
                if (nudScoreHome != null)
                {
                    nudScoreHome.PreviewKeyDown -= eventHandler;
                    nudScoreHome.Enter -= eventHandler2;
                    nudScoreHome.ValueChanged -= eventHandler3;
                }
                nudScoreHome = value;
                _nudScoreHome = nudScoreHome;
                nudScoreHome = _nudScoreHome;
                if (nudScoreHome != null)
                {
                    nudScoreHome.PreviewKeyDown += eventHandler;
                    nudScoreHome.Enter += eventHandler2;
                    nudScoreHome.ValueChanged += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("nudScoreHome")]
        private NumericUpDown _nudScoreHome;

        /// <summary>
        /// Visitor score up-down, wired like the home one, with entries going to
        /// Team2ScoreController.
        /// </summary>
        internal virtual NumericUpDown nudScoreVisitor
        {
            get
            {
                return _nudScoreVisitor;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = nudScoreVisitor_ValueChanged;
                NumericUpDown nudScoreVisitor = _nudScoreVisitor;
                if (nudScoreVisitor != null)
                {
                    nudScoreVisitor.PreviewKeyDown -= eventHandler;
                    nudScoreVisitor.Enter -= eventHandler2;
                    nudScoreVisitor.ValueChanged -= eventHandler3;
                }
                nudScoreVisitor = value;
                _nudScoreVisitor = nudScoreVisitor;
                nudScoreVisitor = _nudScoreVisitor;
                if (nudScoreVisitor != null)
                {
                    nudScoreVisitor.PreviewKeyDown += eventHandler;
                    nudScoreVisitor.Enter += eventHandler2;
                    nudScoreVisitor.ValueChanged += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("nudScoreVisitor")]
        private NumericUpDown _nudScoreVisitor;

        /// <summary>
        /// Asks the scoreboard to show the display screen. Enabled follows CanShowScoreboard.
        /// </summary>
        internal virtual Button btnShowSB
        {
            get
            {
                return _btnShowSB;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnShowSB_Click;
                Button btnShowSB = _btnShowSB;
                if (btnShowSB != null)
                {
                    btnShowSB.PreviewKeyDown -= eventHandler;
                    btnShowSB.Enter -= eventHandler2;
                    btnShowSB.Click -= eventHandler3;
                }
                btnShowSB = value;
                _btnShowSB = btnShowSB;
                btnShowSB = _btnShowSB;
                if (btnShowSB != null)
                {
                    btnShowSB.PreviewKeyDown += eventHandler;
                    btnShowSB.Enter += eventHandler2;
                    btnShowSB.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnShowSB")]
        private Button _btnShowSB;

        /// <summary>
        /// Each of the three video buttons sends its own queue name to UIHelper.TriggerVideoQueue.
        /// </summary>
        internal virtual Button btnVideo3
        {
            get
            {
                return _btnVideo3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnVideo3_Click;
                Button btnVideo3 = _btnVideo3;
                if (btnVideo3 != null)
                {
                    btnVideo3.PreviewKeyDown -= eventHandler;
                    btnVideo3.Enter -= eventHandler2;
                    btnVideo3.Click -= eventHandler3;
                }
                btnVideo3 = value;
                _btnVideo3 = btnVideo3;
                btnVideo3 = _btnVideo3;
                if (btnVideo3 != null)
                {
                    btnVideo3.PreviewKeyDown += eventHandler;
                    btnVideo3.Enter += eventHandler2;
                    btnVideo3.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnVideo3")]
        private Button _btnVideo3;

        /// <summary>
        /// Sends the "Video 2" queue name.
        /// </summary>
        internal virtual Button btnVideo2
        {
            get
            {
                return _btnVideo2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnVideo2_Click;
                Button btnVideo = _btnVideo2;
                if (btnVideo != null)
                {
                    btnVideo.PreviewKeyDown -= eventHandler;
                    btnVideo.Enter -= eventHandler2;
                    btnVideo.Click -= eventHandler3;
                }
                btnVideo = value;
                _btnVideo2 = btnVideo;
                btnVideo = _btnVideo2;
                if (btnVideo != null)
                {
                    btnVideo.PreviewKeyDown += eventHandler;
                    btnVideo.Enter += eventHandler2;
                    btnVideo.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnVideo2")]
        private Button _btnVideo2;

        /// <summary>
        /// Sends the "Video 1" queue name.
        /// </summary>
        internal virtual Button btnVideo1
        {
            get
            {
                return _btnVideo1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                PreviewKeyDownEventHandler eventHandler = ArrowKeys_PreviewKeyDown;
                EventHandler eventHandler2 = HighlightNothing_Enter;
                EventHandler eventHandler3 = btnVideo1_Click;
                Button btnVideo = _btnVideo1;
                if (btnVideo != null)
                {
                    btnVideo.PreviewKeyDown -= eventHandler;
                    btnVideo.Enter -= eventHandler2;
                    btnVideo.Click -= eventHandler3;
                }
                btnVideo = value;
                _btnVideo1 = btnVideo;
                btnVideo = _btnVideo1;
                if (btnVideo != null)
                {
                    btnVideo.PreviewKeyDown += eventHandler;
                    btnVideo.Enter += eventHandler2;
                    btnVideo.Click += eventHandler3;
                }
            }
        }
        [AccessedThroughProperty("btnVideo1")]
        private Button _btnVideo1;

        /// <summary>
        /// Joined with the scoreboard's ProgramName to form the window title.
        /// </summary>
        private const string SCREEN_NAME = "Control Screen";

        /// <summary>
        /// Null until the designer code has run. SizeChanged checks this field to skip any resize
        /// that happens in InitializeComponent.
        /// </summary>
        private GALRARIX.Stretch.Stretch m_oStretch;

        /// <summary>
        /// Wraps bulk changes. Cover is called before stretching or applying options and Uncover
        /// after, so the calls must stay paired.
        /// </summary>
        private GALRARIX.Common.RedrawCover m_oCover;

        /// <summary>
        /// The scoreboard's OptionsChanged event follows whichever instance is assigned here.
        /// Setting null in Disposed removes the handler from the old instance.
        /// </summary>
        private BasketballScoreboardStandard m_oScoreboard
        {
            get
            {
                return withEventsField_m_oScoreboard;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same delegate instance is used for removal and addition, so the old
                // scoreboard stops calling ApplyOptions on this form.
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

        /// <summary>
        /// Backing store for m_oScoreboard. It should only be set through the property so the
        /// OptionsChanged handler stays in step.
        /// </summary>
        private BasketballScoreboardStandard withEventsField_m_oScoreboard = null;

        /// <summary>
        /// The DebouncedKeyDown handler follows whichever debounce instance is assigned. The
        /// constructor assigns one through this property, so that the handler is attached.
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

        /// <summary>
        /// Backing store for m_oKeyDebounce. It is written only through the property.
        /// </summary>
        private GALRARIX.Common.KeyDebounce withEventsField_m_oKeyDebounce = null;

        // The handlers and watchers that tie the controls to the scoreboard's values.
        private SourceSelector<BasketballScoreboardStandard.MainClockSourceEnum, MainClockSourceOption> m_oMainClockSourceSelector;
        /// <summary>
        /// Shows whichever main clock source is selected. ApplyMainClockSource swaps its source and
        /// controller.
        /// </summary>
        private TimeHandler m_oMainClockHandler;
        /// <summary>
        /// These three number handlers each pair one LED with one scoreboard number. ApplyOptions
        /// sets their clear key, and Disposed releases them.
        /// </summary>
        private NumberHandler m_oScoreHomeHandler;
        private NumberHandler m_oScoreVisitorHandler;
        private NumberHandler m_oPeriodHandler;
        /// <summary>
        /// Tracks possession from the scoreboard. It raises UpdateDisplay to repaint the arrows and
        /// ValueChanged when a click picks a new value.
        /// </summary>
        private PossessionHandler m_oGamePossessionHandler;
        /// <summary>
        /// Every watcher made by WatchSource is kept here so that Disposed can stop it.
        /// </summary>
        private System.Collections.Generic.List<IDisposable> m_oWatchers = new System.Collections.Generic.List<IDisposable>();
        /// <summary>
        /// Holds the logo appliers. Disposing the list in Disposed releases them together.
        /// </summary>
        private FileOptionApplierList m_oFileOptionAppliers = new FileOptionApplierList();

        /// <summary>
        /// True while the score up-downs are set from the scoreboard, so that they do not send the
        /// same score back.
        /// </summary>
        private bool m_UpdatingScoreUpDowns;

        /// <summary>
        /// The size when code started resizing the form; the contents are stretched once when it
        /// ends.
        /// </summary>
        private Size m_CodeResizingSize;

        /// <summary>
        /// The text sizers are created with the stretch. SizeChanged checks tasTitle before refreshing
        /// all of them, so all five must be created together.
        /// </summary>
        private GALRARIX.Common.TextAutoSize tasTitle;

        /// <summary>
        /// Sizer for the bonus header.
        /// </summary>
        private GALRARIX.Common.TextAutoSize tasBonus;

        /// <summary>
        /// Sizer for the possession header.
        /// </summary>
        private GALRARIX.Common.TextAutoSize tasPossession;

        /// <summary>
        /// Sizer for the period header.
        /// </summary>
        private GALRARIX.Common.TextAutoSize tasPeriod;
        /// <summary>
        /// Sizer for both team name labels together.
        /// </summary>
        private GALRARIX.Common.TextAutoSize tasTeamNames;
        private void btnStartStopClock_Click(object sender, EventArgs e)
        {
            // Every control action here is forwarded to the scoreboard, which holds the game
            // state. This form keeps no score, clock or period of its own.
            m_oScoreboard.PeriodTimeController.ToggleRunning();
        }

        /// <summary>
        /// The helper asks for confirmation before resetting the period clock.
        /// </summary>
        private void btnResetClock_Click(object sender, EventArgs e)
        {
            UIHelper.PeriodTimeResetWithConfirm(m_oScoreboard);
        }

        /// <summary>
        /// Sets the period clock to whatever the selector holds at the moment of the click, for
        /// example 12:00.0.
        /// </summary>
        private void btnSetTime_Click(object sender, EventArgs e)
        {
            m_oScoreboard.PeriodTimeController.SetTime(tsPeriodTime.Time);
        }

        /// <summary>
        /// The possession handler decides the new value from the current one and reports it through
        /// ValueChanged, which calls GamePossessionSet.
        /// </summary>
        private void lblPossHome_Click(object sender, EventArgs e)
        {
            m_oGamePossessionHandler.ToggleValue(Possession.PossessionEnum.Team1);
        }

        private void lblPossVisitor_Click(object sender, EventArgs e)
        {
            m_oGamePossessionHandler.ToggleValue(Possession.PossessionEnum.Team2);
        }

        /// <summary>
        /// Clears possession directly on the scoreboard instead of going through the possession
        /// handler.
        /// </summary>
        private void lblPoss_Click(object sender, EventArgs e)
        {
            m_oScoreboard.GamePossessionNone();
        }

        /// <summary>
        /// ChangeValue takes a signed step. Here +1 is added to team 1's score, so a score of 10
        /// becomes 11.
        /// </summary>
        private void btnScoreHomePlus1_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team1ScoreController.ChangeValue(1L);
        }

        private void btnScoreHomePlus2_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team1ScoreController.ChangeValue(2L);
        }

        private void btnScoreHomePlus3_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team1ScoreController.ChangeValue(3L);
        }

        private void btnPeriodPlus1_Click(object sender, EventArgs e)
        {
            // A period of 2 becomes 3.
            m_oScoreboard.PeriodController.ChangeValue(1L);
        }

        private void btnPeriodMinus1_Click(object sender, EventArgs e)
        {
            // A period of 3 becomes 2.
            m_oScoreboard.PeriodController.ChangeValue(-1L);
        }

        private void btnScoreVisitorPlus1_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team2ScoreController.ChangeValue(1L);
        }

        private void btnScoreVisitorPlus2_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team2ScoreController.ChangeValue(2L);
        }

        private void btnScoreVisitorPlus3_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team2ScoreController.ChangeValue(3L);
        }

        /// <summary>
        /// The light is not repainted here. The Team1Bonus watcher repaints it when the scoreboard
        /// reports the new value.
        /// </summary>
        private void shpBonusHome_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team1BonusToggle();
        }

        private void shpBonusVisitor_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team2BonusToggle();
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Undoes the Add made in frmControlScreen_Shown. The null check covers a scoreboard
        /// reference that has already been cleared.
        /// </summary>
        private void frmControlScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The window's placement is kept by the profile (BaseScoreboardForm).
            if (m_oScoreboard is object)
            {
                m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Remove(this);
            }
        }

        /// <summary>
        /// e.Cancel is copied into a local because a property cannot be passed by ref, and the
        /// scoreboard's answer is copied back.
        /// </summary>
        private void frmControlScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application exit and owner closing skip the confirmation. Only other close reasons
            // go through the scoreboard's FormClosing, which may cancel the close, for example
            // after asking the operator.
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
                // The confirm option decides whether the scoreboard asks before closing. If it
                // cancels, the form stays open.
                m_oScoreboard.FormClosing(ref cancel, m_oScoreboard.Options.ConfirmCloseScoreboard.Value);
                e.Cancel = cancel;
            }
        }

        /// <summary>
        /// Registers this form with the scoreboard's notice container list once it is visible.
        /// FormClosed removes it again.
        /// </summary>
        private void frmControlScreen_Shown(object sender, EventArgs e)
        {
            if (m_oScoreboard is object)
            {
                m_oScoreboard.RegistrationMain.UnlicensedNoticeContainers.Add(this);
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so this runs before the focused control handles the key.
        /// </summary>
        private void frmControlScreen_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    {
                        // When a text box or the time selector has focus, Left and Right stay with
                        // it to move the caret. The return also skips the debouncer and the
                        // scoreboard key mapping for that press.
                        if (ActiveControlIsInputField())
                            return;
                        break;
                    }
            }

            // The raw key goes to the debouncer first, then to the key-down action mapping (F11
            // toggles full screen for this window only). Debounced presses arrive separately
            // through DebouncedKeyDown.
            m_oKeyDebounce.KeyDown(e.KeyCode);
            UIHelper.ExecuteScoreboardActionForKeyDownScoreboardForm(e, m_oScoreboard, this);
        }

        /// <summary>
        /// Only a TextBox or a TimeSelect counts as an input field here, and any other active
        /// control, including none, gives false.
        /// </summary>
        private bool ActiveControlIsInputField()
        {
            var activecontrol = this.ActiveControl;

            if (activecontrol is TextBox)
            {
                return true;
            }
            else if (activecontrol is GALRARIX.Options.TimeSelect)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void shpOuter_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pairs with KeyDown. The debouncer sees the release before the scoreboard's key-up
        /// mapping runs.
        /// </summary>
        private void frmControlScreen_KeyUp(object sender, KeyEventArgs e)
        {
            m_oKeyDebounce.KeyUp(e.KeyCode);
            UIHelper.ExecuteScoreboardActionForKeyUpScoreboardForm(e, m_oScoreboard, this);
        }

        /// <summary>
        /// Runs once for each press that the debouncer accepts, separately from the raw KeyDown
        /// path.
        /// </summary>
        private void m_oKeyDebounce_DebouncedKeyDown(object sender, Keys TheKey)
        {
            UIHelper.ExecuteScoreboardActionForKeyDebouncedScoreboardForm(TheKey, m_oScoreboard, this);
        }

        /// <summary>
        /// A key released while another window is active sends no KeyUp to this form, so pending
        /// key-up state is cleared when the form loses activation.
        /// </summary>
        private void frmControlScreen_Deactivate(object sender, EventArgs e)
        {
            m_oKeyDebounce.ClearKeyUpRequirements();
        }

        private void frmControlScreen_SizeChanged(object sender, EventArgs e)
        {
            // While code is resizing (profile placement, full screen), stretching waits for
            // frmControlScreen_CodeResizingChanged, so that a series of size changes results in a
            // single stretch.
            if (CodeResizing)
                return;
            // The stretch is null while InitializeComponent runs, and the size changes made there
            // are skipped.
            if (!Microsoft.VisualBasic.Information.IsNothing(m_oStretch))
            {
                // Stretching moves and resizes every control. The cover hides the intermediate
                // redraws.
                m_oCover.Cover();
                // A null exclusion collection is passed, so no control is left out of this stretch.
                Microsoft.VisualBasic.Collection StretchExclusions = null;
                // StretchProps scales the recorded layout to the new size. For example, going from
                // a width of 952 to 1904 doubles each control's width.
                m_oStretch.StretchProps(ref StretchExclusions);
                m_oCover.Uncover();

                // Redraw the highlight so it's not between sizes
                MyHighlight.SelectedElement(null, false);

                // Update Text Sizers
                if (!Microsoft.VisualBasic.Information.IsNothing(tasTitle))
                {
                    // Runs after StretchProps, because the label sizes it fits the fonts to are
                    // only final once the stretch is done.
                    tasTitle.RefreshFont();
                    tasBonus.RefreshFont();
                    tasPossession.RefreshFont();
                    tasPeriod.RefreshFont();
                    tasTeamNames.RefreshFont();
                }
            }
        }

        /// <summary>
        /// The base form raises this with true when code starts resizing and false when it
        /// finishes. Example: starting at 952 by 532, code sets 1920 by 1080 in several steps;
        /// SizeChanged returns on each step, and at the end the sizes differ, so one stretch runs.
        /// If the size ends where it started, no stretch runs.
        /// </summary>
        private void frmControlScreen_CodeResizingChanged(GALRARIX.Scoreboard.BaseScoreboardForm sender, bool IsCodeResizing)
        {
            if (IsCodeResizing)
            {
                m_CodeResizingSize = ClientSize;
            }
            else if (m_CodeResizingSize != ClientSize)
            {
                frmControlScreen_SizeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Used for controls that cannot be highlighted, so moving onto a button clears the box
        /// around an LED.
        /// </summary>
        private void HighlightNothing_Enter(object sender, System.EventArgs e)
        {
            MyHighlight.SelectNothing();
        }

        /// <summary>
        /// The sender is cast to Control. This handler is attached only to the clock, score and
        /// period LEDs.
        /// </summary>
        private void HighlightElement_Enter(object sender, System.EventArgs e)
        {
            MyHighlight.SelectedElement((Control)sender, false);
        }

        private void ArrowKeys_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            UIHelper.ArrowKeys_PreviewKeyDown(sender, e);
        }

        /// <summary>
        /// Close goes through frmControlScreen_FormClosing, where the scoreboard may cancel the
        /// close.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            m_oScoreboard.ShowHelp(FormWrapper);
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            m_oScoreboard.ShowOptions(FormWrapper);
        }

        /// <summary>
        /// Shapes in the ShapeContainer are not child controls, so the base class scaling does not
        /// touch them. ScaleShapes scales them by the same factor first, through a local because it
        /// takes the container by ref. Assigning it back goes through the property setter, which
        /// only stores it.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            ShapeContainer temp_ShapeContainer = ShapeContainer1;
            CommonFunctions.ScaleShapes(ref temp_ShapeContainer, factor, specified);
            ShapeContainer1 = temp_ShapeContainer;
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Switches between game clock and time of day on the scoreboard. The main clock display
        /// follows through the clock source selector.
        /// </summary>
        private void btnGameClock_Click(object sender, EventArgs e)
        {
            m_oScoreboard.ToggleTimeOfDay();
        }

        /// <summary>
        /// The helper asks before starting a new game.
        /// </summary>
        private void btnNewGame_Click(object sender, EventArgs e)
        {
            UIHelper.NewGameWithConfirm(m_oScoreboard);
        }

        private void btnScoreHomeMinus1_Click(object sender, EventArgs e)
        {
            // A score of 10 becomes 9. Whether the score may fall below zero is up to the
            // controller.
            m_oScoreboard.Team1ScoreController.ChangeValue(-1L);
        }

        private void btnScoreVisitorMinus1_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Team2ScoreController.ChangeValue(-1L);
        }

        /// <summary>
        /// Holding the mouse button down starts the buzzer, and MouseUp stops it.
        /// </summary>
        private void btnBuzzer_MouseDown(object sender, MouseEventArgs e)
        {
            m_oScoreboard.SoundBuzzerStart();
        }

        private void btnBuzzer_MouseUp(object sender, MouseEventArgs e)
        {
            // Stops the buzzer when the button is released over the control.
            m_oScoreboard.SoundBuzzerStop();
        }

        private void lblTimeout_Click(object sender, EventArgs e)
        {
        }

        private void btnTimeOut_Click(object sender, EventArgs e)
        {
            // Toggles the first timeout. The TimeoutType watcher then shows or hides the "TO"
            // label.
            m_oScoreboard.Timeout1Toggle();
        }

        private void btnTimeOut2_Click(object sender, EventArgs e)
        {
            m_oScoreboard.Timeout2Toggle();
        }

        private void nudScoreHome_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while hidden, so that values set before the form is shown are not pushed to
            // the scoreboard, and while the up-down only follows the scoreboard's score.
            if (!Visible || m_UpdatingScoreUpDowns)
            {
                return;
            }
            else
            {
                // The up-down control allows 0 to 199, the same range as the LED score display's
                // MaxValue. It shows the score kept afterwards, in case the change was refused.
                m_oScoreboard.Team1ScoreController.SetValue((long)nudScoreHome.Value);
                // Writes back the score the controller actually holds, with the flag set so that
                // ValueChanged does not send it again. Example: from 10 the operator enters 12;
                // SetValue(12) runs, the up-down is set to 12, the nested ValueChanged sees the
                // flag and returns.
                UpdateScoreUpDown(nudScoreHome, m_oScoreboard.Team1ScoreController);
            }
        }

        /// <summary>
        /// Same steps as the home up-down, for Team2ScoreController.
        /// </summary>
        private void nudScoreVisitor_ValueChanged(object sender, EventArgs e)
        {
            if (!Visible || m_UpdatingScoreUpDowns)
            {
                return;
            }
            else
            {
                // The decimal from the up-down is cast to long. With no decimal places set on the
                // control, that cast loses nothing.
                m_oScoreboard.Team2ScoreController.SetValue((long)nudScoreVisitor.Value);
                // Writes back the visitor score the controller holds.
                UpdateScoreUpDown(nudScoreVisitor, m_oScoreboard.Team2ScoreController);
            }
        }

        /// <summary>
        /// Shows the scoreboard's score in the up-down without sending it back.
        /// </summary>
        private void UpdateScoreUpDown(NumericUpDown TheUpDown, NumberContainer.ExternalController TheScore)
        {
            // While the flag is set, ValueChanged returns early, so the assignment below is not
            // sent back to the scoreboard.
            m_UpdatingScoreUpDowns = true;
            try
            {
                // An empty score is shown as 0. A value outside the up-down's 0 to 199 range makes
                // NumericUpDown throw, and the finally block still clears the flag.
                TheUpDown.Value = TheScore.IsEmpty ? 0 : TheScore.Value;
            }
            finally
            {
                m_UpdatingScoreUpDowns = false;
            }
        }

        private void btnVideo1_Click(object sender, EventArgs e)
        {
            // The queue is chosen by the same name as the button's text.
            UIHelper.TriggerVideoQueue(m_oScoreboard, "Video 1");
        }

        private void btnVideo2_Click(object sender, EventArgs e)
        {
            UIHelper.TriggerVideoQueue(m_oScoreboard, "Video 2");
        }

        private void btnVideo3_Click(object sender, EventArgs e)
        {
            UIHelper.TriggerVideoQueue(m_oScoreboard, "Video 3");
        }

        private void btnShowSB_Click(object sender, EventArgs e)
        {
            // Only reachable while the button is enabled, that is, while CanShowScoreboard reports
            // true.
            m_oScoreboard.ShowScoreboard();
        }

        /// <summary>
        /// Watches a source of the scoreboard until the form is disposed. The watcher reports the
        /// current value at once, then each change.
        /// </summary>
        private void WatchSource<T>(ISourceGeneric<T> Source, Action<T> Apply)
        {
            // DataChanged is hooked before Source is set, so the first report of the current value
            // is not missed.
            SourceGenericWatcher<T> Watcher = new SourceGenericWatcher<T>();
            Watcher.DataChanged += (SourceGenericWatcher<T> sender, T NewData) => Apply(NewData);
            Watcher.Source = Source;
            // Keeping the watcher in the list lets Disposed stop it, so the scoreboard does not
            // call into a disposed form.
            m_oWatchers.Add(Watcher);
        }

        /// <summary>
        /// The colour is picked from the options on each call, so ApplyOptions can repaint both
        /// lights after the colours change.
        /// </summary>
        private void UpdateBonusLight(OvalShape TheLight, bool HaveBonus)
        {
            if (HaveBonus)
            {
                TheLight.FillColor = m_oScoreboard.Options.ColorBonusOn.Value;
            }
            else
            {
                TheLight.FillColor = m_oScoreboard.Options.ColorBonusOff.Value;
            }
        }

        private void UpdateBonusLights()
        {
            // Reads each bonus straight from the scoreboard instead of waiting for a watcher,
            // because options can change while the bonus stays the same.
            UpdateBonusLight(shpBonusHome, m_oScoreboard.Team1Bonus.Data);
            UpdateBonusLight(shpBonusVisitor, m_oScoreboard.Team2Bonus.Data);
        }

        // Raised by a click on an arrow. The new value is pushed to the scoreboard, which then
        // notifies every screen through UpdateDisplay.
        private void m_oGamePossessionHandler_ValueChanged(PossessionHandler sender, Possession.PossessionEnum NewValue)
        {
            m_oScoreboard.GamePossessionSet(NewValue);
        }

        /// <summary>
        /// Repaints both arrows whenever the handler reports a value, including changes made from
        /// other screens.
        /// </summary>
        private void m_oGamePossessionHandler_UpdateDisplay(PossessionHandler sender, Possession.PossessionEnum NewValue)
        {
            UpdatePossessionIndicators();
        }

        /// <summary>
        /// Only the arrow of the team that holds possession gets the on colour.
        /// </summary>
        private void UpdatePossessionIndicators()
        {
            // Example: with Team1 both arrows are read, home gets the on colour and visitor the
            // off colour. With no possession both get the off colour.
            lblPossHome.ForeColor = m_oGamePossessionHandler.Value == Possession.PossessionEnum.Team1 ? m_oScoreboard.Options.ColorPossessionOn.Value : m_oScoreboard.Options.ColorPossessionOff.Value;
            lblPossVisitor.ForeColor = m_oGamePossessionHandler.Value == Possession.PossessionEnum.Team2 ? m_oScoreboard.Options.ColorPossessionOn.Value : m_oScoreboard.Options.ColorPossessionOff.Value;
        }

        /// <summary>
        /// For the timeout and time-of-day sources the controller is null, so edits typed on the
        /// clock LED have nowhere to go while those sources are shown.
        /// </summary>
        private void ApplyMainClockSource(MainClockSourceOption SourceOption)
        {
            m_oMainClockHandler.Source = SourceOption.Source;
            m_oMainClockHandler.Controller = SourceOption.Controller;
        }

        /// <summary>
        /// Runs the full ApplyOptions after any options change, not only for the option that
        /// changed.
        /// </summary>
        private void m_oScoreboard_OptionsChanged(BasketballScoreboardStandard sender)
        {
            ApplyOptions();
        }

        /// <summary>
        /// Texts, colours and fonts from the scoreboard's options, as on the display screen.
        /// </summary>
        private void ApplyOptions()
        {
            // Runs once from the constructor and again after each options change, always between a
            // Cover and an Uncover call. Texts come first, then colours, then fonts, then the
            // refits that depend on the new fonts and texts.
            m_oCover.Cover();
            ScoreboardOptions CurOptions = m_oScoreboard.Options;

            lblTitle.Text = CurOptions.TopDisplayContent.Message.Value;
            lblTeamNameHome.Text = CurOptions.Team1.Name.Value;
            lblTeamNameVisitor.Text = CurOptions.Team2.Name.Value;
            lblPeriod.Text = CurOptions.TextPeriod.Value;
            lblBonus.Text = CurOptions.TextBonus.Value;
            lblPoss.Text = CurOptions.TextPossession.Value;

            // Number backgrounds and the frame and text colours each share one option, so one
            // option change updates every control that uses it.
            BackColor = CurOptions.ColorBackground.Value;
            ledtPeriodTime.BackColor = CurOptions.ColorNumberBackground.Value;
            lednScoreHome.BackColor = CurOptions.ColorNumberBackground.Value;
            lednScoreVisitor.BackColor = CurOptions.ColorNumberBackground.Value;
            lednPeriod.BackColor = CurOptions.ColorNumberBackground.Value;
            lblTeamNameHome.ForeColor = CurOptions.ColorTeam1Name.Value;
            lblTeamNameVisitor.ForeColor = CurOptions.ColorTeam2Name.Value;
            lblTitle.ForeColor = CurOptions.ColorTextAndBorders.Value;
            lblCreatedBy.ForeColor = CurOptions.ColorTextAndBorders.Value;
            lblPeriod.ForeColor = CurOptions.ColorTextAndBorders.Value;
            lblBonus.ForeColor = CurOptions.ColorTextAndBorders.Value;
            lblPoss.ForeColor = CurOptions.ColorTextAndBorders.Value;
            tsPeriodTime.ForeColor = CurOptions.ColorTextAndBorders.Value;
            shpOuter.BorderColor = CurOptions.ColorTextAndBorders.Value;
            shpInner.BorderColor = CurOptions.ColorTextAndBorders.Value;
            ledtPeriodTime.ForeColor = CurOptions.ColorPeriodClock.Value;
            ledtPeriodTime.SeparatorColor = CurOptions.ColorPeriodClock.Value;
            lednScoreHome.ForeColor = CurOptions.ColorScores.Value;
            lednScoreVisitor.ForeColor = CurOptions.ColorScores.Value;
            lednPeriod.ForeColor = CurOptions.ColorPeriod.Value;
            // The arrow and bonus light colours depend on options as well as game state, so they
            // are repainted here too.
            UpdatePossessionIndicators();
            UpdateBonusLights();

            // AdjustFont keeps the size the layout gave; the result is assigned back.
            Font AdjustedFont = lblTeamNameHome.Font;
            // AdjustFont takes the font by ref, so each label's font is read into a local,
            // adjusted and assigned back.
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontTeam1.Value);
            lblTeamNameHome.Font = AdjustedFont;
            AdjustedFont = lblTeamNameVisitor.Font;
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontTeam2.Value);
            lblTeamNameVisitor.Font = AdjustedFont;
            AdjustedFont = lblTitle.Font;
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontScoreboardTitle.Value);
            lblTitle.Font = AdjustedFont;
            // The three headers share one font option.
            foreach (Label ThisLabel in new Label[] { lblPeriod, lblBonus, lblPoss })
            {
                AdjustedFont = ThisLabel.Font;
                UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontOtherFieldHeaders.Value);
                ThisLabel.Font = AdjustedFont;
            }
            // Runs after the new texts and fonts, so each label is refitted to its final content.
            tasTitle.RefreshFont();
            tasBonus.RefreshFont();
            tasPossession.RefreshFont();
            tasPeriod.RefreshFont();
            tasTeamNames.RefreshFont();

            Microsoft.VisualBasic.Collection ExcludedControls = null;
            // Applies the chosen digit style to the form's LEDs. A null exclusion collection means
            // no control is left out.
            CommonFunctions.SetDigitType(this, CurOptions.DigitType.Value, ref ExcludedControls);
            // The same clear key is given to all three number handlers, so it behaves alike on
            // each LED.
            m_oScoreHomeHandler.ClearKey = CurOptions.KeyClearValue.Value;
            m_oScoreVisitorHandler.ClearKey = CurOptions.KeyClearValue.Value;
            m_oPeriodHandler.ClearKey = CurOptions.KeyClearValue.Value;
            // The debouncer takes its settings from the options object.
            m_oKeyDebounce.Options = CurOptions.KeyDebounce;

            CurOptions = null;
            m_oCover.Uncover();
        }

        /// <summary>
        /// Clearing the scoreboard property also removes this form's handler from it; it is
        /// cleared last, because the handlers disposed first could otherwise still touch it.
        /// </summary>
        private void frmControlScreen_Disposed(object sender, EventArgs e)
        {
            // Handlers, watchers, appliers and the debouncer are released first, so none of them
            // keeps sending scoreboard changes into this form.
            m_oMainClockSourceSelector.Dispose();
            m_oMainClockHandler.Dispose();
            m_oScoreHomeHandler.Dispose();
            m_oScoreVisitorHandler.Dispose();
            m_oPeriodHandler.Dispose();
            m_oGamePossessionHandler.Dispose();
            // The watcher list is cleared after the loop.
            foreach (IDisposable ThisWatcher in m_oWatchers)
            {
                ThisWatcher.Dispose();
            }
            m_oWatchers.Clear();
            m_oFileOptionAppliers.Dispose();
            m_oKeyDebounce.Dispose();
            // Assigning null through the property removes ApplyOptions from the scoreboard's
            // OptionsChanged event.
            m_oScoreboard = null;
        }
    }
}
