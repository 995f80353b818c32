using System.Diagnostics;
using System.IO;
using System.Threading;
using WellaVio;
using Xunit;

namespace TortadorSat1.Tests
{
    public class DrgsTests
    {
        const string Packet = "DrgsReceiver --chan 3 --seq 16 --year 2026 --day 2 --hour 12 --min 34 --sec 56 --data HELLO";

        /// <summary>
        /// The status is asserted before decoding. In the timeout case the returned DrgsDemodData
        /// is ignored.
        /// </summary>
        static DrgsDemodData Receive(DrgsSerialBase drgs, DrgsSerialBase.ePktIOStatus expected)
        {
            byte[] pkt;
            int len;
            Assert.Equal(expected, drgs.RxDemodPktWithTimeout(out pkt, out len, 5));
            return new DrgsDemodData(pkt);
        }

        // One extended demod packet, its channel and sequence number escaped on the wire.
        [Fact]
        public void ReceivesAndDecodesDemodPacket()
        {
            using (StandIn receiver = new StandIn(Packet))
            {
                DrgsDemodData d = Receive(new DrgsSerialBase(eCommType.Rs232Comm, receiver.Port), DrgsSerialBase.ePktIOStatus.OK);
                Assert.Equal(3, d.Chan);
                Assert.Equal(16, d.SeqNum);
                Assert.Equal(2026, d.RxYear);
                Assert.Equal(2, d.RxJulianDay);
                Assert.Equal(new[] { 12, 34, 56 }, new[] { d.RxTimeHr, d.RxTimeMin, d.RxTimeSec });
                Assert.Equal("HELLO", System.Text.Encoding.ASCII.GetString(d.DataBytes));
            }
        }

        [Fact]
        public void SkipsBadCrcAndTimesOut()
        {
            // With --noise each packet is first sent with its last data byte flipped after the CRC
            // is taken, 'O' arriving as 'N'. The receive must drop that copy and return the clean
            // one, so the data still reads HELLO.
            using (StandIn receiver = new StandIn(Packet + " --noise"))
            {
                DrgsDemodData d = Receive(new DrgsSerialBase(eCommType.Rs232Comm, receiver.Port), DrgsSerialBase.ePktIOStatus.OK);
                Assert.Equal("HELLO", System.Text.Encoding.ASCII.GetString(d.DataBytes));
            }
            // a port on which nothing is sent
            File.Delete("/dev/ttyUSB72");
            // sleep 30 writes nothing, so the pty stays open but silent.
            using (Process socat = Process.Start("socat", "PTY,link=/dev/ttyUSB72,raw,echo=0 EXEC:\"sleep 30\""))
            {
                while (!File.Exists("/dev/ttyUSB72")) Thread.Sleep(50);
                Receive(new DrgsSerialBase(eCommType.Rs232Comm, "/dev/ttyUSB72"), DrgsSerialBase.ePktIOStatus.RxTimeOut);
                // The socat process is killed explicitly, because disposing the Process object
                // does not stop it.
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
            }
        }
    }
}
