/*
 * Saves ScoreboardOptions to the current user's registry and loads them into a fresh instance, so
 * each check compares what was written with what came back. It covers plain values, a colour, a
 * key, a time and a font, and nested video queues and their videos. It also checks that a value
 * missing from the registry keeps its default and that keys the options' key group disallows load
 * as None. Copy is checked to change values in place while keeping child instances, and saving a
 * shorter list is checked to remove the stale list entries. Every check works under its own
 * registry key, which is deleted afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Basketball_Scoreboard_Standard;
using GALRARIX.OptionsModular;
using Microsoft.Win32;
using Xunit;

namespace BasketballScoreboardStandard.Tests.OptionsModular
{
    public class OptionsModularTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own GUID path and
        /// cannot see keys written by another.
        /// </summary>
        private readonly string m_KeyPath = @"Software\VB and VBA Program Settings\Tests\" + Guid.NewGuid().ToString("N") + @"\Options";

        public void Dispose()
        {
            // false means a key that was never written does not make the cleanup throw.
            Registry.CurrentUser.DeleteSubKeyTree(m_KeyPath, false);
        }

        private ScoreboardOptions SaveAndLoad(ScoreboardOptions TheOptions)
        {
            // Save and Load use separate storage objects over the same path, so nothing is carried
            // in memory from the saved instance to the loaded one.
            new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_KeyPath, TheOptions).Save();
            var Loaded = new ScoreboardOptions();
            new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_KeyPath, Loaded).Load();
            return Loaded;
        }

        private static VideoPlayerOptionVideoQueue AddQueue(ScoreboardOptions TheOptions, string Name, Keys TriggerKey)
        {
            // The queue is added to the options before its trigger key is set, so the key is
            // assigned while the queue already belongs to the options.
            var Queue = new VideoPlayerOptionVideoQueue();
            Queue.Name.Value = Name;
            TheOptions.VideoPlayer.VideoQueues.Add(Queue);
            Queue.TriggerKey.Value = TriggerKey;
            return Queue;
        }

        [Fact]
        public void ChangedOptionsSavedAndLoadedReadBackTheSame()
        {
            var Saved = new ScoreboardOptions();
            Saved.Team1.Name.Value = "Lions";
            Saved.ColorBackground.Value = Color.FromArgb(12, 34, 56);
            Saved.KeyNewGame.Value = Keys.F6;
            Saved.TimePeriodLength.Value = new TimeSpan(0, 12, 30);
            Saved.FontTeam2.Value = new Font(FontFamily.GenericSerif, 17f, FontStyle.Italic);
            var Queue = AddQueue(Saved, "Intro", Keys.Y);
            Queue.PlayOrder.Value = VideoPlayerOptionVideoQueue.PlayOrderEnum.Random;
            var Video = new VideoPlayerOptionVideo();
            Video.VideoFile.Value = "/videos/intro.mp4";
            Queue.Videos.Add(Video);

            var Loaded = SaveAndLoad(Saved);

            Assert.Equal("Lions", Loaded.Team1.Name.Value);
            // Colours are compared by ToArgb because Color equality also compares how a colour was
            // made, not only its channels.
            Assert.Equal(Color.FromArgb(12, 34, 56).ToArgb(), Loaded.ColorBackground.Value.ToArgb());
            Assert.Equal(Keys.F6, Loaded.KeyNewGame.Value);
            Assert.Equal(new TimeSpan(0, 12, 30), Loaded.TimePeriodLength.Value);
            Assert.Equal(Saved.FontTeam2.Value, Loaded.FontTeam2.Value);
            // Serialize compares every option at once, catching any value the individual asserts
            // above do not name.
            Assert.Equal(Saved.Serialize(), Loaded.Serialize());
            var LoadedQueue = Assert.Single(Loaded.VideoPlayer.VideoQueues);
            Assert.Equal("Intro", LoadedQueue.Name.Value);
            Assert.Equal(VideoPlayerOptionVideoQueue.PlayOrderEnum.Random, LoadedQueue.PlayOrder.Value);
            Assert.Equal("/videos/intro.mp4", LoadedQueue.Videos[0].VideoFile.Value);
            // The loaded queue's trigger key is in the options' key group.
            Assert.Same(LoadedQueue.TriggerKey, Loaded.KeyTimeout1.GetKeyOptionUsingKeyExcludingSelf(Keys.Y));
            Assert.Contains(LoadedQueue.Videos[0].VideoFile, FileOption.GetFilesFromOptionsStructure(Loaded));
        }

        [Fact]
        public void ValueMissingFromTheRegistryKeepsItsDefault()
        {
            var Saved = new ScoreboardOptions();
            Saved.TextPeriod.Value = "HALF";
            Saved.Team2.Name.Value = "Bears";
            new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_KeyPath, Saved).Save();
            using (var TheKey = Registry.CurrentUser.OpenSubKey(m_KeyPath, true))
            {
                // Only the TextPeriod value is deleted, so other values under the same key, such
                // as Team2's name, still load.
                TheKey.DeleteValue("TextPeriod");
            }

            var Loaded = new ScoreboardOptions();
            new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_KeyPath, Loaded).Load();

            // "PERIOD" is the value a new ScoreboardOptions gives TextPeriod.
            Assert.Equal("PERIOD", Loaded.TextPeriod.Value);
            Assert.Equal("Bears", Loaded.Team2.Name.Value);
        }

        [Fact]
        public void KeyThatTheGroupDisallowsLoadsAsNone()
        {
            var Saved = new ScoreboardOptions();
            Saved.KeyNewGame.Value = Keys.Space;
            AddQueue(Saved, "Video 1", Keys.D5);

            var Loaded = SaveAndLoad(Saved);

            // Space for the new-game key and D5 for a trigger key both come back as None. The
            // buzzer key, never changed, keeps its F12 default.
            Assert.Equal(Keys.None, Loaded.KeyNewGame.Value);
            Assert.Equal(Keys.None, Loaded.VideoPlayer.VideoQueues[0].TriggerKey.Value);
            Assert.Equal(Keys.F12, Loaded.KeyBuzzerSound.Value);
        }

        [Fact]
        public void CopyChangesValuesAndKeepsTheChildInstances()
        {
            var Target = new ScoreboardOptions();
            var Team1 = Target.Team1;
            var Logo = Target.Team1.Logo;
            var Queues = Target.VideoPlayer.VideoQueues;
            var Queue = AddQueue(Target, "Old", Keys.None);
            int LogoChanges = 0;
            Logo.ValueChanged += sender => LogoChanges++;
            var Source = new ScoreboardOptions();
            Source.Team1.Logo.Value = "/pictures/logo.png";
            AddQueue(Source, "New", Keys.H);
            // With the source's KeyGroup null, the target must keep its own KeyGroup rather than
            // take the null.
            Source.KeyGroup = null;

            Target.Copy(Source);

            Assert.Same(Team1, Target.Team1);
            Assert.Same(Logo, Target.Team1.Logo);
            Assert.Same(Queues, Target.VideoPlayer.VideoQueues);
            Assert.Same(Queue, Target.VideoPlayer.VideoQueues[0]);
            Assert.Equal("/pictures/logo.png", Target.Team1.Logo.Value);
            // Copy sets the existing Logo option's value, so its ValueChanged fires exactly once.
            Assert.Equal(1, LogoChanges);
            Assert.Equal("New", Queue.Name.Value);
            Assert.Equal(Keys.H, Queue.TriggerKey.Value);
            Assert.NotNull(Target.KeyGroup);
        }

        [Fact]
        public void ListThatShrankIsShorterAfterSaveAndLoad()
        {
            var Options = new ScoreboardOptions();
            AddQueue(Options, "Video 1", Keys.Y);
            AddQueue(Options, "Video 2", Keys.U);
            AddQueue(Options, "Video 3", Keys.I);
            new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_KeyPath, Options).Save();
            // Removing index 1 and then index 0 leaves only "Video 3". Removing index 0 first
            // would shift the list and remove "Video 3" instead.
            Options.VideoPlayer.VideoQueues.RemoveAt(1);
            Options.VideoPlayer.VideoQueues.RemoveAt(0);

            var Loaded = SaveAndLoad(Options);

            var Queue = Assert.Single(Loaded.VideoPlayer.VideoQueues);
            Assert.Equal("Video 3", Queue.Name.Value);
            using (var ListKey = Registry.CurrentUser.OpenSubKey(m_KeyPath + @"\VideoPlayer\VideoQueues"))
            {
                // The first save wrote three list subkeys. Only "0" left after the second save
                // shows the stale entries were deleted, not just overwritten.
                Assert.Equal(new[] { "0" }, ListKey.GetSubKeyNames());
            }
        }
    }
}
