using System;
using System.Collections.Generic;
using System.IO;
using GALRARIX.OptionsModular;

namespace GALRARIX.Common
{
    /// <summary>
    /// Plays the videos of a video queue on the MediaPlayer attached through the
    /// ExternalController. A queue is triggered through the ExternalController; the owner may
    /// refuse it through ExternalTriggerQueue. PlaybackStarted is raised when the first video
    /// starts, PlaybackEnded when the last one ends or playback is stopped; IsPlaying is true in
    /// between. Triggering a queue while playing replaces what is left to play.
    /// </summary>
    public class VideoPlayer
    {
        public delegate void PlaybackStartedEventHandler(VideoPlayer sender);
        public delegate void PlaybackEndedEventHandler(VideoPlayer sender);
        public delegate void ExternalTriggerQueueEventHandler(VideoPlayer sender, VideoPlayerOptionVideoQueue TheQueue, ref bool Cancel);

        public event PlaybackStartedEventHandler PlaybackStarted;
        public event PlaybackEndedEventHandler PlaybackEnded;
        public event ExternalTriggerQueueEventHandler ExternalTriggerQueue;

        private readonly Random m_oRandom = new Random();
        // For each queue, the index of the video of that queue played last (for WhereToStart.NextVideo)
        private readonly Dictionary<VideoPlayerOptionVideoQueue, int> m_oLastPlayedIndex = new Dictionary<VideoPlayerOptionVideoQueue, int>();
        // The videos of the playing queue still to play after the current one
        private readonly List<VideoPlayerOptionVideo> m_oVideosToPlay = new List<VideoPlayerOptionVideo>();
        private VideoPlayerOptionVideoQueue m_oPlayingQueue;
        private bool m_IsPlaying;
        // PlaybackStarted has been raised for the current playback
        private bool m_HasStarted;
        // Set while this player changes the video itself, so the renderer's end of the old one is not taken as the end of playback
        private bool m_ChangingVideo;
        private ExternalController m_oExternalController;

        public VideoPlayer()
        {
        }

        public VideoPlayerOption Options { get; set; }

        public bool IsPlaying
        {
            get
            {
                return m_IsPlaying;
            }
        }

        private MediaPlayer _m_oMediaPlayer;

        /// <summary>
        /// A playback on the old player is stopped when the player is swapped or removed.
        /// </summary>
        private MediaPlayer m_oMediaPlayer
        {
            get
            {
                return _m_oMediaPlayer;
            }

            set
            {
                if (ReferenceEquals(value, _m_oMediaPlayer))
                {
                    return;
                }
                StopPlayback();
                if (_m_oMediaPlayer != null)
                {
                    _m_oMediaPlayer.PlaybackStarted -= m_oMediaPlayer_PlaybackStarted;
                    _m_oMediaPlayer.PlaybackEnded -= m_oMediaPlayer_PlaybackEnded;
                }

                _m_oMediaPlayer = value;
                if (_m_oMediaPlayer != null)
                {
                    _m_oMediaPlayer.PlaybackStarted += m_oMediaPlayer_PlaybackStarted;
                    _m_oMediaPlayer.PlaybackEnded += m_oMediaPlayer_PlaybackEnded;
                }
            }
        }

        public void StopPlayback()
        {
            if (m_IsPlaying == false)
            {
                return;
            }
            m_IsPlaying = false;
            m_oVideosToPlay.Clear();
            m_oPlayingQueue = null;
            if (m_oMediaPlayer != null)
            {
                m_oMediaPlayer.Stop();
            }
            if (m_HasStarted)
            {
                m_HasStarted = false;
                PlaybackEnded?.Invoke(this);
                GetExternalController().RaisePlaybackEnded();
            }
        }

        /// <summary>
        /// The same controller is returned on every call.
        /// </summary>
        public ExternalController GetExternalController()
        {
            if (m_oExternalController == null)
            {
                m_oExternalController = new ExternalController(this);
            }
            return m_oExternalController;
        }

        /// <summary>
        /// Nothing plays without a MediaPlayer or when none of the queue's files exists.
        /// </summary>
        private void TriggerQueue(VideoPlayerOptionVideoQueue TheQueue)
        {
            bool Cancel = false;
            ExternalTriggerQueue?.Invoke(this, TheQueue, ref Cancel);
            if (Cancel || m_oMediaPlayer == null)
            {
                return;
            }

            List<VideoPlayerOptionVideo> TheVideos = GetVideosToPlay(TheQueue);
            if (TheVideos.Count == 0)
            {
                return;
            }
            m_oVideosToPlay.Clear();
            m_oVideosToPlay.AddRange(TheVideos);
            m_oPlayingQueue = TheQueue;
            m_IsPlaying = true;
            PlayNextVideo();
        }

