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
            NewStore(Keys.F9, Keys.F11, Color.FromArgb(10, 20, 30), "Field Name", new TimeSpan(0, 12, 34)).SaveToRegistry(ProgramName);

            OptionStore Loaded = NewStore(Keys.B, Keys.C, Color.Black, "Default", new TimeSpan(0, 20, 0));
            Loaded.TextAdd("NotSaved", "Kept", "");
            Loaded.LoadFromRegistry(ProgramName);
            Registry.CurrentUser.DeleteSubKeyTree("Software\\VB and VBA Program Settings\\" + ProgramName);

            Assert.Equal(Keys.F9, Loaded["Buzzer"]);
            Assert.Equal(Keys.C, Loaded["Blocked"]);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), Loaded.get_Color("Scores").ToArgb());
            Assert.Equal("Field Name", Loaded.get_Text("Title"));
            Assert.Equal("Kept", Loaded.get_Text("NotSaved"));
            Assert.Equal(new TimeSpan(0, 12, 34), Loaded.get_Time("PeriodLength"));
        }
    }
}
