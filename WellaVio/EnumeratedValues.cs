//-----------------------------------------------------------------------------
/// <summary>
/// Defines enumerated Transmitter Type
/// </summary>
using System;


namespace WellaVio
{
	#region Transmitter Types
	/// <summary>
    /// Enumerated Transmitter type
    /// </summary>
	public enum eTransmitterType
	{
        /// <summary>
        /// data collection platform type 1
        /// </summary>
		SE300_SE1200 = 1,
        /// <summary>
        /// data collection platform type 2
        /// </summary>
		OM1_OM2 = 2,
        /// <summary>
        /// data collection platform type 3
        /// </summary>
		OM3 = 3
	}
	#endregion



	#region TxType

    /// <summary>
    /// Enumerated TxType Mask
    /// </summary>
    public enum eTxTypeMask
	{
        /// <summary>
        /// TxType Normal
        /// </summary>
		SRANDCH_TXTYPE_NORMAL = 0x00,
        /// <summary>
        /// // TxType for Failsafe mask
        /// </summary>
        SRANDCH_TXTYPE_TESTMODE_FAILSAFE_MASK = 0x80
	};

    #endregion

	#region Preamble

    /// <summary>
    /// Enumerated Preamble Code
    /// </summary>
	public enum ePreambleCode
	{
        /// <summary>
        /// Preamble short code 
        /// </summary>
		Short = 0,
        /// <summary>
        /// Preamble long code 
        /// </summary>
		Long = 1,
	};

	#endregion



	#region Response Offsets

    /// <summary>
    /// Enumerated response data offsets
    /// </summary>
	public enum eRspOffsetData
	{
        /// <summary>
        /// Start
        /// </summary>
		Start = 0x00,
        /// <summary>
        /// Reserved byte 0
        /// </summary>
		Res0,
        /// <summary>
        /// Response Type
        /// </summary>
		Type,
        /// <summary>
        /// Response Type Specific Result value - Type specific
        /// </summary>
		Result,
        /// <summary>
        /// First byte of response data - variablelength
        /// </summary>
		FirstDataByte
	};

    /// <summary>
    /// Enumerated response data offsets
    /// </summary>
    public enum eRspOffset
	{
        /// <summary>
        /// Start byte - always $3D
        /// </summary>
		Start = 0x00,
        /// <summary>
        /// Reserved
        /// </summary>
		Res0,
        /// <summary>
        /// Type of this response
        /// </summary>
		Type,
        /// <summary>
        /// Response Type Specific Result value - Type specific
        /// </summary>
		Result,
        /// <summary>
        /// Checksum over all response bytes other than START byte and including RES0 - ( sum of 0x3d, Res0, Type,Result, Eot ) modulo 256 
        /// </summary>
		Csum,
        /// <summary>
        /// End - always 0x00
        /// </summary>
		End
	}
	#endregion

	#region Response Lengths

    /// <summary>
    /// Enumerated Serial response frame lengths
    /// </summary>
    public enum eRspLen
	{
        /// <summary>
        /// Generic response (6 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		Generic = 6,
        /// <summary>
        /// Response to LOAD_TOD command (6 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		LoadTod = 6,
        /// <summary>
        /// Response to GET_TOD command (14 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		GetTod = 14,
        /// <summary>
        /// Response to GET_BCH_ID command (10 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		GetBchId = 10,
        /// <summary>
        /// Response to SET_BCH_ID command (6 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		SetBchId = 6,
        /// <summary>
        /// Response to QUERY command (6 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		Query = 6,
        /// <summary>
        /// Response to GET_GLOBAL_PARAMS command (38 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		GetGlobalParam = 38,
        /// <summary>
        /// Response to DISPLAY_TX_QUEUE command (68 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		DisplayTxQueue = 68,
        /// <summary>
        /// Response to DISPLAY_SELF_TEST command (14 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		DisplaySelfTest = 14,
        /// <summary>
        /// Response to GET_VERSION_INFO command (126 bytes)
        ///To convert to ASCII, double this value
        /// </summary>
		GetVersionInfo = 126

	};

