/*
 * Checks the LED controls by rendering them to a bitmap and collecting the pixels of one colour,
 * so the tests compare lit areas rather than exact images. LEDNumber lights more pixels for
 * characters with more segments and treats the hundreds place specially. LEDTime draws its
 * separator in SeparatorColor and places the time's parts on each side of it.
 */
using System.Collections.Generic;
using System.Drawing;
using GALRARIX.LED;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Display
{
    public class LEDTests
    {
        // Renders the LED showing Text and returns the pixels drawn in the colour Lit.
        private static HashSet<Point> LitPixels(LEDBase TheLED, string Text, Color Lit)
        {
            TheLED.Text = Text;
            HashSet<Point> Pixels = new HashSet<Point>();
            // DrawToBitmap renders the control at its own size without it being shown on screen.
            using (Bitmap Image = new Bitmap(TheLED.Width, TheLED.Height))
            {
                TheLED.DrawToBitmap(Image, new Rectangle(Point.Empty, TheLED.Size));
                for (int x = 0; x < Image.Width; x++)
                {
                    for (int y = 0; y < Image.Height; y++)
                    {
                        // Colours are compared by ARGB value, because Color equality also compares
                        // names.
                        if (Image.GetPixel(x, y).ToArgb() == Lit.ToArgb())
                        {
                            Pixels.Add(new Point(x, y));
                        }
                    }
                }
            }
            return Pixels;
        }

        [Fact]
        public void DifferentNumbersLightDifferentSegments()
        {
            using (LEDNumber Score = new LEDNumber { BackColor = Color.Black, ForeColor = Color.Red, FontSize = 142, PaddingHoriz = 17,
                                                     PaddingVertical = 16, Spacing = 24, MaxValue = 199, Size = new Size(256, 174) })
            {
                // Segment counts grow from 1 to 7 to 8, and 88 lights two digits, so the pixel
                // counts must grow in that order.
                int One = LitPixels(Score, "1", Color.Red).Count;
                int Seven = LitPixels(Score, "7", Color.Red).Count;
                int Eight = LitPixels(Score, "8", Color.Red).Count;
                HashSet<Point> EightyEight = LitPixels(Score, "88", Color.Red);
                // Empty text lights nothing.
                Assert.Empty(LitPixels(Score, "", Color.Red));
                Assert.True(0 < One && One < Seven && Seven < Eight && Eight < EightyEight.Count, $"{One} {Seven} {Eight} {EightyEight.Count}");
                // The narrow hundreds digit shows a 1, and nothing for any other character.
                Assert.True(EightyEight.IsProperSubsetOf(LitPixels(Score, "188", Color.Red)));
                // These subset checks also show that the two digits of "88" stay in the same
                // places whether or not a hundreds character is given.
                Assert.True(EightyEight.SetEquals(LitPixels(Score, "288", Color.Red)));
                // A letter (the overtime period "E") lights segments too.
                Assert.True(LitPixels(Score, "E", Color.Red).Count > One);
            }
        }

        [Fact]
        public void TimeIsSplitIntoPartsWithTheSeparatorOfTheText()
        {
            using (LEDTime Clock = new LEDTime { BackColor = Color.Black, ForeColor = Color.Red, SeparatorColor = Color.White, FontSize = 115,
                                                 PaddingHoriz = 14, PaddingSeparator = 19, PaddingVertical = 13, Spacing = 19, Size = new Size(373, 141) })
            {
                // The separator is counted in its own colour, apart from the red digits: a colon
                // lights more white than a dot, and text with no separator lights none.
                int Colon = LitPixels(Clock, "12:34", Color.White).Count;
                int Dot = LitPixels(Clock, "12.3", Color.White).Count;
                Assert.True(Dot > 0 && Colon > Dot, $"{Colon} {Dot}");
                Assert.Empty(LitPixels(Clock, "1234", Color.White));
                // "M:SS": the minutes are aligned right in their part, next to the separator.
                Assert.True(LitPixels(Clock, "5:07", Color.Red).IsProperSubsetOf(LitPixels(Clock, "05:07", Color.Red)));
                // "SS.d": the decimal is aligned left, next to the dot.
                Assert.True(LitPixels(Clock, "59.8", Color.Red).IsProperSubsetOf(LitPixels(Clock, "59.81", Color.Red)));
            }
        }
    }
}
