/*
 * Checks NumberContainer limits, its empty state and the text made from it. Values set through the
 * external controller, and the current value when Max is lowered, are clamped into the range from
 * Min to Max. Clearing makes the number empty, and its text empty, until a value is set again.
 * Handlers of the External events can cancel a controller request or change its amount before it
 * applies.
 */
using GALRARIX.NumberComponents;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Components
{
    public class NumberTests
    {
        [Fact]
        public void NumberStaysWithinLimitsAndCanBeEmpty()
        {
            var Score = new NumberContainer(0, 0, 199);
            // A null formatter gives plain digits.
            var Formatted = new NumberFormatted(Score, null);
            NumberContainer.ExternalController Controller = Score.GetExternalController();

            // 0 − 1 is clamped to the minimum of 0, and 250 to the maximum of 199.
            Controller.ChangeValue(-1);
            Assert.Equal(0, Score.Value);
            Controller.SetValue(250);
            Assert.Equal(199, Score.Value);
            // Lowering Max below the current 199 pulls the value down to 150.
            Score.Max = 150;
            Assert.Equal(150, Score.Value);

            Controller.ClearValue();
            Assert.True(Controller.IsEmpty);
            Assert.Equal("", Formatted.Data);
            Controller.SetValue(3);
            Assert.False(Controller.IsEmpty);
            Assert.Equal("3", Formatted.AsReadOnly().Data);
        }

        [Fact]
        public void ExternalHandlersCanCancelOrChangeTheAmount()
        {
            var Period = new NumberContainer(2, 1, 5);
            NumberContainer.ExternalController Controller = Period.GetExternalController();
            Period.ExternalSetValue += (NumberContainer sender, ref long TheValue, ref bool Cancel) => Cancel = true;
            Period.ExternalClearValue += (NumberContainer sender, ref bool Cancel) => Cancel = true;
            // Set and clear requests are cancelled, so the value stays 2 and is not emptied. Every
            // change amount is rewritten to 2, so ChangeValue(1) moves 2 to 4.
            Period.ExternalChangeValue += (NumberContainer sender, ref long TheChangeAmount, ref bool Cancel) => TheChangeAmount = 2;

            Controller.SetValue(4);
            Controller.ClearValue();
            Assert.Equal(2, Period.Value);
            Assert.False(Period.IsEmpty);

            Controller.ChangeValue(1);
            Assert.Equal(4, Period.Value);
        }

        [Fact]
        public void PeriodTextShowsOvertimeIndicatorPastRegularPeriods()
        {
            var Period = new NumberContainer(4, 1, 5);
            // With 4 regular periods, period 4 shows as its digit and period 5 shows as "E".
            var Formatted = new NumberFormatted(Period, new NumberFormatterPeriodWithOvertime(4, "E"));
            Assert.Equal("4", Formatted.Data);
            Period.Value = 5;
            Assert.Equal("E", Formatted.Data);
        }
    }
}
