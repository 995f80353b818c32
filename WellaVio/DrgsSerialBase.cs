using System;
using System.Linq;
using System.IO;
using System.IO.Ports;
using System.Diagnostics; // Trace()
using System.Threading; // Sleep()

namespace WellaVio
{
    /// <summary>
    /// Receive-only serial port for DRGS demod packets. Framing uses STX/ETX with DLE stuffing and
    /// a trailing 16-bit CRC.
    /// </summary>
    public class DrgsSerialBase : SerialPort
    {
        // Primary Housekeeping stuff.
        public enum ePktIOStatus : int { OK, // TX and RX OK
                                         BadRsp, // Rsp Error
                                         RxTimeOut = 3, // Timeout error
                                         BadComPort, // Bad Com port error
                                        /// <summary>
                                        /// Numbered the same as in SE12SerialBase, so RxTimeOut is
                                        /// 3.
                                        /// </summary>
                                        BadCrc  }; // Packet received with bad checksum  

        public const int DEFAULT_RESPONSE_TIMEOUT_MILLISEC = 4000;
        public const int DEFAULT_BAUD_RATE = 19200;
        public const string DEFAULT_COM_PORT_NAME = "COM1";

        // DRGS PACKET SUPPORT
        public enum eDrgsPkt : byte { PKT_START = 0x02,
                                      PKT_END = 0x03,
                                      PKT_ESC = 0x10 };
        public enum eDrgsPktRxState : int { WaitForStart,
                                         RxInProgress,
                                         EscapeReceived = 3,
                                         WaitForCrc1,
                                         WaitForCrc2,
                                         PktDone}; 

        public enum eDrgsPktTypeCodes : byte
        { // Valid only for the BFE model of DRGS.
                        /// <summary>
                        /// Compared against PktType, which is the full 4-byte word at offset 1, so
                        /// the three upper bytes must be zero.
                        /// </summary>
                        RT_EXT_DEMOD_DATA = 0x82, // one byte instead of 2 byte typecode
                        AT_PILOT = 0xa0,
                        AT_HARDWARE = 0xa1,
        }
        public const byte ASCII_STX = 0x02;
        public const byte ASCII_ETX = 0x03;
        public const byte ASCII_DLE = 0x10;

        // Packet buffer sizes 
        private const int RXBUF_SZ = 1024*32;
        public const int EXT_DEMOD_DATA_HDR_SZ = 46;
        // private member variables
        // Communications
        private eCommType CommType = eCommType.Rs232Comm;
        private bool validPortName = false;
        private string ComPortName = DEFAULT_COM_PORT_NAME;
        public bool closeAfterEachCmdRsp = true;
        private int ComBaudRate = DEFAULT_BAUD_RATE;
        private int ResponseTimeoutMillisec = DEFAULT_RESPONSE_TIMEOUT_MILLISEC;
        
        // buffers for Tx and Rx packets
        public byte[] RxBuf = new byte[RXBUF_SZ];
        public int CrcAccum = 0;

        // Statistics Counters
        public int CntBadCmdResult = 0;
        public int CntRespTimeout = 0;
        public int CntBadPktCsum = 0;
        public int CntBadComPort = 0;
        public int CntBadRespTypecode = 0;
        public int BadCmdType = 0;
        public int BadRespType = 0;

