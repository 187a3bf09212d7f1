/*
 * Moves settings that an earlier scoreboard program left under the current user's "VB and VBA
 * Program Settings" registry key into the current scoreboard's options, screen list and web remote
 * settings. InsertPreviousVersionOptions first checks that the registry key exists. It then fills
 * an OptionStore with defaults, loads it from the registry, and maps keys, times, colours, texts,
 * digit type and three video queues onto the new options. After that it builds the screen list,
 * and finally reads a second store for the web remote. Every key assignment goes through
 * InsertKey, so a key copied into one option is removed from any other option that held it.
 * Videos, the control screen and the web remote are switched on through RegistrationFeatureEnable
 * only when that call returns Enable.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.Common;
using GALRARIX.HttpRemote2;
using GALRARIX.LED;
using GALRARIX.NetworkScoreboard;
using GALRARIX.Options;
using GALRARIX.OptionsModular;
using GALRARIX.Registration;
using GALRARIX.Scoreboard;
using GALRARIX.Timing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Basketball_Scoreboard_Standard
{
	/// <summary>
	/// Holds no state beyond its constants, so each call rebuilds its OptionStore objects from the
	/// registry.
	/// </summary>
	internal class OptionsUpgraderBasketballStandardV2 : IOptionsUpgrader
	{

		/// <summary>
		/// Used in three places: as the registry subkey tested by CanUpgradeFromPreviousVersion, as
		/// the name passed to both LoadFromRegistry calls, and as the program name for WindowState
		/// lookups. Changing it changes where every old value is read from.
		/// </summary>
		const string cProgramName = "Basketball Scoreboard Standard";

		/// <summary>
		/// Each of these strings is passed to KeyAdd and then to the OptionStore indexer, so the
		/// same text both registers the option before LoadFromRegistry and looks it up afterwards.
		/// </summary>
		const string cKStartStopClock = "StartStopClock";
		const string cKResetClock = "ResetClock";
		const string cKSGameClockSwitch = "GameClockSwitch";
		const string cKBuzzer = "Buzzer";
		const string cKHomeScorePlus1 = "HomeScorePlus1";
		const string cKHomeScorePlus2 = "HomeScorePlus2";
		const string cKHomeScorePlus3 = "HomeScorePlus3";
		const string cKVisitorScorePlus1 = "VisitorScorePlus1";
		const string cKVisitorScorePlus2 = "VisitorScorePlus2";
		const string cKVisitorScorePlus3 = "VisitorScorePlus3";
		const string cKPeriodPlus1 = "PeriodPlus1";
		const string cKNewGame = "NewGame";
		const string cKNoPoss = "NoPoss";
		const string cKTimeOut = "TimeOut";
		const string cKTimeOut2 = "TimeOut2";
		const string cKVideo1 = "Video1";
		const string cKVideo2 = "Video2";
		const string cKVideo3 = "Video3";
		const string cKShowScoreboard = "ShowScoreboard";

		const string cCFormBackground = "FormBackground";
		const string cCNumberBackground = "NumberBackground";
		const string cCPeriod = "Period";
		const string cCScores = "Scores";
		const string cCText = "Text";
		const string cCPeriodTime = "PeriodTime";
		const string cCBonusLights = "BonusLights";
		const string cCPossLights = "PossLights";
		const string cCSelectedElement = "SelectedElement";

		/// <summary>
		/// Option name for the highlight thickness text, read with Conversion.Val to set both the
		/// highlight on/off flag and its thickness.
		/// </summary>
		const string cTSelectedThickness = "SelectedThicknes";

		const string cTTeamNameHome = "TeamNameHome";
		const string cTTeamNameVisitor = "TeamNameVisitor";
		const string cTTitle = "Title";

		const string cTShowControlScreen = "ShowControlScreen";

		const string cTPeriodLength = "PeriodLength";
		const string cTShowHelpAfterSplash = "ShowHelpAfterSplash";
		const string cTSaveWindowState = "SaveWindowState";
		const string cDPeriodDirection = "PeriodDirection";
		const string cTTimeOutLength = "TimeOutLength";
		const string cTTimeOut2Length = "TimeOut2Length";
		const string cTPeriodHalf = "PeriodHalf";
		const string cTBonus = "Bonus";
		const string cTPossession = "Possession";
		/// <summary>
		/// These three are default label values given to TextAdd, not option names; compare
		/// cTPeriodHalf, cTBonus and cTPossession, which are the names.
		/// </summary>
		const string cTDPeriodHalf = "Period";
		const string cTDBonus = "BONUS";
		const string cTDPossession = "POSS";

		const string cPTeamLogoHome = "TeamLogoHome";
		const string cPTeamLogoVisitor = "TeamLogoVisitor";

		const string cDDigitType = "DigitType";
		/// <summary>
		/// Same text as the video key names, but these go through MediaAdd and get_Media, so they
		/// hold file paths rather than keys.
		/// </summary>
		const string cMVideo1 = "Video1";
		const string cMVideo2 = "Video2";
		const string cMVideo3 = "Video3";

		/// <summary>
		/// Web remote option names, kept in a separate OptionStore built by GetV2WebRemoteOptions.
		/// </summary>
		const string cTRemoteUsername = "RemoteUsername";
		const string cTRemotePassword = "RemotePassword";
		const string cTRemotePortAuto = "RemotePortAuto";
		const string cTRemotePortAutoPreferred = "RemotePortAutoPreferred";
		const string cTRemotePort = "RemotePort";
		const string cTRemoteRunning = "RemoteRunning";

		public OptionsUpgraderBasketballStandardV2()
		{
		}

		/// <summary>
		/// Builds "Basketball Scoreboard Standard v2" from cProgramName.
		/// </summary>
		public string PreviousVersionProgramName
		{
			get
			{
				return cProgramName + " v2";
			}
		}

		/// <summary>
		/// Only checks that the subkey can be opened; no values inside it are read. Any exception
		/// thrown while opening it is swallowed and treated the same as a missing key, giving
		/// false.
		/// </summary>
		public bool CanUpgradeFromPreviousVersion()
		{
			try
			{
				var MyKey = My.MyProject.Computer.Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\" + cProgramName);
				if (MyKey is null)
				{
					return false;
				}
				MyKey.Close();
				return true;
			}
			catch (Exception ex)
			{
			}

			return false;
		}

		/// <summary>
		/// Returns without changing anything when V3Options is null or no old registry key exists.
		/// Scoreboard options, including screens, are written before web remote options.
		/// </summary>
		public void InsertPreviousVersionOptions(ScoreboardOptions V3Options, BasketballScoreboardStandard V3Scoreboard, IWin32Window owner)
		{
			if (V3Options is null)
			{
				return;
			}
			if (!CanUpgradeFromPreviousVersion())
			{
				return;
			}

			InsertV2ScoreboardOptions(V3Options, V3Scoreboard, owner);
			// Reads web remote settings from V3Scoreboard.InteractiveOptions rather than from
			// V3Options, so both arguments are needed.
			InsertV2WebRemoteOptions(V3Scoreboard, owner);
		}

		void InsertV2ScoreboardOptions(ScoreboardOptions V3Options, BasketballScoreboardStandard V3Scoreboard, IWin32Window owner)
		{
			// Set to true by InsertVideoQueue if any of the three queues receives a video file; it
			// is never reset, so it ends as the OR of all three.
			bool HaveVideoSelected = false;
			if (V3Options is null)
			{
				return;
			}

			// Each value either comes from the registry or falls back to the default added in
			// GetV2ScoreboardOptions.
			var V2ScoreboardOptions = GetV2ScoreboardOptions();

			var V3ScoreboardOptions = V3Options;
			// Order matters because InsertKey clears any other option already using the same key.
			// For example, if KeyShowScoreboard already held Keys.A and the stored start/stop key
			// is A, KeyShowScoreboard loses it here and then gets A back when its own turn comes.
			// New actions with no old counterpart are set to Keys.None.
			InsertKey(V3ScoreboardOptions.KeyPeriodClockStart, V2ScoreboardOptions[cKStartStopClock]);
			InsertKey(V3ScoreboardOptions.KeyPeriodClockStop, Keys.None);
			InsertKey(V3ScoreboardOptions.KeyPeriodClockReset, V2ScoreboardOptions[cKResetClock]);
			InsertKey(V3ScoreboardOptions.KeyTimeout1, V2ScoreboardOptions[cKTimeOut]);
			InsertKey(V3ScoreboardOptions.KeyTimeout2, V2ScoreboardOptions[cKTimeOut2]);
			InsertKey(V3ScoreboardOptions.KeyShowGameClockTimeOfDay, V2ScoreboardOptions[cKSGameClockSwitch]);
			InsertKey(V3ScoreboardOptions.KeyPeriodPlus1, V2ScoreboardOptions[cKPeriodPlus1]);
			InsertKey(V3ScoreboardOptions.KeyPeriodMinus1, Keys.None);
			// The old store has no possession keys, so fixed Left and Right are used. Those two
			// keys are disallowed only in the old store; InsertKey checks the new option's own
			// disallow list.
			InsertKey(V3ScoreboardOptions.KeyPossessionTeam1, Keys.Left);
			InsertKey(V3ScoreboardOptions.KeyPossessionTeam2, Keys.Right);
			InsertKey(V3ScoreboardOptions.KeyPossessionNone, V2ScoreboardOptions[cKNoPoss]);
			InsertKey(V3ScoreboardOptions.KeyBonusTeam1, Keys.None);
			InsertKey(V3ScoreboardOptions.KeyBonusTeam2, Keys.None);
			InsertKey(V3ScoreboardOptions.KeyClearValue, Keys.None);
			InsertKey(V3ScoreboardOptions.KeyNewGame, V2ScoreboardOptions[cKNewGame]);
			InsertKey(V3ScoreboardOptions.KeyBuzzerSound, V2ScoreboardOptions[cKBuzzer]);
			InsertKey(V3ScoreboardOptions.KeyShowScoreboard, V2ScoreboardOptions[cKShowScoreboard]);
			InsertKey(V3ScoreboardOptions.KeyShowCorrectionScreen, Keys.None);
			InsertKey(V3ScoreboardOptions.KeyTeam1ScorePlus1, V2ScoreboardOptions[cKHomeScorePlus1]);
			InsertKey(V3ScoreboardOptions.KeyTeam1ScorePlus2, V2ScoreboardOptions[cKHomeScorePlus2]);
			InsertKey(V3ScoreboardOptions.KeyTeam1ScorePlus3, V2ScoreboardOptions[cKHomeScorePlus3]);
			InsertKey(V3ScoreboardOptions.KeyTeam1ScoreMinus1, Keys.None);
			InsertKey(V3ScoreboardOptions.KeyTeam2ScorePlus1, V2ScoreboardOptions[cKVisitorScorePlus1]);
			InsertKey(V3ScoreboardOptions.KeyTeam2ScorePlus2, V2ScoreboardOptions[cKVisitorScorePlus2]);
			InsertKey(V3ScoreboardOptions.KeyTeam2ScorePlus3, V2ScoreboardOptions[cKVisitorScorePlus3]);
			InsertKey(V3ScoreboardOptions.KeyTeam2ScoreMinus1, Keys.None);

			// Copied as stored, with defaults of 20 minutes, 30 seconds and 1 minute.
			V3ScoreboardOptions.TimePeriodLength.Value = V2ScoreboardOptions.get_Time(cTPeriodLength);
			V3ScoreboardOptions.TimeTimeout1.Value = V2ScoreboardOptions.get_Time(cTTimeOutLength);
			V3ScoreboardOptions.TimeTimeout2.Value = V2ScoreboardOptions.get_Time(cTTimeOut2Length);

			V3ScoreboardOptions.ColorBackground.Value = V2ScoreboardOptions.get_Color(cCFormBackground);
			V3ScoreboardOptions.ColorNumberBackground.Value = V2ScoreboardOptions.get_Color(cCNumberBackground);
			// The old program had one text colour, so it is copied to both team names and to text
			// and borders.
			V3ScoreboardOptions.ColorTeam1Name.Value = V2ScoreboardOptions.get_Color(cCText);
			V3ScoreboardOptions.ColorTeam2Name.Value = V2ScoreboardOptions.get_Color(cCText);
			V3ScoreboardOptions.ColorTextAndBorders.Value = V2ScoreboardOptions.get_Color(cCText);
			V3ScoreboardOptions.ColorPeriodClock.Value = V2ScoreboardOptions.get_Color(cCPeriodTime);
			V3ScoreboardOptions.ColorScores.Value = V2ScoreboardOptions.get_Color(cCScores);
			V3ScoreboardOptions.ColorPeriod.Value = V2ScoreboardOptions.get_Color(cCPeriod);
			V3ScoreboardOptions.ColorPossessionOn.Value = V2ScoreboardOptions.get_Color(cCPossLights);
			// Unlit possession and bonus lights take the old form background colour, so an off
			// light is drawn in the background colour.
			V3ScoreboardOptions.ColorPossessionOff.Value = V2ScoreboardOptions.get_Color(cCFormBackground);
			V3ScoreboardOptions.ColorBonusOn.Value = V2ScoreboardOptions.get_Color(cCBonusLights);
			V3ScoreboardOptions.ColorBonusOff.Value = V2ScoreboardOptions.get_Color(cCFormBackground);

			// Conversion.Val reads the leading number of the text, so "2px" gives 2 and "abc"
			// gives 0. Highlighting is enabled only for a positive value, and the default "0"
			// leaves it off.
			V3ScoreboardOptions.SelectedElementDisplayScreenEnabled.Value = Conversion.Val(V2ScoreboardOptions.get_Text(cTSelectedThickness)) > 0;
			V3ScoreboardOptions.SelectedElementDisplayScreenColor.Value = V2ScoreboardOptions.get_Color(cCSelectedElement);
			// Thickness is capped at 3 and rounded; a stored "5" becomes 3, "2.6" becomes 3, "1.4"
			// becomes 1. Zero or non-numeric text leaves highlighting disabled (see above) but
			// still stores thickness 3.
			if (Conversion.Val(V2ScoreboardOptions.get_Text(cTSelectedThickness)) > 0)
			{
				V3ScoreboardOptions.SelectedElementDisplayScreenThickness.Value = (int)Math.Round(Math.Min(Conversion.Val(V2ScoreboardOptions.get_Text(cTSelectedThickness)), 3.0));
			}
			else
			{
				V3ScoreboardOptions.SelectedElementDisplayScreenThickness.Value = 3;
			}

			// Label texts default to "Period", "POSS" and "BONUS" when nothing is stored. The
			// matching Use switches below are forced on whatever was stored.
			V3ScoreboardOptions.TextPeriod.Value = V2ScoreboardOptions.get_Text(cTPeriodHalf);
			V3ScoreboardOptions.TextPossession.Value = V2ScoreboardOptions.get_Text(cTPossession);
			V3ScoreboardOptions.TextBonus.Value = V2ScoreboardOptions.get_Text(cTBonus);
			V3ScoreboardOptions.UsePossession.Value = true;
			V3ScoreboardOptions.UsePeriod.Value = true;
			V3ScoreboardOptions.UseBonus.Value = true;
			V3ScoreboardOptions.PeriodClockDirection.Value = V2ScoreboardOptions.get_ClockDirection(cDPeriodDirection);
			// The stored digit type is applied only if UIHelper.AllowedDigitTypes contains it;
			// otherwise DigitType keeps whatever value it already had.
			foreach (var AllowedType in UIHelper.AllowedDigitTypes)
			{
				if (V2ScoreboardOptions.get_DigitType(cDDigitType) == AllowedType)
				{
					V3ScoreboardOptions.DigitType.Value = V2ScoreboardOptions.get_DigitType(cDDigitType);
					break;
				}
			}

			// The old title text becomes the top display message, and the top display is told to
			// show that message.
			V3ScoreboardOptions.TopDisplayContent.Message.Value = V2ScoreboardOptions.get_Text(cTTitle);
			V3ScoreboardOptions.TopDisplayContent.ShowContentItem.Value = ContentDisplayOption.ContentItemEnum.Message;

			V3ScoreboardOptions.Team1.Name.Value = V2ScoreboardOptions.get_Text(cTTeamNameHome);
			V3ScoreboardOptions.Team1.Logo.Value = V2ScoreboardOptions.get_Picture(cPTeamLogoHome);

			V3ScoreboardOptions.Team2.Name.Value = V2ScoreboardOptions.get_Text(cTTeamNameVisitor);
			V3ScoreboardOptions.Team2.Logo.Value = V2ScoreboardOptions.get_Picture(cPTeamLogoVisitor);
			// These confirmations are fixed: confirm a new game, confirm closing, and do not
			// confirm a period time reset.
			V3ScoreboardOptions.ConfirmNewGame.Value = true;
			V3ScoreboardOptions.ConfirmPeriodTimeReset.Value = false;
			V3ScoreboardOptions.ConfirmCloseScoreboard.Value = true;

			// Creates queues "Video 1" to "Video 3", each bound to its old trigger key, whether or
			// not a file was stored for it.
			InsertVideoQueue(V2ScoreboardOptions, V3ScoreboardOptions.VideoPlayer, 1, cKVideo1, cMVideo1, ref HaveVideoSelected);
			InsertVideoQueue(V2ScoreboardOptions, V3ScoreboardOptions.VideoPlayer, 2, cKVideo2, cMVideo2, ref HaveVideoSelected);
			InsertVideoQueue(V2ScoreboardOptions, V3ScoreboardOptions.VideoPlayer, 3, cKVideo3, cMVideo3, ref HaveVideoSelected);
			// The Videos licence is requested only when a file was found and videos are not
			// already on. Because the value was false to reach this line, any result other than
			// Enable leaves videos off.
			if (HaveVideoSelected && !V3ScoreboardOptions.VideosEnabled.Value)
			{
				V3ScoreboardOptions.VideosEnabled.Value = V3Scoreboard.RegistrationFeatureEnable(BasketballScoreboardStandard.LicensedFeatureTypeEnum.Videos, owner) == RegMain.FeatureStateReturn.Enable;
			}
			V3ScoreboardOptions = null;

			// Runs after all option values are written, using the same loaded store for window
			// state and control screen settings.
			InsertV2ScoreboardScreens(V2ScoreboardOptions, V3Scoreboard, owner);
		}

		/// <summary>
		/// Removes any queue with the same name before adding a new one, so repeating the upgrade
		/// replaces "Video N" rather than duplicating it. The queue is always added with its
		/// trigger key and play settings, but only a non-empty media path adds a video and raises
		/// HaveVideoSelected.
		/// </summary>
		void InsertVideoQueue(OptionStore V2ScoreboardOptions, VideoPlayerOption VideoPlayer, int VideoNumber, string KeyName, string MediaName, ref bool HaveVideoSelected)
		{
			var VideoQueue = new VideoPlayerOptionVideoQueue();
			var Video = new VideoPlayerOptionVideo();

			string TheName = "Video " + VideoNumber.ToString();
			RemoveVideoQueueWithName(VideoPlayer, TheName);

			VideoQueue.Name.Value = TheName;
			VideoPlayer.VideoQueues.Add(VideoQueue);
			InsertKey(VideoQueue.TriggerKey, V2ScoreboardOptions[KeyName]);
			VideoQueue.NumberOfVideosToPlay.Value = VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueOnce;
			VideoQueue.PlayOrder.Value = VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder;
			VideoQueue.WhereToStart.Value = VideoPlayerOptionVideoQueue.WhereToStartEnum.FirstVideo;

			// A null media value is treated like an empty one, so it adds no video.
			if ((V2ScoreboardOptions.get_Media(MediaName) ?? "") != "")
			{
				Video.VideoFile.Value = V2ScoreboardOptions.get_Media(MediaName);
				VideoQueue.Videos.Add(Video);
				HaveVideoSelected = true;
			}
		}

		/// <summary>
		/// Only the first queue whose name matches is removed. The break stops enumeration right
		/// after Remove, so the loop does not continue over the changed collection. Null names
		/// compare equal to empty ones.
		/// </summary>
		void RemoveVideoQueueWithName(VideoPlayerOption VideoPlayer, string TheName)
		{
			foreach (var ThisQueue in VideoPlayer.VideoQueues)
			{
				if ((ThisQueue.Name.Value ?? "") == (TheName ?? ""))
				{
					VideoPlayer.VideoQueues.Remove(ThisQueue);
					break;
				}
			}
		}

		/// <summary>
		/// Disallowed keys are set first, then every option is added with its default, and
		/// LoadFromRegistry is called last with the same program name that
		/// CanUpgradeFromPreviousVersion checked.
		/// </summary>
		OptionStore GetV2ScoreboardOptions()
		{
			var V2ScoreboardOptions = new OptionStore();

			DisallowedKeys(V2ScoreboardOptions);
			V2ScoreboardOptions.KeyAdd(cKStartStopClock, Keys.S, "");
			V2ScoreboardOptions.KeyAdd(cKResetClock, Keys.R, "");
			V2ScoreboardOptions.KeyAdd(cKSGameClockSwitch, Keys.C, "");
			V2ScoreboardOptions.KeyAdd(cKBuzzer, Keys.B, "");
			V2ScoreboardOptions.KeyAdd(cKHomeScorePlus1, Keys.Insert, "");
			V2ScoreboardOptions.KeyAdd(cKHomeScorePlus2, Keys.Home, "");
			V2ScoreboardOptions.KeyAdd(cKHomeScorePlus3, Keys.PageUp, "");
			V2ScoreboardOptions.KeyAdd(cKVisitorScorePlus1, Keys.Delete, "");
			V2ScoreboardOptions.KeyAdd(cKVisitorScorePlus2, Keys.End, "");
			V2ScoreboardOptions.KeyAdd(cKVisitorScorePlus3, Keys.PageDown, "");
			V2ScoreboardOptions.KeyAdd(cKPeriodPlus1, Keys.P, "");
			V2ScoreboardOptions.KeyAdd(cKNewGame, Keys.N, "");
			V2ScoreboardOptions.KeyAdd(cKNoPoss, Keys.O, "");
			V2ScoreboardOptions.KeyAdd(cKTimeOut, Keys.Pause, "");
			V2ScoreboardOptions.KeyAdd(cKTimeOut2, Keys.M, "");
			V2ScoreboardOptions.KeyAdd(cKVideo1, Keys.Q, "");
			V2ScoreboardOptions.KeyAdd(cKVideo2, Keys.W, "");
			V2ScoreboardOptions.KeyAdd(cKVideo3, Keys.E, "");
			V2ScoreboardOptions.KeyAdd(cKShowScoreboard, Keys.A, "");

			V2ScoreboardOptions.ColorAdd(cCFormBackground, Color.FromArgb(64, 64, 64), "");
			V2ScoreboardOptions.ColorAdd(cCNumberBackground, Color.Black, "");
			V2ScoreboardOptions.ColorAdd(cCPeriod, Color.FromArgb(0, 192, 0), "");
			V2ScoreboardOptions.ColorAdd(cCScores, Color.Orange, "");
			V2ScoreboardOptions.ColorAdd(cCText, Color.White, "");
			V2ScoreboardOptions.ColorAdd(cCPeriodTime, Color.Red, "");
			V2ScoreboardOptions.ColorAdd(cCBonusLights, Color.Yellow, "");
			V2ScoreboardOptions.ColorAdd(cCPossLights, Color.Orange, "");
			V2ScoreboardOptions.ColorAdd(cCSelectedElement, Color.Orange, "");

			// Default "0" keeps selected-element highlighting disabled unless a positive thickness
			// was stored.
			V2ScoreboardOptions.TextAdd(cTSelectedThickness, Conversions.ToString(0), "");

			V2ScoreboardOptions.TextAdd(cTTeamNameHome, "Home Team", "");
			V2ScoreboardOptions.TextAdd(cTTeamNameVisitor, "Visitor Team", "");
			V2ScoreboardOptions.PictureAdd(cPTeamLogoHome, "", "");
			V2ScoreboardOptions.PictureAdd(cPTeamLogoVisitor, "", "");

			V2ScoreboardOptions.TimeAdd(cTPeriodLength, new TimeSpan(0, 20, 0), "");
			V2ScoreboardOptions.TimeAdd(cTTimeOutLength, new TimeSpan(0, 0, 30), "");
			V2ScoreboardOptions.TimeAdd(cTTimeOut2Length, new TimeSpan(0, 1, 0), "");
			V2ScoreboardOptions.ClockDirectionAdd(cDPeriodDirection, TimeKeeper.CountDirectionEnum.Down, "");

			// The defaults "1" mean the control screen is requested and window state is kept.
			// InsertV2ScoreboardScreens reads these texts with Conversion.Val.
			V2ScoreboardOptions.TextAdd(cTShowControlScreen, Conversions.ToString(1), "");
			V2ScoreboardOptions.TextAdd(cTShowHelpAfterSplash, Conversions.ToString(1), "");
			V2ScoreboardOptions.TextAdd(cTTitle, "Field Name", "");
			V2ScoreboardOptions.TextAdd(cTSaveWindowState, Conversions.ToString(1), "");
			V2ScoreboardOptions.TextAdd(cTPeriodHalf, cTDPeriodHalf, "");
			V2ScoreboardOptions.TextAdd(cTBonus, cTDBonus, "");
			V2ScoreboardOptions.TextAdd(cTPossession, cTDPossession, "");

			V2ScoreboardOptions.DigitTypeAdd(cDDigitType, LEDTypeEnum.Segments, "");
			V2ScoreboardOptions.MediaAdd(cMVideo1, "", "");
			V2ScoreboardOptions.MediaAdd(cMVideo2, "", "");
			V2ScoreboardOptions.MediaAdd(cMVideo3, "", "");

			V2ScoreboardOptions.LoadFromRegistry(cProgramName);

			return V2ScoreboardOptions;
		}

		/// <summary>
		/// Registers keys the old store refuses as shortcuts: digits, numpad digits, arrows, Space,
		/// Tab, Enter, Escape, several function keys and other system or punctuation keys.
		/// </summary>
		void DisallowedKeys(OptionStore SBOptionStore)
		{
			SBOptionStore.KeyDisallow(Keys.Escape);
			SBOptionStore.KeyDisallow(Keys.F1);
			SBOptionStore.KeyDisallow(Keys.F2);
			SBOptionStore.KeyDisallow(Keys.F10);
			SBOptionStore.KeyDisallow(Keys.F11);
			SBOptionStore.KeyDisallow(Keys.Capital);
			SBOptionStore.KeyDisallow(Keys.Tab);
			SBOptionStore.KeyDisallow(Keys.Menu);
			SBOptionStore.KeyDisallow(Keys.Oemplus);
			SBOptionStore.KeyDisallow(Keys.OemMinus);
			SBOptionStore.KeyDisallow(Keys.Return);
			SBOptionStore.KeyDisallow(Keys.Subtract);
			SBOptionStore.KeyDisallow(Keys.Add);
			SBOptionStore.KeyDisallow(Keys.OemPeriod);
			SBOptionStore.KeyDisallow(Keys.Decimal);
			SBOptionStore.KeyDisallow(Keys.NumLock);
			SBOptionStore.KeyDisallow(Keys.Scroll);
			SBOptionStore.KeyDisallow(Keys.LWin);
			SBOptionStore.KeyDisallow(Keys.RWin);
			SBOptionStore.KeyDisallow(Keys.Apps);
			SBOptionStore.KeyDisallow(Keys.D0);
			SBOptionStore.KeyDisallow(Keys.D1);
			SBOptionStore.KeyDisallow(Keys.D2);
			SBOptionStore.KeyDisallow(Keys.D3);
			SBOptionStore.KeyDisallow(Keys.D4);
			SBOptionStore.KeyDisallow(Keys.D5);
			SBOptionStore.KeyDisallow(Keys.D6);
			SBOptionStore.KeyDisallow(Keys.D7);
			SBOptionStore.KeyDisallow(Keys.D8);
			SBOptionStore.KeyDisallow(Keys.D9);
			SBOptionStore.KeyDisallow(Keys.NumPad0);
			SBOptionStore.KeyDisallow(Keys.NumPad1);
			SBOptionStore.KeyDisallow(Keys.NumPad2);
			SBOptionStore.KeyDisallow(Keys.NumPad3);
			SBOptionStore.KeyDisallow(Keys.NumPad4);
			SBOptionStore.KeyDisallow(Keys.NumPad5);
			SBOptionStore.KeyDisallow(Keys.NumPad6);
			SBOptionStore.KeyDisallow(Keys.NumPad7);
			SBOptionStore.KeyDisallow(Keys.NumPad8);
			SBOptionStore.KeyDisallow(Keys.NumPad9);
			SBOptionStore.KeyDisallow(Keys.Up);
			SBOptionStore.KeyDisallow(Keys.Down);
			SBOptionStore.KeyDisallow(Keys.Left);
			SBOptionStore.KeyDisallow(Keys.Right);
			SBOptionStore.KeyDisallow(Keys.OemSemicolon);
			SBOptionStore.KeyDisallow(Keys.Space);
		}

		/// <summary>
		/// A key the target option disallows becomes Keys.None. Any other option already using the
		/// resulting key is cleared before the assignment, so a key ends up bound to one action.
		/// For example, copying Keys.B to KeyBuzzerSound while KeyNewGame holds B sets KeyNewGame
		/// to None.
		/// </summary>
		void InsertKey(KeyOption TheKeyOption, Keys NewKey)
		{
			if (TheKeyOption.IsKeyDisallowed(NewKey))
			{
				NewKey = Keys.None;
			}

			var OtherKeyOption = TheKeyOption.GetKeyOptionUsingKeyExcludingSelf(NewKey);
			if (OtherKeyOption is not null)
			{
				OtherKeyOption.Value = Keys.None;
			}
			TheKeyOption.Value = NewKey;
		}

		void InsertV2ScoreboardScreens(OptionStore V2ScoreboardOptions, BasketballScoreboardStandard V3Scoreboard, IWin32Window owner)
		{
			var ReplaceProfileScreens = new ReplaceProfileScreenList();
			bool HaveScreenEnabled = false;
			// Any nonzero number keeps the window state, so "1" and "2" both give true, while "0"
			// or non-numeric text gives false.
			bool SaveSizeAndPosition = Conversion.Val(V2ScoreboardOptions.get_Text(cTSaveWindowState)) != 0;
			var ScoreboardScreen = InsertV2ScoreboardNormalScreen("Scoreboard", "display", true, SaveSizeAndPosition, ReplaceProfileScreens, ref HaveScreenEnabled);
			// The stored text must be exactly 1, and the screen must already be enabled or the
			// ControlScreen licence must return Enable. Because of short-circuiting, a stored "0"
			// never triggers the registration call.
			bool ControlEnabled = Conversion.Val(V2ScoreboardOptions.get_Text(cTShowControlScreen)) == 1 && (V3Scoreboard.IsControlScreenEnabled() || V3Scoreboard.RegistrationFeatureEnable(BasketballScoreboardStandard.LicensedFeatureTypeEnum.ControlScreen, owner) == RegMain.FeatureStateReturn.Enable);
			InsertV2ScoreboardNormalScreen("Control", "control2", ControlEnabled, SaveSizeAndPosition, ReplaceProfileScreens, ref HaveScreenEnabled);
			if (!HaveScreenEnabled)
			{
				ScoreboardScreen.Enabled = true;
			}
			// Hands over the complete list: the scoreboard screen, which is always enabled, and
			// the control screen, which is enabled only when allowed.
			V3Scoreboard.ReplaceProfileScreens(ReplaceProfileScreens);
		}

		/// <summary>
		/// Old bounds and maximized or full-screen flags are copied only when SaveSizeAndPosition
		/// is true and a stored window state is found; otherwise the new screen keeps
		/// ReplaceProfileScreen's own defaults. The screen is added to the list, and an enabled
		/// screen raises HaveScreenEnabled.
		/// </summary>
		ReplaceProfileScreen InsertV2ScoreboardNormalScreen(string WindowName, string ScreenTypeId, bool ScreenEnabled, bool SaveSizeAndPosition, ReplaceProfileScreenList ReplaceProfileScreens, ref bool HaveScreenEnabled)
		{
			WindowStateOption OldWindowState = null;
			var NewScreen = new ReplaceProfileScreen();
			if (SaveSizeAndPosition)
			{
				OldWindowState = WindowState.GetWindowStateNormalForm(cProgramName, WindowName);
			}
			NewScreen.Enabled = ScreenEnabled;
			NewScreen.ScreenTypeId = ScreenTypeId;
			NewScreen.FormStateMode = FormState.FormStateModeEnum.Interactive;
			if (OldWindowState is not null)
			{
				NewScreen.IsMaximized = OldWindowState.Maximized.Value;
				NewScreen.IsFullScreen = OldWindowState.FullScreen.Value;
				// Builds the rectangle from the stored left, top, width and height in that order.
				NewScreen.CurrentBounds = new Rectangle(OldWindowState.WindowLeft.Value, OldWindowState.WindowTop.Value, OldWindowState.WindowWidth.Value, OldWindowState.WindowHeight.Value);
			}
			ReplaceProfileScreens.Add(NewScreen);
			if (NewScreen.Enabled)
			{
				HaveScreenEnabled = true;
			}
			return NewScreen;
		}

		/// <summary>
		/// Username and password are copied as stored text, and the remaining values are parsed
		/// from text.
		/// </summary>
		void InsertV2WebRemoteOptions(BasketballScoreboardStandard V3Scoreboard, IWin32Window owner)
		{
			bool HaveValue;
			var V2WebRemoteOptions = GetV2WebRemoteOptions();

			var V3WebRemoteOptions = V3Scoreboard.InteractiveOptions.WebRemoteOptions;
			V3WebRemoteOptions.Username.Value = V2WebRemoteOptions.get_Text(cTRemoteUsername);
			V3WebRemoteOptions.Password.Value = V2WebRemoteOptions.get_Text(cTRemotePassword);
			bool RemotePortAuto;
			// Conversions.ToString(true) writes the default as "True", which bool.TryParse
			// accepts; a stored value that fails to parse leaves RemotePortAuto false, so the
			// check below forces auto port back on.
			bool ParsedRemotePortAuto = bool.TryParse(V2WebRemoteOptions.get_Text(cTRemotePortAuto), out RemotePortAuto);
			V3WebRemoteOptions.PortAuto.Value = RemotePortAuto;

			if (!ParsedRemotePortAuto)
			{
				V3WebRemoteOptions.PortAuto.Value = true;
			}
			// Conversion.Val followed by rounding turns "8080" into 8080 and "abc" into 0. When
			// nothing is stored, the default "80" applies to both port values.
			V3WebRemoteOptions.PortAutoPreferred.Value = (int)Math.Round(Conversion.Val(V2WebRemoteOptions.get_Text(cTRemotePortAutoPreferred)));
			V3WebRemoteOptions.Port.Value = (int)Math.Round(Conversion.Val(V2WebRemoteOptions.get_Text(cTRemotePort)));
			// Text that does not parse as a boolean counts as not running.
			if (!bool.TryParse(V2WebRemoteOptions.get_Text(cTRemoteRunning), out HaveValue))
			{
				HaveValue = false;
			}
			// The remote runs only if the stored flag is true and it is either already running or
			// the WebRemote licence returns Enable. A stored false turns off a remote that is
			// currently running.
			V3WebRemoteOptions.Running.Value = (HaveValue && (V3WebRemoteOptions.Running.Value || V3Scoreboard.RegistrationFeatureEnable(BasketballScoreboardStandard.LicensedFeatureTypeEnum.WebRemote, owner) == RegMain.FeatureStateReturn.Enable));
			V3WebRemoteOptions = null;

			// Called last, after every web remote value has been written.
			V3Scoreboard.WebRemoteServerManager.MakeServerUseOptions();
		}

		/// <summary>
		/// Uses its own OptionStore under the same program name; every value is text, including the
		/// boolean and port defaults.
		/// </summary>
		OptionStore GetV2WebRemoteOptions()
		{
			var V2WebRemoteOptions = new OptionStore();
			V2WebRemoteOptions.TextAdd(cTRemoteUsername, "", "");
			V2WebRemoteOptions.TextAdd(cTRemotePassword, "", "");
			V2WebRemoteOptions.TextAdd(cTRemotePortAuto, Conversions.ToString(true), "");
			V2WebRemoteOptions.TextAdd(cTRemotePortAutoPreferred, Conversions.ToString(80), "");
			V2WebRemoteOptions.TextAdd(cTRemotePort, Conversions.ToString(80), "");
			V2WebRemoteOptions.TextAdd(cTRemoteRunning, Conversions.ToString(false), "");
			V2WebRemoteOptions.LoadFromRegistry(cProgramName);
			return V2WebRemoteOptions;
		}

	}

}
