/*
 * Every call shares one SE12Control on the first port, and the calls run in a fixed order so that
 * each read follows the write it checks. The peek at 0x100 returns the poke's word, the
 * manufacturing, global-parameter and BCH sections write and then read back, and the time of day
 * is loaded from the PC just before it is read. A missing argument throws IndexOutOfRangeException
 * when it is indexed, the second one only after the transmitter calls have run.
 */
using System;
using WellaVio;

namespace WellaVioExample
{
    // Calls one representative of each part of WellaVio on the transmitter at the port given as the
    // first argument, receives one DRGS demod packet on the port given as the second, and prints
    // what came back.
    class Program
    {
        static void Main(string[] args)
        {
            SE12Control ctl = new SE12Control(eCommType.Rs232Comm, args[0]);

            // Peek and poke
            ctl.CmdPoke4byteAddr4ByteData(eAddrSpaceCode.ASSC_XRAM, 0x100, 0x12345678);
            ctl.CmdPeek4byteAddr(eAddrSpaceCode.ASSC_XRAM, 0x100, 4);
            // PeekRespWordMsbFirst(0) assembles the first four response bytes most significant
            // first, so the word poked above prints as 0x12345678.
            Console.WriteLine("peek 0x100: 0x{0:X8}", ctl.PeekRespWordMsbFirst(0));

            // Manufacturing data
            SE12Control.MfgData md = new SE12Control.MfgData();
            // md is filled from the unit before TcxoDac is changed, so WriteMfgData writes back
            // the other fields as they were read.
            ctl.ReadMfgData(ref md);
            md.TcxoDac = 43008;
            ctl.WriteMfgData(md);
            int tcxoDac;
            // The eCDOffset value is TcxoDac's byte offset in the manufacturing block, so this
            // two-byte read sees the value written by WriteMfgData.
            ctl.ReadMfgData2ByteValue((int)SE12Control.MfgData.eCDOffset.TcxoDac, out tcxoDac);
            Console.WriteLine("mfg block valid {0}, TcxoDac {1}", md.valid, tcxoDac);

            // Configuration data
            int rfPwr;
            ctl.SetGOESHDR2RfPwrLevelAdjust(5);
            ctl.GetGOESHDR2RfPwrLevel(out rfPwr);
            Console.WriteLine("GOES HDR2 RF power level {0}", rfPwr);

            // Global parameters
            SE12Control.GlobalParam gp = new SE12Control.GlobalParam();
            // Only freqOff is set and the rest of the fresh GlobalParam goes out as constructed.
            // gpRead is a separate instance, so the printed offset is what the unit returned.
            gp.freqOff = -300;
            ctl.WriteGlobalParams(gp);
            SE12Control.GlobalParam gpRead = new SE12Control.GlobalParam();
            ctl.ReadGlobalParams(ref gpRead);
            Console.WriteLine("frequency offset {0}", gpRead.freqOff);

            // Status, ADC, version
            SE12Control.StatusData sd;
            double tempDegC;
            string version, buildDate, buildTime;
            ctl.ReadStatusData(out sd);
            ctl.ReadAdcTempDegC(eTransmitterType.OM1_OM2, out tempDegC);
            ctl.CmdGetVersionInfo(out version, out buildDate, out buildTime);
            Console.WriteLine("status valid {0}, temperature {1} degC, version {2} {3} {4}", sd.valid, tempDegC, version, buildDate, buildTime);

            // Time of day
            SE12Control.XmtrTod tod = new SE12Control.XmtrTod(false);
            // LoadPCTod sets the unit's clock from the PC, so the ReadTod that follows prints
            // roughly the current time.
            ctl.LoadPCTod();
            ctl.ReadTod(ref tod);
            Console.WriteLine("time of day {0:yyyy-MM-dd HH:mm:ss}", tod.TodToDateTime());

            // BCH id
            int bchId;
            // The setter takes the selector as an int and the getter takes the enum, hence the
            // cast here only.
            ctl.CmdSetBchId((int)eGetSetBchCtl.ActiveBchId, 0x1234ABCD);
            ctl.CmdGetBchId(eGetSetBchCtl.ActiveBchId, out bchId);
            Console.WriteLine("BCH id 0x{0:X8}", bchId);

            // Transmission and cancel
            DateTime start = DateTime.UtcNow.AddMinutes(1);
            byte[] data = System.Text.Encoding.ASCII.GetBytes("EXAMPLE");
            bool sent = ctl.TransmitSelfTimed(false, 0, start, ePreambleCode.Short, 1, data.Length, eTransmitType.GOES300,
                eInterleaver.None, eDataType.ASCII, false, 0, 0, data);
            // The cancel names the same slot as start by year, day of year and time of day.
            bool cancelled = ctl.CmdCancelTransmit(start.Year, start.DayOfYear, start.Hour, start.Minute, start.Second, 0);
            Console.WriteLine("self-timed transmit {0}, cancel {1}", sent, cancelled);

            // Device control
            int dac;
            ctl.SetRfPwrControlDac(300);
            ctl.GetRfPwrControlDac(out dac);
            Console.WriteLine("RF power DAC {0}", dac);

            // GPS receiver
            string gpsVersion;
            bool gpsOn = ctl.PowerOnGpsReceiver();
            ctl.OM3GpsGetFwVersion(out gpsVersion);
            Console.WriteLine("GPS power on {0}, firmware {1}", gpsOn, gpsVersion);

            // Firmware block load
            byte[] block = new byte[4096];
            for (int i = 0; i < block.Length; i++) block[i] = 0xFF;
            Console.WriteLine("block load at 0x44E000: {0}", ctl.SendSwLoad(0x44E000, block, 0));

            // Channel to frequency
            Console.WriteLine("INSAT channel 3: {0} MHz", ctl.InsatChannelToFreqMHz(3));

            // DRGS demod packet
            DrgsSerialBase drgs = new DrgsSerialBase(eCommType.Rs232Comm, args[1]);
            byte[] pkt;
            int len;
            // st is printed with the decoded fields, so a timeout shows up in the output line.
            DrgsSerialBase.ePktIOStatus st = drgs.RxDemodPktWithTimeout(out pkt, out len, 5);
            DrgsDemodData d = new DrgsDemodData(pkt);
            Console.WriteLine("DRGS {0}: channel {1}, sequence {2}, {3} day {4} {5:D2}:{6:D2}:{7:D2}, data \"{8}\"", st, d.Chan, d.SeqNum,
                d.RxYear, d.RxJulianDay, d.RxTimeHr, d.RxTimeMin, d.RxTimeSec, System.Text.Encoding.ASCII.GetString(d.DataBytes));
        }
    }
}
