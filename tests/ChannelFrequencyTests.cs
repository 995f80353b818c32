/*
 * Checks SE12Control's channel-to-frequency conversions for INSAT, the three GOES rates and
 * METEOSAT against fixed values, to six decimal places.
 */
using WellaVio;
using Xunit;

namespace TortadorSat1.Tests
{
    public class ChannelFrequencyTests
    {
        // Channel numbers to carrier frequencies, as a caller asks SE12Control for them.
        [Fact]
        public void ChannelNumbersGiveTheirFrequencies()
        {
            SE12Control ctl = new SE12Control();
            Assert.Equal(402.67, ctl.InsatChannelToFreqMHz(3), 6);
            Assert.Equal(402.11, ctl.InsatChannelToFreqMHz(23), 6);
            Assert.Equal(402.0985, ctl.GOESHDR2ChannelToFreqMHz(266), 6);
            Assert.Equal(401.70325, ctl.GOESHDR2ChannelToFreqMHz(302), 6);
            Assert.Equal(401.7040, ctl.GOESHDR300ChannelToFreqMHz(3), 6);
            Assert.Equal(401.70475, ctl.GOESHDR1200ChannelToFreqMHz(2), 6);
            Assert.Equal(402.0505, ctl.METEOSATChannelToFreqMHz(11), 6);
        }
    }
}
