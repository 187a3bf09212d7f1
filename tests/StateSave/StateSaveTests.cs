/*
 * Checks a round trip of scoreboard state through the registry. One set of components is filled
 * and saved under a per-test key, then loaded into a fresh set that registers the same names.
 * Loading needs a ScoreboardStateMain built from the receiving saver; LoadOptions reads the
 * registry into it, and only then does LoadScoreboardState apply it. Dispose deletes the key
 * afterwards.
 */
using System;
using GALRARIX.NumberComponents;
using GALRARIX.OptionsModular;
using GALRARIX.PossessionComponents;
using GALRARIX.ScoreboardComponents;
using GALRARIX.ScoreboardStateSave;
using GALRARIX.TimeComponents;
using Microsoft.Win32;
using Xunit;

namespace BasketballScoreboardStandard.Tests.StateSave
{
    public class StateSaveTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own GUID key and no run reads
        /// another's values.
        /// </summary>
        private readonly string m_KeyPath = @"Software\VB and VBA Program Settings\Tests\" + Guid.NewGuid().ToString("N") + @"\State";

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(m_KeyPath, false);
        }

        /// <summary>
        /// The saving and loading sides are both built here, so they register identical names for
        /// their components.
        /// </summary>
        private class Components
        {
            public readonly Clock PeriodTime = new Clock();
            public readonly NumberContainer Team1Score = new NumberContainer(0, 0, 999);
            public readonly NumberContainer Period = new NumberContainer(1, 1, 9);
            public readonly BooleanValue Team1Bonus = new BooleanValue();
            public readonly Possession GamePossession = new Possession();
            public readonly ScoreboardStateSaver Saver = new ScoreboardStateSaver();

            public Components()
            {
                Saver.Add("PeriodTime", PeriodTime);
                Saver.Add("Team1Score", Team1Score);
                Saver.Add("Period", Period);
                Saver.Add("Team1Bonus", Team1Bonus);
                Saver.Add("GamePossession", GamePossession);
            }
        }

        [Fact]
        public void StateStoredInTheRegistryLoadsBackIntoFreshComponents()
        {
            var Saved = new Components();
            Saved.PeriodTime.CurrentTime = new TimeSpan(0, 7, 42);
            Saved.Team1Score.Value = 57;
            Saved.Period.Value = 3;
            // Clearing after setting the value checks that the container can be empty yet still
            // hold 3, and that both survive the trip.
            Saved.Period.Clear();
            Saved.Team1Bonus.Value = true;
            Saved.GamePossession.Value = Possession.PossessionEnum.Team2;
            var Storage = new OptionStorageRegistry.ParentKeyKeyPath(Registry.CurrentUser, m_KeyPath);
            Storage.SaveOptions(Saved.Saver.SaveScoreboardState());

            var Loaded = new Components();
            // Order matters: the state object is built from the fresh saver, filled from storage,
            // and then applied to the components.
            var State = new ScoreboardStateMain(Loaded.Saver);
            Storage.LoadOptions(State);
            Loaded.Saver.LoadScoreboardState(State);

            Assert.Equal(new TimeSpan(0, 7, 42), Loaded.PeriodTime.CurrentTime);
            Assert.Equal(57, Loaded.Team1Score.Value);
            Assert.Equal(3, Loaded.Period.Value);
            Assert.True(Loaded.Period.IsEmpty);
            Assert.True(Loaded.Team1Bonus.Value);
            Assert.Equal(Possession.PossessionEnum.Team2, Loaded.GamePossession.Value);
        }
    }
}
