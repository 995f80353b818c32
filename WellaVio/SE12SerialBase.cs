using System;
using System.Linq;
using System.IO;
using System.IO.Ports;
using System.Diagnostics; // Trace()
using System.Threading; // Sleep()

namespace WellaVio
{
    /// <summary>
    /// Serial port wrapper for SE-12 command/response exchanges. It owns TxBuf and RxBuf, and each
    /// exchange overwrites them.
    /// </summary>
    public class SE12SerialBase : SerialPort
    {
        // Primary Housekeeping stuff.
        public enum ePktIOStatus : int { OK, // TX and RX OK
                                         BadRsp, // Rsp Error
                                         /// <summary>
                                         /// RxTimeOut is pinned to 3, so value 2 is unused and the
                                         /// codes after it continue from 3. Callers that compare
                                         /// numeric codes depend on these values.
                                         /// </summary>
                                         RxTimeOut = 3, // Timeout error
                                         BadComPort, // Bad Com port error
                                        BadChecksum  }; // Packet received with bad checksum  

        public const int DEFAULT_RESPONSE_TIMEOUT_MILLISEC = 2000;
        public const int DEFAULT_BAUD_RATE = 9600;
        public const string DEFAULT_COM_PORT_NAME = "COM1";
        public const string DEFAULT_LOGFILE_DIR = @"C:\SEILOG";
        
        
        // SE-12 PACKET SUPPORT
        public enum eSe12Pkt : byte { PKT_START = 0x01,
                                      PKT_END = 0x04,
                                      PKT_ESC = 0x23 };

        // Packet buffer sizes 
        private const int TXBUF_SZ = 1024*32;
        /// <summary>
        /// RxBuf holds one de-stuffed response. A longer response is dropped while it is being
        /// received, and the receiver then waits for the next PKT_START.
        /// </summary>
        private const int RXBUF_SZ = 2048;

        // private member variables
        // Communications
        private eCommType CommType = eCommType.Rs232Comm;
        private bool validPortName = false;
        private  string ComPortName = DEFAULT_COM_PORT_NAME;
        public bool closeAfterEachCmdRsp = true;
        private int ComBaudRate = DEFAULT_BAUD_RATE;
        private int ResponseTimeoutMillisec = DEFAULT_RESPONSE_TIMEOUT_MILLISEC;
        private string LogfileDir = DEFAULT_LOGFILE_DIR;
        private string LogfilePath = "";
        private string AltLogfilePath = "";
        private bool LogEnabled = false;

        // buffers for Tx and Rx packets
        public byte[] TxBuf = new byte[TXBUF_SZ];
        public byte[] RxBuf = new byte[RXBUF_SZ];

        // Statistics Counters
        public int CntBadCmdResult = 0;
        public int CntRespTimeout = 0;
        public int CntBadPktCsum = 0;
        public int CntBadComPort = 0;
        public int CntBadRespTypecode = 0;
        public int BadCmdType = 0;
        public int BadRespType = 0;

        // Public Variables used to measure timing parameters of testpoint
        public DateTime CmdTxStartTime = new DateTime();
        public DateTime CmdTxEndTime = new DateTime();
        public DateTime RspRxStartTime = new DateTime();
        public DateTime RspRxEndTime = new DateTime();
        public int CmdTxMsec = 0;
        public int RspRxMsec = 0;
        public int CmdRspTotalMsec = 0;
        public int UutResponseMsec = 0;


        // constructor
        public SE12SerialBase(eCommType SelectType, string ComInDefault)
            : base()
        {
            // Store hardware type definition
            CommType = SelectType;

            // Check if port is valid
            string ComPortSelected = ComInDefault;
            // An invalid name is only reported here. ComPortName keeps its default, and TxCmd
            // checks the port again before sending.
            validPortName = isComPortValid(ComPortSelected);
            if (validPortName)
            {
                ComPortName = ComPortSelected;
            }
            else
                Console.WriteLine("Invalid Comm Port Selected - " + ComPortSelected);
        }

