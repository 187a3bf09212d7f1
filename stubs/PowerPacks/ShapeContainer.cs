// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// Draws its shapes on a transparent surface. A mouse press on a shape focuses the container
    /// and enters that shape, a click raises the shape's Click, and key previews go to the entered
    /// shape.
    /// </summary>
    public class ShapeContainer : UserControl
    {
        private readonly ShapeCollection m_oShapes;
        private Shape m_oEnteredShape;

        public ShapeContainer()
        {
            m_oShapes = new ShapeCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
        }

        public ShapeCollection Shapes
        {
            get { return m_oShapes; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Shape TheShape in m_oShapes)
            {
                TheShape.Paint(e.Graphics);
            }
        }

        // The shape drawn last is on top, so it is hit first.
        private Shape ShapeAt(Point Location)
        {
            for (int i = m_oShapes.Count - 1; i >= 0; i--)
            {
                if (m_oShapes[i].HitTest(Location))
                {
                    return m_oShapes[i];
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Shape TheShape = ShapeAt(e.Location);
            if (TheShape != null && !ReferenceEquals(TheShape, m_oEnteredShape))
            {
                Focus();
                m_oEnteredShape = TheShape;
                TheShape.OnEnter(EventArgs.Empty);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Shape TheShape = ShapeAt(e.Location);
            if (TheShape != null)
            {
                TheShape.OnClick(e);
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (m_oEnteredShape != null)
            {
                m_oEnteredShape.OnPreviewKeyDown(e);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            m_oEnteredShape = null;
            base.OnLeave(e);
        }
    }
}
