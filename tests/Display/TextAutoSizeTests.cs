/*
 * Checks that TextAutoSize keeps a group of labels at one shared font size. A long text shrinks
 * every label together until it fits, and the font's style is kept. When the text is short again,
 * the labels grow back to their desired size, and a font set on them from outside becomes the new
 * desired size.
 */
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.Common;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Display
{
    public class TextAutoSizeTests
    {
        [Fact]
        public void LabelsShrinkTogetherToFitAndGrowBackToTheirDesiredSize()
        {
            using (Label Left = new Label { Size = new Size(200, 60), Font = new Font("Arial", 20f, FontStyle.Bold), Text = "Team 1" })
            using (Label Right = new Label { Size = new Size(200, 60), Font = new Font("Arial", 20f, FontStyle.Bold), Text = "Team 2" })
            {
                // Both labels start at 20 points, and the assertion shows the constructor leaves a
                // text that already fits at its set size.
                TextAutoSize AutoSize = new TextAutoSize(false, Left, Right);
                Assert.Equal(20f, Left.Font.Size);

                Right.Text = "A much longer team name than fits";
                AutoSize.RefreshFont();
                Assert.True(Right.Font.Size < 20f);
                // The left label shrinks as well, though its own text still fits, because the
                // group shares one size.
                Assert.Equal(Right.Font.Size, Left.Font.Size);
                Assert.True(TextRenderer.MeasureText(Right.Text, Right.Font).Width <= Right.Width);
                Assert.Equal(FontStyle.Bold, Right.Font.Style);

                Right.Text = "Team 2";
                AutoSize.RefreshFont();
                Assert.Equal(20f, Right.Font.Size);

                // A size set from outside (as by a Stretch) becomes the new desired size.
                Left.Font = new Font("Arial", 24f, FontStyle.Bold);
                Right.Font = new Font("Arial", 24f, FontStyle.Bold);
                AutoSize.RefreshFont();
                Assert.Equal(24f, Left.Font.Size);
            }
        }
    }
}
