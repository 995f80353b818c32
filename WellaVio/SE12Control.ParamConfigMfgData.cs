/*
 * Maps fixed-size byte images of device settings onto typed properties, so callers can read and
 * edit individual fields without tracking byte positions. Each class keeps one byte array and
 * exposes properties that index it through its own offset enum. Multi-byte numbers are stored high
 * byte first, frequency offsets use a separate sign byte, and text fields are fixed-width ASCII
 * blocks padded with spaces. Getters decode the bytes and setters write straight back into the
 * same array, so the array always holds the current encoded image. Values outside a field's width
 * are cut to its low bytes rather than rejected, and no property checks ranges.
 */
using System;
using System.Text;

namespace WellaVio {
  public partial class SE12Control {

    public partial class GlobalParam {

      /// <summary>
      /// Byte indices into the _gpData buffer. RfPwrInsat and RfPwrAdjust both equal 0x0A, so the
      /// two names address one byte, and only rfPwrInsat has a property here.
      /// </summary>
      public enum eGPOffset {
        FreqOffMsb = 0,
        FreqOffLsb = 0x01,
        FreqOffSign = 0x02,
        Res0 = 0x03,
        Res5 = 0x08,
        RuntimeCodeSelect = 0x09,
        RfPwrInsat = 0x0A,
        RfPwrAdjust = 0x0A,
        Res8 = 0x0B,
        Res28 = 0x1F
      }

      /// <summary>
      /// Frequency offset in sign-magnitude form: a 16-bit magnitude at offsets 0 and 1, high byte
      /// first, plus a flag byte at offset 2. For example, -300 is stored as sign 1, MSB 0x01, LSB
      /// 0x2C, and 0x01*256 + 0x2C = 300 is negated back to -300 on read.
      /// </summary>
      public int freqOff {
        // Only a sign byte equal to exactly 1 gives a negative result; any other value reads as
        // positive. The result therefore lies in -65535..65535.
        get { int rv = 0; rv = _gpData[(int)eGPOffset.FreqOffMsb] << 8; rv += _gpData[(int)eGPOffset.FreqOffLsb]; if (_gpData[(int)eGPOffset.FreqOffSign] == 1) rv = -rv; return rv; }
        // The sign is written first and the magnitude is then split into two bytes, so magnitudes
        // above 65535 lose their upper bits: 70000 is stored as 0x11, 0x70 and reads back as 4464.
        set { int val = value; if (val < 0) { _gpData[(int)eGPOffset.FreqOffSign] = 1; val = -val; } else { _gpData[(int)eGPOffset.FreqOffSign] = 0; }; _gpData[(int)eGPOffset.FreqOffMsb] = (byte)(val >> 8); _gpData[(int)eGPOffset.FreqOffLsb] = (byte)(val & 0xFF); }
      }
      /// <summary>
      /// Raw byte at offset 0x09, returned and stored with no range check or interpretation.
      /// </summary>
      public byte runtimeCodeSelect {
        get { return (_gpData[(int)eGPOffset.RuntimeCodeSelect]); }
        set { _gpData[(int)eGPOffset.RuntimeCodeSelect] = value; }
      }
      /// <summary>
      /// Reads and writes the byte at 0x0A, which the enum also names RfPwrAdjust.
      /// </summary>
      public byte rfPwrInsat {
        get { return (_gpData[(int)eGPOffset.RfPwrInsat]); }
        set { _gpData[(int)eGPOffset.RfPwrInsat] = value; }
      }
    } // End of public class GlobalParam

    /// <summary>
    /// An 80-byte configuration image with typed accessors over it. Every property reads or writes
    /// _cData at an eCDOffset index, so edits go straight into the image that cData returns.
    /// </summary>
    public class ConfigData {
      /// <summary>
      /// Byte positions inside the 80-byte image. Res0 through Res3 cover 0x00..0x03, ahead of the
      /// four-byte bchId at 0x04..0x07. Res79 is 0x4F, the last valid index. RfPwrInsat and
      /// RfPwrAdjust share 0x12. Enum members are not in offset order, so check values before
      /// adding a field.
      /// </summary>
      public enum eCDOffset {
        BchIdMsb = 0x04,
        BchId2 = 0x05,
        BchId1 = 0x06,
        BchIdLsb = 0x07,
        FreqOffMsb = 0x08,
        FreqOffLsb = 0x09,
        FreqOffSign = 0x0A,
        Res0 = 0x00,
        Res3 = 0x03,
        RuntimeCodeSelect = 0x11,
        RfPwrInsat = 0x12,
        RfPwrAdjust = 0x12,
        Res79 = 0x4F,
        GpsDisable = 0x40,
        CtsInvert = 0x41,
        GpsAcqIntervalMinutesMsb = 0x42,
        GpsAcqIntervalMinutesLsb = 0x43,
        GoesHdr2ModeEnable = 0x44,
        GoesHdr2Goes11PwrSelect = 0x45,
        Rs485Disable = 0x46,
        Rs485DelayMsecMsb = 0x47,
        Rs485DelayMsecLsb = 0x48,
        Rs485BaudConfig = 0x49,
        Rs232BaudConfig = 0x4A,
        MeteosatPwrSelect = 0x4B,
        HwConfig = 0x4C,
        AntGainEnable = 0x4D,
        AntGain = 0x4E
      }

      /// <summary>
      /// Length of the image, and the count copied by the copying constructor. Every offset in
      /// eCDOffset is below it.
      /// </summary>
      public const int ConfigDataNBytes = 80;
      private const int rspOffset = 4;

      /// <summary>
      /// Both constructors set this to true; afterwards it changes only through the public setter.
      /// </summary>
      private bool _valid;
      public bool valid { get { return (_valid); } set { _valid = value; } }

      /// <summary>
      /// The cData setter replaces the array reference instead of copying. After that, every
      /// property reads and writes the caller's array, and an array shorter than 0x50 makes the
      /// higher offsets throw IndexOutOfRangeException.
      /// </summary>
      private byte[] _cData = new byte[ConfigDataNBytes];
      public byte[] cData { get { return _cData; } set { _cData = value; } }

