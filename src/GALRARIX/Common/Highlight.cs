using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A frame in BackColor around the selected element. The element may sit anywhere below the
    /// highlight's parent; the frame is placed in the parent's coordinates, Thickness ×
    /// ThicknessProportion outside the element. The frame is four strips: this control is the
    /// top one and three panels added next to it are the others (a Region does not shape a window
    /// under Mono, so one framed control would hide the element).
    /// </summary>
    public class Highlight : Control
    {
        private readonly Panel[] m_oSides = { new Panel(), new Panel(), new Panel() };
        private Control m_oElement;
        private bool m_HideHighlight;
        private long m_Thickness = 3;
        private float m_ThicknessProportion = 1f;

        public Highlight()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetFrameVisible(false);
        }

        public bool HideHighlight
        {
            get { return m_HideHighlight; }
            set { m_HideHighlight = value; UpdateHighlight(); }
        }

        public long Thickness
        {
            get { return m_Thickness; }
            set { m_Thickness = value; UpdateHighlight(); }
        }

        public float ThicknessProportion
        {
            get { return m_ThicknessProportion; }
            set { m_ThicknessProportion = value; UpdateHighlight(); }
        }

        // Selects Element; null keeps the current element and places the frame around it again.
        public void SelectedElement(Control Element, bool b)
        {
            if (Element != null)
            {
                m_oElement = Element;
            }
            UpdateHighlight();
        }

        public void ElementNotSelected(Control Element)
        {
            if (ReferenceEquals(Element, m_oElement))
            {
                SelectNothing();
            }
        }

        public void SelectNothing()
        {
            m_oElement = null;
            UpdateHighlight();
        }

        private void UpdateHighlight()
        {
            Rectangle Inner;
            if (m_oElement == null || m_HideHighlight || !TryGetBoundsInParent(m_oElement, out Inner))
            {
                SetFrameVisible(false);
                return;
            }
            int FrameWidth = (int)Math.Round(m_Thickness * m_ThicknessProportion);
            Rectangle Outer = Rectangle.Inflate(Inner, FrameWidth, FrameWidth);
            Bounds = new Rectangle(Outer.Left, Outer.Top, Outer.Width, FrameWidth);
            m_oSides[0].Bounds = new Rectangle(Outer.Left, Inner.Bottom, Outer.Width, FrameWidth);
            m_oSides[1].Bounds = new Rectangle(Outer.Left, Inner.Top, FrameWidth, Inner.Height);
            m_oSides[2].Bounds = new Rectangle(Inner.Right, Inner.Top, FrameWidth, Inner.Height);
            BringToFront();
            foreach (Panel Side in m_oSides)
            {
                Side.BringToFront();
            }
            SetFrameVisible(true);
        }

        private void SetFrameVisible(bool FrameVisible)
        {
            Visible = FrameVisible;
            foreach (Panel Side in m_oSides)
            {
                Side.Visible = FrameVisible;
            }
        }

        // Adds the offsets of the element's containers up to this control's parent; works before
        // any window handle exists.
        private bool TryGetBoundsInParent(Control Element, out Rectangle ElementBounds)
        {
            ElementBounds = Element.Bounds;
            Control Container = Element.Parent;
            while (Container != null && !ReferenceEquals(Container, Parent))
            {
                ElementBounds.Offset(Container.Location);
                Container = Container.Parent;
            }
            return Container != null;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            foreach (Panel Side in m_oSides)
            {
                Side.Parent = Parent;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (Panel Side in m_oSides)
            {
                Side.BackColor = BackColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Panel Side in m_oSides)
                {
                    Side.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
