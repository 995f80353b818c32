using System;
using WellaVio;
using Xunit;

namespace TortadorSat1.Tests
{
    // SE12Control as a caller uses it, against the transmitter stand-in.
    public sealed class LibraryTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so unit.Port exists when ctl is
        /// built.
        /// </summary>
        readonly StandIn unit = new StandIn();
        readonly SE12Control ctl;

        public LibraryTests()
        {
            ctl = new SE12Control(eCommType.Rs232Comm, unit.Port);
        }

        public void Dispose()
        {
            unit.Dispose();
        }

        [Fact]
        public void PeekAndPoke()
        {
            Assert.True(ctl.CmdPoke4byteAddr4ByteData(eAddrSpaceCode.ASSC_XRAM, 0x100, 0x12345678));
            Assert.True(ctl.CmdPeek4byteAddr(eAddrSpaceCode.ASSC_XRAM, 0x100, 4));
            Assert.Equal(0x12345678, ctl.PeekRespWordMsbFirst(0));
            // PeekRespWord reads the same four bytes least significant first, so the word comes
            // back byte-reversed.
            Assert.Equal(0x78563412, ctl.PeekRespWord(0));
            // 3-byte address form: the high address byte travels after the count
            int reg;
            Assert.True(ctl.CmdPoke2byteAddr2ByteData(eAddrSpaceCode.ASSC_IRAM, 0x1234, 0xBEEF));
            Assert.True(ctl.ReadCpldReg(0x1234, out reg));
            Assert.Equal(0xBEEF, reg);
        }

        [Fact]
        public void ManufacturingData()
        {
            Assert.True(ctl.WriteMfgDataToDefaults());
            SE12Control.MfgData md = new SE12Control.MfgData();
            Assert.True(ctl.ReadMfgData(ref md));
            Assert.True(md.valid);
            // 43008 is the TcxoDac value that WriteMfgDataToDefaults stores.
            Assert.Equal(43008, md.TcxoDac);
            int v;
            // Four bytes at manufacturing offset 100; -2 reading back as -2 shows the value keeps
            // its sign.
            Assert.True(ctl.WriteMfgData4ByteValue(100, -2));
            Assert.True(ctl.ReadMfgData4ByteValue(100, out v));
            Assert.Equal(-2, v);
            // the OM3 TCXO error table default clears all 29 bins
            md.GoesHdr2_TcxoTempErrorBin28 = 0x1234;
            // Bin 28 is written non-zero first, so the zero read afterwards can only come from the
            // default-table call.
            Assert.True(ctl.WriteMfgData(md));
            Assert.True(ctl.StoreGoesHdr2TcxoErrorTableDefaultValues_OM3());
            Assert.True(ctl.ReadMfgData(ref md));
            Assert.Equal(0, md.GoesHdr2_TcxoTempErrorBin28);
        }

        [Fact]
        public void ConfigurationData()
        {
            SE12Control.ConfigData cd = new SE12Control.ConfigData();
            cd.bchId = 0x0123ABCD;
            cd.rs485DelayMsec = 300;
            Assert.True(ctl.WriteConfigData(cd));
            int v;
            // bchId sits at offset 4 of the configuration block, so the raw four-byte read sees
            // the value WriteConfigData stored.
            Assert.True(ctl.ReadConfigData4ByteValue(4, out v));
            Assert.Equal(0x0123ABCD, v);
            Assert.True(ctl.GetRs485DelayMsec(out v));
            Assert.Equal(300, v);
            // Offset 0x42 is where ReadConfigData takes gpsAcqIntervalMinutes; 1440 minutes is one
            // day.
            Assert.True(ctl.WriteConfigData2ByteValue(0x42, 1440));
            SE12Control.ConfigData read = new SE12Control.ConfigData();
            Assert.True(ctl.ReadConfigData(ref read));
            Assert.Equal(1440, read.gpsAcqIntervalMinutes);
        }

        [Fact]
        public void GlobalParameters()
        {
            SE12Control.GlobalParam gp = new SE12Control.GlobalParam();
            gp.freqOff = -300;
            Assert.True(ctl.WriteGlobalParams(gp));
            SE12Control.GlobalParam read = new SE12Control.GlobalParam();
            Assert.True(ctl.ReadGlobalParams(ref read));
            Assert.Equal(-300, read.freqOff);
            Assert.True(ctl.WriteGlobalParamsToDefaults());
            Assert.True(ctl.ReadGlobalParams(ref read));
            // The defaults written here bring freqOff back to 0.
            Assert.Equal(0, read.freqOff);
        }

        [Fact]
        public void StatusAdcAndVersion()
        {
            SE12Control.StatusData sd;
            Assert.True(ctl.ReadStatusData(out sd));
            Assert.Equal(12000, sd.curBatVolt);
            Assert.Equal(25, sd.curTempDegC);
            double t;
            Assert.True(ctl.GetStatus_TempDegC(out t));
            Assert.Equal(25, t);
            Assert.True(ctl.ReadAdcTempDegC(eTransmitterType.OM1_OM2, out t));
            Assert.Equal(25, t);
            string version, date, time;
            Assert.True(ctl.CmdGetVersionInfo(out version, out date, out time));
            // The version keeps its trailing space from the fixed-width field.
            Assert.Equal("2.8 ", version);
            Assert.True(ctl.CmdQuery());
        }

