/*
 * Converts between an eight-byte transmitter time-of-day record and PC DateTime values, packs
 * big-endian 32-bit values into fixed positions 1052 to 1232 of xx, and decodes fields from a
 * 115-byte status record. XmtrTod holds one byte array whose slots are named by eXTOffset. Its
 * constructors, DateTimeToTod and the typed properties all write that same array, and ActualYear,
 * ActualMonth, ActualDay, TodToDateTime and XmtrTodToTodClockInt32 read it back through those
 * properties. Years are kept as an offset from 1992, and the day of the year is split over two
 * bytes. MfgData's properties each move one int to or from four fixed indices of xx. StatusData
 * copies a record once, and its decoding properties read big-endian integers, signed bytes,
 * fixed-point values and space-padded ASCII text from hard-coded offsets.
 */
using System;

namespace WellaVio
{
    public partial class SE12Control
    {
        //----------------------------------------------------------------------
        /// <summary>
        /// Time of day class supporting GOES Xmtr TOD.
        /// </summary>
        public class XmtrTod
        {
            //------------------------------------------------------------------
            // Private fields
            //------------------------------------------------------------------
            private const int rspOffset = 4;
            /// <summary>
            /// Length of the array each instance allocates. Both constructors clear or copy exactly
            /// this many bytes, and the eXTOffset values 0 to 7 index into it.
            /// </summary>
            public const int XmtrTodNBytes = 8;
            /// <summary>
            /// Starts false. The constructors and DateTimeToTod set it to true. After that, only
            /// the valid setter can clear it again.
            /// </summary>
            private bool _valid = false;
            /// <summary>
            /// Per-instance storage that every field property reads and writes in place. Swapping
            /// it through todData changes what all of them see.
            /// </summary>
            private byte[] _todData = new byte[XmtrTodNBytes];

            //------------------------------------------------------------------
            /// <summary>
            /// Enumerated TOD buffer array index table. Each entry represents 
            /// the array index entry for the nth byte received from the Xmtr.
            /// </summary>
            public enum eXTOffset : int
            {
                /// <summary>
                /// Byte 0 of the xtmr response
                /// </summary>
                TOD7 = 0,
                /// <summary>
                /// Byte 1 of the xtmr response
                /// </summary>
                Year = 1,
                /// <summary>
                /// Byte 2 of the xtmr response
                /// </summary>
                JulianDayMsb = 2,
                /// <summary>
                /// Byte 3 of the xtmr response
                /// </summary>
                JulianDayLsb = 3,
                /// <summary>
                /// Byte 4 of the xtmr response
                /// </summary>
                Hour = 4,
                /// <summary>
                /// Byte 5 of the xtmr response
                /// </summary>
                Minute = 5,
                /// <summary>
                /// Byte 6 of the xtmr response
                /// </summary>
                Second = 6,
                /// <summary>
                /// Byte 7 of the xtmr response
                /// </summary>
                Sec10th = 7,
            }

            //------------------------------------------------------------------
            // Constructors
            //------------------------------------------------------------------


            //------------------------------------------------------------------
            /// <summary>
            /// Constructor to create and load a TOD based on the PC.
            /// </summary>
            /// <param name="loadPcTime">
            /// True: Load the TOD from the PC.
            /// False: Instantiate an empty (all zeros) TOD.</param>
            public XmtrTod(bool loadPcTime)
            {
                // Start with an empty TOD.
                for (int i = 0; i < XmtrTod.XmtrTodNBytes; i++)
                {
                    // Clearing first leaves offset 0 (TOD7) at zero in both branches below,
                    // because neither branch writes that slot.
                    _todData[i] = 0;
                }

                // True fills the fields from the PC clock. False writes the fixed starting time:
                // year offset 0, day 1, 00:00:00.0.
                if (loadPcTime)
                {
                    // Read once, so all fields come from a single instant and a rollover between
                    // reads cannot mix, for example, one minute's hour with the next minute's
                    // seconds. This is local time, not UTC.
                    DateTime dt = DateTime.Now;

                    // Fill in the TOD from the PC's clock.
                    //      Since the TOD (calendar) is supposed to start at 1992,
                    //      load the xtmr's TOD's year from the PC's year minus 1992.
                    this.xmtrTodYear = dt.Year - 1992;
                    // The julianDay setter splits whatever day number the helper returns across
                    // offsets 2 (high byte) and 3 (low byte).
                    this.julianDay = SE12Control.GetJulianDay(dt.Year, dt.Month, dt.Day);
                    // Hour, minute and second already fit one byte each (0–23, 0–59, 0–59), so
                    // storing them directly loses nothing.
                    this.hour = dt.Hour;
                    this.minute = dt.Minute;
                    this.second = dt.Second;
                    // Integer division turns milliseconds 0–999 into tenths 0–9. For example, 874
                    // ms stores 8 and the remaining 74 ms are dropped.
                    this.sec10th = dt.Millisecond / 100;
                }
                else
                {
                    // Offset 0 makes ActualYear return 1992.
                    this.xmtrTodYear = 0;
                    // Day 1 rather than 0 means this blank TOD gives 0 from
                    // XmtrTodToTodClockInt32: no leap days for offset 0, and (1 - 1) × 86400 adds
                    // nothing.
                    this.julianDay = 1;
                    this.hour = 0;
                    this.minute = 0;
                    this.second = 0;
                    this.sec10th = 0;
                }

                // Set after either branch. Nothing in this constructor can leave the object
                // half-built once the array exists.
                this.valid = true;
            }

            //------------------------------------------------------------------
            /// <summary>
            /// Constructor that instantiates a TOD from an xmtr equated TOD array
            /// read from the xmtr.
            /// </summary>
            /// <param name="xmtrTodBytes">
            /// An xmtr equated TOD array read from the xmtr.</param>
            public XmtrTod(byte[] xmtrTodBytes)
            {

                // Start with an empty TOD and load the xmtrTodBytes.
                for (int i = 0; i < XmtrTod.XmtrTodNBytes; i++)
                {
                    // Copies exactly eight bytes, so later changes to the caller's array do not
                    // affect this instance and any extra bytes are ignored. A shorter array throws
                    // IndexOutOfRangeException and a null one throws NullReferenceException.
                    _todData[i] = xmtrTodBytes[i];
                }

                // No content check is made. Any eight bytes, including out-of-range hours or days,
                // are accepted as valid here and only fail later in TodToDateTime.
                this.valid = true;
            }

