using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;
using Microsoft.Win32;

namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// A scoreboard with a screen profile: the screens it opens, of the types the subclass names,
    /// kept in the registry with each window's state. It runs standalone only, so there is no
    /// other scoreboard to send options to or receive them from.
    /// </summary>
    public abstract class BaseNetworkScoreboard : BaseScoreboard
    {
        public enum LaunchModeEnum
        {
            Standalone
        }

        private readonly ProfileScreenTypeGroupList m_oProfileScreenTypeGroups;
        private Profile m_oProfile;
        private OptionStorageRegistry.ParentKeyKeyPathOptions m_oProfileStorage;
        private bool m_ProfileScreensOpen;
        private readonly List<BaseScoreboardForm> m_oProfileScreenForms = new List<BaseScoreboardForm>();

        /// <summary>
        /// The screen type groups are asked for here, once, and kept: a subclass may compare them
        /// by reference. GetProfileScreenTypeGroups runs before the subclass's constructor body.
        /// </summary>
        protected BaseNetworkScoreboard()
        {
            m_oProfileScreenTypeGroups = GetProfileScreenTypeGroups();
        }

        protected LaunchModeEnum LaunchMode
        {
            get
            {
                return LaunchModeEnum.Standalone;
            }
        }

        protected abstract RegistryKey ProfileRegistryParentKey { get; }

        protected abstract string ProfileRegistryKeyPath { get; }

        protected abstract ProfileScreenTypeGroupList GetProfileScreenTypeGroups();

        /// <summary>
        /// The screen type ids of a new profile: one enabled screen of each.
        /// </summary>
        protected abstract string[] GetProfileScreenTypeGroupIdsForDefaultProfile();

        protected abstract IBaseOptionStructure ScoreboardOptions { get; }

        /// <summary>
        /// Called after options from another scoreboard were loaded into ScoreboardOptions.
        /// </summary>
        protected abstract void ScoreboardOptionsReceived();

        /// <summary>
        /// Standalone: there is no other scoreboard, so nothing is sent.
        /// </summary>
        protected void ScoreboardOptionsSend()
        {
        }

        /// <summary>
        /// Loaded from the registry on first use; a new default profile when none is stored.
        /// </summary>
        private Profile CurrentProfile
        {
            get
            {
                if (m_oProfile == null)
                {
                    m_oProfile = new Profile();
                    m_oProfileStorage = new OptionStorageRegistry.ParentKeyKeyPathOptions(ProfileRegistryParentKey, ProfileRegistryKeyPath, m_oProfile);
                    m_oProfileStorage.Load();
                    if (m_oProfile.Screens.Count == 0)
                    {
                        foreach (string ThisScreenTypeId in GetProfileScreenTypeGroupIdsForDefaultProfile())
                        {
                            var NewScreen = new ProfileScreen();
                            NewScreen.Enabled.Value = true;
                            NewScreen.ScreenTypeId.Value = ThisScreenTypeId;
                            m_oProfile.Screens.Add(NewScreen);
                        }
                    }
                }

                return m_oProfile;
            }
        }

        /// <summary>
        /// A profile that was never loaded has not changed, so nothing is saved then.
        /// </summary>
        protected void SaveProfile()
        {
            if (m_oProfileStorage != null)
            {
                m_oProfileStorage.Save();
            }
        }

        /// <summary>
        /// Opens a window for each enabled screen of the profile. False when none was opened.
        /// </summary>
        protected bool OpenProfileScreens()
        {
            m_ProfileScreensOpen = true;
            UpdateProfileScreenForms();
            return m_oProfileScreenForms.Count > 0;
        }

        /// <summary>
        /// The new screens take the place of the profile's screens, and the profile is saved. When
        /// the screens are open, the old windows close and the new enabled screens open.
        /// </summary>
        protected void ReplaceCurrentProfile(ReplaceProfileScreenList NewProfileScreens)
        {
            Profile TheProfile = CurrentProfile;
            while (TheProfile.Screens.Count > 0)
            {
                TheProfile.Screens.RemoveAt(TheProfile.Screens.Count - 1);
            }

            foreach (ReplaceProfileScreen ThisReplaceScreen in NewProfileScreens)
            {
                var NewScreen = new ProfileScreen();
                NewScreen.Enabled.Value = ThisReplaceScreen.Enabled;
                NewScreen.ScreenTypeId.Value = ThisReplaceScreen.ScreenTypeId;
                NewScreen.FormStateMode.Value = ThisReplaceScreen.FormStateMode;
                NewScreen.IsMaximized.Value = ThisReplaceScreen.IsMaximized;
                NewScreen.IsFullScreen.Value = ThisReplaceScreen.IsFullScreen;
                NewScreen.CurrentBounds = ThisReplaceScreen.CurrentBounds;
                TheProfile.Screens.Add(NewScreen);
            }

            SaveProfile();
            UpdateProfileScreenForms();
        }

        /// <summary>
        /// True when the profile has an enabled screen of a type in the group.
        /// </summary>
        protected bool IsProfileScreenTypeGroupEnabled(ProfileScreenTypeGroup TheGroup)
        {
            foreach (ProfileScreen ThisScreen in CurrentProfile.Screens)
            {
                if (ThisScreen.Enabled.Value && GroupHasScreenType(TheGroup, ThisScreen.ScreenTypeId.Value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The group's enabled screens become one screen of the replacement type, keeping the first
        /// one's window state; the others, or all of them when the profile already has an enabled
        /// screen of that type, are disabled. With ApplyNow the profile is saved and the changed
        /// screens close and open again.
        /// </summary>
        protected void DisableProfileScreenTypeGroup(ProfileScreenTypeGroup TheGroup, string ReplacementScreenTypeId, bool ApplyNow)
        {
            foreach (ProfileScreen ThisScreen in CurrentProfile.Screens)
            {
                if (ThisScreen.Enabled.Value && GroupHasScreenType(TheGroup, ThisScreen.ScreenTypeId.Value))
                {
                    if (HasEnabledScreenOfType(ReplacementScreenTypeId))
                    {
                        ThisScreen.Enabled.Value = false;
                    }
                    else
                    {
                        ThisScreen.ScreenTypeId.Value = ReplacementScreenTypeId;
                    }
                }
            }

            if (ApplyNow)
            {
                SaveProfile();
                UpdateProfileScreenForms();
            }
        }

        /// <summary>
        /// The profile's first screen of a type in the group is enabled; when it has none, a screen
        /// of the group's first type is added. With ApplyNow the profile is saved and the screen
        /// opens.
        /// </summary>
        protected void EnableProfileScreenTypeGroup(ProfileScreenTypeGroup TheGroup, bool ApplyNow)
        {
            ProfileScreen TheScreen = null;
            foreach (ProfileScreen ThisScreen in CurrentProfile.Screens)
            {
                if (TheScreen == null && GroupHasScreenType(TheGroup, ThisScreen.ScreenTypeId.Value))
                {
                    TheScreen = ThisScreen;
                }
            }

            if (TheScreen == null)
            {
                TheScreen = new ProfileScreen();
                TheScreen.ScreenTypeId.Value = TheGroup.Types[0].Id;
                CurrentProfile.Screens.Add(TheScreen);
            }

            TheScreen.Enabled.Value = true;
            if (ApplyNow)
            {
                SaveProfile();
                UpdateProfileScreenForms();
            }
        }

        protected bool IsPositionScreensUsingCoordinatesEnabled()
        {
            return CurrentProfile.PositionScreensUsingCoordinates.Value;
        }

        /// <summary>
        /// Screens opened from now on open where Windows puts them. With ApplyNow the profile is
        /// saved; open screens stay where they are.
        /// </summary>
        protected void DisablePositionScreensUsingCoordinates(bool ApplyNow)
        {
            CurrentProfile.PositionScreensUsingCoordinates.Value = false;
            if (ApplyNow)
            {
                SaveProfile();
            }
        }

        /// <summary>
        /// Keeps the state of each open screen's window in the profile and saves it, then closes.
        /// </summary>
        protected override void CloseScoreboard()
        {
            foreach (BaseScoreboardForm ThisForm in m_oProfileScreenForms)
            {
                ThisForm.StoreProfileScreen();
            }

            SaveProfile();
            base.CloseScoreboard();
        }

        /// <summary>
        /// While the screens are open: closes (without asking) each window whose screen is gone,
        /// disabled or of another type now, then opens each enabled screen that has no window.
        /// </summary>
        private void UpdateProfileScreenForms()
        {
            if (!m_ProfileScreensOpen)
            {
                return;
            }

            foreach (BaseScoreboardForm ThisForm in new List<BaseScoreboardForm>(m_oProfileScreenForms))
            {
                ProfileScreen ThisScreen = ThisForm.ProfileScreen;
                ProfileScreenType ThisScreenType = FindProfileScreenType(ThisScreen.ScreenTypeId.Value);
                if (!IsInProfile(ThisScreen) || !ThisScreen.Enabled.Value || ThisScreenType == null || ThisScreenType.FormType != ThisForm.GetType())
                {
                    ThisForm.IsClosing = true;
                    ThisForm.Close();
                }
            }

            foreach (ProfileScreen ThisScreen in CurrentProfile.Screens)
            {
                ProfileScreenType ThisScreenType = FindProfileScreenType(ThisScreen.ScreenTypeId.Value);
                if (ThisScreen.Enabled.Value && ThisScreenType != null && FindProfileScreenForm(ThisScreen) == null)
                {
                    var NewForm = (BaseScoreboardForm)Activator.CreateInstance(ThisScreenType.FormType, this);
                    NewForm.ProfileScreen = ThisScreen;
                    NewForm.ApplyProfileScreen(CurrentProfile.PositionScreensUsingCoordinates.Value);
                    NewForm.FormClosed += ProfileScreenForm_FormClosed;
                    m_oProfileScreenForms.Add(NewForm);
                    NewForm.Show();
                }
            }
        }

        private void ProfileScreenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_oProfileScreenForms.Remove((BaseScoreboardForm)sender);
        }

        private bool IsInProfile(ProfileScreen TheScreen)
        {
            foreach (ProfileScreen ThisScreen in CurrentProfile.Screens)
            {
                if (ThisScreen == TheScreen)
                {
                    return true;
                }
            }

            return false;
        }

        private BaseScoreboardForm FindProfileScreenForm(ProfileScreen TheScreen)
        {
            return m_oProfileScreenForms.Find(delegate (BaseScoreboardForm ThisForm)
            {
                return ThisForm.ProfileScreen == TheScreen;
            });
        }

        private bool HasEnabledScreenOfType(string ScreenTypeId)
        {
            foreach (ProfileScreen ThisScreen in CurrentProfile.Screens)
            {
                if (ThisScreen.Enabled.Value && ThisScreen.ScreenTypeId.Value == ScreenTypeId)
                {
                    return true;
                }
            }

            return false;
        }

        private ProfileScreenType FindProfileScreenType(string ScreenTypeId)
        {
            foreach (ProfileScreenTypeGroup ThisGroup in m_oProfileScreenTypeGroups)
            {
                foreach (ProfileScreenType ThisType in ThisGroup.Types)
                {
                    if (ThisType.Id == ScreenTypeId)
                    {
                        return ThisType;
                    }
                }
            }

            return null;
        }

        private static bool GroupHasScreenType(ProfileScreenTypeGroup TheGroup, string ScreenTypeId)
        {
            if (TheGroup == null)
            {
                return false;
            }

            foreach (ProfileScreenType ThisType in TheGroup.Types)
            {
                if (ThisType.Id == ScreenTypeId)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
