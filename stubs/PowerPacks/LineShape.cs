// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
using System.Drawing.Drawing2D;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class LineShape : Shape
    {
        private int m_X1;
        private int m_Y1;
        private int m_X2;
        private int m_Y2;

        public int X1
        {
            get { return m_X1; }
            set { m_X1 = value; Invalidate(); }
        }

        public int Y1
        {
            get { return m_Y1; }
            set { m_Y1 = value; Invalidate(); }
        }

        public int X2
        {
            get { return m_X2; }
            set { m_X2 = value; Invalidate(); }
        }

        public int Y2
        {
            get { return m_Y2; }
            set { m_Y2 = value; Invalidate(); }
        }

        internal override GraphicsPath CreatePath()
        {
            GraphicsPath ThePath = new GraphicsPath();
            ThePath.AddLine(m_X1, m_Y1, m_X2, m_Y2);
            return ThePath;
        }
    }
}
