/*
 * Byte-layout tables for a framed command protocol. eCmdOffset fixes the positions every frame
 * shares, and each eCmdOffset* enum places one command's own fields from offset 3 onward. eCmdLen
 * gives each command's total length, which equals its layout's End plus one. Layouts that end in a
 * Data0 or DataByte0 field instead get a header length equal to that offset; for example,
 * SetConfigHdr 8 is eCmdOffsetSetConfig.Data0. The remaining enums hold values written into those
 * fields.
 */
namespace WellaVio
{
    /// <summary>
    /// Lengths must stay in step with their layouts: LoadTod 13 is eCmdOffsetLoadTod.End 12 plus
    /// one. Six members share the value 5, so a length alone cannot identify a command.
    /// </summary>
    public enum eCmdLen : int
    {
        Generic = 5,
        LoadTod = 13,
        GetTod = 5,
        GetBchId = 6,
        SetBchId = 10,
        Query = 5,
        GetGlobalParam = 5,
        SetGlobalParam = 37,
        TransmitHeader = 64,
        DisplayTxQueue = 7,
        CancelTx = 13,
        Reset = 6,
        SelfTest = 15,
        DisplaySelfTest = 5,
        SendRandom = 11,
        SendChannel = 9,
        GetVersionInfo = 5,
        GetStatus = 10,
        GetConfig = 10,
        SetConfigHdr = 8,
        ReadAdc = 6,
        DeviceCtl = 14,
        GpsCmdHdr = 8,
        GetMfg = 10,
        SetMfgHdr = 8,
        Peek3byteAddr = 10,
        Peek4byteAddr = 11,
        Poke2byteAddr = 10,
        /// <summary>
        /// 11 is eCmdOffsetPoke.Addr4Data1End plus one, the one-data-byte form; the four-data-byte
        /// layout ends at Addr4Data4End, 13.
        /// </summary>
        Poke4byteAddr = 11,
        /// <summary>
        /// Resolves to 12, the Data0 offset of eCmdOffsetSwLoad, so the header length follows that
        /// layout automatically.
        /// </summary>
        SwLoadHdr = (int)eCmdOffsetSwLoad.Data0
    }
    /// <summary>
    /// Command-specific layouts put their first field at 3, the slot Csum holds here, so a bare
    /// frame carries no payload between type and checksum.
    /// </summary>
    public enum eCmdOffset : int
    {
        Start = 0,
        Res0 = 1,
        Type = 2,
        Csum = 3,
        End = 4
    }
    /// <summary>
    /// The 16 tag bytes run from Tag15 at 12 to Tag0 at 27, and later members count on from there:
    /// Preamble is 28, ChanMsb 29, MeteoHRCtl 43 and Res2 44. Res27 = 63 ends the reserved run just
    /// before DataByte0 at 64, the same value as eCmdLen.TransmitHeader. Multi-byte fields are
    /// stored most significant byte first.
    /// </summary>
    public enum eCmdOffsetTransmit : int
    {
        Flags = 3,
        Tod7 = 4,
        Tod6 = 5,
        Tod5 = 6,
        Tod4 = 7,
        Tod3 = 8,
        Tod2 = 9,
        Tod1 = 10,
        Tod0 = 11,
        Tag15 = 12,
        Tag0 = 12 + 16 - 1,
        Preamble = Tag0 + 1,
        ChanMsb,
        ChanLsb,
        DataLenMsb,
        DataLenLsb,
        TransmitType, 
        Interleaver,
        Res1,           
        DataType,       
        AltBchKey1,
        AltBchKey2,
        AltBchMsb,
        AltBchB2,
        AltBchB1,
        AltBchLsb, 
        MeteoHRCtl,     
        Res2,
        Res27 = Res2 + 19,
        DataByte0 = 64
    }

    //Offset 3 (Option).
    public enum eCmdOffsetSelfTest : int
    {
        Option = 3,
        Option2 = 4,
        Res0 = 5,
        Res7 = 12,
        Csum = 13,
        End = 14
    }

    /// <summary>
    /// Implicit values give Year 4, JulianDayMsb and JulianDayLsb 5 and 6, Hour through Sec10th 7
    /// to 10, Csum 11 and End 12.
    /// </summary>
    public enum eCmdOffsetLoadTod : int
    {
        Tod7 = 3,
        Year,
        JulianDayMsb,
        JulianDayLsb,
        Hour,
        Minute,
        Second,
        Sec10th,
        Csum,
        End
    }

