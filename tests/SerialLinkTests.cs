/*
 * Checks that SE12Control sends its commands to whatever port comPortName names, and that it
 * reports BadComPort for a path with nothing on it.
 */
using WellaVio;
using Xunit;

namespace TortadorSat1.Tests
{
    public class SerialLinkTests
    {
        // The controller talks on the port it is pointed at, as Form1 points it.
        [Fact]
        public void PickedPortCarriesCommands()
        {
            using (StandIn unit = new StandIn())
            {
                SE12Control ctl = new SE12Control(eCommType.Rs232Comm, "COM1");
                // Changing comPortName after construction must send later commands to the unit's
                // pty instead of COM1.
                ctl.comPortName = unit.Port;
                int v;
                // Writing 0 and then 1 to item 12, reading each back, shows the value really
                // passed through the unit rather than being left over.
                Assert.True(ctl.WriteMfgData1ByteValue(12, 0));
                Assert.True(ctl.ReadMfgData1ByteValue(12, out v));
                Assert.Equal(0, v);
                Assert.True(ctl.WriteMfgData1ByteValue(12, 1));
                Assert.True(ctl.ReadMfgData1ByteValue(12, out v));
                Assert.Equal(1, v);
            }
        }

        [Fact]
        public void UnlistedPortIsBadComPort()
        {
            // StandIn numbers its ports upward from 40, so no unit is started at ttyUSB99.
            SE12Control ctl = new SE12Control(eCommType.Rs232Comm, "/dev/ttyUSB99");
            int v;
            Assert.False(ctl.ReadMfgData1ByteValue(12, out v));
            Assert.Equal(SE12SerialBase.ePktIOStatus.BadComPort, ctl.LastPktIOStatus);
        }
    }
}
