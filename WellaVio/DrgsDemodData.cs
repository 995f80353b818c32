using System;
using System.Linq;
using System.IO.Ports;
using System.Timers;
using System.Diagnostics; // Trace()
using System.Threading; // Sleep()


// CLASS for parsing the DRGS Rx  g  Demod Data Packet returned by CmdId 0x66
// and when a user calls RxDemodPktWithTimeout() not the generic TxCmdRxRsp()
// because the Rx Demod Data has no TxCmd to go with it.
// Because the internal demod is 24/7 data, this is required
namespace WellaVio
{
    /// <summary>
    /// Read-only view over a received DRGS demod packet. Fields are 4-byte little-endian words at
    /// fixed offsets. The buffer is referenced, not copied.
    /// </summary>
    public class DrgsDemodData
    {// class defs
        // enumerate offets into Rx Demod Pkt data
        public enum eDrgsDemodOffset : int
        {
                PktStart        =   0, //
                PktType         =   1, // 4 bytes
                SeqNum          =   5,  // 4 bytes
                Chan            =   9,  // 4 bytes
                ChanBaudType    =   13, // 4 bytes -> 40bps/baud = highByte; 0=BPSK/nonzero=QPSK = lowByte
                RxTimeHr        =   17, //4 bytes as hr
                RxTimeMin       =   21, // 4 bytes as min
                RxTimeSec       =   25, // 4 bytes as Int32 sec
                RxTimeSec10th   =   29,// 4 bytes as Int32 Sec number
                DemodStateFlags =   33, // 4 bytes as HexasBits - see DecodeDemodFlags()
                QualFreqOff     =   37, // 4 bytes as hz int32
                QualModPE45_135 =   41, // 4 bytes = PE45_135(byte3) PE135_45(byte2) Resv(byte1)ModType (byte0)
                QualCno         =   45, // 4 bytes as Cno(db) * 10
                QualBer         =   49, // 4 bytes = BerThousands(byte3), BER(byte2,1,0) misc = 0 for now
                QualEirp        =   53, // 4 bytes as signed Eirp(dBw*10
                Res0_PE0_90_180_225 =   57, // byte has PE0(byte3), PE90(byte2), PE180(byte1), PE225(byte0)
                Res1_FreqChangeHz_FP32 =   61, // future use - now =0
                UserChanNum     =   65 , // bytes 1-0 (Int16)
                Res3_PilotCnoDb10th =   69, // 4 bytes - set to 0
                Res4_EbNo       =   73, // 4 bytes as EbNoDb*10
                Res5_AgcDac     =   77,// 4 bytes as int-32 of AgcDac - information only
                Res6_FirstLastDataError =   81, // 4 bytes = First bytes 2-3 are firstDataErrorOffsetHi/Lo
                                                //  LastDataErrorOffsetHi/Lo are bytes 0-1
                Res7_PE270_315_Var45_135 =   85, // 4 bytes - PE-270, PE-315 Var-45 Var-105 Var-135
                Res8_ChanConfigFreqOffsetHz =   89, // 4 bytes =    Freq offset for IF and RF
                                                // use to remove in equip model and to convert to first stage
                                                // LO frequency at IF
                Res9            =   93, // 4 bytes unused
                StatusFlags     =   97, // 4 bytes unused
                NumDcpBytes     =   101, // 4-byte unsigned integer
                Num1_0Bits      =   105, // 4-byte unsigned integer
                MlsField        =   109, // 4-byte unsigned integer
                BchField        =   113, // 4-byte unsigned integer
                EotField        =   117, // 4-byte unsigned integer
                UcBchField      =   121, // 4-byte unsigned integer
                AgcRssi         =   125, // 
                PktSeqNum       =   129,
                RxYearDay       =   133,
                CwStartTod      =   137,
                CwStopTod       =   141,
                Pilot1Freq      =   145,
                Pilot2Freq      =   149,
                PilotCnoData    =   153,
                Res18           =   157,
                Res19           =   161,
                Res20           =   165,
                Res21           =   169,
                Res22           =   173,
                Res23           =   177,
                Res24          =   181,
                DataByte0       =   185, // offset where DCP Data Buffer starts
        }


        // PRIVATE member variables
        // buffers for Tx and Rx packets
        // 32k buffer provided - 46 byte header + 27k buffer should be enough for DRGS data packets
        private const int RXBUF_SZ = 1024*32;
        public byte[] buf = new byte[RXBUF_SZ];

        // DSP Hardware Constants
        private const int DspTodTicks1Sec = 100;
        private const int DspTodTicks1Min = 6000;
        private const int DspTodTicks1Hr = 360000;
        private const int DspTodTicks24Hrs = 8640000;

        // constructor
        // construct the class
        public DrgsDemodData()
        {
            for (int i = 0; i < RXBUF_SZ; i++ )
            {
                buf[i] = 0;
            }

        }

