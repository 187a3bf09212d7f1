/*
 * Checks that OptionStore.LoadFromRegistry reads keys, colours, text and times saved under the
 * current user's Visual Basic program-settings path. Each run uses its own program name, made
 * unique with a GUID. The test writes values there, loads them into a store built with different
 * defaults, and deletes that registry tree before any assert runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Options;
using Microsoft.Win32;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Base
{
    public class OptionStoreTests
    {
        /// <summary>
        /// Registers one option of each kind with the given default. F11 is disallowed before the
        /// keys are added, so no key option can take F11 from the registry.
        /// </summary>
        private static OptionStore NewStore(Keys Key, Keys Blocked, Color TheColor, string Text, TimeSpan Time)
        {
            var Store = new OptionStore();
            Store.KeyDisallow(Keys.F11);
            Store.KeyAdd("Buzzer", Key, "");
            Store.KeyAdd("Blocked", Blocked, "");
            Store.ColorAdd("Scores", TheColor, "");
            Store.TextAdd("Title", Text, "");
            Store.TimeAdd("PeriodLength", Time, "");
            return Store;
        }

        [Fact]
        public void SavedValuesComeBackWhileDisallowedOrUnsavedOnesKeepTheirDefaults()
        {
            string ProgramName = "OptionStoreTest " + Guid.NewGuid().ToString("N");
            string KeyPath = "HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\" + ProgramName + "\\";
            // Keys and colours are saved as the decimal text of their integer values, and times as
            // hh:mm:ss text.
            Registry.SetValue(KeyPath + "Keys", "Buzzer", ((int)Keys.F9).ToString());
            // F11 is saved here but disallowed, so Blocked keeps its default C.
            Registry.SetValue(KeyPath + "Keys", "Blocked", ((int)Keys.F11).ToString());
            Registry.SetValue(KeyPath + "Colors", "Scores", Color.FromArgb(10, 20, 30).ToArgb().ToString());
            Registry.SetValue(KeyPath + "Text", "Title", "Field Name");
            Registry.SetValue(KeyPath + "Times", "PeriodLength", "00:12:34");

            OptionStore Loaded = NewStore(Keys.B, Keys.C, Color.Black, "Default", new TimeSpan(0, 20, 0));
            Loaded.TextAdd("NotSaved", "Kept", "");
            Loaded.LoadFromRegistry(ProgramName);
            Registry.CurrentUser.DeleteSubKeyTree("Software\\VB and VBA Program Settings\\" + ProgramName);

            Assert.Equal(Keys.F9, Loaded["Buzzer"]);
            Assert.Equal(Keys.C, Loaded["Blocked"]);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Loaded.get_Color("Scores").ToArgb());
            Assert.Equal("Field Name", Loaded.get_Text("Title"));
            // NotSaved has no registry value, so loading leaves the default it was added with.
            Assert.Equal("Kept", Loaded.get_Text("NotSaved"));
            Assert.Equal(new TimeSpan(0, 12, 34), Loaded.get_Time("PeriodLength"));
        }
    }
}
