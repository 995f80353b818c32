using System;
using System.IO.Ports;
using System.Timers;
using System.Diagnostics;
using System.Text;

namespace WellaVio
{
    public partial class SE12Control
    {
        /// <summary>
        /// Size of the reusable outgoing command buffer. It bounds the length of every frame built
        /// in this class.
        /// </summary>
        private const int CMDBUF_SZ = 8191;
        private const int RSPBUF_SZ = 2048;

        //Defines for TX API
        public const int DevCtlNDataBytes = 8;
        public const int InsatNDataBytes = 25;

        //Address space of the firmware images in flash (4-byte addressable code memory)
        public const eAddrSpaceCode addrspcConfigFlash = eAddrSpaceCode.ASSC_IRAM;

        //Special Commands
        public const string OM3BootloaderEnableString = "BOOTLOAD";

        //Trimble Condor GPS module NMEA message Identifiers
        public const string TrimbleCondorNmeaHdrGetUtcCorrection = "PMTK457";  //Corresponds with NmeaMsgId.GetUtcCorrection
        public const string TrimbleCondorNmeaHdrUtcCorrection = "PMTK557"; //Corresponds with NmeaMsgId.UtcCorrection

        public const string TrimbleCondorNmeaHdrAntennaStatus = "PMTKANT";

        public const string TrimbleCondorNmeaHdrGetFirmwareVersion = "PMTK605";  //Corresponds with NmeaMsgId.GetFirmwareVersion
        public const string TrimbleCondorNmeaHdrFirmwareVersion = "PMTK705"; //Corresponds with NmeaMsgId.FirmwareVersion

        public const string TrimbleCondorNmeaHdrGetAlmanacStatus = "PMTK477";
        public const string TrimbleCondorNmeaHdrAlmanacStatus = "PMTK577";

        public const string TrimbleCondorNmeaHdrGetSBASEnable = "PMTK413";  //Corresponds with NmeaMsgId.GetSBASEnable
        public const string TrimbleCondorNmeaHdrSBASEnable = "PMTK513"; //Corresponds with NmeaMsgId.SBASEnable

        public const string TrimbleCondorNmeaHdrGetNMEAOutput = "PMTK414";  //Corresponds with NmeaMsgId.GetNMEAOutput
        public const string TrimbleCondorNmeaHdrNMEAOutput = "PMTK514"; //Corresponds with NmeaMsgId.NMEAOutput

        public const string TrimbleCondorNmeaHdrUtcTime = "GPZDA";  //Corresponds with NmeaMsgId.UtcTime

        /// <summary>
        /// Wait this long after powering the Condor GPS module before sending it commands.
        /// </summary>
        public const int TrimbleCondorPowerOnDelayMsec = 2000;   // msec delay required after turning on power supply for Condor GPS module

        //Configuration DataStructure Defines
        //Common block encode
        private const string CCAInfoDefault = ",,,,";
        private const string UnitInfoDefault = ",";
        private const string TcxoInfoDefault = ",";
        private const string TcxoFreqOffsetDefault = "+0.00";
        private const string PAInfoDefault = ",,";
        private const string GpsInfoDefault = ",,,";

        //Channel encode
        private const double InsatChan1FreqMHz = 402.65;
        private const double InsatChan22FreqMHz = 402.10;
        private const double InsatChanBwKHz = 10.0;
        private const double GOESHDR2Chan1FreqMHz = 401.701;
        private const double GOESHDR2Chan301FreqMHz = 401.70175;
        private const double GOESHDR2ConsecutiveChanNumSeparationKHz = 1.5;
        private const double GOESHDR300FreqMHz = 401.701;
        private const double GOESHDR1200FreqMHz = 401.70175;
        private const double GOESHDR300ConsecutiveChanNumSeparationKHz = 1.5;
        private const double GOESHDR1200ConsecutiveChanNumSeparationKHz = 3.0;
        private const double METEOSATChan1FreqMHz = 402.0355;
        private const double METEOSATConsecutiveChanNumSeparationKHz = 1.5;

        //SE12 serial communications port
        public SE12SerialBase scom;

        private bool _isLastCmdRspGood = false;
        public byte[] LastCommand = new byte[CMDBUF_SZ];
        public int LastCommandLength = 0;
        public byte[] LastResponse = new byte[RSPBUF_SZ];
        public int LastResponseLength = 0;
        public SE12SerialBase.ePktIOStatus LastPktIOStatus = SE12SerialBase.ePktIOStatus.OK;
        private string ComPortName = "COM1";
        private int ResponseTimeoutMillisec = 2000;

