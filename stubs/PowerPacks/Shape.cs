// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// A shape drawn by its ShapeContainer. The container raises Click, Enter and PreviewKeyDown
    /// for the shape under the mouse or the shape last clicked.
    /// </summary>
    public abstract class Shape
    {
        private Color m_BorderColor = Color.Black;
        private int m_BorderWidth = 1;

        public event EventHandler Click;
        public event EventHandler Enter;
        public event PreviewKeyDownEventHandler PreviewKeyDown;

        public string Name { get; set; }

        public ShapeContainer Parent { get; internal set; }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return m_BorderWidth; }
            set { m_BorderWidth = value; Invalidate(); }
        }

        // Kept for the designer; the selection frame of the design surface is not drawn.
        public Color SelectionColor { get; set; }

        // The outline of the shape, in container coordinates, centred on the border line.
        internal abstract GraphicsPath CreatePath();

        internal virtual bool Filled
        {
            get { return false; }
        }

        internal virtual Color FillBrushColor
        {
            get { return Color.Transparent; }
        }

        internal void Paint(Graphics g)
        {
            using (GraphicsPath ThePath = CreatePath())
            {
                if (Filled)
                {
                    using (SolidBrush FillBrush = new SolidBrush(FillBrushColor))
                    {
                        g.FillPath(FillBrush, ThePath);
                    }
                }
                if (BorderWidth > 0)
                {
                    using (Pen BorderPen = new Pen(BorderColor, BorderWidth))
                    {
                        g.DrawPath(BorderPen, ThePath);
                    }
                }
            }
        }

        // A filled shape is hit anywhere inside, any other only on (or near) its border line.
        internal bool HitTest(Point Location)
        {
            using (GraphicsPath ThePath = CreatePath())
            using (Pen HitPen = new Pen(Color.Black, Math.Max(BorderWidth, 5)))
            {
                return (Filled && ThePath.IsVisible(Location)) || ThePath.IsOutlineVisible(Location, HitPen);
            }
        }

        protected void Invalidate()
        {
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }

        protected internal virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        protected internal virtual void OnEnter(EventArgs e)
        {
            Enter?.Invoke(this, e);
        }

        protected internal virtual void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            PreviewKeyDown?.Invoke(this, e);
        }
    }
}
