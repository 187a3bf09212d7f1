/*
 * Tests the profile handling of BaseNetworkScoreboard through a small subclass that keeps its
 * profile under a test key in the current user's registry and offers two screen type groups,
 * display and control, each with one screen type whose form is an empty BaseScoreboardForm
 * subclass. The subclass exposes the protected open, close, replace and disable calls so the tests
 * can drive them. The constructor disposes scoreboard forms left open and deletes the key, so
 * every test starts with no stored profile. Tests count open forms by type to see which screens a
 * call opened or closed, then build a new scoreboard to check what was stored.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.NetworkScoreboard;
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;
using Microsoft.Win32;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Base
{
    public class BaseNetworkScoreboardTests
    {
        /// <summary>
        /// The profile key under HKEY_CURRENT_USER; the constructor removes it before each test, so
        /// tests must not rely on values written by another test.
        /// </summary>
        private const string KEY_PATH = "Software\\GALRARIX Tests\\Profile";

        /// <summary>
        /// Exists only as a distinct form type, so open display screens can be counted apart from
        /// control screens.
        /// </summary>
        private class DisplayForm : BaseScoreboardForm
        {
            public DisplayForm(TestScoreboard Scoreboard)
            {
            }
        }

        private class ControlForm : BaseScoreboardForm
        {
            public ControlForm(TestScoreboard Scoreboard)
            {
            }
        }

        private class TestScoreboard : BaseNetworkScoreboard
        {
            /// <summary>
            /// Filled in by GetProfileScreenTypeGroups, so that IsControlEnabled and DisableControl
            /// pass the same group object the base class was given.
            /// </summary>
            public ProfileScreenTypeGroup ControlGroup;

            public override string ProgramName
            {
                get
                {
                    return "Test Scoreboard";
                }
            }

            protected override void Launch()
            {
            }

            protected override RegistryKey ProfileRegistryParentKey
            {
                get
                {
                    return Registry.CurrentUser;
                }
            }

            protected override string ProfileRegistryKeyPath
            {
                get
                {
                    return KEY_PATH;
                }
            }

            protected override ProfileScreenTypeGroupList GetProfileScreenTypeGroups()
            {
                // The screen type ids "control2" and "display" are the ids that the default
                // profile and the replace lists in the tests refer to.
                ControlGroup = new ProfileScreenTypeGroup("Control Screen", "", new ProfileScreenType("control2", "Default", typeof(ControlForm)));
                return new ProfileScreenTypeGroupList(new ProfileScreenTypeGroup("Display Screen", "", new ProfileScreenType("display", "Default", typeof(DisplayForm))), ControlGroup);
            }

            /// <summary>
            /// Screen type ids, not group names: the first test expects the default profile to open
            /// exactly one display form and one control form.
            /// </summary>
            protected override string[] GetProfileScreenTypeGroupIdsForDefaultProfile()
            {
                return new string[] { "control2", "display" };
            }

            protected override IBaseOptionStructure ScoreboardOptions
            {
                get
                {
                    return null;
                }
            }

            protected override void ScoreboardOptionsReceived()
            {
            }

            /// <summary>
            /// The last test expects false once the stored profile leaves no enabled screen to
            /// open.
            /// </summary>
            public bool Open()
            {
                return OpenProfileScreens();
            }

            public void Close()
            {
                DoCloseScoreboardProcess();
            }

            public void Replace(ReplaceProfileScreenList NewScreens)
            {
                ReplaceCurrentProfile(NewScreens);
            }

            public bool IsControlEnabled()
            {
                return IsProfileScreenTypeGroupEnabled(ControlGroup);
            }

            public void DisableControl()
            {
                DisableProfileScreenTypeGroup(ControlGroup, "display", true);
            }
        }

        /// <summary>
        /// xUnit builds a new instance for every test, so this cleanup runs before each one.
        /// </summary>
        public BaseNetworkScoreboardTests()
        {
            // A failed test may leave its screens open.
            foreach (BaseScoreboardForm ThisForm in OpenForms<BaseScoreboardForm>())
            {
                ThisForm.Dispose();
            }

            // The false argument makes a missing key no error, as on the first run.
            Registry.CurrentUser.DeleteSubKeyTree(KEY_PATH, false);
        }

        /// <summary>
        /// Copies the matches into a new list, so callers such as the constructor can dispose forms
        /// while looping without changing the collection they iterate.
        /// </summary>
        private static List<T> OpenForms<T>() where T : Form
        {
            var TheForms = new List<T>();
            foreach (Form ThisForm in Application.OpenForms)
            {
                if (ThisForm is T)
                {
                    TheForms.Add((T)ThisForm);
                }
            }

            return TheForms;
        }

        [Fact]
        public void DefaultProfileOpensDisplayAndControlAndKeepsWindowStateAcrossSaveAndLoad()
        {
            var Board = new TestScoreboard();
            Assert.True(Board.Open());
            Assert.Single(OpenForms<DisplayForm>());
            Assert.Single(OpenForms<ControlForm>());
            Assert.True(Board.IsControlEnabled());
            // These changes are made on the live forms; Close is expected to write them into the
            // profile, and the reopened scoreboard must restore them.
            OpenForms<DisplayForm>()[0].Bounds = new Rectangle(40, 50, 320, 240);
            OpenForms<ControlForm>()[0].FullScreen = true;
            Board.Close();
            // Close is expected to dispose every scoreboard form, not only hide it.
            Assert.Empty(OpenForms<BaseScoreboardForm>());

            // Kept bounds are used only while positioning by coordinates is on.
            using (RegistryKey ProfileKey = Registry.CurrentUser.OpenSubKey(KEY_PATH, true))
            {
                ProfileKey.SetValue("PositionScreensUsingCoordinates", "True");
            }

            // A fresh instance has no state from the first one, so what it shows comes only from
            // the registry.
            Board = new TestScoreboard();
            Assert.True(Board.Open());
            Assert.Equal(new Rectangle(40, 50, 320, 240), OpenForms<DisplayForm>()[0].Bounds);
            Assert.True(OpenForms<ControlForm>()[0].FullScreen);
            Board.Close();
        }

        [Fact]
        public void ReplacingOrDisablingAGroupChangesTheScreensAndTheStoredProfile()
        {
            var Board = new TestScoreboard();
            Board.Open();
            DisplayForm OldDisplay = OpenForms<DisplayForm>()[0];

            // The control screen becomes nothing, as a display screen exists; the display stays open.
            Board.DisableControl();
            Assert.False(Board.IsControlEnabled());
            Assert.Empty(OpenForms<ControlForm>());
            Assert.Same(OldDisplay, OpenForms<DisplayForm>()[0]);

            // Control enabled and display disabled: the old display form must be disposed rather
            // than hidden, and one control form opened.
            var NewScreens = new ReplaceProfileScreenList();
            NewScreens.Add(new ReplaceProfileScreen { Enabled = true, ScreenTypeId = "control2" });
            NewScreens.Add(new ReplaceProfileScreen { Enabled = false, ScreenTypeId = "display" });
            Board.Replace(NewScreens);
            Assert.True(OldDisplay.IsDisposed);
            Assert.Empty(OpenForms<DisplayForm>());
            Assert.Single(OpenForms<ControlForm>());
            Board.Close();

            // Opening anew shows only the control screen, proving the replacement was stored and
            // not just applied to the open screens.
            Board = new TestScoreboard();
            Assert.True(Board.Open());
            Assert.Empty(OpenForms<DisplayForm>());
            Assert.Single(OpenForms<ControlForm>());
            Board.Close();

            // Replace is called before Open, with only the display listed and disabled; Open is
            // then expected to return false, so the stored profile holds no screen that opens.
            NewScreens = new ReplaceProfileScreenList();
            NewScreens.Add(new ReplaceProfileScreen { Enabled = false, ScreenTypeId = "display" });
            Board = new TestScoreboard();
            Board.Replace(NewScreens);
            Assert.False(Board.Open());
            Board.Close();
        }
    }
}