	#endregion


	#region Failsafe Test

    /// <summary>
    /// Enumerated Random Frequency Correction
    /// </summary>
	public enum eRandFreqCorrection
	{
        /// <summary>
        /// Random Frequency Correction disabled
        /// </summary>
		SRANDCH_CORR_DISABLED = 0x00,
        /// <summary>
        /// Random Frequency Correction enabled
        /// </summary>
		SRANDCH_CORR_ENABLED = 0x01
	};

    /// <summary>
    /// Enumerated Random Pattern
    /// </summary>
    public enum eRandPattern
    {
        /// <summary>
        /// Random Pattern
        /// </summary>
        SRAND_PATTERN_RANDOM = 0x00,
        /// <summary>
        /// Ones Pattern
        /// </summary>
        SRAND_PATTERN_ONES = 0x01,
        /// <summary>
        /// CW Pattern
        /// </summary>
        SRAND_PATTERN_CW = 0x02,
        /// <summary>
        /// CW Burst
        /// </summary>
        SRAND_PATTERN_CW_BURST = 0x03,
        /// <summary>
        /// Random Burst (Long)
        /// </summary>
        SRAND_PATTERN_RANDOM_BURST  = 0x0a,
        /// <summary>
        /// Ranomd Burst (Short)
        /// </summary>
        SRAND_PATTERN_RANDOM_BURST_SHORT= 0x0b

    };

    /// <summary>
    /// Enumerated Long CW Burst lengths
    /// </summary>
	public enum eRandLongCwBurstLength
	{ 
        /// <summary>
        /// Length = 1 sec 
        /// </summary>
		SRAND_CW_BURST_1SEC = 0x01,
        /// <summary>
        /// Length = 2 secs
        /// </summary>
		SRAND_CW_BURST_2SEC = 0x02,
        /// <summary>
        /// Length = 3 secs
        /// </summary>
		SRAND_CW_BURST_3SEC = 0x03,
        /// <summary>
        /// Length = 4 secs
        /// </summary>
		SRAND_CW_BURST_4SEC = 0x04,
        /// <summary>
        /// Length = 5 secs
        /// </summary>
		SRAND_CW_BURST_5SEC = 0x05
	};

    /// <summary>
    /// Enumerated Short CW Burst lengths
    /// </summary>
	public enum eRandShortCwBurstLength
	{
        /// <summary>
        /// Length = 100 msec
        /// </summary>
		SRAND_CW_BURST_100MSEC = 128,
        /// <summary>
        /// Length = 200 msecs
        /// </summary>
		SRAND_CW_BURST_200MSEC = 0xA0,
        /// <summary>
        /// Length = 1 sec
        /// </summary>
		SRAND_CW_BURST_1SEC = 255
    };

    /// <summary>
    /// Enumerated Cw Burst length mask
    /// </summary>
	public enum eRandCwBurstLengthMask
	{
        /// <summary>
        /// Long burst length mask
        /// </summary>
		SRAND_CW_BURST_LONG = 0x00,
        /// <summary>
        /// Short burst length mask
        /// </summary>
		SRANDCH_CW_BURST_SHORT = 0x80
	};
	#endregion

	#region Transmit Types

    /// <summary>
    /// Enumerated transmit types
    /// </summary>
	public enum eTransmitType
	{
        /// <summary>
        /// GOES SPI 100 baud
        /// </summary>
		GOES100 = 0,
        /// <summary>
        /// GOES SPI 300 baud
        /// </summary>
		GOES300 = 1,
        /// <summary>
        /// GEOS SPI 1200 baud
        /// </summary>
		GOES1200 = 2,
        /// <summary>
        /// GMS 100 baud
        /// </summary>
		GMS100 = 3,
        /// <summary>
        /// METEOSAT 100 baud
        /// </summary>
		METEO100 = 4,
        /// <summary>
        /// METEOSAT 50 baud
        /// </summary>
		METEOHDR = 5,

