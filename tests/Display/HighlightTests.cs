/*
 * Checks that Highlight frames a control nested two panels deep. The frame is four visible strips
 * in its BackColor, placed on the screen around the element's screen bounds and ordered in front
 * of the other controls. It stays when a different control is reported as not selected, hides
 * while HideHighlight is set, and is removed when the element itself is reported as not selected.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.Common;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Display
{
    public class HighlightTests
    {
        [Fact]
        public void FrameSurroundsANestedElementUntilThatElementIsLeft()
        {
            using (UserControl Screen = new UserControl { Size = new Size(400, 300) })
            {
                // Thickness 2 times ThicknessProportion 1.5 gives strips 3 pixels wide.
                Highlight Frame = new Highlight { Thickness = 2, ThicknessProportion = 1.5f, BackColor = Color.Orange };
                Panel Outer = new Panel { Bounds = new Rectangle(100, 50, 200, 200) };
                Panel Inner = new Panel { Bounds = new Rectangle(10, 20, 100, 100) };
                Control Element = new Control { Bounds = new Rectangle(5, 5, 40, 30) };
                Control Other = new Control { Bounds = new Rectangle(0, 0, 10, 10) };
                Inner.Controls.Add(Element);
                Outer.Controls.Add(Inner);
                Screen.Controls.AddRange(new Control[] { Outer, Frame, Other });

                Frame.SelectedElement(Element, false);
                // The element lies at (115, 75, 40, 30) in the screen; the frame is 3 wide around it.
                Rectangle[] Strips = Screen.Controls.Cast<Control>().Where(c => c.BackColor == Color.Orange && c.Visible).Select(c => c.Bounds).ToArray();
                Assert.Equal(4, Strips.Length);
                // The strips' union is the element grown by 3 on each side: 115 − 3 = 112 and 40 +
                // 6 = 46.
                Assert.Equal(new Rectangle(112, 72, 46, 36), Strips.Aggregate(Rectangle.Union));
                // The strips add up to exactly the area of the ring: 46 × 36 − 40 × 30 = 456.
                Assert.Equal(46 * 36 - 40 * 30, Strips.Sum(r => r.Width * r.Height));
                // The strips are in front of the element's containers.
                Assert.All(Screen.Controls.Cast<Control>().Take(4), c => Assert.Equal(Color.Orange, c.BackColor));

                Frame.ElementNotSelected(Other);
                Assert.True(Frame.Visible);
                // HideHighlight hides the frame even while the element is still selected.
                Frame.HideHighlight = true;
                Assert.False(Frame.Visible);
                Frame.HideHighlight = false;
                Frame.ElementNotSelected(Element);
                Assert.DoesNotContain(Screen.Controls.Cast<Control>(), c => c.BackColor == Color.Orange && c.Visible);
            }
        }
    }
}
