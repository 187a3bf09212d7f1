namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// A timer for the scoreboard's state. The program runs standalone, so it is a plain timer
    /// that ticks on the UI thread (its handlers touch forms).
    /// </summary>
    public class NetworkTimer
    {
        public delegate void TickEventHandler(NetworkTimer sender);

        public event TickEventHandler Tick;

        private readonly System.Windows.Forms.Timer m_oTimer = new System.Windows.Forms.Timer();

        /// <param name="Interval">Time between ticks in milliseconds.</param>
        public NetworkTimer(int Interval)
        {
            m_oTimer.Interval = Interval;
            m_oTimer.Tick += m_oTimer_Tick;
        }

        public bool Enabled
        {
            get
            {
                return m_oTimer.Enabled;
            }
        }

        public void Start()
        {
            m_oTimer.Start();
        }

        public void Stop()
        {
            m_oTimer.Stop();
        }

        private void m_oTimer_Tick(object sender, System.EventArgs e)
        {
            Tick?.Invoke(this);
        }
    }
}
