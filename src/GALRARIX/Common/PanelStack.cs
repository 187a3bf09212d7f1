using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Panels on top of each other, of which only CurrentPanel is shown.
    /// </summary>
    public class PanelStack : Panel
    {
        private PanelStackPanel m_oCurrentPanel;
        private PanelStackPanel[] m_oPanels = new PanelStackPanel[0];

        public PanelStackPanel CurrentPanel
        {
            get { return m_oCurrentPanel; }
            set { m_oCurrentPanel = value; ShowCurrentPanel(); }
        }

        public PanelStackPanel[] Panels
        {
            get { return m_oPanels; }
            set { m_oPanels = value ?? new PanelStackPanel[0]; ShowCurrentPanel(); }
        }

        private void ShowCurrentPanel()
        {
            foreach (PanelStackPanel ThePanel in m_oPanels)
            {
                ThePanel.Visible = ReferenceEquals(ThePanel, m_oCurrentPanel);
            }
            if (m_oCurrentPanel != null)
            {
                m_oCurrentPanel.Visible = true;
                m_oCurrentPanel.BringToFront();
            }
        }
    }
}
