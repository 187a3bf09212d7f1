// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class RectangleShape : SimpleShape
    {
        private int m_CornerRadius;

        public int CornerRadius
        {
            get { return m_CornerRadius; }
            set { m_CornerRadius = value; Invalidate(); }
        }

        internal override GraphicsPath CreatePath()
        {
            RectangleF Bounds = BorderLineBounds;
            GraphicsPath ThePath = new GraphicsPath();
            float Diameter = Math.Min(2 * m_CornerRadius, Math.Min(Bounds.Width, Bounds.Height));
            if (Diameter <= 0)
            {
                ThePath.AddRectangle(Bounds);
                return ThePath;
            }
            ThePath.AddArc(Bounds.Left, Bounds.Top, Diameter, Diameter, 180, 90);
            ThePath.AddArc(Bounds.Right - Diameter, Bounds.Top, Diameter, Diameter, 270, 90);
            ThePath.AddArc(Bounds.Right - Diameter, Bounds.Bottom - Diameter, Diameter, Diameter, 0, 90);
            ThePath.AddArc(Bounds.Left, Bounds.Bottom - Diameter, Diameter, Diameter, 90, 90);
            ThePath.CloseFigure();
            return ThePath;
        }
    }
}
