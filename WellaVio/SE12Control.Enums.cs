/*
 * Nested enums and a status-record reader for SE12Control. StatusData decodes transmit fields and
 * five counters by indexing its raw record _sData at the eSDOffset positions, combining multi-byte
 * fields most significant byte first. The other enums hold command type codes, response status
 * codes, a copy of the SET GLOBAL PARAM layout, and GPS message class and id values. The rest are
 * manufacturing-data default tables of RF power setpoints and DAC start values, with separate OM3
 * variants.
 */
namespace WellaVio
{
    public partial class SE12Control
    {
        public enum eConfigDataRuntimeCodeSelect
        {
            RS232_CODE_IMAGE = 0,
            HSB_CODE_IMAGE = 1
        }

        /// <summary>
        /// Implicitly numbered 0, 1 and 2 in declaration order, so reordering members changes their
        /// values.
        /// </summary>
        public enum eConfigDataHwConfig
        {
            GOESV2,
            METEOSAT_SRDCP,
            METEOSAT_HRDCP
        }

        public enum eConfigDataGpsDisable
        {
            GPS_ENABLED = 0,
            GPS_DISABLED = 1
        }

        public enum eConfigDataMeteosatPwrSelect
        {
            METEOSAT_RFPWR_40dBm = 0,
            METEOSAT_RFPWR_41dBm,
            METEOSAT_RFPWR_42dBm
        }

