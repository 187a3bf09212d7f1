using GALRARIX.OptionsModular;
using Microsoft.Win32;

namespace GALRARIX.Common
{
    /// <summary>
    /// Reads the window state that version 2 kept for a window: text values Left, Top, Width,
    /// Height, Maximized and FullScreen under "Software\VB and VBA Program Settings\program\window".
    /// </summary>
    public static class WindowState
    {
        private const string REGISTRY_KEY_PATH_BASE = "Software\\VB and VBA Program Settings";

        /// <summary>
        /// A value that is not stored or not readable keeps its default (not maximized, no bounds).
        /// </summary>
        public static WindowStateOption GetWindowStateNormalForm(string ProgramName, string WindowName)
        {
            var TheWindowState = new WindowStateOption();
            using (RegistryKey WindowKey = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_PATH_BASE + "\\" + ProgramName + "\\" + WindowName))
            {
                if (WindowKey != null)
                {
                    TheWindowState.WindowLeft.Deserialize(WindowKey.GetValue("Left"));
                    TheWindowState.WindowTop.Deserialize(WindowKey.GetValue("Top"));
                    TheWindowState.WindowWidth.Deserialize(WindowKey.GetValue("Width"));
                    TheWindowState.WindowHeight.Deserialize(WindowKey.GetValue("Height"));
                    TheWindowState.Maximized.Deserialize(WindowKey.GetValue("Maximized"));
                    TheWindowState.FullScreen.Deserialize(WindowKey.GetValue("FullScreen"));
                }
            }

            return TheWindowState;
        }
    }
}