        /// <summary>
        /// PRBS mode
        /// </summary>
        INSAT_PRBS = 0,
        /// <summary>
        /// TDMA mode
        /// </summary>
        INSAT_TDMA = 1,
	};

    #endregion

	#region Response Offsets


    /// <summary>
    /// Enumerated Self Test Result
    /// </summary>
    public enum eSelfTestResultData
    {
        /// <summary>
        /// There are eight data bytes, indexed 0 to 7 by eSelfTestResultDataOffset, and with the
        /// four header bytes and the Csum and End bytes they make up the 14-byte DisplaySelfTest
        /// frame.
        /// </summary>
        STResultDataNbytes = 8
    };

    /// <summary>
    /// Enumerated Self Test Data offsets
    /// </summary>
    public enum eSelfTestResultDataOffset
    {
        /// <summary>
        /// These are indexes into the self test data block, not into the whole frame;
        /// eRspOffsetDisplaySelfTest gives the frame positions.
        /// </summary>
        STFlagsByte0 = 0x00,
        STFlagsByte1 = 0x01,
        RES0 = 0x02,
        RES1 = 0x03,
        RES2 = 0x04,
        RES3 = 0x05,
        GpsInstalled = 0x06,
        TransmitterType = 0x07

    };

    /// <summary>
    /// Enumerated Display Self Test Response Offset
    /// </summary>
    public enum eRspOffsetDisplaySelfTest
	{
        /// <summary>
        /// The self test data starts at byte 4, where FirstDataByte sits, so each offset here is
        /// the matching eSelfTestResultDataOffset value plus 4, and GpsInstalled at 6 maps to
        /// GpsEnabled at 10.
        /// </summary>
        STFlags0 = 4,
        STFlags1 = 5,
        Res0 = 6,
        Res3 = 9,
		GpsEnabled = 10,
		TransmitterType = 11,
		/// <summary>
		/// Csum at 12 and End at 13 close the 14-byte DisplaySelfTest frame.
		/// </summary>
		Csum = 12,
		End = 13
	};
	#endregion

	#region Get Global Param offstes

    /// <summary>
    /// Enumerated Global Params Response Offsets
    /// </summary>
    public enum eRspOffsetGetGlobalParam
	{
        /// <summary>
        /// Values left implicit take the previous value plus one, so Res0 is 7; Res5 = 12 closes
        /// the reserved run of six bytes 7 to 12.
        /// </summary>
        FreqOffMsb = 4,	FreqOffLsb = 5,	FreqOffSign = 6, Res0, Res5 = 12,
		/// <summary>
		/// RfPwrInsat and RfPwrAdjust share byte 14, so reading either name gives the same byte,
		/// and an enum with two names for one value may print as either name.
		/// </summary>
		RuntimeCodeSelect = 13, RfPwrInsat = 14, RfPwrAdjust = 14, Res8,
		/// <summary>
		/// Res8 is 15 and Res28 = 35 ends the reserved run, so Csum is 36 and End is 37, the last
		/// byte of the 38-byte GetGlobalParam frame.
		/// </summary>
		Res28 = 35, Csum, End
	}

	#endregion

	#region Get Version offsets

    /// <summary>
    /// Enumerated Software Version Response Offsets
    /// </summary>
    public enum eRspOffsetGetVersion
	{
        /// <summary>
        /// Each field spans a range from its Msb offset to its Lsb offset; the version runs over
        /// bytes 11 to 14, four bytes in all.
        /// </summary>
        SwVerMsb = 11, SwVerLsb = 14,
		/// <summary>
		/// The build time runs over bytes 20 to 27, eight bytes in all.
		/// </summary>
		SwBuildTimeHourMsb = 20, SwBuildTImeSecLsb = 27,
		SwBuildDateMsb = 36, SwBuildDateLsb = 45,
		/// <summary>
		/// Csum is 124 and End follows at 125, the last byte of the 126-byte GetVersionInfo frame.
		/// </summary>
		Csum = 124, End
	}
	#endregion