            //------------------------------------------------------------------
            /// <summary>
            /// True if the instance is constructed properly.
            /// </summary>
            public bool valid
            {
                get { return _valid; }
                set { _valid = value; }
            }

            //------------------------------------------------------------------
            /// <summary>
            /// The InstrumentTod buffer
            /// </summary>
            public byte[] todData
            {
                // Returns the live array, not a copy, so writes through the returned reference
                // change this TOD immediately.
                get { return _todData; }
                // Adopts the caller's array by reference. It must hold at least eight bytes or
                // every field property will throw when indexing offsets up to 7.
                set { _todData = value; }
            }

            //------------------------------------------------------------------
            /// <summary>
            /// The current year of the GOES Xmtr TOD array.
            /// </summary>
            public int xmtrTodYear
            {
                // One raw byte, 0–255, counted from 1992. ActualYear adds the base back.
                get { return _todData[(int)eXTOffset.Year]; }
                // The byte cast keeps only the low eight bits in the default unchecked context.
                // For example, 2024 - 1992 = 32 stores 32, but a negative offset (a year before
                // 1992) or one above 255 does not read back unchanged.
                set { _todData[(int)eXTOffset.Year] = (byte)value; }
            }
            //------------------------------------------------------------------
            /// <summary>
            /// The current julian calendar day of the GOES Xmtr TOD array.
            /// </summary>
            public int julianDay
            {
                get
                {
                    // Reads the high byte first from offset 2.
                    int jd = _todData[(int)eXTOffset.JulianDayMsb];
                    // Shifts it up and adds the low byte: bytes 0x01, 0x2C give 256 + 44 = 300.
                    // The result is always 0–65535.
                    jd = (jd << 8) + _todData[(int)eXTOffset.JulianDayLsb];
                    return jd;
                }
                set
                {
                    // Days up to 366 need the second byte, because one byte stops at 255.
                    int jd = value;
                    // 300 >> 8 = 1 is the high byte. Bits above 16 are lost by the byte cast, so
                    // values over 65535 wrap.
                    _todData[(int)eXTOffset.JulianDayMsb] = (byte)(jd >> 8);
                    // Masking keeps the low eight bits: 300 & 0xff = 44.
                    _todData[(int)eXTOffset.JulianDayLsb] = (byte)(jd & 0xff);
                }

            }
            //------------------------------------------------------------------
            /// <summary>
            /// The current hour of the GOES Xmtr TOD array.
            /// </summary>
            public int hour
            {
                get { return _todData[(int)eXTOffset.Hour]; }
                // Stored without a range check, so 24 or more is accepted here and only rejected
                // when TodToDateTime parses the text.
                set { _todData[(int)eXTOffset.Hour] = (byte)value; }
            }
            //------------------------------------------------------------------
            /// <summary>
            /// The current minute of the GOES Xmtr TOD array.
            /// </summary>
            public int minute
            {
                get { return _todData[(int)eXTOffset.Minute]; }
                // Same unchecked one-byte store. Minutes of 60 or more pass here but break
                // TodToDateTime.
                set { _todData[(int)eXTOffset.Minute] = (byte)value; }
            }
            //------------------------------------------------------------------
            /// <summary>
            /// The current second of the GOES Xmtr TOD array.
            /// </summary>
            public int second
            {
                get { return _todData[(int)eXTOffset.Second]; }
                // Same one-byte store with no range check for seconds.
                set { _todData[(int)eXTOffset.Second] = (byte)value; }
            }
            //------------------------------------------------------------------
            /// <summary>
            /// The current tenths of second of the GOES Xmtr TOD array.
            /// </summary>
            public int sec10th
            {
                get { return _todData[(int)eXTOffset.Sec10th]; }
                // Holds 0–9 when filled from a DateTime. A stored value of 10 or more would print
                // as two digits in TodToDateTime and change the parsed fraction.
                set { _todData[(int)eXTOffset.Sec10th] = (byte)value; }
            }

            //------------------------------------------------------------------
            /// <summary>
            /// Calculates the actual year from the xmtr format year.
            /// </summary>
            /// <returns>The actual year from the xmtr format year.</returns>
            public int ActualYear()
            {
                // Reverses the 1992 offset: stored 32 gives 2024, and stored 0 gives 1992.
                return this.xmtrTodYear + 1992;
            }
            //------------------------------------------------------------------
            /// <summary>
            /// Calculates the actual month from the xmtr format year and julianDay.
            /// </summary>
            /// <returns>The actual month from the xmtr format year and julianDay.</returns>
            public int ActualMonth()
            {
                // Initial values are overwritten by the out arguments and are never returned as
                // they stand.
                int mm = 0;
                int dd = 0;
                // Passes the rebuilt full year, not the stored offset, together with the stored
                // day number. Month and day come from one helper call, and only the month is kept.
                SE12Control.JulianDayToMonthDay(this.xmtrTodYear + 1992, this.julianDay, out mm, out dd);
                return mm;
            }
            //------------------------------------------------------------------
            /// <summary>
            /// Calculates the actual day from the xmtr format year and julianDay.
            /// </summary>
            /// <returns>The actual day from the xmtr format year and julianDay.</returns>
            public int ActualDay()
            {
                // Same setup as ActualMonth. The two methods each repeat the conversion rather
                // than sharing a result.
                int mm = 0;
                int dd = 0;
                // Identical call to the one in ActualMonth, but only the day of the month is
                // returned.
                SE12Control.JulianDayToMonthDay(this.xmtrTodYear + 1992, this.julianDay, out mm, out dd);
                return dd;
            }