      /// <summary>
      /// Clears all 80 bytes and marks the image valid, so every numeric property starts at 0 and
      /// freqOff starts positive.
      /// </summary>
      public ConfigData() {
        for (int i = 0; i < ConfigDataNBytes; i++) _cData[i] = 0;
        valid = true;
      }
      /// <summary>
      /// Copies the first 80 bytes of cd into this object's own array, so later changes to cd are
      /// not seen here. Extra bytes are ignored. A shorter array throws IndexOutOfRangeException,
      /// and a null array throws NullReferenceException.
      /// </summary>
      public ConfigData(byte[] cd) {
        for (int i = 0; i < ConfigDataNBytes; i++) _cData[i] = cd[i];
        valid = true;
      }

      /// <summary>
      /// 32-bit identifier built from four bytes at 0x04..0x07, high byte first. For example, bytes
      /// 0x12 0x34 0x56 0x78 give 0x12345678. If the top byte is 0x80 or above, the shift pushes
      /// into the sign bit and the result is negative.
      /// </summary>
      public int bchId {
        get { int rv = 0; rv = _cData[(int)eCDOffset.BchIdMsb]; rv = (rv << 8) + _cData[(int)eCDOffset.BchId2]; rv = (rv << 8) + _cData[(int)eCDOffset.BchId1]; rv = (rv << 8) + _cData[(int)eCDOffset.BchIdLsb]; return rv; }
        // Each cast keeps only the low eight bits of the shifted value. Negative numbers therefore
        // split and rebuild exactly, and any int round-trips through this setter and the getter.
        set { int val = value; _cData[(int)eCDOffset.BchIdMsb] = (byte)(val >> 24); _cData[(int)eCDOffset.BchId2] = (byte)(val >> 16); _cData[(int)eCDOffset.BchId1] = (byte)(val >> 8); _cData[(int)eCDOffset.BchIdLsb] = (byte)(val & 0xFF); }
      }
      /// <summary>
      /// Same sign-magnitude encoding as GlobalParam.freqOff, but at 0x08 (high), 0x09 (low) and
      /// 0x0A (sign). Only a sign byte of exactly 1 reads as negative, and magnitudes above 65535
      /// keep only their low 16 bits.
      /// </summary>
      public int freqOff {
        get { int rv = 0; rv = (_cData[(int)eCDOffset.FreqOffMsb] << 8) + _cData[(int)eCDOffset.FreqOffLsb]; if (_cData[(int)eCDOffset.FreqOffSign] == 1) rv = -rv; return rv; }
        set { int val = value; if (val < 0) { _cData[(int)eCDOffset.FreqOffSign] = 1; val = -val; } else { _cData[(int)eCDOffset.FreqOffSign] = 0; }; _cData[(int)eCDOffset.FreqOffMsb] = (byte)(val >> 8); _cData[(int)eCDOffset.FreqOffLsb] = (byte)(val & 0xFF); }
      }
      /// <summary>
      /// Raw byte at 0x11; no range check.
      /// </summary>
      public byte runtimeCodeSelect {
        get { return (_cData[(int)eCDOffset.RuntimeCodeSelect]); }
        set { _cData[(int)eCDOffset.RuntimeCodeSelect] = value; }
      }
      /// <summary>
      /// rfPwrInsat and rfPwrAdjust both index 0x12, so writing either one changes what the other
      /// returns.
      /// </summary>
      public byte rfPwrInsat {
        get { return (_cData[(int)eCDOffset.RfPwrInsat]); }
        set { _cData[(int)eCDOffset.RfPwrInsat] = value; }
      }
      /// <summary>
      /// Alias of rfPwrInsat on the same byte at 0x12.
      /// </summary>
      public byte rfPwrAdjust {
        get { return (_cData[(int)eCDOffset.RfPwrAdjust]); }
        set { _cData[(int)eCDOffset.RfPwrAdjust] = value; }
      }
      /// <summary>
      /// Raw byte at 0x40. The value is stored as given and not reduced to 0 or 1.
      /// </summary>
      public byte gpsDisable {
        get { return (_cData[(int)eCDOffset.GpsDisable]); }
        set { _cData[(int)eCDOffset.GpsDisable] = value; }
      }
      /// <summary>
      /// Raw byte at 0x41.
      /// </summary>
      public byte ctsInvert {
        get { return (_cData[(int)eCDOffset.CtsInvert]); }
        set { _cData[(int)eCDOffset.CtsInvert] = value; }
      }
      /// <summary>
      /// Unsigned 16-bit value at 0x42 (high) and 0x43 (low), read in the range 0..65535. For
      /// example, 1440 is stored as 0x05, 0xA0 and read back as 5*256 + 160 = 1440.
      /// </summary>
      public int gpsAcqIntervalMinutes {
        get { int rv = 0; rv = _cData[(int)eCDOffset.GpsAcqIntervalMinutesMsb]; rv = (rv << 8) + _cData[(int)eCDOffset.GpsAcqIntervalMinutesLsb]; return rv; }
        // Only the low 16 bits survive. Writing -1 stores 0xFF, 0xFF and reads back as 65535, and
        // 65536 reads back as 0.
        set { int val = value; _cData[(int)eCDOffset.GpsAcqIntervalMinutesMsb] = (byte)(val >> 8); _cData[(int)eCDOffset.GpsAcqIntervalMinutesLsb] = (byte)(val & 0xFF); }
      }
      /// <summary>
      /// Raw byte at 0x44.
      /// </summary>
      public byte goeshdr2ModeEnable {
        get { return (_cData[(int)eCDOffset.GoesHdr2ModeEnable]); }
        set { _cData[(int)eCDOffset.GoesHdr2ModeEnable] = value; }
      }
      /// <summary>
      /// Raw byte at 0x45.
      /// </summary>
      public byte goeshdr2Goes11PwrSelect {
        get { return (_cData[(int)eCDOffset.GoesHdr2Goes11PwrSelect]); }
        set { _cData[(int)eCDOffset.GoesHdr2Goes11PwrSelect] = value; }
      }
      /// <summary>
      /// Raw byte at 0x46.
      /// </summary>
      public byte rs485Disable {
        get { return (_cData[(int)eCDOffset.Rs485Disable]); }
        set { _cData[(int)eCDOffset.Rs485Disable] = value; }
      }
      /// <summary>
      /// Unsigned 16-bit value at 0x47 (high) and 0x48 (low). For example, 250 is stored as 0x00,
      /// 0xFA. As with the interval above, values outside 0..65535 wrap to their low 16 bits.
      /// </summary>
      public int rs485DelayMsec {
        get { int rv = 0; rv = _cData[(int)eCDOffset.Rs485DelayMsecMsb]; rv = (rv << 8) + _cData[(int)eCDOffset.Rs485DelayMsecLsb]; return rv; }
        set { int val = value; _cData[(int)eCDOffset.Rs485DelayMsecMsb] = (byte)(val >> 8); _cData[(int)eCDOffset.Rs485DelayMsecLsb] = (byte)(val & 0xFF); }
      }
      /// <summary>
      /// Stores a code byte at 0x49. Nothing here converts it to or from a baud rate.
      /// </summary>
      public byte rs485BaudConfig {
        get { return (_cData[(int)eCDOffset.Rs485BaudConfig]); }
        set { _cData[(int)eCDOffset.Rs485BaudConfig] = value; }
      }
      /// <summary>
      /// Code byte at 0x4A, stored unconverted like the RS-485 setting.
      /// </summary>
      public byte rs232BaudConfig {
        get { return (_cData[(int)eCDOffset.Rs232BaudConfig]); }
        set { _cData[(int)eCDOffset.Rs232BaudConfig] = value; }
      }
      /// <summary>
      /// Raw byte at 0x4B.
      /// </summary>
      public byte meteosatPwrSelect {
        get { return (_cData[(int)eCDOffset.MeteosatPwrSelect]); }
        set { _cData[(int)eCDOffset.MeteosatPwrSelect] = value; }
      }
      /// <summary>
      /// Read-only. The byte at 0x4C changes only through the cData array or a constructor copy.
      /// </summary>
      public byte hwConfig {
        get { return (_cData[(int)eCDOffset.HwConfig]); }
      }
      /// <summary>
      /// Raw byte at 0x4D.
      /// </summary>
      public byte antGainEnable {
        get { return (_cData[(int)eCDOffset.AntGainEnable]); }
        set { _cData[(int)eCDOffset.AntGainEnable] = value; }
      }
      /// <summary>
      /// Raw byte at 0x4E, the last named field before Res79 at 0x4F.
      /// </summary>
      public byte antGain {
        get { return (_cData[(int)eCDOffset.AntGain]); }
        set { _cData[(int)eCDOffset.AntGain] = value; }
      }
    } // End of class ConfigData