	#region Get Status offsets

    /// <summary>
    /// Enumerated Status Response Offsets
    /// </summary>
    public enum eRspOffsetGetStatus
	{
		CurBatVoltMsb = 4, CurBatVoltLsb = 5,
		CurTempDegC = 6,
		PreTxBatVoltMsb = 7, PreTxBatVoltLsb = 8,
		PreTxTempDegC = 9,
		TxBatVoltMsb = 10, TxBatVoltLsb = 11,
		/// <summary>
		/// Latitude runs from 12 to 21, ten bytes, with the hemisphere letter at 22; longitude runs
		/// from 23 to 33, eleven bytes, with its letter at 34.
		/// </summary>
		GpsLatDegMin = 12, GpsLatNS = 22,
		GpsLonDegMin = 23, GpsLonEW = 34,
		GpsAltM = 35,
		LastGpsFixYear = 41, LastGpsFixDay = 42,
		LastGpsFixHour = 44, LastGpsFixMinute = 45,
		LastGpsFixSecond = 46, GpsNumMissedFixes = 47, GpsMissedFixYear = 48, GpsMissedFixDay = 49,
		GpsMissedFixHour = 51, GpsMissedFixMinute = 52, GpsMissedFixSecond = 53,
		GpsHealth = 54,
		Failsafed = 56,
		/// <summary>
		/// TxDurationMsec starts at 57 and the next field is at 61, which leaves four bytes for it.
		/// </summary>
		TxDurationMsec = 57,
		Cur10MhzValid = 61, Cur10MhzErrorHzMsb = 62, Cur10MhzErrorHzLsb = 63, Cur10MhzTemp = 64,
		Prev10MhzValid = 65, Prev10MhzErrorHzMsb = 66, Prev10MhzErrorHzLsb = 67, Prev10MhzTemp = 68,
		CurGpsAcqSecMsb = 69, CurGpsAcqSecLsb = 70, MaxGpsAcqSecMsb = 71, MaxGpsAcqSecLsb = 72,
		ForwardRfPwr = 73, ReflectedRfPwr = 74, VswrInt = 75, VswrFract = 76,
		DDSOffsetMsb = 77, DDSOffsetB2 = 78, DDSOffsetB1 = 79, DDSOffsetLsb = 80,
		TxFlags = 81,
		/// <summary>
		/// Only TxTod7 is given a value; TxTod6 through TxTod0 follow on, one byte each, from 83 to
		/// 89, so TxChanMsb at 90 comes right after them.
		/// </summary>
		TxTod7 = 82, TxTod6, TxTod5, TxTod4, TxTod3, TxTod2, TxTod1, TxTod0,
		TxChanMsb = 90, TxChanLsb = 91,
		TxType = 92, TxDataLenMsb = 93, TxDataLenLsb = 94, TxFlagword = 95, TxStatus = 96, TxState = 97,
		/// <summary>
		/// Reserved bytes run from 98 to 118.
		/// </summary>
		Res1 = 98, Res12 = 118,

	}
	#endregion

	#region Get BCH ID offsets

    /// <summary>
    /// Enumerated BCH Response Offsets
    /// </summary>
    public enum eRspOffsetGetBchId
	{
        /// <summary>
        /// The four id bytes run from most to least significant at 4 to 7; Csum and End close the
        /// 10-byte GetBchId frame.
        /// </summary>
        IdMsb = 4, Id2 = 5, Id1 = 6, IdLsb = 7,
		Csum = 8, End = 9
	};
	#endregion

	#region Get Config offsets