            //------------------------------------------------------------------
            /// <summary>
            /// Determines the PC DataTime from this instrument TOD.
            /// </summary>
            /// <returns>DateTime from this instrument TOD.</returns>
            public DateTime TodToDateTime()
            {
                // Month first, then day, then four-digit year, which the invariant culture used in
                // the parse below reads as month/day/year. For example, month 3, day 7, year 2020
                // gives "03/07/2020".
                string sDate =
                    this.ActualMonth().ToString("D2") + "/" +
                    this.ActualDay().ToString("D2") + "/" +
                    this.ActualYear().ToString("D4");

                string sDoy = SE12Control.GetJulianDay(this.ActualYear(), this.ActualMonth(), this.ActualDay()).ToString("D3");

                // Builds HH:mm:ss.f text. Hour 9, minute 5, second 4, tenths 6 give "09:05:04.6",
                // which parses as 600 ms.
                string sTimeOfDay =
                    this.hour.ToString("D2") + ":" +
                    this.minute.ToString("D2") + ":" +
                    this.second.ToString("D2") + "." +
                    this.sec10th.ToString("D1");


                // The result has DateTimeKind.Unspecified because the text carries no offset.
                // Out-of-range fields, such as hour 24 or minute 60, make Parse throw
                // FormatException.
                return DateTime.Parse(
                    sDate + " " +
                    sTimeOfDay,
                    System.Globalization.CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Loads a DateTime OA Automation time into the GOES Xmtr TOD.
            /// </summary>
            /// <param name="uutTime">DateTime OA Automation time.</param>
            public void DateTimeToTod(DateTime uutTime)
            {
                //Need to convert the DateTime to an 8 byte Time Of Day (TOD).
                xmtrTodYear = uutTime.Year - 1992;
                // DayOfYear is 1–366 and already counts leap days, so no helper call is needed
                // here. The julianDay setter splits it over two bytes.
                julianDay = uutTime.DayOfYear;
                hour = uutTime.Hour;
                minute = uutTime.Minute;
                second = uutTime.Second;
                // Sub-tenth precision is lost: 999 ms stores 9, which reads back as 900 ms.
                sec10th = uutTime.Millisecond / 100;
                // Lets a TOD built empty or cleared be marked usable again after reloading.
                this.valid = true;
            }
            //------------------------------------------------------------------
            /// <summary>
            /// Calculates the instrument/xmtr TOD to the celestial TOD.
            /// The celestial TOD is used to cleanly reference and compare time in
            /// seconds as if the time is linear. The instrument TOD's Year and day
            /// can make it difficult to compare time references in seconds.
            /// </summary>
            /// <returns>The calculated TOD in seconds.</returns>
            public Int32 XmtrTodToTodClockInt32()
            {
                // Sums whole seconds from the year offset, day, hour, minute and second fields
                // into one linear count. The tenths byte is not used, so the resolution is one
                // second.
                Int32 xTod = 0;
                int leapYears;

                // Offset 0 adds no leap days. For higher offsets the count is ((offset - 1) / 4) +
                // 1 with integer division: offset 1 gives 1, 4 gives 1, 5 gives 2, and 9 gives 3.
                if (this.xmtrTodYear > 0)
                {
                    // Calculate how many leap years have passed.
                    leapYears = ((this.xmtrTodYear - 1) / 4 ) + 1;
                }
                else
                {
                    // The base year itself contributes no extra day.
                    leapYears = 0;
                }

                // Starts from whole years, each counted as 365 days.
                xTod = this.xmtrTodYear;
                // 31536000 is 365 × 86400, the seconds in a 365-day year. For example, offset 2
                // gives 63072000.
                xTod *= 31536000;
                // Adds one day of seconds per counted leap year. Offset 2 counts 1 leap day,
                // giving 63072000 + 86400 = 63158400.
                xTod += leapYears * 86400;

                // Day 1 is the start of the year, so one is subtracted. Day 10 contributes 9 days.
                int JdayBias = this.julianDay - 1;
                // 9 × 86400 = 777600 seconds for day 10.
                JdayBias *= 86400;
                // Continuing the example: 63158400 + 777600 = 63936000.
                xTod += JdayBias;

                // doyTime is reused for each time-of-day part in turn.
                Int32 doyTime = this.hour;
                // Hour 1 adds 3600.
                doyTime *= 3600;
                xTod += doyTime;

                // Minute 2 adds 120.
                doyTime = this.minute;
                doyTime *= 60;
                xTod += doyTime;

                // Second 3 adds 3.
                doyTime = this.second;
                xTod += doyTime;

                // Offset 2, day 10, 01:02:03 therefore gives 63936000 + 3600 + 120 + 3 = 63939723.
                return xTod;
            }
        }

        //----------------------------------------------------------------------
        public partial class MfgData
        {
            //------------------------------------------------------------------
            public int GoesHdr2_TcxoTempErrorTblLen
            {
                get 
                { 
                    // Joins four consecutive elements of xx, most significant first, from indices
                    // 1052–1055. Elements 0x00, 0x00, 0x01, 0x2C give 300.
                    return 
                        ( xx[ 1052 ] << 24 ) + 
                        ( xx[ 1053 ] << 16 ) +
                        ( xx[ 1054 ] <<  8 ) +
                        ( xx[ 1055 ] );
                }
                set
                {
                    // Writes the top byte. The >> shift is arithmetic, so negative values keep
                    // their sign bits: -2 >> 24 is -1, and masking gives 0xFF.
                    xx[ 1052 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1053 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1054 ] = (byte) ( (value >>  8) & 0x00ff );
                    // Low byte last. -2 is stored as FF FF FF FE, and reading back shifts 0xFF
                    // into bit 31, which restores -2.
                    xx[ 1055 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Error table bins start right after the length word. Bin n sits at 1056 + 4 × n, so
            /// bin 0 uses 1056–1059.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin0
            {
                get 
                {
                    return 
                        ( xx[ 1056 ] << 24 ) + 
                        ( xx[ 1057 ] << 16 ) +
                        ( xx[ 1058 ] <<  8 ) +
                        ( xx[ 1059 ] );
                }
                set
                {
                    // Same big-endian split as the table length, at 1056–1059. 0x12345678 stores
                    // 0x12, 0x34, 0x56, 0x78.
                    xx[ 1056 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1057 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1058 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1059 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 1 at 1060–1063, following bin 0 with no gap.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin1
            {
                get 
                { 
                    return 
                        ( xx[ 1060 ] << 24 ) + 
                        ( xx[ 1061 ] << 16 ) +
                        ( xx[ 1062 ] <<  8 ) +
                        ( xx[ 1063 ] );
                }
                set
                {
                    // Value 1000 stores 0x00, 0x00, 0x03, 0xE8 at 1060–1063.
                    xx[ 1060 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1061 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1062 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1063 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 2: 1056 + 8 = 1064, through 1067.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin2
            {
                get 
                { 
                    return 
                        ( xx[ 1064 ] << 24 ) + 
                        ( xx[ 1065 ] << 16 ) +
                        ( xx[ 1066 ] <<  8 ) +
                        ( xx[ 1067 ] );
                }
                set
                {
                    xx[ 1064 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1065 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1066 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1067 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 3 at 1068–1071.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin3
            {
                get 
                { 
                    return 
                        ( xx[ 1068 ] << 24 ) + 
                        ( xx[ 1069 ] << 16 ) +
                        ( xx[ 1070 ] <<  8 ) +
                        ( xx[ 1071 ] );
                }
                set
                {
                    xx[ 1068 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1069 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1070 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1071 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 4 at 1072–1075.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin4
            {
                get 
                { 
                    return 
                        ( xx[ 1072 ] << 24 ) + 
                        ( xx[ 1073 ] << 16 ) +
                        ( xx[ 1074 ] <<  8 ) +
                        ( xx[ 1075 ] );
                }
                set
                {
                    xx[ 1072 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1073 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1074 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1075 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// Bin 5 at 1076–1079.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin5
            {
                get 
                { 
                    return 
                        ( xx[ 1076 ] << 24 ) + 
                        ( xx[ 1077 ] << 16 ) +
                        ( xx[ 1078 ] <<  8 ) +
                        ( xx[ 1079 ] );
                }
                set
                {
                    xx[ 1076 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1077 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1078 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1079 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 6 at 1080–1083.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin6
            {
                get 
                { 
                    return 
                        ( xx[ 1080 ] << 24 ) + 
                        ( xx[ 1081 ] << 16 ) +
                        ( xx[ 1082 ] <<  8 ) +
                        ( xx[ 1083 ] );
                }
                set
                {
                    xx[ 1080 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1081 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1082 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1083 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 7 at 1084–1087.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin7
            {
                get 
                { 
                    return 
                        ( xx[ 1084 ] << 24 ) + 
                        ( xx[ 1085 ] << 16 ) +
                        ( xx[ 1086 ] <<  8 ) +
                        ( xx[ 1087 ] );
                }
                set
                {
                    xx[ 1084 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1085 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1086 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1087 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// Bin 8 at 1088–1091.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin8
            {
                get 
                { 
                    return 
                        ( xx[ 1088 ] << 24 ) + 
                        ( xx[ 1089 ] << 16 ) +
                        ( xx[ 1090 ] <<  8 ) +
                        ( xx[ 1091 ] );
                }
                set
                {
                    xx[ 1088 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1089 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1090 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1091 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 9 at 1092–1095.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin9
            {
                get 
                { 
                    return 
                        ( xx[ 1092 ] << 24 ) + 
                        ( xx[ 1093 ] << 16 ) +
                        ( xx[ 1094 ] <<  8 ) +
                        ( xx[ 1095 ] );
                }
                set
                {
                    xx[ 1092 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1093 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1094 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1095 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 10: 1056 + 40 = 1096, through 1099.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin10
            {
                get 
                { 
                    return 
                        ( xx[ 1096 ] << 24 ) + 
                        ( xx[ 1097 ] << 16 ) +
                        ( xx[ 1098 ] <<  8 ) +
                        ( xx[ 1099 ] );
                }
                set
                {
                    // A value of 65536 stores 0x00, 0x01, 0x00, 0x00 at 1096–1099.
                    xx[ 1096 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1097 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1098 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1099 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 11 at 1100–1103.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin11
            {
                get 
                { 
                    return 
                        ( xx[ 1100 ] << 24 ) + 
                        ( xx[ 1101 ] << 16 ) +
                        ( xx[ 1102 ] <<  8 ) +
                        ( xx[ 1103 ] );
                }
                set
                {
                    xx[ 1100 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1101 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1102 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1103 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// Bin 12 at 1104–1107.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin12
            {
                get 
                { 
                    return 
                        ( xx[ 1104 ] << 24 ) + 
                        ( xx[ 1105 ] << 16 ) +
                        ( xx[ 1106 ] <<  8 ) +
                        ( xx[ 1107 ] );
                }
                set
                {
                    xx[ 1104 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1105 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1106 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1107 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 13 at 1108–1111.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin13
            {
                get 
                { 
                    return 
                        ( xx[ 1108 ] << 24 ) + 
                        ( xx[ 1109 ] << 16 ) +
                        ( xx[ 1110 ] <<  8 ) +
                        ( xx[ 1111 ] );
                }
                set
                {
                    xx[ 1108 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1109 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1110 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1111 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 14 at 1112–1115.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin14
            {
                get 
                { 
                    return 
                        ( xx[ 1112 ] << 24 ) + 
                        ( xx[ 1113 ] << 16 ) +
                        ( xx[ 1114 ] <<  8 ) +
                        ( xx[ 1115 ] );
                }
                set
                {
                    xx[ 1112 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1113 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1114 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1115 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 15 at 1116–1119.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin15
            {
                get 
                { 
                    return 
                        ( xx[ 1116 ] << 24 ) + 
                        ( xx[ 1117 ] << 16 ) +
                        ( xx[ 1118 ] <<  8 ) +
                        ( xx[ 1119 ] );
                }
                set
                {
                    xx[ 1116 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1117 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1118 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1119 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// Bin 16 at 1120–1123.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin16
            {
                get 
                { 
                    return 
                        ( xx[ 1120 ] << 24 ) + 
                        ( xx[ 1121 ] << 16 ) +
                        ( xx[ 1122 ] <<  8 ) +
                        ( xx[ 1123 ] );
                }
                set
                {
                    xx[ 1120 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1121 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1122 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1123 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 17 at 1124–1127.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin17
            {
                get 
                { 
                    return 
                        ( xx[ 1124 ] << 24 ) + 
                        ( xx[ 1125 ] << 16 ) +
                        ( xx[ 1126 ] <<  8 ) +
                        ( xx[ 1127 ] );
                }
                set
                {
                    xx[ 1124 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1125 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1126 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1127 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 18 at 1128–1131.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin18
            {
                get 
                { 
                    return 
                        ( xx[ 1128 ] << 24 ) + 
                        ( xx[ 1129 ] << 16 ) +
                        ( xx[ 1130 ] <<  8 ) +
                        ( xx[ 1131 ] );
                }
                set
                {
                    xx[ 1128 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1129 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1130 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1131 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 19 at 1132–1135.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin19
            {
                get 
                { 
                    return 
                        ( xx[ 1132 ] << 24 ) + 
                        ( xx[ 1133 ] << 16 ) +
                        ( xx[ 1134 ] <<  8 ) +
                        ( xx[ 1135 ] );
                }
                set
                {
                    xx[ 1132 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1133 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1134 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1135 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 20: 1056 + 80 = 1136, through 1139.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin20
            {
                get 
                { 
                    return 
                        ( xx[ 1136 ] << 24 ) + 
                        ( xx[ 1137 ] << 16 ) +
                        ( xx[ 1138 ] <<  8 ) +
                        ( xx[ 1139 ] );
                }
                set
                {
                    xx[ 1136 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1137 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1138 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1139 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// Bin 21 at 1140–1143.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin21
            {
                get 
                { 
                    return 
                        ( xx[ 1140 ] << 24 ) + 
                        ( xx[ 1141 ] << 16 ) +
                        ( xx[ 1142 ] <<  8 ) +
                        ( xx[ 1143 ] );
                }
                set
                {
                    xx[ 1140 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1141 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1142 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1143 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 22 at 1144–1147.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin22
            {
                get 
                { 
                    return 
                        ( xx[ 1144 ] << 24 ) + 
                        ( xx[ 1145 ] << 16 ) +
                        ( xx[ 1146 ] <<  8 ) +
                        ( xx[ 1147 ] );
                }
                set
                {
                    xx[ 1144 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1145 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1146 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1147 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 23 at 1148–1151.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin23
            {
                get 
                { 
                    return 
                        ( xx[ 1148 ] << 24 ) + 
                        ( xx[ 1149 ] << 16 ) +
                        ( xx[ 1150 ] <<  8 ) +
                        ( xx[ 1151 ] );
                }
                set
                {
                    xx[ 1148 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1149 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1150 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1151 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 24 at 1152–1155.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin24
            {
                get 
                { 
                    return 
                        ( xx[ 1152 ] << 24 ) + 
                        ( xx[ 1153 ] << 16 ) +
                        ( xx[ 1154 ] <<  8 ) +
                        ( xx[ 1155 ] );
                }
                set
                {
                    xx[ 1152 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1153 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1154 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1155 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// Bin 25 at 1156–1159.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin25
            {
                get 
                { 
                    return 
                        ( xx[ 1156 ] << 24 ) + 
                        ( xx[ 1157 ] << 16 ) +
                        ( xx[ 1158 ] <<  8 ) +
                        ( xx[ 1159 ] );
                }
                set
                {
                    xx[ 1156 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1157 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1158 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1159 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 26 at 1160–1163.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin26
            {
                get 
                { 
                    return 
                        ( xx[ 1160 ] << 24 ) + 
                        ( xx[ 1161 ] << 16 ) +
                        ( xx[ 1162 ] <<  8 ) +
                        ( xx[ 1163 ] );
                }
                set
                {
                    xx[ 1160 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1161 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1162 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1163 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 27 at 1164–1167.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin27
            {
                get 
                { 
                    return 
                        ( xx[ 1164 ] << 24 ) + 
                        ( xx[ 1165 ] << 16 ) +
                        ( xx[ 1166 ] <<  8 ) +
                        ( xx[ 1167 ] );
                }
                set
                {
                    xx[ 1164 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1165 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1166 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1167 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// Bin 28, the last error bin: 1056 + 112 = 1168, through 1171. Bins 0–28 fill 29 × 4 =
            /// 116 indices.
            /// </summary>
            public int GoesHdr2_TcxoTempErrorBin28
            {
                get 
                { 
                    return 
                        ( xx[ 1168 ] << 24 ) + 
                        ( xx[ 1169 ] << 16 ) +
                        ( xx[ 1170 ] <<  8 ) +
                        ( xx[ 1171 ] );
                }
                set
                {
                    xx[ 1168 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1169 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1170 ] = (byte) ( (value >>  8) & 0x00ff );
                    // The error bins end at 1171, so the next group starts at 1172. Moving any
                    // index here would overlap PABiasTempBin0.
                    xx[ 1171 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// A second table of bins packed right after the error bins. PA bin n sits at 1172 + 4
            /// × n, so bin 0 uses 1172–1175.
            /// </summary>
            public int PABiasTempBin0
            {
                get 
                { 
                    return 
                        ( xx[ 1172 ] << 24 ) + 
                        ( xx[ 1173 ] << 16 ) +
                        ( xx[ 1174 ] <<  8 ) +
                        ( xx[ 1175 ] );
                }
                set
                {
                    // Same big-endian split. -1 stores FF FF FF FF and reads back as -1.
                    xx[ 1172 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1173 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1174 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1175 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 1 at 1176–1179.
            /// </summary>
            public int PABiasTempBin1
            {
                get 
                { 
                    return 
                        ( xx[ 1176 ] << 24 ) + 
                        ( xx[ 1177 ] << 16 ) +
                        ( xx[ 1178 ] <<  8 ) +
                        ( xx[ 1179 ] );
                }
                set
                {
                    xx[ 1176 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1177 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1178 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1179 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 2 at 1180–1183.
            /// </summary>
            public int PABiasTempBin2
            {
                get 
                { 
                    return 
                        ( xx[ 1180 ] << 24 ) + 
                        ( xx[ 1181 ] << 16 ) +
                        ( xx[ 1182 ] <<  8 ) +
                        ( xx[ 1183 ] );
                }
                set
                {
                    xx[ 1180 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1181 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1182 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1183 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 3 at 1184–1187.
            /// </summary>
            public int PABiasTempBin3
            {
                get 
                { 
                    return 
                        ( xx[ 1184 ] << 24 ) + 
                        ( xx[ 1185 ] << 16 ) +
                        ( xx[ 1186 ] <<  8 ) +
                        ( xx[ 1187 ] );
                }
                set
                {
                    xx[ 1184 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1185 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1186 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1187 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 4 at 1188–1191.
            /// </summary>
            public int PABiasTempBin4
            {
                get 
                { 
                    return 
                        ( xx[ 1188 ] << 24 ) + 
                        ( xx[ 1189 ] << 16 ) +
                        ( xx[ 1190 ] <<  8 ) +
                        ( xx[ 1191 ] );
                }
                set
                {
                    xx[ 1188 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1189 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1190 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1191 ] = (byte)   (value        & 0x00ff );
                }
            }

            /// <summary>
            /// PA bin 5 at 1192–1195.
            /// </summary>
            public int PABiasTempBin5
            {
                get 
                { 
                    return 
                        ( xx[ 1192 ] << 24 ) + 
                        ( xx[ 1193 ] << 16 ) +
                        ( xx[ 1194 ] <<  8 ) +
                        ( xx[ 1195 ] );
                }
                set
                {
                    xx[ 1192 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1193 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1194 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1195 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 6 at 1196–1199.
            /// </summary>
            public int PABiasTempBin6
            {
                get 
                { 
                    return 
                        ( xx[ 1196 ] << 24 ) + 
                        ( xx[ 1197 ] << 16 ) +
                        ( xx[ 1198 ] <<  8 ) +
                        ( xx[ 1199 ] );
                }
                set
                {
                    xx[ 1196 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1197 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1198 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1199 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 7 at 1200–1203.
            /// </summary>
            public int PABiasTempBin7
            {
                get 
                { 
                    return 
                        ( xx[ 1200 ] << 24 ) + 
                        ( xx[ 1201 ] << 16 ) +
                        ( xx[ 1202 ] <<  8 ) +
                        ( xx[ 1203 ] );
                }
                set
                {
                    xx[ 1200 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1201 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1202 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1203 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 8 at 1204–1207.
            /// </summary>
            public int PABiasTempBin8
            {
                get 
                { 
                    return 
                        ( xx[ 1204 ] << 24 ) + 
                        ( xx[ 1205 ] << 16 ) +
                        ( xx[ 1206 ] <<  8 ) +
                        ( xx[ 1207 ] );
                }
                set
                {
                    xx[ 1204 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1205 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1206 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1207 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 9 at 1208–1211.
            /// </summary>
            public int PABiasTempBin9
            {
                get 
                { 
                    return 
                        ( xx[ 1208 ] << 24 ) + 
                        ( xx[ 1209 ] << 16 ) +
                        ( xx[ 1210 ] <<  8 ) +
                        ( xx[ 1211 ] );
                }
                set
                {
                    xx[ 1208 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1209 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1210 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1211 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 10: 1172 + 40 = 1212, through 1215.
            /// </summary>
            public int PABiasTempBin10
            {
                get 
                { 
                    return 
                        ( xx[ 1212 ] << 24 ) + 
                        ( xx[ 1213 ] << 16 ) +
                        ( xx[ 1214 ] <<  8 ) +
                        ( xx[ 1215 ] );
                }
                set
                {      
                    xx[ 1212 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1213 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1214 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1215 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 11 at 1216–1219.
            /// </summary>
            public int PABiasTempBin11
            {
                get 
                { 
                    return 
                        ( xx[ 1216 ] << 24 ) + 
                        ( xx[ 1217 ] << 16 ) +
                        ( xx[ 1218 ] <<  8 ) +
                        ( xx[ 1219 ] );
                }
                set
                {
                    xx[ 1216 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1217 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1218 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1219 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 12 at 1220–1223.
            /// </summary>
            public int PABiasTempBin12
            {
                get 
                { 
                    return 
                        ( xx[ 1220 ] << 24 ) + 
                        ( xx[ 1221 ] << 16 ) +
                        ( xx[ 1222 ] <<  8 ) +
                        ( xx[ 1223 ] );
                }
                set
                {
                    xx[ 1220 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1221 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1222 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1223 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 13 at 1224–1227.
            /// </summary>
            public int PABiasTempBin13
            {
                get 
                {
                    return 
                        ( xx[ 1224 ] << 24 ) + 
                        ( xx[ 1225 ] << 16 ) +
                        ( xx[ 1226 ] <<  8 ) +
                        ( xx[ 1227 ] );
                }
                set
                {      
                    xx[ 1224 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1225 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1226 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1227 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// PA bin 14, the last one: 1172 + 56 = 1228, through 1231. The 15 PA bins fill 60
            /// indices.
            /// </summary>
            public int PABiasTempBin14
            {
                get 
                { 
                    return 
                        ( xx[ 1228 ] << 24 ) + 
                        ( xx[ 1229 ] << 16 ) +
                        ( xx[ 1230 ] <<  8 ) +
                        ( xx[ 1231 ] );
                }
                set
                {
                    xx[ 1228 ] = (byte) ( (value >> 24) & 0x00ff );
                    xx[ 1229 ] = (byte) ( (value >> 16) & 0x00ff );
                    xx[ 1230 ] = (byte) ( (value >>  8) & 0x00ff );
                    xx[ 1231 ] = (byte)   (value        & 0x00ff );
                }
            }
            
            /// <summary>
            /// A single byte at 1232, immediately after the PA bins.
            /// </summary>
            public byte HwConfig
            {
                // Read as one element, with no multi-byte assembly.
                get { return xx[ 1232 ]; }
                // Because value is already a byte, the 0x0ff mask keeps all eight bits. The cast
                // is needed only because & produces an int.
                set { xx[ 1232 ] = (byte)(value & 0x0ff); }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Parameters decoded from the instrument staus information.
        /// </summary>
         public partial class StatusData
        {
            private const int rspOffset = 4;
            /// <summary>
            /// Record length both constructors copy or clear. The highest offset read below is 72,
            /// so bytes 73–114 are held but not decoded by these properties.
            /// </summary>
            public const int StatusDataNBytes = 115;
            /// <summary>
            /// False until a constructor runs, and both constructors set it true unconditionally.
            /// </summary>
            private bool _valid = false;
            /// <summary>
            /// Owned copy of the record. Every decoding property indexes it with fixed offsets.
            /// </summary>
            private byte[] _sData = new byte[StatusDataNBytes];

            /// <summary>
            /// The number of bytes used to capture gpsLatDegMin information.
            /// </summary>
           public const int StatusDataNBytesGpsLatDegMin = 10;
            /// <summary>
            /// The number of bytes used to capture gpsLatNS information.
            /// </summary>
             public const int StatusDataNBytesGpsLatNS = 1;
            /// <summary>
            /// The number of bytes used to capture gpsLonDegMin information.
            /// </summary>
             public const int StatusDataNBytesGpsLonDegMin = 11;
            /// <summary>
            /// The number of bytes used to capture gpsLonEW information.
            /// </summary>
             public const int StatusDataNBytesGpsLonEW = 1;
            /// <summary>
            /// The number of bytes used to capture gpsAltM information.
            /// </summary>
           public const int StatusDataNBytesGpsAltM = 6;

            //------------------------------------------------------------------
            public StatusData()
            {
                // Start with an empty StatusData.
                for (int i = 0; i < StatusDataNBytes; i++)
                {
                    // Zero record: voltages, counts and temperatures read 0, and the text fields
                    // read as all spaces.
                    _sData[i] = 0;
                }
                // Valid even though no data was loaded.
                this.valid = true;
            }
            //------------------------------------------------------------------
            public StatusData(byte[] sd)
            {
                // Copies exactly 115 bytes, so the caller's later changes do not reach this
                // object. A shorter array throws IndexOutOfRangeException and null throws
                // NullReferenceException.
                for (int i = 0; i < StatusDataNBytes; i++)
                {
                    _sData[i] = sd[i];
                }

                // Marked valid without checking the content.
                this.valid = true;
            }

            //------------------------------------------------------------------
            public bool valid
            {
                get { return _valid; }
                set { _valid = value; }
            }
            //------------------------------------------------------------------
            public byte[] sData
            {
                // Returns the live array, so outside writes change every decoded value.
                get { return _sData; }
                // Replaces the array by reference. The integer properties index up to 72 with no
                // guard, so a shorter array makes them throw, while the text properties catch that
                // and return "".
                set { _sData = value; }
            }
            //------------------------------------------------------------------
            public int curBatVolt
            {
                get { 
                    // Bytes 0–1 big-endian, unscaled: 0x30, 0x39 give 12288 + 57 = 12345. The
                    // result is always 0–65535.
                    int r = _sData[0];
                    r = (r << 8) + _sData[1];
                    return r;
                }
            }
            //------------------------------------------------------------------
            public int curTempDegC
            {
                get { 
                    // One byte holding a two's-complement temperature.
                    int r = _sData[2];
                    // sign extend
                    if((r & 0x80) == 0x80)
                    {
                        // Bit 7 marks a negative value. Inverting, masking and adding 1 gives the
                        // magnitude: 0xF6 (246) becomes 9 + 1 = 10.
                        r = (~r & 0xff) + 1;
                        // Negates the magnitude, so 0xF6 reads -10 and 0x80 reads -128. The range
                        // is -128 to 127.
                        r = -r;
                    }
                    return r;
                }
            }
            //------------------------------------------------------------------
            public int preTxBatVolt
            {
                get { 
                    // Bytes 3–4, same big-endian layout as curBatVolt.
                    int r = _sData[3];
                    r = (r << 8) + _sData[4];
                    return r;
                }
            }
            //------------------------------------------------------------------
            public int preTxTempDegC
            {
                get { 
                    // Byte 5, decoded with the same two's-complement steps as curTempDegC.
                    int r = _sData[5];
                    // sign extend
                    if((r & 0x80) == 0x80)
                    {
                        // 0xFF gives (0x00) + 1 = 1, which is then negated to -1.
                        r = (~r & 0xff) + 1;
                        r = -r;
                    }
                    return r;
                }
            }
            //------------------------------------------------------------------
            public int txBatVolt
            {
                get { 
                    // Bytes 6–7 big-endian. Byte 8 starts the GPS text block.
                    int r = _sData[6];
                    r = (r << 8) + _sData[7];
                    return r;
                }
            }
            public int lastGpsFixYear
            {
                // Byte 37, the first byte after the GPS altitude text that ends at 36.
                get { return _sData[37]; }
            }
            public int lastGpsFixDay
            {
                get { 
                    // Bytes 38–39 big-endian, the same two-byte day layout that XmtrTod uses for
                    // julianDay.
                    int r = _sData[38];
                    r = (r << 8) + _sData[39];
                    return r;
                }
            }
            public int lastGpsFixHour
            {
                // Bytes 40–42 hold hour, minute and second, one byte each.
                get { return _sData[40]; }
            }
            public int lastGpsFixMinute
            {
                get { return _sData[41]; }
            }
            public int lastGpsFixSecond
            {
                get { return _sData[42]; }
            }
            public int gpsNumMissedFixes
            {
                // Byte 43, a single-byte count from 0 to 255.
                get { return _sData[43]; }
            }
            public int gpsMissedFixYear
            {
                // Bytes 44–49 repeat the fix-time layout of 37–42: year byte, two-byte day, hour,
                // minute, second.
                get { return _sData[44]; }
            }
            public int gpsMissedFixDay
            {
                get { 
                    // Bytes 45–46 big-endian.
                    int r = _sData[45];
                    r = (r << 8) + _sData[46];
                    return r;
                }
            }
            public int gpsMissedFixHour
            {
                get { return _sData[47]; }
            }
            public int gpsMissedFixMinute
            {
                get { return _sData[48]; }
            }
            public int gpsMissedFixSecond
            {
                get { return _sData[49]; }
            }
            public string gpsLatDegMin
            {
                get {
                    // Returned as is if anything below throws, so callers get an empty string
                    // instead of an exception.
                    string s = "";
                    // Scratch copy, so the padding substitution never alters _sData.
                    byte[] t = new byte[StatusDataNBytesGpsLatDegMin];
                    // The copy can throw only when sData was replaced by an array shorter than 18
                    // bytes.
                    try
                    {
                        for (int i = 0; i < StatusDataNBytesGpsLatDegMin; i++)
                        {
                            // Text occupies bytes 8–17. Zero bytes become spaces (0x20), so a
                            // zero-padded field reads as trailing blanks, not NUL characters. For
                            // example, "3345.1" followed by four zeros gives "3345.1    ".
                            t[i] = (_sData[8 + i] == 0 ? (byte)0x20 : _sData[8 + i]);
                        }
                        // The ASCII decoder turns any byte above 0x7F into '?'.
                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        // For ASCII the character count equals the byte count, here 10.
                        char[] car = new char[enc.GetCharCount(t, 0, t.Length)];
                        enc.GetChars(t, 0, t.Length, car, 0);
                        s = new string(car);
                    }
                    catch
                    {
                    }
                        // Always 10 characters on success, or "" on failure. Padding is not
                        // trimmed.
                        return s;
                }
            }
            public string gpsLatNS
            {
                get {
                    string s = "";
                    byte[] t = new byte[StatusDataNBytesGpsLatNS];
                    try
                    {
                        for (int i = 0; i < StatusDataNBytesGpsLatNS; i++)
                        {
                            // Single byte at 18, right after the latitude text. A zero becomes "
                            // ".
                            t[i] = (_sData[18 + i] == 0 ? (byte)0x20 : _sData[18 + i]);
                        }
                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        char[] car = new char[enc.GetCharCount(t, 0, t.Length)];
                        enc.GetChars(t, 0, t.Length, car, 0);
                        s = new string(car);
                    }
                    catch
                    {
                    }
                        // One character on success.
                        return s;
                }
            }
            public string gpsLonDegMin
            {
                get {
                    string s = "";
                    byte[] t = new byte[StatusDataNBytesGpsLonDegMin];
                    try
                    {
                        for (int i = 0; i < StatusDataNBytesGpsLonDegMin; i++)
                        {
                            // Bytes 19–29 (11 bytes), which gives one more position than latitude.
                            // The offsets are literals, so changing a length constant without
                            // moving these numbers would make fields overlap.
                            t[i] = (_sData[19 + i] == 0 ? (byte)0x20 : _sData[19 + i]);
                        }
                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        char[] car = new char[enc.GetCharCount(t, 0, t.Length)];
                        enc.GetChars(t, 0, t.Length, car, 0);
                        s = new string(car);
                    }
                    catch
                    {
                    }
                        // Always 11 characters on success.
                        return s;
                }
            }
            public string gpsLonEW
            {
                get {
                    string s = "";
                    byte[] t = new byte[StatusDataNBytesGpsLonEW];
                    try
                    {
                        for (int i = 0; i < StatusDataNBytesGpsLonEW; i++)
                        {
                            // Single byte at 30, just before the altitude text.
                            t[i] = (_sData[30 + i] == 0 ? (byte)0x20 : _sData[30 + i]);
                        }
                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        char[] car = new char[enc.GetCharCount(t, 0, t.Length)];
                        enc.GetChars(t, 0, t.Length, car, 0);
                        s = new string(car);
                    }
                    catch
                    {
                    }
                        return s;
                }
            }
            public string gpsAltM 
            {
                get {
                    string s ="";
                    byte[] t = new byte[StatusDataNBytesGpsAltM];
                    try
                    {
                        for (int i = 0; i < StatusDataNBytesGpsAltM; i++)
                        {
                            // Bytes 31–36. These text offsets are contiguous: 8+10 → 18, +1 → 19,
                            // +11 → 30, +1 → 31, +6 → 37.
                            t[i] = (_sData[31 + i] == 0 ? (byte)0x20 : _sData[31 + i]);
                        }
                        System.Text.Encoding enc = System.Text.Encoding.ASCII;
                        char[] car = new char[enc.GetCharCount(t, 0, t.Length)];
                        enc.GetChars(t, 0, t.Length, car, 0);
                        s = new string(car);
                    }
                    catch
                    {
                    }
                    // Six characters, space-padded, or "" if the copy threw.
                    return s;
                }
            }
            public int gpsHealth
            {
                get { 
                    // Bytes 50–51 big-endian, unscaled.
                    int r = _sData[50];
                    r = (r << 8) + _sData[51];
                    return r;
                }
            }
            public int failsafed
            {
                // Byte 52 returned raw. The code compares it to nothing.
                get { return _sData[52]; }
            }
            public int txDurationMsec
            {
                get { 
                    // Bytes 53–56 big-endian. 0x00, 0x00, 0x03, 0xE8 give 1000.
                    int r = _sData[53];
                    r = (r << 8) + _sData[54];
                    r = (r << 8) + _sData[55];
                    // Shifts are never overflow-checked, so a top byte of 0x80 or more puts a 1 in
                    // bit 31 and the result comes out negative.
                    r = (r << 8) + _sData[56];
                    return r;
                }
            }
            public int cur10MhzValid
            {
                // Byte 57 returned raw.
                get { return _sData[57]; }
            }
            public double cur10MhzErrorHz
            {
                get { 
                    // Bytes 58–59 form a signed 16-bit value with 8 fractional bits.
                    int r = _sData[58];
                    r = (r << 8) + _sData[59];
                    // The short cast reinterprets values of 0x8000 and above as negative: 0xFF80
                    // becomes -128.
                    short temp = (short)r;
                    double d = temp;
                    // Dividing by 256 applies the 8.8 fixed point: -128 gives -0.5, and 0x0180
                    // (384) gives 1.5. The range is -128.0 to just under 128.0.
                    return d/256;
                }
            }
            public int cur10MhzTempDegC
            {
                get { 
                    // Byte 60, two's complement like the other temperature bytes.
                    int r = _sData[60];
                    // sign extend
                    if((r & 0x80) == 0x80)
                    {
                        r = (~r & 0xff) + 1;
                        r = -r;
                    }
                    return r;
                }
            }
            public int prev10MhzValid
            {
                // Byte 61, followed by the same error and temperature layout as the current
                // reading at 62–64.
                get { return _sData[61]; }
            }
            public double prev10MhzErrorHz
            {
                get { 
                    // Bytes 62–63, decoded the same 8.8 signed way as cur10MhzErrorHz.
                    int r = _sData[62];
                    r = (r << 8) + _sData[63];
                    short temp = (short)r;
                    double d = temp;
                    // For example, 0x0040 gives 64 / 256 = 0.25.
                    return d/256;
                }
            }
            public int prev10MhzTempDegC
            {
                get { 
                    // Byte 64, the last temperature byte. Bytes 65–68 are skipped by these
                    // properties.
                    int prev10MhzTempByte = _sData[64];
                    // sign extend
                    if((prev10MhzTempByte & 0x80) == 0x80)
                    {
                        // 0x9C (156) gives 99 + 1 = 100, which is then negated to -100.
                        prev10MhzTempByte = (~prev10MhzTempByte & 0xff) + 1;
                        prev10MhzTempByte = -prev10MhzTempByte;
                    }
                    return prev10MhzTempByte;
                }
            }
            public double forwardRfPwrWatts
            {
                get {
                    double r = 0;
                    // Byte 69 in quarter steps.
                    r = _sData[69];
                    // Dividing by 4 as a double keeps the fraction: 10 gives 2.5, and the maximum
                    // 255 gives 63.75.
                    r /= 4;
                    return r;
                }
            }
            public double reflectedRfPwrWatts 
            {
                get {
                    double r = 0;
                    // Byte 70, the same quarter-step scaling as forward power.
                    r = _sData[70];
                    // For example, 3 gives 0.75.
                    r /= 4;
                    return r;
                }
            }
            public double vswr
            {
                get
                {
                    double r = 0;
                    // Byte 71 is the integer part.
                    int i = _sData[71];
                    // Byte 72 is the fraction in 1/256 steps.
                    int f = _sData[72];
                    // 256.0 forces floating division. With integer division the fraction would
                    // always be 0.
                    r = f / 256.0;
                    r += i;
                    // Integer 1 with fraction 128 gives 1.5. The range is 0 to 255 + 255/256.
                    return r;
                }
            }

        }
    }
}