        // constructor
        public DrgsSerialBase(eCommType SelectType, string ComInDefault)
            : base()
        {
            // Store hardware type definition
            CommType = SelectType;

            // Check if port is valid
            string ComPortSelected = ComInDefault;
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
        public int responseTimeoutMillisec { get { return ResponseTimeoutMillisec; } set { ResponseTimeoutMillisec = value; } }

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


        // =========================== Communications Protocol Code ====================
         
        // Rx a MPSK for DRGS Rx Demod Continuous Data Packet
        public ePktIOStatus RxDemodPktWithTimeout( out byte[] RspPkt, out int rspLen, int TimeoutSeconds)
        {
            DrgsDemodData demodData = new DrgsDemodData();
            RspPkt = RxBuf;
            rspLen = 0;

            // Ensure the port is open and ready
            try 
            {
                if (!IsOpen)
                {
                    this.PortName = comPortName;
                    this.BaudRate = comBaudRate;
                    this.Parity = System.IO.Ports.Parity.None;
                    this.StopBits = System.IO.Ports.StopBits.One;
                    // RTS is left off here, unlike SE12SerialBase, which turns it on.
                    this.RtsEnable = false;  // Must be Off for DRGS to RX commands
                    this.Open();
                }
                // Data buffered before this call is dropped, so only packets that start after the
                // call are returned.
                DiscardOutBuffer();
                DiscardInBuffer();
                } catch {
                    Trace.WriteLine("Invalid COM port");
                    CntBadComPort++;
                    return ePktIOStatus.BadComPort;
                }

            // IDLE assumes the 'DLE' sent at the end of an existing Response Packet or the 'STX'
            // a response packet begins
            int rxDrgsPktState = (int)eDrgsPktRxState.WaitForStart;
            try
            {

                // Response Rx Buffer processing
                int rxByteCount = 0; // rxByteCount as it accumulates
                byte rxByte = 0; //  In of Rx Serial Port
                int minTimeoutSec = ResponseTimeoutMillisec / 1000;
                // make sure at least 1 second
                if (minTimeoutSec == 0)
                    minTimeoutSec = 1;
                // User can specify a larger value but not lessthan
                if (TimeoutSeconds < minTimeoutSec)
                    TimeoutSeconds = minTimeoutSec;
                DateTime FutureTime = System.DateTime.Now.AddSeconds(TimeoutSeconds);

                int rxBytesInSerialBuf;
                do
                {
                    rxBytesInSerialBuf = this.BytesToRead;
                    if (rxBytesInSerialBuf > 0)
                    {
                        rxByte = (byte)this.ReadByte();
                        // On overflow, the packet is abandoned and the receiver waits for the next
                        // STX. The next STX resets rxByteCount.
                        if (rxDrgsPktState != (int)eDrgsPktRxState.WaitForStart &&
                            rxDrgsPktState != (int)eDrgsPktRxState.PktDone &&
                            rxByteCount >= RxBuf.Length)
                        { // packet does not fit in RxBuf - drop it and wait for the next start
                            rxDrgsPktState = (int)eDrgsPktRxState.WaitForStart;
                        }
                        switch (rxDrgsPktState)
                        {
                            case (int)eDrgsPktRxState.WaitForStart:
                                if (rxByte == ASCII_STX)
                                {
                                    rxByteCount = 0;
                                    CrcAccum = 0;
                                    // The CRC covers everything on the wire from STX through the
                                    // two CRC bytes, including the DLE bytes and the bytes before
                                    // de-stuffing.
                                    do_crc(rxByte, ref CrcAccum);
                                    RxBuf[rxByteCount++] = rxByte;
                                    rxDrgsPktState = (int)eDrgsPktRxState.RxInProgress;
                                }
                                break;
                            case (int)eDrgsPktRxState.RxInProgress:                               
                                if (rxByte == (byte)eDrgsPkt.PKT_ESC)
                                { // ESC valid unless next byte is a DLE
                                    do_crc(rxByte, ref CrcAccum);
                                    rxDrgsPktState = (int)eDrgsPktRxState.EscapeReceived;
                                } else {
                                    // copy the byte - shouldn't see an ETX here.
                                    do_crc(rxByte, ref CrcAccum);
                                    RxBuf[rxByteCount++] = rxByte;
                                    if (rxByte == ASCII_ETX)
                                    {
                                         rxDrgsPktState = (int)eDrgsPktRxState.WaitForCrc1;                                    
                                    }
                                }
                                break;
                            case (int)eDrgsPktRxState.EscapeReceived:
                                do_crc(rxByte, ref CrcAccum);
                                // De-stuffing clears bit 6, so the stuffed byte 0x42 yields 0x02
                                // (STX).
                                rxByte &= 0xBF;
                                RxBuf[rxByteCount++] = rxByte;
                                rxDrgsPktState = (int)eDrgsPktRxState.RxInProgress;
                                break;
                            case (int)eDrgsPktRxState.WaitForCrc1:
                                 do_crc(rxByte, ref CrcAccum);
                                // copy the byte
                                RxBuf[rxByteCount++] = rxByte;    
                                rxDrgsPktState = (int)eDrgsPktRxState.WaitForCrc2;
                                break;
                            case (int)eDrgsPktRxState.WaitForCrc2:
                                do_crc(rxByte, ref CrcAccum);
                                // copy the byte
                                RxBuf[rxByteCount++] = rxByte;
                                // Two zero bytes are shifted in after the CRC bytes. A correct
                                // packet then leaves an accumulator of 0, so no separate
                                // comparison is needed.
                                do_crc(0, ref CrcAccum);
                                do_crc(0, ref CrcAccum);
                                if (CrcAccum == 0)
                                {
                                    // RxBuf is checked for its type only after the CRC passes.
                                    // Only RT_EXT_DEMOD_DATA ends the wait.
                                    demodData.DrgsPktBuf = RxBuf;
                                    int pktType = demodData.PktType;
                                    if (pktType == (int)eDrgsPktTypeCodes.RT_EXT_DEMOD_DATA)
                                    {
                                        rxDrgsPktState = (int)eDrgsPktRxState.PktDone;
                                    }
                                    else
                                    {
                                        rxDrgsPktState = (int)eDrgsPktRxState.WaitForStart;
                                    }
                                }
                                else
                                {
                                    rxDrgsPktState = (int)eDrgsPktRxState.WaitForStart;
                                }
                                break;
                            case (int)eDrgsPktRxState.PktDone:
                                break;
                        }
                    }
                    // Timeout Processing - check at end since it will roll
                    //  over every loop and mess things up
                    if (System.DateTime.Now > FutureTime)
                    {// timeout here
                        RspPkt = RxBuf;
                        // On timeout, rspLen holds the bytes of the unfinished packet, not 0 as in
                        // the SE-12 methods.
                        rspLen = rxByteCount;
                        // Don't close an empty Serial Port
                        try
                        {
                            this.Close();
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
                } while (rxDrgsPktState != (int) eDrgsPktRxState.PktDone);
                // End of do loop - Response received
                ePktIOStatus retval = ePktIOStatus.OK;

                // compare - if mismatch got a bad rsp
                if (CrcAccum != 0)
                { // Bad cksum
                    retval = ePktIOStatus.BadCrc;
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
                CntBadComPort++;
                return ePktIOStatus.BadComPort;
            }
        } // end of RxDemodPktWithTimeout

        /// <summary>
        /// Bit-serial CRC-16 with the reflected polynomial 0x8408, fed with the least significant
        /// bit first. The 16-bit accumulator is kept in crcaccum.
        /// </summary>
        void do_crc(int dat, ref int crcaccum)
        {
	        bool carry;
            int   j;

            for (j=1; j<=8; j++) {
		        /* Rotate the accumulator and save the carry bit. */
                if ((crcaccum & 1) != 0)  {
			        carry = true;
                } else {
                    carry = false;
                }
                crcaccum = (crcaccum >> 1);

		        /* Copy the Data bit into the Shift Register. */
                if ((dat & 1) != 0)
			        crcaccum = crcaccum | (0x8000);

		        /* If there was a carry bit, xor the x^12 and x^5 bits. */
                if (carry)
                    crcaccum = (crcaccum ^ (0x8408)) & 0xffff;

                dat = dat >> 1;
	        } // end of for() loop
        } // end of do_crc

      } // end of DrgsSerialBase

} // end of namespace