        public partial class StatusData
        {
            /// <summary>
            /// Each accessor reads the raw status record _sData at a fixed eSDOffset. Every offset used
            /// must lie inside the record that was fetched.
            /// </summary>
            public int txFlags
            {
                get { return _sData[(int)eSDOffset.TxFlags]; }
            }
            /// <summary>
            /// Returns the raw TxTod6 byte at offset 79, while txActualYear adds 1992 to that same
            /// byte. No accessor here reads TxTod7 at 78 or TxTod0 at 85.
            /// </summary>
            public int txYear
            {
                get { return _sData[(int)eSDOffset.TxTod6]; }
            }
            public int txActualYear
            {
                get { return _sData[(int)eSDOffset.TxTod6] + 1992; }
            }
            public int txDay
            {
                // Builds a big-endian 16-bit value from TxTod5 (80) and TxTod4 (81); for example,
                // bytes 0x01 and 0x2C give 256 + 44 = 300.
                get
                {
                    int s = (int)_sData[(int)eSDOffset.TxTod5];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.TxTod4];
                    return s;
                }
            }
            public int txHour
            {
                // Hour, minute and second are single bytes at TxTod3, TxTod2 and TxTod1, offsets
                // 82, 83 and 84.
                get { return _sData[(int)eSDOffset.TxTod3]; }
            }
            public int txMinute
            {
                get { return _sData[(int)eSDOffset.TxTod2]; }
            }
            public int txSecond
            {
                get { return _sData[(int)eSDOffset.TxTod1]; }
            }
            public int txChannel
            {
                // Uses the same shift-and-add as txDay on offsets 86 and 87; for example, 0x00 and
                // 0xC3 give 195.
                get
                {
                    int s = (int)_sData[(int)eSDOffset.TxChanMsb];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.TxChanLsb];
                    return s;
                }
            }
            public int txType
            {
                get { return _sData[(int)eSDOffset.TxType]; }
            }
            public int txDataLength
            {
                // Combines offsets 89 and 90, MSB first; for example, 0x02 and 0x00 give 512.
                get
                {
                    int s = (int)_sData[(int)eSDOffset.TxDataLenMsb];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.TxDataLenLsb];
                    return s;
                }
            }
            public int txFlagword
            {
                // Flagword, status and state are single bytes at 91, 92 and 93.
                get { return _sData[(int)eSDOffset.TxFlagword]; }
            }
            public int txStatus
            {
                get { return _sData[(int)eSDOffset.TxStatus]; }
            }
            public int txState
            {
                get { return _sData[(int)eSDOffset.TxState]; }
            }
            public int dbCount1
            {
                // Shifts in four bytes from Res1 (94) to 97, 8 bits per step; for example, 0x00
                // 0x01 0x02 0x03 gives 66051. Because s is an int, a first byte of 0x80 or more
                // yields a negative count in the default unchecked context.
                get
                {
                    int s = (int)_sData[(int)eSDOffset.Res1];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 1];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 2];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 3];
                    return s;
                }
            }
            public int dbCount2
            {
                // Reads the next four bytes, 98 to 101; dbCount3 through dbCount5 continue in
                // steps of four.
                get
                {
                    int s = (int)_sData[(int)eSDOffset.Res1 + 4];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 5];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 6];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 7];
                    return s;
                }
            }
            public int dbCount3
            {
                get
                {
                    int s = (int)_sData[(int)eSDOffset.Res1 + 8];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 9];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 10];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 11];
                    return s;
                }
            }
            public int dbCount4
            {
                get
                {
                    int s = (int)_sData[(int)eSDOffset.Res1 + 12];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 13];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 14];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 15];
                    return s;
                }
            }
            public int dbCount5
            {
                // Reads offsets 110 to 113, the last of the 20 bytes before Res12 at 114, so
                // _sData must hold at least 114 entries for this accessor.
                get
                {
                    int s = (int)_sData[(int)eSDOffset.Res1 + 16];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 17];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 18];
                    s = (s << 8) + (int)_sData[(int)eSDOffset.Res1 + 19];
                    return s;
                }
            }


            /// <summary>
            /// Explicit values reserve runs after several members: 8 to 17 for GpsLatDegMin, 19 to
            /// 29 for GpsLonDegMin, 31 to 36 for GpsAltM, 50 and 51 for GpsHealth, 53 to 56 for
            /// TxDurationMsec, and 65 to 68 after Prev10MhzTemp. From ForwardRfPwr at 69 the values
            /// count on implicitly, which puts TxFlags at 77 and Res1 at 94. Inserting a member
            /// shifts every later offset and moves what each accessor above reads.
            /// </summary>
            public enum eSDOffset
            {
                CurBatVoltMsb = 0,
                CurBatVoltLsb,
                CurTempDegC,
                PreTxBatVoltMsb,
                PreTxBatVoltLsb,
                PreTxTempDegC,
                TxBatVoltMsb,
                TxBatVoltLsb,
                GpsLatDegMin,
                GpsLatNS = 18,
                GpsLonDegMin,
                GpsLonEW = GpsLonDegMin + 11,
                GpsAltM,
                LastGpsFixYear = 37,
                LastGpsFixDayMsb,
                LastGpsFixDayLsb,
                LastGpsFixHour,
                LastGpsFixMinute,
                LastGpsFixSecond,
                GpsNumMissedFixes,
                GpsMissedFixYear,
                GpsMissedFixDayMsb,
                GpsMissedFixDayLsb,
                GpsMissedFixHour,
                GpsMissedFixMinute,
                GpsMissedFixSecond,
                GpsHealth,
                Failsafed = GpsHealth + 2,
                TxDurationMsec,                 
                Cur10MhzValid = TxDurationMsec + 4,
                Cur10MhzErrorHzMsb,
                Cur10MhzErrorHzLsb,
                Cur10MhzTemp,
                Prev10MhzValid,
                Prev10MhzErrorHzMsb,
                Prev10MhzErrorHzLsb,
                Prev10MhzTemp,
                ForwardRfPwr = Prev10MhzTemp + 5,
                ReflectedRfPwr,
                VswrInt,
                VswrFract,
                DDSOffsetMsb,
                DDSOffsetB2,
                DDSOffsetB1,
                DDSOffsetLsb,
                TxFlags,
                TxTod7,
                TxTod6,
                TxTod5,
                TxTod4,
                TxTod3,
                TxTod2,
                TxTod1,
                TxTod0,
                TxChanMsb,
                TxChanLsb,
                TxType,
                TxDataLenMsb,
                TxDataLenLsb,
                TxFlagword,
                TxStatus,
                TxState,
                Res1,
                Res12 = Res1 + 20
            }


        }

        public enum eDevCtlOM3SoftwareImage
        {
            MAIN_SOFTWARE = 0,
            BOOTLOADER
        }

        /// <summary>
        /// Many members share a value (0, 0x80, 0x70, 0x8000), so converting a number back to this
        /// enum or printing it gives any one of the equal names.
        /// </summary>
        public enum eMfgdataMainDefault
        {
            TcxoDac = 0xa800,
            IDacOffset = 0,
            QDacOffset = 0,
            GpsInstalled = 0,
            Hdr1200BpsEnabled = 0,
            RfPwrSet100Hi = 0x80,
            RfPwrSet100Lo = 0x70,
            RfPwrSet300Hi = 0x80,
            RfPwrSet300Lo = 0x70,
            RfPwrSet1200Hi = 0x80,
            RfPwrSet1200Lo = 0x70,
            RfPwrDacInit100Hi = 0x8000,
            RfPwrDacInit100Lo = 0x8000,
            RfPwrDacInit300Hi = 0x8000,
            RfPwrDacInit300Lo = 0x8000,
            RfPwrDacInit1200Hi = 0x8000,
            RfPwrDacInit1200Lo = 0x8000,
            InsatTestmodeFailsafeEnable = 0,
            UnitConfigId = 0,
            ForwardRfPwrSlope = 0,
            ForwardRfPwrIncpt = 0,
            IntReflectRfPwrSlope = 0,
            IntReflectRfPwrIncpt = 0,
            ReflectRfPwrSlope = 0,
            ReflectRfPwrIncpt = 0,
            MfgDataProtectFlag = 0
        }

        /// <summary>
        /// Identical to eMfgdataMainDefault except for TcxoDac 0x99C0 instead of 0xa800 and
        /// UnitConfigId 1 instead of 0, plus two temperature-sensor fields that default to 0.
        /// </summary>
        public enum eMfgdataMainDefault_OM3
        {
            TcxoDac = 0x99C0,
            IDacOffset = 0,
            QDacOffset = 0,
            GpsInstalled = 0,
            Hdr1200BpsEnabled = 0,
            RfPwrSet100Hi = 0x80,
            RfPwrSet100Lo = 0x70,
            RfPwrSet300Hi = 0x80,
            RfPwrSet300Lo = 0x70,
            RfPwrSet1200Hi = 0x80,
            RfPwrSet1200Lo = 0x70,
            RfPwrDacInit100Hi = 0x8000,
            RfPwrDacInit100Lo = 0x8000,
            RfPwrDacInit300Hi = 0x8000,
            RfPwrDacInit300Lo = 0x8000,
            RfPwrDacInit1200Hi = 0x8000,
            RfPwrDacInit1200Lo = 0x8000,
            InsatTestmodeFailsafeEnable = 0,
            UnitConfigId = 1,
            ForwardRfPwrSlope = 0,
            ForwardRfPwrIncpt = 0,
            IntReflectRfPwrSlope = 0,
            IntReflectRfPwrIncpt = 0,
            ReflectRfPwrSlope = 0,
            ReflectRfPwrIncpt = 0,
            MfgDataProtectFlag = 0,

            //OM3-only data
            TempSensorOffsetDegC = 0,
            TempSensorOffsetSign = 0,
        }

        /// <summary>
        /// Keyed by output level from 40 down to 27 dBm; the Meteosat tables below reach 42 dBm.
        /// </summary>
        public enum eMfgDataGoesHdr2RfPwrSetpointDefault_OM3
        {
            Setpoint40dbm = 384,
            Setpoint39dbm = 306,
            Setpoint38dbm = 246,
            Setpoint37dbm = 199,
            Setpoint36dbm = 160,
            Setpoint35dbm = 128,
            Setpoint34dbm = 102,
            Setpoint33dbm = 81,
            Setpoint32dbm = 64,
            Setpoint31dbm = 51,
            Setpoint30dbm = 40,
            Setpoint29dbm = 32,
            Setpoint28dbm = 25,
            Setpoint27dbm = 20

        }
        public enum eMfgDataMeteosatRfPwrSetpointDefault_OM3
        {
            Setpoint42dbm = 584,
            Setpoint41dbm = 478,
            Setpoint40dbm = 394,
            Setpoint39dbm = 313,
            Setpoint38dbm = 251,
            Setpoint37dbm = 201,
            Setpoint36dbm = 161,
            Setpoint35dbm = 129,
            Setpoint34dbm = 104,
            Setpoint33dbm = 83,
            Setpoint32dbm = 65,
            Setpoint31dbm = 52,
            Setpoint30dbm = 41,
            Setpoint29dbm = 37,
            Setpoint28dbm = 30,
            Setpoint27dbm = 22
        }

        public enum eMfgDataMeteosatRfPwrDacInitDefault_OM3
        {
            DacInit42dbm = 39936,
            DacInit41dbm = 39680,
            DacInit40dbm = 42903,
            DacInit39dbm = 41913,
            DacInit38dbm = 41087,
            DacInit37dbm = 40117,
            DacInit36dbm = 39177,
            DacInit35dbm = 38244,
            DacInit34dbm = 37171,
            DacInit33dbm = 36013,
            DacInit32dbm = 34641,
            DacInit31dbm = 33233,
            DacInit30dbm = 31771,
            DacInit29dbm = 27904,
            DacInit28dbm = 27648,
            DacInit27dbm = 26624,
        }

        /// <summary>
        /// Covers the same 27 to 40 dBm members as eMfgDataGoesHdr2RfPwrDacInitDefault, so the
        /// setpoint and the DAC start value can be paired by level name.
        /// </summary>
        public enum eMfgDataGoesHdr2RfPwrSetpointDefault
        {
            Setpoint40dbm = 656,
            Setpoint39dbm = 583,
            Setpoint38dbm = 512,
            Setpoint37dbm = 456,
            Setpoint36dbm = 407,
            Setpoint35dbm = 360,
            Setpoint34dbm = 324,
            Setpoint33dbm = 293,
            Setpoint32dbm = 259,
            Setpoint31dbm = 232,
            Setpoint30dbm = 205,
            Setpoint29dbm = 184,
            Setpoint28dbm = 163,
            Setpoint27dbm = 143
        }

        public enum eMfgDataGoesHdr2RfPwrDacInitDefault
        {
            DacInit40dbm = 0x7500,
            DacInit39dbm = 0x6800,
            DacInit38dbm = 0x6000,
            DacInit37dbm = 0x5800,
            DacInit36dbm = 0x5000,
            DacInit35dbm = 0x4700,
            DacInit34dbm = 0x4400,
            DacInit33dbm = 0x4000,
            DacInit32dbm = 0x3e00,
            DacInit31dbm = 0x3900,
            DacInit30dbm = 0x3600,
            DacInit29dbm = 0x3500,
            DacInit28dbm = 0x3200,
            DacInit27dbm = 0x3100
        }

        public enum eMfgDataGoesHdr2RfPwrDacInitDefault_OM3
        {
            DacInit40dbm = 0xA7DA,
            DacInit39dbm = 0xA51B,
            DacInit38dbm = 0xA30A,
            DacInit37dbm = 0xA109,
            DacInit36dbm = 0x9EF2,
            DacInit35dbm = 0x9CC0,
            DacInit34dbm = 0x9A5D,
            DacInit33dbm = 0x97A1,
            DacInit32dbm = 0x94B9,
            DacInit31dbm = 0x9176,
            DacInit30dbm = 0x8DA1,
            DacInit29dbm = 0x8975,
            DacInit28dbm = 0x848B,
            DacInit27dbm = 0x812E
        }

        /// <summary>
        /// The Insat tables are keyed by watts, from 0.5 W to 10 W, rather than by dBm; setpoints
        /// rise with power from 153 to 635.
        /// </summary>
        public enum eMfgDataInsatRfPwrSetpointDefault
        {
            Setpoint0P5W = 153,
            Setpoint1W = 214,
            Setpoint2W = 292,
            Setpoint3W = 356,
            Setpoint4W = 408,
            Setpoint5W = 456,
            Setpoint6W = 500,
            Setpoint7W = 540,
            Setpoint8W = 576,
            Setpoint9W = 608,
            Setpoint10W = 635
        }

        /// <summary>
        /// DacInit0P5W and DacInit1W share 0x1200, so the numeric value alone cannot identify the
        /// level.
        /// </summary>
        public enum eMfgDataInsatRfPwrDacInitDefault
        {
            DacInit0P5W = 0x1200,
            DacInit1W = 0x1200,
            DacInit2W = 0x2700,
            DacInit3W = 0x2800,
            DacInit4W = 0x3200,
            DacInit5W = 0x3500,
            DacInit6W = 0x3a00,
            DacInit7W = 0x4500,
            DacInit8W = 0x4800,
            DacInit9W = 0x4900,
            DacInit10W = 0x5200
        }

        /// <summary>
        /// Implicitly 0 to 5; the UnitConfigId default in eMfgdataMainDefault is 0, the value of
        /// OLD, and the OM3 default 1 is the second member.
        /// </summary>
        public enum eMfgDataUnitConfigId
        {
            OLD = 0,
            Zalrovel,
            ValmeFen,
            BELRONOR,
            OMNISAT3,
            OMNISAT2_GOES2
        }

        public enum eUBXClass : int
        {
            ACK = 0x05,
            CFG = 0x06,
            NMEA = 0xf0,
            PNMEA = 0xf1
        }

        /// <summary>
        /// Ids repeat across classes: 0x01 is ACK_OK, CFG_MSG, NMEA_GLL and PNMEA_PUBX01. An id
        /// therefore only identifies a message together with its eUBXClass, and mapping 0x01 to a
        /// name is ambiguous.
        /// </summary>
        public enum eUBXId : int
        {
            ACK_OK = 0x01,

            CFG_MSG = 0x01,
            CFG_CFG = 0x09,

            NMEA_GGA = 0x00,
            NMEA_GLL = 0x01,

            NMEA_GSA = 0x02,
            NMEA_GSV = 0x03,

            NMEA_RMC = 0x04,
            NMEA_VTG = 0x05,

            //M7 only
            NMEA_GRS = 0x06,
            NMEA_GST = 0x07,
            NMEA_ZDA = 0x08,

            PNMEA_PUBX00 = 0x00,
            PNMEA_PUBX01 = 0x01,

            PNMEA_PUBX02 = 0x02,
            PNMEA_PUBX03 = 0x03,

            //M7 only
            PNMEA_PUBX04 = 0x04

        }

        public enum eUBXPktLen : int
        {
            CFG_NMEA = 10,
            CFG_CFG = 16

        }

        public enum eSE12CmdTypecode : int
        {
            /// <summary>
            /// GetBchId is written in decimal and equals 0x10, so the codes form two blocks, 0x10
            /// to 0x1f and 0x70 to 0x7e; 0x15 is not assigned.
            /// </summary>
            GetBchId = 16,
            SetBchId = 0x11,
            SetAntGain = 0x12,
            LoadTod = 0x13,
            GetTod = 0x14,
            GetAntGain = 0x1f,
            CancelTransmit = 0x16,
            DisplayTransmitQueue = 0x17,
            Query = 0x18,
            GetConfigData = 0x19,
            SetConfigData = 0x1a,
            SetGlobalParam = 0x1b,
            GetGlobalParam = 0x1c,
            GetVersionInfo = 0x1d,
            Transmit = 0x1e,
            FailSafe_OM3 = 0x79,
            Peek = 0x70,
            Poke = 0x71,
            GetMfgData = 0x72,
            SetMfgData = 0x73,
            GetStatus = 0x74,
            SendRandom = 0x75,
            Reset = 0x76,
            GetSelfTestResults = 0x77,
            SelfTest = 0x78,
            SendChannel = 0x7a,
            DeviceControl = 0x7b,
            SwLoad = 0x7c,
            ReadAdc = 0x7d,
            Gps = 0x7e

        }

        public enum eSE12RspStatusCode : int
        {
            /// <summary>
            /// Codes 2 and 12 are not assigned.
            /// </summary>
            CompletedOk = 0,
            IllegalReq = 1,
            NotFound = 3,
            BadTxStartTime = 4,
            TxTimeOverlap = 5,
            BadTxChan = 6,
            BadRandomTxInterval = 7,
            FlashWriteFailed = 8,
            BadRandomTxRepeatCount = 9,
            TodNotLoaded = 10,
            SwLoadCrcError = 11,
            Failsafed = 13
        }

        /// <summary>
        /// Shadows the namespace-level enum of the same name, so inside SE12Control the short name
        /// binds to this one. Its offsets match the outer enum, and RfPwrAdjust is a second name
        /// for offset 13, shared with RfPwrInsat.
        /// </summary>
        public enum eCmdOffsetSetGlobalParam : int
        {
            FreqOffMsb = 3,
            FreqOffLsb = 4,
            FreqOffSign = 5,
            Res0 = 6,
            Res5 = 11,
            RuntimeCodeSelect = 12,
            RfPwrInsat = 13,
            RfPwrAdjust = 13,
            Res8,
            Res28 = 34,
            Csum = 35,
            End = 36
        }
    }
}
