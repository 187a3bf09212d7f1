using System;
using System.IO;
using System.Windows.Forms;
using GALRARIX.OptionsModular;
using GALRARIX.Sportzcast;

namespace GALRARIX.DataOutput
{
    /// <summary>
    /// While its options enable it, asks for the scoreboard data once a second through
    /// SportzcastDataNeeded and hands it to the data feed. An empty output file path means
    /// DataOutput.txt in the program's folder under the user's local application data.
    /// </summary>
    public class DataOutput : IDisposable
    {
        public class SportzcastDataNeededInfo
        {
            public SportzcastScoreboardData Data { get; set; }
        }

        public delegate void SportzcastDataNeededEventHandler(DataOutput sender, SportzcastDataNeededInfo EventInfo);

        public event SportzcastDataNeededEventHandler SportzcastDataNeeded;

        private const int cSendIntervalMilliseconds = 1000;

        private readonly Timer m_oTimer = new Timer();
        private DataOutputOption m_oOptions;
        private DataFeed m_oFeed;

        public DataOutput()
        {
            m_oTimer.Interval = cSendIntervalMilliseconds;
            m_oTimer.Tick += m_oTimer_Tick;
        }

        /// <summary>
        /// Setting the options starts or stops the output and takes their file path.
        /// </summary>
        public DataOutputOption Options
        {
            get
            {
                return m_oOptions;
            }
            set
            {
                m_oOptions = value;
                if (m_oOptions != null && m_oOptions.DataOutputEnabled.Value)
                {
                    m_oFeed = new DataFeed(GetOutputFilePath());
                    m_oTimer.Start();
                }
                else
                {
                    m_oTimer.Stop();
                    m_oFeed = null;
                }
            }
        }

        private string GetOutputFilePath()
        {
            if (!string.IsNullOrEmpty(m_oOptions.OutputFilePath.Value))
            {
                return m_oOptions.OutputFilePath.Value;
            }
            string TheFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName, Application.ProductName);
            Directory.CreateDirectory(TheFolder);
            return Path.Combine(TheFolder, "DataOutput.txt");
        }

        private void m_oTimer_Tick(object sender, EventArgs e)
        {
            var EventInfo = new SportzcastDataNeededInfo();
            SportzcastDataNeeded?.Invoke(this, EventInfo);
            if (EventInfo.Data == null || m_oFeed == null)
            {
                return;
            }
            try
            {
                m_oFeed.Send(EventInfo.Data);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // A file that cannot be written now misses this update; the next tick tries again.
            }
        }

        public void Dispose()
        {
            m_oTimer.Dispose();
            m_oFeed = null;
        }
    }
}