        /// <summary>
        /// The queue's playable videos in the order to play them: in queue order from the first
        /// video or from the one after the video of this queue played last, or shuffled; only the
        /// first of them when the queue plays one video.
        /// </summary>
        private List<VideoPlayerOptionVideo> GetVideosToPlay(VideoPlayerOptionVideoQueue TheQueue)
        {
            int VideoCount = TheQueue.Videos.Count;
            var TheOrder = new List<int>();
            if (TheQueue.PlayOrder.Value == VideoPlayerOptionVideoQueue.PlayOrderEnum.Random)
            {
                for (int Index = 0; Index < VideoCount; Index++)
                {
                    TheOrder.Insert(m_oRandom.Next(TheOrder.Count + 1), Index);
                }
            }
            else
            {
                int StartIndex = 0;
                int LastPlayedIndex;
                if (TheQueue.WhereToStart.Value == VideoPlayerOptionVideoQueue.WhereToStartEnum.NextVideo && m_oLastPlayedIndex.TryGetValue(TheQueue, out LastPlayedIndex))
                {
                    StartIndex = LastPlayedIndex + 1;
                }
                for (int Offset = 0; Offset < VideoCount; Offset++)
                {
                    TheOrder.Add((StartIndex + Offset) % VideoCount);
                }
            }

            var TheVideos = new List<VideoPlayerOptionVideo>();
            foreach (int ThisIndex in TheOrder)
            {
                VideoPlayerOptionVideo ThisVideo = TheQueue.Videos[ThisIndex];
                if (File.Exists(ThisVideo.VideoFile.UseFilePath))
                {
                    TheVideos.Add(ThisVideo);
                    if (TheQueue.NumberOfVideosToPlay.Value == VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.OneVideo)
                    {
                        break;
                    }
                }
            }
            return TheVideos;
        }

        private void PlayNextVideo()
        {
            if (m_oVideosToPlay.Count == 0)
            {
                StopPlayback();
                return;
            }
            VideoPlayerOptionVideo TheVideo = m_oVideosToPlay[0];
            m_oVideosToPlay.RemoveAt(0);
            m_oLastPlayedIndex[m_oPlayingQueue] = IndexOfVideo(m_oPlayingQueue, TheVideo);
            m_ChangingVideo = true;
            try
            {
                m_oMediaPlayer.URL = TheVideo.VideoFile.UseFilePath;
            }
            finally
            {
                m_ChangingVideo = false;
            }
        }

        private static int IndexOfVideo(VideoPlayerOptionVideoQueue TheQueue, VideoPlayerOptionVideo TheVideo)
        {
            for (int Index = 0; Index < TheQueue.Videos.Count; Index++)
            {
                if (ReferenceEquals(TheQueue.Videos[Index], TheVideo))
                {
                    return Index;
                }
            }
            return -1;
        }

        private void m_oMediaPlayer_PlaybackStarted(object sender, EventArgs e)
        {
            if (m_IsPlaying == false || m_HasStarted)
            {
                return;
            }
            m_HasStarted = true;
            PlaybackStarted?.Invoke(this);
            GetExternalController().RaisePlaybackStarted();
        }

        private void m_oMediaPlayer_PlaybackEnded(object sender, EventArgs e)
        {
            if (m_IsPlaying == false || m_ChangingVideo)
            {
                return;
            }
            PlayNextVideo();
        }

        /// <summary>
        /// The outside view of the video player: it holds the MediaPlayer the videos play on, and
        /// triggers queues (which the owner may refuse through ExternalTriggerQueue).
        /// </summary>
        public class ExternalController
        {
            public delegate void PlaybackStartedEventHandler(ExternalController sender);
            public delegate void PlaybackEndedEventHandler(ExternalController sender);

            public event PlaybackStartedEventHandler PlaybackStarted;
            public event PlaybackEndedEventHandler PlaybackEnded;

            private readonly VideoPlayer m_oVideoPlayer;

            internal ExternalController(VideoPlayer TheVideoPlayer)
            {
                m_oVideoPlayer = TheVideoPlayer;
            }

            public MediaPlayer MediaPlayer
            {
                get
                {
                    return m_oVideoPlayer.m_oMediaPlayer;
                }
                set
                {
                    m_oVideoPlayer.m_oMediaPlayer = value;
                }
            }

            public VideoPlayerOption Options
            {
                get
                {
                    return m_oVideoPlayer.Options;
                }
            }

            public void TriggerQueue(VideoPlayerOptionVideoQueue TheQueue)
            {
                m_oVideoPlayer.TriggerQueue(TheQueue);
            }

            internal void RaisePlaybackStarted()
            {
                PlaybackStarted?.Invoke(this);
            }

            internal void RaisePlaybackEnded()
            {
                PlaybackEnded?.Invoke(this);
            }
        }
    }
}