        public string comPortName { get { return ComPortName; } set { ComPortName = value; } }
        public int comBaudRate { get { return ComBaudRate; } set { ComBaudRate = value; } }
        public int responseTimeoutMilliSec { get { return ResponseTimeoutMillisec; } set { ResponseTimeoutMillisec = value; } }
        public bool logEnabled { get { return LogEnabled; } set { LogEnabled = value; } }
        public string logfileDir { get { return LogfileDir; } set { LogfileDir = value; } }
        public string altLogfilePath { get { return AltLogfilePath; } set { AltLogfilePath = value; } }

        /// <summary>
        /// The requested name is compared with the system names ignoring case, so "com1" matches
        /// COM1 and /dev/ttyUSB0 matches as listed. An empty string always returns false.
        /// </summary>
        public static bool isComPortValid(string ComportIn)
        {
            bool retval = false; // assume false

            if (ComportIn.Length > 0)
            {
                string port;
                string[] ports = SerialPort.GetPortNames();
                for (int i = 0; i < ports.Length; i++)
                {
                    port = ports[i];
                    if (string.Compare(port, ComportIn, true) == 0)
                        retval = true;
                    if (retval)
                    {
                        break;
                    }
                }
            }
            
            return retval;
        }


        // ============= LOGGING ==============
        // Writes the log file of all packets IN OUT
        // including the UUT Result packet
        public void WriteBufferToLog(byte[] buf, int bufcnt, string msg)
        {
            int i, j, bytecnt;
            string str;

            // Create the output folder and file if it doesn't exist
            System.IO.DirectoryInfo di = new DirectoryInfo(LogfileDir);
            if (!di.Exists)
            {
                di.Create(); // create the directory if it doesn't exist.
            }
            // Check for a user defined named logfile path
            if (AltLogfilePath.Length > 0)
            {
                LogfilePath = AltLogfilePath; // use the alt path filename
            }
            else
            {
                // One log file per day, named from the current date, unless AltLogfilePath is set.
                LogfilePath = LogfileDir + @"\OMNICOMLIB_" + System.DateTime.Now.ToString("yyyyMMdd") + @"_LOG.TXT";
            }

            // The ".0" is a literal character, not tenths, so times in this log show whole seconds
            // only. WriteStringToLog uses ".fff" for milliseconds.
            str = DateTime.Now.ToString("HH:mm:ss.0 MM/dd/yy ") + msg + "\n";
            // Open File
            StreamWriter logfile = new StreamWriter(LogfilePath, true);
            logfile.WriteLine(str);

            bytecnt = bufcnt;
            int offset = 0;
            int bufIndex = 0;
            // Dumps the buffer as hex, 16 bytes per line, each line prefixed by its 6-digit hex
            // offset. For example, 20 bytes give lines at 000000 and 000010, the second holding 4
            // bytes.
            while (bytecnt >= 16)
            {
                str = offset.ToString("X6") + "    ";
                for (j = 0; j < 16; j++)
                {
                    str = str + (buf[bufIndex++]).ToString("X2") + " ";
                }
                logfile.WriteLine(str);
                bytecnt = bytecnt - 16;
                offset = offset + 16;
            }
            if (bytecnt > 0)
            {
                str = offset.ToString("X6") + "    ";
                for (j = 0; j < bytecnt; j++)
                {
                    str = str + (buf[bufIndex++]).ToString("X2") + " ";
                }
                logfile.WriteLine(str);
            }
            logfile.WriteLine("");
            logfile.Close();
        }

        public void WriteStringToLog(string msg)
        {
        // Create the output folder and file if it doesn't exist
            System.IO.DirectoryInfo di = new DirectoryInfo(LogfileDir);
            if (!di.Exists)
            {
                di.Create(); // create the directory if it doesn't exist.
            }
            // Check for a user defined named logfile path
            if (AltLogfilePath.Length > 0)
            {
                LogfilePath = AltLogfilePath; // use the alt path filename
            }
            else
            {
                LogfilePath = LogfileDir + @"\OMNICOMLIB_" + System.DateTime.Now.ToString("yyyyMMdd") + @"_LOG.TXT";
            }
            // Construct string w/time stamp at front
            string str = DateTime.Now.ToString("HH:mm:ss.fff MM/dd/yy ") + msg + "\n";
        // Open File
            StreamWriter logfile = new StreamWriter(LogfilePath, true);
            logfile.WriteLine(str);
            logfile.Close();
        }



