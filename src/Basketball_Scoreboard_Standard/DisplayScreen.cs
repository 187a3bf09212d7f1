/*
 * A basketball scoreboard display surface: it lays out the main clock, both scores, the period,
 * team names and logos, top pictures and content, and the possession and bonus indicators, and
 * binds each to the owning scoreboard through handlers and watchers. The constructor creates the
 * handlers, builds the controls, records the designed layout as the stretch baseline, connects
 * every data source, and then applies the options once. ApplyOptions can run again later, and it
 * reapplies captions, colours, fonts, visibilities and key settings behind a redraw cover. A
 * resize stretches the contents straight away unless the resize comes from code; in that case the
 * size is recorded and one stretch happens after code resizing ends, but only if the size changed.
 * On disposal the handlers and watchers are released and the scoreboard reference is dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GALRARIX.Common;
using GALRARIX.LED;
using GALRARIX.NumberComponents;
using GALRARIX.OptionsModular;
using GALRARIX.OptionsModularUI;
using GALRARIX.PossessionComponents;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.Stretch;
using GALRARIX.TimeComponents;

namespace Basketball_Scoreboard_Standard {
    /// <summary>
    /// Screen control for one BasketballScoreboardStandard, which is also passed to the base
    /// constructor; the private fields after the designer fields hold the handlers that carry data
    /// between that scoreboard and the controls.
    /// </summary>
    internal class DisplayScreen : ScoreboardScreenControlBase {
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Border drawn around the main clock; UpdateMainClockBorder recomputes its size so the
        /// clock always sits inside it with equal margins.
        /// </summary>
        internal Microsoft.VisualBasic.PowerPacks.RectangleShape shpMainClockBorder;
        internal Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer1;
        internal PictureBox picScoreboardLogo;
        internal Highlight ctlHighlight;
        /// <summary>
        /// Panels hosting the possession triangles; ApplyOptions gives them the number background
        /// colour so the indicators blend with the LED digits.
        /// </summary>
        internal Panel pnlRightIndicatorsPoss;
        internal TriangleShape tsPossessionRight;
        internal PictureBox picTeamLogoRight;
        internal PictureBox picTeamLogoLeft;
        internal Panel pnlLeftIndicatorsPoss;
        internal TriangleShape tsPossessionLeft;
        internal Label lblTeamNameRight;
        internal Label lblTeamNameLeft;
        internal TableLayoutPanel tlpTop;
        internal ContentDisplay cdTopDisplayContent;
        internal PictureBox picPictureTopRightPicture;
        internal PictureBox picPictureTopLeftPicture;
        /// <summary>
        /// The clock, scores and period LEDs each raise Enter and Leave events that move the
        /// selection highlight.
        /// </summary>
        internal LEDTime ledtMainClock;
        internal LEDNumber lednLeftScore;
        internal Label lblPeriod;
        internal LEDNumber lednRightScore;
        internal Label lblCreatedBy;
        internal LEDNumber lednPeriod;
        internal Panel pnlRightIndicatorsBonus;
        internal Panel pnlLeftIndicatorsBonus;
        internal Label lblLeftBonus;
        internal Label lblRightBonus;
        internal TableLayoutPanelEnhanced tlpPeriodScoreboardLogo;
        internal TableLayoutPanelEnhanced tlpPeriodIndicators;
        internal TableLayoutPanelEnhanced tlpIndicatorsLeft;
        internal TableLayoutPanelEnhanced tlpIndicatorsRight;
        internal Panel pnlIndicatorsLeftDivider;
        internal Panel pnlIndicatorsRightDivider;
        internal Panel pnlPeriodBelowLabel;
        internal PanelEnhanced pnlPeriod;

        //The scoreboard possessing this control
        private BasketballScoreboardStandard m_oScoreboard;
        //The Stretch that handles the scaling of this control's contents for displaying the scoreboard in varying sizes.
        private GALRARIX.Stretch.Stretch m_oStretch;
        //Covers updates to the form's layout while the form is being modified
        private GALRARIX.Common.RedrawCover m_oCover;

        //Controls the source of the main clock
        private SourceSelector<BasketballScoreboardStandard.MainClockSourceEnum, MainClockSourceOption> m_oMainClockSourceSelector;
        //Handles the main clock
        private TimeHandler m_oMainClockHandler;
        //Handles the left score
        private NumberHandler m_oLeftScoreHandler;
        //Watches left bonus
        private SourceGenericWatcher<bool> m_oLeftBonusWatcher;
        //Handles the right score
        private NumberHandler m_oRightScoreHandler;
        //Watches right bonus
        private SourceGenericWatcher<bool> m_oRightBonusWatcher;
        //Handles period number
        private NumberHandler m_oPeriodHandler;
        //Handles game possession
        private GALRARIX.PossessionComponents.PossessionHandler m_oGamePossessionHandler;
        //Watches for changes to the created-by information
        private SourceGenericWatcher<string> m_oCreatedByWatcher;
        //Handles external control of the video player
        private GALRARIX.Common.VideoPlayer.ExternalController m_oVideoPlayerController;

        //Handles applying files to controls
        private FileOptionApplierList m_oFileOptionAppliers;

        //Manages auto-sizing the team name text
        private GALRARIX.Common.TextAutoSize m_oAutoSizeTeamNames;
        //Manages auto-sizing the period text
        private GALRARIX.Common.TextAutoSize m_oAutoSizePeriod;
        //Manages auto-sizing the indicator text
        private GALRARIX.Common.TextAutoSize m_oAutoSizeBonusIndicators;

        //Track the size to which this container is being resized by code
        private Size m_CodeResizingSize;

        //Disposes of the designer components
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here; the handlers and watchers are released
            // separately in DisplayScreen_Disposed.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree at a 960x540 design size; these positions and sizes are the
        /// baseline that the Stretch records in the constructor, so a change here changes every
        /// stretched layout.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent() {
            this.shpMainClockBorder = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.picScoreboardLogo = new PictureBox();
            this.ctlHighlight = new Highlight();
            this.pnlRightIndicatorsPoss = new Panel();
            this.tsPossessionRight = new TriangleShape();
            this.picTeamLogoRight = new PictureBox();
            this.picTeamLogoLeft = new PictureBox();
            this.pnlLeftIndicatorsPoss = new Panel();
            this.tsPossessionLeft = new TriangleShape();
            this.lblTeamNameRight = new Label();
            this.lblTeamNameLeft = new Label();
            this.tlpTop = new TableLayoutPanel();
            this.cdTopDisplayContent = new ContentDisplay();
            this.picPictureTopRightPicture = new PictureBox();
            this.picPictureTopLeftPicture = new PictureBox();
            this.ledtMainClock = new LEDTime();
            this.lednLeftScore = new LEDNumber();
            this.lblPeriod = new Label();
            this.lednRightScore = new LEDNumber();
            this.lblCreatedBy = new Label();
            this.lednPeriod = new LEDNumber();
            this.pnlRightIndicatorsBonus = new Panel();
            this.lblRightBonus = new Label();
            this.pnlLeftIndicatorsBonus = new Panel();
            this.lblLeftBonus = new Label();
            this.tlpPeriodScoreboardLogo = new TableLayoutPanelEnhanced();
            this.tlpPeriodIndicators = new TableLayoutPanelEnhanced();
            this.pnlPeriod = new PanelEnhanced();
            this.pnlPeriodBelowLabel = new Panel();
            this.tlpIndicatorsLeft = new TableLayoutPanelEnhanced();
            this.pnlIndicatorsLeftDivider = new Panel();
            this.tlpIndicatorsRight = new TableLayoutPanelEnhanced();
            this.pnlIndicatorsRightDivider = new Panel();
            ((ISupportInitialize)this.picScoreboardLogo).BeginInit();
            this.pnlRightIndicatorsPoss.SuspendLayout();
            ((ISupportInitialize)this.picTeamLogoRight).BeginInit();
            ((ISupportInitialize)this.picTeamLogoLeft).BeginInit();
            this.pnlLeftIndicatorsPoss.SuspendLayout();
            this.tlpTop.SuspendLayout();
            ((ISupportInitialize)this.picPictureTopRightPicture).BeginInit();
            ((ISupportInitialize)this.picPictureTopLeftPicture).BeginInit();
            this.pnlRightIndicatorsBonus.SuspendLayout();
            this.pnlLeftIndicatorsBonus.SuspendLayout();
            this.tlpPeriodScoreboardLogo.SuspendLayout();
            this.tlpPeriodIndicators.SuspendLayout();
            this.pnlPeriod.SuspendLayout();
            this.tlpIndicatorsLeft.SuspendLayout();
            this.tlpIndicatorsRight.SuspendLayout();
            this.SuspendLayout();
            //
            //shpMainClockBorder
            //
            this.shpMainClockBorder.BorderColor = Color.Black;
            this.shpMainClockBorder.BorderWidth = 6;
            this.shpMainClockBorder.FillColor = Color.Transparent;
            this.shpMainClockBorder.Location = new Point(285, 83);
            this.shpMainClockBorder.Name = "shpMainClockBorder";
            this.shpMainClockBorder.SelectionColor = Color.Transparent;
            this.shpMainClockBorder.Size = new Size(389, 157);
            //
            //ShapeContainer1
            //
            this.ShapeContainer1.Location = new Point(0, 0);
            this.ShapeContainer1.Margin = new Padding(0);
            this.ShapeContainer1.Name = "ShapeContainer1";
            this.ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.shpMainClockBorder });
            this.ShapeContainer1.Size = new Size(960, 540);
            this.ShapeContainer1.TabIndex = 0;
            this.ShapeContainer1.TabStop = false;
            //
            //picScoreboardLogo
            //
            this.picScoreboardLogo.BackColor = Color.Transparent;
            this.picScoreboardLogo.Dock = DockStyle.Fill;
            this.picScoreboardLogo.Location = new Point(0, 200);
            this.picScoreboardLogo.Margin = new Padding(0, 5, 0, 0);
            this.picScoreboardLogo.Name = "picScoreboardLogo";
            this.picScoreboardLogo.Size = new Size(218, 68);
            this.picScoreboardLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picScoreboardLogo.TabIndex = 809;
            this.picScoreboardLogo.TabStop = false;
            //
            //ctlHighlight
            //
            this.ctlHighlight.BackColor = Color.FromArgb(255, 128, 0);
            this.ctlHighlight.HideHighlight = false;
            this.ctlHighlight.Location = new Point(599, 488);
            this.ctlHighlight.Name = "ctlHighlight";
            this.ctlHighlight.Size = new Size(30, 22);
            this.ctlHighlight.TabIndex = 793;
            this.ctlHighlight.TabStop = false;
            this.ctlHighlight.Thickness = 3L;
            this.ctlHighlight.ThicknessProportion = 1f;
            //
            //pnlRightIndicatorsPoss
            //
            this.pnlRightIndicatorsPoss.Anchor = AnchorStyles.Right;
            this.pnlRightIndicatorsPoss.BackColor = Color.Black;
            this.pnlRightIndicatorsPoss.Controls.Add(this.tsPossessionRight);
            this.pnlRightIndicatorsPoss.Location = new Point(0, 0);
            this.pnlRightIndicatorsPoss.Margin = new Padding(0);
            this.pnlRightIndicatorsPoss.Name = "pnlRightIndicatorsPoss";
            this.pnlRightIndicatorsPoss.Size = new Size(49, 54);
            this.pnlRightIndicatorsPoss.TabIndex = 803;
            //
            //tsPossessionRight
            //
            this.tsPossessionRight.BackColor = Color.FromArgb(255, 128, 0);
            this.tsPossessionRight.BorderColor = Color.Black;
            this.tsPossessionRight.BorderWidth = 0;
            this.tsPossessionRight.Location = new Point(11, 14);
            this.tsPossessionRight.Name = "tsPossessionRight";
            this.tsPossessionRight.Size = new Size(27, 27);
            this.tsPossessionRight.TabIndex = 0;
            this.tsPossessionRight.TabStop = false;
            this.tsPossessionRight.TriangleDirection = TriangleShape.TriangleDirectionEnum.Right;
            this.tsPossessionRight.Click += tsPossessionRight_Click;
            //
            //picTeamLogoRight
            //
            this.picTeamLogoRight.BackColor = Color.Transparent;
            this.picTeamLogoRight.Location = new Point(679, 82);
            this.picTeamLogoRight.Margin = new Padding(6, 0, 0, 0);
            this.picTeamLogoRight.Name = "picTeamLogoRight";
            this.picTeamLogoRight.Size = new Size(275, 177);
            this.picTeamLogoRight.SizeMode = PictureBoxSizeMode.Zoom;
            this.picTeamLogoRight.TabIndex = 810;
            this.picTeamLogoRight.TabStop = false;
            //
            //picTeamLogoLeft
            //
            this.picTeamLogoLeft.BackColor = Color.Transparent;
            this.picTeamLogoLeft.Location = new Point(6, 82);
            this.picTeamLogoLeft.Margin = new Padding(0, 0, 6, 0);
            this.picTeamLogoLeft.Name = "picTeamLogoLeft";
            this.picTeamLogoLeft.Size = new Size(275, 177);
            this.picTeamLogoLeft.SizeMode = PictureBoxSizeMode.Zoom;
            this.picTeamLogoLeft.TabIndex = 811;
            this.picTeamLogoLeft.TabStop = false;
            //
            //pnlLeftIndicatorsPoss
            //
            this.pnlLeftIndicatorsPoss.Anchor = AnchorStyles.Left;
            this.pnlLeftIndicatorsPoss.BackColor = Color.Black;
            this.pnlLeftIndicatorsPoss.Controls.Add(this.tsPossessionLeft);
            this.pnlLeftIndicatorsPoss.Location = new Point(0, 0);
            this.pnlLeftIndicatorsPoss.Margin = new Padding(0);
            this.pnlLeftIndicatorsPoss.Name = "pnlLeftIndicatorsPoss";
            this.pnlLeftIndicatorsPoss.Size = new Size(49, 54);
            this.pnlLeftIndicatorsPoss.TabIndex = 799;
            //
            //tsPossessionLeft
            //
            this.tsPossessionLeft.BackColor = Color.FromArgb(255, 128, 0);
            this.tsPossessionLeft.BorderColor = Color.Black;
            this.tsPossessionLeft.BorderWidth = 0;
            this.tsPossessionLeft.Location = new Point(11, 14);
            this.tsPossessionLeft.Name = "tsPossessionLeft";
            this.tsPossessionLeft.Size = new Size(27, 27);
            this.tsPossessionLeft.TabIndex = 0;
            this.tsPossessionLeft.TabStop = false;
            this.tsPossessionLeft.TriangleDirection = TriangleShape.TriangleDirectionEnum.Left;
            this.tsPossessionLeft.Click += tsPossessionLeft_Click;
            //
            //lblTeamNameRight
            //
            this.lblTeamNameRight.BackColor = Color.Transparent;
            this.lblTeamNameRight.Font = new Font("Arial", 49f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.lblTeamNameRight.ForeColor = Color.Black;
            this.lblTeamNameRight.Location = new Point(596, 267);
            this.lblTeamNameRight.Name = "lblTeamNameRight";
            this.lblTeamNameRight.Size = new Size(358, 89);
            this.lblTeamNameRight.TabIndex = 802;
            this.lblTeamNameRight.Text = "Team 2 y";
            this.lblTeamNameRight.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTeamNameRight.UseMnemonic = false;
            //
            //lblTeamNameLeft
            //
            this.lblTeamNameLeft.BackColor = Color.Transparent;
            this.lblTeamNameLeft.Font = new Font("Arial", 49f, FontStyle.Bold | FontStyle.Underline);
            this.lblTeamNameLeft.ForeColor = Color.Black;
            this.lblTeamNameLeft.Location = new Point(6, 267);
            this.lblTeamNameLeft.Name = "lblTeamNameLeft";
            this.lblTeamNameLeft.Size = new Size(358, 89);
            this.lblTeamNameLeft.TabIndex = 797;
            this.lblTeamNameLeft.Text = "Team 1 y";
            this.lblTeamNameLeft.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTeamNameLeft.UseMnemonic = false;
            //
            //tlpTop
            //
            this.tlpTop.ColumnCount = 3;
            this.tlpTop.ColumnStyles.Add(new ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpTop.ColumnStyles.Add(new ColumnStyle());
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.tlpTop.Controls.Add(this.cdTopDisplayContent, 1, 0);
            this.tlpTop.Controls.Add(this.picPictureTopRightPicture, 2, 0);
            this.tlpTop.Controls.Add(this.picPictureTopLeftPicture, 0, 0);
            this.tlpTop.Location = new Point(7, 7);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpTop.Size = new Size(946, 68);
            this.tlpTop.TabIndex = 794;
            //
            //cdTopDisplayContent
            //
            this.cdTopDisplayContent.AllowMessageWordWrap = false;
            this.cdTopDisplayContent.BackColor = Color.Transparent;
            this.cdTopDisplayContent.Dock = DockStyle.Fill;
            this.cdTopDisplayContent.Location = new Point(156, 0);
            this.cdTopDisplayContent.Margin = new Padding(0);
            this.cdTopDisplayContent.MessageFont = new Font("Microsoft Sans Serif", 12f);
            this.cdTopDisplayContent.Name = "cdTopDisplayContent";
            this.cdTopDisplayContent.Options = null;
            this.cdTopDisplayContent.Size = new Size(634, 68);
            this.cdTopDisplayContent.TabIndex = 0;
            this.cdTopDisplayContent.TabStop = false;
            //
            //picPictureTopRightPicture
            //
            this.picPictureTopRightPicture.BackColor = Color.Transparent;
            this.picPictureTopRightPicture.Location = new Point(796, 0);
            this.picPictureTopRightPicture.Margin = new Padding(6, 0, 0, 0);
            this.picPictureTopRightPicture.Name = "picPictureTopRightPicture";
            this.picPictureTopRightPicture.Size = new Size(150, 68);
            this.picPictureTopRightPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPictureTopRightPicture.TabIndex = 760;
            this.picPictureTopRightPicture.TabStop = false;
            //
            //picPictureTopLeftPicture
            //
            this.picPictureTopLeftPicture.BackColor = Color.Transparent;
            this.picPictureTopLeftPicture.Location = new Point(0, 0);
            this.picPictureTopLeftPicture.Margin = new Padding(0, 0, 6, 0);
            this.picPictureTopLeftPicture.Name = "picPictureTopLeftPicture";
            this.picPictureTopLeftPicture.Size = new Size(150, 68);
            this.picPictureTopLeftPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPictureTopLeftPicture.TabIndex = 759;
            this.picPictureTopLeftPicture.TabStop = false;
            //
            //ledtMainClock
            //
            this.ledtMainClock.BackColor = Color.Black;
            this.ledtMainClock.DigitType = LEDTypeEnum.Segments;
            this.ledtMainClock.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ledtMainClock.FontSize = 115;
            this.ledtMainClock.ForeColor = Color.Red;
            this.ledtMainClock.Location = new Point(294, 91);
            this.ledtMainClock.Name = "ledtMainClock";
            this.ledtMainClock.PaddingHoriz = 14;
            this.ledtMainClock.PaddingSeparator = 19;
            this.ledtMainClock.PaddingVertical = 13;
            this.ledtMainClock.Parts = new long[] { 99L, 99L };
            this.ledtMainClock.SeparatorColor = Color.White;
            this.ledtMainClock.ShowSeparators = true;
            this.ledtMainClock.Size = new Size(373, 141);
            this.ledtMainClock.Spacing = 19;
            this.ledtMainClock.TabIndex = 0;
            this.ledtMainClock.Text = "23:45";
            this.ledtMainClock.TextMode = LEDTime.TextModeEnum.Interpreted;
            this.ledtMainClock.Leave += HighlightElement_Leave;
            this.ledtMainClock.Enter += HighlightElement_Enter;
            //
            //lednLeftScore
            //
            this.lednLeftScore.BackColor = Color.Black;
            this.lednLeftScore.DigitType = LEDTypeEnum.Segments;
            this.lednLeftScore.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.lednLeftScore.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lednLeftScore.FontSize = 142;
            this.lednLeftScore.ForeColor = Color.FromArgb(255, 128, 0);
            this.lednLeftScore.Location = new Point(57, 361);
            this.lednLeftScore.MaxValue = 199L;
            this.lednLeftScore.Name = "lednLeftScore";
            this.lednLeftScore.PaddingHoriz = 17;
            this.lednLeftScore.PaddingVertical = 16;
            this.lednLeftScore.Size = new Size(256, 174);
            this.lednLeftScore.Spacing = 24;
            this.lednLeftScore.TabIndex = 1;
            this.lednLeftScore.Text = "199";
            this.lednLeftScore.Leave += HighlightElement_Leave;
            this.lednLeftScore.Enter += HighlightElement_Enter;
            //
            //lblPeriod
            //
            this.lblPeriod.BackColor = Color.Transparent;
            this.tlpPeriodIndicators.SetColumnSpan(this.lblPeriod, 3);
            this.lblPeriod.Font = new Font("Arial", 33f, FontStyle.Bold | FontStyle.Underline);
            this.lblPeriod.ForeColor = Color.Black;
            this.lblPeriod.Location = new Point(0, 0);
            this.lblPeriod.Margin = new Padding(0, 0, 0, 1);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new Size(217, 69);
            this.lblPeriod.TabIndex = 800;
            this.lblPeriod.Text = "PERIOD";
            this.lblPeriod.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPeriod.UseMnemonic = false;
            //
            //lednRightScore
            //
            this.lednRightScore.BackColor = Color.Black;
            this.lednRightScore.DigitType = LEDTypeEnum.Segments;
            this.lednRightScore.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.lednRightScore.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lednRightScore.FontSize = 142;
            this.lednRightScore.ForeColor = Color.FromArgb(255, 128, 0);
            this.lednRightScore.Location = new Point(647, 361);
            this.lednRightScore.MaxValue = 199L;
            this.lednRightScore.Name = "lednRightScore";
            this.lednRightScore.PaddingHoriz = 17;
            this.lednRightScore.PaddingVertical = 16;
            this.lednRightScore.Size = new Size(256, 174);
            this.lednRightScore.Spacing = 24;
            this.lednRightScore.TabIndex = 3;
            this.lednRightScore.Text = "199";
            this.lednRightScore.Leave += HighlightElement_Leave;
            this.lednRightScore.Enter += HighlightElement_Enter;
            //
            //lblCreatedBy
            //
            this.lblCreatedBy.BackColor = Color.Transparent;
            this.lblCreatedBy.Font = new Font("Arial", 10f, FontStyle.Bold);
            this.lblCreatedBy.ForeColor = Color.Black;
            this.lblCreatedBy.Location = new Point(295, 245);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new Size(370, 20);
            this.lblCreatedBy.TabIndex = 796;
            this.lblCreatedBy.Text = "www.maker-site.example";
            this.lblCreatedBy.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCreatedBy.UseMnemonic = false;
            //
            //lednPeriod
            //
            this.lednPeriod.Anchor = AnchorStyles.Top;
            this.lednPeriod.BackColor = Color.Black;
            this.lednPeriod.DigitType = LEDTypeEnum.Segments;
            this.lednPeriod.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.lednPeriod.FontDigitFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lednPeriod.FontSize = 90;
            this.lednPeriod.ForeColor = Color.Red;
            this.lednPeriod.Location = new Point(5, 5);
            this.lednPeriod.Margin = new Padding(0);
            this.lednPeriod.MaxValue = 9L;
            this.lednPeriod.Name = "lednPeriod";
            this.lednPeriod.PaddingHoriz = 11;
            this.lednPeriod.PaddingVertical = 10;
            this.lednPeriod.Size = new Size(72, 110);
            this.lednPeriod.Spacing = 15;
            this.lednPeriod.TabIndex = 0;
            this.lednPeriod.Text = "9";
            this.lednPeriod.Leave += HighlightElement_Leave;
            this.lednPeriod.Enter += HighlightElement_Enter;
            //
            //pnlRightIndicatorsBonus
            //
            this.pnlRightIndicatorsBonus.Anchor = AnchorStyles.Right;
            this.pnlRightIndicatorsBonus.BackColor = Color.Black;
            this.pnlRightIndicatorsBonus.Controls.Add(this.lblRightBonus);
            this.pnlRightIndicatorsBonus.Location = new Point(0, 56);
            this.pnlRightIndicatorsBonus.Margin = new Padding(0);
            this.pnlRightIndicatorsBonus.Name = "pnlRightIndicatorsBonus";
            this.pnlRightIndicatorsBonus.Size = new Size(49, 54);
            this.pnlRightIndicatorsBonus.TabIndex = 813;
            //
            //lblRightBonus
            //
            this.lblRightBonus.BackColor = Color.Transparent;
            this.lblRightBonus.Font = new Font("Arial", 28f, FontStyle.Bold);
            this.lblRightBonus.ForeColor = Color.FromArgb(0, 192, 0);
            this.lblRightBonus.Location = new Point(1, 5);
            this.lblRightBonus.Name = "lblRightBonus";
            this.lblRightBonus.Size = new Size(47, 45);
            this.lblRightBonus.TabIndex = 3;
            this.lblRightBonus.Text = "B";
            this.lblRightBonus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblRightBonus.UseMnemonic = false;
            this.lblRightBonus.Click += lblRightBonus_Click;
            //
            //pnlLeftIndicatorsBonus
            //
            this.pnlLeftIndicatorsBonus.Anchor = AnchorStyles.Left;
            this.pnlLeftIndicatorsBonus.BackColor = Color.Black;
            this.pnlLeftIndicatorsBonus.Controls.Add(this.lblLeftBonus);
            this.pnlLeftIndicatorsBonus.Location = new Point(0, 56);
            this.pnlLeftIndicatorsBonus.Margin = new Padding(0);
            this.pnlLeftIndicatorsBonus.Name = "pnlLeftIndicatorsBonus";
            this.pnlLeftIndicatorsBonus.Size = new Size(49, 54);
            this.pnlLeftIndicatorsBonus.TabIndex = 812;
            //
            //lblLeftBonus
            //
            this.lblLeftBonus.BackColor = Color.Transparent;
            this.lblLeftBonus.Font = new Font("Arial", 28f, FontStyle.Bold);
            this.lblLeftBonus.ForeColor = Color.FromArgb(0, 192, 0);
            this.lblLeftBonus.Location = new Point(1, 5);
            this.lblLeftBonus.Name = "lblLeftBonus";
            this.lblLeftBonus.Size = new Size(47, 45);
            this.lblLeftBonus.TabIndex = 2;
            this.lblLeftBonus.Text = "B";
            this.lblLeftBonus.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLeftBonus.UseMnemonic = false;
            this.lblLeftBonus.Click += lblLeftBonus_Click;
            //
            //tlpPeriodScoreboardLogo
            //
            this.tlpPeriodScoreboardLogo.ColumnCount = 1;
            this.tlpPeriodScoreboardLogo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpPeriodScoreboardLogo.Controls.Add(this.tlpPeriodIndicators, 0, 0);
            this.tlpPeriodScoreboardLogo.Controls.Add(this.picScoreboardLogo, 0, 1);
            this.tlpPeriodScoreboardLogo.DoubleBuffered = true;
            this.tlpPeriodScoreboardLogo.Location = new Point(371, 267);
            this.tlpPeriodScoreboardLogo.Margin = new Padding(0);
            this.tlpPeriodScoreboardLogo.Name = "tlpPeriodScoreboardLogo";
            this.tlpPeriodScoreboardLogo.RowCount = 2;
            this.tlpPeriodScoreboardLogo.RowStyles.Add(new RowStyle());
            this.tlpPeriodScoreboardLogo.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpPeriodScoreboardLogo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tlpPeriodScoreboardLogo.Size = new Size(218, 268);
            this.tlpPeriodScoreboardLogo.TabIndex = 3;
            //
            //tlpPeriodIndicators
            //
            this.tlpPeriodIndicators.Anchor = AnchorStyles.Top;
            this.tlpPeriodIndicators.AutoSize = true;
            this.tlpPeriodIndicators.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpPeriodIndicators.ColumnCount = 3;
            this.tlpPeriodIndicators.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tlpPeriodIndicators.ColumnStyles.Add(new ColumnStyle());
            this.tlpPeriodIndicators.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tlpPeriodIndicators.Controls.Add(this.pnlPeriod, 1, 2);
            this.tlpPeriodIndicators.Controls.Add(this.pnlPeriodBelowLabel, 0, 1);
            this.tlpPeriodIndicators.Controls.Add(this.tlpIndicatorsLeft, 0, 2);
            this.tlpPeriodIndicators.Controls.Add(this.tlpIndicatorsRight, 2, 2);
            this.tlpPeriodIndicators.Controls.Add(this.lblPeriod, 0, 0);
            this.tlpPeriodIndicators.DoubleBuffered = true;
            this.tlpPeriodIndicators.Location = new Point(0, 0);
            this.tlpPeriodIndicators.Margin = new Padding(0);
            this.tlpPeriodIndicators.Name = "tlpPeriodIndicators";
            this.tlpPeriodIndicators.RowCount = 3;
            this.tlpPeriodIndicators.RowStyles.Add(new RowStyle());
            this.tlpPeriodIndicators.RowStyles.Add(new RowStyle());
            this.tlpPeriodIndicators.RowStyles.Add(new RowStyle());
            this.tlpPeriodIndicators.Size = new Size(218, 195);
            this.tlpPeriodIndicators.TabIndex = 0;
            //
            //pnlPeriod
            //
            this.pnlPeriod.Anchor = AnchorStyles.Top;
            this.pnlPeriod.Controls.Add(this.lednPeriod);
            this.pnlPeriod.DoubleBuffered = true;
            this.pnlPeriod.Location = new Point(68, 75);
            this.pnlPeriod.Margin = new Padding(0);
            this.pnlPeriod.Name = "pnlPeriod";
            this.pnlPeriod.Size = new Size(82, 120);
            this.pnlPeriod.TabIndex = 0;
            //
            //pnlPeriodBelowLabel
            //
            this.pnlPeriodBelowLabel.Anchor = AnchorStyles.Top;
            this.tlpPeriodIndicators.SetColumnSpan(this.pnlPeriodBelowLabel, 3);
            this.pnlPeriodBelowLabel.Location = new Point(0, 70);
            this.pnlPeriodBelowLabel.Margin = new Padding(0);
            this.pnlPeriodBelowLabel.Name = "pnlPeriodBelowLabel";
            this.pnlPeriodBelowLabel.Size = new Size(217, 5);
            this.pnlPeriodBelowLabel.TabIndex = 811;
            //
            //tlpIndicatorsLeft
            //
            this.tlpIndicatorsLeft.Anchor = AnchorStyles.Left;
            this.tlpIndicatorsLeft.AutoSize = true;
            this.tlpIndicatorsLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpIndicatorsLeft.ColumnCount = 1;
            this.tlpIndicatorsLeft.ColumnStyles.Add(new ColumnStyle());
            this.tlpIndicatorsLeft.Controls.Add(this.pnlIndicatorsLeftDivider, 0, 1);
            this.tlpIndicatorsLeft.Controls.Add(this.pnlLeftIndicatorsPoss, 0, 0);
            this.tlpIndicatorsLeft.Controls.Add(this.pnlLeftIndicatorsBonus, 0, 2);
            this.tlpIndicatorsLeft.DoubleBuffered = true;
            this.tlpIndicatorsLeft.Location = new Point(0, 80);
            this.tlpIndicatorsLeft.Margin = new Padding(0, 5, 0, 5);
            this.tlpIndicatorsLeft.Name = "tlpIndicatorsLeft";
            this.tlpIndicatorsLeft.RowCount = 3;
            this.tlpIndicatorsLeft.RowStyles.Add(new RowStyle());
            this.tlpIndicatorsLeft.RowStyles.Add(new RowStyle());
            this.tlpIndicatorsLeft.RowStyles.Add(new RowStyle());
            this.tlpIndicatorsLeft.Size = new Size(49, 110);
            this.tlpIndicatorsLeft.TabIndex = 0;
            //
            //pnlIndicatorsLeftDivider
            //
            this.pnlIndicatorsLeftDivider.Anchor = AnchorStyles.Left;
            this.pnlIndicatorsLeftDivider.Location = new Point(0, 54);
            this.pnlIndicatorsLeftDivider.Margin = new Padding(0);
            this.pnlIndicatorsLeftDivider.Name = "pnlIndicatorsLeftDivider";
            this.pnlIndicatorsLeftDivider.Size = new Size(20, 2);
            this.pnlIndicatorsLeftDivider.TabIndex = 0;
            //
            //tlpIndicatorsRight
            //
            this.tlpIndicatorsRight.Anchor = AnchorStyles.Right;
            this.tlpIndicatorsRight.AutoSize = true;
            this.tlpIndicatorsRight.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpIndicatorsRight.ColumnCount = 1;
            this.tlpIndicatorsRight.ColumnStyles.Add(new ColumnStyle());
            this.tlpIndicatorsRight.Controls.Add(this.pnlIndicatorsRightDivider, 0, 1);
            this.tlpIndicatorsRight.Controls.Add(this.pnlRightIndicatorsBonus, 0, 2);
            this.tlpIndicatorsRight.Controls.Add(this.pnlRightIndicatorsPoss, 0, 0);
            this.tlpIndicatorsRight.DoubleBuffered = true;
            this.tlpIndicatorsRight.Location = new Point(169, 80);
            this.tlpIndicatorsRight.Margin = new Padding(0, 5, 0, 5);
            this.tlpIndicatorsRight.Name = "tlpIndicatorsRight";
            this.tlpIndicatorsRight.RowCount = 3;
            this.tlpIndicatorsRight.RowStyles.Add(new RowStyle());
            this.tlpIndicatorsRight.RowStyles.Add(new RowStyle());
            this.tlpIndicatorsRight.RowStyles.Add(new RowStyle());
            this.tlpIndicatorsRight.Size = new Size(49, 110);
            this.tlpIndicatorsRight.TabIndex = 1;
            //
            //pnlIndicatorsRightDivider
            //
            this.pnlIndicatorsRightDivider.Anchor = AnchorStyles.Right;
            this.pnlIndicatorsRightDivider.Location = new Point(29, 54);
            this.pnlIndicatorsRightDivider.Margin = new Padding(0);
            this.pnlIndicatorsRightDivider.Name = "pnlIndicatorsRightDivider";
            this.pnlIndicatorsRightDivider.Size = new Size(20, 2);
            this.pnlIndicatorsRightDivider.TabIndex = 1;
            //
            //DisplayScreen
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tlpPeriodScoreboardLogo);
            this.Controls.Add(this.ctlHighlight);
            this.Controls.Add(this.picTeamLogoRight);
            this.Controls.Add(this.picTeamLogoLeft);
            this.Controls.Add(this.lblTeamNameRight);
            this.Controls.Add(this.lblTeamNameLeft);
            this.Controls.Add(this.tlpTop);
            this.Controls.Add(this.ledtMainClock);
            this.Controls.Add(this.lednLeftScore);
            this.Controls.Add(this.lednRightScore);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.ShapeContainer1);
            this.DoubleBuffered = true;
            this.Name = "DisplayScreen";
            this.Size = new Size(960, 540);
            ((ISupportInitialize)this.picScoreboardLogo).EndInit();
            this.pnlRightIndicatorsPoss.ResumeLayout(false);
            ((ISupportInitialize)this.picTeamLogoRight).EndInit();
            ((ISupportInitialize)this.picTeamLogoLeft).EndInit();
            this.pnlLeftIndicatorsPoss.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            ((ISupportInitialize)this.picPictureTopRightPicture).EndInit();
            ((ISupportInitialize)this.picPictureTopLeftPicture).EndInit();
            this.pnlRightIndicatorsBonus.ResumeLayout(false);
            this.pnlLeftIndicatorsBonus.ResumeLayout(false);
            this.tlpPeriodScoreboardLogo.ResumeLayout(false);
            this.tlpPeriodScoreboardLogo.PerformLayout();
            this.tlpPeriodIndicators.ResumeLayout(false);
            this.tlpPeriodIndicators.PerformLayout();
            this.pnlPeriod.ResumeLayout(false);
            this.tlpIndicatorsLeft.ResumeLayout(false);
            this.tlpIndicatorsRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Events are subscribed before InitializeComponent, so SizeChanged can already fire while
        /// the designer sets the size; StretchContents guards against that.
        /// </summary>
        public DisplayScreen(BasketballScoreboardStandard TheScoreboard) : base(TheScoreboard) {
            IsFormActiveChanged += DisplayScreen_IsFormActiveChanged;
            Disposed += DisplayScreen_Disposed;
            SizeChanged += DisplayScreen_SizeChanged;
            CodeResizingChanged += DisplayScreen_CodeResizingChanged;

            // The selector calls ApplyMainClockSource with the chosen option, so the clock handler
            // follows whichever source is current.
            m_oMainClockSourceSelector = new SourceSelector<BasketballScoreboardStandard.MainClockSourceEnum, MainClockSourceOption>(ApplyMainClockSource);
            // The clock shows minutes and seconds; the other arguments choose minutes as the
            // change unit and multi-digit entry.
            m_oMainClockHandler = new TimeHandler(TimeHandler.TimeModeEnum.MinutesSeconds, TimeHandler.TimeChangeUnitEnum.Minutes, TimeHandler.TimeChangeEntryModeEnum.MultiDigit);
            m_oLeftScoreHandler = new NumberHandler(true, false);
            m_oLeftBonusWatcher = new SourceGenericWatcher<bool>();
            // A change in the left bonus state only recolours the left bonus label.
            m_oLeftBonusWatcher.DataChanged += m_oLeftBonusWatcher_DataChanged;
            m_oRightScoreHandler = new NumberHandler(true, false);
            m_oRightBonusWatcher = new SourceGenericWatcher<bool>();
            m_oRightBonusWatcher.DataChanged += m_oRightBonusWatcher_DataChanged;
            m_oPeriodHandler = new NumberHandler(true, false);
            m_oGamePossessionHandler = new GALRARIX.PossessionComponents.PossessionHandler();
            // Two events are kept apart: UpdateDisplay refreshes the triangles, while ValueChanged
            // writes a user's choice back to the scoreboard.
            m_oGamePossessionHandler.UpdateDisplay += m_oGamePossessionHandler_UpdateDisplay;
            m_oGamePossessionHandler.ValueChanged += m_oGamePossessionHandler_ValueChanged;
            m_oCreatedByWatcher = new SourceGenericWatcher<string>();
            m_oCreatedByWatcher.DataChanged += m_oCreatedByWatcher_DataChanged;
            // The list is created before InitializeComponent but filled only after the picture
            // boxes exist.
            m_oFileOptionAppliers = new FileOptionApplierList();
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            m_oScoreboard = TheScoreboard;
            // The scoreboard is stored only after InitializeComponent, so nothing that runs during
            // the designer code may use m_oScoreboard.
            m_oScoreboard.RegisterWeakReference(this);
            Control StretchedControl = this;
            Collection StretchExclusions = null;
            // The Stretch covers this whole control with no exclusions; RecordProps captures the
            // designer sizes, and every later StretchProps call scales from them, so it must run
            // before any resize by code.
            m_oStretch = new GALRARIX.Stretch.Stretch(ref StretchedControl, ref StretchExclusions);
            m_oStretch.RecordProps();
            Control CoveredControl = this;
            // The cover is used in matched Cover and Uncover pairs in ApplyOptions and
            // StretchContents, so the many property changes show as one repaint.
            m_oCover = new RedrawCover(ref CoveredControl);

            //Create the main clock sources
            m_oMainClockSourceSelector.CreateSource(BasketballScoreboardStandard.MainClockSourceEnum.PeriodTime,
                new MainClockSourceOption(m_oScoreboard.PeriodTimeFormatted, m_oScoreboard.PeriodTimeController, "Game Clock", m_oScoreboard.PeriodTime, MainClockSourceOption.ConstantRunningStateEnum.None));
            // The timeout source gets no controller, unlike the game clock source.
            m_oMainClockSourceSelector.CreateSource(BasketballScoreboardStandard.MainClockSourceEnum.Timeout,
                new MainClockSourceOption(m_oScoreboard.TimeoutTimeFormatted, null, "Timeout", m_oScoreboard.TimeoutTime, MainClockSourceOption.ConstantRunningStateEnum.None));
            // The time-of-day source has neither a controller nor a time value.
            m_oMainClockSourceSelector.CreateSource(BasketballScoreboardStandard.MainClockSourceEnum.TimeOfDay,
                new MainClockSourceOption(m_oScoreboard.TimeOfDay, null, "Time of Day", null, MainClockSourceOption.ConstantRunningStateEnum.None));
            // This runs only after all three sources exist, so that the scoreboard's current
            // choice can be resolved among them.
            m_oMainClockSourceSelector.CurrentSourceSource = m_oScoreboard.MainClockSource;
            //

            //Attach score handlers
            m_oMainClockHandler.AddLEDTime(ref ledtMainClock);
            // Each number handler gets its formatted source and controller first, and then the LED
            // it drives.
            m_oLeftScoreHandler.Source = m_oScoreboard.Team1ScoreFormatted;
            m_oLeftScoreHandler.Controller = m_oScoreboard.Team1ScoreController;
            m_oLeftScoreHandler.AddLEDNumber(ref lednLeftScore);
            // The watcher is given a source here, but its change handler reads Team1Bonus.Data
            // directly rather than the value passed to it.
            m_oLeftBonusWatcher.Source = m_oScoreboard.Team1Bonus;
            m_oRightScoreHandler.Source = m_oScoreboard.Team2ScoreFormatted;
            m_oRightScoreHandler.Controller = m_oScoreboard.Team2ScoreController;
            m_oRightScoreHandler.AddLEDNumber(ref lednRightScore);
            m_oRightBonusWatcher.Source = m_oScoreboard.Team2Bonus;
            m_oPeriodHandler.Source = m_oScoreboard.PeriodFormatted;
            m_oPeriodHandler.Controller = m_oScoreboard.PeriodController;
            m_oPeriodHandler.AddLEDNumber(ref lednPeriod);
            // Possession changes from this source arrive through UpdateDisplay and recolour the
            // triangles.
            m_oGamePossessionHandler.Source = m_oScoreboard.GamePossession;
            // New created-by text replaces the label text wholesale.
            m_oCreatedByWatcher.Source = m_oScoreboard.CreatedBy;
            //

            //Attach video player control
            m_oVideoPlayerController = m_oScoreboard.VideoPlayerController;
            //

            //Set up file appliers
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oScoreboard.Options.PictureScoreboardLogo, picScoreboardLogo, FileOptionApplier.PictureBoxPropertyEnum.ImageLocation));
            // Team logos are applied by setting ImageLocation on the picture box.
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oScoreboard.Options.Team1.Logo, picTeamLogoLeft, FileOptionApplier.PictureBoxPropertyEnum.ImageLocation));
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oScoreboard.Options.Team2.Logo, picTeamLogoRight, FileOptionApplier.PictureBoxPropertyEnum.ImageLocation));
            // The top pictures use a wrapped callback so their shared visibility is rechecked
            // after each file is applied.
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oScoreboard.Options.PictureTopLeftPicture, CreateTopPictureFileApplierCallback(picPictureTopLeftPicture)));
            m_oFileOptionAppliers.Add(new FileOptionApplier(m_oScoreboard.Options.PictureTopRightPicture, CreateTopPictureFileApplierCallback(picPictureTopRightPicture)));
            //

            //Create the text auto-size helper
            m_oAutoSizeTeamNames = new TextAutoSize(false, lblTeamNameLeft, lblTeamNameRight);
            // The team names share one auto-size helper, and so do the two bonus labels; the
            // period label has its own.
            m_oAutoSizePeriod = new TextAutoSize(false, lblPeriod);
            m_oAutoSizeBonusIndicators = new TextAutoSize(false, lblLeftBonus, lblRightBonus);
            //

            //Apply initial settings from options
            ApplyOptions();
            // The border is sized after ApplyOptions, once the clock has its final bounds.
            UpdateMainClockBorder();
            //

            //Let arrow keys be previewed
            Type[] ExcludedTypes = { typeof(Form), typeof(Microsoft.VisualBasic.PowerPacks.Shape), typeof(TriangleShape) };
            // Every child except forms, shapes and triangles gets the arrow-key preview handler,
            // so arrow keys reach the focused LED.
            CommonFunctions.AddPreviewKeyDownHandlerToContainerAndChildren(UIHelper.ArrowKeys_PreviewKeyDown, this, ExcludedTypes, null);
            //
        }

        //Creates a callback for applying files to top picture picture boxes
        private FileOptionApplier.ApplyDelegate CreateTopPictureFileApplierCallback(PictureBox ThePictureBox) {
            // Builds the standard picture-box callback first, then wraps it in a lambda.
            FileOptionApplier.ApplyDelegate ApplyCallback = FileOptionApplier.CreateApplyCallbackForPictureBox(ThePictureBox, FileOptionApplier.PictureBoxPropertyEnum.ImageLocation);
            // After the file is applied, visibility is recomputed from both picture boxes, not
            // just this one.
            return (FileOptionApplier sender, string TheUseFilePath) => {
                ApplyCallback(sender, TheUseFilePath);
                UpdateTopContentVisible();
            };
        }

        //Updates whether the top pictures are visible
        private void UpdateTopContentVisible() {
            // Both pictures are shown if either has a location; for example, left set and right
            // empty shows both, while both null or empty hides both.
            bool Visible = !string.IsNullOrEmpty(picPictureTopLeftPicture.ImageLocation) || !string.IsNullOrEmpty(picPictureTopRightPicture.ImageLocation);
            picPictureTopLeftPicture.Visible = Visible;
            picPictureTopRightPicture.Visible = Visible;
        }

        //Sets a property on all contained controls of the specified type, skipping the excluded controls
        private void SetProperty(Type ControlType, string PropertyName, object Value, Collection ExcludedControls = null) {
            // Kept in a local because the helper takes its arguments by reference; the same
            // pattern appears in the other ref calls below.
            Control ThisControl = this;
            CommonFunctions.SetProperty(ref ThisControl, ref ControlType, ref PropertyName, ref Value, ref ExcludedControls);
        }

        //Sets the digit type of all contained LED controls
        private void SetDigitType(LEDTypeEnum DigitType) {
            Collection ExcludedControls = null;
            // No exclusions, so every LED control inside this container gets the digit type.
            CommonFunctions.SetDigitType(this, DigitType, ref ExcludedControls);
        }

        /// <summary>
        /// Reapplies every option value; Cover at the start and Uncover at the end must stay
        /// paired, and an exception in between would leave the control covered.
        /// </summary>
        protected override void ApplyOptions() {
            //Toggle the control to prevent multiple repaints.
            m_oCover.Cover();
            //

            //Pull reference to options for shorter code.
            Collection ColorsProcessed = new Collection();
            // Local alias for the options; it is cleared again before Uncover.
            ScoreboardOptions CurOptions = m_oScoreboard.Options;
            //

            //Apply captions
            lblTeamNameLeft.Text = CurOptions.Team1.Name.Value;
            lblTeamNameRight.Text = CurOptions.Team2.Name.Value;
            lblPeriod.Text = CurOptions.TextPeriod.Value;
            lblLeftBonus.Text = CurOptions.TextBonusIndicator.Value;
            lblRightBonus.Text = CurOptions.TextBonusIndicator.Value;
            //

            //Apply colors.
            //Color for things explicity set to 1 specific color.
            this.SetProperty(typeof(LEDNumber), "BackColor", CurOptions.ColorNumberBackground.Value);
            // Clock and number LEDs share one background colour.
            this.SetProperty(typeof(LEDTime), "BackColor", CurOptions.ColorNumberBackground.Value);

            // The indicator panels and their containers take the number background colour so the
            // indicator column reads as one block.
            pnlLeftIndicatorsPoss.BackColor = CurOptions.ColorNumberBackground.Value;
            pnlRightIndicatorsPoss.BackColor = CurOptions.ColorNumberBackground.Value;
            pnlLeftIndicatorsBonus.BackColor = CurOptions.ColorNumberBackground.Value;
            pnlRightIndicatorsBonus.BackColor = CurOptions.ColorNumberBackground.Value;
            tlpIndicatorsLeft.BackColor = CurOptions.ColorNumberBackground.Value;
            tlpIndicatorsRight.BackColor = CurOptions.ColorNumberBackground.Value;
            lblTeamNameLeft.ForeColor = CurOptions.ColorTeam1Name.Value;
            lblTeamNameRight.ForeColor = CurOptions.ColorTeam2Name.Value;

            //Color for things explicitly set to 1 specific color that have already been processed.
            ColorsProcessed.Clear();
            // These controls get their own colours elsewhere, so the blanket label colour below
            // must skip them; for example, the bonus labels are coloured by state.
            ColorsProcessed.Add(cdTopDisplayContent);
            ColorsProcessed.Add(lblTeamNameLeft);
            ColorsProcessed.Add(lblTeamNameRight);
            ColorsProcessed.Add(lblLeftBonus);
            ColorsProcessed.Add(lblRightBonus);
            // Every other label, such as the period and created-by labels, takes the
            // text-and-borders colour.
            this.SetProperty(typeof(Label), "ForeColor", CurOptions.ColorTextAndBorders.Value, ColorsProcessed);
            
            //Color for things explicitly set to 1 specific color.
            cdTopDisplayContent.ForeColor = CurOptions.ColorTextAndBorders.Value;
            // The clock border uses the same colour as the text.
            shpMainClockBorder.BorderColor = CurOptions.ColorTextAndBorders.Value;

            //Colors for the clock, scores and period
            ledtMainClock.ForeColor = CurOptions.ColorPeriodClock.Value;
            // The separators follow the clock colour, replacing the white set by the designer.
            ledtMainClock.SeparatorColor = CurOptions.ColorPeriodClock.Value;
            lednLeftScore.ForeColor = CurOptions.ColorScores.Value;
            lednRightScore.ForeColor = CurOptions.ColorScores.Value;
            lednPeriod.ForeColor = CurOptions.ColorPeriod.Value;

            //handle certain colors specially.
            UpdatePossessionIndicators();
            UpdateBonusIndicators();
            //
            //

            //Apply fonts.
            Font AdjustedFont = lblTeamNameLeft.Font;
            // AdjustFont takes the current font by reference, adjusts it with the option's font
            // value, and the result is assigned back; each label repeats this pattern.
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontTeam1.Value);
            lblTeamNameLeft.Font = AdjustedFont;
            AdjustedFont = lblTeamNameRight.Font;
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontTeam2.Value);
            lblTeamNameRight.Font = AdjustedFont;
            AdjustedFont = cdTopDisplayContent.MessageFont;
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontScoreboardTitle.Value);
            cdTopDisplayContent.MessageFont = AdjustedFont;
            AdjustedFont = lblPeriod.Font;
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontOtherFieldHeaders.Value);
            lblPeriod.Font = AdjustedFont;
            AdjustedFont = lblLeftBonus.Font;
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontBonusIndicators.Value);
            lblLeftBonus.Font = AdjustedFont;
            AdjustedFont = lblRightBonus.Font;
            UIHelper.AdjustFont(ref AdjustedFont, CurOptions.FontBonusIndicators.Value);
            lblRightBonus.Font = AdjustedFont;

            // Auto-sizing runs after the new fonts are set, so sizes are computed from them.
            RefreshTextAutoSizes();
            //

            //Apply visibilities
            pnlLeftIndicatorsPoss.Visible = CurOptions.UsePossession.Value;
            pnlRightIndicatorsPoss.Visible = CurOptions.UsePossession.Value;
            lblPeriod.Visible = CurOptions.UsePeriod.Value;
            pnlPeriod.Visible = CurOptions.UsePeriod.Value;
            pnlLeftIndicatorsBonus.Visible = CurOptions.UseBonus.Value;
            pnlRightIndicatorsBonus.Visible = CurOptions.UseBonus.Value;
            // A divider shows only when both indicators show; the containers below hide only when
            // neither does.
            pnlIndicatorsLeftDivider.Visible = CurOptions.UseBonus.Value && CurOptions.UsePossession.Value;
            pnlIndicatorsRightDivider.Visible = CurOptions.UseBonus.Value && CurOptions.UsePossession.Value;
            // With bonus on and possession off, for example, the container stays visible and only
            // the bonus panel shows.
            tlpIndicatorsLeft.Visible = CurOptions.UseBonus.Value || CurOptions.UsePossession.Value;
            tlpIndicatorsRight.Visible = CurOptions.UseBonus.Value || CurOptions.UsePossession.Value;
            // The spacer below the period label shows and hides with the label.
            pnlPeriodBelowLabel.Visible = CurOptions.UsePeriod.Value;
            //

            //Apply contents.
            cdTopDisplayContent.Options = CurOptions.TopDisplayContent;
            //
            
            //Apply the digit type
            this.SetDigitType(CurOptions.DigitType.Value);
            //Apply the number clear value
            m_oLeftScoreHandler.ClearKey = CurOptions.KeyClearValue.Value;
            // Clear-key settings go to every number handler; the clock handler is not given one.
            m_oRightScoreHandler.ClearKey = CurOptions.KeyClearValue.Value;
            m_oPeriodHandler.ClearKey = CurOptions.KeyClearValue.Value;

            //Apply the highlight settings
            ctlHighlight.BackColor = CurOptions.SelectedElementDisplayScreenColor.Value;
            // Colour and thickness are set before visibility is refreshed.
            ctlHighlight.Thickness = CurOptions.SelectedElementDisplayScreenThickness.Value;
            UpdateHighlightVisible();
            //

            UpdateActiveControl();

            // Uncover comes last so every change above is drawn in a single repaint.
            CurOptions = null;
            m_oCover.Uncover();
        }

        //Updates the active control to the first control in this control's child hierarchy that can be focused
        private void UpdateActiveControl() {
            // The visibility changes may hide the focused control; focus moves forward to the next
            // tab stop, wrapping around, without going into nested children.
            if (ActiveControl != null && !ActiveControl.CanFocus) {
                SelectNextControl(ActiveControl, true, true, false, true);
            }
        }

        //Updates the visibility of the highlight
        private void UpdateHighlightVisible() {
            // The highlight shows only while the option is enabled and the form is active;
            // SelectedElement(null, false) then refreshes its drawing.
            ctlHighlight.HideHighlight = ! (m_oScoreboard.Options.SelectedElementDisplayScreenEnabled.Value && IsFormActive);
            ctlHighlight.SelectedElement(null, false);
        }

        //Handles cleanup on this control's disposition
        private void DisplayScreen_Disposed(object sender, EventArgs e) {
            // Each handler and watcher created in the constructor is disposed here; the video
            // player controller is only dropped, since it was taken from the scoreboard.
            m_oMainClockSourceSelector.Dispose();
            m_oMainClockHandler.Dispose();
            m_oLeftScoreHandler.Dispose();
            m_oLeftBonusWatcher.Dispose();
            m_oRightScoreHandler.Dispose();
            m_oRightBonusWatcher.Dispose();
            m_oPeriodHandler.Dispose();
            m_oGamePossessionHandler.Dispose();
            m_oCreatedByWatcher.Dispose();
            m_oVideoPlayerController = null;

            m_oFileOptionAppliers.Dispose();

            // The scoreboard reference is cleared last, after the handlers that were bound to its
            // data.
            m_oScoreboard = null;
        }

        private void DisplayScreen_SizeChanged(object sender, EventArgs e) {
            // During a resize by code, stretching is left to DisplayScreen_CodeResizingChanged, so
            // it happens once instead of on every size step.
            if (CodeResizing) {
                //Do nothing
                return;
            }
            StretchContents();
        }

        private void DisplayScreen_CodeResizingChanged(ScoreboardScreenControlBase sender, bool IsCodeResizing) {
            // The size is noted when code resizing starts; when it ends, the contents stretch only
            // if the size differs, so 960x540 to 1280x720 stretches once, while an unchanged size
            // does nothing.
            if (IsCodeResizing) {
                //Remember size at time of code resizing
                m_CodeResizingSize = this.ClientSize;
            } else if (m_CodeResizingSize != this.ClientSize) {
                //Update stretch of contents
                StretchContents();
            }
        }

        //Stretches this container's contents to fit its current size
        private void StretchContents() {
            // The Stretch is null while InitializeComponent sets the designer size, because it is
            // created afterwards.
            if (m_oStretch != null) {
                //Change the background color to gray to make the scoreboard appear framed while it resizes its contents with a flickering repaint.
                m_oCover.Cover();
                // The gray frame shows while the flickering repaint runs and is reset to
                // transparent at the end.
                BackColor = Color.Gray;
                //

                //Suspend layouts of TLPs except the TLP at the top, which should not change as a result of su stretching because they contain only a ContentDisplay.
                tlpIndicatorsLeft.SuspendLayout();
                tlpIndicatorsRight.SuspendLayout();
                tlpPeriodIndicators.SuspendLayout();
                tlpPeriodScoreboardLogo.SuspendLayout();
                //

                //Do stretch
                Collection StretchExclusions = null;
                // Sizes are scaled from the baseline recorded in the constructor, with no
                // exclusions.
                m_oStretch.StretchProps(ref StretchExclusions);
                //

                //Resume layouts of suspended TLPs
                tlpIndicatorsLeft.ResumeLayout();
                tlpIndicatorsRight.ResumeLayout();
                tlpPeriodIndicators.ResumeLayout();
                tlpPeriodScoreboardLogo.ResumeLayout();
                //

                //Update things after stretching
                UpdateMainClockBorder();
                RefreshTextAutoSizes();
                ctlHighlight.SelectedElement(null, false);
                //

                //Restore the background color
                BackColor = Color.Transparent;
                m_oCover.Uncover();
                //
            }
        }

        //Refreshes all text auto-sizes.
        private void RefreshTextAutoSizes() {
            // Each helper is checked for null because a stretch can run before the constructor has
            // created them.
            if (m_oAutoSizeTeamNames != null) {
                m_oAutoSizeTeamNames.RefreshFont();
            }
            if (m_oAutoSizePeriod != null) {
                m_oAutoSizePeriod.RefreshFont();
            }
            if (m_oAutoSizeBonusIndicators != null) {
                m_oAutoSizeBonusIndicators.RefreshFont();
            }
        }

        //Handles when the possession status changes from user input
        private void m_oGamePossessionHandler_ValueChanged(PossessionHandler sender, Possession.PossessionEnum NewValue) {
            // The user's choice is sent to the scoreboard; the triangles are not recoloured here.
            m_oScoreboard.GamePossessionSet(NewValue);
        }

        //Handles when the possession status changes from elsewhere (like other controllers)
        private void m_oGamePossessionHandler_UpdateDisplay(PossessionHandler sender, Possession.PossessionEnum NewValue) {
            UpdatePossessionIndicators();
        }

        //Updates the possession indicators on the scorebaord based on the current status
        private void UpdatePossessionIndicators() {
            // A triangle uses the on colour only when possession equals its team; any other value
            // leaves both triangles off.
            UpdatePossessionIndicator(tsPossessionLeft, m_oGamePossessionHandler.Value, Possession.PossessionEnum.Team1);
            UpdatePossessionIndicator(tsPossessionRight, m_oGamePossessionHandler.Value, Possession.PossessionEnum.Team2);
        }

        //Updates the possession indicator for the specified parameters
        private void UpdatePossessionIndicator(TriangleShape TheIndicator, Possession.PossessionEnum NewValue, Possession.PossessionEnum IndicatorValue) {
            if (NewValue == IndicatorValue) {
                TheIndicator.BackColor = m_oScoreboard.Options.ColorPossessionOn.Value;
            } else {
                TheIndicator.BackColor = m_oScoreboard.Options.ColorPossessionOff.Value;
            }
        }

        //Handles clicks for toggling the possession indicator
        private void tsPossessionLeft_Click(object sender, EventArgs e) {
            // Clicking passes that side's team to the handler's ToggleValue; the result comes back
            // through ValueChanged.
            m_oGamePossessionHandler.ToggleValue(Possession.PossessionEnum.Team1);
        }
        private void tsPossessionRight_Click(object sender, EventArgs e) {
            m_oGamePossessionHandler.ToggleValue(Possession.PossessionEnum.Team2);
        }

        //Highlight a control and its children when it is entered and lost focus.
        private void HighlightElement_Enter(object sender, EventArgs e) {
            // The highlight follows whichever LED gains focus and is released when that LED loses
            // it.
            ctlHighlight.SelectedElement((Control)sender, false);
        }
        private void HighlightElement_Leave(object sender, EventArgs e) {
            ctlHighlight.ElementNotSelected((Control)sender);
        }
        //

        //Updates highlights when this container is deactivated.
        private void DisplayScreen_IsFormActiveChanged(ScoreboardScreenControlBase sender, bool IsFormActive) {
            // When the form's active state changes, the highlight visibility is recomputed.
            UpdateHighlightVisible();
        }

        //Updates the display with new created-by information
        private void m_oCreatedByWatcher_DataChanged(SourceGenericWatcher<string> sender, string NewData) {
            lblCreatedBy.Text = NewData;
        }

        //Update the main clock border size
        private void UpdateMainClockBorder() {
            // The current margin between border and clock is doubled and added to the clock size;
            // with the designer values, 373 + 2 × 9 = 391 wide and 141 + 2 × 8 = 157 high.
            shpMainClockBorder.Size = new Size(ledtMainClock.Width + 2 * (ledtMainClock.Left - shpMainClockBorder.Left),
                                               ledtMainClock.Height + 2 * (ledtMainClock.Top - shpMainClockBorder.Top));
        }

        //Updates all bonus indicators
        private void m_oLeftBonusWatcher_DataChanged(SourceGenericWatcher<bool> sender, bool NewData) {
            // The value passed in is ignored; the helper reads the scoreboard's current bonus
            // state again.
            UpdateLeftBonus();
        }
        private void m_oRightBonusWatcher_DataChanged(SourceGenericWatcher<bool> sender, bool NewData) {
            UpdateRightBonus();
        }
        /// <summary>
        /// Used by ApplyOptions so both labels pick up new on and off colours.
        /// </summary>
        private void UpdateBonusIndicators() {
            UpdateLeftBonus();
            UpdateRightBonus();
        }
        private void UpdateLeftBonus() {
            UpdateBonusIndicator(lblLeftBonus, m_oScoreboard.Team1Bonus.Data);
        }
        private void UpdateRightBonus() {
            UpdateBonusIndicator(lblRightBonus, m_oScoreboard.Team2Bonus.Data);
        }
        /// <summary>
        /// Bonus state is shown by text colour alone; the label text stays the same.
        /// </summary>
        private void UpdateBonusIndicator(Label BonusLabel, bool HaveBonus) {
            if (HaveBonus) {
                BonusLabel.ForeColor = m_oScoreboard.Options.ColorBonusOn.Value;
            } else {
                BonusLabel.ForeColor = m_oScoreboard.Options.ColorBonusOff.Value;
            }
        }

        //Toggles bonus states
        private void lblLeftBonus_Click(object sender, EventArgs e) {
            // Clicking a bonus label asks the scoreboard to toggle that team's bonus; the recolour
            // arrives later through the watcher.
            m_oScoreboard.Team1BonusToggle();
        }
        private void lblRightBonus_Click(object sender, EventArgs e) {
            m_oScoreboard.Team2BonusToggle();
        }

        //Update shapes size on scaling
        //Scalling ShapeContainers does not actually scale shapes contained within, so this method manually scales shapes
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
            // A local copy is used because ScaleShapes takes the container by reference; the
            // result is written back to the field.
            if (ShapeContainer1 != null) {
                Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer = ShapeContainer1;
                CommonFunctions.ScaleShapes(ref ShapeContainer, factor, BoundsSpecified.All);
                ShapeContainer1 = ShapeContainer;
            }
            // The base call scales the ordinary child controls.
            base.ScaleControl(factor, specified);
        }

        //Applies an option to the main clock
        private void ApplyMainClockSource(MainClockSourceOption SourceOption) {
            // Source and controller are switched together; the timeout and time-of-day options
            // supply a null controller.
            m_oMainClockHandler.Source = SourceOption.Source;
            m_oMainClockHandler.Controller = SourceOption.Controller;
        }
    }
}