    public partial class MfgData {
      public enum eCDOffset {
        TcxoDac = 0x04,
        IDacOffset = 0x08,
        QDacOffset = 0x0A,
        GpsInstalled = 0x0C,
        Hdr1200BpsEnabled = 0x0D,
        RfPwrSet100Hi = 0x0E,
        RfPwrSet100Lo = 0x10,
        RfPwrSet300Hi = 0x12,
        RfPwrSet300Lo = 0x14,
        RfPwrSet1200Hi = 0x16,
        RfPwrSet1200Lo = 0x18,
        RfPwrDacInit100Hi = 0x1A,
        RfPwrDacInit100Lo = 0x1C,
        RfPwrDacInit300Hi = 0x1E,
        RfPwrDacInit300Lo = 0x20,
        RfPwrDacInit1200Hi = 0x22,
        RfPwrDacInit1200Lo = 0x24,
        InsatTestmodeFailsafeEnable = 0x26,
        RfPwrSetpointInsat0p5w = 0x28,
        RfPwrSetpointInsat1w = 0x2A,
        RfPwrSetpointInsat2w = 0x2C,
        RfPwrSetpointInsat3w = 0x2E,
        RfPwrSetpointInsat4w = 0x30,
        RfPwrSetpointInsat5w = 0x32,
        RfPwrSetpointInsat6w = 0x34,
        RfPwrSetpointInsat7w = 0x36,
        RfPwrSetpointInsat8w = 0x38,
        RfPwrSetpointInsat9w = 0x3A,
        RfPwrSetpointInsat10w = 0x3C,
        RfPwrDacInitInsat0p5w = 0x3E,
        RfPwrDacInitInsat1w = 0x40,
        RfPwrDacInitInsat2w = 0x42,
        RfPwrDacInitInsat3w = 0x44,
        RfPwrDacInitInsat4w = 0x46,
        RfPwrDacInitInsat5w = 0x48,
        RfPwrDacInitInsat6w = 0x4A,
        RfPwrDacInitInsat7w = 0x4C,
        RfPwrDacInitInsat8w = 0x4E,
        RfPwrDacInitInsat9w = 0x50,
        RfPwrDacInitInsat10w = 0x52,
        UnitConfigId = 0x54,
        ForwardRfPwrSlope = 0x55,
        ForwardRfPwrIncpt = 0x57,
        IntReflectRfPwrSlope = 0x59,
        IntReflectRfPwrIncpt = 0x5B,
        ReflectRfPwrSlope = 0x5D,
        ReflectRfPwrIncpt = 0x5F,
        MfgDataProtectFlag = 0x61,
        EepotRfBiasPreDriver = 0x62,
        EepotRfBiasFinalPA = 0x63,
        TempSensorOffsetDegC = 0x64,
        TempSensorOffsetSign = 0x65,
        AutoCalibrateEnable = 0x66,
        CCAInfo = 0x98,
        UnitInfo = 0xD8,
        TcxoInfo = 0x118,
        TcxoFreqOffset = 0x158,
        PAInfo = 0x160,
        GpsInfo = 0x1A0,
        Goes300Sym0ITemp1 = 0x1E0,
        Goes300Sym45ITemp1 = 0x1E2,
        Goes300Sym90ITemp1 = 0x1E4,
        Goes300Sym135ITemp1 = 0x1E6,
        Goes300Sym180ITemp1 = 0x1E8,
        Goes300Sym225ITemp1 = 0x1EA,
        Goes300Sym270ITemp1 = 0x1EC,
        Goes300Sym315ITemp1 = 0x1EE,
        Goes300Sym0QTemp1 = 0x1F0,
        Goes300Sym45QTemp1 = 0x1F2,
        Goes300Sym90QTemp1 = 0x1F4,
        Goes300Sym135QTemp1 = 0x1F6,
        Goes300Sym180QTemp1 = 0x1F8,
        Goes300Sym225QTemp1 = 0x1FA,
        Goes300Sym270QTemp1 = 0x1FC,
        Goes300Sym315QTemp1 = 0x1FE,
        Goes300Sym0ITemp2 = 0x220,
        Goes300Sym45ITemp2 = 0x222,
        Goes300Sym90ITemp2 = 0x224,
        Goes300Sym135ITemp2 = 0x226,
        Goes300Sym180ITemp2 = 0x228,
        Goes300Sym225ITemp2 = 0x22A,
        Goes300Sym270ITemp2 = 0x22C,
        Goes300Sym315ITemp2 = 0x22E,
        Goes300Sym0QTemp2 = 0x230,
        Goes300Sym45QTemp2 = 0x232,
        Goes300Sym90QTemp2 = 0x234,
        Goes300Sym135QTemp2 = 0x236,
        Goes300Sym180QTemp2 = 0x238,
        Goes300Sym225QTemp2 = 0x23A,
        Goes300Sym270QTemp2 = 0x23C,
        Goes300Sym315QTemp2 = 0x23E,
      }

