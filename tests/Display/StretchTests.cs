/*
 * Checks that Stretch records a container's layout and, after the container is resized, scales
 * nested controls, fonts and PowerPacks shapes by the same factors. Here the container doubles
 * from 200×100 to 400×200, so every position and size doubles at every depth. For example, the
 * label at (5, 6, 30, 12) inside the panel becomes (10, 12, 60, 24).
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Display
{
    public class StretchTests
    {
        [Fact]
        public void StretchingToTwiceTheSizeDoublesChildrenAndShapes()
        {
            using (UserControl Container = new UserControl { Size = new Size(200, 100) })
            {
                Panel Outer = new Panel { Bounds = new Rectangle(10, 10, 80, 40) };
                Label Inner = new Label { Bounds = new Rectangle(5, 6, 30, 12), Font = new Font("Arial", 10f, FontStyle.Bold) };
                RectangleShape Border = new RectangleShape { Location = new Point(20, 30), Size = new Size(40, 10) };
                ShapeContainer Shapes = new ShapeContainer { Bounds = new Rectangle(0, 0, 200, 100) };
                Shapes.Shapes.AddRange(new Shape[] { Border });
                Outer.Controls.Add(Inner);
                Container.Controls.Add(Outer);
                Container.Controls.Add(Shapes);
                // The constructor takes both arguments by ref, so they are held in locals; no
                // exclusions are given.
                Control Target = Container;
                Collection Exclusions = null;
                GALRARIX.Stretch.Stretch TheStretch = new GALRARIX.Stretch.Stretch(ref Target, ref Exclusions);
                // The layout is recorded at 200×100, before the resize, and StretchProps then
                // scales from that record.
                TheStretch.RecordProps();

                Container.Size = new Size(400, 200);
                TheStretch.StretchProps(ref Exclusions);

                Assert.Equal(new Rectangle(20, 20, 160, 80), Outer.Bounds);
                Assert.Equal(new Rectangle(10, 12, 60, 24), Inner.Bounds);
                // The font size doubles from 10 to 20 and keeps its Bold style.
                Assert.Equal(20f, Inner.Font.Size);
                Assert.Equal(FontStyle.Bold, Inner.Font.Style);
                Assert.Equal(new Point(40, 60), Border.Location);
                Assert.Equal(new Size(80, 20), Border.Size);
            }
        }
    }
}