        // The OM3 temperature sensor reads millivolts through 800 mV at 27 degC: 328 ticks is
        // 800.8 mV.
        [Fact]
        public void Om3TemperatureConversions()
        {
            double t;
            Assert.True(ctl.ReadAdcTempDegC(eTransmitterType.OM3, out t));
            Assert.Equal(27.295, t, 3);
            SE12Control.AdcResults adc;
            // ReadAdcTemp returns the same conversion as ReadAdcTempDegC in its Value field.
            Assert.True(ctl.ReadAdcTemp(eTransmitterType.OM3, out adc));
            Assert.Equal(27.295, adc.Value, 3);
        }

        [Fact]
        public void TimeOfDay()
        {
            Assert.True(ctl.CmdLoadTodFields(2024, 3, 1, 12, 34, 56, 7));
            int year, month, day, hour, minute, second, tenth;
            Assert.True(ctl.CmdGetTodFields(out year, out month, out day, out hour, out minute, out second, out tenth));
            Assert.Equal(new[] { 2024, 3, 1, 12, 34, 56, 7 }, new[] { year, month, day, hour, minute, second, tenth });
            Assert.True(ctl.LoadPCTod());
            SE12Control.XmtrTod tod = new SE12Control.XmtrTod(false);
            Assert.True(ctl.ReadTod(ref tod));
            // Compared with local DateTime.Now, this allows one second before and five after for
            // the load and read round trip.
            Assert.InRange((DateTime.Now - tod.TodToDateTime()).TotalSeconds, -1, 5);
        }

        [Fact]
        public void BchId()
        {
            int id;
            Assert.True(ctl.CmdSetBchId((int)eGetSetBchCtl.FlashBchId, 0x1234ABCD));
            Assert.True(ctl.CmdGetBchId(eGetSetBchCtl.FlashBchId, out id));
            Assert.Equal(0x1234ABCD, id);
        }

        [Fact]
        public void Transmissions()
        {
            byte[] data = new byte[] { 0x41, 0x42 };
            DateTime start = new DateTime(2026, 12, 31, 23, 0, 0);
            Assert.True(ctl.TransmitSelfTimed(false, 0, start, ePreambleCode.Short, 1, 2, eTransmitType.GOES300, eInterleaver.None, eDataType.ASCII, false, 0, 5, data));
            // Byte 43 of the command carries the 5 passed just before the data. TransmitRandom has
            // no such argument, and its byte 43 is 0.
            Assert.Equal(5, ctl.LastCommand[43]);
            Assert.True(ctl.TransmitRandom(1, 0, 10, 0, 0, 0, 0, ePreambleCode.Short, 1, 2, eTransmitType.GOES300, eInterleaver.None, eDataType.ASCII, false, 0, data));
            Assert.Equal(0, ctl.LastCommand[43]);
            // The cancel names the self-timed slot above by calendar date and time.
            Assert.True(ctl.CmdCancelTransmit(2026, 12, 31, 23, 0, 0, 0));
            Assert.True(ctl.TransmitBurst(1, eTransmitType.GOES300));
            Assert.True(ctl.TransmitCW(eTransmitType.GOES300, eTxTypeMask.SRANDCH_TXTYPE_NORMAL, 1));
            Assert.True(ctl.CmdDisplayTransmitQueue(0, 0));
        }

        [Fact]
        public void DeviceControl()
        {
            int dac;
            Assert.True(ctl.SetRfPwrControlDac(300));
            Assert.True(ctl.GetRfPwrControlDac(out dac));
            Assert.Equal(300, dac);
            bool failsafed, gainOn;
            int gain;
            Assert.True(ctl.FailsafeSet_OM3());
            Assert.True(ctl.GetStatus_Failsafed(out failsafed));
            Assert.True(failsafed);
            Assert.True(ctl.SetAntGain_OM3(true, 25));
            Assert.True(ctl.GetAntGain_OM3(out gainOn, out gain));
            Assert.True(gainOn);
            Assert.Equal(25, gain);
            Assert.True(ctl.ResetTransmitter());
        }

        [Fact]
        public void GpsReceiver()
        {
            string text;
            Assert.True(ctl.PowerOnGpsReceiver());
            Assert.True(ctl.OM3GpsGetFwVersion(out text));
            Assert.StartsWith("PMTK705", text);
            Assert.True(ctl.ConfigureGpsReceiver());
            bool disabled;
            Assert.True(ctl.DisableGps(false));
            Assert.True(ctl.ReadGpsDisabled(out disabled));
            Assert.False(disabled);
        }

        [Fact]
        public void FirmwareBlockLoad()
        {
            byte[] buf = new byte[8192];
            // byte i is i mod 256, so with offset 4096 the block sent starts 0x00, 0x01, and
            // 0x44E001 should hold 1.
            for (int i = 0; i < buf.Length; i++) buf[i] = (byte)i;
            Assert.True(ctl.SendSwLoad(0x44E000, buf, 4096));
            Assert.True(ctl.CmdPeek4byteAddr(SE12Control.addrspcConfigFlash, 0x44E001, 1));
            Assert.Equal(1, ctl.PeekRespByte(0));
        }
    }
}
