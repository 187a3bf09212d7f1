using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A Panel whose DoubleBuffered can be set from outside (the designer sets it).
    /// </summary>
    public class PanelEnhanced : Panel
    {
        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }
    }
}
