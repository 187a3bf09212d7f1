/*
 * Tests how VideoPlayer plays its video queues through its external controller. A MediaPlayer is
 * attached to that controller, and its URL shows which file is playing. The constructor creates a
 * temporary folder and records the started and ended events of both the player and the controller
 * in one list. AddQueue writes a small file for each name and adds a queue of them to the player's
 * options. In these tests, stopping the MediaPlayer moves the player on to the next file or
 * finishes the queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALRARIX.Common;
using GALRARIX.OptionsModular;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Video
{
    public class VideoPlayerTests : IDisposable
    {
        /// <summary>
        /// Random folder under the temp path; Dispose deletes it with its contents.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly VideoPlayer m_oPlayer = new VideoPlayer();
        private readonly MediaPlayer m_oMediaPlayer = new MediaPlayer();
        private readonly List<string> m_oEvents = new List<string>();

        public VideoPlayerTests()
        {
            Directory.CreateDirectory(m_Folder);
            // AddQueue adds its queues to these options' VideoQueues.
            m_oPlayer.Options = new VideoPlayerOption(new KeyGroup(new DisallowedKeys()));
            m_oPlayer.PlaybackStarted += sender => m_oEvents.Add("Started");
            m_oPlayer.PlaybackEnded += sender => m_oEvents.Add("Ended");
            VideoPlayer.ExternalController Controller = m_oPlayer.GetExternalController();
            Controller.PlaybackStarted += sender => m_oEvents.Add("ControllerStarted");
            Controller.PlaybackEnded += sender => m_oEvents.Add("ControllerEnded");
            // The controller plays through this MediaPlayer.
            Controller.MediaPlayer = m_oMediaPlayer;
        }

        public void Dispose()
        {
            m_oMediaPlayer.Dispose();
            Directory.Delete(m_Folder, true);
        }

        private VideoPlayerOptionVideoQueue AddQueue(params string[] FileNames)
        {
            var Queue = new VideoPlayerOptionVideoQueue();
            foreach (string ThisFileName in FileNames)
            {
                var Video = new VideoPlayerOptionVideo();
                Video.VideoFile.Value = Path.Combine(m_Folder, ThisFileName);
                // The files are real so that a deleted one can show that a missing file plays
                // nothing.
                File.WriteAllText(Video.VideoFile.Value, "video");
                Queue.Videos.Add(Video);
            }
            m_oPlayer.Options.VideoQueues.Add(Queue);
            return Queue;
        }

        [Fact]
        public void QueueOfTwoVideosPlaysBothInOrderBetweenStartedAndEnded()
        {
            var Queue = AddQueue("one.mp4", "two.mp4");

            m_oPlayer.GetExternalController().TriggerQueue(Queue);
            Assert.True(m_oPlayer.IsPlaying);
            Assert.Equal(Path.Combine(m_Folder, "one.mp4"), m_oMediaPlayer.URL);
            // The start is reported once by the player and once by the controller, player first.
            Assert.Equal(new[] { "Started", "ControllerStarted" }, m_oEvents);

            m_oMediaPlayer.Stop();
            Assert.Equal(Path.Combine(m_Folder, "two.mp4"), m_oMediaPlayer.URL);
            // Moving to the second file adds no events: Started and Ended frame the whole queue,
            // not each video.
            Assert.Equal(2, m_oEvents.Count);

            m_oMediaPlayer.Stop();
            Assert.False(m_oPlayer.IsPlaying);
            Assert.Equal(new[] { "Started", "ControllerStarted", "Ended", "ControllerEnded" }, m_oEvents);
        }

        [Fact]
        public void OneVideoFromTheNextVideoPlaysTheVideoAfterTheOnePlayedLast()
        {
            var Queue = AddQueue("one.mp4", "two.mp4");
            // With OneVideo and NextVideo, each trigger plays one file, starting after the last
            // one played and wrapping: one, then two, then one again.
            Queue.NumberOfVideosToPlay.Value = VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.OneVideo;
            Queue.WhereToStart.Value = VideoPlayerOptionVideoQueue.WhereToStartEnum.NextVideo;

            m_oPlayer.GetExternalController().TriggerQueue(Queue);
            m_oMediaPlayer.Stop();
            Assert.False(m_oPlayer.IsPlaying);
            m_oPlayer.GetExternalController().TriggerQueue(Queue);
            Assert.Equal(Path.Combine(m_Folder, "two.mp4"), m_oMediaPlayer.URL);
            // Stopping the second video early still counts it as played, so the next trigger wraps
            // back to one.mp4.
            m_oPlayer.StopPlayback();
            m_oPlayer.GetExternalController().TriggerQueue(Queue);
            Assert.Equal(Path.Combine(m_Folder, "one.mp4"), m_oMediaPlayer.URL);
        }

        [Fact]
        public void CancelledTriggerOrNoPlayableFilePlaysNothing()
        {
            var Queue = AddQueue("one.mp4");
            // Setting Cancel in ExternalTriggerQueue refuses the trigger before anything plays.
            VideoPlayer.ExternalTriggerQueueEventHandler Refuse = (VideoPlayer sender, VideoPlayerOptionVideoQueue TheQueue, ref bool Cancel) => Cancel = true;
            m_oPlayer.ExternalTriggerQueue += Refuse;
            m_oPlayer.GetExternalController().TriggerQueue(Queue);
            m_oPlayer.ExternalTriggerQueue -= Refuse;

            // Second case: nothing refuses, but the queue's only file is gone.
            File.Delete(Queue.Videos[0].VideoFile.Value);
            m_oPlayer.GetExternalController().TriggerQueue(Queue);

            Assert.False(m_oPlayer.IsPlaying);
            // The URL is still empty, so no file reached the MediaPlayer, and no event fired in
            // either case.
            Assert.Equal("", m_oMediaPlayer.URL);
            Assert.Empty(m_oEvents);
        }
    }
}
