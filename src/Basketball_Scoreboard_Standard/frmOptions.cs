/*
 * Edits a working copy of the scoreboard's options through seven tabs of key, colour, team, media,
 * text, other and web remote settings. The caller sets Options, NonSavedOptions and Scoreboard,
 * then calls ShowAndExecute. Load fills every control from those objects while m_Loading is true,
 * and from then on each change handler writes its control's new value into Options. Key and colour
 * controls share one handler each, which maps the control to its options, and the three video
 * slots share VideoMediaChanging, which creates queues named by number when needed. OK and Cancel
 * only set DialogResult and close, leaving the closed callback to act; the web remote tab instead
 * changes the scoreboard and its server at once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GALRARIX.HttpRemote2;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Basketball_Scoreboard_Standard
{
	/// <summary>
	/// The form is shown without blocking. Every control field is reached through a virtual
	/// property whose setter moves the control's event subscriptions from the old control to the
	/// new one.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	internal class frmOptions : Form
	{
		/// <summary>
		/// Holds the components released with the form, among them PrintForm1, which is created
		/// with this container; Dispose releases it.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Each backing field below is read and written through the property named in its
		/// attribute. Assigning the property rather than the field is what attaches the event
		/// handlers, so code that replaces a control must go through the property.
		/// </summary>
		[AccessedThroughProperty("TabControl1")]
		private TabControl _TabControl1;

		[AccessedThroughProperty("TabPage1")]
		private TabPage _TabPage1;

		[AccessedThroughProperty("TabPage2")]
		private TabPage _TabPage2;

		[AccessedThroughProperty("TabPage3")]
		private TabPage _TabPage3;

		[AccessedThroughProperty("TabPage4")]
		private TabPage _TabPage4;

		[AccessedThroughProperty("TabPage5")]
		private TabPage _TabPage5;

		/// <summary>
		/// Key selectors get no handler in their property setters; the constructor subscribes every
		/// one that GetKeySelects returns to KeySelect_KeyChanging.
		/// </summary>
		[AccessedThroughProperty("ksStartStopClock")]
		private GALRARIX.Options.KeySelect _ksStartStopClock;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("ksBuzzer")]
		private GALRARIX.Options.KeySelect _ksBuzzer;

		[AccessedThroughProperty("ksGameClockSwitch")]
		private GALRARIX.Options.KeySelect _ksGameClockSwitch;

		[AccessedThroughProperty("ksResetClock")]
		private GALRARIX.Options.KeySelect _ksResetClock;

		[AccessedThroughProperty("ksVisitorScorePlus3")]
		private GALRARIX.Options.KeySelect _ksVisitorScorePlus3;

		[AccessedThroughProperty("ksVisitorScorePlus2")]
		private GALRARIX.Options.KeySelect _ksVisitorScorePlus2;

		[AccessedThroughProperty("ksVisitorScorePlus1")]
		private GALRARIX.Options.KeySelect _ksVisitorScorePlus1;

		[AccessedThroughProperty("ksHomeScorePlus3")]
		private GALRARIX.Options.KeySelect _ksHomeScorePlus3;

		[AccessedThroughProperty("ksHomeScorePlus2")]
		private GALRARIX.Options.KeySelect _ksHomeScorePlus2;

		[AccessedThroughProperty("ksNewGame")]
		private GALRARIX.Options.KeySelect _ksNewGame;

		[AccessedThroughProperty("ksPeriodPlus1")]
		private GALRARIX.Options.KeySelect _ksPeriodPlus1;

		[AccessedThroughProperty("ksHomeScorePlus1")]
		private GALRARIX.Options.KeySelect _ksHomeScorePlus1;

		[AccessedThroughProperty("btnResetKeys")]
		private Button _btnResetKeys;

		[AccessedThroughProperty("btnOk")]
		private Button _btnOk;

		[AccessedThroughProperty("btnCancel")]
		private Button _btnCancel;

		/// <summary>
		/// Colour selectors likewise get ColorSelect_ColorChanged from the constructor, not from
		/// their setters.
		/// </summary>
		[AccessedThroughProperty("csPeriodTime")]
		private GALRARIX.Options.ColorSelect _csPeriodTime;

		[AccessedThroughProperty("csPossLights")]
		private GALRARIX.Options.ColorSelect _csPossLights;

		[AccessedThroughProperty("csText")]
		private GALRARIX.Options.ColorSelect _csText;

		[AccessedThroughProperty("csBonusLights")]
		private GALRARIX.Options.ColorSelect _csBonusLights;

		[AccessedThroughProperty("csScores")]
		private GALRARIX.Options.ColorSelect _csScores;

		[AccessedThroughProperty("csPeriod")]
		private GALRARIX.Options.ColorSelect _csPeriod;

		[AccessedThroughProperty("csNumberBackground")]
		private GALRARIX.Options.ColorSelect _csNumberBackground;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		/// <summary>
		/// InitializeComponent gives it a Maximum of 5, and NumericUpDown's Minimum defaults to 0,
		/// so the thickness runs from 0 to 5.
		/// </summary>
		[AccessedThroughProperty("udSelectedThickness")]
		private NumericUpDown _udSelectedThickness;

		[AccessedThroughProperty("csSelectedElement")]
		private GALRARIX.Options.ColorSelect _csSelectedElement;

		[AccessedThroughProperty("csFormBackground")]
		private GALRARIX.Options.ColorSelect _csFormBackground;

		[AccessedThroughProperty("btnResetColors")]
		private Button _btnResetColors;

		[AccessedThroughProperty("tsTeamNameVisitor")]
		private GALRARIX.Options.TextSelect _tsTeamNameVisitor;

		[AccessedThroughProperty("tsTeamNameHome")]
		private GALRARIX.Options.TextSelect _tsTeamNameHome;

		[AccessedThroughProperty("tsTitle")]
		private GALRARIX.Options.TextSelect _tsTitle;

		[AccessedThroughProperty("tsPeriodHalf")]
		private GALRARIX.Options.TextSelect _tsPeriodHalf;

		[AccessedThroughProperty("psTeamLogoVisitor")]
		private GALRARIX.Options.PictureSelect _psTeamLogoVisitor;

		[AccessedThroughProperty("psTeamLogoHome")]
		private GALRARIX.Options.PictureSelect _psTeamLogoHome;

		[AccessedThroughProperty("ssEndOfPeriod")]
		private GALRARIX.Options.SoundSelect _ssEndOfPeriod;

		[AccessedThroughProperty("ssBuzzer")]
		private GALRARIX.Options.SoundSelect _ssBuzzer;

		[AccessedThroughProperty("chkShowControlScreen")]
		private CheckBox _chkShowControlScreen;

		[AccessedThroughProperty("dsDigitType")]
		private GALRARIX.Options.DigitTypeSelect _dsDigitType;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("tsPeriodLength")]
		private GALRARIX.Options.TimeSelect _tsPeriodLength;

		[AccessedThroughProperty("ksNoPoss")]
		private GALRARIX.Options.KeySelect _ksNoPoss;

		[AccessedThroughProperty("TabPage6")]
		private TabPage _TabPage6;

		/// <summary>
		/// Edits the web remote server settings, which live in the scoreboard's interactive options
		/// and not in Options.
		/// </summary>
		[AccessedThroughProperty("roRemote")]
		private RemoteOptions _roRemote;

		[AccessedThroughProperty("chkSaveWindowState")]
		private CheckBox _chkSaveWindowState;

		[AccessedThroughProperty("btnPrintForm")]
		private Button _btnPrintForm;

		/// <summary>
		/// Prints the form itself for the Print Keys button; btnPrintForm_Click replaces its
		/// printer settings before each print.
		/// </summary>
		[AccessedThroughProperty("PrintForm1")]
		private Microsoft.VisualBasic.PowerPacks.Printing.PrintForm _PrintForm1;

		[AccessedThroughProperty("PrintDialog1")]
		private PrintDialog _PrintDialog1;

		[AccessedThroughProperty("cdsPeriodDirection")]
		private GALRARIX.Options.ClockDirectionSelect _cdsPeriodDirection;

		[AccessedThroughProperty("tsTimeOutLength")]
		private GALRARIX.Options.TimeSelect _tsTimeOutLength;

		[AccessedThroughProperty("ssEndOfTimeout")]
		private GALRARIX.Options.SoundSelect _ssEndOfTimeout;

		[AccessedThroughProperty("ksTimeOut")]
		private GALRARIX.Options.KeySelect _ksTimeOut;

		[AccessedThroughProperty("TabPage7")]
		private TabPage _TabPage7;

		[AccessedThroughProperty("tsPossession")]
		private GALRARIX.Options.TextSelect _tsPossession;

		[AccessedThroughProperty("tsBonus")]
		private GALRARIX.Options.TextSelect _tsBonus;

		[AccessedThroughProperty("btnResetAllText")]
		private Button _btnResetAllText;

		[AccessedThroughProperty("ksTimeOut2")]
		private GALRARIX.Options.KeySelect _ksTimeOut2;

		[AccessedThroughProperty("tsTimeOut2Length")]
		private GALRARIX.Options.TimeSelect _tsTimeOut2Length;

		[AccessedThroughProperty("ksVideo3")]
		private GALRARIX.Options.KeySelect _ksVideo3;

		[AccessedThroughProperty("ksVideo2")]
		private GALRARIX.Options.KeySelect _ksVideo2;

		[AccessedThroughProperty("ksShowScoreboard")]
		private GALRARIX.Options.KeySelect _ksShowScoreboard;

		[AccessedThroughProperty("ksVideo1")]
		private GALRARIX.Options.KeySelect _ksVideo1;

		[AccessedThroughProperty("Label11")]
		private Label _Label11;

		[AccessedThroughProperty("Label10")]
		private Label _Label10;

		/// <summary>
		/// Each video slot edits only the first video of the queue with the matching number.
		/// </summary>
		[AccessedThroughProperty("msVideo3")]
		private GALRARIX.Options.MediaSelect _msVideo3;

		[AccessedThroughProperty("msVideo2")]
		private GALRARIX.Options.MediaSelect _msVideo2;

		[AccessedThroughProperty("msVideo1")]
		private GALRARIX.Options.MediaSelect _msVideo1;

		/// <summary>
		/// The tabs, in the order they are shown.
		/// </summary>
		public enum OptionsTabEnum
		{
			None,
			Keys,
			Colors,
			Teams,
			/// <summary>
			/// Text maps to TabPage7 and Other to TabPage5, so the page numbers do not follow this
			/// order; SwitchToTab holds the mapping.
			/// </summary>
			Media,
			Text,
			Other,
			WebRemote
		}

		private Action m_oApplyCallback;

		/// <summary>
		/// Invoked from frmOptions_FormClosed. It stays null when the form is shown without
		/// ShowAndExecute, and then closing does nothing more.
		/// </summary>
		private Action m_oClosedCallback;

		/// <summary>
		/// Stays true from construction until the last line of frmOptions_Load, and while a reset
		/// puts the options back into the controls. While true, the change handlers write nothing
		/// back into Options and VideoMediaChanging skips the licence check, so saved videos can
		/// be loaded into the controls.
		/// </summary>
		private bool m_Loading;

		/// <summary>
		/// This is the working copy that every change handler writes to: the caller's copy of the
		/// scoreboard's options. The caller applies it only when the dialog closes with OK, so
		/// Cancel discards every edit made through it.
		/// </summary>
		public ScoreboardOptions Options { get; set; }

		/// <summary>
		/// Carried for the caller, which reads it back when it applies the options.
		/// </summary>
		public NonSavedOptions NonSavedOptions { get; set; }

		/// <summary>
		/// Load and the licence and remote handlers dereference this, so it must be set before the
		/// form is shown.
		/// </summary>
		public BasketballScoreboardStandard Scoreboard { get; set; }

		public GALRARIX.ScoreBanner.ScoreBannerConfig ScoreBannerConfig { get; set; }

		/// <summary>
		/// Plain setters like this one only store the control. The Synchronized attribute locks the
		/// form instance while the setter runs.
		/// </summary>
		internal virtual TabControl TabControl1
		{
			get
			{
				return _TabControl1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabControl1 = value;
			}
		}

		/// <summary>
		/// The setter detaches the Click handler from the old page before it attaches it to the new
		/// one, so reassigning the property never leaves a handler on a replaced page and never
		/// attaches it twice.
		/// </summary>
		internal virtual TabPage TabPage1
		{
			get
			{
				return _TabPage1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = TabPage1_Click;
				if (_TabPage1 != null)
				{
					_TabPage1.Click -= value2;
				}
				_TabPage1 = value;
				if (_TabPage1 != null)
				{
					_TabPage1.Click += value2;
				}
			}
		}

		internal virtual TabPage TabPage2
		{
			get
			{
				return _TabPage2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabPage2 = value;
			}
		}

		internal virtual TabPage TabPage3
		{
			get
			{
				return _TabPage3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabPage3 = value;
			}
		}

		internal virtual TabPage TabPage4
		{
			get
			{
				return _TabPage4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabPage4 = value;
			}
		}

		internal virtual TabPage TabPage5
		{
			get
			{
				return _TabPage5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabPage5 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksStartStopClock
		{
			get
			{
				return _ksStartStopClock;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksStartStopClock = value;
			}
		}

		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksBuzzer
		{
			get
			{
				return _ksBuzzer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksBuzzer = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksGameClockSwitch
		{
			get
			{
				return _ksGameClockSwitch;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksGameClockSwitch = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksResetClock
		{
			get
			{
				return _ksResetClock;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksResetClock = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksVisitorScorePlus3
		{
			get
			{
				return _ksVisitorScorePlus3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksVisitorScorePlus3 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksVisitorScorePlus2
		{
			get
			{
				return _ksVisitorScorePlus2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksVisitorScorePlus2 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksVisitorScorePlus1
		{
			get
			{
				return _ksVisitorScorePlus1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksVisitorScorePlus1 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksHomeScorePlus3
		{
			get
			{
				return _ksHomeScorePlus3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksHomeScorePlus3 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksHomeScorePlus2
		{
			get
			{
				return _ksHomeScorePlus2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksHomeScorePlus2 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksNewGame
		{
			get
			{
				return _ksNewGame;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksNewGame = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksPeriodPlus1
		{
			get
			{
				return _ksPeriodPlus1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksPeriodPlus1 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksHomeScorePlus1
		{
			get
			{
				return _ksHomeScorePlus1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksHomeScorePlus1 = value;
			}
		}

		internal virtual Button btnResetKeys
		{
			get
			{
				return _btnResetKeys;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnResetKeys_Click;
				if (_btnResetKeys != null)
				{
					_btnResetKeys.Click -= value2;
				}
				_btnResetKeys = value;
				if (_btnResetKeys != null)
				{
					_btnResetKeys.Click += value2;
				}
			}
		}

		/// <summary>
		/// In this form only btnOk_Click sets DialogResult.OK, and the closed callback reads that
		/// result.
		/// </summary>
		internal virtual Button btnOk
		{
			get
			{
				return _btnOk;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnOk_Click;
				if (_btnOk != null)
				{
					_btnOk.Click -= value2;
				}
				_btnOk = value;
				if (_btnOk != null)
				{
					_btnOk.Click += value2;
				}
			}
		}

		internal virtual Button btnCancel
		{
			get
			{
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnCancel_Click;
				if (_btnCancel != null)
				{
					_btnCancel.Click -= value2;
				}
				_btnCancel = value;
				if (_btnCancel != null)
				{
					_btnCancel.Click += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csPeriodTime
		{
			get
			{
				return _csPeriodTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csPeriodTime = value;
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csPossLights
		{
			get
			{
				return _csPossLights;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csPossLights = value;
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csText
		{
			get
			{
				return _csText;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csText = value;
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csBonusLights
		{
			get
			{
				return _csBonusLights;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csBonusLights = value;
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csScores
		{
			get
			{
				return _csScores;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csScores = value;
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csPeriod
		{
			get
			{
				return _csPeriod;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csPeriod = value;
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csNumberBackground
		{
			get
			{
				return _csNumberBackground;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csNumberBackground = value;
			}
		}

		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		/// <summary>
		/// ValueChanged is the only event this form takes from the up-down;
		/// udSelectedThickness_ValueChanged turns the value into the enabled flag and the
		/// thickness.
		/// </summary>
		internal virtual NumericUpDown udSelectedThickness
		{
			get
			{
				return _udSelectedThickness;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = udSelectedThickness_ValueChanged;
				if (_udSelectedThickness != null)
				{
					_udSelectedThickness.ValueChanged -= value2;
				}
				_udSelectedThickness = value;
				if (_udSelectedThickness != null)
				{
					_udSelectedThickness.ValueChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csSelectedElement
		{
			get
			{
				return _csSelectedElement;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csSelectedElement = value;
			}
		}

		internal virtual GALRARIX.Options.ColorSelect csFormBackground
		{
			get
			{
				return _csFormBackground;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_csFormBackground = value;
			}
		}

		internal virtual Button btnResetColors
		{
			get
			{
				return _btnResetColors;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnResetColors_Click;
				if (_btnResetColors != null)
				{
					_btnResetColors.Click -= value2;
				}
				_btnResetColors = value;
				if (_btnResetColors != null)
				{
					_btnResetColors.Click += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.TextSelect tsTeamNameVisitor
		{
			get
			{
				return _tsTeamNameVisitor;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TextSelect.TextChangedEventHandler value2 = tsTeamNameVisitor_TextChanged;
				if (_tsTeamNameVisitor != null)
				{
					_tsTeamNameVisitor.TextChanged -= value2;
				}
				_tsTeamNameVisitor = value;
				if (_tsTeamNameVisitor != null)
				{
					_tsTeamNameVisitor.TextChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.TextSelect tsTeamNameHome
		{
			get
			{
				return _tsTeamNameHome;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TextSelect.TextChangedEventHandler value2 = tsTeamNameHome_TextChanged;
				if (_tsTeamNameHome != null)
				{
					_tsTeamNameHome.TextChanged -= value2;
				}
				_tsTeamNameHome = value;
				if (_tsTeamNameHome != null)
				{
					_tsTeamNameHome.TextChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.TextSelect tsTitle
		{
			get
			{
				return _tsTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TextSelect.TextChangedEventHandler value2 = tsTitle_TextChanged;
				EventHandler value3 = TextSelect4_Load;
				if (_tsTitle != null)
				{
					_tsTitle.TextChanged -= value2;
					_tsTitle.Load -= value3;
				}
				_tsTitle = value;
				if (_tsTitle != null)
				{
					_tsTitle.TextChanged += value2;
					_tsTitle.Load += value3;
				}
			}
		}

		internal virtual GALRARIX.Options.TextSelect tsPeriodHalf
		{
			get
			{
				return _tsPeriodHalf;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TextSelect.TextChangedEventHandler value2 = tsPeriodHalf_TextChanged;
				if (_tsPeriodHalf != null)
				{
					_tsPeriodHalf.TextChanged -= value2;
				}
				_tsPeriodHalf = value;
				if (_tsPeriodHalf != null)
				{
					_tsPeriodHalf.TextChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.PictureSelect psTeamLogoVisitor
		{
			get
			{
				return _psTeamLogoVisitor;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.PictureSelect.PictureChangedEventHandler value2 = psTeamLogoVisitor_PictureChanged;
				if (_psTeamLogoVisitor != null)
				{
					_psTeamLogoVisitor.PictureChanged -= value2;
				}
				_psTeamLogoVisitor = value;
				if (_psTeamLogoVisitor != null)
				{
					_psTeamLogoVisitor.PictureChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.PictureSelect psTeamLogoHome
		{
			get
			{
				return _psTeamLogoHome;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.PictureSelect.PictureChangedEventHandler value2 = psTeamLogoHome_PictureChanged;
				if (_psTeamLogoHome != null)
				{
					_psTeamLogoHome.PictureChanged -= value2;
				}
				_psTeamLogoHome = value;
				if (_psTeamLogoHome != null)
				{
					_psTeamLogoHome.PictureChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.SoundSelect ssEndOfPeriod
		{
			get
			{
				return _ssEndOfPeriod;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Both events are needed. The DefaultClicked handler only sets Sound, and the
				// default reaches Options only through the SoundChanged handler wired here too.
				GALRARIX.Options.SoundSelect.DefaultClickedEventHandler value2 = ssEndOfPeriod_DefaultClicked;
				GALRARIX.Options.SoundSelect.SoundChangedEventHandler value3 = ssEndOfPeriod_SoundChanged;
				if (_ssEndOfPeriod != null)
				{
					_ssEndOfPeriod.DefaultClicked -= value2;
					_ssEndOfPeriod.SoundChanged -= value3;
				}
				_ssEndOfPeriod = value;
				if (_ssEndOfPeriod != null)
				{
					_ssEndOfPeriod.DefaultClicked += value2;
					_ssEndOfPeriod.SoundChanged += value3;
				}
			}
		}

		internal virtual GALRARIX.Options.SoundSelect ssBuzzer
		{
			get
			{
				return _ssBuzzer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.SoundSelect.DefaultClickedEventHandler value2 = ssBuzzer_DefaultClicked;
				GALRARIX.Options.SoundSelect.SoundChangedEventHandler value3 = ssBuzzer_SoundChanged;
				if (_ssBuzzer != null)
				{
					_ssBuzzer.DefaultClicked -= value2;
					_ssBuzzer.SoundChanged -= value3;
				}
				_ssBuzzer = value;
				if (_ssBuzzer != null)
				{
					_ssBuzzer.DefaultClicked += value2;
					_ssBuzzer.SoundChanged += value3;
				}
			}
		}

		internal virtual CheckBox chkShowControlScreen
		{
			get
			{
				return _chkShowControlScreen;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Three events are wired: Click carries the licence check, CheckStateChanged
				// stores the state in NonSavedOptions, and Validating has an empty handler.
				EventHandler value2 = chkShowControlScreen_Click;
				CancelEventHandler value3 = chkShowControlScreen_Validating;
				EventHandler value4 = chkShowControlScreen_CheckStateChanged;
				if (_chkShowControlScreen != null)
				{
					_chkShowControlScreen.Click -= value2;
					_chkShowControlScreen.Validating -= value3;
					_chkShowControlScreen.CheckStateChanged -= value4;
				}
				_chkShowControlScreen = value;
				if (_chkShowControlScreen != null)
				{
					_chkShowControlScreen.Click += value2;
					_chkShowControlScreen.Validating += value3;
					_chkShowControlScreen.CheckStateChanged += value4;
				}
			}
		}

		internal virtual GALRARIX.Options.DigitTypeSelect dsDigitType
		{
			get
			{
				return _dsDigitType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.DigitTypeSelect.DigitTypeChangedEventHandler value2 = dsDigitType_DigitTypeChanged;
				if (_dsDigitType != null)
				{
					_dsDigitType.DigitTypeChanged -= value2;
				}
				_dsDigitType = value;
				if (_dsDigitType != null)
				{
					_dsDigitType.DigitTypeChanged += value2;
				}
			}
		}

		internal virtual Label Label4
		{
			get
			{
				return _Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}

		internal virtual Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}

		internal virtual GALRARIX.Options.TimeSelect tsPeriodLength
		{
			get
			{
				return _tsPeriodLength;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TimeSelect.TimeChangedEventHandler value2 = tsPeriodLength_TimeChanged;
				if (_tsPeriodLength != null)
				{
					_tsPeriodLength.TimeChanged -= value2;
				}
				_tsPeriodLength = value;
				if (_tsPeriodLength != null)
				{
					_tsPeriodLength.TimeChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksNoPoss
		{
			get
			{
				return _ksNoPoss;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksNoPoss = value;
			}
		}

		internal virtual TabPage TabPage6
		{
			get
			{
				return _TabPage6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabPage6 = value;
			}
		}

		internal virtual RemoteOptions roRemote
		{
			get
			{
				return _roRemote;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Both handlers act on the scoreboard's interactive options and the running server
				// at once, outside the OK and Cancel handling of Options.
				RemoteOptions.RunningChangedEventHandler value2 = roRemote_RunningChanged;
				RemoteOptions.ConfigChangedEventHandler value3 = roRemote_ConfigChanged;
				if (_roRemote != null)
				{
					_roRemote.RunningChanged -= value2;
					_roRemote.ConfigChanged -= value3;
				}
				_roRemote = value;
				if (_roRemote != null)
				{
					_roRemote.RunningChanged += value2;
					_roRemote.ConfigChanged += value3;
				}
			}
		}

		internal virtual CheckBox chkSaveWindowState
		{
			get
			{
				return _chkSaveWindowState;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = chkSaveWindowState_Click;
				if (_chkSaveWindowState != null)
				{
					_chkSaveWindowState.Click -= value2;
				}
				_chkSaveWindowState = value;
				if (_chkSaveWindowState != null)
				{
					_chkSaveWindowState.Click += value2;
				}
			}
		}

		internal virtual Button btnPrintForm
		{
			get
			{
				return _btnPrintForm;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnPrintForm_Click;
				if (_btnPrintForm != null)
				{
					_btnPrintForm.Click -= value2;
				}
				_btnPrintForm = value;
				if (_btnPrintForm != null)
				{
					_btnPrintForm.Click += value2;
				}
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.Printing.PrintForm PrintForm1
		{
			get
			{
				return _PrintForm1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PrintForm1 = value;
			}
		}

		internal virtual PrintDialog PrintDialog1
		{
			get
			{
				return _PrintDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PrintDialog1 = value;
			}
		}

		internal virtual GALRARIX.Options.ClockDirectionSelect cdsPeriodDirection
		{
			get
			{
				return _cdsPeriodDirection;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.ClockDirectionSelect.ClockDirectionChangedEventHandler value2 = cdsPeriodDirection_ClockDirectionChanged;
				if (_cdsPeriodDirection != null)
				{
					_cdsPeriodDirection.ClockDirectionChanged -= value2;
				}
				_cdsPeriodDirection = value;
				if (_cdsPeriodDirection != null)
				{
					_cdsPeriodDirection.ClockDirectionChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.TimeSelect tsTimeOutLength
		{
			get
			{
				return _tsTimeOutLength;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TimeSelect.TimeChangedEventHandler value2 = tsTimeOutLength_TimeChanged;
				if (_tsTimeOutLength != null)
				{
					_tsTimeOutLength.TimeChanged -= value2;
				}
				_tsTimeOutLength = value;
				if (_tsTimeOutLength != null)
				{
					_tsTimeOutLength.TimeChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.SoundSelect ssEndOfTimeout
		{
			get
			{
				return _ssEndOfTimeout;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.SoundSelect.SoundChangedEventHandler value2 = ssEndOfTimeout_SoundChanged;
				GALRARIX.Options.SoundSelect.DefaultClickedEventHandler value3 = ssEndOfTimeout_DefaultClicked;
				if (_ssEndOfTimeout != null)
				{
					_ssEndOfTimeout.SoundChanged -= value2;
					_ssEndOfTimeout.DefaultClicked -= value3;
				}
				_ssEndOfTimeout = value;
				if (_ssEndOfTimeout != null)
				{
					_ssEndOfTimeout.SoundChanged += value2;
					_ssEndOfTimeout.DefaultClicked += value3;
				}
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksTimeOut
		{
			get
			{
				return _ksTimeOut;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksTimeOut = value;
			}
		}

		internal virtual TabPage TabPage7
		{
			get
			{
				return _TabPage7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabPage7 = value;
			}
		}

		internal virtual GALRARIX.Options.TextSelect tsPossession
		{
			get
			{
				return _tsPossession;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TextSelect.TextChangedEventHandler value2 = tsPossession_TextChanged;
				if (_tsPossession != null)
				{
					_tsPossession.TextChanged -= value2;
				}
				_tsPossession = value;
				if (_tsPossession != null)
				{
					_tsPossession.TextChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.TextSelect tsBonus
		{
			get
			{
				return _tsBonus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TextSelect.TextChangedEventHandler value2 = tsBonus_TextChanged;
				if (_tsBonus != null)
				{
					_tsBonus.TextChanged -= value2;
				}
				_tsBonus = value;
				if (_tsBonus != null)
				{
					_tsBonus.TextChanged += value2;
				}
			}
		}

		internal virtual Button btnResetAllText
		{
			get
			{
				return _btnResetAllText;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = btnResetAllText_Click;
				if (_btnResetAllText != null)
				{
					_btnResetAllText.Click -= value2;
				}
				_btnResetAllText = value;
				if (_btnResetAllText != null)
				{
					_btnResetAllText.Click += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksTimeOut2
		{
			get
			{
				return _ksTimeOut2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksTimeOut2 = value;
			}
		}

		internal virtual GALRARIX.Options.TimeSelect tsTimeOut2Length
		{
			get
			{
				return _tsTimeOut2Length;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.TimeSelect.TimeChangedEventHandler value2 = tsTimeOut2Length_TimeChanged;
				if (_tsTimeOut2Length != null)
				{
					_tsTimeOut2Length.TimeChanged -= value2;
				}
				_tsTimeOut2Length = value;
				if (_tsTimeOut2Length != null)
				{
					_tsTimeOut2Length.TimeChanged += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksVideo3
		{
			get
			{
				return _ksVideo3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksVideo3 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksVideo2
		{
			get
			{
				return _ksVideo2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksVideo2 = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksShowScoreboard
		{
			get
			{
				return _ksShowScoreboard;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksShowScoreboard = value;
			}
		}

		internal virtual GALRARIX.Options.KeySelect ksVideo1
		{
			get
			{
				return _ksVideo1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksVideo1 = value;
			}
		}

		internal virtual Label Label11
		{
			get
			{
				return _Label11;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label11 = value;
			}
		}

		internal virtual Label Label10
		{
			get
			{
				return _Label10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label10 = value;
			}
		}

		internal virtual GALRARIX.Options.MediaSelect msVideo3
		{
			get
			{
				return _msVideo3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// MediaChanging comes with a Cancel flag that VideoMediaChanging sets to keep the
				// slot's old file, and it compares the control's Media with NewMedia to tell an
				// empty slot from a filled one.
				GALRARIX.Options.MediaSelect.MediaChangingEventHandler value2 = msVideo3_MediaChanging;
				if (_msVideo3 != null)
				{
					_msVideo3.MediaChanging -= value2;
				}
				_msVideo3 = value;
				if (_msVideo3 != null)
				{
					_msVideo3.MediaChanging += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.MediaSelect msVideo2
		{
			get
			{
				return _msVideo2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.MediaSelect.MediaChangingEventHandler value2 = msVideo2_MediaChanging;
				if (_msVideo2 != null)
				{
					_msVideo2.MediaChanging -= value2;
				}
				_msVideo2 = value;
				if (_msVideo2 != null)
				{
					_msVideo2.MediaChanging += value2;
				}
			}
		}

		internal virtual GALRARIX.Options.MediaSelect msVideo1
		{
			get
			{
				return _msVideo1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.Options.MediaSelect.MediaChangingEventHandler value2 = msVideo1_MediaChanging;
				if (_msVideo1 != null)
				{
					_msVideo1.MediaChanging -= value2;
				}
				_msVideo1 = value;
				if (_msVideo1 != null)
				{
					_msVideo1.MediaChanging += value2;
				}
			}
		}

		/// <summary>
		/// Options, NonSavedOptions and Scoreboard are set by the caller after construction. Load
		/// reads all three, so they must be set before the form is shown.
		/// </summary>
		public frmOptions()
		{
			// FormClosed hands control back to the caller's callback, and Load fills the controls
			// once the form is first shown.
			base.FormClosed += frmOptions_FormClosed;
			base.Load += frmOptions_Load;
			// Set before InitializeComponent, so no event raised while the controls are built
			// writes into Options, which the caller sets only after construction.
			m_Loading = true;
			InitializeComponent();
			// The key and colour controls share one handler each, which finds the option the
			// control edits.
			foreach (GALRARIX.Options.KeySelect ThisKeySelect in GetKeySelects())
			{
				// All nineteen key selectors share this handler, which gets the sender by ref
				// together with a Cancel flag.
				ThisKeySelect.KeyChanging += KeySelect_KeyChanging;
			}
			foreach (GALRARIX.Options.ColorSelect ThisColorSelect in GetColorSelects())
			{
				ThisColorSelect.ColorChanged += ColorSelect_ColorChanged;
			}
		}

		/// <summary>
		/// base.Dispose runs in finally, so the form is released even if disposing the components
		/// throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// The designer values are placeholders: Keys.None, Color.Empty, a zero time, and null
		/// text, sounds and media. frmOptions_Load overwrites them all from Options. The time
		/// selectors allow at most 0 hours, 99 minutes and 59 seconds, so the longest length that
		/// can be entered is 99:59.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.ksVideo3 = new GALRARIX.Options.KeySelect();
			this.ksVideo2 = new GALRARIX.Options.KeySelect();
			this.ksShowScoreboard = new GALRARIX.Options.KeySelect();
			this.ksVideo1 = new GALRARIX.Options.KeySelect();
			this.ksTimeOut2 = new GALRARIX.Options.KeySelect();
			this.ksTimeOut = new GALRARIX.Options.KeySelect();
			this.btnPrintForm = new System.Windows.Forms.Button();
			this.ksNoPoss = new GALRARIX.Options.KeySelect();
			this.ksVisitorScorePlus3 = new GALRARIX.Options.KeySelect();
			this.ksVisitorScorePlus2 = new GALRARIX.Options.KeySelect();
			this.ksVisitorScorePlus1 = new GALRARIX.Options.KeySelect();
			this.ksHomeScorePlus3 = new GALRARIX.Options.KeySelect();
			this.ksHomeScorePlus2 = new GALRARIX.Options.KeySelect();
			this.ksNewGame = new GALRARIX.Options.KeySelect();
			this.ksPeriodPlus1 = new GALRARIX.Options.KeySelect();
			this.ksHomeScorePlus1 = new GALRARIX.Options.KeySelect();
			this.btnResetKeys = new System.Windows.Forms.Button();
			this.ksBuzzer = new GALRARIX.Options.KeySelect();
			this.ksGameClockSwitch = new GALRARIX.Options.KeySelect();
			this.ksResetClock = new GALRARIX.Options.KeySelect();
			this.Label1 = new System.Windows.Forms.Label();
			this.ksStartStopClock = new GALRARIX.Options.KeySelect();
			this.TabPage2 = new System.Windows.Forms.TabPage();
			this.btnResetColors = new System.Windows.Forms.Button();
			this.csPeriodTime = new GALRARIX.Options.ColorSelect();
			this.csPossLights = new GALRARIX.Options.ColorSelect();
			this.csText = new GALRARIX.Options.ColorSelect();
			this.csBonusLights = new GALRARIX.Options.ColorSelect();
			this.csScores = new GALRARIX.Options.ColorSelect();
			this.csPeriod = new GALRARIX.Options.ColorSelect();
			this.csNumberBackground = new GALRARIX.Options.ColorSelect();
			this.Label2 = new System.Windows.Forms.Label();
			this.udSelectedThickness = new System.Windows.Forms.NumericUpDown();
			this.csSelectedElement = new GALRARIX.Options.ColorSelect();
			this.csFormBackground = new GALRARIX.Options.ColorSelect();
			this.TabPage3 = new System.Windows.Forms.TabPage();
			this.psTeamLogoVisitor = new GALRARIX.Options.PictureSelect();
			this.psTeamLogoHome = new GALRARIX.Options.PictureSelect();
			this.tsTeamNameVisitor = new GALRARIX.Options.TextSelect();
			this.tsTeamNameHome = new GALRARIX.Options.TextSelect();
			this.TabPage4 = new System.Windows.Forms.TabPage();
			this.Label11 = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.msVideo3 = new GALRARIX.Options.MediaSelect();
			this.msVideo2 = new GALRARIX.Options.MediaSelect();
			this.msVideo1 = new GALRARIX.Options.MediaSelect();
			this.ssEndOfTimeout = new GALRARIX.Options.SoundSelect();
			this.ssEndOfPeriod = new GALRARIX.Options.SoundSelect();
			this.ssBuzzer = new GALRARIX.Options.SoundSelect();
			this.TabPage7 = new System.Windows.Forms.TabPage();
			this.btnResetAllText = new System.Windows.Forms.Button();
			this.tsPossession = new GALRARIX.Options.TextSelect();
			this.tsBonus = new GALRARIX.Options.TextSelect();
			this.tsPeriodHalf = new GALRARIX.Options.TextSelect();
			this.TabPage5 = new System.Windows.Forms.TabPage();
			this.tsTimeOut2Length = new GALRARIX.Options.TimeSelect();
			this.tsTimeOutLength = new GALRARIX.Options.TimeSelect();
			this.cdsPeriodDirection = new GALRARIX.Options.ClockDirectionSelect();
			this.chkSaveWindowState = new System.Windows.Forms.CheckBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.tsPeriodLength = new GALRARIX.Options.TimeSelect();
			this.chkShowControlScreen = new System.Windows.Forms.CheckBox();
			this.dsDigitType = new GALRARIX.Options.DigitTypeSelect();
			this.tsTitle = new GALRARIX.Options.TextSelect();
			this.TabPage6 = new System.Windows.Forms.TabPage();
			this.roRemote = new GALRARIX.HttpRemote2.RemoteOptions();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.PrintForm1 = new Microsoft.VisualBasic.PowerPacks.Printing.PrintForm(this.components);
			this.PrintDialog1 = new System.Windows.Forms.PrintDialog();
			this.TabControl1.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.TabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udSelectedThickness)).BeginInit();
			this.TabPage3.SuspendLayout();
			this.TabPage4.SuspendLayout();
			this.TabPage7.SuspendLayout();
			this.TabPage5.SuspendLayout();
			this.TabPage6.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl1
			// 
			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Controls.Add(this.TabPage3);
			this.TabControl1.Controls.Add(this.TabPage4);
			this.TabControl1.Controls.Add(this.TabPage7);
			this.TabControl1.Controls.Add(this.TabPage5);
			this.TabControl1.Controls.Add(this.TabPage6);
			this.TabControl1.Location = new System.Drawing.Point(12, 12);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(614, 438);
			this.TabControl1.TabIndex = 0;
			// 
			// TabPage1
			// 
			this.TabPage1.Controls.Add(this.ksVideo3);
			this.TabPage1.Controls.Add(this.ksVideo2);
			this.TabPage1.Controls.Add(this.ksShowScoreboard);
			this.TabPage1.Controls.Add(this.ksVideo1);
			this.TabPage1.Controls.Add(this.ksTimeOut2);
			this.TabPage1.Controls.Add(this.ksTimeOut);
			this.TabPage1.Controls.Add(this.btnPrintForm);
			this.TabPage1.Controls.Add(this.ksNoPoss);
			this.TabPage1.Controls.Add(this.ksVisitorScorePlus3);
			this.TabPage1.Controls.Add(this.ksVisitorScorePlus2);
			this.TabPage1.Controls.Add(this.ksVisitorScorePlus1);
			this.TabPage1.Controls.Add(this.ksHomeScorePlus3);
			this.TabPage1.Controls.Add(this.ksHomeScorePlus2);
			this.TabPage1.Controls.Add(this.ksNewGame);
			this.TabPage1.Controls.Add(this.ksPeriodPlus1);
			this.TabPage1.Controls.Add(this.ksHomeScorePlus1);
			this.TabPage1.Controls.Add(this.btnResetKeys);
			this.TabPage1.Controls.Add(this.ksBuzzer);
			this.TabPage1.Controls.Add(this.ksGameClockSwitch);
			this.TabPage1.Controls.Add(this.ksResetClock);
			this.TabPage1.Controls.Add(this.Label1);
			this.TabPage1.Controls.Add(this.ksStartStopClock);
			this.TabPage1.Location = new System.Drawing.Point(4, 22);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage1.Size = new System.Drawing.Size(606, 412);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "Key Settings";
			this.TabPage1.UseVisualStyleBackColor = true;
			// 
			// ksVideo3
			// 
			this.ksVideo3.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksVideo3.BackColor = System.Drawing.Color.Transparent;
			this.ksVideo3.BackColorActive = System.Drawing.Color.Yellow;
			this.ksVideo3.BoxWidth = ((long)(100L));
			this.ksVideo3.KeyCode = System.Windows.Forms.Keys.None;
			this.ksVideo3.KeyLabel = "Play video 3:";
			this.ksVideo3.KeyName = "Play Video 3";
			this.ksVideo3.LabelWidth = ((long)(150L));
			this.ksVideo3.Location = new System.Drawing.Point(323, 309);
			this.ksVideo3.Name = "ksVideo3";
			this.ksVideo3.Size = new System.Drawing.Size(250, 20);
			this.ksVideo3.TabIndex = 18;
			// 
			// ksVideo2
			// 
			this.ksVideo2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksVideo2.BackColor = System.Drawing.Color.Transparent;
			this.ksVideo2.BackColorActive = System.Drawing.Color.Yellow;
			this.ksVideo2.BoxWidth = ((long)(100L));
			this.ksVideo2.KeyCode = System.Windows.Forms.Keys.None;
			this.ksVideo2.KeyLabel = "Play video 2:";
			this.ksVideo2.KeyName = "Play Video 2";
			this.ksVideo2.LabelWidth = ((long)(150L));
			this.ksVideo2.Location = new System.Drawing.Point(323, 283);
			this.ksVideo2.Name = "ksVideo2";
			this.ksVideo2.Size = new System.Drawing.Size(250, 20);
			this.ksVideo2.TabIndex = 17;
			// 
			// ksShowScoreboard
			// 
			this.ksShowScoreboard.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksShowScoreboard.BackColor = System.Drawing.Color.Transparent;
			this.ksShowScoreboard.BackColorActive = System.Drawing.Color.Yellow;
			this.ksShowScoreboard.BoxWidth = ((long)(100L));
			this.ksShowScoreboard.KeyCode = System.Windows.Forms.Keys.None;
			this.ksShowScoreboard.KeyLabel = "Show scoreboard:";
			this.ksShowScoreboard.KeyName = "Show Scoreboard";
			this.ksShowScoreboard.LabelWidth = ((long)(150L));
			this.ksShowScoreboard.Location = new System.Drawing.Point(323, 335);
			this.ksShowScoreboard.Name = "ksShowScoreboard";
			this.ksShowScoreboard.Size = new System.Drawing.Size(250, 20);
			this.ksShowScoreboard.TabIndex = 19;
			// 
			// ksVideo1
			// 
			this.ksVideo1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksVideo1.BackColor = System.Drawing.Color.Transparent;
			this.ksVideo1.BackColorActive = System.Drawing.Color.Yellow;
			this.ksVideo1.BoxWidth = ((long)(100L));
			this.ksVideo1.KeyCode = System.Windows.Forms.Keys.None;
			this.ksVideo1.KeyLabel = "Play video 1:";
			this.ksVideo1.KeyName = "Play Video 1";
			this.ksVideo1.LabelWidth = ((long)(150L));
			this.ksVideo1.Location = new System.Drawing.Point(323, 257);
			this.ksVideo1.Name = "ksVideo1";
			this.ksVideo1.Size = new System.Drawing.Size(250, 20);
			this.ksVideo1.TabIndex = 16;
			// 
			// ksTimeOut2
			// 
			this.ksTimeOut2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksTimeOut2.BackColor = System.Drawing.Color.Transparent;
			this.ksTimeOut2.BackColorActive = System.Drawing.Color.Yellow;
			this.ksTimeOut2.BoxWidth = ((long)(100L));
			this.ksTimeOut2.KeyCode = System.Windows.Forms.Keys.None;
			this.ksTimeOut2.KeyLabel = "Timeout 2:";
			this.ksTimeOut2.KeyName = "Timeout 2";
			this.ksTimeOut2.LabelWidth = ((long)(150L));
			this.ksTimeOut2.Location = new System.Drawing.Point(323, 75);
			this.ksTimeOut2.Name = "ksTimeOut2";
			this.ksTimeOut2.Size = new System.Drawing.Size(250, 20);
			this.ksTimeOut2.TabIndex = 5;
			// 
			// ksTimeOut
			// 
			this.ksTimeOut.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksTimeOut.BackColor = System.Drawing.Color.Transparent;
			this.ksTimeOut.BackColorActive = System.Drawing.Color.Yellow;
			this.ksTimeOut.BoxWidth = ((long)(100L));
			this.ksTimeOut.KeyCode = System.Windows.Forms.Keys.None;
			this.ksTimeOut.KeyLabel = "Timeout 1:";
			this.ksTimeOut.KeyName = "Timeout 1";
			this.ksTimeOut.LabelWidth = ((long)(150L));
			this.ksTimeOut.Location = new System.Drawing.Point(323, 49);
			this.ksTimeOut.Name = "ksTimeOut";
			this.ksTimeOut.Size = new System.Drawing.Size(250, 20);
			this.ksTimeOut.TabIndex = 4;
			// 
			// btnPrintForm
			// 
			this.btnPrintForm.Location = new System.Drawing.Point(21, 376);
			this.btnPrintForm.Name = "btnPrintForm";
			this.btnPrintForm.Size = new System.Drawing.Size(75, 23);
			this.btnPrintForm.TabIndex = 20;
			this.btnPrintForm.Text = "Print Keys";
			this.btnPrintForm.UseVisualStyleBackColor = true;
			// 
			// ksNoPoss
			// 
			this.ksNoPoss.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksNoPoss.BackColor = System.Drawing.Color.Transparent;
			this.ksNoPoss.BackColorActive = System.Drawing.Color.Yellow;
			this.ksNoPoss.BoxWidth = ((long)(100L));
			this.ksNoPoss.KeyCode = System.Windows.Forms.Keys.None;
			this.ksNoPoss.KeyLabel = "No possession:";
			this.ksNoPoss.KeyName = "No Possession";
			this.ksNoPoss.LabelWidth = ((long)(150L));
			this.ksNoPoss.Location = new System.Drawing.Point(21, 283);
			this.ksNoPoss.Name = "ksNoPoss";
			this.ksNoPoss.Size = new System.Drawing.Size(250, 20);
			this.ksNoPoss.TabIndex = 13;
			// 
			// ksVisitorScorePlus3
			// 
			this.ksVisitorScorePlus3.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksVisitorScorePlus3.BackColor = System.Drawing.Color.Transparent;
			this.ksVisitorScorePlus3.BackColorActive = System.Drawing.Color.Yellow;
			this.ksVisitorScorePlus3.BoxWidth = ((long)(100L));
			this.ksVisitorScorePlus3.KeyCode = System.Windows.Forms.Keys.None;
			this.ksVisitorScorePlus3.KeyLabel = "Visitor score +3:";
			this.ksVisitorScorePlus3.KeyName = "Visitor Score +3";
			this.ksVisitorScorePlus3.LabelWidth = ((long)(150L));
			this.ksVisitorScorePlus3.Location = new System.Drawing.Point(323, 204);
			this.ksVisitorScorePlus3.Name = "ksVisitorScorePlus3";
			this.ksVisitorScorePlus3.Size = new System.Drawing.Size(250, 20);
			this.ksVisitorScorePlus3.TabIndex = 11;
			// 
			// ksVisitorScorePlus2
			// 
			this.ksVisitorScorePlus2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksVisitorScorePlus2.BackColor = System.Drawing.Color.Transparent;
			this.ksVisitorScorePlus2.BackColorActive = System.Drawing.Color.Yellow;
			this.ksVisitorScorePlus2.BoxWidth = ((long)(100L));
			this.ksVisitorScorePlus2.KeyCode = System.Windows.Forms.Keys.None;
			this.ksVisitorScorePlus2.KeyLabel = "Visitor score +2:";
			this.ksVisitorScorePlus2.KeyName = "Visitor Score +2";
			this.ksVisitorScorePlus2.LabelWidth = ((long)(150L));
			this.ksVisitorScorePlus2.Location = new System.Drawing.Point(323, 178);
			this.ksVisitorScorePlus2.Name = "ksVisitorScorePlus2";
			this.ksVisitorScorePlus2.Size = new System.Drawing.Size(250, 20);
			this.ksVisitorScorePlus2.TabIndex = 10;
			// 
			// ksVisitorScorePlus1
			// 
			this.ksVisitorScorePlus1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksVisitorScorePlus1.BackColor = System.Drawing.Color.Transparent;
			this.ksVisitorScorePlus1.BackColorActive = System.Drawing.Color.Yellow;
			this.ksVisitorScorePlus1.BoxWidth = ((long)(100L));
			this.ksVisitorScorePlus1.KeyCode = System.Windows.Forms.Keys.None;
			this.ksVisitorScorePlus1.KeyLabel = "Visitor score +1:";
			this.ksVisitorScorePlus1.KeyName = "Visitor Score +1";
			this.ksVisitorScorePlus1.LabelWidth = ((long)(150L));
			this.ksVisitorScorePlus1.Location = new System.Drawing.Point(323, 152);
			this.ksVisitorScorePlus1.Name = "ksVisitorScorePlus1";
			this.ksVisitorScorePlus1.Size = new System.Drawing.Size(250, 20);
			this.ksVisitorScorePlus1.TabIndex = 9;
			// 
			// ksHomeScorePlus3
			// 
			this.ksHomeScorePlus3.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksHomeScorePlus3.BackColor = System.Drawing.Color.Transparent;
			this.ksHomeScorePlus3.BackColorActive = System.Drawing.Color.Yellow;
			this.ksHomeScorePlus3.BoxWidth = ((long)(100L));
			this.ksHomeScorePlus3.KeyCode = System.Windows.Forms.Keys.None;
			this.ksHomeScorePlus3.KeyLabel = "Home score +3:";
			this.ksHomeScorePlus3.KeyName = "Home Score +3";
			this.ksHomeScorePlus3.LabelWidth = ((long)(150L));
			this.ksHomeScorePlus3.Location = new System.Drawing.Point(21, 204);
			this.ksHomeScorePlus3.Name = "ksHomeScorePlus3";
			this.ksHomeScorePlus3.Size = new System.Drawing.Size(250, 20);
			this.ksHomeScorePlus3.TabIndex = 8;
			// 
			// ksHomeScorePlus2
			// 
			this.ksHomeScorePlus2.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksHomeScorePlus2.BackColor = System.Drawing.Color.Transparent;
			this.ksHomeScorePlus2.BackColorActive = System.Drawing.Color.Yellow;
			this.ksHomeScorePlus2.BoxWidth = ((long)(100L));
			this.ksHomeScorePlus2.KeyCode = System.Windows.Forms.Keys.None;
			this.ksHomeScorePlus2.KeyLabel = "Home score +2:";
			this.ksHomeScorePlus2.KeyName = "Home Score +2";
			this.ksHomeScorePlus2.LabelWidth = ((long)(150L));
			this.ksHomeScorePlus2.Location = new System.Drawing.Point(21, 178);
			this.ksHomeScorePlus2.Name = "ksHomeScorePlus2";
			this.ksHomeScorePlus2.Size = new System.Drawing.Size(250, 20);
			this.ksHomeScorePlus2.TabIndex = 7;
			// 
			// ksNewGame
			// 
			this.ksNewGame.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksNewGame.BackColor = System.Drawing.Color.Transparent;
			this.ksNewGame.BackColorActive = System.Drawing.Color.Yellow;
			this.ksNewGame.BoxWidth = ((long)(100L));
			this.ksNewGame.KeyCode = System.Windows.Forms.Keys.None;
			this.ksNewGame.KeyLabel = "New game:";
			this.ksNewGame.KeyName = "New Game";
			this.ksNewGame.LabelWidth = ((long)(150L));
			this.ksNewGame.Location = new System.Drawing.Point(21, 309);
			this.ksNewGame.Name = "ksNewGame";
			this.ksNewGame.Size = new System.Drawing.Size(250, 20);
			this.ksNewGame.TabIndex = 14;
			// 
			// ksPeriodPlus1
			// 
			this.ksPeriodPlus1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksPeriodPlus1.BackColor = System.Drawing.Color.Transparent;
			this.ksPeriodPlus1.BackColorActive = System.Drawing.Color.Yellow;
			this.ksPeriodPlus1.BoxWidth = ((long)(100L));
			this.ksPeriodPlus1.KeyCode = System.Windows.Forms.Keys.None;
			this.ksPeriodPlus1.KeyLabel = "Period +1:";
			this.ksPeriodPlus1.KeyName = "Period +1";
			this.ksPeriodPlus1.LabelWidth = ((long)(150L));
			this.ksPeriodPlus1.Location = new System.Drawing.Point(21, 257);
			this.ksPeriodPlus1.Name = "ksPeriodPlus1";
			this.ksPeriodPlus1.Size = new System.Drawing.Size(250, 20);
			this.ksPeriodPlus1.TabIndex = 12;
			// 
			// ksHomeScorePlus1
			// 
			this.ksHomeScorePlus1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksHomeScorePlus1.BackColor = System.Drawing.Color.Transparent;
			this.ksHomeScorePlus1.BackColorActive = System.Drawing.Color.Yellow;
			this.ksHomeScorePlus1.BoxWidth = ((long)(100L));
			this.ksHomeScorePlus1.KeyCode = System.Windows.Forms.Keys.None;
			this.ksHomeScorePlus1.KeyLabel = "Home score +1:";
			this.ksHomeScorePlus1.KeyName = "Home Score +1";
			this.ksHomeScorePlus1.LabelWidth = ((long)(150L));
			this.ksHomeScorePlus1.Location = new System.Drawing.Point(21, 152);
			this.ksHomeScorePlus1.Name = "ksHomeScorePlus1";
			this.ksHomeScorePlus1.Size = new System.Drawing.Size(250, 20);
			this.ksHomeScorePlus1.TabIndex = 6;
			// 
			// btnResetKeys
			// 
			this.btnResetKeys.Location = new System.Drawing.Point(478, 376);
			this.btnResetKeys.Name = "btnResetKeys";
			this.btnResetKeys.Size = new System.Drawing.Size(95, 23);
			this.btnResetKeys.TabIndex = 21;
			this.btnResetKeys.Text = "Reset All Keys";
			this.btnResetKeys.UseVisualStyleBackColor = true;
			// 
			// ksBuzzer
			// 
			this.ksBuzzer.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksBuzzer.BackColor = System.Drawing.Color.Transparent;
			this.ksBuzzer.BackColorActive = System.Drawing.Color.Yellow;
			this.ksBuzzer.BoxWidth = ((long)(100L));
			this.ksBuzzer.KeyCode = System.Windows.Forms.Keys.None;
			this.ksBuzzer.KeyLabel = "Buzzer sound:";
			this.ksBuzzer.KeyName = "Buzzer Sound";
			this.ksBuzzer.LabelWidth = ((long)(150L));
			this.ksBuzzer.Location = new System.Drawing.Point(21, 338);
			this.ksBuzzer.Name = "ksBuzzer";
			this.ksBuzzer.Size = new System.Drawing.Size(250, 20);
			this.ksBuzzer.TabIndex = 15;
			// 
			// ksGameClockSwitch
			// 
			this.ksGameClockSwitch.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksGameClockSwitch.BackColor = System.Drawing.Color.Transparent;
			this.ksGameClockSwitch.BackColorActive = System.Drawing.Color.Yellow;
			this.ksGameClockSwitch.BoxWidth = ((long)(100L));
			this.ksGameClockSwitch.KeyCode = System.Windows.Forms.Keys.None;
			this.ksGameClockSwitch.KeyLabel = "Game / clock switch:";
			this.ksGameClockSwitch.KeyName = "Game / Clock Switch";
			this.ksGameClockSwitch.LabelWidth = ((long)(150L));
			this.ksGameClockSwitch.Location = new System.Drawing.Point(21, 101);
			this.ksGameClockSwitch.Name = "ksGameClockSwitch";
			this.ksGameClockSwitch.Size = new System.Drawing.Size(250, 20);
			this.ksGameClockSwitch.TabIndex = 3;
			// 
			// ksResetClock
			// 
			this.ksResetClock.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksResetClock.BackColor = System.Drawing.Color.Transparent;
			this.ksResetClock.BackColorActive = System.Drawing.Color.Yellow;
			this.ksResetClock.BoxWidth = ((long)(100L));
			this.ksResetClock.KeyCode = System.Windows.Forms.Keys.None;
			this.ksResetClock.KeyLabel = "Reset period clock:";
			this.ksResetClock.KeyName = "Reset Period Clock";
			this.ksResetClock.LabelWidth = ((long)(150L));
			this.ksResetClock.Location = new System.Drawing.Point(21, 75);
			this.ksResetClock.Name = "ksResetClock";
			this.ksResetClock.Size = new System.Drawing.Size(250, 20);
			this.ksResetClock.TabIndex = 2;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.Location = new System.Drawing.Point(210, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(186, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Click on current key to change.";
			// 
			// ksStartStopClock
			// 
			this.ksStartStopClock.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksStartStopClock.BackColor = System.Drawing.Color.Transparent;
			this.ksStartStopClock.BackColorActive = System.Drawing.Color.Yellow;
			this.ksStartStopClock.BoxWidth = ((long)(100L));
			this.ksStartStopClock.KeyCode = System.Windows.Forms.Keys.None;
			this.ksStartStopClock.KeyLabel = "Start/stop period clock:";
			this.ksStartStopClock.KeyName = "Start/Stop Period Clock";
			this.ksStartStopClock.LabelWidth = ((long)(150L));
			this.ksStartStopClock.Location = new System.Drawing.Point(21, 49);
			this.ksStartStopClock.Name = "ksStartStopClock";
			this.ksStartStopClock.Size = new System.Drawing.Size(250, 20);
			this.ksStartStopClock.TabIndex = 1;
			// 
			// TabPage2
			// 
			this.TabPage2.Controls.Add(this.btnResetColors);
			this.TabPage2.Controls.Add(this.csPeriodTime);
			this.TabPage2.Controls.Add(this.csPossLights);
			this.TabPage2.Controls.Add(this.csText);
			this.TabPage2.Controls.Add(this.csBonusLights);
			this.TabPage2.Controls.Add(this.csScores);
			this.TabPage2.Controls.Add(this.csPeriod);
			this.TabPage2.Controls.Add(this.csNumberBackground);
			this.TabPage2.Controls.Add(this.Label2);
			this.TabPage2.Controls.Add(this.udSelectedThickness);
			this.TabPage2.Controls.Add(this.csSelectedElement);
			this.TabPage2.Controls.Add(this.csFormBackground);
			this.TabPage2.Location = new System.Drawing.Point(4, 22);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage2.Size = new System.Drawing.Size(606, 412);
			this.TabPage2.TabIndex = 1;
			this.TabPage2.Text = "Color Settings";
			this.TabPage2.UseVisualStyleBackColor = true;
			// 
			// btnResetColors
			// 
			this.btnResetColors.Location = new System.Drawing.Point(478, 370);
			this.btnResetColors.Name = "btnResetColors";
			this.btnResetColors.Size = new System.Drawing.Size(95, 23);
			this.btnResetColors.TabIndex = 11;
			this.btnResetColors.Text = "Reset All Colors";
			this.btnResetColors.UseVisualStyleBackColor = true;
			// 
			// csPeriodTime
			// 
			this.csPeriodTime.BackColor = System.Drawing.Color.Transparent;
			this.csPeriodTime.ChangeButtonText = "Change";
			this.csPeriodTime.ColorLabel = "Period time:";
			this.csPeriodTime.Location = new System.Drawing.Point(176, 133);
			this.csPeriodTime.Name = "csPeriodTime";
			this.csPeriodTime.SelectedColor = System.Drawing.Color.Empty;
			this.csPeriodTime.Size = new System.Drawing.Size(86, 39);
			this.csPeriodTime.TabIndex = 5;
			// 
			// csPossLights
			// 
			this.csPossLights.BackColor = System.Drawing.Color.Transparent;
			this.csPossLights.ChangeButtonText = "Change";
			this.csPossLights.ColorLabel = "Possession lights:";
			this.csPossLights.Location = new System.Drawing.Point(448, 133);
			this.csPossLights.Name = "csPossLights";
			this.csPossLights.SelectedColor = System.Drawing.Color.Empty;
			this.csPossLights.Size = new System.Drawing.Size(108, 39);
			this.csPossLights.TabIndex = 7;
			// 
			// csText
			// 
			this.csText.BackColor = System.Drawing.Color.Transparent;
			this.csText.ChangeButtonText = "Change";
			this.csText.ColorLabel = "Text:";
			this.csText.Location = new System.Drawing.Point(50, 133);
			this.csText.Name = "csText";
			this.csText.SelectedColor = System.Drawing.Color.Empty;
			this.csText.Size = new System.Drawing.Size(86, 39);
			this.csText.TabIndex = 4;
			// 
			// csBonusLights
			// 
			this.csBonusLights.BackColor = System.Drawing.Color.Transparent;
			this.csBonusLights.ChangeButtonText = "Change";
			this.csBonusLights.ColorLabel = "Bonus lights:";
			this.csBonusLights.Location = new System.Drawing.Point(322, 133);
			this.csBonusLights.Name = "csBonusLights";
			this.csBonusLights.SelectedColor = System.Drawing.Color.Empty;
			this.csBonusLights.Size = new System.Drawing.Size(86, 39);
			this.csBonusLights.TabIndex = 6;
			// 
			// csScores
			// 
			this.csScores.BackColor = System.Drawing.Color.Transparent;
			this.csScores.ChangeButtonText = "Change";
			this.csScores.ColorLabel = "Scores:";
			this.csScores.Location = new System.Drawing.Point(448, 60);
			this.csScores.Name = "csScores";
			this.csScores.SelectedColor = System.Drawing.Color.Empty;
			this.csScores.Size = new System.Drawing.Size(86, 39);
			this.csScores.TabIndex = 3;
			// 
			// csPeriod
			// 
			this.csPeriod.BackColor = System.Drawing.Color.Transparent;
			this.csPeriod.ChangeButtonText = "Change";
			this.csPeriod.ColorLabel = "Period:";
			this.csPeriod.Location = new System.Drawing.Point(322, 60);
			this.csPeriod.Name = "csPeriod";
			this.csPeriod.SelectedColor = System.Drawing.Color.Empty;
			this.csPeriod.Size = new System.Drawing.Size(86, 39);
			this.csPeriod.TabIndex = 2;
			// 
			// csNumberBackground
			// 
			this.csNumberBackground.BackColor = System.Drawing.Color.Transparent;
			this.csNumberBackground.ChangeButtonText = "Change";
			this.csNumberBackground.ColorLabel = "Number background:";
			this.csNumberBackground.Location = new System.Drawing.Point(176, 60);
			this.csNumberBackground.Name = "csNumberBackground";
			this.csNumberBackground.SelectedColor = System.Drawing.Color.Empty;
			this.csNumberBackground.Size = new System.Drawing.Size(125, 39);
			this.csNumberBackground.TabIndex = 1;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(47, 266);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(59, 13);
			this.Label2.TabIndex = 9;
			this.Label2.Text = "Thickness:";
			// 
			// udSelectedThickness
			// 
			this.udSelectedThickness.Location = new System.Drawing.Point(112, 264);
			this.udSelectedThickness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.udSelectedThickness.Name = "udSelectedThickness";
			this.udSelectedThickness.Size = new System.Drawing.Size(44, 20);
			this.udSelectedThickness.TabIndex = 10;
			// 
			// csSelectedElement
			// 
			this.csSelectedElement.BackColor = System.Drawing.Color.Transparent;
			this.csSelectedElement.ChangeButtonText = "Change";
			this.csSelectedElement.ColorLabel = "Selected element:";
			this.csSelectedElement.Location = new System.Drawing.Point(50, 214);
			this.csSelectedElement.Name = "csSelectedElement";
			this.csSelectedElement.SelectedColor = System.Drawing.Color.Empty;
			this.csSelectedElement.Size = new System.Drawing.Size(109, 39);
			this.csSelectedElement.TabIndex = 8;
			// 
			// csFormBackground
			// 
			this.csFormBackground.BackColor = System.Drawing.Color.Transparent;
			this.csFormBackground.ChangeButtonText = "Change";
			this.csFormBackground.ColorLabel = "Background:";
			this.csFormBackground.Location = new System.Drawing.Point(50, 60);
			this.csFormBackground.Name = "csFormBackground";
			this.csFormBackground.SelectedColor = System.Drawing.Color.Empty;
			this.csFormBackground.Size = new System.Drawing.Size(86, 39);
			this.csFormBackground.TabIndex = 0;
			// 
			// TabPage3
			// 
			this.TabPage3.Controls.Add(this.psTeamLogoVisitor);
			this.TabPage3.Controls.Add(this.psTeamLogoHome);
			this.TabPage3.Controls.Add(this.tsTeamNameVisitor);
			this.TabPage3.Controls.Add(this.tsTeamNameHome);
			this.TabPage3.Location = new System.Drawing.Point(4, 22);
			this.TabPage3.Name = "TabPage3";
			this.TabPage3.Size = new System.Drawing.Size(606, 412);
			this.TabPage3.TabIndex = 2;
			this.TabPage3.Text = "Team Settings";
			this.TabPage3.UseVisualStyleBackColor = true;
			// 
			// psTeamLogoVisitor
			// 
			this.psTeamLogoVisitor.BackColor = System.Drawing.Color.Transparent;
			this.psTeamLogoVisitor.ChangeButtonText = "Change";
			this.psTeamLogoVisitor.ClearButtonText = "Clear";
			this.psTeamLogoVisitor.Location = new System.Drawing.Point(317, 86);
			this.psTeamLogoVisitor.Name = "psTeamLogoVisitor";
			this.psTeamLogoVisitor.Picture = null;
			this.psTeamLogoVisitor.PictureLabel = "Picture:";
			this.psTeamLogoVisitor.PictureSize = new System.Drawing.Size(125, 125);
			this.psTeamLogoVisitor.Size = new System.Drawing.Size(188, 141);
			this.psTeamLogoVisitor.TabIndex = 3;
			// 
			// psTeamLogoHome
			// 
			this.psTeamLogoHome.BackColor = System.Drawing.Color.Transparent;
			this.psTeamLogoHome.ChangeButtonText = "Change";
			this.psTeamLogoHome.ClearButtonText = "Clear";
			this.psTeamLogoHome.Location = new System.Drawing.Point(44, 86);
			this.psTeamLogoHome.Name = "psTeamLogoHome";
			this.psTeamLogoHome.Picture = null;
			this.psTeamLogoHome.PictureLabel = "Picture:";
			this.psTeamLogoHome.PictureSize = new System.Drawing.Size(125, 125);
			this.psTeamLogoHome.Size = new System.Drawing.Size(188, 141);
			this.psTeamLogoHome.TabIndex = 2;
			// 
			// tsTeamNameVisitor
			// 
			this.tsTeamNameVisitor.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsTeamNameVisitor.BackColor = System.Drawing.Color.Transparent;
			this.tsTeamNameVisitor.BoxWidth = ((long)(100L));
			this.tsTeamNameVisitor.LabelWidth = ((long)(110L));
			this.tsTeamNameVisitor.Location = new System.Drawing.Point(317, 60);
			this.tsTeamNameVisitor.MaxLength = 25;
			this.tsTeamNameVisitor.Name = "tsTeamNameVisitor";
			this.tsTeamNameVisitor.SelectionLength = 0;
			this.tsTeamNameVisitor.SelectionStart = 0;
			this.tsTeamNameVisitor.Size = new System.Drawing.Size(210, 20);
			this.tsTeamNameVisitor.TabIndex = 1;
			this.tsTeamNameVisitor.Text = null;
			this.tsTeamNameVisitor.TextLabel = "Visitor team name:";
			// 
			// tsTeamNameHome
			// 
			this.tsTeamNameHome.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsTeamNameHome.BackColor = System.Drawing.Color.Transparent;
			this.tsTeamNameHome.BoxWidth = ((long)(100L));
			this.tsTeamNameHome.LabelWidth = ((long)(110L));
			this.tsTeamNameHome.Location = new System.Drawing.Point(44, 60);
			this.tsTeamNameHome.MaxLength = 25;
			this.tsTeamNameHome.Name = "tsTeamNameHome";
			this.tsTeamNameHome.SelectionLength = 0;
			this.tsTeamNameHome.SelectionStart = 0;
			this.tsTeamNameHome.Size = new System.Drawing.Size(210, 20);
			this.tsTeamNameHome.TabIndex = 0;
			this.tsTeamNameHome.Text = null;
			this.tsTeamNameHome.TextLabel = "Home team name:";
			// 
			// TabPage4
			// 
			this.TabPage4.Controls.Add(this.Label11);
			this.TabPage4.Controls.Add(this.Label10);
			this.TabPage4.Controls.Add(this.msVideo3);
			this.TabPage4.Controls.Add(this.msVideo2);
			this.TabPage4.Controls.Add(this.msVideo1);
			this.TabPage4.Controls.Add(this.ssEndOfTimeout);
			this.TabPage4.Controls.Add(this.ssEndOfPeriod);
			this.TabPage4.Controls.Add(this.ssBuzzer);
			this.TabPage4.Location = new System.Drawing.Point(4, 22);
			this.TabPage4.Name = "TabPage4";
			this.TabPage4.Size = new System.Drawing.Size(606, 412);
			this.TabPage4.TabIndex = 3;
			this.TabPage4.Text = "Media Settings";
			this.TabPage4.UseVisualStyleBackColor = true;
			// 
			// Label11
			// 
			this.Label11.AutoSize = true;
			this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label11.Location = new System.Drawing.Point(103, 223);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(53, 13);
			this.Label11.TabIndex = 4;
			this.Label11.Text = "VIDEOS";
			// 
			// Label10
			// 
			this.Label10.AutoSize = true;
			this.Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label10.Location = new System.Drawing.Point(103, 21);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(59, 13);
			this.Label10.TabIndex = 0;
			this.Label10.Text = "SOUNDS";
			// 
			// msVideo3
			// 
			this.msVideo3.BackColor = System.Drawing.Color.Transparent;
			this.msVideo3.ChangeButtonText = "Change";
			this.msVideo3.ClearButtonText = "Clear";
			this.msVideo3.DefaultButtonText = "";
			this.msVideo3.FileNameWidth = ((long)(100L));
			this.msVideo3.Location = new System.Drawing.Point(131, 358);
			this.msVideo3.Media = null;
			this.msVideo3.MediaLabel = "Video 3:";
			this.msVideo3.Name = "msVideo3";
			this.msVideo3.Size = new System.Drawing.Size(286, 39);
			this.msVideo3.TabIndex = 7;
			// 
			// msVideo2
			// 
			this.msVideo2.BackColor = System.Drawing.Color.Transparent;
			this.msVideo2.ChangeButtonText = "Change";
			this.msVideo2.ClearButtonText = "Clear";
			this.msVideo2.DefaultButtonText = "";
			this.msVideo2.FileNameWidth = ((long)(100L));
			this.msVideo2.Location = new System.Drawing.Point(132, 301);
			this.msVideo2.Media = null;
			this.msVideo2.MediaLabel = "Video 2:";
			this.msVideo2.Name = "msVideo2";
			this.msVideo2.Size = new System.Drawing.Size(286, 39);
			this.msVideo2.TabIndex = 6;
			// 
			// msVideo1
			// 
			this.msVideo1.BackColor = System.Drawing.Color.Transparent;
			this.msVideo1.ChangeButtonText = "Change";
			this.msVideo1.ClearButtonText = "Clear";
			this.msVideo1.DefaultButtonText = "";
			this.msVideo1.FileNameWidth = ((long)(100L));
			this.msVideo1.Location = new System.Drawing.Point(132, 244);
			this.msVideo1.Media = null;
			this.msVideo1.MediaLabel = "Video 1:";
			this.msVideo1.Name = "msVideo1";
			this.msVideo1.Size = new System.Drawing.Size(286, 39);
			this.msVideo1.TabIndex = 5;
			// 
			// ssEndOfTimeout
			// 
			this.ssEndOfTimeout.BackColor = System.Drawing.Color.Transparent;
			this.ssEndOfTimeout.ChangeButtonText = "Change";
			this.ssEndOfTimeout.ClearButtonText = "Clear";
			this.ssEndOfTimeout.DefaultButtonText = "Default";
			this.ssEndOfTimeout.FileNameWidth = ((long)(100L));
			this.ssEndOfTimeout.Location = new System.Drawing.Point(132, 156);
			this.ssEndOfTimeout.Name = "ssEndOfTimeout";
			this.ssEndOfTimeout.Size = new System.Drawing.Size(343, 39);
			this.ssEndOfTimeout.Sound = null;
			this.ssEndOfTimeout.SoundLabel = "End of Timeout:";
			this.ssEndOfTimeout.TabIndex = 3;
			// 
			// ssEndOfPeriod
			// 
			this.ssEndOfPeriod.BackColor = System.Drawing.Color.Transparent;
			this.ssEndOfPeriod.ChangeButtonText = "Change";
			this.ssEndOfPeriod.ClearButtonText = "Clear";
			this.ssEndOfPeriod.DefaultButtonText = "Default";
			this.ssEndOfPeriod.FileNameWidth = ((long)(100L));
			this.ssEndOfPeriod.Location = new System.Drawing.Point(132, 99);
			this.ssEndOfPeriod.Name = "ssEndOfPeriod";
			this.ssEndOfPeriod.Size = new System.Drawing.Size(343, 39);
			this.ssEndOfPeriod.Sound = null;
			this.ssEndOfPeriod.SoundLabel = "End of Period/Half:";
			this.ssEndOfPeriod.TabIndex = 2;
			// 
			// ssBuzzer
			// 
			this.ssBuzzer.BackColor = System.Drawing.Color.Transparent;
			this.ssBuzzer.ChangeButtonText = "Change";
			this.ssBuzzer.ClearButtonText = "Clear";
			this.ssBuzzer.DefaultButtonText = "Default";
			this.ssBuzzer.FileNameWidth = ((long)(100L));
			this.ssBuzzer.Location = new System.Drawing.Point(132, 42);
			this.ssBuzzer.Name = "ssBuzzer";
			this.ssBuzzer.Size = new System.Drawing.Size(343, 39);
			this.ssBuzzer.Sound = null;
			this.ssBuzzer.SoundLabel = "Buzzer:";
			this.ssBuzzer.TabIndex = 1;
			// 
			// TabPage7
			// 
			this.TabPage7.Controls.Add(this.btnResetAllText);
			this.TabPage7.Controls.Add(this.tsPossession);
			this.TabPage7.Controls.Add(this.tsBonus);
			this.TabPage7.Controls.Add(this.tsPeriodHalf);
			this.TabPage7.Location = new System.Drawing.Point(4, 22);
			this.TabPage7.Name = "TabPage7";
			this.TabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage7.Size = new System.Drawing.Size(606, 412);
			this.TabPage7.TabIndex = 6;
			this.TabPage7.Text = "Text Settings";
			this.TabPage7.UseVisualStyleBackColor = true;
			// 
			// btnResetAllText
			// 
			this.btnResetAllText.Location = new System.Drawing.Point(478, 363);
			this.btnResetAllText.Name = "btnResetAllText";
			this.btnResetAllText.Size = new System.Drawing.Size(95, 23);
			this.btnResetAllText.TabIndex = 3;
			this.btnResetAllText.Text = "Reset All Text";
			this.btnResetAllText.UseVisualStyleBackColor = true;
			// 
			// tsPossession
			// 
			this.tsPossession.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsPossession.BackColor = System.Drawing.Color.Transparent;
			this.tsPossession.BoxWidth = ((long)(100L));
			this.tsPossession.LabelWidth = ((long)(110L));
			this.tsPossession.Location = new System.Drawing.Point(198, 176);
			this.tsPossession.MaxLength = 10;
			this.tsPossession.Name = "tsPossession";
			this.tsPossession.SelectionLength = 0;
			this.tsPossession.SelectionStart = 0;
			this.tsPossession.Size = new System.Drawing.Size(210, 20);
			this.tsPossession.TabIndex = 2;
			this.tsPossession.Text = null;
			this.tsPossession.TextLabel = "Possession:";
			// 
			// tsBonus
			// 
			this.tsBonus.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsBonus.BackColor = System.Drawing.Color.Transparent;
			this.tsBonus.BoxWidth = ((long)(100L));
			this.tsBonus.LabelWidth = ((long)(110L));
			this.tsBonus.Location = new System.Drawing.Point(198, 124);
			this.tsBonus.MaxLength = 10;
			this.tsBonus.Name = "tsBonus";
			this.tsBonus.SelectionLength = 0;
			this.tsBonus.SelectionStart = 0;
			this.tsBonus.Size = new System.Drawing.Size(210, 20);
			this.tsBonus.TabIndex = 1;
			this.tsBonus.Text = null;
			this.tsBonus.TextLabel = "Bonus:";
			// 
			// tsPeriodHalf
			// 
			this.tsPeriodHalf.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsPeriodHalf.BackColor = System.Drawing.Color.Transparent;
			this.tsPeriodHalf.BoxWidth = ((long)(100L));
			this.tsPeriodHalf.LabelWidth = ((long)(110L));
			this.tsPeriodHalf.Location = new System.Drawing.Point(198, 72);
			this.tsPeriodHalf.MaxLength = 16;
			this.tsPeriodHalf.Name = "tsPeriodHalf";
			this.tsPeriodHalf.SelectionLength = 0;
			this.tsPeriodHalf.SelectionStart = 0;
			this.tsPeriodHalf.Size = new System.Drawing.Size(210, 20);
			this.tsPeriodHalf.TabIndex = 0;
			this.tsPeriodHalf.Text = null;
			this.tsPeriodHalf.TextLabel = "Period / Half:";
			// 
			// TabPage5
			// 
			this.TabPage5.Controls.Add(this.tsTimeOut2Length);
			this.TabPage5.Controls.Add(this.tsTimeOutLength);
			this.TabPage5.Controls.Add(this.cdsPeriodDirection);
			this.TabPage5.Controls.Add(this.chkSaveWindowState);
			this.TabPage5.Controls.Add(this.Label4);
			this.TabPage5.Controls.Add(this.Label3);
			this.TabPage5.Controls.Add(this.tsPeriodLength);
			this.TabPage5.Controls.Add(this.chkShowControlScreen);
			this.TabPage5.Controls.Add(this.dsDigitType);
			this.TabPage5.Controls.Add(this.tsTitle);
			this.TabPage5.Location = new System.Drawing.Point(4, 22);
			this.TabPage5.Name = "TabPage5";
			this.TabPage5.Size = new System.Drawing.Size(606, 412);
			this.TabPage5.TabIndex = 4;
			this.TabPage5.Text = "Other Settings";
			this.TabPage5.UseVisualStyleBackColor = true;
			// 
			// tsTimeOut2Length
			// 
			this.tsTimeOut2Length.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsTimeOut2Length.BackColor = System.Drawing.Color.Transparent;
			this.tsTimeOut2Length.BoxWidthHours = ((long)(40L));
			this.tsTimeOut2Length.BoxWidthMinutes = ((long)(40L));
			this.tsTimeOut2Length.BoxWidthSeconds = ((long)(40L));
			this.tsTimeOut2Length.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsTimeOut2Length.LabelWidth = ((long)(110L));
			this.tsTimeOut2Length.Location = new System.Drawing.Point(41, 173);
			this.tsTimeOut2Length.MaxHours = ((long)(0L));
			this.tsTimeOut2Length.MaxMinutes = ((long)(99L));
			this.tsTimeOut2Length.MaxSeconds = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.tsTimeOut2Length.Name = "tsTimeOut2Length";
			this.tsTimeOut2Length.SecondsDecimals = 0;
			this.tsTimeOut2Length.Size = new System.Drawing.Size(200, 20);
			this.tsTimeOut2Length.TabIndex = 5;
			this.tsTimeOut2Length.Time = System.TimeSpan.Parse("00:00:00");
			this.tsTimeOut2Length.TimeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsTimeOut2Length.TimeLabel = "Timeout 2 length:";
			// 
			// tsTimeOutLength
			// 
			this.tsTimeOutLength.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsTimeOutLength.BackColor = System.Drawing.Color.Transparent;
			this.tsTimeOutLength.BoxWidthHours = ((long)(40L));
			this.tsTimeOutLength.BoxWidthMinutes = ((long)(40L));
			this.tsTimeOutLength.BoxWidthSeconds = ((long)(40L));
			this.tsTimeOutLength.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsTimeOutLength.LabelWidth = ((long)(110L));
			this.tsTimeOutLength.Location = new System.Drawing.Point(41, 147);
			this.tsTimeOutLength.MaxHours = ((long)(0L));
			this.tsTimeOutLength.MaxMinutes = ((long)(99L));
			this.tsTimeOutLength.MaxSeconds = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.tsTimeOutLength.Name = "tsTimeOutLength";
			this.tsTimeOutLength.SecondsDecimals = 0;
			this.tsTimeOutLength.Size = new System.Drawing.Size(200, 20);
			this.tsTimeOutLength.TabIndex = 4;
			this.tsTimeOutLength.Time = System.TimeSpan.Parse("00:00:00");
			this.tsTimeOutLength.TimeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsTimeOutLength.TimeLabel = "Timeout 1 length:";
			// 
			// cdsPeriodDirection
			// 
			this.cdsPeriodDirection.BackColor = System.Drawing.Color.Transparent;
			this.cdsPeriodDirection.BoxWidth = ((long)(70L));
			this.cdsPeriodDirection.ClockDirectionLabel = "Clock direction:";
			this.cdsPeriodDirection.ClockDirectionSetting = GALRARIX.Timing.TimeKeeper.CountDirectionEnum.Down;
			this.cdsPeriodDirection.LabelWidth = ((long)(110L));
			this.cdsPeriodDirection.Location = new System.Drawing.Point(41, 234);
			this.cdsPeriodDirection.Name = "cdsPeriodDirection";
			this.cdsPeriodDirection.Size = new System.Drawing.Size(180, 21);
			this.cdsPeriodDirection.TabIndex = 6;
			// 
			// chkSaveWindowState
			// 
			this.chkSaveWindowState.AutoSize = true;
			this.chkSaveWindowState.Location = new System.Drawing.Point(378, 173);
			this.chkSaveWindowState.Name = "chkSaveWindowState";
			this.chkSaveWindowState.Size = new System.Drawing.Size(188, 17);
			this.chkSaveWindowState.TabIndex = 9;
			this.chkSaveWindowState.Text = "Save size and position of windows";
			this.chkSaveWindowState.UseVisualStyleBackColor = true;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label4.Location = new System.Drawing.Point(194, 105);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(56, 13);
			this.Label4.TabIndex = 2;
			this.Label4.Text = "Seconds";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label3.Location = new System.Drawing.Point(143, 105);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(51, 13);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "Minutes";
			// 
			// tsPeriodLength
			// 
			this.tsPeriodLength.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsPeriodLength.BackColor = System.Drawing.Color.Transparent;
			this.tsPeriodLength.BoxWidthHours = ((long)(40L));
			this.tsPeriodLength.BoxWidthMinutes = ((long)(40L));
			this.tsPeriodLength.BoxWidthSeconds = ((long)(40L));
			this.tsPeriodLength.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tsPeriodLength.LabelWidth = ((long)(110L));
			this.tsPeriodLength.Location = new System.Drawing.Point(41, 121);
			this.tsPeriodLength.MaxHours = ((long)(0L));
			this.tsPeriodLength.MaxMinutes = ((long)(99L));
			this.tsPeriodLength.MaxSeconds = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.tsPeriodLength.Name = "tsPeriodLength";
			this.tsPeriodLength.SecondsDecimals = 0;
			this.tsPeriodLength.Size = new System.Drawing.Size(200, 20);
			this.tsPeriodLength.TabIndex = 3;
			this.tsPeriodLength.Time = System.TimeSpan.Parse("00:00:00");
			this.tsPeriodLength.TimeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsPeriodLength.TimeLabel = "Period length:";
			// 
			// chkShowControlScreen
			// 
			this.chkShowControlScreen.AutoSize = true;
			this.chkShowControlScreen.Location = new System.Drawing.Point(378, 150);
			this.chkShowControlScreen.Name = "chkShowControlScreen";
			this.chkShowControlScreen.Size = new System.Drawing.Size(123, 17);
			this.chkShowControlScreen.TabIndex = 8;
			this.chkShowControlScreen.Text = "Show control screen";
			this.chkShowControlScreen.UseVisualStyleBackColor = true;
			// 
			// dsDigitType
			// 
			this.dsDigitType.BackColor = System.Drawing.Color.Transparent;
			this.dsDigitType.BoxWidth = ((long)(120L));
			this.dsDigitType.DigitSize = ((long)(45L));
			this.dsDigitType.DigitTypeLabel = "Digit type:";
			this.dsDigitType.DigitTypeSetting = GALRARIX.LED.LEDTypeEnum.Segments;
			this.dsDigitType.Location = new System.Drawing.Point(378, 50);
			this.dsDigitType.Name = "dsDigitType";
			this.dsDigitType.Size = new System.Drawing.Size(158, 55);
			this.dsDigitType.TabIndex = 7;
			// 
			// tsTitle
			// 
			this.tsTitle.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.tsTitle.BackColor = System.Drawing.Color.Transparent;
			this.tsTitle.BoxWidth = ((long)(170L));
			this.tsTitle.LabelWidth = ((long)(110L));
			this.tsTitle.Location = new System.Drawing.Point(41, 50);
			this.tsTitle.MaxLength = 35;
			this.tsTitle.Name = "tsTitle";
			this.tsTitle.SelectionLength = 0;
			this.tsTitle.SelectionStart = 0;
			this.tsTitle.Size = new System.Drawing.Size(280, 20);
			this.tsTitle.TabIndex = 0;
			this.tsTitle.Text = null;
			this.tsTitle.TextLabel = "Scoreboard Title:";
			// 
			// TabPage6
			// 
			this.TabPage6.Controls.Add(this.roRemote);
			this.TabPage6.Location = new System.Drawing.Point(4, 22);
			this.TabPage6.Name = "TabPage6";
			this.TabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage6.Size = new System.Drawing.Size(606, 412);
			this.TabPage6.TabIndex = 5;
			this.TabPage6.Text = "Web Remote";
			this.TabPage6.UseVisualStyleBackColor = true;
			// 
			// roRemote
			// 
			this.roRemote.LocalEndPoint = null;
			this.roRemote.Location = new System.Drawing.Point(127, 92);
			this.roRemote.Name = "roRemote";
			this.roRemote.Password = "";
			this.roRemote.Port = 0;
			this.roRemote.PortAuto = true;
			this.roRemote.Running = false;
			this.roRemote.Size = new System.Drawing.Size(352, 150);
			this.roRemote.TabIndex = 0;
			this.roRemote.Username = "";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(471, 456);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(552, 456);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// PrintForm1
			// 
			this.PrintForm1.DocumentName = "document";
			this.PrintForm1.Form = this;
			this.PrintForm1.PrintAction = System.Drawing.Printing.PrintAction.PrintToPrinter;
			this.PrintForm1.PrinterSettings = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("PrintForm1.PrinterSettings")));
			this.PrintForm1.PrintFileName = null;
			// 
			// PrintDialog1
			// 
			this.PrintDialog1.UseEXDialog = true;
			// 
			// frmOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(639, 491);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.TabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options - Basketball Scoreboard Standard";
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.TabPage2.ResumeLayout(false);
			this.TabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udSelectedThickness)).EndInit();
			this.TabPage3.ResumeLayout(false);
			this.TabPage4.ResumeLayout(false);
			this.TabPage4.PerformLayout();
			this.TabPage7.ResumeLayout(false);
			this.TabPage5.ResumeLayout(false);
			this.TabPage5.PerformLayout();
			this.TabPage6.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void TabPage1_Click(object sender, EventArgs e)
		{
		}

		private void TextSelect4_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Only DialogResult.OK applies, and that is done by the caller: ClosedCallback reads the
		/// result, applies Options on OK, and disposes the form. Any other way of closing drops the
		/// edits made to Options.
		/// </summary>
		private void frmOptions_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The callback runs after the close and can read the DialogResult that btnOk_Click or
			// btnCancel_Click set just before.
			m_oClosedCallback?.Invoke();
		}

		/// <summary>
		/// Shows the form without blocking. ApplyCallback applies Options without closing: no
		/// control of this form applies at once, so it is kept but not called. ClosedCallback runs
		/// when the form has closed.
		/// </summary>
		public void ShowAndExecute(GALRARIX.Common.FormWrapper owner, Action ApplyCallback, Action ClosedCallback)
		{
			// Both callbacks are stored before the form is shown, so a close that comes right away
			// still reaches ClosedCallback.
			m_oApplyCallback = ApplyCallback;
			m_oClosedCallback = ClosedCallback;
			// Centring comes before Show because CenterInOwner sets StartPosition to Manual, which
			// takes effect only if it is set before the form first appears.
			CenterInOwner(owner);
			// With no owner the form is a free window. With an owner it stays above the owner's
			// window and closes with it.
			if (owner is null)
			{
				Show();
			}
			else
			{
				Show(owner.Form);
			}
		}

		/// <summary>
		/// None leaves the tab that is shown.
		/// </summary>
		public void SwitchToTab(OptionsTabEnum TabToShow)
		{
			// Each case picks a page by reference rather than by index, so the order of
			// TabControl1's pages does not affect which page is chosen.
			switch (TabToShow)
			{
				case OptionsTabEnum.Keys:
					TabControl1.SelectedTab = TabPage1;
					break;
				case OptionsTabEnum.Colors:
					TabControl1.SelectedTab = TabPage2;
					break;
				case OptionsTabEnum.Teams:
					TabControl1.SelectedTab = TabPage3;
					break;
				case OptionsTabEnum.Media:
					TabControl1.SelectedTab = TabPage4;
					break;
				case OptionsTabEnum.Text:
					TabControl1.SelectedTab = TabPage7;
					break;
				case OptionsTabEnum.Other:
					TabControl1.SelectedTab = TabPage5;
					break;
				case OptionsTabEnum.WebRemote:
					TabControl1.SelectedTab = TabPage6;
					break;
			}
		}

		/// <summary>
		/// After an import of a previous version's options, tells the user where they came from
		/// and asks for a review.
		/// </summary>
		public void DoPostShowActions(ShowOptionsInfo TheShowOptionsInfo)
		{
			// A null info means there is nothing to report, and no message is shown.
			if (TheShowOptionsInfo is null)
			{
				return;
			}
			// The two messages are independent, so either, both or neither may appear, and they
			// appear in this order.
			if (TheShowOptionsInfo.ShowImportCompletedMessageProgramName is object)
			{
				Interaction.MsgBox("Options were imported from " + TheShowOptionsInfo.ShowImportCompletedMessageProgramName + ".", MsgBoxStyle.Information, Application.ProductName);
			}
			if (TheShowOptionsInfo.ShowImportReviewMessage)
			{
				Interaction.MsgBox("Please review the options.", MsgBoxStyle.Information, Application.ProductName);
			}
		}

		/// <summary>
		/// Centres the form on the owner's window, or on the screen when there is no owner.
		/// </summary>
		public void CenterInOwner(GALRARIX.Common.FormWrapper owner)
		{
			// Example: an owner at (100, 50) sized 800×600 and a form of 655×530 give Left 100 +
			// (800 − 655) / 2 = 172 and Top 50 + (600 − 530) / 2 = 85, using integer division. A
			// form larger than the area gets a negative offset and starts left of or above it.
			Rectangle Area = owner is null ? Screen.FromControl(this).WorkingArea : owner.Form.Bounds;
			// Manual makes the form use Location instead of the CenterParent set in
			// InitializeComponent.
			StartPosition = FormStartPosition.Manual;
			Location = new Point(Area.Left + (Area.Width - Width) / 2, Area.Top + (Area.Height - Height) / 2);
		}

		private void frmOptions_Load(object sender, EventArgs e)
		{
			// Every control is filled from Options, the caller's copy. m_Loading is still true, so
			// none of the change handlers writes the values back.
			LoadKeySelects();
			// When highlighting is on, Options must hold a thickness of 1 to 5 for the next step,
			// because NumericUpDown throws ArgumentOutOfRangeException for a Value outside Minimum
			// and Maximum.
			LoadColorSelects();
			// Thickness 0 means the selected element is not highlighted.
			udSelectedThickness.Value = Options.SelectedElementDisplayScreenEnabled.Value ? Options.SelectedElementDisplayScreenThickness.Value : 0;
			tsTeamNameHome.Text = Options.Team1.Name.Value;
			tsTeamNameVisitor.Text = Options.Team2.Name.Value;
			// Files show the local file to use, which the caller filled in before showing the form.
			psTeamLogoHome.Picture = Options.Team1.Logo.UseFilePath;
			psTeamLogoVisitor.Picture = Options.Team2.Logo.UseFilePath;
			ssBuzzer.Sound = Options.SoundBuzzer.UseFilePath;
			ssEndOfPeriod.Sound = Options.SoundEndOfPeriod.UseFilePath;
			ssEndOfTimeout.Sound = Options.SoundEndOfTimeout.UseFilePath;
			// A missing or empty queue shows "", and no queue is created while loading.
			msVideo1.Media = GetVideoFile(1);
			msVideo2.Media = GetVideoFile(2);
			msVideo3.Media = GetVideoFile(3);
			// Only the message text is loaded. Whether the top display shows the message is set
			// later, by tsTitle_TextChanged on the first edit of the title.
			tsTitle.Text = Options.TopDisplayContent.Message.Value;
			// The three times are loaded independently, and nothing here compares them, so a
			// timeout may be longer than a period.
			tsPeriodLength.Time = Options.TimePeriodLength.Value;
			tsTimeOutLength.Time = Options.TimeTimeout1.Value;
			tsTimeOut2Length.Time = Options.TimeTimeout2.Value;
			// The control screen is a screen of the profile, not a saved option. Setting CheckState
			// from code does not raise Click, so no licence check runs here.
			chkShowControlScreen.Checked = NonSavedOptions.ShowControlScreen.Value;
			// The profile always keeps the size and position of each screen, so this box stays
			// checked.
			chkSaveWindowState.Checked = true;
			chkSaveWindowState.Enabled = false;
			// btnResetAllText_Click does not reuse LoadTextSelects. It sets the texts with
			// m_Loading false, so the handlers write them into Options.
			LoadTextSelects();
			// These two settings go straight into their selectors, with no check of the values.
			dsDigitType.DigitTypeSetting = Options.DigitType.Value;
			cdsPeriodDirection.ClockDirectionSetting = Options.PeriodClockDirection.Value;
			// Remote settings are read from the scoreboard's interactive options and its server,
			// not from Options. They stay outside the OK/Cancel copy, and Cancel does not undo
			// them.
			RemoteOptions remoteConfig = roRemote;
			// A ref argument needs a variable, and roRemote is a property, so it is copied to a
			// local. Assigning it back runs the setter on the same control, which detaches both
			// remote handlers and attaches them again.
			RemoteServerToConfig(ref remoteConfig);
			roRemote = remoteConfig;
			// This must remain the last step. Any control populated after it would write back
			// into Options and go through the video licence check.
			m_Loading = false;
		}

		/// <summary>
		/// The KeySelects of the form. The video keys come last.
		/// </summary>
		private GALRARIX.Options.KeySelect[] GetKeySelects()
		{
			// The order matters twice: LoadKeySelects fills the controls in this order, and
			// GetKeySelect returns the first control in it whose option matches.
			return new GALRARIX.Options.KeySelect[] { ksStartStopClock, ksResetClock, ksGameClockSwitch, ksBuzzer, ksHomeScorePlus1, ksHomeScorePlus2, ksHomeScorePlus3, ksVisitorScorePlus1, ksVisitorScorePlus2, ksVisitorScorePlus3, ksPeriodPlus1, ksNewGame, ksNoPoss, ksTimeOut, ksTimeOut2, ksShowScoreboard, ksVideo1, ksVideo2, ksVideo3 };
		}

		/// <summary>
		/// The key option a KeySelect edits. A video key is the trigger key of the queue "Video 1"
		/// to "Video 3"; when that queue does not exist, it is created if CreateVideoQueue is true,
		/// and otherwise there is no option (null).
		/// </summary>
		private GALRARIX.OptionsModular.KeyOption GetKeyOption(GALRARIX.Options.KeySelect TheKeySelect, bool CreateVideoQueue)
		{
			// Controls are matched by identity. The video keys are tested first because they are
			// the only ones that may have no option.
			if (TheKeySelect == ksVideo1)
			{
				// With CreateVideoQueue false and no queue, the null-conditional yields null
				// instead of throwing.
				return GetVideoQueue(1, CreateVideoQueue)?.TriggerKey;
			}
			if (TheKeySelect == ksVideo2)
			{
				return GetVideoQueue(2, CreateVideoQueue)?.TriggerKey;
			}
			if (TheKeySelect == ksVideo3)
			{
				return GetVideoQueue(3, CreateVideoQueue)?.TriggerKey;
			}
			if (TheKeySelect == ksStartStopClock)
			{
				// The start/stop control edits only the start key. KeyPeriodClockStop has no
				// control on this form.
				return Options.KeyPeriodClockStart;
			}
			if (TheKeySelect == ksResetClock)
			{
				return Options.KeyPeriodClockReset;
			}
			if (TheKeySelect == ksGameClockSwitch)
			{
				return Options.KeyShowGameClockTimeOfDay;
			}
			if (TheKeySelect == ksBuzzer)
			{
				return Options.KeyBuzzerSound;
			}
			if (TheKeySelect == ksHomeScorePlus1)
			{
				return Options.KeyTeam1ScorePlus1;
			}
			if (TheKeySelect == ksHomeScorePlus2)
			{
				return Options.KeyTeam1ScorePlus2;
			}
			if (TheKeySelect == ksHomeScorePlus3)
			{
				return Options.KeyTeam1ScorePlus3;
			}
			if (TheKeySelect == ksVisitorScorePlus1)
			{
				return Options.KeyTeam2ScorePlus1;
			}
			if (TheKeySelect == ksVisitorScorePlus2)
			{
				return Options.KeyTeam2ScorePlus2;
			}
			if (TheKeySelect == ksVisitorScorePlus3)
			{
				return Options.KeyTeam2ScorePlus3;
			}
			if (TheKeySelect == ksPeriodPlus1)
			{
				return Options.KeyPeriodPlus1;
			}
			if (TheKeySelect == ksNewGame)
			{
				return Options.KeyNewGame;
			}
			if (TheKeySelect == ksNoPoss)
			{
				return Options.KeyPossessionNone;
			}
			if (TheKeySelect == ksTimeOut)
			{
				return Options.KeyTimeout1;
			}
			if (TheKeySelect == ksTimeOut2)
			{
				return Options.KeyTimeout2;
			}
			// Any control not matched above falls through to this, so a KeySelect that is not one
			// of the form's would edit the show-scoreboard key.
			return Options.KeyShowScoreboard;
		}

		/// <summary>
		/// The KeySelect that edits a key option, or null for a key the form has no control for.
		/// </summary>
		private GALRARIX.Options.KeySelect GetKeySelect(GALRARIX.OptionsModular.KeyOption TheKeyOption)
		{
			// Passing false keeps the search from creating video queues. A video control with no
			// queue yields null and cannot match the option it is given.
			foreach (GALRARIX.Options.KeySelect ThisKeySelect in GetKeySelects())
			{
				if (GetKeyOption(ThisKeySelect, false) == TheKeyOption)
				{
					return ThisKeySelect;
				}
			}
			return null;
		}

		/// <summary>
		/// Every key option of the scoreboard, in the same order for any ScoreboardOptions.
		/// </summary>
		private static GALRARIX.OptionsModular.KeyOption[] GetAllKeyOptions(ScoreboardOptions TheOptions)
		{
			// Lists 26 options, including keys that have no control here, such as the clock stop
			// key and the minus keys. The video queue trigger keys are not in it.
			return new GALRARIX.OptionsModular.KeyOption[] { TheOptions.KeyPeriodClockStart, TheOptions.KeyPeriodClockStop, TheOptions.KeyPeriodClockReset, TheOptions.KeyTimeout1, TheOptions.KeyTimeout2, TheOptions.KeyShowGameClockTimeOfDay, TheOptions.KeyPeriodPlus1, TheOptions.KeyPeriodMinus1, TheOptions.KeyPossessionTeam1, TheOptions.KeyPossessionTeam2, TheOptions.KeyPossessionNone, TheOptions.KeyBonusTeam1, TheOptions.KeyBonusTeam2, TheOptions.KeyClearValue, TheOptions.KeyNewGame, TheOptions.KeyBuzzerSound, TheOptions.KeyShowScoreboard, TheOptions.KeyShowCorrectionScreen, TheOptions.KeyTeam1ScorePlus1, TheOptions.KeyTeam1ScorePlus2, TheOptions.KeyTeam1ScorePlus3, TheOptions.KeyTeam1ScoreMinus1, TheOptions.KeyTeam2ScorePlus1, TheOptions.KeyTeam2ScorePlus2, TheOptions.KeyTeam2ScorePlus3, TheOptions.KeyTeam2ScoreMinus1 };
		}

		private void LoadKeySelects()
		{
			foreach (GALRARIX.Options.KeySelect ThisKeySelect in GetKeySelects())
			{
				// A video control whose queue does not exist shows Keys.None.
				ThisKeySelect.KeyCode = GetKeyOption(ThisKeySelect, false)?.Value ?? Keys.None;
			}
		}

		/// <summary>
		/// A key that the key group does not allow is refused, and the control keeps its key. A key
		/// that another action already has is taken from that action, which is left without a key.
		/// </summary>
		private void KeySelect_KeyChanging(ref GALRARIX.Options.KeySelect sender, Keys NewKey, ref bool Cancel)
		{
			// The guard keeps key codes that Load or a reset puts into the controls from being
			// checked, moved or written back.
			if (m_Loading)
			{
				return;
			}
			// false means no queue is created just to check the key, even if the key is later
			// refused.
			GALRARIX.OptionsModular.KeyOption TheKeyOption = GetKeyOption(sender, false);
			// A video key whose queue does not exist yet is checked against the key group that the
			// queue joins when it is made.
			bool Disallowed = TheKeyOption is object ? TheKeyOption.IsKeyDisallowed(NewKey) : Options.KeyGroup.DisallowedKeys.Contains(NewKey);
			if (Disallowed)
			{
				Interaction.MsgBox("The " + NewKey.ToString() + " key cannot be used.", MsgBoxStyle.Exclamation, Application.ProductName);
				Cancel = true;
				return;
			}
			if (TheKeyOption is null)
			{
				// Clearing a video key whose queue does not exist needs no option, so no empty
				// queue is created for it.
				if (NewKey == Keys.None)
				{
					return;
				}
				// The key is now allowed and is not None, so the queue is created and its trigger
				// key is edited.
				TheKeyOption = GetKeyOption(sender, true);
			}
			// Example: giving F5 to Home score +1 while Timeout 1 has F5 returns the Timeout 1
			// option. It is cleared, its control shows None, and the message names it by that
			// control's KeyName.
			GALRARIX.OptionsModular.KeyOption OtherKeyOption = TheKeyOption.GetKeyOptionUsingKeyExcludingSelf(NewKey);
			if (OtherKeyOption is object)
			{
				OtherKeyOption.Value = Keys.None;
				GALRARIX.Options.KeySelect OtherKeySelect = GetKeySelect(OtherKeyOption);
				// DisplayName names an action that has no control here, such as one listed only in
				// GetAllKeyOptions.
				string OtherName = OtherKeyOption.DisplayName;
				if (OtherKeySelect is object)
				{
					OtherKeySelect.KeyCode = Keys.None;
					OtherName = OtherKeySelect.KeyName;
				}
				Interaction.MsgBox("The " + NewKey.ToString() + " key was used for " + OtherName + ". It is now used for " + sender.KeyName + ", and " + OtherName + " has no key.", MsgBoxStyle.Information, Application.ProductName);
			}
			// The other action has already lost the key. Both changes live in Options, so a later
			// Cancel discards them together.
			TheKeyOption.Value = NewKey;
		}

		private GALRARIX.Options.ColorSelect[] GetColorSelects()
		{
			// Nine controls. LoadColorSelects and btnResetColors_Click walk them in this order.
			return new GALRARIX.Options.ColorSelect[] { csFormBackground, csNumberBackground, csPeriod, csScores, csText, csPeriodTime, csBonusLights, csPossLights, csSelectedElement };
		}

		/// <summary>
		/// The colour options a ColorSelect edits; the control shows the first. The text colour is
		/// that of the texts and borders and of both team names.
		/// </summary>
		private GALRARIX.OptionsModular.ColorOption[] GetColorOptions(GALRARIX.Options.ColorSelect TheColorSelect, ScoreboardOptions TheOptions)
		{
			// Controls are matched by identity. The last return catches csSelectedElement and any
			// control not tested above.
			if (TheColorSelect == csFormBackground)
			{
				return new[] { TheOptions.ColorBackground };
			}
			if (TheColorSelect == csNumberBackground)
			{
				return new[] { TheOptions.ColorNumberBackground };
			}
			if (TheColorSelect == csPeriod)
			{
				return new[] { TheOptions.ColorPeriod };
			}
			if (TheColorSelect == csScores)
			{
				return new[] { TheOptions.ColorScores };
			}
			if (TheColorSelect == csText)
			{
				// btnResetColors_Click pairs this array for the current and the default options by
				// index, so both must keep this length and order.
				return new[] { TheOptions.ColorTextAndBorders, TheOptions.ColorTeam1Name, TheOptions.ColorTeam2Name };
			}
			if (TheColorSelect == csPeriodTime)
			{
				return new[] { TheOptions.ColorPeriodClock };
			}
			if (TheColorSelect == csBonusLights)
			{
				return new[] { TheOptions.ColorBonusOn };
			}
			if (TheColorSelect == csPossLights)
			{
				return new[] { TheOptions.ColorPossessionOn };
			}
			return new[] { TheOptions.SelectedElementDisplayScreenColor };
		}

		private void LoadColorSelects()
		{
			foreach (GALRARIX.Options.ColorSelect ThisColorSelect in GetColorSelects())
			{
				// Every branch of GetColorOptions returns at least one option, so index 0 exists.
				// If the team name colours differ from the text colour, csText shows only the text
				// colour, and its next change overwrites all three.
				ThisColorSelect.SelectedColor = GetColorOptions(ThisColorSelect, Options)[0].Value;
			}
		}

		private void ColorSelect_ColorChanged(ref GALRARIX.Options.ColorSelect sender, Color NewColor)
		{
			if (m_Loading)
			{
				return;
			}
			// For csText this sets three colours at once; btnResetColors_Click is the only other
			// place that writes them.
			foreach (GALRARIX.OptionsModular.ColorOption ThisColorOption in GetColorOptions(sender, Options))
			{
				ThisColorOption.Value = NewColor;
			}
		}

		private void LoadTextSelects()
		{
			// The controls limit these texts to 16, 10 and 10 characters, but loading assigns
			// whatever Options holds.
			tsPeriodHalf.Text = Options.TextPeriod.Value;
			tsBonus.Text = Options.TextBonus.Value;
			tsPossession.Text = Options.TextPossession.Value;
		}

		/// <summary>
		/// The queue named "Video 1" to "Video 3". When there is none and Create is true, a queue
		/// of that name is added, without videos; otherwise null.
		/// </summary>
		private GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue GetVideoQueue(int VideoNumber, bool Create)
		{
			// Example: VideoNumber 2 gives "Video 2". The match is exact and case-sensitive, so a
			// queue whose name differs in case is not found, and a new one is created on demand.
			string TheName = "Video " + VideoNumber.ToString();
			// If several queues share the name, the first one in the list is used.
			foreach (GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue ThisQueue in Options.VideoPlayer.VideoQueues)
			{
				if (ThisQueue.Name.Value == TheName)
				{
					return ThisQueue;
				}
			}
			if (!Create)
			{
				return null;
			}
			var NewQueue = new GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue();
			NewQueue.Name.Value = TheName;
			// Added to the list, the queue's trigger key joins the options' key group.
			Options.VideoPlayer.VideoQueues.Add(NewQueue);
			return NewQueue;
		}

		/// <summary>
		/// The first video of the queue "Video N", or "" for none.
		/// </summary>
		private string GetVideoFile(int VideoNumber)
		{
			GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue TheQueue = GetVideoQueue(VideoNumber, false);
			if (TheQueue is null || TheQueue.Videos.Count == 0)
			{
				return "";
			}
			// UseFilePath is shown, as for the logos and sounds, while VideoMediaChanging writes
			// Value.
			return TheQueue.Videos[0].VideoFile.UseFilePath;
		}

		/// <summary>
		/// This puts the default sound into the control, whose SoundChanged handler stores it.
		/// </summary>
		private void ssEndOfTimeout_DefaultClicked(ref GALRARIX.Options.SoundSelect sender)
		{
			ssEndOfTimeout.Sound = new ScoreboardOptions().SoundEndOfTimeout.Value;
		}

		private void ssEndOfTimeout_SoundChanged(ref GALRARIX.Options.SoundSelect sender, string NewSound)
		{
			if (m_Loading)
			{
				return;
			}
			// Writes Value; Load showed UseFilePath, so what appears after the next load is
			// decided by the option, not by this form.
			Options.SoundEndOfTimeout.Value = NewSound;
		}

		private void tsTimeOutLength_TimeChanged(ref GALRARIX.Options.TimeSelect sender, TimeSpan NewTime)
		{
			if (m_Loading)
			{
				return;
			}
			// The selector caps the entry at 99 minutes 59 seconds with no hours, so the time
			// arrives within that limit.
			Options.TimeTimeout1.Value = NewTime;
		}

		private void tsTimeOut2Length_TimeChanged(ref GALRARIX.Options.TimeSelect sender, TimeSpan NewTime)
		{
			if (m_Loading)
			{
				return;
			}
			Options.TimeTimeout2.Value = NewTime;
		}

		private void cdsPeriodDirection_ClockDirectionChanged(ref GALRARIX.Options.ClockDirectionSelect sender, GALRARIX.Timing.TimeKeeper.CountDirectionEnum NewSetting)
		{
			if (m_Loading)
			{
				return;
			}
			Options.PeriodClockDirection.Value = NewSetting;
		}

		/// <summary>
		/// Close raises FormClosed, whose callback sees this result and discards Options.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult does not close a form opened with Show, so Close must still be
			// called.
			base.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Close raises FormClosed, whose callback sees this result, applies Options and saves them.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Nothing is reset unless the user answers Yes. Every key of the scoreboard goes back to
		/// its default, those without a control here included, so no two actions share a key; the
		/// video queues have no default key.
		/// </summary>
		private void btnResetKeys_Click(object sender, EventArgs e)
		{
			// MsgBox returns Yes only for the Yes button, and any other answer leaves every key as
			// it is.
			if (Interaction.MsgBox("Are you sure you want to reset all keys?", MsgBoxStyle.YesNo | MsgBoxStyle.Question, "Reset All Keys?") == MsgBoxResult.Yes)
			{
				// Index pairs each current option with the same key in a new ScoreboardOptions,
				// whose values are the defaults.
				GALRARIX.OptionsModular.KeyOption[] DefaultKeyOptions = GetAllKeyOptions(new ScoreboardOptions());
				GALRARIX.OptionsModular.KeyOption[] TheKeyOptions = GetAllKeyOptions(Options);
				// The queues keep their names and videos; only their trigger keys are emptied.
				foreach (GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue ThisQueue in Options.VideoPlayer.VideoQueues)
				{
					ThisQueue.TriggerKey.Value = Keys.None;
				}
				for (int Index = 0; Index < TheKeyOptions.Length; Index++)
				{
					TheKeyOptions[Index].Value = DefaultKeyOptions[Index].Value;
				}
				// The flag is raised around the refill so KeySelect_KeyChanging runs no checks,
				// messages or moves for each control.
				m_Loading = true;
				LoadKeySelects();
				m_Loading = false;
			}
		}

		/// <summary>
		/// Nothing is reset unless the user answers Yes. The colours the controls edit go back to
		/// their defaults.
		/// </summary>
		private void btnResetColors_Click(object sender, EventArgs e)
		{
			if (Interaction.MsgBox("Are you sure you want to reset all colors?", MsgBoxStyle.YesNo | MsgBoxStyle.Question, "Reset All Colors?") == MsgBoxResult.Yes)
			{
				// Example: for csText both arrays have three entries, so the text, home name and
				// visitor name colours each return to their own default, even if those defaults
				// differ.
				ScoreboardOptions DefaultOptions = new ScoreboardOptions();
				foreach (GALRARIX.Options.ColorSelect ThisColorSelect in GetColorSelects())
				{
					GALRARIX.OptionsModular.ColorOption[] DefaultColorOptions = GetColorOptions(ThisColorSelect, DefaultOptions);
					GALRARIX.OptionsModular.ColorOption[] TheColorOptions = GetColorOptions(ThisColorSelect, Options);
					for (int Index = 0; Index < TheColorOptions.Length; Index++)
					{
						TheColorOptions[Index].Value = DefaultColorOptions[Index].Value;
					}
				}
				// Without the flag, refilling the controls could write each colour back through
				// ColorSelect_ColorChanged, and for csText that would set both team name colours
				// to the text default.
				m_Loading = true;
				LoadColorSelects();
				m_Loading = false;
			}
		}

		/// <summary>
		/// Thickness 0 switches the highlight of the selected element off. Any other thickness
		/// switches it on with that thickness.
		/// </summary>
		private void udSelectedThickness_ValueChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			// Example: 3 turns the highlight on with thickness 3. 0 turns it off and leaves the
			// last thickness in Options, so raising the value again sets it afresh.
			int Thickness = (int)udSelectedThickness.Value;
			Options.SelectedElementDisplayScreenEnabled.Value = Thickness > 0;
			if (Thickness > 0)
			{
				Options.SelectedElementDisplayScreenThickness.Value = Thickness;
			}
		}

		private void tsTeamNameHome_TextChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			// The name is stored as typed, up to the 25 characters the control allows, and an
			// empty name is stored as empty.
			Options.Team1.Name.Value = tsTeamNameHome.Text;
		}

		private void tsTeamNameVisitor_TextChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			Options.Team2.Name.Value = tsTeamNameVisitor.Text;
		}

		private void psTeamLogoHome_PictureChanged(ref GALRARIX.Options.PictureSelect sender, string NewPicture)
		{
			if (m_Loading)
			{
				return;
			}
			// The new path goes to Value, while Load shows UseFilePath.
			Options.Team1.Logo.Value = NewPicture;
		}

		private void psTeamLogoVisitor_PictureChanged(ref GALRARIX.Options.PictureSelect sender, string NewPicture)
		{
			if (m_Loading)
			{
				return;
			}
			Options.Team2.Logo.Value = NewPicture;
		}

		private void ssBuzzer_SoundChanged(ref GALRARIX.Options.SoundSelect sender, string NewSound)
		{
			if (m_Loading)
			{
				return;
			}
			Options.SoundBuzzer.Value = NewSound;
		}

		private void ssEndOfPeriod_SoundChanged(ref GALRARIX.Options.SoundSelect sender, string NewSound)
		{
			if (m_Loading)
			{
				return;
			}
			Options.SoundEndOfPeriod.Value = NewSound;
		}

		/// <summary>
		/// This puts the default sound into the control, whose SoundChanged handler stores it.
		/// </summary>
		private void ssBuzzer_DefaultClicked(ref GALRARIX.Options.SoundSelect sender)
		{
			ssBuzzer.Sound = new ScoreboardOptions().SoundBuzzer.Value;
		}

		/// <summary>
		/// This puts the default sound into the control, whose SoundChanged handler stores it.
		/// </summary>
		private void ssEndOfPeriod_DefaultClicked(ref GALRARIX.Options.SoundSelect sender)
		{
			ssEndOfPeriod.Sound = new ScoreboardOptions().SoundEndOfPeriod.Value;
		}

		/// <summary>
		/// The title is the message of the top display, which then shows the message.
		/// </summary>
		private void tsTitle_TextChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			// Even clearing the title leaves ShowContentItem on Message, so the top display then
			// shows an empty message.
			Options.TopDisplayContent.Message.Value = tsTitle.Text;
			Options.TopDisplayContent.ShowContentItem.Value = GALRARIX.OptionsModular.ContentDisplayOption.ContentItemEnum.Message;
		}

		private void tsPeriodHalf_TextChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			// Up to 16 characters, by the control's MaxLength.
			Options.TextPeriod.Value = tsPeriodHalf.Text;
		}

		private void dsDigitType_DigitTypeChanged(ref GALRARIX.Options.DigitTypeSelect sender, GALRARIX.LED.LEDTypeEnum NewSetting)
		{
			if (m_Loading)
			{
				return;
			}
			// The handler fires only after loading, so Load's assignment of DigitTypeSetting is
			// never written back.
			Options.DigitType.Value = NewSetting;
		}

		private void tsPeriodLength_TimeChanged(ref GALRARIX.Options.TimeSelect sender, TimeSpan NewTime)
		{
			if (m_Loading)
			{
				return;
			}
			// The period length is stored as given, with no check against the timeout lengths.
			Options.TimePeriodLength.Value = NewTime;
		}

		private void chkShowControlScreen_CheckStateChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			// On a check, CheckStateChanged fires before Click. If the licence is then refused,
			// the Click handler unchecks the box and this runs again, storing false.
			NonSavedOptions.ShowControlScreen.Value = chkShowControlScreen.Checked;
		}

		private void chkShowControlScreen_Validating(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Click fires after the box has toggled, so the state read here is the new one. Only
		/// checking the box asks for the licence, and only while the control screen is not
		/// already shown. When the licence is refused, the box is unchecked again.
		/// </summary>
		private void chkShowControlScreen_Click(object sender, EventArgs e)
		{
			if (chkShowControlScreen.CheckState == CheckState.Checked && !Scoreboard.IsControlScreenEnabled())
			{
				if (Scoreboard.RegistrationFeatureEnable(BasketballScoreboardStandard.LicensedFeatureTypeEnum.ControlScreen, this) == GALRARIX.Registration.RegMain.FeatureStateReturn.Disable)
				{
					// Setting CheckState here raises CheckStateChanged, which stores false in
					// NonSavedOptions.
					chkShowControlScreen.CheckState = CheckState.Unchecked;
				}
			}
		}

		/// <summary>
		/// This writes straight into the scoreboard's interactive options, saves them and
		/// reconfigures the running server at once. Remote credentials and port therefore take
		/// effect before OK, and Cancel does not revert them.
		/// </summary>
		private void roRemote_ConfigChanged()
		{
			if (m_Loading)
			{
				return;
			}
			// The same copy and assign-back as in Load: a ref argument needs a variable, and the
			// setter runs again on the same control.
			RemoteOptions remoteConfig = roRemote;
			RemoteConfigToOptions(ref remoteConfig, Scoreboard.InteractiveOptions.WebRemoteOptions);
			roRemote = remoteConfig;
			// The options are applied to the server first, then saved, and the running state shown
			// is refreshed only after both.
			Scoreboard.WebRemoteServerManager.MakeServerUseOptions();
			Scoreboard.InteractiveOptionsSave();
			// A new port or login may have restarted the server elsewhere.
			remoteConfig = roRemote;
			RemoteServerToConfigRunningState(ref remoteConfig);
			roRemote = remoteConfig;
		}

		private void roRemote_RunningChanged(bool NewRunning)
		{
			if (m_Loading)
			{
				return;
			}
			// Only starting needs a licence; a stop request always goes through.
			if (NewRunning)
			{
				if (Scoreboard.RegistrationFeatureEnable(BasketballScoreboardStandard.LicensedFeatureTypeEnum.WebRemote, this) == GALRARIX.Registration.RegMain.FeatureStateReturn.Disable)
				{
					// A refused licence turns the request into a stop, so the options record
					// Running as false.
					NewRunning = false;
				}
			}
			Scoreboard.InteractiveOptions.WebRemoteOptions.Running.Value = NewRunning;
			Scoreboard.WebRemoteServerManager.MakeServerUseOptions();
			Scoreboard.InteractiveOptionsSave();
			RemoteOptions remoteConfig = roRemote;
			RemoteServerToConfigRunningState(ref remoteConfig);
			roRemote = remoteConfig;
			// The options keep Running true even when the start failed. Only this message and the
			// control's running state show the failure.
			if (NewRunning && !Scoreboard.WebRemoteServerManager.Running)
			{
				Interaction.MsgBox("The server failed to start.  Try changing the port or selecting Auto.", MsgBoxStyle.Exclamation, Application.ProductName);
			}
		}

		/// <summary>
		/// The login and the port as the control shows them go into the web remote options.
		/// </summary>
		private void RemoteConfigToOptions(ref RemoteOptions RemoteConfig, HttpRemoteServerOption TheOptions)
		{
			// Running and the endpoint are not copied. They come from the server manager, not from
			// the control.
			TheOptions.Username.Value = RemoteConfig.Username;
			TheOptions.Password.Value = RemoteConfig.Password;
			TheOptions.Port.Value = RemoteConfig.Port;
			TheOptions.PortAuto.Value = RemoteConfig.PortAuto;
		}

		/// <summary>
		/// This copies every remote setting from the web remote options into the control, and the
		/// server's running state and endpoint come last.
		/// </summary>
		private void RemoteServerToConfig(ref RemoteOptions RemoteConfig)
		{
			HttpRemoteServerOption TheOptions = Scoreboard.InteractiveOptions.WebRemoteOptions;
			RemoteConfig.Username = TheOptions.Username.Value;
			RemoteConfig.Password = TheOptions.Password.Value;
			RemoteConfig.PortAuto = TheOptions.PortAuto.Value;
			RemoteConfig.Port = TheOptions.Port.Value;
			RemoteServerToConfigRunningState(ref RemoteConfig);
		}

		private void RemoteServerToConfigRunningState(ref RemoteOptions RemoteConfig)
		{
			// Both values come from the server manager, so the control shows the server's real
			// state, which may differ from the Running option.
			RemoteConfig.Running = Scoreboard.WebRemoteServerManager.Running;
			RemoteConfig.LocalEndPoint = Scoreboard.WebRemoteServerManager.LocalEndPoint;
		}

		/// <summary>
		/// The profile always keeps the size and position of the screens: there is nothing to
		/// store, and the box is disabled on Load.
		/// </summary>
		private void chkSaveWindowState_Click(object sender, EventArgs e)
		{
		}

		private void btnPrintForm_Click(object sender, EventArgs e)
		{
			// The chosen printer settings replace PrintForm1's, and landscape is forced whatever
			// the user picked.
			if (PrintDialog1.ShowDialog(this) != DialogResult.Cancel)
			{
				PrintForm1.PrinterSettings = PrintDialog1.PrinterSettings;
				PrintForm1.PrinterSettings.DefaultPageSettings.Landscape = true;
				// ClientAreaOnly prints the client area as it is now. The button sits on Key
				// Settings, so that tab is the one printed.
				PrintForm1.Print(this, Microsoft.VisualBasic.PowerPacks.Printing.PrintForm.PrintOption.ClientAreaOnly);
			}
		}

		private void tsBonus_TextChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			// Up to 10 characters, by the control's MaxLength.
			Options.TextBonus.Value = tsBonus.Text;
		}

		private void tsPossession_TextChanged(object sender, EventArgs e)
		{
			if (m_Loading)
			{
				return;
			}
			// Up to 10 characters, by the control's MaxLength.
			Options.TextPossession.Value = tsPossession.Text;
		}

		/// <summary>
		/// The three texts go back to their defaults, and each control's TextChanged handler stores
		/// them. Answering No changes nothing.
		/// </summary>
		private void btnResetAllText_Click(object sender, EventArgs e)
		{
			if (Interaction.MsgBox("Are you sure you want to reset all text?", MsgBoxStyle.YesNo | MsgBoxStyle.Question, "Reset All Text?") == MsgBoxResult.Yes)
			{
				ScoreboardOptions DefaultOptions = new ScoreboardOptions();
				// Unlike the key and colour resets, m_Loading stays false here, because the
				// TextChanged handlers are the path that writes these defaults into Options.
				tsPeriodHalf.Text = DefaultOptions.TextPeriod.Value;
				tsBonus.Text = DefaultOptions.TextBonus.Value;
				tsPossession.Text = DefaultOptions.TextPossession.Value;
			}
		}

		/// <summary>
		/// All three video slots share one rule in VideoMediaChanging.
		/// </summary>
		private void msVideo1_MediaChanging(ref GALRARIX.Options.MediaSelect sender, string NewMedia, ref bool Cancel)
		{
			VideoMediaChanging(1, sender, NewMedia, ref Cancel);
		}

		private void msVideo2_MediaChanging(ref GALRARIX.Options.MediaSelect sender, string NewMedia, ref bool Cancel)
		{
			VideoMediaChanging(2, sender, NewMedia, ref Cancel);
		}

		private void msVideo3_MediaChanging(ref GALRARIX.Options.MediaSelect sender, string NewMedia, ref bool Cancel)
		{
			VideoMediaChanging(3, sender, NewMedia, ref Cancel);
		}

		/// <summary>
		/// The licence is checked only when a slot goes from no video to some video after loading
		/// has finished. Replacing one video with another, or clearing a slot, never checks. While
		/// m_Loading is true, saved videos are shown without any prompt. CompareString treats null
		/// as empty, so a null Media counts as no video. The video is the first of the queue
		/// "Video N", which is made when a video is given and there is none.
		/// </summary>
		private void VideoMediaChanging(int VideoNumber, GALRARIX.Options.MediaSelect sender, string NewMedia, ref bool Cancel)
		{
			if (m_Loading)
			{
				return;
			}
			// sender.Media still holds the old file here, since the control has not yet taken
			// NewMedia.
			if (Operators.CompareString(sender.Media, "", false) == 0 && Operators.CompareString(NewMedia, "", false) != 0)
			{
				if (Scoreboard.RegistrationFeatureEnable(BasketballScoreboardStandard.LicensedFeatureTypeEnum.Videos, this) == GALRARIX.Registration.RegMain.FeatureStateReturn.Disable)
				{
					// Cancel keeps the slot empty, and nothing is written to Options.
					Cancel = true;
					return;
				}
			}
			// HaveVideo also decides whether a missing queue is created, so clearing a slot that
			// has no queue returns at once.
			bool HaveVideo = Operators.CompareString(NewMedia, "", false) != 0;
			GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue TheQueue = GetVideoQueue(VideoNumber, HaveVideo);
			if (TheQueue is null)
			{
				return;
			}
			if (!HaveVideo)
			{
				// Clearing removes only the first video. Any later videos of the queue stay, and
				// after the next load the slot shows the one that is now first.
				if (TheQueue.Videos.Count > 0)
				{
					TheQueue.Videos.RemoveAt(0);
				}
				return;
			}
			// An existing queue with no videos gets one entry. Otherwise the first video's file is
			// replaced in place, and its other settings are kept.
			if (TheQueue.Videos.Count == 0)
			{
				TheQueue.Videos.Add(new GALRARIX.OptionsModular.VideoPlayerOptionVideo());
			}
			TheQueue.Videos[0].VideoFile.Value = NewMedia;
		}
	}
}
