using System;
using System.IO;
using System.Media;

namespace GALRARIX.Common
{
    /// <summary>
    /// Plays one WAV file, once or looping, through System.Media.SoundPlayer. An empty or missing
    /// file, or a machine without a sound device, leaves it silent; it never throws.
    /// </summary>
    public class PlaySound
    {
        private SoundPlayer m_oPlayer;
        private bool m_IsLooping;

        public PlaySound()
        {
        }

        /// <summary>
        /// Full path of the WAV file. The next PlayOnce or PlayLooping uses it.
        /// </summary>
        public string SoundFile { get; set; } = "";

        /// <summary>
        /// True from PlayLooping until StopPlaying or PlayOnce, even while silent, so a buzzer
        /// toggle keeps working without a sound.
        /// </summary>
        public bool IsLooping
        {
            get
            {
                return m_IsLooping;
            }
        }

        public void PlayOnce()
        {
            StopPlaying();
            Play(false);
        }

        public void PlayLooping()
        {
            StopPlaying();
            m_IsLooping = true;
            Play(true);
        }

        public void StopPlaying()
        {
            m_IsLooping = false;
            if (m_oPlayer is object)
            {
                try
                {
                    m_oPlayer.Stop();
                    m_oPlayer.Dispose();
                }
                catch (Exception)
                {
                }

                m_oPlayer = null;
            }
        }

        private void Play(bool Looping)
        {
            if (string.IsNullOrEmpty(SoundFile) || !File.Exists(SoundFile))
            {
                return;
            }

            try
            {
                m_oPlayer = new SoundPlayer(SoundFile);
                if (Looping)
                {
                    m_oPlayer.PlayLooping();
                }
                else
                {
                    m_oPlayer.Play();
                }
            }
            catch (Exception)
            {
                // No sound device, or a file that is not a WAV: stay silent.
            }
        }
    }
}
