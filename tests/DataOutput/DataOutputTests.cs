/*
 * Checks that DataOutput writes scores to a file while it is enabled. Once it is given options
 * with output enabled and a file path, it raises SportzcastDataNeeded on a timer and writes the
 * data the handler supplies to that file as "HomeScore=…; GuestScore=…" text. After the options
 * are assigned again with output disabled, no more requests arrive. Timer events need a pumped
 * message loop, which PumpFor provides.
 */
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
        /// <summary>
        /// Pumps messages every 20 ms until Done returns true or the time runs out, returning in
        /// either case; the asserts that follow decide whether the wait succeeded.
        /// </summary>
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
            // Mono starts a timer only on a thread that has a message queue (else it waits for a
            // window to be activated); xunit may run this test on a thread that has none yet.
            Application.DoEvents();
            try
            {
                // Assigning Options applies the enabled flag and the path, which is why the same
                // object is assigned again after it is disabled.
                Output.Options = Options;
                PumpFor(10000, () => Asks > 0);
                Assert.Equal("HomeScore=12; GuestScore=7", File.ReadAllLines(FilePath)[0]);

                Options.DataOutputEnabled.Value = false;
                Output.Options = Options;
                int AsksWhenDisabled = Asks;
                // Always waits the full 1.5 s, so any further request made in that time would be
                // counted.
                PumpFor(1500, () => false);
                Assert.Equal(AsksWhenDisabled, Asks);
            }
            finally
            {
                // The file is removed even when an assert fails.
                Output.Dispose();
                File.Delete(FilePath);
            }
        }
    }
}