    public enum eCmdOffsetGetBchId : int
    {
        Ctl = 3,
        Csum = 4,
        End = 5
    }

    public enum eCmdOffsetSetBchId : int
    {
       
        Ctl = 3,
        IdMsb = 4,
        Id2 = 5,
        Id1 = 6,
        IdLsb = 7,
        Csum = 8,
        End = 9
    }
    /// <summary>
    /// The time fields sit at 4 to 10, the same positions as in eCmdOffsetLoadTod, with a reserved
    /// byte at 3 where that layout has Tod7.
    /// </summary>
    public enum eCmdOffsetCancelTx : int
    {
        Res1 = 3,
        Year = 4,
        JulianDayMsb = 5,
        JulianDayLsb = 6,
        Hour = 7,
        Minute = 8,
        Second = 9,
        Sec10th = 10,
        Csum = 11,
        End=12
    }
    public enum eCmdOffsetDeviceCtl : int
    {
        DevSelect = 3,
        Data0 = 4,
        Data7 = 11,
        Csum = 12,
        End = 13
    }
    public enum eCmdOffsetDisplayTxQueue : int
    {
        QueueEntry = 3,
        QueueEntryPage = 4,
        Csum = 5,
        End = 6
    }

    public enum eCmdOffsetSendRandom : int
    {
        TransmitType = 3,   //Channel/Random.
        Ctl = 4,
        ChanMsb = 5,
        ChanLsb = 6,
        Ctl2 = 7,
        Pattern = 8,
        Csum = 9,
        End = 10
    }
    public enum eCmdOffsetSendChannel : int
    {
        TransmitType = 3,   //Channel/Random.
        Res1 = 4,
        ChanMsb = 5,
        ChanLsb = 6,
        Csum = 7,
        End = 8
    }

    
    /// <summary>
    /// Res5 = 6 + 5 = 11 closes the reserved bytes 6 to 11, followed by RuntimeCodeSelect 12,
    /// RfPwrInsat 13 and Res8 14. Res28 = 14 + 20 = 34, which leaves Csum 35 and End 36 for the
    /// 37-byte command.
    /// </summary>
    public enum eCmdOffsetSetGlobalParam : int
    {
        FreqOffMsb = 3,
        FreqOffLsb,
        FreqOffSign,
        Res0,
        Res5 = 6 + 5,
        RuntimeCodeSelect,
        RfPwrInsat,
        Res8,
        Res28 = 14 + 20,
        Csum,
        End
    }
    //Get Config
    public enum eCmdOffsetGetConfig : int
    {
        /// <summary>
        /// Get Config, Get Status and Get Mfg share this layout: a 16-bit offset at 5 and 6, MSB
        /// first, and a one-byte count at 7.
        /// </summary>
        Res0 = 3,
        Res1,
        OffsetMsb, 
        OffsetLsb,
        NumBytes,
        Csum,
        End
    }

    //Set Config
    public enum eCmdOffsetSetConfig : int
    {
        Res0 = 3,
        Res1,
        OffsetMsb,
        OffsetLsb,
        NumBytes,
        Data0
    }

    //Get Status
    public enum eCmdOffsetGetStatus : int
    {
        Res0 = 3,
        Res1,
        OffsetMsb,
        OffsetLsb,
        NumBytes,
        Csum,
        End
    }

    public enum eCmdOffsetGetMfg : int
    {
        Res0 = 3,
        Res1,
        OffsetMsb,
        OffsetLsb,
        NumBytes,
        Csum,
        End
    }
    public enum eCmdOffsetSetMfg : int
    {
        Res0 = 3,
        Res1,
        OffsetMsb,
        OffsetLsb,
        NumBytes,
        Data0
    }