    /// <summary>
    /// Enumerated Configuration Response Offesets
    /// </summary>
    public enum eRspOffsetGetConfig
	{
        Res0 = 4, Res3 = 7, BchIdMsb = 8, BchId2 = 9, BchId1 = 10, BchIdLsb = 11,
		FreqOffMsb = 12, FreqOffLsb = 13, FreqOffSign = 14,
        /// <summary>
        /// Res11 follows FreqOffSign and so is 15; Res16 = 20 ends the reserved run, leaving byte
        /// 21 for RuntimeCodeSelect.
        /// </summary>
        Res11,Res16 = 20, RuntimeCodeSelect = 21,
		/// <summary>
		/// RfPwrInsat and RfPwrAdjust both name byte 22, just as in the global parameter reply,
		/// where the same field sits at 14.
		/// </summary>
		RfPwrInsat = 22, RfPwrAdjust = 22, Res19 = 23,
		Res39 = 43, Res40 = 44, Res63 = 67, GpsDisable = 68, CtsInvert = 69,
		GpsAcqIntervalMinutesMsb = 70, GpsAcqIntervalMinutesLsb = 71,
		GoesHdr2ModeEnable = 72, GoesHdr2Goes11PwrSelect = 73,
		Rs485Disable = 74, Rs485DelayMsecMsb = 75, Rs485DelayMsecLsb = 76,
		Rs485BaudConfig = 77, Rs232BaudConfig = 78,
		MeteosatPwrSelect = 79, HwConfig = 80,
		AntGainEnable = 81, AntGain = 82,
		/// <summary>
		/// Res77 lands on byte 81, the same byte as AntGainEnable, and Res79 lands on byte 83,
		/// right after AntGain, so the reserved names overlap the named fields.
		/// </summary>
		Res77 = 81, Res79 = 83,
	};
	#endregion

	#region Get TOD offsets

    /// <summary>
    /// Enumerated TOD Response Offsets
    /// </summary>
    public enum eRspOffsetGetTod
	{
        /// <summary>
        /// Csum and End close the 14-byte GetTod frame at 12 and 13.
        /// </summary>
        Tod7 = 4, Year = 5, JulianDayMsb = 6, JulianDayLsb = 7, Hour = 8, Minute = 9, Second = 10, Sec10th = 11,
		Csum = 12, End = 13
	};
	#endregion

	#region Read ADC offsets

    /// <summary>
    /// Enumerated Read ADC Response Offsets
    /// </summary>
    public enum eRspOffsetReadAdc
	{
        AdcMsb = 4, AdcLsb = 5
	};
	#endregion

	#region Display Tx Queue
    /// <summary>
    /// Enumerated Display Tx Response Offsets
    /// </summary>
    public enum eRspOffsetDisplayTxQueue
	{
        NumFreePages = 4,
		Flags = 5,
		Tod7 = 6, Tod6 = 7, Tod5 = 8, Tod4 = 9, Tod3 = 10, Tod2 = 11, Tod1 = 12, Tod0 = 13,
		/// <summary>
		/// The tag runs from Tag15 at byte 14 down to Tag0 at byte 29, sixteen bytes.
		/// </summary>
		Tag15 = 14, Tag0 = 29,
		Preamble = 30,
		ChanMsb = 31, ChanLsb = 32,
		DataLenMsb = 33, DataLenLsb = 34,
		TransmitType = 35,
		Interleaver = 36,
		Res1 = 37,
		DataType = 38,
		AltBchKey1 = 39, AltBchKey2 = 40, AltBchMsb = 41, AltBchB2 = 42, AltBchB1 = 43, AltBchLsb = 44,
		Res2 = 45, Res27 = 65,
		/// <summary>
		/// DataByte1 is the last byte, 66, of the 68-byte DisplayTxQueue frame.
		/// </summary>
		DataByte1 = 66
	};
	#endregion

}
