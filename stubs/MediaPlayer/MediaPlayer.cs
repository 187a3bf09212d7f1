// Stands in for the video renderer: it shows no picture (a black control) and, having no video
// decoder, gives every existing file a fixed short play time and a missing file none.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Setting URL to a file starts playback: PlaybackStarted is raised at once, PlaybackEnded
    /// after the play time (or on Stop, or when URL changes). With LoopMedia on, playback starts
    /// over at the end and only Stop or a new URL end it.
    /// </summary>
    public class MediaPlayer : Control
    {
        // The play time the stand-in gives every existing file.
        private const int FILE_PLAY_TIME_MS = 3000;

        private readonly Timer m_oPlayTimer = new Timer();
        private string m_URL = "";
        private bool m_IsPlaying;

        public event EventHandler PlaybackStarted;
        public event EventHandler PlaybackEnded;

        public MediaPlayer()
        {
            BackColor = Color.Black;
            m_oPlayTimer.Tick += PlayTimer_Tick;
        }

        public bool LoopMedia { get; set; }

        // The playback position in seconds.
        public double Position { get; set; }

        public string URL
        {
            get { return m_URL; }
            set
            {
                Stop();
                m_URL = value ?? "";
                if (m_URL.Length > 0)
                {
                    Play();
                }
            }
        }

        private void Play()
        {
            Position = 0;
            m_IsPlaying = true;
            m_oPlayTimer.Interval = File.Exists(m_URL) ? FILE_PLAY_TIME_MS : 1;
            m_oPlayTimer.Start();
            PlaybackStarted?.Invoke(this, EventArgs.Empty);
        }

        public void Stop()
        {
            m_oPlayTimer.Stop();
            if (m_IsPlaying)
            {
                m_IsPlaying = false;
                PlaybackEnded?.Invoke(this, EventArgs.Empty);
            }
        }

        private void PlayTimer_Tick(object sender, EventArgs e)
        {
            if (LoopMedia && File.Exists(m_URL))
            {
                Position = 0;
                return;
            }
            Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_oPlayTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
