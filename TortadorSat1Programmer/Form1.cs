/*
 * Checks and reprograms the flash firmware of a TortadorSat-1 transmitter over a serial link held
 * by the shared se12ctl controller. Both button handlers first confirm the unit type. They then
 * name each image's version from two CRC bytes peeked in flash and run a self-test CRC check. The
 * load handler then programs the boot, main and optional HSB images from embedded Intel Hex
 * resources in 4 KB blocks, each signed by calc_crc, and afterwards restores the GPS enable.
 * Diagnostics are prepended to richTextBoxDebug, and Application.DoEvents keeps the window
 * painting between blocking serial calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;


using WellaVio;

namespace TortadorSat1Programmer
{
    public partial class Form1 : Form
    {
        private const string defaultSaveConfigDir = @"C:\Testdata";
        private const string defaultSaveUnitSnFilename = "SE12UnitList.txt";
        private const string defaultMfgSaveFilename = "BN";
        private const string defaultSwLoadDataDir = @"C:\Testdata";
        /// <summary>
        /// Filled by the constructor from the executing assembly's version.
        /// </summary>
        private string sProgramVersion = "";
        /// <summary>
        /// Target version string. getMainVersion and getHsbVersion return a version label only when
        /// the flash CRC bytes match a known pair, so a main or HSB image counts as current only
        /// when its lookup yields exactly "2.8". The results "unrecognized" and "error" never
        /// match, which sends that image to reload.
        /// </summary>
        private string latestFirmware = "2.8";

        // Embedded FW Hex file names
        private string BootAsmLoaderFilename = "OM1_ASMLDR_ONLY_V25.hex";
        /// <summary>
        /// These names, prefixed with "TortadorSat1Programmer.", are the embedded resource names
        /// LoadFirmwareFileToFlash opens. The boot files load only when the boot CRC fails, since
        /// boot is never judged by version.
        /// </summary>
        private string BootImageFilename = "OM1_BOOTIMAGE_ONLY_V25.hex";
        /// <summary>
        /// Main image resource, loaded when the main CRC fails or the main version read from flash
        /// is not latestFirmware.
        /// </summary>
        private string RS232ImageFilename = "OM1_RS232_V28.hex";
        /// <summary>
        /// HSB image resource, loaded only when checkBoxUpdateHsb is checked and the HSB image
        /// fails its CRC or version test.
        /// </summary>
        private string HSBImageFilename = "OM1_HSB_V28.hex";
 

        /***************Firmware Download Hex File Decode Constants*********************/

        private const int HREC_START = 0;
        /// <summary>
        /// Character offsets into an Intel Hex record line. The length byte starts at 1, the 16-bit
        /// address at 3, the record type at 7 and data at 9. Each byte takes two hex characters, so
        /// data byte i starts at character 9 + 2*i.
        /// </summary>
        private const int HREC_LEN = 1;
        private const int HREC_ADDR = 3;
        private const int HREC_TYPE = 7;
        private const int HREC_DATA = 9;
        /// <summary>
        /// Extended address records carry their 16-bit value where data would start, so both
        /// extended offsets equal HREC_DATA.
        /// </summary>
        private const int HREC_EXT_LADDR = 9;   // extended linear addr ( Intel Hex file format)
        private const int HREC_EXT_SADDR = 9;   //extended segment addr ( Intel Hex file format)
        /// <summary>
        /// Shortest usable record: ':' plus ten hex digits for length, address, type and checksum,
        /// as in the 11-character end-of-file record.
        /// </summary>
        private const int HREC_MIN_STR_LEN = 11;

        // 00  10 0000 00 112233445566778899aabbccddeeff 00 0d   constant sample data record for an odd address
        private const string data_rec_str = ":10aaaa00112233445566778899aabbccddeeff00rr";

        // 00000001FF constant sample record that indicates end of hex file
        private const string eof_rec_str = ":00000001FF";

        // 02000004 0000 f9   constant sample for extended linear Addr record 
        private const string ext_laddr_rec_str = ":02000004aaaass";

        // 02000002 0000 e1  constant sample for extended segment Addr record 
        private const string ext_saddr_rec_str = ":02000002aaaass";

        /**************************************************************************/
 
        private string saveConfigDir = "";

        //Manufacturer Data File Save variables
        private string saveMfgFilename = "";
        private string saveMfgFilePath = "";
        private string xmlMfgDataPath = "";
        private string xmlMfgDataDir = "";

        //SW Load Data Files
        private string swLoadDataPath = "";
        private string swLoadDataDir = "";

        // Transmit Data Test Choices
        public string[] txTypeNames = new String[] { "GOES100", "GOES300", "GOES1200", "GMS", "METEOSAT_SDR", "METEOSAT_HDR" };
        public string[] txDataTypeNames = new String[] { "ASCII", "PseudoBinary", "Binary" };
        public string[] modDataTypeNames = new String[] { "RANDOM DATA", "ALL ONE's" };

        /// <summary>
        /// Starting port for se12ctl and the comport fields until comboBoxComport selects a port
        /// from the system list.
        /// </summary>
        public const string DefaultComport = "COM1";
        public const int DefaultTxChannel = 1;
        public const int DefaultTxDataLen = 16;
        public const long DefaultBch = 0xffffffff;
        public const long DefaultAltBch = 0x10261B0;
        public const WellaVio.eTransmitType DefaultTxType = WellaVio.eTransmitType.GOES300;
        public const WellaVio.eTxTypeMask DefaultTxTypeMask = eTxTypeMask.SRANDCH_TXTYPE_NORMAL;
        public const WellaVio.eRandPattern DefaultModDataPattern = eRandPattern.SRAND_PATTERN_RANDOM;
        public const WellaVio.eDataType DefaultTxDataType = WellaVio.eDataType.ASCII;

        // shift register for the pseudo-random data generator
        public long pnShiftReg = 1;

        /// <summary>
        /// Evaluates to (80 - (-60)) / 5 + 1 = 29 rows. C# constants may refer to constants
        /// declared later in the class, so the declaration order here does not matter.
        /// </summary>
        private const int TcxoTblRows = (TcxoTempHi - TcxoTempLo)/TcxoTblTempStepSz + 1;    // -60C to +80C in 5C steps 
        private const int TcxoGridColumns = 5;
        private const int TcxoTempHi = 80;
        private const int TcxoTempLo = -60;
        private const int TcxoTblTempStepSz = 5;

        /// <summary>
        /// One controller carries every command the form sends. It starts on COM1 over RS-232, and
        /// comboBoxComport_SelectedIndexChanged retargets it by setting comPortName, so all later
        /// calls use the chosen port.
        /// </summary>
        private SE12Control se12ctl = new SE12Control(eCommType.Rs232Comm, DefaultComport);
        // Form global copies of  GUI display info
        public string comport = DefaultComport;
        public string ComportIn = DefaultComport;
  
 
        public WellaVio.SE12Control.MfgData md = new WellaVio.SE12Control.MfgData();

        public WellaVio.SE12Control.ConfigData cd = new WellaVio.SE12Control.ConfigData();
       
        public WellaVio.SE12Control.StatusData sd = new WellaVio.SE12Control.StatusData();

        public WellaVio.eRandPattern modDataPattern = WellaVio.eRandPattern.SRAND_PATTERN_RANDOM;

        public WellaVio.eTransmitType txType = WellaVio.eTransmitType.GOES300;

        public WellaVio.eTxTypeMask txTypeMask = eTxTypeMask.SRANDCH_TXTYPE_NORMAL;

        public WellaVio.eDataType txDataType = eDataType.ASCII;

        // Transmit Test data
        public int txChannel = Form1.DefaultTxChannel;
        public int txDataLen = Form1.DefaultTxDataLen;

        // Transmit BCH data
        public long txBch = Form1.DefaultBch;
        public long txAltBch = Form1.DefaultAltBch;

        //
        // firmware fixed addresses for crc checking
        //
        public const int xmtrTypeCode_OM1_NoGps = 0x11;
        /// <summary>
        /// Both click handlers accept a unit only when its self-test type byte equals
        /// xmtrTypeCode_OM1_NoGps or this value, and its GOES HDR2 flag byte is not 1.
        /// </summary>
        public const int xmtrTypeCode_OM1_WithGps = 0x12;

        public const int xmtrTypeCode_OM2_GOESV2 = 0x12;
        public const int xmtrTypeCode_OM3_GOESV2 = 0x20;
        public const int xmtrTypeCode_OM3_METEO_SRDCP = 0x21;
        public const int xmtrTypeCode_OM3_METEO_HRDCP = 0x22;

        /// <summary>
        /// Same value as OM1_BOOT_IMAGE_LOW_ADDR, the bottom of the three flash image regions.
        /// </summary>
        public const int addrFlashBaseAddr = 0x00400000;

        //V2.6 or later
        private const int OM1_BOOT_IMAGE_LOW_ADDR = 0x400000;
        /// <summary>
        /// Boot spans 0x400000-0x40EFFF, which is 0xF000 = 61440 bytes. Main spans
        /// 0x40F000-0x42EFFF and HSB spans 0x42F000-0x44EFFF, 0x20000 = 131072 bytes each, the same
        /// size as the buffer in LoadFirmwareFileToFlash. The regions are contiguous: each low
        /// address is the previous high address plus one.
        /// </summary>
        private const int OM1_BOOT_IMAGE_HI_ADDR = 0x40EFFF;
        private const int OM1_MAIN_IMAGE_LOW_ADDR = 0x40F000;
        private const int OM1_MAIN_IMAGE_HI_ADDR = 0x42EFFF;
        private const int OM1_HSB_IMAGE_LOW_ADDR = 0x42F000;
        private const int OM1_HSB_IMAGE_HI_ADDR = 0x44EFFF;

        // Image CRC addresses and expected values

        public const int addrBootCrcMsb = 0x40EFFD;
        /// <summary>
        /// Each image keeps its two CRC bytes just below its region top, the LSB at the high
        /// address minus 3 and the MSB at minus 2. For boot that is 0x40EFFF - 3 = 0x40EFFC and
        /// 0x40EFFD. The version getters peek these two bytes and compare them with the per-version
        /// pairs that follow.
        /// </summary>
        public const int addrBootCrcLsb = 0x40EFFC;
        /// <summary>
        /// Per-version boot CRC MSBs. getBootVersion pairs each one with the LSB entry of the same
        /// suffix. Several versions share one pair, and for such a pair the last version listed is
        /// what gets reported.
        /// </summary>
        public const int bootCrcMsb1v0 = 0x0;
        public const int bootCrcMsb1v1 = 0x0;
        public const int bootCrcMsb1v2 = 0xd8;
        public const int bootCrcMsb1v3 = 0x47;
        public const int bootCrcMsb1v4 = 0x06;
        public const int bootCrcMsb1v5 = 0x30;
        public const int bootCrcMsb1v6 = 0x68;
        public const int bootCrcMsb1v7 = 0xD2;
        public const int bootCrcMsb1v8 = 0x0;
        public const int bootCrcMsb1v9 = 0x54;
        public const int bootCrcMsb2v0 = 0x58;
        public const int bootCrcMsb2v1 = 0x9e;
        public const int bootCrcMsb2v2 = 0xd3;
        public const int bootCrcMsb2v3 = 0x09;
        public const int bootCrcMsb2v4 = 0x0;
        public const int bootCrcMsb2v5 = 0x81;
        public const int bootCrcMsb2v6 = 0x0;
        public const int bootCrcMsb2v7 = 0x0;
        public const int bootCrcMsb2v8 = 0x0;

        /// <summary>
        /// LSB halves for the boot MSB table above, matched suffix for suffix.
        /// </summary>
        public const int bootCrcLsb1v0 = 0x0;
        public const int bootCrcLsb1v1 = 0x0;
        public const int bootCrcLsb1v2 = 0xf2;
        public const int bootCrcLsb1v3 = 0x69;
        public const int bootCrcLsb1v4 = 0x89;
        public const int bootCrcLsb1v5 = 0xef;
        public const int bootCrcLsb1v6 = 0x31;
        public const int bootCrcLsb1v7 = 0xd1;
        public const int bootCrcLsb1v8 = 0x0;
        public const int bootCrcLsb1v9 = 0x64;
        public const int bootCrcLsb2v0 = 0xF4;
        public const int bootCrcLsb2v1 = 0xf4;
        public const int bootCrcLsb2v2 = 0x05;
        public const int bootCrcLsb2v3 = 0x4d;
        public const int bootCrcLsb2v4 = 0x0;
        public const int bootCrcLsb2v5 = 0x64;
        public const int bootCrcLsb2v6 = 0x0;
        public const int bootCrcLsb2v7 = 0x0;
        public const int bootCrcLsb2v8 = 0x0;

        /// <summary>
        /// Main image CRC location, 0x42EFFF minus 3 and minus 2, read by getMainVersion.
        /// </summary>
        public const int addrMainCrcMsb = 0x42EFFD;
        public const int addrMainCrcLsb = 0x42EFFC;
        /// <summary>
        /// Known main CRC pairs, one distinct pair per version from 1.0 to 2.8. Any other pair
        /// makes getMainVersion return "unrecognized".
        /// </summary>
        public const int mainCrcMsb1v0 = 0x59;
        public const int mainCrcMsb1v1 = 0x28;
        public const int mainCrcMsb1v2 = 0x13;
        public const int mainCrcMsb1v3 = 0xc6;
        public const int mainCrcMsb1v4 = 0x15;
        public const int mainCrcMsb1v5 = 0x9A;
        public const int mainCrcMsb1v6 = 0x8d;
        public const int mainCrcMsb1v7 = 0xfb;
        public const int mainCrcMsb1v8 = 0xd6;
        public const int mainCrcMsb1v9 = 0x2f;
        public const int mainCrcMsb2v0 = 0x9f;
        public const int mainCrcMsb2v1 = 0xe6;
        public const int mainCrcMsb2v2 = 0xd7;
        public const int mainCrcMsb2v3 = 0x0a;
        public const int mainCrcMsb2v4 = 0xc0;
        public const int mainCrcMsb2v5 = 0x57;
        public const int mainCrcMsb2v6 = 0x71;
        public const int mainCrcMsb2v7 = 0x11;
        public const int mainCrcMsb2v8 = 0xf0;

        public const int mainCrcLsb1v0 = 0x54;
        public const int mainCrcLsb1v1 = 0xf2;
        public const int mainCrcLsb1v2 = 0x46;
        public const int mainCrcLsb1v3 = 0xc6;
        public const int mainCrcLsb1v4 = 0xd0;
        public const int mainCrcLsb1v5 = 0x91;
        public const int mainCrcLsb1v6 = 0xf0;
        public const int mainCrcLsb1v7 = 0xbb;
        public const int mainCrcLsb1v8 = 0xf6;
        public const int mainCrcLsb1v9 = 0xe1;
        public const int mainCrcLsb2v0 = 0xd7;
        public const int mainCrcLsb2v1 = 0xef;
        public const int mainCrcLsb2v2 = 0x86;
        public const int mainCrcLsb2v3 = 0x94;
        public const int mainCrcLsb2v4 = 0xf1;
        public const int mainCrcLsb2v5 = 0x6c;
        public const int mainCrcLsb2v6 = 0xe7;
        public const int mainCrcLsb2v7 = 0xd1;
        public const int mainCrcLsb2v8 = 0x9a;

        // for HSB v2.8
        public const int addrHsbCrcMsb = 0x44EFFD;
        /// <summary>
        /// HSB CRC location at the top of the HSB region. Only the 2.8 pair is known, so any other
        /// HSB image reports "unrecognized".
        /// </summary>
        public const int addrHsbCrcLsb = 0x44EFFC;
        public const int hsbCrcMsb2v8 = 0x33;

        public const int hsbCrcLsb2v8 = 0x0e;


  
        /********************************************************************/


        public Form1()
        {
         
                // Controls must exist before the title is changed. The assembly version is then
                // appended to the designer's title text and also kept in sProgramVersion.
                InitializeComponent();
                System.Reflection.Assembly assy = System.Reflection.Assembly.GetExecutingAssembly();
                System.Reflection.AssemblyName assyname = assy.GetName();
                this.Text += string.Format(" ( Version {0:D} )", assyname.Version );
                sProgramVersion = string.Format(" (V{0:D})", assyname.Version);
  
        }


        /// <summary>
        /// Fills the port list when the form loads. Binding DataSource to the GetPortNames array
        /// selects its first entry and raises SelectedIndexChanged, which points se12ctl at that
        /// port.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            comboBoxComport.DataSource = ports;
            // Index 0 is "9600", the only entry in the designer's list.
            comboBoxSwLoadBaud.SelectedIndex = 0;  // first baudrate is used for loading Boot image

        }

        private void comboBoxComport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is applied to the port list bound at load, the list the box shows.
            string[] ports = (string[])comboBoxComport.DataSource;
            comport = ports[comboBoxComport.SelectedIndex];
            // Every later SE12 command goes out on this port, so changing the selection between
            // clicks switches to another unit without restarting.
            se12ctl.comPortName = comport;
        }

        /// <summary>
        /// Returns FileInfo.Exists for the path. This is false for a missing file, and also false
        /// when the path names a directory.
        /// </summary>
        public static bool fileExists(string filePath)
        {
            bool rval = false;
            FileInfo fInfo = new FileInfo(filePath);

            if (fInfo.Exists)
            {
                rval = true;

            }

            return rval;
        }
    
        /// <summary>
        /// Builds the status line shown after a failed command from se12ctl's last packets. Byte 2
        /// of the command is printed as the command type. When packet I/O succeeded, byte 3 of the
        /// response is printed as the response status. When I/O itself failed, the matching
        /// se12ctl.scom counter is incremented and printed in brackets, so each call counts one
        /// more failure: if the timeout counter was 1, the text ends "[2] Response Timeout".
        /// </summary>
        private static string CmdErrorString(SE12Control se12ctl)
        {
            // generates a printable string based on the status of the command
            // issued to the SE12 in the SE12Control instance.

            string s = "Bad Command Status: " +
                "CmdType = " + se12ctl.LastCommand[2].ToString("X2") + " ";

            // Status OK means a well-formed reply came back and the unit itself reported the
            // problem, so the reply's status byte is the useful detail.
            if (se12ctl.LastPktIOStatus == SE12SerialBase.ePktIOStatus.OK)
            {
                s += "RespStatus = " + se12ctl.LastResponse[3].ToString("X2");
                // A GPS command answered with status 3 replaces the whole message with the GPS
                // text.
                if (se12ctl.LastCommand[2] == (byte)SE12Control.eSE12CmdTypecode.Gps && se12ctl.LastResponse[3] == 3)
                {
                    s = "No Response From GPS Receiver";
                }
            }
            else
            {
                // Any I/O status not listed here leaves only the command type in the message.
                switch (se12ctl.LastPktIOStatus)
                {

                    case SE12SerialBase.ePktIOStatus.OK:
                        s += "Packet IO Completed OK";
                        break;
                    case SE12SerialBase.ePktIOStatus.RxTimeOut:
                        // Pre-increment, so the number shown includes this failure.
                        s += "[" + (++se12ctl.scom.CntRespTimeout).ToString() + "] ";
                        s += "Response Timeout";
                        break;
                    case SE12SerialBase.ePktIOStatus.BadChecksum:
                        s += "[" + (++se12ctl.scom.CntBadPktCsum).ToString() + "] ";
                        s += "Bad Response Packet Checksum";
                        break;
                    case SE12SerialBase.ePktIOStatus.BadComPort:
                        s += "[" + (++se12ctl.scom.CntBadComPort).ToString() + "] ";
                        s += "Invalid Com Port";
                        break;
                    case SE12SerialBase.ePktIOStatus.BadRsp:
                        s += "[" + (++se12ctl.scom.CntBadRespTypecode).ToString() + "] ";
                        s += "Bad Response Packet Typecode";
                        break;

                    default:
                        break;
                }
            }

            return s;
        }

        /// <summary>
        /// Writes the last command and response as space-separated hex; bytes 0x01 and 0xA0 become
        /// "01 A0 ". Each line is prepended with a time, so the response line ends up above the
        /// command line and the newest traffic stays at the top.
        /// </summary>
        private void iodump(SE12Control se12ctl)
        {
            // prepare an I/O dump in hex bytes, send to the Form1 MessageBox control

            // Display Command Packet Sent
            string cmdMsg = "";
            for (int k = 0; k < se12ctl.LastCommandLength; k++)
            {
                cmdMsg += se12ctl.LastCommand[k].ToString("X2");
                cmdMsg += " ";
            }


            // Display Response Packet Received
            string respMsg = "";
            for (int k = 0; k < se12ctl.LastResponseLength; k++)
            {
                respMsg += se12ctl.LastResponse[k].ToString("X2");
                respMsg += " ";
            }

            // places messages into a scrolling window
            richTextBoxDebug.Text = "\n" + DateTime.Now.ToString("HH:mm:ss") + "   " + cmdMsg + "\n" + richTextBoxDebug.Text;
            richTextBoxDebug.Text = "\n" + DateTime.Now.ToString("HH:mm:ss") + "   " + respMsg + "\n" + richTextBoxDebug.Text;


            // Trimming keeps the first 12000 characters. Every writer prepends, so these are the
            // newest lines.
            if (richTextBoxDebug.Text.Length > 12000)
            {
                richTextBoxDebug.Text = richTextBoxDebug.Text.Substring(0, 12000);
            }

        }

        /// <summary>
        /// Programs one embedded Intel Hex resource into flash. Returns true only when the resource
        /// parsed and every 4 KB block was accepted. The do-while reads the resource twice: the
        /// first pass records only the lowest and highest addresses, and the second stores bytes at
        /// index address minus lowest in a 131072-byte buffer. Blocks are then sent from the lowest
        /// address upward until the next block start reaches the highest address. An exception
        /// while reading shows a message box and returns false before anything is written.
        /// </summary>
        private bool LoadFirmwareFileToFlash(string fwFilename)
        {
            // load firmware data from fw Hex file into 131k flash data buffer
            // with max address limited by flash_addr_highest
           
            byte[] flash_data = new byte[131072];
            int flash_addr_highest = 0;
            int flash_addr_lowest = int.MaxValue;

            int offset = 0;
            int length = 4096;
            int highest_addr = offset + length - 1;
            int extended_addr = 0;
            bool done = false;

            bool file_ok = true;
            bool address_scan_done, data_load_done;
            int crc;

            // Counts rejected block writes. Parsing never increments it, so it is 0 when the block
            // loop begins.
            int error_count = 0;    // counts board comm failures
            flash_data = new byte[131072];
            flash_addr_highest = 0;
            flash_addr_lowest = int.MaxValue;

            offset = 0;
            length = 4096;
            highest_addr = offset + length - 1;
            extended_addr = 0;
            done = false;


            string msg = "";

            // unprogrammed flash bytes read as 0xff
            for (int i = 0; i < flash_data.Length; i++)
            {
                flash_data[i] = 0xff;
            }

            StreamReader fwLoadFile = null;
            try
            {   
                data_load_done = false;
                address_scan_done = false;

                do
                {
                    // A resource name is the default namespace plus the file name, for example
                    // "TortadorSat1Programmer.OM1_RS232_V28.hex".
                    msg = "TortadorSat1Programmer." + fwFilename;

                    System.Reflection.Assembly asy = System.Reflection.Assembly.GetExecutingAssembly();
                    // GetManifestResourceStream returns null for an unknown name, and the
                    // StreamReader constructor then throws. A misspelled file name therefore ends
                    // in the catch block with a false result.
                    fwLoadFile = new StreamReader(asy.GetManifestResourceStream(msg));

                    msg = "Reading Firmware file " + msg.Substring("TortadorSat1Programmer.".Length) + "...";
                    WriteMsgToDebugOutput(msg);

                    string rdstr;
                    rdstr = "";

                    while ((rdstr = fwLoadFile.ReadLine()) != null)
                    {
                        // Lines not starting with ':' are skipped. An empty line has no character
                        // 0, so indexing it throws and the whole load is reported as failed by the
                        // catch block.
                        if (rdstr[HREC_START] == ':') // node Intel Hex style record
                        {
                            // Only records whose bytes sum to zero are used. A line with a bad
                            // checksum is skipped without any message.
                            if (hexrec_ok(rdstr))
                            {
                                // Intel Hex Record types used for firmware file:
                                //    Extended Linear Address Record 
                                //    Data Record
                                //    Extended Segment Address Record

                                // Record Types such as Start Segment Address or Start Linear Address  are not used in firmware files

                                if (rdstr[HREC_TYPE] == '0' || rdstr[HREC_TYPE + 1] == '0')
                                {
                                    // The record kind is found by comparing the first 9 characters
                                    // (':', length, address, type) with the sample strings. The
                                    // two data bytes of an extended linear record become the top
                                    // 16 bits: ':020000040040BA' gives 0x0040 << 16 = 0x400000.
                                    if (rdstr.Substring(0, 9) == ext_laddr_rec_str.Substring(0, 9))
                                    {
                                        extended_addr = hexbyte(rdstr, HREC_EXT_LADDR) * 256 + hexbyte(rdstr, HREC_EXT_LADDR + 2);
                                        extended_addr = extended_addr << 16;
                                    }
                                    else if (rdstr.Substring(0, 9) == ext_saddr_rec_str.Substring(0, 9))
                                    {
                                        // An extended segment value is shifted left by 4, so a
                                        // value of 0x1000 gives a base of 0x10000.
                                        extended_addr = hexbyte(rdstr, HREC_EXT_SADDR) * 256 + hexbyte(rdstr, HREC_EXT_SADDR + 2);
                                        extended_addr = extended_addr << 4;
                                    }
                                    else if (rdstr.Substring(0, eof_rec_str.Length) != eof_rec_str.Substring(0, eof_rec_str.Length))
                                    {
                                        // EOF record is ignored
                                        process_data_rec(rdstr, extended_addr, ref flash_addr_highest, ref flash_addr_lowest, ref flash_data, address_scan_done);
                                    }
                                }

                            }
                        }
                    }

                    msg = "Closing Firmware Hex Data file...";
                    WriteMsgToDebugOutput(msg);

                    // The stream is closed after each pass, and the next pass opens a fresh stream
                    // from the resource.
                    fwLoadFile.Close();

                    // The first pass reaches the else branch and sets address_scan_done, which
                    // keeps the do-while running for the storing pass. Once that pass finishes,
                    // data_load_done ends the loop.
                    if (address_scan_done)
                    {
                        data_load_done = true;
                        msg = "Flash Data Buffer Loaded";
                        WriteMsgToDebugOutput(msg);
                    }
                    else
                    {
                        address_scan_done = true;

                        // The range is logged so the block loop's first and last addresses can be
                        // checked. A resource with no data records leaves lowest at int.MaxValue
                        // and highest at 0.
                        msg = string.Format("Lowest Flash Addr in File = {0:X8}", flash_addr_lowest);
                        WriteMsgToDebugOutput(msg);

                        msg = string.Format("Highest Flash Addr in File = {0:X8}", flash_addr_highest);
                        WriteMsgToDebugOutput(msg);
                    }
                } while (address_scan_done && !data_load_done);


            }
            catch (Exception ex)
            {
                // The stream is closed here too because the exception may arrive mid-read. No
                // flash write happens on this path.
                if (fwLoadFile != null) fwLoadFile.Close();

                msg = "Error with SwLoad Data File " + swLoadDataPath;
                MessageBox.Show(ex.Message);
                file_ok = false;
                return file_ok;
            }

            // file load successful
            // start loading data buffer into flash
            if (error_count == 0)
            {
                // read 4k byte blocks and write to flash unit
                offset = 0;
                // Blocks are 4096 bytes. Both the CRC and CmdSwLoad work on the window of
                // flash_data that starts at offset.
                length = 4096;                              // this allows flash programming in 4k byte blocks
                highest_addr = offset + length - 1;
                int addr;
                // A block's device address is flash_addr_lowest plus the buffer offset, matching
                // how process_data_rec indexed the bytes.
                addr = flash_addr_lowest + offset;
                done = false;
                do
                {
                    // do a crc over data
                    crc = calc_crc(ref flash_data, offset, length);
                    msg = string.Format("Writing 4K Bytes to Flash Addr = {0:X8}", addr);
                    WriteMsgToDebugOutput(msg);

                    // The block's device address, its CRC, and the buffer with the block offset go
                    // to the unit in one program command.
                    bool swLoadOk = se12ctl.CmdSwLoad((int)eSwLoadControl.SWLOAD_CTL_PROGRAM, addr, crc, flash_data, offset);
                    // A rejected block is shown in the status box and dumped in hex, and the loop
                    // stops after this block.
                    if (!swLoadOk)
                    {
                        error_count++;
                        file_ok = false;
                        textBoxStatus.Text = swLoadOk ? "Command Completed Ok" : CmdErrorString(se12ctl);

                        iodump(se12ctl);

                    }
                    offset += 4096;
                    addr = flash_addr_lowest + offset;
                    // Trace for a file spanning 0x40F000-0x42EFFF: blocks go to 0x40F000, 0x410000
                    // and so on up to 0x42E000, 32 blocks. The next address, 0x42F000, is at least
                    // 0x42EFFF and ends the loop. A file spanning 0x400000-0x40EFFF takes 15
                    // blocks the same way.
                    if ((addr >= flash_addr_highest) || error_count > 0)
                    {
                        done = true;
                    }
                } while (!done);


            }
            else
            {

                msg = "Error: SwLoad Aborted!";
                MessageBox.Show(msg);
                file_ok = false;
            }

            return file_ok;
        }

 
 
        /// <summary>
        /// Confirms the unit is an TortadorSat-1, reads versions and checks CRCs. Then loads boot, main
        /// and, when checked, HSB in that order, each only when needed and while brain_ok holds.
        /// Finally re-enables and confirms GPS and re-checks the CRCs.
        /// </summary>
        private void buttonSwLoadStart_Click(object sender, EventArgs e)
        {

            bool flag = false;
            int result = 0;
                 
            // Both buttons stay disabled until the end. Clicks processed during DoEvents then
            // cannot start a second exchange on the same port while this one runs.
            buttonSwLoadStart.Enabled = false;
            buttonCheckFirmware.Enabled = false;
            textBoxSwLoadVersionBefore.Text = "";
            textBoxSwLoadVersionAfter.Text = "";
            textBoxStatus.Text = "";

            textBoxCurrentFwVersion.Text = "";
            textBoxFwStatus.Text = "";

            // Lets the cleared boxes paint before the first blocking serial call.
            Application.DoEvents();


            int commErrorCnt = 0;
            // Eight-byte buffer filled by ReadSelfTestResultData. The type code is taken from the
            // TransmitterType offset.
            Byte[] readback = { 0, 0, 0, 0, 0, 0, 0, 0 };


            string bootVersion = "unrecognized";
            string mainVersion = "unrecognized";
            string hsbVersion = "unrecognized";

            WellaVio.eDevCtlOM3Baud devBaud = eDevCtlOM3Baud.BAUD_9600;
            int baudRate = 9600;
            int selectedBaudIndex = comboBoxSwLoadBaud.SelectedIndex;

            bool bootCrcOk = false;
            bool mainCrcOk = false;
            bool hsbCrcOk = false;

            bool bootImageOk = false;
            bool mainImageOk = false;
            bool hsbImageOk = false;

            bool imageLoadAttempted = false;
            
            bool fwLoadResult = false;
            // Cleared by a comm error or wrong type in the first checks, by a failed boot or
            // loader load, or by a failed CRC exchange after any load. Once false, every later
            // load and the after-load version read are skipped.
            bool brain_ok = true;

            string msg = "";

            int xmtrTypeCode = 0;
            int goes2Flag = 0;
            richTextBoxDebug.Text = "";

            // always check for valid board type before fw upgrade 
            // check OM1 brain version before firmware upgrade

            // read SelfTestResultData
            if (!se12ctl.ReadSelfTestResultData(ref readback))
            {
                commErrorCnt++;

            }
            else
            {
                xmtrTypeCode = readback[(int)eSelfTestResultDataOffset.TransmitterType]; // getXmtrTypeCode
            }

            if (commErrorCnt > 0)
            {
                brain_ok = false;
                msg = string.Format("Comm Error. Check Power/Data Connections.");
                WriteMsgToDebugOutput(msg);
                textBoxStatus.Text = "Comm Error. Check Power/Data Connections.";
            }
            else
            {
                // Reset here so that a unit of another type, which skips the flag read below, is
                // judged by its type code alone.
                goes2Flag = 0;
                // check OM1-only brain version before firmware upgrade in case related boards are connected
                if (xmtrTypeCode == xmtrTypeCode_OM1_NoGps || xmtrTypeCode == xmtrTypeCode_OM1_WithGps)
                {
                    // The GOES HDR2 flag byte is read only for the two OM1 type codes.
                    if (!se12ctl.ReadConfigData1ByteValue((int)SE12Control.ConfigData.eCDOffset.GoesHdr2ModeEnable, out goes2Flag))   // common Goes2Flag config address
                    {
                        commErrorCnt++;

                    }
                    else
                    {
                        // Only the low byte counts, and any value other than 1 becomes 0. A flag
                        // of 0x00 or 0x05 passes; 0x01 is rejected below.
                        goes2Flag &= 0xff;
                        if (goes2Flag != 1)
                        {
                            goes2Flag = 0;
                        }
                    }
                }

                if (commErrorCnt > 0)
                {
                    brain_ok = false;
                    msg = string.Format("Comm Error. Check Power/Data Connections.");
                    WriteMsgToDebugOutput(msg);
                    textBoxStatus.Text = "Comm Error. Check Power/Data Connections.";
                }
                // Confirm transmitter is correct family and brain for this programmer utility
                else if (goes2Flag == 0 && (xmtrTypeCode == xmtrTypeCode_OM1_NoGps || xmtrTypeCode == xmtrTypeCode_OM1_WithGps))
                {
                    msg = string.Format("Transmitter Typecode 0x{0:X} and Goes2Flag 0x{1:X} Ok", xmtrTypeCode, goes2Flag);
                    WriteMsgToDebugOutput(msg);

                    // Only this branch leaves brain_ok true; each other outcome of the type check
                    // clears it.
                    textBoxStatus.Text = "TortadorSat-1 Type Confirmed, Proceeding.....";

                }
                else
                {
                    // The message names the test that failed. A nonzero flag is reported first
                    // because the flag can be nonzero only after the type code has already
                    // matched.
                    brain_ok = false;

                    if (goes2Flag != 0)
                    {
                        msg = string.Format("Goes2Flag =0x{0:X} is NOT TortadorSat-1. Programmer is for TortadorSat-1 only!", goes2Flag);

                    }
                    else
                    {
                        msg = string.Format("TransmitterTypeCode =0x{0:X} is NOT TortadorSat-1. Programmer is for TortadorSat-1 only!", xmtrTypeCode);
                    }
                    WriteMsgToDebugOutput(msg);
                    textBoxStatus.Text = msg;

                }
            }
            

                // Everything below runs only for a confirmed TortadorSat-1. A communication error or a
                // wrong type goes to the else branch, which only re-enables the buttons.
                if (brain_ok == true)
                {
                    //
                    // Read Boot Version Before Loading Firmware
                    //
                    bootVersion = getBootVersion();
                    // A getter returns "error" only when its peek failed. "unrecognized" is a
                    // successful read of an unknown CRC pair and does not count as a comm error.
                    if (bootVersion == "error") commErrorCnt++;
                    mainVersion = getMainVersion();
                    if (mainVersion == "error") commErrorCnt++;
                    hsbVersion = getHsbVersion();
                    if (hsbVersion == "error") commErrorCnt++;

                    // check version string 
                    if (commErrorCnt > 0)
                    {
                        msg = string.Format("Comm Error. Check Power/Data Connections.");
                        richTextBoxDebug.Text = DateTime.Now.ToString("HH:mm:ss") + "   " + msg + "\n" + richTextBoxDebug.Text;
                        WriteMsgToDebugOutput(msg);

                        textBoxStatus.Text = "Comm Error. Check Power/Data Connections.";
                        textBoxSwLoadVersionBefore.Text = "Comm Error. Check Power/Data Connections.";
                    }
                    else
                    {
                        // The before-load summary lists HSB only when the HSB box is checked,
                        // although the HSB version was read either way.
                        msg = string.Format(" Boot " + bootVersion + ", Main " + mainVersion);
                        if (checkBoxUpdateHsb.Checked)
                        {
                            msg = string.Format(" Boot "+bootVersion+", Main "+mainVersion + ", HSB "+hsbVersion);
                        }
                        WriteMsgToDebugOutput(msg);
                        
                        textBoxStatus.Text = "";
                        textBoxSwLoadVersionBefore.Text = msg;
                    }

                    // First check CRC of existing image to determine which parts of  firmware need loaded...
                    msg = "Verifying CRCs on All Firmware images...";
                    WriteMsgToDebugOutput(msg);


                    // If this CRC exchange fails, all three out values are false. The boot image
                    // is then judged corrupt and reloaded below.
                    if (!verifyFwImageCrcs(out bootCrcOk, out mainCrcOk, out hsbCrcOk))
                    {
                        msg = string.Format("Comm Error. Check Power/Data Connections.");
                        WriteMsgToDebugOutput(msg);
                        textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
                    }
                    else
                    {

                        // Boot and main CRC results are always logged; the HSB result only when
                        // its box is checked.
                        msg = string.Format("Boot {0} CRC " + (bootCrcOk ? "Ok" : "Error"), bootVersion);
                        WriteMsgToDebugOutput(msg);
                        msg = string.Format("Main (RS232) {0} CRC " + (mainCrcOk ? "Ok" : "Error"), mainVersion);
                        WriteMsgToDebugOutput(msg);

                        if (checkBoxUpdateHsb.Checked)
                        {
                           msg = string.Format("HSB {0} CRC " + (hsbCrcOk ? "Ok" : "Error"), hsbVersion);
                            WriteMsgToDebugOutput(msg);
                        }
                    }
                    Application.DoEvents();

                    // Boot is judged by its CRC alone; its version is only displayed.
                    if (bootCrcOk) { bootImageOk = true; }
                    else bootImageOk = false;

                    // only displays VERSION INFORMATION, does not take any actions! 
                    msg = string.Format("Boot {0} " + (bootImageOk ? "Ok" : "Corrupt"), bootVersion);
                    WriteMsgToDebugOutput(msg);

                    if (!bootImageOk)
                    {
                        textBoxStatus.Text = "Boot image Update Needed";
                        Application.DoEvents();
                    }
                    else
                    {
                        textBoxStatus.Text = "Boot image CRC Ok";
                        Application.DoEvents();
                    }

                    //
                    // Load Boot Image when its CRC failed
                    //
                    if (brain_ok && !bootImageOk)
                    {
                        // Marks that GPS was disabled and flash may have changed. This triggers
                        // the GPS re-enable and the final verdict after a load.
                        imageLoadAttempted = true;
                        textBoxStatus.Text = "Firmware Boot image Load In Progress...";
                        Application.DoEvents();

                        // GPS is turned off in the manufacturing data by writing 0 to GpsInstalled
                        // before the load. A failed write is counted and dumped, but the load
                        // still goes ahead.
                        flag = se12ctl.WriteMfgData1ByteValue((int)SE12Control.MfgData.eCDOffset.GpsInstalled, 0);   // GPS receiver enable mfg address
                        if (!flag)
                        {
                            commErrorCnt++;
                            iodump(se12ctl);
                        }

                        textBoxStatus.Text = flag ? "Disable GPS during firmware load" : CmdErrorString(se12ctl);

                        msg = flag ? "Disable GPS during image load" : textBoxStatus.Text;
                        WriteMsgToDebugOutput(msg);

                        // The loader resource is programmed only after the boot image loaded. A
                        // failure in either clears brain_ok, so the main and HSB loads are
                        // skipped.
                        flag = LoadFirmwareFileToFlash(BootImageFilename);
                        if (!flag)
                        {
                            brain_ok = false;

                            msg = "Error loading Boot Image!";
                            textBoxStatus.Text = "Firmware Load Error.";
                            WriteMsgToDebugOutput(msg);
                        }
                        else
                        {
                            msg = "Firmware file " + BootImageFilename + " Loaded OK";
                            WriteMsgToDebugOutput(msg);

                            // v2.6 only Load boot Loader Routine
                            flag = LoadFirmwareFileToFlash(BootAsmLoaderFilename);
                            if (!flag)
                            {
                                brain_ok = false;

                                msg = "Error loading BootAssemblyLoader!";
                                textBoxStatus.Text = "Firmware Load Error.";
                                WriteMsgToDebugOutput(msg);
                            }
                            else
                            {
                                msg = "Firmware file " + BootAsmLoaderFilename + " Loaded OK";
                                WriteMsgToDebugOutput(msg);
                            }
                        }

                        // check crc test results
                        msg = "Verifying CRC on new Boot image...";
                        WriteMsgToDebugOutput(msg);

                        // This CRC pass also refreshes mainCrcOk and hsbCrcOk. The main decision
                        // below uses these new values together with the main version read before
                        // any load.
                        flag = verifyFwImageCrcs(out bootCrcOk, out mainCrcOk, out hsbCrcOk);

                        if (!flag)
                        {
                            // POST BOOT image Communications Error
                            brain_ok = false;

                            msg = "Comm Error. Firmware Load Failed!";
                            textBoxStatus.Text = "Firmware Load Error.";
                            WriteMsgToDebugOutput(msg);

                        }
                        else
                        {

                            
                            if (bootCrcOk)
                            {
                                msg = "Boot image CRC is OK";
                                WriteMsgToDebugOutput(msg);

                                msg = "Firmware Boot image Load Completed Successfully";
                                WriteMsgToDebugOutput(msg);
                            }
                            else
                            {
                                // A bad boot CRC after loading is reported but leaves brain_ok
                                // set, so the main stage still runs; the final verdict then
                                // reports the failure.
                                msg = "CRC test on Firmware Boot image Failed! Firmware Boot image Load Failed!";
                                WriteMsgToDebugOutput(msg);

                                textBoxStatus.Text = "Firmware Load Error.";
                            }

                        }

                    }

                    //
                    // main Image Version Check and Update
                    //

                    // check if main image needs update
                    if (mainCrcOk && mainVersion.Equals(latestFirmware)) mainImageOk = true;
                    else mainImageOk = false;

                    // only displays VERSION INFORMATION, does not take any actions! 
                    msg = string.Format("Main {0} " + (mainImageOk ? "Ok" : "Old or Corrupt"), mainVersion);
                    WriteMsgToDebugOutput(msg);

                    if (!mainImageOk)
                    {
                        textBoxStatus.Text = "Firmware Main image Update Needed";
                        Application.DoEvents();
                    }
                    else
                    {
                        textBoxStatus.Text = "Firmware Main image version and CRC Ok";
                        Application.DoEvents();
                    }


                    // Main loads when its CRC failed or its version is not latestFirmware. A 2.7
                    // image with a good CRC, for example, is replaced.
                    if (brain_ok && !mainImageOk)
                    {
                        imageLoadAttempted = true;
                        textBoxStatus.Text = "Firmware Main image Load In Progress...";
                        Application.DoEvents();

                        if (brain_ok)
                        {
                            // GPS is disabled again before the main load, whether or not the boot
                            // stage already did so.
                            flag = se12ctl.WriteMfgData1ByteValue((int)SE12Control.MfgData.eCDOffset.GpsInstalled, 0);   // GPS receiver enable mfg address
                            if (!flag)
                            {
                                commErrorCnt++;
                                iodump(se12ctl);
                            }

                            textBoxStatus.Text = flag ? "Disable GPS during Main image load" : CmdErrorString(se12ctl);

                            msg = flag ? "Disable GPS during Main image load" : textBoxStatus.Text;
                            WriteMsgToDebugOutput(msg);

                            // The result is kept, and the CRC check below runs even after a failed
                            // load, so the unit's state is logged in every case.
                            fwLoadResult = LoadFirmwareFileToFlash(RS232ImageFilename);
                            // Success of the main load needs every block written and the CRC
                            // self-test that follows to pass.
                            msg = "Verifying CRC on Firmware Main image...";
                            WriteMsgToDebugOutput(msg);
                            flag = verifyFwImageCrcs(out bootCrcOk, out mainCrcOk, out hsbCrcOk);
                            // Only a failed CRC exchange clears brain_ok here. A failed load or a
                            // bad CRC is reported but does not stop the HSB stage.
                            if (!flag)
                            {
                                // POST MAIN image Communications Error
                                brain_ok = false;

                                msg = "Comm Error. Firmware Load Failed!";
                                textBoxStatus.Text = "Firmware Load Error.";
                                WriteMsgToDebugOutput(msg);

                            }
                            else
                            {
                                // A failed load is reported even if the CRC now reads good,
                                // because the block loop stops at the first rejected block.
                                if (!fwLoadResult)
                                {
                                    msg = "Error loading Main Image!";
                                    textBoxStatus.Text = "Firmware Load Error.";
                                    WriteMsgToDebugOutput(msg);
                                }
                                else if (mainCrcOk)
                                {
                                    msg = "Main (RS232) image CRC is OK";
                                    WriteMsgToDebugOutput(msg);

                                    msg = "Main (RS232) image Load Completed Successfully";
                                    WriteMsgToDebugOutput(msg);

                                }
                                else
                                {
                                    msg = "CRC test on Main image Failed! Firmware Main image Load Failed!";
                                    textBoxStatus.Text = "Firmware Load Error.";
                                    WriteMsgToDebugOutput(msg);
                                }
                            }
                        }
                    }






                        //
                        // hsb Image Version Check and Update
                        //

                        // check if hsb image needs update
                    if (checkBoxUpdateHsb.Checked)
                    {
                        // Same rule as main: a good CRC plus version "2.8". getHsbVersion knows
                        // only the 2.8 pair, so any other HSB image reads "unrecognized" and is
                        // marked for reload.
                        if (hsbCrcOk && hsbVersion.Equals(latestFirmware)) hsbImageOk = true;
                        else hsbImageOk = false;

                        // only displays VERSION INFORMATION, does not take any actions! 
                        msg = string.Format("HSB {0} " + (hsbImageOk ? "Ok" : " Old or Corrupt"), hsbVersion);
                        WriteMsgToDebugOutput(msg);


                        if (!hsbImageOk)
                        {
                            textBoxStatus.Text = "Firmware HSB image Update Needed";
                            Application.DoEvents();
                        }
                        else
                        {
                            textBoxStatus.Text = "Firmware HSB image version and CRC Ok";
                            Application.DoEvents();
                        }
                    }


                    // The designer leaves checkBoxUpdateHsb hidden and unchecked, so this stage
                    // runs only once Checked is set true.
                    if(checkBoxUpdateHsb.Checked)
                    {
                        if (brain_ok && !hsbImageOk)
                        {
                            imageLoadAttempted = true;
                            textBoxStatus.Text = "Firmware HSB image Load In Progress...";
                            Application.DoEvents();

                            if (brain_ok)
                            {
                                flag = se12ctl.WriteMfgData1ByteValue((int)SE12Control.MfgData.eCDOffset.GpsInstalled, 0);   // GPS receiver enable mfg address
                                if (!flag)
                                {
                                    commErrorCnt++;
                                    iodump(se12ctl);
                                }

                                textBoxStatus.Text = flag ? "Disable GPS during firmware load" : CmdErrorString(se12ctl);

                                msg = flag ? "Disable GPS during firmware load" : textBoxStatus.Text;
                                WriteMsgToDebugOutput(msg);

                                fwLoadResult = LoadFirmwareFileToFlash(HSBImageFilename);
                                msg = "Verifying CRC on Firmware HSB image...";
                                WriteMsgToDebugOutput(msg);
                                // As with main, only the CRC exchange result decides brain_ok. The
                                // load result and the CRC flag only choose which message appears.
                                flag = verifyFwImageCrcs(out bootCrcOk, out mainCrcOk, out hsbCrcOk);
                                if (!flag)
                                {
                                    // POST HSB image Communications Error
                                    brain_ok = false;

                                    msg = "Comm Error. Firmware Load Failed!";
                                    textBoxStatus.Text = "Firmware Load Error.";
                                    WriteMsgToDebugOutput(msg);

                                }
                                else
                                {
                                    if (!fwLoadResult)
                                    {
                                        msg = "Error loading HSB Image!";
                                        textBoxStatus.Text = "Firmware Load Error.";
                                        WriteMsgToDebugOutput(msg);
                                    }
                                    else if (hsbCrcOk)
                                    {
                                        msg = "HSB image CRC is OK";
                                        WriteMsgToDebugOutput(msg);

                                        msg = "HSB image Load Completed Successfully";
                                        WriteMsgToDebugOutput(msg);
                                    }
                                    else
                                    {
                                        msg = "CRC test on HSB image Failed! Firmware HSB image Load Failed!";
                                        textBoxStatus.Text = "Firmware Load Error.";
                                        WriteMsgToDebugOutput(msg);
                                    }
                                }
                            }
                        }
                    }

                        //
                        // re-enable GPS receiver after an image load
                        //
            if (imageLoadAttempted)
            {
                // Restores GPS after any load attempt, failed ones included, so a unit is not left
                // with GPS disabled. Without a load attempt this handler never turned GPS off.
                flag = se12ctl.WriteMfgData1ByteValue((int)SE12Control.MfgData.eCDOffset.GpsInstalled, 1);   // GPS receiver enable mfg address
                if (!flag)
                {
                    commErrorCnt++;
                    textBoxStatus.Text = flag ? "GPS receiver Re-Enabled" : CmdErrorString(se12ctl);

                    iodump(se12ctl);
                }
            }


                        //
                        // confirm GPS receiver is enabled, retry once if not
                        //
                        result = 0;
                        // The GPS state is read back on every run that passed the type check,
                        // whether or not anything loaded. result keeps the last value read and
                        // feeds the final verdict.
                        flag = se12ctl.ReadMfgData1ByteValue((int)SE12Control.MfgData.eCDOffset.GpsInstalled, out result);
                        if (!flag)
                        {
                            commErrorCnt++;
                            textBoxStatus.Text = flag ? "Command Completed Ok" : CmdErrorString(se12ctl);

                            iodump(se12ctl);

                            msg = "Failed to read GPS Enable state!";
                            WriteMsgToDebugOutput(msg);
                            msg = string.Format("Comm Error. Check Power/Data Connections.");
                            WriteMsgToDebugOutput(msg);
                            textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
                        }
                        else
                        {

                            // 1 is the enabled value written above. Any other value gets exactly
                            // one retry.
                            if (result == 1)
                            {
                                msg = string.Format("GPS Enabled, Confirmed");
                                WriteMsgToDebugOutput(msg);
                            }
                            else
                            {
                                msg = string.Format("GPS Not Enabled, Retrying...");
                                WriteMsgToDebugOutput(msg);
                                msg = "Enabling GPS Receiver...";
                                WriteMsgToDebugOutput(msg);

                                // The retry writes the enable, resets the transmitter, waits 100
                                // ms and reads again. A second reset follows that read whatever
                                // its outcome.
                                flag = se12ctl.WriteMfgData1ByteValue((int)SE12Control.MfgData.eCDOffset.GpsInstalled, 1);
                                if (!flag)
                                {
                                    commErrorCnt++;
                                    textBoxStatus.Text = flag ? "Command Completed Ok" : CmdErrorString(se12ctl);

                                    iodump(se12ctl);

                                    Application.DoEvents();
                                }

                                flag = se12ctl.ResetTransmitter();
                                if (!flag)
                                {
                                    commErrorCnt++;
                                    textBoxStatus.Text = flag ? "Command Completed Ok" : CmdErrorString(se12ctl);

                                    iodump(se12ctl);

                                    Application.DoEvents();
                                }


                                // Gives the reset unit time before the state is read, the same 100
                                // ms pause used between self-test commands.
                                System.Threading.Thread.Sleep(100);
                                flag = se12ctl.ReadMfgData1ByteValue((int)SE12Control.MfgData.eCDOffset.GpsInstalled, out result);
                                if (!flag)
                                {
                                    commErrorCnt++;
                                    textBoxStatus.Text = flag ? "Command Completed Ok" : CmdErrorString(se12ctl);

                                    iodump(se12ctl);

                                    msg = "Failed to read GPS Enable state!";
                                    WriteMsgToDebugOutput(msg);
                                    msg = string.Format("Comm Error. Check Power/Data Connections.");
                                    WriteMsgToDebugOutput(msg);
                                    textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
                                }
                                else
                                {

                                    if (result == 1)
                                    {
                                        msg = string.Format("GPS Enabled, Confirmed");
                                        WriteMsgToDebugOutput(msg);
                                    }
                                    else
                                    {
                                        msg = string.Format("GPS Not Enabled, Failure.");
                                        textBoxStatus.Text = "GPS Error. Please Retry.";
                                        WriteMsgToDebugOutput(msg);
                                    }
                                }

                                flag = se12ctl.ResetTransmitter();
                                if (!flag)
                                {
                                    commErrorCnt++;
                                    textBoxStatus.Text = flag ? "Command Completed Ok" : CmdErrorString(se12ctl);

                                    iodump(se12ctl);

                                    Application.DoEvents();
                                }

                            }
                        }


 
                    

                        // The after-load versions stay "unrecognized" when brain_ok is false,
                        // which makes the main version test in the verdict fail.
                        string v1, v2, v3;
                        v1 = "unrecognized";
                        v2 = "unrecognized";
                        v3 = "unrecognized";
     
                        if (brain_ok)
                        {
                            v1 = getBootVersion();
                            if (v1 == "error") commErrorCnt++;
                            v2 = getMainVersion();
                            if (v2 == "error") commErrorCnt++;
                            v3 = getHsbVersion();
                            if (v3 == "error") commErrorCnt++;
                            

                            msg = string.Format("Boot " + v1 + " , Main " + v2);
                            if (checkBoxUpdateHsb.Checked )
                            {
                                msg = string.Format("Boot "+v1+" , Main "+v2+" , HSB "+v3);
                            }
                            textBoxSwLoadVersionAfter.Text = msg;
                            Application.DoEvents();
                        }

                        // check results of new load
                        if (imageLoadAttempted)
                        {

                            // After a load, boot needs its CRC and main needs its CRC plus v2
                            // equal to latestFirmware. GPS must also read 1. hsbImageOk is
                            // computed but is not part of the verdict.
                            bootImageOk = false;
                            mainImageOk = false;
                            hsbImageOk = false;

                            // If this exchange fails, all three flags stay false and the load is
                            // reported as failed.
                            if (!verifyFwImageCrcs(out bootCrcOk, out mainCrcOk, out hsbCrcOk))
                            {
                                msg = string.Format("Comm Error. Check Power/Data Connections.");
                                WriteMsgToDebugOutput(msg);
                                textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
                            }
                            else
                            {

                                if (bootCrcOk) bootImageOk = true; else bootImageOk = false;
                                if (mainCrcOk && v2.Equals(latestFirmware)) mainImageOk = true; else mainImageOk = false;
                                if (hsbCrcOk && v3.Equals(latestFirmware)) hsbImageOk = true; else hsbImageOk = false;
                            }

                            // Example: boot CRC ok, main CRC ok, v2 "2.8" and result 1 give
                            // success. The same state with v2 "2.7" reports FAILED.
                            if (bootImageOk && mainImageOk && result == 1)
                            {
                                textBoxStatus.Text = "Firmware Load Completed Successfully.";
                            }
                            else
                            {
                                textBoxStatus.Text = "Firmware Load FAILED! Retry the Firmware Load.";
                            }

                        }

                        // When no load was attempted, the status box keeps the last stage's
                        // message, such as the main-image OK text.
                        msg = string.Format("Load Firmware DONE!");
                        WriteMsgToDebugOutput(msg);
                        buttonCheckFirmware.Enabled = true;
                        buttonSwLoadStart.Enabled = true;
                }
                    else
                    {
                        // Reached after a comm error or a wrong unit type in the first checks; the
                        // type-check message stays in the status box.
                        msg = string.Format("Load Firmware DONE!");
                        WriteMsgToDebugOutput(msg);
                        buttonCheckFirmware.Enabled = true;
                        buttonSwLoadStart.Enabled = true;
                    }


        }

      




        /// <summary>
        /// Handles one record for LoadFirmwareFileToFlash; its absolute address is the 16-bit field
        /// plus ext_addr. In the scan pass any record passed in widens the range. The storing pass
        /// writes bytes only for type 00 records with data. Example: ext_addr 0x400000 and a
        /// 16-byte record at F000 cover 0x40F000-0x40F00F, which land at buffer indexes 0 to 15
        /// when 0x40F000 is the lowest address.
        /// </summary>
        private void process_data_rec(string str, int ext_addr, ref int flash_addr_highest, ref int flash_addr_lowest, ref byte[] flash_data, bool address_scan_done)
        {
            int n, i, t;
            int data;
            int addr;

            n = hexbyte(str, HREC_LEN);
            addr = hexbyte(str, HREC_ADDR) * 256 + hexbyte(str, HREC_ADDR + 2);
            // Record type byte, where 0 means a data record.
            t = hexbyte(str, HREC_TYPE);
            addr += ext_addr;

            if (!address_scan_done)
            {
                // Last byte address of this record, e.g. 0x40F000 + 16 - 1 = 0x40F00F.
                int highest_addr = addr + n - 1;
                if (highest_addr > flash_addr_highest)
                {
                    // update highest known address in flash (in the file)
                    flash_addr_highest = highest_addr;
                }
                if (addr < flash_addr_lowest)
                {
                    // update lowest known address in flash (in the file)
                    flash_addr_lowest = addr;
                }
            }
            else // store data records
            {
                // Data Record = 00
                if (t == 0 && n > 0)
                {
                    // process data record
                    for (i = 0; i < n; i++)
                    {
                        // Bytes outside the range found in the scan pass are skipped.
                        if (addr >= flash_addr_lowest && addr <= flash_addr_highest)
                        {
                            int nIdx = addr - flash_addr_lowest ;

                            // Data byte i sits at character 9 + 2*i. A pair that is not hex stores
                            // 0, because hexbyte returns 0.
                            data = hexbyte(str, HREC_DATA + 2 * i);
                            flash_data[nIdx] = (byte)(data);
                        }
                        addr++;
                    } // for
                } // if
            } // else
        } // process_data_rec()

        /// <summary>
        /// Checks the Intel Hex checksum. The length byte, two address bytes, type byte, data bytes
        /// and checksum byte (len + 5 bytes in all) must sum to 0 modulo 256. For ':00000001FF' the
        /// bytes 00 00 00 01 FF sum to 0x100, whose low byte is 0, so the record passes. Lines
        /// without ':' or shorter than 11 characters fail.
        /// </summary>
        private bool hexrec_ok(string str)
        {
            int addr, i, cs, len, v;
            bool flag = false;
            if (str[HREC_START] == ':')
            {
                if (str.Length >= HREC_MIN_STR_LEN)
                {
                    cs = 0;
                    len = hexbyte(str, HREC_LEN);
                    // Characters missing from the end of a short line read as 0 through hexbyte,
                    // so the sum covers only what is present.
                    for (i = 0; i < (len + 5); i++)
                    {
                        v = hexbyte(str, HREC_LEN + 2 * i);
                        cs = (cs + v) & 0xff;  // keep the sum equal to one byte
                    }
                    if (cs == 0) flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Parses two hex characters at offset into 0-255; "4F" gives 79. Returns 0 when the string
        /// is too short or the characters are not hex, so callers cannot tell a 0 byte from bad
        /// input.
        /// </summary>
        public int hexbyte(string str, int offset)
        {
            int v = 0;
            bool flag;
            if (str.Length >= offset + 2)
            {
                flag = Int32.TryParse(str.Substring(offset, 2), System.Globalization.NumberStyles.HexNumber, null, out v);
                if (!flag)
                {
                    v = 0;
                }
            }
            return v;
        }

        ////************************************************************
        //// calc_crc()
        ////
        //// Modified from code sample in MSP430 User's Guide
        //// Returns: crc from generalized polynomial, x^16 + x^12 + x^5 + 1
        ////
        ////************************************************************
        private int calc_crc(ref byte[] buf, int start_addr, int length)
        {
            int rval = 0;
            int data;
            bool bit;

            // Runs length + 2 times, feeding two zero bytes after the data. These push the last
            // data bits through the 16-bit register, so the result is the final remainder.
            for (int j = 0; j < (length+2); j++)
            {
                if (j >= length)
                {
                    data =0;
                }
                else
                {
                    data = buf[start_addr + j];
                }

                // Bits enter least significant first. The bit shifted out of bit 0 decides whether
                // 0x8408, the bit-reversed form of 0x1021, is XORed in after the next data bit
                // enters at bit 15.
                for (int i = 1; i <= 8; i++)
                {
                    if ((rval & 0x1) != 0)
                    {
                        bit = true;
                    }
                    else
                    {
                        bit = false;
                    }

                    rval >>= 1;

                    if ((data & 0x1) != 0)
                        rval |= 0x8000;

                    if (bit)
                        rval ^= 0x8408;

                    data >>= 1;
                    // Keeps the register within 0 to 0xFFFF.
                    rval &= 0xffff;
                }
            }
            return rval;
        }

        /// <summary>
        /// Runs the transmitter self-test and reports each image's CRC state; an out value is true
        /// when that image's CRC passed. Returns false if any of the four commands failed.
        /// </summary>
        public bool verifyFwImageCrcs(out bool bootCrcOk, out bool mainCrcOk, out bool hsbCrcOk)
        {
            // executes a firmware crc test and confirms host message to board
            // returns false if comm error
            // indicates state of firmware self-test crc results
            bool success = true;

            // startup checks on brain Firmware
            int commErrorCnt = 0;

            bootCrcOk = false;
            mainCrcOk = false;
            hsbCrcOk = false;

            // clear self-test results area to get fresh results
            success = se12ctl.CmdDisplaySelfTestResults();
            if (!success)
            {
                commErrorCnt++;
                textBoxStatus.Text = success ? "Command Completed Ok" : CmdErrorString(se12ctl);
                iodump(se12ctl);
            }

            System.Threading.Thread.Sleep(100);

            // Two self-test commands run between the clearing read and the result read. A failed
            // step is counted and dumped, but the sequence goes on, so the final results are still
            // requested.
            success = se12ctl.CmdSelfTest(1, 1);
            if (!success)
            {
                commErrorCnt++;
                textBoxStatus.Text = success ? "Command Completed Ok" : CmdErrorString(se12ctl);
                iodump(se12ctl);
            }

            System.Threading.Thread.Sleep(100);

            success = se12ctl.CmdSelfTest(1, 0);
            if (!success)
            {
                commErrorCnt++;
                textBoxStatus.Text = success ? "Command Completed Ok" : CmdErrorString(se12ctl);
                iodump(se12ctl);
            }

            System.Threading.Thread.Sleep(100);


            // get self-test results

            success = se12ctl.CmdDisplaySelfTestResults();
            if (!success)
            {
                commErrorCnt++;
                textBoxStatus.Text = success ? "Command Completed Ok" : CmdErrorString(se12ctl);
                iodump(se12ctl);
            }

            int resp1, resp2;

            resp1 = 0;
            resp2 = 0;

            // Flags come from the last response, the second display-results reply. If that reply
            // was not OK, every image stays marked as failed.
            if (se12ctl.isLastCmdRspOk())
            {

                // Example: STFlags0 = 0x10 gives main failed and boot ok, 0x18 marks both failed,
                // and 0x00 marks both ok.
                resp1 = se12ctl.LastResponse[(int)eRspOffsetDisplaySelfTest.STFlags0];
                if ((resp1 & 0x10) == 0)
                {
                    // crc bit is inverted in firmware!  1 = failed crc, 0 = ok
                    // Main crc in mask bit 4 of byte[4]
                    mainCrcOk = true;
                }
                if ((resp1 & 0x08) == 0)
                {
                    // crc bit is inverted in firmware!  1 = failed crc, 0 = ok
                    // 2.6 change to put Boot crc in mask bit 3 of byte[4]
                    bootCrcOk = true;
                }
                resp2 = se12ctl.LastResponse[(int)eRspOffsetDisplaySelfTest.STFlags1];
                if ((resp2 & 0x01) == 0)
                {
                    // crc bit is inverted in firmware!  1 = failed crc, 0 = ok
                    // 2.6 change to put crcbit in lsb of byte[5]
                    hsbCrcOk = true;
                }

            }

            if (commErrorCnt > 0)
            {
                success = false;
            }

            return success;
        }



        /// <summary>
        /// Read-only counterpart of the load handler. It confirms the unit type the same way, reads
        /// the three versions and the GPS enable, runs the CRC self-test and writes one advice line
        /// to textBoxFwStatus. Unlike the load handler it sends no CmdSwLoad or
        /// WriteMfgData1ByteValue commands.
        /// </summary>
        private void buttonCheckFirmware_Click(object sender, EventArgs e)
        {
           
            // Disabled for the same reason as in the load handler, since DoEvents runs during the
            // exchange.
            buttonCheckFirmware.Enabled = false;
            buttonSwLoadStart.Enabled = false;

            textBoxSwLoadVersionBefore.Text = "";
            textBoxSwLoadVersionAfter.Text = "";
            textBoxStatus.Text = "";
            textBoxCurrentFwVersion.Text = "";
            textBoxFwStatus.Text = "";

            Application.DoEvents();


            int commErrorCnt = 0;
            Byte[] readback = { 0, 0, 0, 0, 0, 0, 0, 0 };
            string bootVersion = "unrecognized";
            string mainVersion = "unrecognized";
            string hsbVersion = "unrecognized";

            bool bootImageOk = false;
            bool mainImageOk = false;
            bool hsbImageOk = false;

            bool aGpsReceiverPresent = false;

            bool sanityChecksOk = true;
            string msg = "";
            
            int xmtrTypeCode = 0;
            int goes2Flag = 0;
            richTextBoxDebug.Text = "";

            // always check for valid board type before fw upgrade 
            // check OM1 brain version before firmware upgrade

            // read SelfTestResultData
            if (!se12ctl.ReadSelfTestResultData(ref readback))
            {
                commErrorCnt++;

            }
            else
            {
                xmtrTypeCode = readback[(int)eSelfTestResultDataOffset.TransmitterType]; // getXmtrTypeCode
            }

            if (commErrorCnt > 0)
            {
                sanityChecksOk = false;
                msg = string.Format("Comm Error. Check Power/Data Connections.");
                WriteMsgToDebugOutput(msg);
                textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
            }
            else
            {
                // Same type and flag check as the load handler, reporting to textBoxFwStatus
                // instead of textBoxStatus.
                goes2Flag = 0;
                // check OM1-only brain version before firmware upgrade in case related boards are connected
                if (xmtrTypeCode == xmtrTypeCode_OM1_NoGps || xmtrTypeCode == xmtrTypeCode_OM1_WithGps)
                {
                    if (!se12ctl.ReadConfigData1ByteValue((int)SE12Control.ConfigData.eCDOffset.GoesHdr2ModeEnable, out goes2Flag))   // common Goes2Flag config address
                    {
                        commErrorCnt++;

                    }
                    else
                    {
                        goes2Flag &= 0xff;
                        if (goes2Flag != 1)
                        {
                            goes2Flag = 0;
                        }
                    }
                }

                if (commErrorCnt > 0)
                {
                    sanityChecksOk = false;
                    msg = string.Format("Comm Error. Check Power/Data Connections.");
                    WriteMsgToDebugOutput(msg);
                    textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
                }
                // Confirm transmitter is correct family and brain for this programmer utility
                else if (goes2Flag == 0 && (xmtrTypeCode == xmtrTypeCode_OM1_NoGps || xmtrTypeCode == xmtrTypeCode_OM1_WithGps))
                {
                    msg = string.Format("Transmitter Typecode 0x{0:X} and Goes2Flag 0x{1:X} Ok", xmtrTypeCode, goes2Flag);
                    WriteMsgToDebugOutput(msg);
                    textBoxFwStatus.Text = "TortadorSat-1 Type Confirmed, Proceeding.....";
                
                }
                else
                {
                    sanityChecksOk = false;

                    if (goes2Flag != 0)
                    {
                        msg = string.Format("Goes2Flag =0x{0:X} is NOT TortadorSat-1. Programmer is for TortadorSat-1 only!", goes2Flag);

                    }
                    else
                    {
                        msg = string.Format("TransmitterTypeCode =0x{0:X} is NOT TortadorSat-1. Programmer is for TortadorSat-1 only!", xmtrTypeCode);
                    }
                    WriteMsgToDebugOutput(msg);
                    textBoxFwStatus.Text = msg;

                }
            }


            // Versions, GPS and CRCs are read only for a confirmed unit. Otherwise the handler
            // goes straight to logging DONE and re-enabling the buttons.
            if (sanityChecksOk == true)
            {
                // Read Current Firmware Versions
                textBoxFwStatus.Text = "Checking Transmitter Firmware...";
                Application.DoEvents();

                bootVersion = getBootVersion();
                if (bootVersion == "error") commErrorCnt++;
                mainVersion = getMainVersion();
                if (mainVersion == "error") commErrorCnt++;
                hsbVersion = getHsbVersion();
                if (hsbVersion == "error") commErrorCnt++;
                

                // Read GPS Enable/Disable Status
                aGpsReceiverPresent = true;
                // The out value replaces the preset true. A failed read counts as a comm error and
                // skips the CRC check.
                if (!se12ctl.ReadGpsInstalled(out aGpsReceiverPresent))
                {
                    commErrorCnt++;
                }
                else
                {
                    if (aGpsReceiverPresent)
                    {
                        msg = string.Format("GPS is Enabled");
                        WriteMsgToDebugOutput(msg);
                    }
                    else
                    {
                        msg = string.Format("GPS is Not Enabled");
                        WriteMsgToDebugOutput(msg);
                    }

                }

                // Any failed version peek or GPS read skips the CRC check and the advice line.
                if (commErrorCnt > 0)
                {
                    msg = string.Format("Comm Error. Check Power/Data Connections.");
                    WriteMsgToDebugOutput(msg);
                    textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
                }
                else
                {
                    // 2.6 change to check all 3 fwImage crc statuses using this call
                    bootImageOk = false;
                    mainImageOk = false;
                    hsbImageOk = false;

                    bool bootCrcOk = false;
                    bool mainCrcOk = false;
                    bool hsbCrcOk = false;

                    if (!verifyFwImageCrcs(out bootCrcOk, out mainCrcOk, out hsbCrcOk))
                    {
                        msg = string.Format("Comm Error. Check Power/Data Connections.");
                        WriteMsgToDebugOutput(msg);
                        textBoxFwStatus.Text = "Comm Error. Check Power/Data Connections.";
                    }
                    else
                    {

                        // An image is good by CRC alone for boot, by CRC plus version "2.8" for
                        // main and HSB.
                        if (mainCrcOk && mainVersion.Equals(latestFirmware)) mainImageOk = true;
                        else mainImageOk = false;

                        if (bootCrcOk) bootImageOk = true;
                        else bootImageOk = false;

                        if (hsbCrcOk && hsbVersion.Equals(latestFirmware)) hsbImageOk = true;
                        else hsbImageOk = false;


                        msg = string.Format(" Boot " + bootVersion + ", Main " + mainVersion);
                        if (checkBoxUpdateHsb.Checked)
                        {
                            msg = string.Format(" Boot "+bootVersion+", Main "+mainVersion+ ", HSB "+hsbVersion);
                        }
                        WriteMsgToDebugOutput(msg);
                        textBoxCurrentFwVersion.Text = msg;

                        // Each image that failed its test is logged on its own line with the
                        // version that was read.
                        if (!bootImageOk)
                        {
                            msg = string.Format(" Boot " + bootVersion);
                            WriteMsgToDebugOutput(msg);
                        }

                        if (!mainImageOk)
                        {
                            msg = string.Format(" Main " + mainVersion);
                            WriteMsgToDebugOutput(msg);
                        }

                        if (checkBoxUpdateHsb.Checked)
                        {
                            if (!hsbImageOk)
                            {
                                msg = string.Format(" HSB " + hsbVersion);
                                WriteMsgToDebugOutput(msg);
                            }
                        }

                        // determine fw Status messsage based on the above information...

                        // status message
                        if (checkBoxUpdateHsb.Checked)
                        {
                            // Advice is chosen in order: all images good (then GPS decides the
                            // text), else boot, else main, else HSB. Example: boot ok and main 2.7
                            // with a good CRC give the main-image message.
                            if (bootImageOk && mainImageOk && hsbImageOk)
                            {
                                if (aGpsReceiverPresent)
                                {
                                    textBoxFwStatus.Text = "All firmware images are Ok. Firmware load is not needed";
                                }
                                else
                                {
                                    // A reload with every image current loads nothing. It still
                                    // reaches the GPS confirmation, which writes the enable and
                                    // resets the unit when the read-back is not 1.
                                    textBoxFwStatus.Text = "GPS is Not Enabled! Load Firmware again to Re-Enable GPS";
                                }
                            }
                            else if (!bootImageOk)
                            {
                                textBoxFwStatus.Text = "Corrupt firmware Boot image.  Load New firmware";
                            }

                            else if (!mainImageOk)
                            {
                                textBoxFwStatus.Text = "Old or corrupt firmware Main image.  Load New firmware";
                            }
                            else
                            {
                                textBoxFwStatus.Text = "Old or corrupt firmware HSB image.  Load New firmware";
                            }
                        }
                        else
                        {
                            // Without the HSB option, the HSB result is ignored even when its
                            // check failed.
                            if (bootImageOk && mainImageOk)
                            {
                                if (aGpsReceiverPresent)
                                {
                                    textBoxFwStatus.Text = "TortadorSat-1 has newest firmware Main image. Firmware load is not needed";
                                }
                                else
                                {
                                    textBoxFwStatus.Text = "GPS is Not Enabled! Load Firmware again to Re-Enable GPS";
                                }
                            }
                            else if (!bootImageOk)
                            {
                                textBoxFwStatus.Text = "Corrupt firmware Boot image.  Load New firmware";
                            }
                            else
                            {
                                textBoxFwStatus.Text = "Old or corrupt firmware Main image.  Load New firmware";
                            }
                        }
                    }

                }
            }

            msg = string.Format("Check Firmware DONE!");
            WriteMsgToDebugOutput(msg);

            // The load-panel boxes are cleared so results from an earlier load are not shown
            // beside this check's results.
            textBoxSwLoadVersionBefore.Text = "";
            textBoxSwLoadVersionAfter.Text = "";
            textBoxStatus.Text = "";
            buttonSwLoadStart.Enabled = true;
            buttonCheckFirmware.Enabled = true;

        }

        /// <summary>
        /// Maps the boot CRC bytes at 0x40EFFC/0x40EFFD to a version label by trying every known
        /// pair. All comparisons run and a later match overwrites an earlier one, so a pair listed
        /// for several versions reports the last of them. Returns "error" when the peek fails and
        /// "unrecognized" when no pair matches.
        /// </summary>
        private string getBootVersion()
        {
            int crcLsb = 0;
            int crcMsb = 0;
            
            bool success;
            bool old_code = false;
            
            string recVersionString = "unrecognized";

            // read boot crc and convert the 2 bytes into a version string
            success = se12ctl.CmdPeek4byteAddr(SE12Control.addrspcConfigFlash, addrBootCrcLsb, 2);

            int tcnt = 0;

            if (!success)
            {
                tcnt++;
                iodump(se12ctl);
            }
            else
            {
 
                crcLsb = se12ctl.PeekRespByte(0);   // addr 0x40effc
                crcMsb = se12ctl.PeekRespByte(1);   // addr 0x40effd
            }

            if (tcnt > 0)
            {
                recVersionString = "error";
            }
            else
            {
   
                // test for version number
                 
                if (crcLsb == bootCrcLsb1v0 & crcMsb == bootCrcMsb1v0) recVersionString = "1.0";
                // & on two bools evaluates both sides but gives the same result as &&.
                if (crcLsb == bootCrcLsb1v1 & crcMsb == bootCrcMsb1v1) recVersionString = "1.1";
                if (crcLsb == bootCrcLsb1v2 & crcMsb == bootCrcMsb1v2) recVersionString = "1.2";
                if (crcLsb == bootCrcLsb1v3 & crcMsb == bootCrcMsb1v3) recVersionString = "1.3";
                if (crcLsb == bootCrcLsb1v4 & crcMsb == bootCrcMsb1v4) recVersionString = "1.4";
                if (crcLsb == bootCrcLsb1v5 & crcMsb == bootCrcMsb1v5) recVersionString = "1.5";
                if (crcLsb == bootCrcLsb1v6 & crcMsb == bootCrcMsb1v6) recVersionString = "1.6";
                if (crcLsb == bootCrcLsb1v7 & crcMsb == bootCrcMsb1v7) recVersionString = "1.7";
                if (crcLsb == bootCrcLsb1v8 & crcMsb == bootCrcMsb1v8) recVersionString = "1.8";
                if (crcLsb == bootCrcLsb1v9 & crcMsb == bootCrcMsb1v9) recVersionString = "1.9";
                if (crcLsb == bootCrcLsb2v0 & crcMsb == bootCrcMsb2v0) recVersionString = "2.0";
                if (crcLsb == bootCrcLsb2v1 & crcMsb == bootCrcMsb2v1) recVersionString = "2.1";
                if (crcLsb == bootCrcLsb2v2 & crcMsb == bootCrcMsb2v2) recVersionString = "2.2";
                if (crcLsb == bootCrcLsb2v3 & crcMsb == bootCrcMsb2v3) recVersionString = "2.3";
                if (crcLsb == bootCrcLsb2v4 & crcMsb == bootCrcMsb2v4) recVersionString = "2.4";
                if (crcLsb == bootCrcLsb2v5 & crcMsb == bootCrcMsb2v5) recVersionString = "2.5";
                if (crcLsb == bootCrcLsb2v6 & crcMsb == bootCrcMsb2v6) recVersionString = "2.6";
                if (crcLsb == bootCrcLsb2v7 & crcMsb == bootCrcMsb2v7) recVersionString = "2.7";
                if (crcLsb == bootCrcLsb2v8 & crcMsb == bootCrcMsb2v8) recVersionString = "2.8";

                 
               
            }
            return recVersionString;
        }

        /// <summary>
        /// Same lookup as getBootVersion, over the main CRC bytes at 0x42EFFC/0x42EFFD. Each main
        /// pair is distinct, so a match names one version. Any other pair gives "unrecognized",
        /// which both handlers treat as needing a reload.
        /// </summary>
        private string getMainVersion()
        {
            int crcLsb = 0;
            int crcMsb = 0;
 
            bool success;
            string recVersionString = "unrecognized";

            success = se12ctl.CmdPeek4byteAddr(SE12Control.addrspcConfigFlash, addrMainCrcLsb, 2); //v1.6

            int tcnt = 0;

            if (!success)
            {
                tcnt++;
                iodump(se12ctl);
            }
            else
            {
                crcLsb = se12ctl.PeekRespByte(0);   // addr 0x42effc;                
                crcMsb = se12ctl.PeekRespByte(1);   // addr 0x42effd;
            }

            if (tcnt > 0)
            {
                recVersionString = "error";
            }
            else
            {
                // test for version number

                if (crcLsb == mainCrcLsb1v0 & crcMsb == mainCrcMsb1v0) recVersionString = "1.0";
                if (crcLsb == mainCrcLsb1v1 & crcMsb == mainCrcMsb1v1) recVersionString = "1.1";
                if (crcLsb == mainCrcLsb1v2 & crcMsb == mainCrcMsb1v2) recVersionString = "1.2";
                if (crcLsb == mainCrcLsb1v3 & crcMsb == mainCrcMsb1v3) recVersionString = "1.3";
                if (crcLsb == mainCrcLsb1v4 & crcMsb == mainCrcMsb1v4) recVersionString = "1.4";
                if (crcLsb == mainCrcLsb1v5 & crcMsb == mainCrcMsb1v5) recVersionString = "1.5";
                if (crcLsb == mainCrcLsb1v6 & crcMsb == mainCrcMsb1v6) recVersionString = "1.6";
                if (crcLsb == mainCrcLsb1v7 & crcMsb == mainCrcMsb1v7) recVersionString = "1.7";
                if (crcLsb == mainCrcLsb1v8 & crcMsb == mainCrcMsb1v8) recVersionString = "1.8";
                if (crcLsb == mainCrcLsb1v9 & crcMsb == mainCrcMsb1v9) recVersionString = "1.9";
                if (crcLsb == mainCrcLsb2v0 & crcMsb == mainCrcMsb2v0) recVersionString = "2.0";
                if (crcLsb == mainCrcLsb2v1 & crcMsb == mainCrcMsb2v1) recVersionString = "2.1";
                if (crcLsb == mainCrcLsb2v2 & crcMsb == mainCrcMsb2v2) recVersionString = "2.2";
                if (crcLsb == mainCrcLsb2v3 & crcMsb == mainCrcMsb2v3) recVersionString = "2.3";
                if (crcLsb == mainCrcLsb2v4 & crcMsb == mainCrcMsb2v4) recVersionString = "2.4";
                if (crcLsb == mainCrcLsb2v5 & crcMsb == mainCrcMsb2v5) recVersionString = "2.5";
                if (crcLsb == mainCrcLsb2v6 & crcMsb == mainCrcMsb2v6) recVersionString = "2.6";
                if (crcLsb == mainCrcLsb2v7 & crcMsb == mainCrcMsb2v7) recVersionString = "2.7";
                if (crcLsb == mainCrcLsb2v8 & crcMsb == mainCrcMsb2v8) recVersionString = "2.8";


            

            } return recVersionString;

        }
       

        /// <summary>
        /// Reads the HSB CRC bytes at 0x44EFFC/0x44EFFD and recognizes only the 2.8 pair. Returns
        /// "error" when the peek fails.
        /// </summary>
        private string getHsbVersion()
        {
            int crcLsb = 0;
            int crcMsb = 0;
           
            bool success;
            string recVersionString = "unrecognized";

            // read HSB Image crc and convert the 2 bytes into a version string
            success = se12ctl.CmdPeek4byteAddr(SE12Control.addrspcConfigFlash, addrHsbCrcLsb, 2);

            int tcnt = 0;

            if (!success)
            {
                tcnt++;
                iodump(se12ctl);
            }
            else
            {
                crcLsb = se12ctl.PeekRespByte(0);   // addr 0x44effc
                crcMsb = se12ctl.PeekRespByte(1);   // addr 0x44effd
            }

         
            if (tcnt > 0)
            {
                recVersionString = "error";
            }
            else
            {
                // test for version number

             
                if (crcLsb == hsbCrcLsb2v8 & crcMsb == hsbCrcMsb2v8) recVersionString = "2.8";
      
            }
            return recVersionString;
        }

        /// <summary>
        /// Prepends a line stamped HH:mm:ss plus three spaces, so the newest message is at the top.
        /// It then pumps messages so the text appears during long blocking work, and always returns
        /// true.
        /// </summary>
        private bool WriteMsgToDebugOutput(string smsg)
        {
            // does raw message write to debug window.  no textbox info w current design
            bool status = true;
            richTextBoxDebug.Text = DateTime.Now.ToString("HH:mm:ss") + "   " + smsg + "\n" + richTextBoxDebug.Text;
            // Lets queued UI events run. The buttons are disabled during both long handlers, so
            // clicks on them have no effect here.
            Application.DoEvents();
            return status;
        }

    }
}
