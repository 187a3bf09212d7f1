/*
 * Lets an operator correct a scoreboard's two team scores, its period number and its period time.
 * On load the selectors take the scoreboard's current values, and each Set button writes one
 * selector back through the matching controller. Label texts follow the scoreboard's options and
 * are refreshed on every OptionsChanged event. The period time controls are enabled only while the
 * watched main-clock flag is true. Scoreboard must be assigned before the form loads, because Load
 * reads it without a null check; closing saves interactive options.
 */
namespace Basketball_Scoreboard_Standard
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	internal partial class frmCorrection : System.Windows.Forms.Form
	{
		private const string SCREEN_NAME = "Correction Screen";

		public frmCorrection()
		{
			// Assigned through the property so that its DataChanged handler is attached; the
			// watcher has no source until Load sets one.
			m_oCanSetMainClockWatcher = new GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<bool>();
			InitializeComponent();
		}

		public BasketballScoreboardStandard Scoreboard
		{
			get
			{
				return m_oScoreboard;
			}
			set
			{
				m_oScoreboard = value;
			}
		}

		private BasketballScoreboardStandard _m_oScoreboard;

		/// <summary>
		/// Each assignment moves the OptionsChanged subscription from the old scoreboard to the new
		/// one, so only the current scoreboard refreshes the labels; assigning null just detaches.
		/// </summary>
		private BasketballScoreboardStandard m_oScoreboard
		{
			get
			{
				return _m_oScoreboard;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				BasketballScoreboardStandard.OptionsChangedEventHandler handler = m_oScoreboard_OptionsChanged;
				if (_m_oScoreboard != null)
				{
					_m_oScoreboard.OptionsChanged -= handler;
				}
				_m_oScoreboard = value;
				if (_m_oScoreboard != null)
				{
					_m_oScoreboard.OptionsChanged += handler;
				}
			}
		}

		private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<bool> _m_oCanSetMainClockWatcher;

		private GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<bool> m_oCanSetMainClockWatcher
		{
			get
			{
				return _m_oCanSetMainClockWatcher;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<bool>.DataChangedEventHandler handler = m_oCanSetMainClockWatcher_DataChanged;
				if (_m_oCanSetMainClockWatcher != null)
				{
					_m_oCanSetMainClockWatcher.DataChanged -= handler;
				}
				_m_oCanSetMainClockWatcher = value;
				if (_m_oCanSetMainClockWatcher != null)
				{
					_m_oCanSetMainClockWatcher.DataChanged += handler;
				}
			}
		}

		private GALRARIX.Common.TextAutoSize m_oTextAutoSizeTeamNames;

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmCorrection_Disposed(object sender, System.EventArgs e)
		{
			// Going through the property unsubscribes OptionsChanged, so the scoreboard stops
			// calling ApplyOptions on a disposed form.
			m_oScoreboard = null;
		}

		private void frmCorrection_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (m_oScoreboard != null)
			{
				m_oScoreboard.InteractiveOptionsSave();
			}
		}

		/// <summary>
		/// Copies both the number and the empty state, so a cleared scoreboard value also shows as
		/// cleared here; for example, a score of 42 becomes decimal 42.
		/// </summary>
		private void NumberContainerControllerToNumberSelect(GALRARIX.NumberComponents.NumberContainer.ExternalController TheNumberContainerController, GALRARIX.Options.NumberSelect TheNumberSelect)
		{
			TheNumberSelect.Value = new decimal(TheNumberContainerController.Value);
			TheNumberSelect.IsEmpty = TheNumberContainerController.IsEmpty;
		}

		/// <summary>
		/// An empty selector clears the controller instead of writing zero; otherwise the
		/// whole-number decimal is converted to a long, so 57 becomes SetValue(57).
		/// </summary>
		private void SetForNumberSelect(GALRARIX.NumberComponents.NumberContainer.ExternalController TheNumberContainerController, GALRARIX.Options.NumberSelect TheNumberSelect)
		{
			if (TheNumberSelect.IsEmpty)
			{
				TheNumberContainerController.ClearValue();
			}
			else
			{
				TheNumberContainerController.SetValue(System.Convert.ToInt64(TheNumberSelect.Value));
			}
		}

		/// <summary>
		/// The selectors start from the scoreboard's current values, and the period time ones
		/// follow whether the main clock may be set.
		/// </summary>
		private void frmCorrection_Load(object sender, System.EventArgs e)
		{
			// From now on the watcher's DataChanged handler enables or disables the period time
			// controls as this flag changes.
			m_oCanSetMainClockWatcher.Source = m_oScoreboard.CanSetMainClock;
			m_oTextAutoSizeTeamNames = new GALRARIX.Common.TextAutoSize(false, lblLeftTeamName, lblRightTeamName);
			ApplyOptions();
			NumberContainerControllerToNumberSelect(m_oScoreboard.Team1ScoreController, nsLeftScore);
			NumberContainerControllerToNumberSelect(m_oScoreboard.Team2ScoreController, nsRightScore);
			NumberContainerControllerToNumberSelect(m_oScoreboard.PeriodController, nsPeriod);
			// The time is read from PeriodTime, but btnPeriodTimeSet_Click writes it back through
			// PeriodTimeController.
			ts2PeriodTime.Time = m_oScoreboard.PeriodTime.CurrentTime;
		}

		private void btnLeftScoreSet_Click(object sender, System.EventArgs e)
		{
			SetForNumberSelect(m_oScoreboard.Team1ScoreController, nsLeftScore);
		}

		private void btnRightScoreSet_Click(object sender, System.EventArgs e)
		{
			SetForNumberSelect(m_oScoreboard.Team2ScoreController, nsRightScore);
		}

		private void btnPeriodTimeSet_Click(object sender, System.EventArgs e)
		{
			// Sends the whole TimeSpan at once. The selector allows 0 to 99 minutes and 0 to 59.9
			// seconds with one decimal.
			m_oScoreboard.PeriodTimeController.SetTime(ts2PeriodTime.Time);
		}

		private void btnPeriodSet_Click(object sender, System.EventArgs e)
		{
			SetForNumberSelect(m_oScoreboard.PeriodController, nsPeriod);
		}

		/// <summary>
		/// All five period time controls share one enabled state, so the time can be neither edited
		/// nor submitted while NewData is false.
		/// </summary>
		private void m_oCanSetMainClockWatcher_DataChanged(GALRARIX.ScoreboardComponentsGeneric.SourceGenericWatcher<bool> sender, bool NewData)
		{
			lblPeriodTime.Enabled = NewData;
			ts2PeriodTime.Enabled = NewData;
			btnPeriodTimeSet.Enabled = NewData;
			lblPeriodTimeMin.Enabled = NewData;
			lblPeriodTimeSec.Enabled = NewData;
		}

		private void ApplyOptions()
		{
			// Runs at load and again on every OptionsChanged event. Both score captions use the
			// same TextScore option.
			ScoreboardOptions TheOptions = m_oScoreboard.Options;

			lblLeftTeamName.Text = TheOptions.Team1.Name.Value;
			lblRightTeamName.Text = TheOptions.Team2.Name.Value;
			lblLeftScore.Text = TheOptions.TextScore.Value;
			lblRightScore.Text = TheOptions.TextScore.Value;
			lblPeriodTime.Text = TheOptions.TextPeriodTime.Value;
			lblPeriod.Text = TheOptions.TextPeriod.Value;
		}

		private void m_oScoreboard_OptionsChanged(BasketballScoreboardStandard sender)
		{
			ApplyOptions();
		}

		/// <summary>
		/// The line shapes are scaled through the helper before the base scaling runs. The
		/// container is passed by ref, so whatever the helper leaves in the local is stored back
		/// into ShapeContainer1.
		/// </summary>
		protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
		{
			Microsoft.VisualBasic.PowerPacks.ShapeContainer TheShapeContainer = ShapeContainer1;

			GALRARIX.Common.CommonFunctions.ScaleShapes(ref TheShapeContainer, factor, specified);

			ShapeContainer1 = TheShapeContainer;
			base.ScaleControl(factor, specified);
		}
	}
}
