using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GALRARIX.OptionsModular;
using GALRARIX.Sportzcast;
using Xunit;

namespace BasketballScoreboardStandard.Tests.DataOutput
{
    public class DataOutputTests
    {
        private static void PumpFor(int Milliseconds, Func<bool> Done)
        {
            var Watch = Stopwatch.StartNew();
            while (Watch.ElapsedMilliseconds < Milliseconds && !Done())
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void EnabledOutputAsksForDataOnItsTimerAndTheFeedGetsTheScoresUntilDisabled()
        {
            string FilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var Options = new DataOutputOption(true);
            Options.OutputFilePath.Value = FilePath;
            int Asks = 0;
            var Output = new GALRARIX.DataOutput.DataOutput();
            Output.SportzcastDataNeeded += (sender, EventInfo) =>
            {
                Asks += 1;
                var Data = new SportzcastScoreboardDataBasketball();
                Data.SetHomeScore("12");
                Data.SetGuestScore("7");
                EventInfo.Data = Data;
            };
            try
            {
                Output.Options = Options;
                // A write that fails is dropped and the next tick sends again, so the test waits
                // for the file, not for the first ask.
                PumpFor(10000, () => File.Exists(FilePath));
                Assert.Equal("HomeScore=12; GuestScore=7", File.ReadAllLines(FilePath)[0]);

                Options.DataOutputEnabled.Value = false;
                Output.Options = Options;
                int AsksWhenDisabled = Asks;
                PumpFor(1500, () => false);
                Assert.Equal(AsksWhenDisabled, Asks);
            }
            finally
            {
                Output.Dispose();
                File.Delete(FilePath);
            }
        }
    }
}
