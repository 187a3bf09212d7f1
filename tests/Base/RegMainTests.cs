using GALRARIX.Registration;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Base
{
    public class RegMainTests
    {
        [Fact]
        public void NoCodeIsRegisteredAndEveryFeatureIsRefused()
        {
            var Registration = new RegMain("Test Program", 1000L, 1001L, 1062L);
            foreach (long Code in new long[] { 1000L, 1001L, 1062L, 0L, 99999L })
            {
                string FeatureName = "Videos";
                Assert.Equal(RegMain.FeatureStateReturn.Disable, Registration.FeatureEnable(Code, ref FeatureName, null));
                Assert.Equal(RegMain.FeatureStateReturn.Disable, Registration.FeatureEnable(Code, ref FeatureName));
                Assert.False(Registration[Code]);
                Assert.False(Registration.ProgramCodeRegistered(Code));
                Assert.True(Registration.ProgramCodeRequiresOverride(Code));
            }
        }
    }
}
