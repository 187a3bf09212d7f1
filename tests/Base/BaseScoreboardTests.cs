/*
 * Checks how a scoreboard confirms closing, using a subclass that counts each yes/no question and
 * each close instead of showing a dialog. One screen is shown, then FormClosing is called three
 * times, with messages pumped through Application.DoEvents after each call before the screen is
 * checked. A "no" answer sets Cancel and leaves the screen open. A "yes" answer closes and
 * disposes the screen. The third call, made while closing, changes neither counter.
 */
using System.Windows.Forms;
using GALRARIX.Scoreboard;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Base
{
    public class BaseScoreboardTests
    {
        /// <summary>
        /// Answer is what every AskYesNo call returns, so the test can switch from no to yes;
        /// Questions and Closes count the calls for the asserts.
        /// </summary>
        private class TestScoreboard : BaseScoreboard
        {
            public bool Answer;
            public int Questions;
            public int Closes;

            public override string ProgramName
            {
                get
                {
                    return "Test Scoreboard";
                }
            }

            protected override void Launch()
            {
            }

            protected override bool AskYesNo(string Question)
            {
                Questions++;
                return Answer;
            }

            protected override void CloseScoreboard()
            {
                Closes++;
                // The base close still runs after counting, which is what closes and disposes the
                // shown screen.
                base.CloseScoreboard();
            }
        }

        [Fact]
        public void ConfirmAnsweredNoCancelsAndYesClosesEveryScreenOnce()
        {
            var Board = new TestScoreboard();
            var Screen = new BaseScoreboardForm();
            Screen.Show();

            bool Cancel = false;
            Board.FormClosing(ref Cancel, true);
            Application.DoEvents();
            Assert.True(Cancel);
            Assert.Equal(1, Board.Questions);
            Assert.Equal(0, Board.Closes);
            Assert.False(Screen.IsClosing);
            Assert.False(Screen.IsDisposed);

            // Cancel is passed by ref, so it is reset before each call to see only what that call
            // sets.
            Board.Answer = true;
            Cancel = false;
            Board.FormClosing(ref Cancel, true);
            Assert.False(Cancel);
            Application.DoEvents();
            Assert.Equal(1, Board.Closes);
            Assert.True(Screen.IsClosing);
            Assert.True(Screen.IsDisposed);

            // Once closing, no question is asked and nothing closes twice.
            Board.FormClosing(ref Cancel, true);
            Application.DoEvents();
            Assert.False(Cancel);
            Assert.Equal(2, Board.Questions);
            Assert.Equal(1, Board.Closes);
        }
    }
}