        /// <summary>
        /// With no arguments, the controller uses an RS-232 link on COM1.
        /// </summary>
        public SE12Control()
        {
            scom = new SE12SerialBase(eCommType.Rs232Comm, ComPortName);
        }

        public SE12Control(eCommType ct, string s)
        {
            // The port name is stored here as well as in the transport, so the comPortName getter
            // reports it.
            ComPortName = s;
            scom = new SE12SerialBase(ct, s);
        }

        /************************************************************************
         * 
         *    UBX command buffer and parameters
         * 
         ***********************************************************************/
        // CFG_MSG - Set Message Rate command
        public byte[] ubxCmdCfgGGA = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GGA, 0, 1, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgGLL = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GLL, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };
        public byte[] ubxCmdCfgGSA = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GSA, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgGSV = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GSV, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgRMC = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_RMC, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgVTG = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_VTG, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgGRS = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GRS, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgGST = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GST, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgZDA = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_ZDA, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgPUBX00 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX00, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgPUBX01 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX01, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgPUBX02 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX02, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgPUBX03 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX03, 0, 0, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };

        public byte[] ubxCmdCfgPUBX04= {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 6, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (6 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX04, 0, 1, 0, 0  //NMEA class, GPGGA ID, Message Tx Rate (set 1 message skip), XXX, XXX, XXX
                };
        //--------------------------

        // CFG_CFG - Save Configuration command
        public byte[] ubxCmdSaveCfg = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_CFG, 12, 0x00,  //CFG_CFG class, CFG_CFG ID, Payload length lsb, Payload length msb (12 bytes)
                0x00, 0x00, 0x00, 0x00, 10, 0x00, 0x00, 0x00, 0x00, 0x00,  //Wildcard msg settings ID masks (save certain settings - whole cfg if all zeroes), and 4 bytes which will signify the save location to NVM/FLASH
                0x00, 0x00  //Wildcard space for ChecksumLSB and ChecksumMSB
                };

        //--------------------------
        // Polls - For these commands append, before transmitting, the bytes from command above for the particular message,
        // with the message rate byte(s) zeroed-out appropriately for the set command. (The rate byte(s) will not be used by the UBX protocol for 
        // poll commands)

        public byte[] ubxCmdPollCfgGGA = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GGA  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgGLL = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GLL  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };
        public byte[] ubxCmdPollCfgGSA = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GSA  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgGSV = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GSV  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgRMC = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_RMC  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgVTG = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_VTG  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgGRS = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GRS  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgGST = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_GST  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgZDA = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.NMEA, (byte)eUBXId.NMEA_ZDA  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgPUBX00 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX00  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgPUBX01 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX01  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgPUBX02 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX02  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgPUBX03 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX03  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };

        public byte[] ubxCmdPollCfgPUBX04 = {
                (byte)eUBXClass.CFG, (byte)eUBXId.CFG_MSG, 2, 0x00,  //CFG_MSG class, CFG_MSG ID, Payload length lsb, Payload length msb (2 bytes)
                (byte)eUBXClass.PNMEA, (byte)eUBXId.PNMEA_PUBX04  //NMEA class, GPGGA ID, Payload length lsb, Payload length msb (2 bytes)
                };
        //------------------------

        // SE1200 uncorrected symbol data pattern
        private byte[] SE1200_UncorrectedSymbolData = {127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126, 0, 0, 90, 130, 0, 0, 90, 130, 127, 255, 90, 130, 0, 0, 165, 126, 128, 1, 165, 126};

        /************************************************************************
         *    Public Methods
         ***********************************************************************/
        public string comPortName
        {
            set
            {
                ComPortName = value;
                // The new name is forwarded to the transport so that the controller and the
                // transport keep the same port name.
                scom.comPortName = ComPortName;
            }
            get
            {
                return ComPortName;
            }
        }

        public int responseTimeoutMilliSec
        {
            set
            {
                ResponseTimeoutMillisec = value;
                // The timeout is forwarded to the transport, which applies it when waiting for a
                // response.
                scom.responseTimeoutMilliSec = ResponseTimeoutMillisec;
            }
            get
            {
                return ResponseTimeoutMillisec;
            }
        }

        public bool isLastCmdRspGood
        {
            get { return _isLastCmdRspGood; }
        }

        // IsLeapYear
        public static bool IsLeapYear(int year)
        {
            bool fRv = false;

            // Gregorian rule: a year divisible by 4 is a leap year unless it is divisible by 100
            // and not by 400. So 1900 is not a leap year and 2000 is.
            if (((year % 4) == 0) && ((year % 100) != 0 || (year % 400) == 0)) fRv = true;
            return fRv;
        }

        // GetJulianDay
        public static int GetJulianDay(int year, int month, int day)
        {
            int[] daysPerMonth = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            int   jDay = 0;

            // Adds the whole months before the given month and adds one extra day for February in
            // a leap year. For year 2024, month 3, day 1 this gives 31 + 29 + 1 = 61.
            for (int i = 0; i < (month - 1); i++)
            {         
               jDay += daysPerMonth[i];
               if (IsLeapYear(year) && i == 1)
               {
                  jDay++;  // Add leap year day to February
               }   
            }

            jDay += day;
            return jDay;
        }
        
        // JulianDayToMonthDay
        public static void JulianDayToMonthDay(int year, int julianDay, out int month, out int day)
        {
            int[] daysPerMonth = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            // month is used as a zero-based index while looping and is converted to one-based
            // after the loop.
            month = 0;
            int daysInMonth = daysPerMonth[month];
            
            // Subtracts whole months while the remaining day is past the end of the current month.
            // For 2024 and day 61: 61 - 31 = 30, which is not more than 29 for February, so 30 -
            // 29 = 1, giving month 3, day 1.
            while (julianDay > daysInMonth)
            {
               julianDay -= daysInMonth;
               month++;
               daysInMonth = daysPerMonth[month];
               if (IsLeapYear(year) && month == 1)
               {
                  daysInMonth += 1;  // Add leap year day to February
               }   
            }
            // Converts the zero-based index to the one-based month number that GetJulianDay
            // expects.
            month++;
            day = julianDay;
        }

        // Deterimine if last command/response pair was successful
        public bool isLastCmdRspOk()
        {
            bool fRetVal = false;

            if (LastPktIOStatus == SE12SerialBase.ePktIOStatus.OK)
            {
                try
                {
                    // A command or response pair counts as good only when the transport reported
                    // OK and byte 3 of the response, the status byte, is zero. A short or missing
                    // response throws here and is treated as a failure.
                    fRetVal = (LastResponse[3] == 0);
                }
                catch
                {
                    fRetVal = false;
                    string cmd = "";
                    string rsp = "";
                    for (int i = 0; i < 16; i++)
                    {
                        cmd += LastCommand[i].ToString("X2");
                        if (LastResponse != null && i < LastResponse.Length) rsp += LastResponse[i].ToString("X2");
                    }
                    Trace.WriteLine(String.Format("Error - Bad Cmd or Response! CMD: " + cmd + " RSP: " + rsp));
                }
            }

            // The outcome is cached so that isLastCmdRspGood can report it without re-examining
            // the response.
            _isLastCmdRspGood = fRetVal;
            return (fRetVal);
        }

        public byte LastResponseStatus()
        {
            // Call this only after a response has been received. It reads byte 3 without checking
            // the length.
            return (LastResponse[3]);
         }

        // Get BCH Identifier
        public bool CmdGetBchId(eGetSetBchCtl BchIdSelect, out int BchId)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.GetBchId;
            // A nonzero byte 3 selects the identifier stored in flash. Any other selection sends
            // 0.
            if (BchIdSelect == eGetSetBchCtl.FlashBchId) LastCommand[3] = 1; else LastCommand[3] = 0;
            LastCommand[4] = 0;                            // Spare
            LastCommand[5] = 4;                            // EOM
            LastCommandLength = 6;

            // TxCmdRxRsp hands back a new response array through the out parameter, so
            // LastResponse refers to whatever the transport returned rather than the buffer
            // allocated at construction.
            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            BchId = 0;
            if (isLastCmdRspOk())
            {
                try
                {
                    // The four identifier bytes arrive most significant first. Bytes 0x00, 0x01,
                    // 0x02, 0x03 give 0x00010203.
                    BchId =  LastResponse[4];
                    BchId = (BchId<<8) + LastResponse[5];
                    BchId = (BchId<<8) + LastResponse[6];
                    BchId = (BchId<<8) + LastResponse[7];
                }
                catch
                {
                }
            }
            // isLastCmdRspOk runs again here on the same response, so it returns the same result
            // and sets the same flag as the check above.
            return (isLastCmdRspOk());
        }

        // Set BCH Identifier
        public bool CmdSetBchId(int BchIdSelect, int BchId)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.SetBchId;
            LastCommand[3] = (byte)BchIdSelect;
            // The identifier is sent as four bytes, most significant byte first, the same order
            // CmdGetBchId reads it back.
            LastCommand[4] = (byte)((BchId>>24)&0xFF);
            LastCommand[5] = (byte)((BchId>>16)&0xFF);
            LastCommand[6] = (byte)((BchId>> 8)&0xFF);
            LastCommand[7] = (byte)((BchId>> 0)&0xFF);
            LastCommand[8] = 0;                            // Spare
            LastCommand[9] = 4;                            // EOM
            LastCommandLength = 10;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return(isLastCmdRspOk());
        }

        // Load Time of Day 
        public bool CmdLoadTod(int xmtrTodyear, int julianDay, int hour, int minute, int second, int sec10th)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.LoadTod;
            LastCommand[3] = 0;                            // Spare
            LastCommand[4] = (byte)xmtrTodyear;
            // The day of year is split into two bytes, high byte first. Day 300 (0x012C) is sent
            // as 0x01 then 0x2C.
            LastCommand[5] = (byte)(julianDay>>8);
            LastCommand[6] = (byte)(julianDay&0xFF);
            LastCommand[7] = (byte)hour;
            LastCommand[8] = (byte)minute;
            LastCommand[9] = (byte)second;
            LastCommand[10] = (byte)sec10th;
            LastCommand[11] = 0;                            // Spare
            LastCommand[12] = 4;                            // EOM
            LastCommandLength = 13;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return(isLastCmdRspOk());
        }

        // Load Time Of Day
        public bool CmdLoadTodFields(int actualYear, int month, int day, int hour, int minute, int second, int sec10th)
        {
            // Day numbering starts at 1 on January 1st, so March 1st, 2024 becomes 31 + 29 + 1 =
            // 61.
            int JulianDay = GetJulianDay(actualYear, month, day);

            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.LoadTod;
            LastCommand[3] = 0;                            // Spare
            // The clock format counts years from 1992 in one byte, so 2024 is sent as 32 and only
            // years 1992 to 2247 fit.
            LastCommand[4] = (byte)(actualYear - 1992);
            LastCommand[5] = (byte)(JulianDay>>8);
            LastCommand[6] = (byte)(JulianDay&0xFF);
            LastCommand[7] = (byte)hour;
            LastCommand[8] = (byte)minute;
            LastCommand[9] = (byte)second;
            LastCommand[10] = (byte)sec10th;
            LastCommand[11] = 0;                            // Spare
            LastCommand[12] = 4;                            // EOM
            LastCommandLength = 13;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return(isLastCmdRspOk());
        }

        // Read Time of Day
        public bool CmdGetTod()
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.GetTod;
            LastCommand[3] = 0;                            // Spare
            LastCommand[4] = 4;                            // EOM
            LastCommandLength = 5;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            
            if (isLastCmdRspOk())
            {

            }
            return (isLastCmdRspOk());
        }

        // Read Time Of Day - parse and return ToD fields
        public bool CmdGetTodFields(out int year, out int month, out int day, out int hour, out int minute, out int second, out int sec10th)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.GetTod;
            LastCommand[3] = 0;                            // Spare
            LastCommand[4] = 4;                            // EOM
            LastCommandLength = 5;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            if (isLastCmdRspOk())
            {
                try
                {
                    // The response carries the clock one byte later than the load command does:
                    // year offset at byte 5, day of year at bytes 6 and 7, high byte first.
                    year = LastResponse[5]+1992;
                    int JulianDay = (LastResponse[6]<<8) + LastResponse[7];
                    JulianDayToMonthDay(year, JulianDay, out month, out day);
                    hour   = LastResponse[8];
                    minute = LastResponse[9];
                    second = LastResponse[10];
                    sec10th = LastResponse[11];
                }
                catch
                {
                    // If parsing fails, month and day fall back to 1 so that callers still get a
                    // valid calendar date.
                    year = 0;
                    month = 1;
                    day = 1;
                    hour = 0;
                    minute = 0;
                    second = 0;
                    sec10th = 0;
                }
            }
            else
            {
                // When the command fails, the out fields get the same fallback values as when
                // parsing fails.
                year = 0;
                month = 1;
                day = 1;
                hour = 0;
                minute = 0;
                second = 0;
                sec10th = 0;
            }

            return (isLastCmdRspOk());
        }

        // Cancel Transmission
        public bool CmdCancelTransmit(int year, int month, int day, int hour, int minute, int second, int sec10th)
        {
            // Converts the calendar date to a day of year, then packs the fields in the same
            // layout as the load time command, with opcode 22.
            int JulianDay = GetJulianDay(year, month, day);
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.CancelTransmit;
            LastCommand[3] = 0;                            // Spare             
            LastCommand[4] = (byte)(year - 1992);
            LastCommand[5] = (byte)(JulianDay>>8);
            LastCommand[6] = (byte)(JulianDay&0xFF);
            LastCommand[7] = (byte)hour;
            LastCommand[8] = (byte)minute;
            LastCommand[9] = (byte)second;
            LastCommand[10] = (byte)sec10th;
            LastCommand[11] = 0;                            // Spare
            LastCommand[12] = 4;                            // EOM
            LastCommandLength = 13;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }


        // Cancel Transmission
        public bool CmdCancelTransmit(int year, int julianDay, int hour, int minute, int second, int sec10th)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.CancelTransmit;
            LastCommand[3] = 0;                            // Spare             
            // Here the caller supplies the day of year directly, and the year is still sent as an
            // offset from 1992.
            LastCommand[4] = (byte)(year - 1992);
            LastCommand[5] = (byte)(julianDay>>8);
            LastCommand[6] = (byte)(julianDay&0xFF);
            LastCommand[7] = (byte)hour;
            LastCommand[8] = (byte)minute;
            LastCommand[9] = (byte)second;
            LastCommand[10] = (byte)sec10th;
            LastCommand[11] = 0;                            // Spare
            LastCommand[12] = 4;                            // EOM
            LastCommandLength = 13;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Display Transmit Queue
        public bool CmdDisplayTransmitQueue(int QueueEntry, int QEPage)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.DisplayTransmitQueue;
            LastCommand[3] = (byte)QueueEntry;
            LastCommand[4] = (byte)QEPage;
            LastCommand[5] = 0;                            // Spare
            LastCommand[6] = 4;                            // EOM
            LastCommandLength = 7;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Query
        public bool CmdQuery()
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.Query;
            LastCommand[3] = 0;                            // Spare             
            LastCommand[4] = 4;                            // EOM
            LastCommandLength = 5;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Get Configuration or Unit Data
        public bool CmdGetConfigData(int offset, int numBytes)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.GetConfigData;
            LastCommand[3] = 0;					           // Spare
            LastCommand[4] = 0;				               // Spare
            // The offset is sent as two bytes, high byte first, so offsets up to 65535 can be
            // given.
            LastCommand[5] = (byte)(offset>>8);	           // Offset MSB
            LastCommand[6] = (byte)(offset&0xFF);	       // Offset LSB
            LastCommand[7] = (byte)numBytes;	           // Number of data bytes
            LastCommand[8] = 0;					           // Spare
            LastCommand[9] = 4;				               // Command Terminator
            LastCommandLength = 10;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Set Configuration or Unit Data
        public bool CmdSetConfigData(int offset, int numBytes, byte[] dataBytes)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.SetConfigData;
            LastCommand[3] = 0;					           // Spare
            LastCommand[4] = 0;				               // Spare
            LastCommand[5] = (byte)(offset>>8);	           // Offset MSB
            LastCommand[6] = (byte)(offset&0xFF);          // Offset LSB
            // The byte count goes in a single byte, so numBytes must be 255 or less. dataBytes
            // must hold at least numBytes entries.
            LastCommand[7] = (byte)numBytes;               // Number of data bytes
            // Data bytes start at offset 8, directly after the byte count.
            for (int i=0; i<numBytes; i++) LastCommand[8+i] = dataBytes[i]; 
            LastCommand[8+numBytes] = 0;		           // Spare
            LastCommand[8+numBytes+1] = 4;			       // Command Terminator
            // The frame is 8 header bytes, then the data, then a spare byte and the terminator.
            // With 4 data bytes the frame is 8 + 4 + 2 = 14 bytes.
            LastCommandLength = 8 + numBytes + 2;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Get Global Parameters
        public bool CmdGetGlobalParam()
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.GetGlobalParam;
            LastCommand[3] = 0;					           // Spare
            LastCommand[4] = 4;			                   // Command Terminator
            LastCommandLength = 5;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Set Global Parameters
        public bool CmdSetGlobalParam(byte[] gpData)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.SetGlobalParam;
			// gpData must hold at least 32 bytes. Exactly 32 are copied into bytes 3 to 34.
			Array.Copy(gpData, 0, LastCommand, 3, 32);     // Load 32 global parameter data bytes
			LastCommand[35] = 0;						   // Spare
            LastCommand[36] = 4;			               // Command Terminator
            LastCommandLength = 37;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Get Version Info
        public bool CmdGetVersionInfo(out string swVersion, out string swBuildDate, out string swBuildTime)
        {
            // Load Command Buffer
            LastCommand[0] = 1;                            // EMC
            LastCommand[1] = 0;                            // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.GetVersionInfo;
            LastCommand[3] = 0;					           // Spare
            LastCommand[4] = 4;			                   // Command Terminator
            LastCommandLength = 5;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            // The strings start empty, so a failed command or a response that is too short leaves
            // "" rather than null.
            swVersion = "";
            swBuildDate = "";
            swBuildTime = "";
            if (isLastCmdRspOk())
            {
                byte[] dateBuf = new byte[10];
                byte[] timeBuf = new byte[8];
                byte[] versBuf = new byte[4];
                try
                {
                    // The version string is 4 ASCII bytes at offset 11, the build time is 8 ASCII
                    // bytes at offset 20, and the build date is 10 ASCII bytes at offset 36 of the
                    // response.
                    for (int i = 0; i < 4; i++) { versBuf[i] = LastResponse[11 + i]; }
                    Encoding asciiEncoding = Encoding.ASCII;
                    char[] versChars = new char[asciiEncoding.GetCharCount(versBuf, 0, versBuf.Length)];
                    asciiEncoding.GetChars(versBuf, 0, versBuf.Length, versChars, 0);
                    swVersion = new string(versChars);
                    for (int i = 0; i < 8; i++) { timeBuf[i] = LastResponse[20 + i]; }
                    char[] timeChars = new char[asciiEncoding.GetCharCount(timeBuf, 0, timeBuf.Length)];
                    asciiEncoding.GetChars(timeBuf, 0, timeBuf.Length, timeChars, 0);
                    swBuildTime = new string(timeChars);
                    for (int i = 0; i < 10; i++) { dateBuf[i] = LastResponse[36 + i]; }
                    char[] dateChars = new char[asciiEncoding.GetCharCount(dateBuf, 0, dateBuf.Length)];
                    asciiEncoding.GetChars(dateBuf, 0, dateBuf.Length, dateChars, 0);
                    swBuildDate = new string(dateChars);
                }
                catch 
                {
                }
            }
            return (isLastCmdRspOk());
        }

        // Transmit NEW for SE-12 RM and later
        public bool CmdTransmit(
                                  bool sendImmediately, int flags, 
                                  int year,
                                  int julianDay,
                                  int hour,
                                  int minute,
                                  int second,
                                  int sec10th,
                                  ePreambleCode preambleCode, 
                                  int channel, int dataLength, 
                                  eTransmitType transmitType, 
                                  eInterleaver interleavingControl, 
                                  eDataType dataType, 
                                  bool UseAltBchId,
                                  long AltBchId,
                                  int MeteoHRCtl,
                                  byte[] dataBytes
                                  )
        {
            // For an immediate transmission, every time field is sent as zero regardless of what
            // the caller passed in.
            if (sendImmediately)
            {   
                year = 0;
                julianDay = 0;
                hour = 0;
                minute = 0;
                second = 0;
                sec10th = 0;
            }
            else
            {
                // A scheduled year is converted to the 1992-based offset here, so callers pass the
                // full year.
                year -= 1992;
            }

            // Load Command Buffer
            LastCommand[0] = 1;                               // EMC
            LastCommand[1] = 0;                               // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.Transmit;
            LastCommand[3] = (byte)(flags&0xFF);              // Flags
            LastCommand[4] = 0;					              // Spare
            LastCommand[5] = (byte)year;
            LastCommand[6] = (byte)(julianDay>>8);
            LastCommand[7] = (byte)(julianDay&0xFF);
            LastCommand[8] = (byte)hour;
            LastCommand[9] = (byte)minute;
            LastCommand[10] = (byte)second;
            LastCommand[11] = (byte)sec10th;
            int m = 16; 
            // The command buffer is reused between calls, so the spare bytes are zeroed on every
            // call to avoid sending bytes left over from an earlier command.
            for (int k=0; k<m; k++) LastCommand[12+k] = 0; // Spare Data Bytes
            LastCommand[28] = (byte)preambleCode;
            // The channel number and the data length are each sent as 16 bits, high byte first.
            LastCommand[29] = (byte)((channel>>8)&0xFF);
            LastCommand[30] = (byte)(channel&0xFF);
            LastCommand[31] = (byte)((dataLength>>8)&0xFF);
            LastCommand[32] = (byte)(dataLength&0xFF);
            LastCommand[33] = (byte)transmitType;
            LastCommand[34] = (byte)interleavingControl;
            LastCommand[35] = 0; //Reserved
            LastCommand[36] = (byte)dataType;
            LastCommand[37] = 0;	// Signature Sequence configured
            LastCommand[38] = 0;	// Signature Sequence configured
            LastCommand[39] = 0;	// Alt BCH Id configured
            LastCommand[40] = 0;	// Alt BCH Id configured
            LastCommand[41] = 0;	// Alt BCH Id configured
            LastCommand[42] = 0;	// Alt BCH Id configured
            if (UseAltBchId)
            {
                // The marker bytes 0xA5 then 0x55 flag that an alternate identifier follows.
                // Without the marker, bytes 37 to 42 stay zero. Only the low 32 bits of AltBchId
                // are sent.
                LastCommand[37] = 0xA5;
                LastCommand[38] = 0x55;
                LastCommand[39] = (byte)((AltBchId>>24)&0xFF);
                LastCommand[40] = (byte)((AltBchId>>16)&0xFF);
                LastCommand[41] = (byte)((AltBchId>>8)&0xFF);
                LastCommand[42] = (byte)((AltBchId>>0)&0xFF);
            }
            LastCommand[43] = (byte)MeteoHRCtl;
            m = 20;
            for (int k=0; k<m; k++) LastCommand[44+k] = 0; // Spare Data Bytes
            // dataBytes must hold at least dataLength entries.
            for (int i=0; i<dataLength; i++) LastCommand[64+i] = dataBytes[i];
            LastCommand[64+dataLength] = 0;		             // Spare
            LastCommand[64+dataLength+1] = 4;			     // Command Terminator
            // The frame is a 64-byte header, then the data, then a spare byte and the terminator.
            // With 20 data bytes it is 86 bytes. The buffer limits dataLength to CMDBUF_SZ - 66 =
            // 8125.
            LastCommandLength = 64 + dataLength + 2;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Transmit - new SE12/TortadorComRepeater self-timed 
        public bool TransmitSelfTimed(
                                  bool sendImmediately, int flags, 
                                  System.DateTime startTime,
                                  ePreambleCode preambleCode, 
                                  int channel, int dataLength, 
                                  eTransmitType transmitType, 
                                  eInterleaver interleavingControl, 
                                  eDataType dataType, 
                                  bool UseAltBchId,
                                  long AltBchId,
                                  int MeteoHRCtl,
                                  byte[] dataBytes
                                  )
        {
            CmdTransmit(
                                  sendImmediately, flags, 
                                  startTime.Year,
                                  startTime.DayOfYear,
                                  startTime.Hour,
                                  startTime.Minute,
                                  startTime.Second,
                                  startTime.Millisecond/100,
                                  preambleCode, 
                                  channel, dataLength, 
                                  transmitType, 
                                  interleavingControl, 
                                  dataType, 
                                  UseAltBchId,
                                  AltBchId,
                                  MeteoHRCtl,
                                  dataBytes
                                  );
            // Returns the status of the transmit command just sent. The return value of
            // CmdTransmit is not used directly.
            return (isLastCmdRspOk());
        }

        // Transmit NEW for SE-12 RM and later
        public bool CmdTransmitRandom(
                                  int flags,
                                  int randWinSzHr,
                                  int randWinSzMin,
                                  int RandWinSzSec,
                                  int randWinStartHr,
                                  int randWinStartMin,
                                  int randWinStartSec,
                                  ePreambleCode preambleCode, 
                                  int channel, int dataLength, 
                                  eTransmitType transmitType, 
                                  eInterleaver interleavingControl, 
                                  eDataType dataType, 
                                  bool UseAltBchId,
                                  long AltBchId,
                                  byte[] dataBytes
                                  )
        {
            // Load Command Buffer
            LastCommand[0] = 1;                               // EMC
            LastCommand[1] = 0;                               // Spare
            LastCommand[2] = (byte)eSE12CmdTypecode.Transmit;
            LastCommand[3] = (byte)(flags&0xFF);              // Flags
            // This uses the same opcode as CmdTransmit, but bytes 4 to 11 carry the random window
            // size and window start instead of an absolute start time.
            LastCommand[4] = (byte)randWinSzHr;
            LastCommand[5] = (byte)randWinSzMin;
            LastCommand[6] = (byte)RandWinSzSec;
            LastCommand[7] = 0;					              // Actual Random Delay, read only. Not used here
            LastCommand[8] = (byte)randWinStartHr;
            LastCommand[9] = (byte)randWinStartMin;
            LastCommand[10] = (byte)randWinStartSec;
            LastCommand[11] = 0;                              // 'Hundreds' of milliseconds value, read only
            int m = 16; 
            for (int k=0; k<m; k++) LastCommand[12+k] = 0;   // Spare Data Bytes
            LastCommand[28] = (byte)preambleCode;
            LastCommand[29] = (byte)((channel>>8)&0xFF);
            LastCommand[30] = (byte)(channel&0xFF);
            LastCommand[31] = (byte)((dataLength>>8)&0xFF);
            LastCommand[32] = (byte)(dataLength&0xFF);
            LastCommand[33] = (byte)transmitType;
            LastCommand[34] = (byte)interleavingControl;
            LastCommand[35] = 0; //Reserved
            LastCommand[36] = (byte)dataType;
            LastCommand[37] = 0;	// Signature Sequence configured
            LastCommand[38] = 0;	// Signature Sequence configured
            LastCommand[39] = 0;	// Alt BCH Id configured
            LastCommand[40] = 0;	// Alt BCH Id configured
            LastCommand[41] = 0;	// Alt BCH Id configured
            LastCommand[42] = 0;	// Alt BCH Id configured
            if (UseAltBchId)
            {
                LastCommand[37] = 0xA5;
                LastCommand[38] = 0x55;
                LastCommand[39] = (byte)((AltBchId>>24)&0xFF);
                LastCommand[40] = (byte)((AltBchId>>16)&0xFF);
                LastCommand[41] = (byte)((AltBchId>>8)&0xFF);
                LastCommand[42] = (byte)((AltBchId>>0)&0xFF);
            }
            LastCommand[43] = 0;                              // MeteoHRCtl: plain transmit
            m = 20;
            for (int k=0; k<m; k++) LastCommand[44+k] = 0; // Spare Data Bytes
            for (int i=0; i<dataLength; i++) LastCommand[64+i] = dataBytes[i];
            LastCommand[64+dataLength] = 0;		             // Spare
            LastCommand[64+dataLength+1] = 4;			     // Command Terminator
            LastCommandLength = 64 + dataLength + 2;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        // Transmit - new SE12/TortadorComRepeater random self-timed 
        public bool TransmitRandom(
                                  int txRepeatCount,
                                  int randWinSzHr,
                                  int randWinSzMin,
                                  int RandWinSzSec,
                                  int randWinStartHr,
                                  int randWinStartMin,
                                  int randWinStartSec,
                                  ePreambleCode preambleCode, 
                                  int channel, int dataLength, 
                                  eTransmitType transmitType, 
                                  eInterleaver interleavingControl, 
                                  eDataType dataType, 
                                  bool UseAltBchId,
                                  long AltBchId,
                                  byte[] dataBytes
                                  )
        {
            CmdTransmitRandom(
                                  (0x80 | txRepeatCount), // set sendImmediately = 1
                                  randWinSzHr,
                                  randWinSzMin,
                                  RandWinSzSec,
                                  randWinStartHr,
                                  randWinStartMin,
                                  randWinStartSec,
                                  preambleCode, 
                                  channel, dataLength, 
                                  transmitType, 
                                  interleavingControl, 
                                  dataType, 
                                  UseAltBchId,
                                  AltBchId,
                                  dataBytes
                                  );
            // Returns the status of the random transmit command just sent.
            return (isLastCmdRspOk());
        }

    } // end class SE12Control

 } // end namespace WellaVio
