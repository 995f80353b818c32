/*
 * Checks the SE12Control calendar helpers and its serial framing. The first test runs dates
 * through the leap-year, day-of-year and reverse conversions. The second uses socat to join a pty
 * at /dev/ttyUSB70 to the test's own streams and plays the transmitter by hand. Read collects one
 * whole command frame, so the device side answers only after the command has fully arrived.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using WellaVio;
using Xunit;

namespace TortadorSat1.Tests
{
    public class RuleTests
    {
        [Fact]
        public void JulianDaysAndLeapYears()
        {
            Assert.True(SE12Control.IsLeapYear(2024));
            Assert.True(SE12Control.IsLeapYear(2000));
            Assert.False(SE12Control.IsLeapYear(1900));
            Assert.False(SE12Control.IsLeapYear(2023));
            // January 1 counts as day 1. March 1, 2024 is 31 + 29 + 1 = 61, while 1900, a century
            // year not divisible by 400, gives 31 + 28 + 1 = 60.
            Assert.Equal(61, SE12Control.GetJulianDay(2024, 3, 1));
            Assert.Equal(60, SE12Control.GetJulianDay(1900, 3, 1));
            Assert.Equal(366, SE12Control.GetJulianDay(2000, 12, 31));
            int month, day;
            SE12Control.JulianDayToMonthDay(2024, 60, out month, out day);
            Assert.Equal(new[] { 2, 29 }, new[] { month, day });
            SE12Control.JulianDayToMonthDay(2023, 365, out month, out day);
            Assert.Equal(new[] { 12, 31 }, new[] { month, day });
        }

        // The wire as the transmitter sees it: socat joins a pty to this test's pipes.
        [Fact]
        public void FramingEscapesAndChecksum()
        {
            // Removes a link left by an earlier run; otherwise the wait loop would see the old
            // path and go on before socat has made the new pty.
            File.Delete("/dev/ttyUSB70");
            ProcessStartInfo psi = new ProcessStartInfo("socat", "PTY,link=/dev/ttyUSB70,raw,echo=0 STDIO");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            using (Process socat = Process.Start(psi))
            {
                while (!File.Exists("/dev/ttyUSB70")) Thread.Sleep(50);
                Stream fromUnit = socat.StandardOutput.BaseStream, toUnit = socat.StandardInput.BaseStream;
                SE12Control ctl = new SE12Control(eCommType.Rs232Comm, "/dev/ttyUSB70");
                // body bytes 0x01, 0x04 and 0x23 go out as 0x23 and their complement
                byte[] sent = new byte[14];
                byte[] reply = { 0x01, 0x00, 0x11, 0x00, 0x23, 0xFE, 0x23, 0xFB, 0x23, 0xDC, 0x39, 0x04 };
                Task device = Task.Run(() => { Read(fromUnit, sent); toUnit.Write(reply, 0, reply.Length); toUnit.Flush(); });
                Assert.True(ctl.CmdSetBchId(0, 0x01042301));
                device.Wait();
                // The value 0x01042301 goes out high byte first, and 0x01 becomes 0x23 0xFE. The
                // checksum is the low byte of the sum of the unescaped bytes after the 0x01 start:
                // 0x00+0x11+0x00+0x01+0x04+0x23+0x01 = 0x3A.
                Assert.Equal(new byte[] { 0x01, 0x00, 0x11, 0x00, 0x23, 0xFE, 0x23, 0xFB, 0x23, 0xDC, 0x23, 0xFE, 0x3A, 0x04 }, sent);
                // LastResponse holds the reply with its escapes removed, so 0x23 0xFE, 0x23 0xFB
                // and 0x23 0xDC become 0x01, 0x04 and 0x23. Then 0x39 = 0x11+0x01+0x04+0x23.
                Assert.Equal(new byte[] { 0x01, 0x00, 0x11, 0x00, 0x01, 0x04, 0x23, 0x39, 0x04 }, new ArraySegment<byte>(ctl.LastResponse, 0, 9));
                // a reply whose checksum does not match
                reply = new byte[] { 0x01, 0x00, 0x18, 0x00, 0x19, 0x04 };
                // The query frame is five bytes long. The reply's bytes after the start sum to
                // 0x18, not the 0x19 it carries, so CmdQuery returns false.
                device = Task.Run(() => { Read(fromUnit, new byte[5]); toUnit.Write(reply, 0, reply.Length); toUnit.Flush(); });
                Assert.False(ctl.CmdQuery());
                device.Wait();
                Assert.Equal(SE12SerialBase.ePktIOStatus.BadChecksum, ctl.LastPktIOStatus);
                // Closing socat's input ends its STDIO side, which lets WaitForExit return.
                toUnit.Close();
                socat.WaitForExit();
            }
        }

        // Reads one command frame, up to its END byte.
        static void Read(Stream far, byte[] frame)
        {
            // Escaping keeps 0x04 out of the frame body, so the first 0x04 read is the END byte.
            // The frame array must be at least as long as the frame.
            int n = 0;
            do
            {
                frame[n] = (byte)far.ReadByte();
            } while (frame[n++] != 0x04);
        }
    }
}