        // =========================== Communications Protocol Code ====================

        // Tx a SE-12 Command Packet
        public ePktIOStatus TxCmd(byte[] CmdPkt, int cmdLen)
        {

            int i, cksum = 0, j, bufIndex, txBc, n, m;
            bool Esc = false;

            // Caluclate checksum for given command
            for (i=0; i<cmdLen-3; i++)
            {
                cksum += CmdPkt[1+i];
            }
            cksum &= 0xff;

            // Stuff cksum into allocated place in buffer
            CmdPkt[cmdLen-2] = (byte) cksum;

            // Log if enabled
            if (LogEnabled)
            {
                WriteBufferToLog(CmdPkt, cmdLen, "CmdPkt[] before escape chars inserted. cmdLen= " + cmdLen.ToString() + 
                    " CSUM= " + cksum.ToString("X2"));
            }

            // Escape Char Processing
            bufIndex = 0; // load from here
            int c = 0; // place here
            TxBuf[c++] = CmdPkt[bufIndex++]; // PKT_START
            // The body plus the checksum are escaped. START is copied raw above and END is added
            // raw after the loop, so the framing bytes are never escaped.
            n = cmdLen - 2; // remove STARTand END
            Esc = false;
            while (n > 0)
            {
                if (Esc)
                {
                    TxBuf[c++] = (byte)~(CmdPkt[bufIndex++]);
                    Esc = false;
                    n--;
                    continue;
                }
                // Any body byte equal to START, END or ESC goes out as ESC followed by its bitwise
                // complement. bufIndex is not advanced here, so the next pass sends the
                // complemented byte. For example, 0x04 becomes 0x23 0xFB.
                if ((CmdPkt[bufIndex]  == (byte) eSe12Pkt.PKT_START) || (CmdPkt[bufIndex] == (byte)eSe12Pkt.PKT_END) ||
                     (CmdPkt[bufIndex] == (byte)eSe12Pkt.PKT_ESC))
                {
                    TxBuf[c++] = (byte)eSe12Pkt.PKT_ESC;
                    Esc = true;
                    continue;
                }
                TxBuf[c++] = (byte)(CmdPkt[bufIndex++]);
                n--;

            } // end of while()

            // PKT_END was removed before Escape Char processing,  put it back
            TxBuf[c++] = (byte)eSe12Pkt.PKT_END;

            // Log if enabled
            if (LogEnabled)
            {
                WriteBufferToLog(TxBuf, c, "TxBuf[] after escape chars inserted. txBc= " + c.ToString() +
                    " CSUM= " + cksum.ToString("X2"));
            }



      // ---------------   Transmission actual --------------
     
       // Ensure we have a serial port and it is open
            if (!validPortName)
            {
                switch (CommType)
                {
                    case eCommType.AutoDetect:
                    case eCommType.Rs232Comm:
                        // Serial.Port is found by Auto detect
                        validPortName = isComPortValid(ComPortName);
                        if (!validPortName)
                        {
                            CommType = eCommType.Fault;
                            validPortName = false;
                            // TxBuf[2] is recorded as the command typecode. This assumes the byte
                            // after START was not escaped.
                            BadCmdType = TxBuf[2];
                            CntBadComPort++;
                            return ePktIOStatus.BadComPort;
                        }
                        break;
                    case eCommType.Fault:
                        CommType = eCommType.Fault;
                        validPortName = false;
                        BadCmdType = TxBuf[2];
                        CntBadComPort++;
                        return ePktIOStatus.BadComPort;
                    default:
                        break;
                }// end switch
            }


            // Perform any serial port I/O
            try
            {
                // The port is configured only when it is closed. Changing comPortName or
                // comBaudRate while the port is open takes effect only after a Close.
                if (!IsOpen)
                {
                    this.PortName = comPortName;
                    this.BaudRate = comBaudRate;
                    this.Parity = System.IO.Ports.Parity.None;
                    this.StopBits = System.IO.Ports.StopBits.One;
                    this.RtsEnable = true;  // Enable request to send signal
                    this.Open();
                }
                // Stale input is discarded before sending, so that a late reply to an earlier
                // command is not taken as this command's response.
                DiscardOutBuffer();
                DiscardInBuffer();

                this.Write(TxBuf, 0, c);
            }
            catch
            {
                Trace.WriteLine("Invalid COM port");
                BadCmdType = TxBuf[2];
                CntBadComPort++;
                return ePktIOStatus.BadComPort;
            }
            return ePktIOStatus.OK; // transmission OK
      }// end of TxCmd


