/*
 * Tests the score banner screen. Scores given before its form exists appear once the banner is
 * shown, and later scores replace them. Destroy releases the form and writes its bounds to the
 * WindowStateOption, so showing the banner again restores them. ResetAndReloadWindowState keeps
 * the banner visible at the config's default size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.OptionsModular;
using GALRARIX.ScoreBanner;
using Xunit;

namespace BasketballScoreboardStandard.Tests.ScoreBanner
{
    public class ScoreBannerTests
    {
        /// <summary>
        /// Texts of every control below Parent, depth first, without Parent's own text.
        /// </summary>
        private static List<string> Texts(Control Parent)
        {
            var TheTexts = new List<string>();
            foreach (Control ThisControl in Parent.Controls)
            {
                TheTexts.Add(ThisControl.Text);
                TheTexts.AddRange(Texts(ThisControl));
            }
            return TheTexts;
        }

        [Fact]
        public void BannerShowsTheScoresItIsGivenBeforeAndAfterItsFormExists()
        {
            var Banner = new ScoreBannerScreen(new ScoreBannerConfig(), new WindowStateOption());
            // Set while the banner is hidden, so the scores must be kept and applied when the form
            // is created.
            Banner.SetScores("12", "7");
            Banner.Visible = true;
            try
            {
                Assert.Contains("12", Texts(Banner.Form));
                Assert.Contains("7", Texts(Banner.Form));

                Banner.SetScores("14", "7");
                Assert.Contains("14", Texts(Banner.Form));
                // No control text equals "12" any longer: the old score was replaced, not added
                // alongside.
                Assert.DoesNotContain("12", Texts(Banner.Form));
            }
            finally
            {
                Banner.Destroy();
            }
            // After Destroy, Form is null again.
            Assert.Null(Banner.Form);
        }

        [Fact]
        public void ClosedBannerKeepsItsPlaceAndResetGoesBackToTheDefaultSize()
        {
            var WindowState = new WindowStateOption();
            var Config = new ScoreBannerConfig();
            var Banner = new ScoreBannerScreen(Config, WindowState);
            Banner.Visible = true;
            Banner.Form.Bounds = new Rectangle(50, 60, 400, 100);
            // Destroy is what stores the bounds; the four values are read from the option after
            // the form is gone.
            Banner.Destroy();
            Assert.Equal(new[] { 50, 60, 400, 100 }, new[] { WindowState.WindowLeft.Value, WindowState.WindowTop.Value, WindowState.WindowWidth.Value, WindowState.WindowHeight.Value });

            Banner.Visible = true;
            try
            {
                Assert.Equal(new Rectangle(50, 60, 400, 100), Banner.Form.Bounds);

                Banner.ResetAndReloadWindowState();
                Assert.True(Banner.Visible);
                Assert.Equal(Config.DefaultSize, Banner.Form.Size);
            }
            finally
            {
                Banner.Destroy();
            }
        }
    }
}