        // construct with DRGS Demod Data Packet
        public DrgsDemodData(byte[] DrgsPktBuf)
        {
            // Takes the caller's array as is. Later changes to that array show through every
            // property.
            buf = DrgsPktBuf;
        }

        // Utility Functions
        public int Get4ByteField(int offset)
        {
            int[] shifts = new int[4] { 0, 8, 16, 24 };
            int retval = 0;
            for (int i = 0; i < 4; i++ )
            {
                int temp = buf[offset + i];
                temp <<= shifts[i];
                retval |= temp;
            }
            return retval;
        }

        // PUBLIC INTERFACE
        // Raw packet buffer to parse
        public byte[] DrgsPktBuf
        {
            set { buf = value; }
        }

        public int PktType
        {
            get { return Get4ByteField((int) eDrgsDemodOffset.PktType); }
        }
        public int SeqNum
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.SeqNum); }
        }
        public int Chan
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.Chan); }
        }
        public int ChanBaud
        {
            // The baud code is in byte 1 of the word, and ChanType is in byte 0.
            get { return (Get4ByteField((int)eDrgsDemodOffset.ChanBaudType) >> 8) & 0xff; }
        }
        public int ChanType
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.ChanBaudType) & 0xff; }
        }
        public int RxYear
        {
            get
            {
                int retval = (Get4ByteField((int)eDrgsDemodOffset.RxYearDay) >> 16) & 0xffff;
                return retval;
            }
        }
        public int RxJulianDay
        {
            get
            {
                int retval = (Get4ByteField((int)eDrgsDemodOffset.RxYearDay) & 0xffff);
                return retval;
            }
        }

        public int RxTimeHr
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.RxTimeHr); }
        }
        public int RxTimeMin
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.RxTimeMin); }
        }
        public int RxTimeSec
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.RxTimeSec); }
        }
        public int RxTimeSec10th
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.RxTimeSec10th); }
        }
        public int DemodStateFlags
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.DemodStateFlags); }
        }
        public double QualCno
        {
            get { int val = Get4ByteField((int)eDrgsDemodOffset.QualCno); double retval = val;
                    return retval / 10.0;
            }
        }
        public int QualFreqOff
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.QualFreqOff); }
        }
        public int QualMod
        {
            get { int retval =  Get4ByteField((int)eDrgsDemodOffset.QualModPE45_135) & 0x0ff;
                return retval;
            }
        }
        public int QualData
        {
            get { return (Get4ByteField((int)eDrgsDemodOffset.QualBer) >> 24) & 0x0ff; }
        }
        public int Ber
        {
            get { return( Get4ByteField((int)eDrgsDemodOffset.QualBer) & 0x0ffffff ); }
        }
        public double QualEirp
        {
            get { int val = Get4ByteField((int)eDrgsDemodOffset.QualEirp); double retval = val;
            return retval/10.0; }
        }
        public double AvgPhaseP60
        {
            // The phase bytes are signed. The sbyte cast keeps a negative value, so 0xFF becomes
            // -1. This property and AvgPhaseM60 read the same bytes as AvgPhaseError135 and the
            // Resv byte, but scaled by 2 instead of 10.
            get { int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.QualModPE45_135) >> 16) & 0xff);  double retval = val;
            return retval/2.0;
            }
        }
        public double AvgPhaseM60
        {
            get
            { int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.QualModPE45_135) >> 8) & 0xff); double retval = val;
            return retval/2.0;
            }
        }
        public double AvgPhaseError0
        {
            get
            { int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res0_PE0_90_180_225) >> 24) & 0xff); double retval = val;
            return retval/10.0;
            }
        }
        public double AvgPhaseError45
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.QualModPE45_135) >> 24) & 0xff); double retval = val;
            return retval/10.0;
            }
        }
        public double AvgPhaseError90
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res0_PE0_90_180_225) >> 16) & 0xff); double retval = val;
            return retval/10.0;
            }
        }
        public double AvgPhaseError135
        {
            get {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.QualModPE45_135) >> 16) & 0xff);  
                
                double retval = val;
                return retval / 10.0;

            }
        }
        public double AvgPhaseError180
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res0_PE0_90_180_225) >> 8) & 0xff); double retval = val;
            return retval/10.0;
            }
        }
        public double AvgPhaseError225
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res0_PE0_90_180_225) & 0xff)); double retval = val;
            return retval/10.0;
            }
        }
        public double AvgPhaseError270
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res7_PE270_315_Var45_135) >> 24) & 0xff); double retval = val;
            return retval/10.0;
            }
        }
        public double AvgPhaseError315
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res7_PE270_315_Var45_135) >> 16) & 0xff); double retval = val;
            return retval/10.0;
            }
        }
        public double Variance45
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res7_PE270_315_Var45_135) >> 8) & 0xff); double retval = val;
            return retval/10.0;
            }
        }
        public double Variance135
        {
            get
            {
                int val = (sbyte)((Get4ByteField((int)eDrgsDemodOffset.Res7_PE270_315_Var45_135) & 0xff)); double retval = val;
            return retval/10.0;
            }
        }
        public int UserChanNum
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.UserChanNum) & 0xffff; }
        }
        public double PilotCno
        {
            // Not Supported in DRGS
            get { int val = Get4ByteField((int)eDrgsDemodOffset.Res3_PilotCnoDb10th);  double retval = val;
            return retval/10.0;}
        }

        public double EbNo
        {
            get { int val = Get4ByteField((int)eDrgsDemodOffset.Res4_EbNo);  double retval = val;
            return retval/10.0;}
        }

        public int AgcDac
        {
        get { return Get4ByteField((int)eDrgsDemodOffset.Res5_AgcDac); }
        }

        public int FirstDataErrorOffset
        {
            get 
            { int val = (Get4ByteField((int)eDrgsDemodOffset.Res6_FirstLastDataError) >> 16) & 0xffff ;
                return val;}

        }
        public int LastDataErrorOffset
        {
            get 
            { int val = (Get4ByteField((int)eDrgsDemodOffset.Res6_FirstLastDataError) & 0xffff ) ;
                  return val;}
        }
        

        public int ChanConfigFreqOffsetHz
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.Res8_ChanConfigFreqOffsetHz);  }
        }
        // Reserved Reg 9 skipped
        public long StatusFlags
        {
            // Get4ByteField returns an int, so the long properties are sign-extended. A word of
            // 0xFFFFFFFF reads as -1, not 4294967295.
            get { return Get4ByteField((int)eDrgsDemodOffset.StatusFlags); }
        }

        public int NumDcpDataBytes
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.NumDcpBytes); }
        }
        public int Num1_0Bits
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.Num1_0Bits); }
        }
        public long MlsField
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.MlsField); }
        }
        public long BchField
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.BchField); }
        }
        public long EotField
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.EotField); }
        }
        public long UcBchField
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.UcBchField); }
        }
        public int AgcRssi
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.AgcRssi); }
        }
        public int PktSeqNum
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.PktSeqNum); }
        }

        public int CwStartTod
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.CwStartTod); }
        }
        public int CwStopTod
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.CwStopTod); }
        }
        public int Pilot1Freq
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.Pilot1Freq); }
        }
        public int Pilot2Freq
        {
            get { return Get4ByteField((int)eDrgsDemodOffset.Pilot2Freq); }
        }
        public double Pilot1Cno
        {
            get { int val = Get4ByteField((int)eDrgsDemodOffset.PilotCnoData) & 0xffff;  double retval = val;
            return retval / 10.0;
            }
        }
        public double Pilot2Cno
        {
            get { int val = (Get4ByteField((int)eDrgsDemodOffset.PilotCnoData) >> 16) & 0xffff;  double retval = val;
            return retval / 10.0;
            }
        }
        // Provide the Data Byte buffer aligned with 0 as the start of the buffer
        public byte[] DataBytes
        {
            get
            {
                // The count comes from the packet. It is clamped to 0 when negative, and to the
                // bytes actually present after DataByte0.
                int retval  = Get4ByteField((int)eDrgsDemodOffset.NumDcpBytes);
                int avail = buf.Length - (int)eDrgsDemodOffset.DataByte0;
                if (retval < 0 || avail < 0)
                {
                    retval = 0;
                }
                else if (retval > avail)
                {
                    retval = avail;
                }
                byte[] retData = new byte[retval];
                for (int i = 0; i < retval; i++)
                {
                    retData[i] = buf[(int)eDrgsDemodOffset.DataByte0 + i];
                }
                return retData;
            }
        }

        // Utility Functions

        // CW TOD is the number of ticks of 10ms each containing
        // this ranges from 0 - 360 K for 1 hr reset
        // or 0 to 8640 K for a 24-hr counter

        static public void CwTodToHrMinSecMs(int cwTod, out int cwHr, out int cwMin, out int cwSec, out int cwMsec)
        { // utility function
              int rem = cwTod;
              cwHr = rem / DspTodTicks1Hr;
              
              rem = rem - (cwHr * DspTodTicks1Hr);
              cwMin = rem/ DspTodTicks1Min;
              rem = rem - (cwMin * DspTodTicks1Min);
              cwSec = rem/ DspTodTicks1Sec;
              rem = rem - (cwSec * DspTodTicks1Sec);
              cwMsec = (rem*1000)/DspTodTicks1Sec;
        } // end of to hr min sec
        // end of decode of SSS TOD data
     } // End of DrgsDemodData
} // end of namespace