        // Rx a MPSK for SE12 Response Packet

        public ePktIOStatus TxCmdRxRsp(byte[] CmdPkt, int cmdLen, out byte[] RspPkt, out int rspLen)
        {
            // Initialize the timing markers
            CmdTxStartTime = DateTime.Now;
            CmdTxEndTime = DateTime.Now;
            RspRxStartTime = DateTime.Now;
            RspRxEndTime = DateTime.Now;
            CmdTxMsec = 0;
            UutResponseMsec = 0;
            RspRxMsec = 0;
            CmdRspTotalMsec = 0;
            TimeSpan diffTime = new TimeSpan();

            bool RspStartDetected = false;

            try
            {
                // 1. Tx Cmd
                ePktIOStatus TxStatus = TxCmd(CmdPkt, cmdLen);
                if (TxStatus != ePktIOStatus.OK)
                {
                    RspPkt = RxBuf;
                    rspLen = 0;
                    return TxStatus;
                }
                CmdTxEndTime = DateTime.Now;
                diffTime = CmdTxEndTime.Subtract(CmdTxStartTime);
                CmdTxMsec = (int) diffTime.TotalMilliseconds;

                    // Response Rx Buffer processing
                    int rxByteCount = 0; // rxByteCount as it accumulates
                    byte rxByte = 0; //  In of Rx Serial Port
                    bool EndOfPktDetected = false;
                    bool Escape = false; // used as flag
                    Int32 TimeoutMillisec = ResponseTimeoutMillisec;
                    // The timeout starts after the send completes, and it covers the whole
                    // response, not the gap between bytes.
                    DateTime FutureTime = System.DateTime.Now.AddMilliseconds(TimeoutMillisec);
                    int rxBytesInSerialBuf;
                    do
                    {
                        rxBytesInSerialBuf = this.BytesToRead;
                        if (rxBytesInSerialBuf > 0)
                        {
                            rxByte = (byte)this.ReadByte();

                            // On overflow, collection restarts from the next PKT_START. The bytes
                            // already collected are discarded.
                            if (RspStartDetected && rxByteCount >= RxBuf.Length)
                            { // packet does not fit in RxBuf - drop it and wait for the next start
                                RspStartDetected = false;
                                Escape = false;
                                rxByteCount = 0;
                            }

                            if (RspStartDetected)
                            { // remove ESC stuffing
                               // Receive side of the escaping in TxCmd: ESC is dropped and the
                               // following byte is complemented back.
                               if (Escape) 
                                { // stuffed byte in progress
                                rxByte = (byte)~rxByte;
                                RxBuf[rxByteCount++] = rxByte;
                                Escape = false;
                                continue; // go collect next byte from port
                                }
                                // if we get here Escape was false
                                if (rxByte == (byte) eSe12Pkt.PKT_ESC)
                                {// start ESC processing
                                Escape = true;
                                continue;
                                }
                            // copy the byte
                            RxBuf[rxByteCount++] = rxByte;
                            if (rxByte == (byte)eSe12Pkt.PKT_END)
                            {
                                EndOfPktDetected = true;
                            }
                            continue;
                            } // end of RspStartDetected

                         // wait for RspStart    
                         if (rxByte == (byte)eSe12Pkt.PKT_START)
                            {
                            RxBuf[rxByteCount++] = rxByte;
                            // Start of packet detected - do not Escape this char
                            RspStartDetected = true;
                            RspRxStartTime = DateTime.Now;
                            continue;
                            }

                        }// end of ReadByte routines
                    // Timeout Processing - check at end since it will roll
                    //  over every loop and mess things up
                    if (System.DateTime.Now > FutureTime)
                    {// timeout here
                        RspPkt = RxBuf;
                        rspLen = 0;
                        RspRxEndTime = DateTime.Now;
                        diffTime = RspRxEndTime.Subtract(RspRxStartTime);
                        RspRxMsec = (int)diffTime.TotalMilliseconds;
                        // Don't close an empty Serial Port
                        try
                        {
                            this.Close();
                            BadCmdType = TxBuf[2];
                            CntRespTimeout++;
                            return ePktIOStatus.RxTimeOut;
                        }
                        catch (System.IO.IOException)
                        {
                            return ePktIOStatus.RxTimeOut;
                            // Recover from Recompiles - old System Obj still exits             
                        }
         
                        // end of try-catch
                    }
                } while (!EndOfPktDetected);
            // End of do loop - Response received

            // Calculate The response Timing measurements
            diffTime = RspRxStartTime.Subtract(CmdTxEndTime);
            UutResponseMsec = (int)diffTime.TotalMilliseconds;
            RspRxEndTime = DateTime.Now;
            diffTime = RspRxEndTime.Subtract(RspRxStartTime);
            RspRxMsec = (int)diffTime.TotalMilliseconds;
            diffTime = RspRxEndTime.Subtract(CmdTxStartTime);
            CmdRspTotalMsec = (int)diffTime.TotalMilliseconds;

            ePktIOStatus retval = ePktIOStatus.OK;
            int cksum = 0, i;
            // calc cksum of data only
            for (i = 0; i < rxByteCount-3; i++)
            {
                cksum = (cksum + RxBuf[1 + i]) & 0xff;
            }
            // compare - if mismatch got a bad rsp
            if (cksum != RxBuf[rxByteCount - 2])
            { // Bad cksum
                BadCmdType = TxBuf[2];
                CntBadPktCsum++;
                retval = ePktIOStatus.BadChecksum;
            }

            // check that rsp typecode matches cmd typecode
            if (RxBuf[2] != TxBuf[2])
            {
                BadCmdType = TxBuf[2];
                CntBadRespTypecode++;
                retval = ePktIOStatus.BadRsp;
            }


            // Log if enabled
            if (LogEnabled)
            {
                WriteBufferToLog(RxBuf, rxByteCount, "RxBuf[] after escape chars removed." +
                    "RxByteCount= " + rxByteCount.ToString() +
                    " Calculated CSUM = " + cksum.ToString("X2"));
            }

            rspLen = rxByteCount;
            RspPkt = RxBuf;
            if (closeAfterEachCmdRsp)
            {
                Close();
            }

            return retval;
        }
        catch
        {
                    Trace.WriteLine("IO Error");
                    RspPkt = RxBuf;
                    rspLen = 0;
                    BadCmdType = TxBuf[2];
                    CntBadComPort++;
                    return ePktIOStatus.BadComPort;
        }
      } // end of TxCmdRxRsp

