using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A TableLayoutPanel whose DoubleBuffered can be set from outside (the designer sets it).
    /// </summary>
    public class TableLayoutPanelEnhanced : TableLayoutPanel
    {
        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }
    }
}
