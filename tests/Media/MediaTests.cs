using System;
using System.IO;
using GALRARIX.Common;
using GALRARIX.DataOutput;
using GALRARIX.Sportzcast;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Media
{
    public class MediaTests
    {
        [Fact]
        public void StopPlayingEndsTheLoop()
        {
            // No file is played: Mono's player keeps looping on a machine without a sound device.
            var Sound = new PlaySound();
            Sound.SoundFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".wav");

            Sound.PlayLooping();
            Assert.True(Sound.IsLooping);
            Sound.StopPlaying();
            Assert.False(Sound.IsLooping);
        }

        [Fact]
        public void FeedWritesOneLineWithTheScoresForEachUpdate()
        {
            string FilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var Feed = new DataFeed(FilePath);
            var Data = new SportzcastScoreboardDataBasketball();
            Data.SetHomeScore("12");
            Data.SetGuestScore("7");
            Data.SetClock("4:59", true);

            Feed.Send(Data);
            Data.SetHomeScore("14");
            Feed.Send(Data);

            string[] Lines = File.ReadAllLines(FilePath);
            File.Delete(FilePath);
            Assert.Equal(new[] { "HomeScore=12; GuestScore=7; Clock=4:59; ClockRunning=True", "HomeScore=14; GuestScore=7; Clock=4:59; ClockRunning=True" }, Lines);
        }
    }
}