      /// <summary>
      /// Length of the xx buffer and the count copied by the copying constructor. The highest
      /// offset used by a property, 0x239 (569), is below it.
      /// </summary>
      public const int MfgDataNBytesAll = 1252;
      public const int MfgDataNBytesMain = 148;
      public const int MfgDataNBytesCCAInfo = 64;
      public const int MfgDataNBytesUnitInfo = 64;
      public const int MfgDataNBytesTcxoInfo = 64;
      public const int MfgDataNBytesTcxoFreqOffset = 8;
      public const int MfgDataNBytesPAInfo = 64;
      public const int MfgDataNBytesGpsInfo = 64;
      public const int MfgDataNBytesSE1200SymbolData = 512;
      public const int MfgDataNBytesGoeshd2RfPwrInfo = 56;
      public const int MfgDataNBytesGoeshdr2TcxoTempInfo = 124;
      public const int MfgDataNBytesPABiasTempInfo = 60;
      public const int MfgDataNBytesMeteosatRfPwrInfo = 20;
      public const int MfgDataNBytesMaxIo = 240;

      /// <summary>
      /// Field counts kept alongside the byte sizes; nothing in this class reads them.
      /// </summary>
      public const int MfgDataNFieldsCCAInfo = 4;
      public const int MfgDataNFieldsUnitInfo = 1;
      public const int MfgDataNFieldsTcxoInfo = 1;
      public const int MfgDataNFieldsPAInfo = 2;
      public const int MfgDataNFieldsGpsInfo = 3;

      /// <summary>
      /// Both constructors leave this false. A freshly built or copied instance reports invalid
      /// until valid is set to true.
      /// </summary>
      private bool _valid;
      public bool valid { get { return (_valid); } set { _valid = value; } }

      /// <summary>
      /// Backing image for every property below. The mData setter replaces the reference, so
      /// properties then work directly on the caller's array, and indices beyond its length throw.
      /// </summary>
      private byte[] xx = new byte[MfgDataNBytesAll];
      public byte[] mData { get { return xx; } set { xx = value; } }

      /// <summary>
      /// Zeroes the whole image. Numeric fields read 0 and text fields read as 64 spaces, because
      /// the getters turn zero bytes into spaces.
      /// </summary>
      public MfgData() {
        for (int i = 0; i < MfgDataNBytesAll; i++) xx[i] = 0;
        valid = false;
      }

      /// <summary>
      /// Copies the first 1252 bytes of cd into this object's own array. A shorter array throws
      /// IndexOutOfRangeException, and bytes past 1252 are ignored.
      /// </summary>
      public MfgData(byte[] cd) {
        for (int i = 0; i < MfgDataNBytesAll; i++) xx[i] = cd[i];
        valid = false;
      }

      /// <summary>
      /// Unsigned 16-bit value at 0x04 (high) and 0x05 (low), read as 0..65535. For example, 2048
      /// is stored as 0x08, 0x00. Bytes 0x06 and 0x07 lie between this field and IDacOffset and are
      /// touched by no property here.
      /// </summary>
      public int TcxoDac {
        get { return ((xx[(int)eCDOffset.TcxoDac] << 8) + xx[(int)eCDOffset.TcxoDac + 1]); }
        set { xx[(int)eCDOffset.TcxoDac] = (byte)(value >> 8); xx[(int)eCDOffset.TcxoDac + 1] = (byte)(value & 0xFF); }
      }

      /// <summary>
      /// The getter never returns a negative number. A value written as -5 is stored as 0xFF, 0xFB
      /// and reads back as 65531, so a caller that stores signed offsets must convert the result
      /// itself.
      /// </summary>
      public int IDacOffset {
        get { return ((xx[(int)eCDOffset.IDacOffset] << 8) + xx[(int)eCDOffset.IDacOffset + 1]); }
        set { xx[(int)eCDOffset.IDacOffset] = (byte)(value >> 8); xx[(int)eCDOffset.IDacOffset + 1] = (byte)(value & 0xFF); }
      }

      /// <summary>
      /// Same 16-bit layout at 0x0A and 0x0B, with the same unsigned read.
      /// </summary>
      public int QDacOffset {
        get { return ((xx[(int)eCDOffset.QDacOffset] << 8) + xx[(int)eCDOffset.QDacOffset + 1]); }
        set { xx[(int)eCDOffset.QDacOffset] = (byte)(value >> 8); xx[(int)eCDOffset.QDacOffset + 1] = (byte)(value & 0xFF); }
      }

      /// <summary>
      /// Single byte at 0x0C, stored as given.
      /// </summary>
      public byte GpsInstalled {
        get { return (xx[(int)eCDOffset.GpsInstalled]); }
        set { xx[(int)eCDOffset.GpsInstalled] = value; }
      }

