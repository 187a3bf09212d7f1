using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks;

namespace GALRARIX.Stretch
{
    /// <summary>
    /// Scales the contents of a container with its size. RecordProps takes the container's client
    /// size and the bounds, margins and font sizes of every control below it (and the bounds of
    /// the shapes in ShapeContainers) as the layout at size 1; StretchProps sets them all to that
    /// layout scaled by current / recorded client size. Fonts keep their family and style and are
    /// scaled by the smaller of the two factors.
    /// </summary>
    public class Stretch
    {
        private readonly Control m_oContainer;
        private readonly Collection m_oExclusions;
        private Size m_RecordedClientSize;
        // Parents come before their children, so that children are placed in scaled parents.
        private readonly List<Control> m_oControls = new List<Control>();
        private readonly Dictionary<Control, Rectangle> m_oBounds = new Dictionary<Control, Rectangle>();
        private readonly Dictionary<Control, Padding> m_oMargins = new Dictionary<Control, Padding>();
        private readonly Dictionary<Control, float> m_oFontSizes = new Dictionary<Control, float>();
        // Shapes with bounds keep Left, Top, Width, Height; lines keep X1, Y1, X2 - X1, Y2 - Y1.
        private readonly Dictionary<Shape, Rectangle> m_oShapeBounds = new Dictionary<Shape, Rectangle>();

        public Stretch(ref Control Container, ref Collection Exclusions)
        {
            m_oContainer = Container;
            m_oExclusions = Exclusions;
        }

        public void RecordProps()
        {
            m_RecordedClientSize = m_oContainer.ClientSize;
            m_oControls.Clear();
            m_oBounds.Clear();
            m_oMargins.Clear();
            m_oFontSizes.Clear();
            m_oShapeBounds.Clear();
            RecordChildren(m_oContainer);
        }

        private void RecordChildren(Control Parent)
        {
            foreach (Control Child in Parent.Controls)
            {
                if (CommonFunctions.CollectionHoldsObject(m_oExclusions, Child))
                {
                    continue;
                }
                m_oControls.Add(Child);
                m_oBounds[Child] = Child.Bounds;
                m_oMargins[Child] = Child.Margin;
                m_oFontSizes[Child] = Child.Font.Size;
                ShapeContainer Shapes = Child as ShapeContainer;
                if (Shapes != null)
                {
                    foreach (Shape TheShape in Shapes.Shapes)
                    {
                        SimpleShape Simple = TheShape as SimpleShape;
                        LineShape Line = TheShape as LineShape;
                        if (Simple != null)
                        {
                            m_oShapeBounds[TheShape] = new Rectangle(Simple.Location, Simple.Size);
                        }
                        else if (Line != null)
                        {
                            m_oShapeBounds[TheShape] = new Rectangle(Line.X1, Line.Y1, Line.X2 - Line.X1, Line.Y2 - Line.Y1);
                        }
                    }
                }
                RecordChildren(Child);
            }
        }

        // Exclusions: controls (and the controls inside them) that are left as they are this time.
        public void StretchProps(ref Collection Exclusions)
        {
            if (m_RecordedClientSize.Width == 0 || m_RecordedClientSize.Height == 0)
            {
                return;
            }
            float FactorX = (float)m_oContainer.ClientSize.Width / m_RecordedClientSize.Width;
            float FactorY = (float)m_oContainer.ClientSize.Height / m_RecordedClientSize.Height;
            float FactorFont = Math.Min(FactorX, FactorY);
            foreach (Control TheControl in m_oControls)
            {
                if (IsExcluded(TheControl, Exclusions))
                {
                    continue;
                }
                TheControl.Bounds = Scale(m_oBounds[TheControl], FactorX, FactorY);
                Padding Margin = m_oMargins[TheControl];
                TheControl.Margin = new Padding(Round(Margin.Left * FactorX), Round(Margin.Top * FactorY), Round(Margin.Right * FactorX), Round(Margin.Bottom * FactorY));
                float FontSize = Math.Max(m_oFontSizes[TheControl] * FactorFont, 1f);
                Font Current = TheControl.Font;
                if (Math.Abs(Current.Size - FontSize) > 0.01f)
                {
                    TheControl.Font = new Font(Current.FontFamily, FontSize, Current.Style, Current.Unit);
                }
                ShapeContainer Shapes = TheControl as ShapeContainer;
                if (Shapes != null)
                {
                    StretchShapes(Shapes, FactorX, FactorY);
                }
            }
        }

        private void StretchShapes(ShapeContainer Shapes, float FactorX, float FactorY)
        {
            foreach (Shape TheShape in Shapes.Shapes)
            {
                Rectangle Recorded;
                if (!m_oShapeBounds.TryGetValue(TheShape, out Recorded))
                {
                    continue;
                }
                Rectangle Scaled = Scale(Recorded, FactorX, FactorY);
                SimpleShape Simple = TheShape as SimpleShape;
                LineShape Line = TheShape as LineShape;
                if (Simple != null)
                {
                    Simple.Location = Scaled.Location;
                    Simple.Size = Scaled.Size;
                }
                else if (Line != null)
                {
                    Line.X1 = Scaled.Left;
                    Line.Y1 = Scaled.Top;
                    Line.X2 = Scaled.Right;
                    Line.Y2 = Scaled.Bottom;
                }
            }
        }

        // Left/top and right/bottom edges are scaled each, so neighbours stay edge to edge.
        private static Rectangle Scale(Rectangle Recorded, float FactorX, float FactorY)
        {
            return Rectangle.FromLTRB(Round(Recorded.Left * FactorX), Round(Recorded.Top * FactorY), Round(Recorded.Right * FactorX), Round(Recorded.Bottom * FactorY));
        }

        private static int Round(float Value)
        {
            return (int)Math.Round(Value);
        }

        private bool IsExcluded(Control TheControl, Collection Exclusions)
        {
            for (Control Current = TheControl; Current != null && !ReferenceEquals(Current, m_oContainer); Current = Current.Parent)
            {
                if (CommonFunctions.CollectionHoldsObject(Exclusions, Current))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