    /// <summary>
    /// Both address forms reuse offsets 4 onward, so which members apply depends on the address
    /// width. In the 3-byte form the count sits at 6 and the MSB at 7, after the lower two address
    /// bytes. The 4-byte form runs from the MSB at 4 to the LSB at 7, with the count at 8.
    /// </summary>
    public enum eCmdOffsetPeek : int
    {
        AddrSpaceCode = 3,
        //3 byte address
        Addr3B1 = 4,
        Addr3Lsb = 5,
        Addr3NBytes = 6,
        Addr3Msb = 7,
        Addr3Csum = 8,
        Addr3End = 9,
        //4 byte address
        Addr4Msb = AddrSpaceCode + 1,
        Addr4B2,
        Addr4B1,
        Addr4Lsb,
        Addr4NBytes,
        Addr4Csum,
        Addr4End
    }
    /// <summary>
    /// Three layouts overlay the same offsets. With a 2-byte address, 16-bit data follows and the
    /// frame ends at 9. With a 4-byte address at 4 to 7, either one data byte sits at 8, or four
    /// data bytes fill 8 to 11 and the checksum moves to 12.
    /// </summary>
    public enum eCmdOffsetPoke : int
    {
        AddrSpaceCode = 3,
        //2 byte address
        Addr2Msb = 4,
        Addr2Lsb = 5,
        Addr2DataMsb = 6,
        Addr2DataLsb = 7,
        Addr2Csum = 8,
        Addr2End = 9,
        //4 byte address (one byte)
        Addr4Msb = 4,
        Addr4B2 = 5,
        Addr4B1 = 6,
        Addr4Lsb = 7,
        Addr4Data1 = 8,   
        Addr4Data1Csum = 9,
        Addr4Data1End = 10,
        //4 byte address (four bytes)
        Addr4Data4Msb = Addr4Data1,
        Addr4Data4B2,
        Addr4Data4B1,
        Addr4Data4Lsb,
        Addr4Data4Csum,
        Addr4Data4End

    }

    //Byte offsets within a GPS command.
    public enum eCmdOffsetGps : int
    {
        Ctl = 3,
        ExpRspId= 4,
        ExpRspClass = 5,
        Res1 = 6,
        NumBytes = 7,
        Data0 = 8
    }
    public enum eCmdOffsetGps3 : int
    {
        Ctl = 3,
        ExpRspHdrNumBytes = 4,
        Res0 = 5,
        Res1 = 6,
        NumBytes = 7,
        Data0 = 8
    }

    public enum eCmdOffsetReset : int
    {
        Res0 = 3,
        Csum = 4,
        End = 5
    }

    public enum eCmdOffsetReadAdc : int
    {
        AdcCtl = 3,
        Csum = 4,
        End = 5
    }

    public enum eGpsCmdControl : int
    {
        GPSCMD_CTL_PWROFF = 0,
        GPSCMD_CTL_PWRON,
        GPSCMD_CTL_WAIT4RSP,

        GPSCMD_CTL_TXRX,

        GPSCMD_CTL_TXONLY

    }

    public enum eCmdOffsetSwLoad : int
    {
        Ctl = 3,
        AddrMsb = 4,
        Addr2,
        Addr1,
        AddrLsb,
        NBytesMsb,
        NBytesLsb,
        CrcMsb,
        CrcLsb,
        Data0
    }


    public enum eInterleaver : int
    {
        None,
        Short,
        Long
    }

    public enum eDataType : int
    {
        //GOES.
        ASCII = 0,
        PSUEDOBINARY = 1,
        BINARY = 2
    }

    /// <summary>
    /// The two groups overlap: MSG_TYPE_SELFTIMED and COMPRESSION_TYPE_NONE are both 0, so equality
    /// tests and Enum.ToString cannot tell them apart.
    /// </summary>
    public enum eMeteoHRCtl : int
    {
        MSG_TYPE_SELFTIMED = 0,
        MSG_TYPE_ALERT,
        COMPRESSION_TYPE_NONE = 0,
        COMPRESSION_TYPE_GZIP = 2
    }

    public enum eAddrSpaceCode : int
    {
        //Data memory.
        ASSC_XRAM = 0, 

        //NVR device.
        ASSC_EEPROM = 1,        
        ASSC_DATA = 3,

        //4-byte addressabale devices.
        ASSC_IRAM = 4,  //4-byte addressabale code memory.
        ASSC_EPROM = 5,

        ASSC_IO = 6,    //IO page.
        ASSC_HWREG = 7, //Extended registers.

        ASSC_ADDR32 = 8,    //Used to specify 32 bit script load address.
        ASSC_ADDR32_DATA32 = 9,    //Used to specify 32 bit address with 32 bit data peek/poke..

        ASSC_GPS_BUF = 10,   //test code buffer.
        ASSC_BUF_ADDR = 11,   //test code buffer address.

        ASSC_RFPWRDAC_SAVE = 12,   //RfPwrDac state save/restore utility.
        ASSC_EEPOT = 13,            //OMNISAT3 EEPOT register
        ASSC_RFPWRDET_ADC_DELTA = 14,   //RFPWRDET ADC counts at min vs max cal point
    }

    public enum eCPLDRegAddr : int
    {
        RegA = 0,
        RegB,
        StatusReg,
        Version
    }

    public enum eCommType
    {
        AutoDetect = 0,
        Rs232Comm,
        Fault
    }



}