      /// <summary>
      /// Single byte at 0x0D; the next field starts at the even offset 0x0E.
      /// </summary>
      public byte Hdr1200BpsEnabled {
        get { return xx[(int)eCDOffset.Hdr1200BpsEnabled]; }
        set { xx[(int)eCDOffset.Hdr1200BpsEnabled] = value; }
      }
      /// <summary>
      /// First of six 16-bit set values packed with no gaps from 0x0E to 0x19, in the order 100,
      /// 300 and 1200, each with Hi before Lo.
      /// </summary>
      public int RfPwrSet100Hi {
        get { return ((xx[(int)eCDOffset.RfPwrSet100Hi] << 8) + xx[(int)eCDOffset.RfPwrSet100Hi + 1]); }
        set { xx[(int)eCDOffset.RfPwrSet100Hi] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSet100Hi + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSet100Lo {
        get { return ((xx[(int)eCDOffset.RfPwrSet100Lo] << 8) + xx[(int)eCDOffset.RfPwrSet100Lo + 1]); }
        set { xx[(int)eCDOffset.RfPwrSet100Lo] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSet100Lo + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSet300Hi {
        get { return ((xx[(int)eCDOffset.RfPwrSet300Hi] << 8) + xx[(int)eCDOffset.RfPwrSet300Hi + 1]); }
        set { xx[(int)eCDOffset.RfPwrSet300Hi] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSet300Hi + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSet300Lo {
        get { return ((xx[(int)eCDOffset.RfPwrSet300Lo] << 8) + xx[(int)eCDOffset.RfPwrSet300Lo + 1]); }
        set { xx[(int)eCDOffset.RfPwrSet300Lo] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSet300Lo + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSet1200Hi {
        get { return ((xx[(int)eCDOffset.RfPwrSet1200Hi] << 8) + xx[(int)eCDOffset.RfPwrSet1200Hi + 1]); }
        set { xx[(int)eCDOffset.RfPwrSet1200Hi] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSet1200Hi + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSet1200Lo {
        get { return ((xx[(int)eCDOffset.RfPwrSet1200Lo] << 8) + xx[(int)eCDOffset.RfPwrSet1200Lo + 1]); }
        set { xx[(int)eCDOffset.RfPwrSet1200Lo] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSet1200Lo + 1] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Six 16-bit initial values from 0x1A to 0x25, in the same 100, 300, 1200 and Hi/Lo order as
      /// the set values above.
      /// </summary>
      public int RfPwrDacInit100Hi {
        get { return ((xx[(int)eCDOffset.RfPwrDacInit100Hi] << 8) + xx[(int)eCDOffset.RfPwrDacInit100Hi + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInit100Hi] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInit100Hi + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInit100Lo {
        get { return ((xx[(int)eCDOffset.RfPwrDacInit100Lo] << 8) + xx[(int)eCDOffset.RfPwrDacInit100Lo + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInit100Lo] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInit100Lo + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInit300Hi {
        get { return ((xx[(int)eCDOffset.RfPwrDacInit300Hi] << 8) + xx[(int)eCDOffset.RfPwrDacInit300Hi + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInit300Hi] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInit300Hi + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInit300Lo {
        get { return ((xx[(int)eCDOffset.RfPwrDacInit300Lo] << 8) + xx[(int)eCDOffset.RfPwrDacInit300Lo + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInit300Lo] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInit300Lo + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInit1200Hi {
        get { return ((xx[(int)eCDOffset.RfPwrDacInit1200Hi] << 8) + xx[(int)eCDOffset.RfPwrDacInit1200Hi + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInit1200Hi] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInit1200Hi + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInit1200Lo {
        get { return ((xx[(int)eCDOffset.RfPwrDacInit1200Lo] << 8) + xx[(int)eCDOffset.RfPwrDacInit1200Lo + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInit1200Lo] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInit1200Lo + 1] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Single byte at 0x26. The following setpoint table starts at 0x28, so byte 0x27 belongs to
      /// no property.
      /// </summary>
      public byte InsatTestmodeFailsafeEnable {
        get { return (xx[(int)eCDOffset.InsatTestmodeFailsafeEnable]); }
        set { xx[(int)eCDOffset.InsatTestmodeFailsafeEnable] = value; }
      }
      /// <summary>
      /// First of eleven 16-bit setpoints, one for each name from 0p5w to 10w. They run in steps of
      /// two from 0x28, and the last one covers 0x3C and 0x3D.
      /// </summary>
      public int RfPwrSetpointInsat0p5w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat0p5w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat0p5w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat0p5w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat0p5w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat1w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat1w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat1w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat1w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat1w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat2w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat2w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat2w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat2w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat2w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat3w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat3w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat3w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat3w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat3w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat4w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat4w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat4w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat4w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat4w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat5w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat5w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat5w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat5w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat5w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat6w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat6w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat6w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat6w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat6w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat7w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat7w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat7w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat7w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat7w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat8w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat8w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat8w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat8w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat8w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat9w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat9w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat9w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat9w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat9w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrSetpointInsat10w {
        get { return ((xx[(int)eCDOffset.RfPwrSetpointInsat10w] << 8) + xx[(int)eCDOffset.RfPwrSetpointInsat10w + 1]); }
        set { xx[(int)eCDOffset.RfPwrSetpointInsat10w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrSetpointInsat10w + 1] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Eleven 16-bit initial values in the same power order as the setpoints, from 0x3E to 0x53.
      /// </summary>
      public int RfPwrDacInitInsat0p5w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat0p5w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat0p5w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat0p5w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat0p5w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat1w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat1w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat1w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat1w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat1w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat2w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat2w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat2w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat2w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat2w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat3w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat3w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat3w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat3w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat3w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat4w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat4w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat4w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat4w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat4w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat5w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat5w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat5w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat5w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat5w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat6w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat6w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat6w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat6w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat6w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat7w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat7w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat7w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat7w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat7w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat8w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat8w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat8w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat8w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat8w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat9w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat9w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat9w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat9w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat9w + 1] = (byte)(value & 0xFF); }
      }
      public int RfPwrDacInitInsat10w {
        get { return ((xx[(int)eCDOffset.RfPwrDacInitInsat10w] << 8) + xx[(int)eCDOffset.RfPwrDacInitInsat10w + 1]); }
        set { xx[(int)eCDOffset.RfPwrDacInitInsat10w] = (byte)(value >> 8); xx[(int)eCDOffset.RfPwrDacInitInsat10w + 1] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// One byte at 0x54. Because this field has odd length, the slope and intercept fields after
      /// it start at odd offsets.
      /// </summary>
      public byte UnitConfigId {
        get { return (xx[(int)eCDOffset.UnitConfigId]); }
        set { xx[(int)eCDOffset.UnitConfigId] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Six 16-bit slope and intercept values packed back to back from 0x55 to 0x60, in the order
      /// forward, internal reflected and reflected. Each is stored high byte first and read
      /// unsigned.
      /// </summary>
      public int ForwardRfPwrSlope {
        get { return ((xx[(int)eCDOffset.ForwardRfPwrSlope] << 8) + xx[(int)eCDOffset.ForwardRfPwrSlope + 1]); }
        set { xx[(int)eCDOffset.ForwardRfPwrSlope] = (byte)(value >> 8); xx[(int)eCDOffset.ForwardRfPwrSlope + 1] = (byte)(value & 0xFF); }
      }
      public int ForwardRfPwrIncpt {
        get { return ((xx[(int)eCDOffset.ForwardRfPwrIncpt] << 8) + xx[(int)eCDOffset.ForwardRfPwrIncpt + 1]); }
        set { xx[(int)eCDOffset.ForwardRfPwrIncpt] = (byte)(value >> 8); xx[(int)eCDOffset.ForwardRfPwrIncpt + 1] = (byte)(value & 0xFF); }
      }
      public int IntReflectRfPwrSlope {
        get { return ((xx[(int)eCDOffset.IntReflectRfPwrSlope] << 8) + xx[(int)eCDOffset.IntReflectRfPwrSlope + 1]); }
        set { xx[(int)eCDOffset.IntReflectRfPwrSlope] = (byte)(value >> 8); xx[(int)eCDOffset.IntReflectRfPwrSlope + 1] = (byte)(value & 0xFF); }
      }
      public int IntReflectRfPwrIncpt {
        get { return ((xx[(int)eCDOffset.IntReflectRfPwrIncpt] << 8) + xx[(int)eCDOffset.IntReflectRfPwrIncpt + 1]); }
        set { xx[(int)eCDOffset.IntReflectRfPwrIncpt] = (byte)(value >> 8); xx[(int)eCDOffset.IntReflectRfPwrIncpt + 1] = (byte)(value & 0xFF); }
      }
      public int ReflectRfPwrSlope {
        get { return ((xx[(int)eCDOffset.ReflectRfPwrSlope] << 8) + xx[(int)eCDOffset.ReflectRfPwrSlope + 1]); }
        set { xx[(int)eCDOffset.ReflectRfPwrSlope] = (byte)(value >> 8); xx[(int)eCDOffset.ReflectRfPwrSlope + 1] = (byte)(value & 0xFF); }
      }
      public int ReflectRfPwrIncpt {
        get { return ((xx[(int)eCDOffset.ReflectRfPwrIncpt] << 8) + xx[(int)eCDOffset.ReflectRfPwrIncpt + 1]); }
        set { xx[(int)eCDOffset.ReflectRfPwrIncpt] = (byte)(value >> 8); xx[(int)eCDOffset.ReflectRfPwrIncpt + 1] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Single byte at 0x61. Nothing in this class checks it before a setter changes the image.
      /// </summary>
      public byte MfgDataProtectFlag {
        get { return (xx[(int)eCDOffset.MfgDataProtectFlag]); }
        set { xx[(int)eCDOffset.MfgDataProtectFlag] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Single byte at 0x62, stored as given.
      /// </summary>
      public byte EepotRfBiasPreDriver {
        get { return (xx[(int)eCDOffset.EepotRfBiasPreDriver]); }
        set { xx[(int)eCDOffset.EepotRfBiasPreDriver] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Single byte at 0x63, stored as given.
      /// </summary>
      public byte EepotRfBiasFinalPA {
        get { return (xx[(int)eCDOffset.EepotRfBiasFinalPA]); }
        set { xx[(int)eCDOffset.EepotRfBiasFinalPA] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Magnitude byte at 0x64, paired with a separate sign byte at 0x65. Unlike freqOff, nothing
      /// here applies the sign, so the caller must combine the two.
      /// </summary>
      public byte TempSensorOffsetDegC {
        get { return (xx[(int)eCDOffset.TempSensorOffsetDegC]); }
        set { xx[(int)eCDOffset.TempSensorOffsetDegC] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Sign byte at 0x65, returned raw. No value is given a meaning here.
      /// </summary>
      public byte TempSensorOffsetSign {
        get { return (xx[(int)eCDOffset.TempSensorOffsetSign]); }
        set { xx[(int)eCDOffset.TempSensorOffsetSign] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// Single byte at 0x66, the last scalar field before the text blocks.
      /// </summary>
      public byte AutoCalibrateEnable {
        get { return (xx[(int)eCDOffset.AutoCalibrateEnable]); }
        set { xx[(int)eCDOffset.AutoCalibrateEnable] = (byte)(value & 0xFF); }
      }
      /// <summary>
      /// 64-byte ASCII text block at 0x98..0xD7. The getter always returns 64 characters when it
      /// succeeds, with unused bytes shown as spaces, so callers that want the bare text must trim
      /// it.
      /// </summary>
      public string CCAInfo {
        get {
          string rv = "";
          byte[] buff = new byte[MfgDataNBytesCCAInfo];
          try {
            // Zero bytes become spaces (0x20) so that an erased or zero-filled block reads as
            // blank text instead of NUL characters.
            for (int i = 0; i < MfgDataNBytesCCAInfo; i++) buff[i] = (xx[(int)eCDOffset.CCAInfo + i] == 0) ? (byte)0x20 : xx[(int)eCDOffset.CCAInfo + i];
            Encoding ascii = Encoding.ASCII;
            // ASCII maps each byte to one character, so the array has exactly 64 entries. Bytes
            // above 0x7F decode to '?'.
            Char[] asciiChars = new Char[ascii.GetCharCount(buff, 0, buff.Length)];
            ascii.GetChars(buff, 0, buff.Length, asciiChars, 0);
            rv = new string(asciiChars);
          } catch { } // if error, just let default "" be returned
          return(rv);
        }
        // Pads the whole field with spaces, overlays the new text, and then writes all 64 bytes.
        // Text from a previous, longer value never remains.
        set {
          string val = value;
          byte [] buff = new byte[MfgDataNBytesCCAInfo];
          int i;
          for (i = 0; i < MfgDataNBytesCCAInfo; i++) buff[i] = 0x20;
          // Characters beyond 64 are dropped, and each character is cut to its low eight bits, so
          // 'é' (U+00E9) is stored as 0xE9 and later reads back as '?'. A null value throws
          // NullReferenceException at val.Length. For example, "AB" is stored as 0x41, 0x42
          // followed by 62 spaces.
          for (i = 0; i < val.Length && i < MfgDataNBytesCCAInfo; i++) buff[i] = (byte)(val[i]);
          for (i = 0; i < MfgDataNBytesCCAInfo; i++) xx[(int)eCDOffset.CCAInfo + i] = buff[i];
        }
      } // End of public string CCAInfo
      /// <summary>
      /// Same fixed-width text handling as CCAInfo, for the 64 bytes at 0xD8..0x117.
      /// </summary>
      public string UnitInfo {
        get {
          string rv = "";
          byte[] buff = new byte[MfgDataNBytesUnitInfo];
          try {
            // Zero bytes become spaces, as in CCAInfo.
            for (int i = 0; i < MfgDataNBytesUnitInfo; i++) buff[i] = (xx[(int)eCDOffset.UnitInfo + i] == 0) ? (byte)0x20 : xx[(int)eCDOffset.UnitInfo + i];
            Encoding ascii = Encoding.ASCII;
            Char[] asciiChars = new Char[ascii.GetCharCount(buff, 0, buff.Length)];
            ascii.GetChars(buff, 0, buff.Length, asciiChars, 0);
            rv = new string(asciiChars);
          }
          catch { } // if error, just let default "" be returned
          return (rv);
        }
        set {
          string val = value;
          byte[] buff = new byte[MfgDataNBytesUnitInfo];
          int i;
          for (i = 0; i < MfgDataNBytesUnitInfo; i++) buff[i] = 0x20;
          // Truncates to 64 characters and keeps the low byte of each character. A null value
          // throws.
          for (i = 0; i < val.Length && i < MfgDataNBytesUnitInfo; i++) buff[i] = (byte)(val[i]);
          for (i = 0; i < MfgDataNBytesUnitInfo; i++) xx[(int)eCDOffset.UnitInfo + i] = buff[i];
        }
      } // End of public string UnitInfo
      /// <summary>
      /// Same text handling for the 64 bytes at 0x118..0x157.
      /// </summary>
      public string TcxoInfo {
        get {
          string rv = "";
          byte[] buff = new byte[MfgDataNBytesTcxoInfo];
          try {
            for (int i = 0; i < MfgDataNBytesTcxoInfo; i++) buff[i] = (xx[(int)eCDOffset.TcxoInfo + i] == 0) ? (byte)0x20 : xx[(int)eCDOffset.TcxoInfo + i];
            Encoding ascii = Encoding.ASCII;
            Char[] asciiChars = new Char[ascii.GetCharCount(buff, 0, buff.Length)];
            ascii.GetChars(buff, 0, buff.Length, asciiChars, 0);
            rv = new string(asciiChars);
          }
          catch { } // if error, just let default "" be returned
          return (rv);
        }
        set {
          string val = value;
          byte[] buff = new byte[MfgDataNBytesTcxoInfo];
          int i;
          for (i = 0; i < MfgDataNBytesTcxoInfo; i++) buff[i] = 0x20;
          // Truncates to 64 characters and keeps the low byte of each character. A null value
          // throws.
          for (i = 0; i < val.Length && i < MfgDataNBytesTcxoInfo; i++) buff[i] = (byte)(val[i]);
          for (i = 0; i < MfgDataNBytesTcxoInfo; i++) xx[(int)eCDOffset.TcxoInfo + i] = buff[i];
        }
      } // End of public string TcxoInfo
      /// <summary>
      /// An 8-byte text field at 0x158..0x15F. The offset is stored as characters, not as a number,
      /// so a caller must parse it. For example, "+1.25" is stored as five characters followed by
      /// three spaces and reads back with those spaces.
      /// </summary>
      public string TcxoFreqOffset {
        get {
          string rv = "";
          byte[] buff = new byte[MfgDataNBytesTcxoFreqOffset];
          try {
            for (int i = 0; i < MfgDataNBytesTcxoFreqOffset; i++) buff[i] = (xx[(int)eCDOffset.TcxoFreqOffset + i] == 0) ? (byte)0x20 : xx[(int)eCDOffset.TcxoFreqOffset + i];
            Encoding ascii = Encoding.ASCII;
            Char[] asciiChars = new Char[ascii.GetCharCount(buff, 0, buff.Length)];
            ascii.GetChars(buff, 0, buff.Length, asciiChars, 0);
            rv = new string(asciiChars);
          }
          catch { } // if error, just let default "" be returned
          return (rv);
        }
        set {
          string val = value;
          byte[] buff = new byte[MfgDataNBytesTcxoFreqOffset];
          int i;
          for (i = 0; i < MfgDataNBytesTcxoFreqOffset; i++) buff[i] = 0x20;
          // Only the first eight characters are kept. A longer string such as "-12.34567" loses
          // its final character.
          for (i = 0; i < val.Length && i < MfgDataNBytesTcxoFreqOffset; i++) buff[i] = (byte)(val[i]);
          for (i = 0; i < MfgDataNBytesTcxoFreqOffset; i++) xx[(int)eCDOffset.TcxoFreqOffset + i] = buff[i];
        }
      } // End of public string TcxoFreqOffset
      /// <summary>
      /// Same 64-byte text handling for 0x160..0x19F.
      /// </summary>
      public string PAInfo {
        get {
          string rv = "";
          byte[] buff = new byte[MfgDataNBytesPAInfo];
          try {
            for (int i = 0; i < MfgDataNBytesPAInfo; i++) buff[i] = (xx[(int)eCDOffset.PAInfo + i] == 0) ? (byte)0x20 : xx[(int)eCDOffset.PAInfo + i];
            Encoding ascii = Encoding.ASCII;
            Char[] asciiChars = new Char[ascii.GetCharCount(buff, 0, buff.Length)];
            ascii.GetChars(buff, 0, buff.Length, asciiChars, 0);
            rv = new string(asciiChars);
          }
          catch { } // if error, just let default "" be returned
          return (rv);
        }
        set {
          string val = value;
          byte[] buff = new byte[MfgDataNBytesPAInfo];
          int i;
          for (i = 0; i < MfgDataNBytesPAInfo; i++) buff[i] = 0x20;
          // Truncates to 64 characters and keeps the low byte of each character. A null value
          // throws.
          for (i = 0; i < val.Length && i < MfgDataNBytesPAInfo; i++) buff[i] = (byte)(val[i]);
          for (i = 0; i < MfgDataNBytesPAInfo; i++) xx[(int)eCDOffset.PAInfo + i] = buff[i];
        }
      } // End of public string PAInfo
      /// <summary>
      /// Same 64-byte text handling for 0x1A0..0x1DF, which ends just before the first Goes300
      /// value at 0x1E0.
      /// </summary>
      public string GpsInfo {
        get {
          string rv = "";
          byte[] buff = new byte[MfgDataNBytesGpsInfo];
          try {
            for (int i = 0; i < MfgDataNBytesGpsInfo; i++) buff[i] = (xx[(int)eCDOffset.GpsInfo + i] == 0) ? (byte)0x20 : xx[(int)eCDOffset.GpsInfo + i];
            Encoding ascii = Encoding.ASCII;
            Char[] asciiChars = new Char[ascii.GetCharCount(buff, 0, buff.Length)];
            ascii.GetChars(buff, 0, buff.Length, asciiChars, 0);
            rv = new string(asciiChars);
          }
          catch { } // if error, just let default "" be returned
          return (rv);
        }
        set {
          string val = value;
          byte[] buff = new byte[MfgDataNBytesGpsInfo];
          int i;
          for (i = 0; i < MfgDataNBytesGpsInfo; i++) buff[i] = 0x20;
          // Truncates to 64 characters and keeps the low byte of each character. A null value
          // throws.
          for (i = 0; i < val.Length && i < MfgDataNBytesGpsInfo; i++) buff[i] = (byte)(val[i]);
          for (i = 0; i < MfgDataNBytesGpsInfo; i++) xx[(int)eCDOffset.GpsInfo + i] = buff[i];
        }
      }

      /* GOES HDR symbol factory cal offsets */
      /* SE1200/SE1700 data */
      public int Goes300Sym0ITemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym0ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym0ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym0ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym0ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym45ITemp1 {
        // 45-degree entry at 0x1E2 and 0x1E3.
        get { return ((xx[(int)eCDOffset.Goes300Sym45ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym45ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym45ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym45ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym90ITemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym90ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym90ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym90ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym90ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym135ITemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym135ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym135ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym135ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym135ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym180ITemp1 {
        // 180-degree entry at 0x1E8 and 0x1E9.
        get { return ((xx[(int)eCDOffset.Goes300Sym180ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym180ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym180ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym180ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym225ITemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym225ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym225ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym225ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym225ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym270ITemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym270ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym270ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym270ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym270ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym315ITemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym315ITemp1] << 8) + xx[(int)eCDOffset.Goes300Sym315ITemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym315ITemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym315ITemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym0QTemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym0QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym0QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym0QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym0QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym45QTemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym45QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym45QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym45QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym45QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym90QTemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym90QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym90QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym90QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym90QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym135QTemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym135QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym135QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym135QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym135QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym180QTemp1 {
        // 180-degree Q entry at 0x1F8 and 0x1F9.
        get { return ((xx[(int)eCDOffset.Goes300Sym180QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym180QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym180QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym180QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym225QTemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym225QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym225QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym225QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym225QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym270QTemp1 {
        get { return ((xx[(int)eCDOffset.Goes300Sym270QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym270QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym270QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym270QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym315QTemp1 {
        // Last Temp1 entry, at 0x1FE and 0x1FF.
        get { return ((xx[(int)eCDOffset.Goes300Sym315QTemp1] << 8) + xx[(int)eCDOffset.Goes300Sym315QTemp1 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym315QTemp1] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym315QTemp1 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym0ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym0ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym0ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym0ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym0ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym45ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym45ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym45ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym45ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym45ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym90ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym90ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym90ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym90ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym90ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym135ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym135ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym135ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym135ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym135ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym180ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym180ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym180ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym180ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym180ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym225ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym225ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym225ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym225ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym225ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym270ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym270ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym270ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym270ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym270ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym315ITemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym315ITemp2] << 8) + xx[(int)eCDOffset.Goes300Sym315ITemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym315ITemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym315ITemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym0QTemp2 {
        // The Temp2 Q table starts at 0x230 and follows the same angle order.
        get { return ((xx[(int)eCDOffset.Goes300Sym0QTemp2] << 8) + xx[(int)eCDOffset.Goes300Sym0QTemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym0QTemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym0QTemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym45QTemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym45QTemp2] << 8) + xx[(int)eCDOffset.Goes300Sym45QTemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym45QTemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym45QTemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym90QTemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym90QTemp2] << 8) + xx[(int)eCDOffset.Goes300Sym90QTemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym90QTemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym90QTemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym135QTemp2 {
        get { return ((xx[(int)eCDOffset.Goes300Sym135QTemp2] << 8) + xx[(int)eCDOffset.Goes300Sym135QTemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym135QTemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym135QTemp2 + 1] = (byte)(value & 0xFF); }
      }
      public int Goes300Sym180QTemp2 {
        // 180-degree Temp2 Q entry at 0x238 and 0x239. Setting a value outside 0..65535 keeps only
        // its low 16 bits, as for every 16-bit field above.
        get { return ((xx[(int)eCDOffset.Goes300Sym180QTemp2] << 8) + xx[(int)eCDOffset.Goes300Sym180QTemp2 + 1]); }
        set { xx[(int)eCDOffset.Goes300Sym180QTemp2] = (byte)(value >> 8); xx[(int)eCDOffset.Goes300Sym180QTemp2 + 1] = (byte)(value & 0xFF); }
      }
    }
  }
}