        // Tx commands that may require an extended timeout
        // Each Cmd/Rsp Pair in the TortadorCom2-SE12 may need an individual timeout
        // for now just allow the user to specify in seconds to allow for very slow
        // response commands. Typically Cmd/Rsp that erase Flash and EEPROM
        public ePktIOStatus TxCmdRxRspWithTimeout(byte[] CmdPkt, int cmdLen, out byte[] RspPkt, out int rspLen, int TimeoutSeconds)
        {
            bool RspStartDetected = false;
            try
            {
                // 1. Tx Cmd
                ePktIOStatus TxStatus = TxCmd(CmdPkt, cmdLen);
                if (TxStatus != ePktIOStatus.OK)
                {
                    RspPkt = RxBuf;
                    rspLen = 0;
                    return TxStatus;
                }
                // Response Rx Buffer processing
                int rxByteCount = 0; // rxByteCount as it accumulates
                byte rxByte = 0; //  In of Rx Serial Port
                bool EndOfPktDetected = false;
                bool Escape = false; // used as flag
                // need to use it as timeout in seconds
                int minTimeoutSec = ResponseTimeoutMillisec / 1000;
                // make sure at least 1 second
                if (minTimeoutSec == 0)
                    minTimeoutSec = 1;
                // User can specify a larger value but not lessthan
                if (TimeoutSeconds < minTimeoutSec)
                    TimeoutSeconds = minTimeoutSec;
                DateTime FutureTime = System.DateTime.Now.AddSeconds(TimeoutSeconds);
                Thread.Sleep(50);  // give some time for the byte to arrive
                int rxBytesInSerialBuf;
                do
                {
                    rxBytesInSerialBuf = this.BytesToRead;
                    if (rxBytesInSerialBuf > 0)
                    { // we have a Rsp in progress
                        rxByte = (byte)this.ReadByte();
                        if (RspStartDetected && rxByteCount >= RxBuf.Length)
                        { // packet does not fit in RxBuf - drop it and wait for the next start
                            RspStartDetected = false;
                            Escape = false;
                            rxByteCount = 0;
                        }
                        if (RspStartDetected)
                        { // remove ESC stuffing
                              if (Escape)
                              { // stuffed byte in progress
                                rxByte = (byte)~rxByte;
                                RxBuf[rxByteCount++] = rxByte;
                                Escape = false;
                                continue; // go collect next byte from port
                              }
                            // if we get here Escape was false
                            if (rxByte == (byte)eSe12Pkt.PKT_ESC)
                            {// start ESC processing
                                Escape = true;
                                continue;
                            }
                            // copy the byte
                            RxBuf[rxByteCount++] = rxByte;
                            if (rxByte == (byte)eSe12Pkt.PKT_END)
                            {
                                EndOfPktDetected = true;
                            }
                            continue;
                        } // end of RspStartDetected
                        // wait for RspStart    
                        if (rxByte == (byte)eSe12Pkt.PKT_START)
                        {
                            RxBuf[rxByteCount++] = rxByte; // rxByteCount as it accumulates
                            RspStartDetected = true;                            
                            continue;
                        }

                    }// end of ReadByte routines

                    // Timeout Processing - check at end since it will roll
                    //  over every loop and mess things up
                    if (System.DateTime.Now > FutureTime)
                    {// timeout here
                        RspPkt = RxBuf;
                        rspLen = 0;
                        // Don't close an empty Serial Port
                        try
                        {
                            this.Close();
                            BadCmdType = TxBuf[2];
                            CntRespTimeout++;
                            return ePktIOStatus.RxTimeOut;
                        }
                        catch (System.IO.IOException)
                        {
                            return ePktIOStatus.RxTimeOut;
                            // Recover from Recompiles - old System Obj still exits             
                        }
                        // end of try-catch
                    }
                } while (!EndOfPktDetected);
                // End of do loop - Response received

                ePktIOStatus retval = ePktIOStatus.OK;
                int cksum = 0, i;
                // calc cksum of data only
                for (i = 0; i < rxByteCount - 3; i++)
                {
                    cksum = (cksum + RxBuf[1 + i]) & 0xff;
                }
                // compare - if mismatch got a bad rsp
                if (cksum != RxBuf[rxByteCount - 2])
                { // Bad cksum
                    BadCmdType = TxBuf[2];
                    CntBadPktCsum++;
                    retval = ePktIOStatus.BadChecksum;
                }

                // Log if enabled
                if (LogEnabled)
                {
                    WriteBufferToLog(RxBuf, rxByteCount, "RxBuf[] after escape chars removed. Calculated CSUM = " + cksum.ToString("X2"));
                }

                rspLen = rxByteCount;
                RspPkt = RxBuf;
                if (closeAfterEachCmdRsp)
                {
                    Close();
                }

                return retval;
            }
            catch
            {
                Trace.WriteLine("IO Error");
                RspPkt = RxBuf;
                rspLen = 0;
                BadCmdType = TxBuf[2];
                CntBadComPort++;
                return ePktIOStatus.BadComPort;
            }
        } // end of TxCmdRxRspWithTimeout

        // basic parser to convert a 2-byte hexadecimal string to a byte
        // Can be used to convert reported error codes to numeric codes.
        // returns the converted value as a byte.
        public byte HexToByte(string str, int index)
        {
            string Substr = str.Substring(index,2 );
            byte retval = Convert.ToByte(Substr, 16);
            return retval;
        }// end of hextobyte

    } // End of SE12SerialBase

} // end of namespace
