// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// A shape with bounds and a fill: the common part of RectangleShape and OvalShape.
    /// </summary>
    public abstract class SimpleShape : Shape
    {
        private Rectangle m_Bounds = new Rectangle(0, 0, 75, 23);
        private Color m_FillColor = Color.Black;
        private FillStyle m_FillStyle = FillStyle.Transparent;

        public Point Location
        {
            get { return m_Bounds.Location; }
            set { m_Bounds.Location = value; Invalidate(); }
        }

        public Size Size
        {
            get { return m_Bounds.Size; }
            set { m_Bounds.Size = value; Invalidate(); }
        }

        public int Left
        {
            get { return m_Bounds.X; }
            set { Location = new Point(value, m_Bounds.Y); }
        }

        public int Top
        {
            get { return m_Bounds.Y; }
            set { Location = new Point(m_Bounds.X, value); }
        }

        public int Width
        {
            get { return m_Bounds.Width; }
            set { Size = new Size(value, m_Bounds.Height); }
        }

        public int Height
        {
            get { return m_Bounds.Height; }
            set { Size = new Size(m_Bounds.Width, value); }
        }

        public Color FillColor
        {
            get { return m_FillColor; }
            set { m_FillColor = value; Invalidate(); }
        }

        public FillStyle FillStyle
        {
            get { return m_FillStyle; }
            set { m_FillStyle = value; Invalidate(); }
        }

        internal override bool Filled
        {
            get { return m_FillStyle == FillStyle.Solid; }
        }

        internal override Color FillBrushColor
        {
            get { return m_FillColor; }
        }

        // The bounds shrunk by half the border width, so that the whole border lies inside them.
        internal RectangleF BorderLineBounds
        {
            get
            {
                float Half = BorderWidth / 2f;
                return new RectangleF(m_Bounds.X + Half, m_Bounds.Y + Half, m_Bounds.Width - BorderWidth, m_Bounds.Height - BorderWidth);
            }
        }
    }
}
