/*
 * Builds the SE12 command packets, sends each one and decodes the response. Each Cmd method writes
 * into the shared LastCommand buffer in the same order: a leading 1, a 0, the eSE12CmdTypecode
 * byte, then the parameters. Most packets then end with a 0 byte marked "no block" and an ETX of
 * 4. The method sets LastCommandLength, sends the packet through scom.TxCmdRxRsp (which fills
 * LastResponse, LastResponseLength and LastPktIOStatus), and reports isLastCmdRspOk().
 * Higher-level helpers fill fixed parameter arrays or compute values, call a Cmd method, then read
 * data bytes from LastResponse starting at index 4. Every call overwrites the same buffers, so a
 * response must be decoded before the next command is sent.
 */
namespace WellaVio
{
    public partial class SE12Control
    {

        /// <summary>
        /// Sends one burst through CmdTransmit. The payload is InsatNDataBytes bytes counting up
        /// from 0, wrapping at 256 by the byte cast. All record, repeat and CW timings are zero,
        /// with a short preamble, no interleaver, ASCII data and no scrambling. The result is the
        /// check of the response that CmdTransmit stores.
        /// </summary>
        public bool TransmitBurst(int channel, eTransmitType transmitType)
        {
            bool recordSingleFlag = true; // 0 is not record, 1 is record single, 2 is record continuous
            int recordLength = 0;
            int recordInterval = 0;
            int repeatCount = 0;
            int repeatInterval = 0;
            int txInterval = 0;
            int cwInterval = 0;
            int cwLength = 0;
            // The length of the test payload is also passed to CmdTransmit as the byte count, so
            // the array and the count always match.
            byte[] dataBytes = new byte[InsatNDataBytes];
            for (int i = 0; i < InsatNDataBytes; i++)
            {
                dataBytes[i] = (byte)i;
            }


            // Synchronous command, first bit zero
            CmdTransmit(
                recordSingleFlag,
                recordLength,
                recordInterval,
                repeatCount,
                repeatInterval,
                txInterval,
                cwInterval,
                cwLength,
                ePreambleCode.Short,
                channel,
                InsatNDataBytes,
                transmitType,
                eInterleaver.None,   // uncoded
                eDataType.ASCII,
                false, //goesRandom,  bits scrambled
                0L, //randomSeed,
                0,           // ETT disabled
                dataBytes);
            return(isLastCmdRspOk());
        }


        /// <summary>
        /// Reads numBytes from addrSpaceCode. The 32-bit address goes big-endian into bytes 4 to 7,
        /// so 0x12345678 becomes 12 34 56 78. The count follows in byte 8, and the packet is 11
        /// bytes. Only the low 8 bits of numBytes are sent, so counts above 255 wrap. The data is
        /// read back afterwards with the PeekResp helpers.
        /// </summary>
        public bool CmdPeek4byteAddr(eAddrSpaceCode addrSpaceCode, int addr, int numBytes)
        {
            LastCommand[0] = 1; // Synchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Peek;
            LastCommand[3] = ((byte)(addrSpaceCode));
            LastCommand[4] = (byte)(addr >> 24);
            LastCommand[5] = (byte)(addr >> 16);
            LastCommand[6] = (byte)(addr >> 8);
            LastCommand[7] = (byte)(addr);
            LastCommand[8] = (byte)(numBytes);
            LastCommand[9] = 0; // no block
            LastCommand[10] = 4; // ETX
            LastCommandLength = 11;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Uses a different byte order from CmdPeek4byteAddr. The address middle byte goes in 4,
        /// the low byte in 5, the count in 6 and the high byte in 7, after the count. For example,
        /// addr 0x012345 with numBytes 4 gives 23 45 04 01. The packet is 10 bytes.
        /// </summary>
        public bool CmdPeek3byteAddr(eAddrSpaceCode addrSpaceCode, int addr, int numBytes)
        {
            LastCommand[0] = 1; // Synchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Peek;
            LastCommand[3] = ((byte)(addrSpaceCode));
            LastCommand[4] = (byte)(addr >> 8);
            LastCommand[5] = (byte)(addr);
            LastCommand[6] = (byte)(numBytes);
            LastCommand[7] = (byte)(addr >> 16);
            LastCommand[8] = 0; // no block
            LastCommand[9] = 4; // ETX
            LastCommandLength = 10;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Returns one data byte from the last response, counted from index 4, where data starts.
        /// It returns 0 when the response failed or is too short, so a real 0 byte looks the same
        /// as a failure. For example, offset 2 reads LastResponse[6] and needs LastResponseLength
        /// of at least 7.
        /// </summary>
        public int PeekRespByte(int offset)
        {
            int rsp = 0;

            if (isLastCmdRspOk())
            {
                // size of the data field
                if (LastResponseLength >= 4 + offset + 1)
                {
                    rsp = LastResponse[4 + offset];
                }
            }

            return (rsp);
        }

        /// <summary>
        /// Builds a 32-bit value least significant byte first from four data bytes. For example,
        /// data 78 56 34 12 gives 0x12345678. A top byte of 0x80 or more shifts into the sign bit
        /// and gives a negative int. It returns 0 on failure or when the response is shorter than 4
        /// + offset + 4.
        /// </summary>
        public int PeekRespWord(int offset)
        {
            int rsp = 0;

            if (isLastCmdRspOk())
            {
                if (LastResponseLength >= 4 + offset + 4)
                {
                    rsp = LastResponse[4 + offset];
                    rsp += LastResponse[4 + offset + 1] << 8;
                    rsp += LastResponse[4 + offset + 2] << 16;
                    rsp += LastResponse[4 + offset + 3] << 24;
                }
            }
            return (rsp);
        }

        /// <summary>
        /// Same checks as PeekRespWord, but the first byte is the most significant, so data 12 34
        /// 56 78 gives 0x12345678.
        /// </summary>
        public int PeekRespWordMsbFirst(int offset)
        {
            int rsp = 0;

            if (isLastCmdRspOk())
            {
                if (LastResponseLength >= 4 + offset + 4)
                {
                    rsp = LastResponse[4 + offset] << 24;
                    rsp += LastResponse[4 + offset + 1] << 16;
                    rsp += LastResponse[4 + offset + 2] << 8;
                    rsp += LastResponse[4 + offset + 3];
                }
            }
            return (rsp);
        }  
        



        /// <summary>
        /// Writes a 16-bit value to a 16-bit address. Both go big-endian: address in bytes 4 and 5,
        /// value in 6 and 7. Higher bits of either argument are dropped by the byte casts. The
        /// packet is 10 bytes.
        /// </summary>
        public bool CmdPoke2byteAddr2ByteData(eAddrSpaceCode addrSpaceCode, int addr, int dataValue)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Poke;
            LastCommand[3] = ((byte)(addrSpaceCode));
            LastCommand[4] = (byte)(addr >> 8);
            LastCommand[5] = (byte)(addr);
            LastCommand[6] = (byte)(dataValue >> 8);
            LastCommand[7] = (byte)(dataValue);
            LastCommand[8] = 0; // no block
            LastCommand[9] = 4; // ETX
            LastCommandLength = 10;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Same 32-bit big-endian address layout as CmdPeek4byteAddr, followed by a single data
        /// byte in byte 8. The packet is 11 bytes.
        /// </summary>
        public bool CmdPoke4byteAddr1ByteData(eAddrSpaceCode addrSpaceCode, int addr, byte dataValue)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Poke;
            LastCommand[3] = ((byte)(addrSpaceCode));
            LastCommand[4] = (byte)(addr >> 24);
            LastCommand[5] = (byte)(addr >> 16);
            LastCommand[6] = (byte)(addr >> 8);
            LastCommand[7] = (byte)(addr & 0xFF);
            LastCommand[8] = (byte)(dataValue & 0xFF);
            LastCommand[9] = 0; // no block
            LastCommand[10] = 4; // ETX
            LastCommandLength = 11;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }
        /// <summary>
        /// Writes a 32-bit value big-endian into bytes 8 to 11 after the 32-bit address. For
        /// example, 0x0A0B0C0D is sent as 0A 0B 0C 0D. The packet is 14 bytes.
        /// </summary>
        public bool CmdPoke4byteAddr4ByteData(eAddrSpaceCode addrSpaceCode, int addr, int dataValue)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Poke;
            LastCommand[3] = ((byte)(addrSpaceCode));
            LastCommand[4] = (byte)(addr >> 24);
            LastCommand[5] = (byte)(addr >> 16);
            LastCommand[6] = (byte)(addr >> 8);
            LastCommand[7] = (byte)(addr & 0xFF);
            LastCommand[8] = (byte)(dataValue >> 24);
            LastCommand[9] = (byte)(dataValue >> 16);
            LastCommand[10] = (byte)(dataValue >> 8);
            LastCommand[11] = (byte)(dataValue & 0xFF);
            LastCommand[12] = 0; // no block
            LastCommand[13] = 4; // ETX
            LastCommandLength = 14;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

     
       


        /// <summary>
        /// Requests numBytes of manufacturing data starting at a 16-bit offset. The offset goes
        /// big-endian into bytes 5 and 6, and the count into the single byte 7, so it must stay at
        /// or below 255. Any returned data starts at LastResponse[4].
        /// </summary>
        public bool CmdGetMfgData(int offset, int numBytes)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.GetMfgData;
            LastCommand[3] = 0; // reserved
            LastCommand[4] = 0; // reserved
            LastCommand[5] = (byte)(offset >> 8);
            LastCommand[6] = (byte)(offset & 0xff);
            LastCommand[7] = (byte)numBytes;
            LastCommand[8] = 0; // no block
            LastCommand[9] = 4; // ETX
            LastCommandLength = 10;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Same header as CmdGetMfgData, with numBytes payload bytes copied in from index 8. The
        /// trailer position moves with the payload. For example, numBytes 16 puts the "no block"
        /// byte at 24 and ETX at 25, for a length of 26. dataBytes must hold at least numBytes
        /// bytes, and byte 7 only carries counts up to 255.
        /// </summary>
        public bool CmdSetMfgData(int offset, int numBytes, byte[] dataBytes)
        {
            int i;

            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.SetMfgData;
            LastCommand[3] = 0; // reserved
            LastCommand[4] = 0; // reserved
            LastCommand[5] = (byte)(offset >> 8);
            LastCommand[6] = (byte)(offset & 0xff);
            LastCommand[7] = (byte)numBytes;
            for (i = 0; i < numBytes; i++)
                LastCommand[8 + i] = dataBytes[i];
            LastCommand[8 + numBytes] = 0; // no block
            LastCommand[8 + numBytes + 1] = 4; // ETX
            LastCommandLength = 8 + numBytes + 2;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }


        /// <summary>
        /// Same packet layout as CmdGetMfgData, with the GetStatus typecode: reserved zeros, a
        /// big-endian 16-bit offset and a one-byte count.
        /// </summary>
        public bool CmdGetStatus(int offset, int numBytes)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.GetStatus;
            LastCommand[3] = 0; // reserved
            LastCommand[4] = 0; // reserved
            LastCommand[5] = (byte)(offset >> 8);
            LastCommand[6] = (byte)(offset & 0xff);
            LastCommand[7] = (byte)numBytes;
            LastCommand[8] = 0; // no block
            LastCommand[9] = 4; // ETX
            LastCommandLength = 10;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Sends one 4096-byte block of a software image. The ctl byte is 3, the flash address is
        /// big-endian in 4 to 7, and the 16-bit crc is big-endian in 10 and 11. The block is copied
        /// from dataBytes[bufindex] into bytes 12 to 4107, followed by the trailer at 4108 and
        /// 4109, for a total of 4110 bytes. dataBytes must hold at least bufindex + 4096 bytes, and
        /// LastCommand at least 4110.
        /// </summary>
        public bool CmdSwLoad(int ctl, int flash_addr, int crc, byte[] dataBytes, int bufindex)
        {
            int i;

            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.SwLoad;
            LastCommand[3] = (byte)(ctl & 0xff);
            LastCommand[4] = (byte)((flash_addr >> 24) & 0xff);
            LastCommand[5] = (byte)((flash_addr >> 16) & 0xff);
            LastCommand[6] = (byte)((flash_addr >> 8) & 0xff);
            LastCommand[7] = (byte)(flash_addr & 0xff);
            // Bytes 8 and 9 read as the big-endian 16-bit value 0x1000, which is 4096, the number
            // of bytes copied below.
            LastCommand[8] = 0x10;
            LastCommand[9] = 0x00;
            LastCommand[10] = (byte)((crc >> 8) & 0xff);
            LastCommand[11] = (byte)(crc & 0xff);
            for (i = 0; i < 4096; i++)
                LastCommand[12 + i] = dataBytes[bufindex + i];
            LastCommand[4108] = 0; // no block
            LastCommand[4109] = 4; // ETX
            LastCommandLength = 4110;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Computes the crc over exactly the 4096-byte window that CmdSwLoad will copy, so the
        /// checksum and the payload cover the same bytes. It then sends the block with the program
        /// control code. A caller loading a larger image steps bufindex and flash_addr itself.
        /// </summary>
        public bool SendSwLoad(int flash_addr, byte[] dataBytes, int bufindex)
        {
            int crc;
            bool status;

            crc = calc_crc(ref dataBytes, bufindex, 4096);

            status = CmdSwLoad((int)eSwLoadControl.SWLOAD_CTL_PROGRAM, flash_addr, crc, dataBytes, bufindex);
            return (status);
        }

        /// <summary>
        /// Bitwise CRC-16 that takes each byte least significant bit first, with 0x8408 as the
        /// reflected form of the CCITT polynomial 0x1021 and a starting value of 0. Each input bit
        /// is shifted into bit 15 while the bit leaving bit 0 decides whether to xor. The result is
        /// the 16-bit register after length + 2 bytes. For example, length 0 only shifts 16 zero
        /// bits through a zero register and returns 0.
        /// </summary>
        private int calc_crc(ref byte[] buf, int start_addr, int length)
        {
            int crc = 0;
            int i, j, c;
            bool xor;

            // The two extra rounds feed zero bytes, so the last 16 data bits pass all the way
            // through the register and its feedback before the value is returned.
            for (i = 0; i < (length + 2); i++)
            {
                if (i < length)
                    c = buf[start_addr + i];
                else
                    c = 0;
                
                for (j = 1; j <= 8; j++)
                {
                    // The bit about to be shifted out is captured before the shift, because the
                    // shift discards it.
                    if ((crc & 1) != 0)
                        xor = true;
                    else
                        xor = false;
                    crc = crc >> 1;
                    if ((c & 1) != 0)
                        crc |= 0x8000;
                    if (xor)
                        crc ^= 0x8408;
                    c = c >> 1;
                    // Keeps the value within 16 bits, so it fits the two bytes CmdSwLoad sends.
                    crc &= 0xFFFF;
                }
            }
            return (crc);
        }

        /// <summary>
        /// Starts a random or pattern transmission. Byte 3 is the transmit type ORed with the type
        /// mask, so the two enums must use bits that don't overlap. Byte 4 is the
        /// frequency-correction mode, the channel is big-endian in bytes 5 and 6, ctl2 is byte 7
        /// and the pattern is byte 8. The packet is 11 bytes.
        /// </summary>
        public bool CmdSendRandom(eTransmitType transmitType, eTxTypeMask transmitTypeMask, eRandFreqCorrection ctl, int channel, int ctl2, eRandPattern dataPattern)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.SendRandom;
            LastCommand[3] = ((byte)((int)transmitTypeMask | (int)transmitType)); 
            LastCommand[4] = (byte)ctl;
            LastCommand[5] = (byte)(channel >> 8);
            LastCommand[6] = (byte)(channel & 0xff);
            LastCommand[7] = (byte)(ctl2);
            LastCommand[8] = (byte)dataPattern;  
            LastCommand[9] = 0; // no block
            LastCommand[10] = 4; // ETX
            LastCommandLength = 11;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Fixed to GOES100 with the normal mask and frequency correction disabled. The other
        /// random-data helpers below either enable correction or take it from the caller.
        /// </summary>
        public bool TransmitContinuousRandomDataInsat(int channel)
        {
            CmdSendRandom(eTransmitType.GOES100, eTxTypeMask.SRANDCH_TXTYPE_NORMAL, eRandFreqCorrection.SRANDCH_CORR_DISABLED, channel, 0, eRandPattern.SRAND_PATTERN_RANDOM);
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// Same random pattern as TransmitContinuousRandomDataInsat, but with the caller's type and
        /// mask, and with frequency correction enabled.
        /// </summary>
        public bool TransmitContinuousRandomData(eTransmitType transmitType, eTxTypeMask transmitTypeMask, int channel)
        {
            CmdSendRandom(transmitType, transmitTypeMask, eRandFreqCorrection.SRANDCH_CORR_ENABLED, channel, 0, eRandPattern.SRAND_PATTERN_RANDOM);
            return (isLastCmdRspOk());
        }


        /// <summary>
        /// Sets the high bit 0x80 of ctl2 together with the short length code from
        /// eRandShortCwBurstLength, which is how a short CW burst is encoded in byte 7.
        /// </summary>
        public bool TransmitCwBurstShort(eTransmitType transmitType, eTxTypeMask transmitTypeMask, eRandFreqCorrection freqCorr, int channel, eRandShortCwBurstLength cwLength)
        {
            CmdSendRandom(transmitType, transmitTypeMask, freqCorr, channel, 0x80 | (int)cwLength, eRandPattern.SRAND_PATTERN_CW_BURST);
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// Passes CwSec straight into ctl2, so only its low 8 bits are sent. From 128 up, that
        /// includes the 0x80 bit that TransmitCwBurstShort sets.
        /// </summary>
        public bool TransmitCwBurstLong(eTransmitType transmitType, eTxTypeMask transmitTypeMask, eRandFreqCorrection freqCorr, int channel, int CwSec)
        {
            CmdSendRandom(transmitType, transmitTypeMask, freqCorr, channel, CwSec, eRandPattern.SRAND_PATTERN_CW_BURST);
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// Sends the short random-burst pattern with ctl2 set to 0. TransmitRandomBurstLong differs
        /// only in the pattern code.
        /// </summary>
        public bool TransmitRandomBurstShort(eTransmitType transmitType, eTxTypeMask transmitTypeMask, eRandFreqCorrection freqCorr, int channel)
        {
            CmdSendRandom(transmitType, transmitTypeMask, freqCorr, channel, 0, eRandPattern.SRAND_PATTERN_RANDOM_BURST_SHORT);
            return (isLastCmdRspOk());
        }

        public bool TransmitRandomBurstLong(eTransmitType transmitType, eTxTypeMask transmitTypeMask, eRandFreqCorrection freqCorr, int channel)
        {
            CmdSendRandom(transmitType, transmitTypeMask, freqCorr, channel, 0, eRandPattern.SRAND_PATTERN_RANDOM_BURST);
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// A 6-byte packet with two zero option bytes and ETX in byte 5. Unlike most commands here,
        /// there is no "no block" byte.
        /// </summary>
        public bool CmdReset()
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Reset;
            LastCommand[3] = 0; // no option
            LastCommand[4] = 0; // no option 2
            LastCommand[5] = (byte)4; 
            LastCommandLength = 6;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Sends CmdReset and reports the stored response check. The return value of CmdReset is
        /// not used, because isLastCmdRspOk() gives the same check.
        /// </summary>
        public bool ResetTransmitter()
        {
            CmdReset();
            return(isLastCmdRspOk());
        }

        /// <summary>
        /// A 5-byte request with a single zero parameter and ETX in byte 4. The results come back
        /// in LastResponse from index 4.
        /// </summary>
        public bool CmdDisplaySelfTestResults()
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.GetSelfTestResults;
            LastCommand[3] = 0; // no param
            LastCommand[4] = 4; // ETX
            LastCommandLength = 5;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        
        /// <summary>
        /// Copies up to 8 self-test result bytes, fewer if stdata is shorter, from LastResponse[4]
        /// onward into stdata. When the command fails, stdata is left unchanged. The copy doesn't
        /// look at LastResponseLength, so the response must actually hold that many data bytes.
        /// </summary>
        public bool ReadSelfTestResultData(ref byte[] stdata)
        {
            int ReadBytes;

            ReadBytes = 8;
            if (stdata.Length < ReadBytes)
                ReadBytes = stdata.Length;

            bool success;
            success = CmdDisplaySelfTestResults();
            if (success)
            {
              for (int i = 0; i < ReadBytes; i++)
              {
                    //copy response bytes valid for this fw version
                    stdata[i] = LastResponse[4 + i];
              }
            }
            return (success);
        }


        /// <summary>
        /// Starts a self-test with two option bytes. Bytes 5 to 12 are zero-filled explicitly,
        /// because LastCommand still holds whatever the previous command left there. The packet is
        /// 15 bytes.
        /// </summary>
        public bool CmdSelfTest(int option, int option2)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.SelfTest;
            LastCommand[3] = ((byte)(option));
            LastCommand[4] = ((byte)(option2));
            for (int i = 0; i < 8; i++)
                LastCommand[5 + i] = 0; // zero-fill
            LastCommand[13] = 0; // no block
            LastCommand[14] = 4; // ETX
            LastCommandLength = 15;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }
    
        
        /// <summary>
        /// A 9-byte packet with type and mask ORed into byte 3 and the channel big-endian in bytes
        /// 5 and 6. Byte 7 is 0 and ETX follows directly in byte 8.
        /// </summary>
        public bool CmdSendChannel(eTransmitType transmitType, eTxTypeMask transmitTypeMask, int channel)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.SendChannel;
            LastCommand[3] = (byte)((int)transmitType | (int)transmitTypeMask);
            LastCommand[4] = 0;
            LastCommand[5] = (byte)(channel >> 8);
            LastCommand[6] = (byte)(channel & 0xff);
            LastCommand[7] = 0;
            LastCommand[8] = 4; // ETX
            LastCommandLength = 9;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Sends a CW on the channel through CmdSendChannel, then reads the stored response check.
        /// </summary>
        public bool TransmitCW(eTransmitType transmitType, eTxTypeMask transmitTypeMask, int channel)
        {
            CmdSendChannel(transmitType, transmitTypeMask, channel);
            return(isLastCmdRspOk());
        }

        



        /// <summary>
        /// Generic device-control packet with devSelect in byte 3 and exactly eight parameter bytes
        /// in 4 to 11, so devParam must have at least 8 elements. The packet is 14 bytes. Most of
        /// the OM3 and RF power helpers below are thin wrappers that fill the eight bytes and pick
        /// a selector.
        /// </summary>
        public bool CmdDeviceControl(int devSelect, byte[] devParam)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.DeviceControl;
            LastCommand[3] = (byte)devSelect;
            for (int i = 0; i < 8; i++)
                LastCommand[4 + i] = (byte)devParam[i];
            LastCommand[12] = 0; // no block
            LastCommand[13] = 4; // ETX
            LastCommandLength = 14;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }


        /// <summary>
        /// Sends only the low 8 bits of chan in parameter byte 3 and txtype in byte 7. Every other
        /// parameter byte is 0.
        /// </summary>
        public bool OM3SendCwDDSSingleTonePLL1(int chan, int txtype)
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0;
            }

            // lower channel
            bytes[3] = (byte)(chan);
            // The transmit type goes in the last of the eight parameter bytes.
            bytes[7] = (byte)txtype;

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_OM3_DDS_SNGL_TONE_PLL1, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Same parameter layout as the PLL1 variant, with a different device-control selector.
        /// </summary>
        public bool OM3SendCwDDSSingleTone(int chan, int txtype)
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0;
            }

            // lower channel
            bytes[3] = (byte)(chan);
            bytes[7] = (byte)txtype;

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_OM3_DDS_SNGL_TONE, bytes);

            return(isLastCmdRspOk());
        }

        



        // RF Power Control commands

        // OM3
        public bool OM3SelectSoftwareImage(SE12Control.eDevCtlOM3SoftwareImage select)
        {
            // Without the bootloader choice, all eight parameter bytes stay 0x20, ASCII spaces.
            byte[] bytes = new byte[8];

            // start with spaces for application
            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x20;
            }

            if (select == SE12Control.eDevCtlOM3SoftwareImage.BOOTLOADER)
            {
                for (int i = 0; i < 8; i++)
                {
                    // Each char of OM3BootloaderEnableString is narrowed to its low 8 bits. The
                    // string must have at least 8 characters or the index throws.
                    bytes[i] = (byte)OM3BootloaderEnableString[i];
                }

            }

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_OM3_BOOTLOADER, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// The baud selector code goes in parameter byte 3. All other bytes are 0.
        /// </summary>
        public bool OM3SetUsartBaudRate(eDevCtlOM3Baud baudSelect)
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0;
            }

            bytes[3] = (byte)baudSelect;

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_OM3_SET_BAUD, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Puts the device selector in parameter byte 1, the register address in byte 3 and the low
        /// 8 bits of byteValue in byte 5. All other bytes are 0.
        /// </summary>
        public bool OM3SetPABiasEEPOT(eDevCtlOM3EEPOTSelect devSelect, eDevCtlOM3EEPOTReg regAddr, int byteValue)
        {
            byte[] bytes = new byte[8];

            // set to known state
            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x00;
            }

            bytes[1] = (byte)devSelect;
            bytes[3] = (byte)regAddr;
            bytes[5] = (byte)byteValue;

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_OM3_EEPOT, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Sends the calibration-start selector with all eight parameters set to zero.
        /// </summary>
        public bool StartRfPABiasCalibration()
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x00;
            }

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_OM3_START_PABIAS_CAL, bytes);

            return(isLastCmdRspOk());
        }


        /// <summary>
        /// Sends the PA-bias selector with all eight parameters set to zero.
        /// </summary>
        public bool EnableRfPABias()
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x00;
            }

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_RF_PA_BIAS, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// The loop enable command uses the same selector as DisableRfPwrControlLoop. Only
        /// parameter byte 3 differs: 1 here, 0 there.
        /// </summary>
        public bool EnableRfPwrControlLoop()
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x00;
            }

            bytes[3] = 1;

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_RFPWR_LOOP_ENABLE, bytes);

            return(isLastCmdRspOk());
        }

        public bool DisableRfPwrControlLoop()
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x00;
            }

            bytes[3] = 0;

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_RFPWR_LOOP_ENABLE, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Sends the setpoint as a big-endian 16-bit value in parameter bytes 2 and 3. For example,
        /// 1000 (0x03E8) gives bytes[2] = 0x03 and bytes[3] = 0xE8. Higher bits are dropped.
        /// </summary>
        public bool SetRfPwrControlSetpoint(int setpoint)
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x00;
            }

            bytes[2] = (byte)(setpoint >> 8);
            bytes[3] = (byte)(setpoint & 0xff);

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_RFPWR_SETPT, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// The DAC value goes big-endian into parameter bytes 0 and 1, unlike the setpoint, which
        /// uses bytes 2 and 3.
        /// </summary>
        public bool SetRfPwrControlDac(int rfpwrDac)
        {
            byte[] bytes = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                bytes[i] = 0x00;
            }

            bytes[0] = (byte)(rfpwrDac >> 8);
            bytes[1] = (byte)(rfpwrDac & 0xff);

            CmdDeviceControl((int)eDevCtlCmdSelect.DEVCTL_RFPWR_DAC, bytes);

            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Peeks 4 bytes of the hardware register space at address 0 and takes data bytes 2 and 3
        /// as a big-endian value. GetTcxoDac reads bytes 0 and 1 of the same 4-byte read. For
        /// example, data 12 34 56 78 gives rfpwrDac 0x5678. It stays 0 on failure.
        /// </summary>
        public bool GetRfPwrControlDac(out int rfpwrDac)
        {
            rfpwrDac = 0;

            CmdPeek3byteAddr(eAddrSpaceCode.ASSC_HWREG, 0, 4);
            if (isLastCmdRspOk())
            {
                // see Tortador-009-034 for response packet details
                //  term typing monitor shows response packet without this offset.
                rfpwrDac = LastResponse[4 + 2]; 
                rfpwrDac = (rfpwrDac << 8) + LastResponse[4 + 3];
            }
            return (isLastCmdRspOk());
        }


        /// <summary>
        /// Same 4-byte peek as GetRfPwrControlDac, but takes data bytes 0 and 1. For example, data
        /// 12 34 56 78 gives tcxoDac 0x1234.
        /// </summary>
        public bool GetTcxoDac(out int tcxoDac)
        {
            tcxoDac = 0;

            CmdPeek3byteAddr(eAddrSpaceCode.ASSC_HWREG, 0, 4);
            if (isLastCmdRspOk())
            {
                // see Tortador-009-034 for response packet details
                //  term typing monitor shows response packet without this offset.
                tcxoDac = LastResponse[4 + 0]; 
                tcxoDac = (tcxoDac << 8) + LastResponse[4 + 1];
            }
            return (isLastCmdRspOk());
        }




        /// <summary>
        /// Reads the 2-byte saved copy from its own address space, big-endian from data bytes 0 and
        /// 1. It stays 0 on failure.
        /// </summary>
        public bool GetSavedRfPwrControlDac(out int rfpwrDac)
        {
            rfpwrDac = 0;

            CmdPeek3byteAddr(eAddrSpaceCode.ASSC_RFPWRDAC_SAVE, 0, 2);
            if (isLastCmdRspOk())
            {
                // see Tortador-009-034 for response packet details
                //  term typing monitor shows response packet without this offset.
                rfpwrDac = LastResponse[4 + 0];
                rfpwrDac = (rfpwrDac << 8) + LastResponse[4 + 1];
            }
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// One 4-byte peek gives both values, each big-endian: forward from data bytes 0 and 1,
        /// reflected from 2 and 3. For example, 01 02 03 04 gives 0x0102 and 0x0304. Both stay 0 on
        /// failure.
        /// </summary>
        public bool GetRfPwrDetectorAdcDeltaValues(out int fwdRfpwrDetAdc, out int reflRfpwrDetAdc)
        {
            fwdRfpwrDetAdc = 0;
            reflRfpwrDetAdc = 0;

            CmdPeek3byteAddr(eAddrSpaceCode.ASSC_RFPWRDET_ADC_DELTA, 0, 4);
            if (isLastCmdRspOk())
            {
                // see Tortador-009-034 for response packet details
                //  term typing monitor shows response packet without this offset.
                fwdRfpwrDetAdc = LastResponse[4 + 0];
                fwdRfpwrDetAdc = (fwdRfpwrDetAdc << 8) + LastResponse[4 + 1];
                reflRfpwrDetAdc = LastResponse[4 + 2];
                reflRfpwrDetAdc = (reflRfpwrDetAdc << 8) + LastResponse[4 + 3];
            }
            return (isLastCmdRspOk());
        }


        // OM3 CPLD read register specified 2 byte space		
        public bool ReadCpldReg(int regAddr, out int hwReg)
        {
            // regAddr is sent in the 3-byte peek layout, and the 2 returned bytes are combined
            // big-endian.
            hwReg = 0;

            CmdPeek3byteAddr(eAddrSpaceCode.ASSC_IRAM, regAddr, 2);
            if (isLastCmdRspOk())
            {
                // see Tortador-009-034 for response packet details
                //  term typing monitor shows response packet without this offset.
                hwReg = LastResponse[4 + 0];
                hwReg = (hwReg << 8) + LastResponse[4 + 1];
            }

            return (isLastCmdRspOk());
        }


        /// <summary>
        /// Builds the peek by hand in the same 10-byte layout as CmdPeek3byteAddr: XRAM, address
        /// 0x000002, 6 bytes. It then takes LastResponse[6] to [9], the third to sixth data bytes,
        /// as the four revision parts. The first two data bytes are not used. All four outputs stay
        /// 0 on failure.
        /// </summary>
        public bool ReadFpgaRevision(out int revMajorUpper, out int revMajorLower, out int revMinorUpper, out int revMinorLower)
        {
            revMajorUpper = 0;
            revMajorLower = 0;
            revMinorUpper = 0;
            revMinorLower = 0;

            LastCommand[0] = 1; // Synchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Peek;
            LastCommand[3] = ((byte)(eAddrSpaceCode.ASSC_XRAM));
            LastCommand[4] = (byte)0x00;
            LastCommand[5] = (byte)0x02;            // 3 byte addr LSB
            LastCommand[6] = (byte)(6);             // number of bytes
            LastCommand[7] = (byte)0x00;            // 3 byte addr MSB
            LastCommand[8] = 0; // no block
            LastCommand[9] = 4; // ETX
            LastCommandLength = 10;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            if (isLastCmdRspOk())
            {
                // see Tortador-009-034 for response packet details
                //  term typing monitor shows response packet without the last 6 offset.    
                revMajorUpper = LastResponse[6]; 
                revMajorLower = LastResponse[7]; 
                revMinorUpper = LastResponse[8]; 
                revMinorLower = LastResponse[9]; 
            }
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// A 6-byte request with the ADC selector in byte 3, a zero parameter and ETX in byte 5.
        /// The reading comes back big-endian in LastResponse[4] and [5].
        /// </summary>
        public bool CmdReadAdc(eAdcCmdType adcCmdType)
        {
            LastCommand[0] = 1; // Asynchronous
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.ReadAdc;
            LastCommand[3] = (byte)adcCmdType;
            LastCommand[4] = 0; // no param
            LastCommand[5] = (byte)4; // ETX
            LastCommandLength = 6;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);

            return(isLastCmdRspOk());
        }




        /// <summary>
        /// On OM3, count 328 gives 328 × 2.5 / 1024 × 1000 ≈ 800.8 mV, then 27 + 0.8 × 100 / 265 ≈
        /// 27.3 °C. The conversion runs even when the read fails: count 0 then gives about −274.9
        /// on OM3 and −103 on other types, so only the returned status tells failure apart. For
        /// other transmitters, count 500 gives 500 / 4 − 103 = 22 °C.
        /// </summary>
        public bool ReadAdcTempDegC(eTransmitterType inTransmitterType, out double tempDegC)
        {
            bool status = false;

            tempDegC = 0;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                int tempDC = 0;

                status = CmdReadAdc(eAdcCmdType.OM3_TempSensor);
                if (isLastCmdRspOk())
                {
                    tempDC = LastResponse[4];
                    tempDC = ((tempDC << 8) + LastResponse[5]);
                }

                // The raw value is a big-endian 16-bit count scaled to mV against 2.5 V over 1024,
                // then mapped linearly through 800 mV at 27 degC, as AdcResults.Value does.
                double Vout = (tempDC * 2.5000) / 1024 * 1000.0;
                Vout = 27 + ((Vout - 800) * 100) / 265;

                tempDegC = Vout;
            }
            else
            {
                status = CmdReadAdc(eAdcCmdType.TempSensor);
                if (isLastCmdRspOk())
                {
                    int tempDC = LastResponse[4];
                    tempDegC = (tempDC << 8) + LastResponse[5];
                }
                // Applied after the if, so a failed read still yields −103 rather than 0.
                tempDegC = tempDegC / 4.0 - 103;
            }

            return status;
        }

        /// <summary>
        /// Sends the temperature selector that matches the transmitter type. The raw response, its
        /// check and the type are passed to AdcResults to decode. The returned status is the same
        /// check.
        /// </summary>
        public bool ReadAdcTemp(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                status = CmdReadAdc(eAdcCmdType.OM3_TempSensor);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.OM3_TempSensor, eTransmitterType.OM3);

                return status;
            }
            else
            {
                status = CmdReadAdc(eAdcCmdType.TempSensor);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.TempSensor, eTransmitterType.OM1_OM2);

                return status;
            }
        }

        /// <summary>
        /// For OM3 no command is sent: AdcResults gets whatever LastResponse holds from the
        /// previous command, marked invalid, and the method returns false. Other types read the
        /// TcxoDac channel normally.
        /// </summary>
        public bool ReadAdcTcxoDac(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                adcResults = new AdcResults(LastResponse, false, eAdcCmdType.TcxoDac, eTransmitterType.OM3);

                return status;
            }
            else
            {
                status = CmdReadAdc(eAdcCmdType.TcxoDac);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.TcxoDac, eTransmitterType.OM1_OM2);

                return status;
            }
        }


        /// <summary>
        /// Both branches send the same RfFwdPwrDet selector. Only the transmitter type given to
        /// AdcResults differs.
        /// </summary>
        public bool ReadAdcForwardPwr(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;
            if (inTransmitterType == eTransmitterType.OM3)
            {
                //  OM3 installed in chamber does not use the mismatch option A, 
                //  however couple if only one transmitter is connected. OM4 may use Mismatch Option A
                status = CmdReadAdc(eAdcCmdType.RfFwdPwrDet);
                
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.RfFwdPwrDet, eTransmitterType.OM3);

                return status;
            }
            else
            {
                status = CmdReadAdc(eAdcCmdType.RfFwdPwrDet);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.RfFwdPwrDet, eTransmitterType.OM1_OM2);

                return status;
            }
        }


        /// <summary>
        /// Both branches send the RfReflPwrDet selector. As with forward power, only the
        /// transmitter type passed to AdcResults changes.
        /// </summary>
        public bool ReadAdcReflectedPwr(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                status = CmdReadAdc(eAdcCmdType.RfReflPwrDet);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.RfReflPwrDet, eTransmitterType.OM3);

                return status;
            }
            else
            {
                status = CmdReadAdc(eAdcCmdType.RfReflPwrDet);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.RfReflPwrDet, eTransmitterType.OM1_OM2);

                return status;
            }
        }


        /// <summary>
        /// OM3 uses its own battery selector and other types use Battery, each decoded by
        /// AdcResults with the matching transmitter type.
        /// </summary>
        public bool ReadAdcBattery(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                status = CmdReadAdc(eAdcCmdType.OM3_Battery);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.OM3_Battery, eTransmitterType.OM3);

                return status;
            }
            else
            {
                status = CmdReadAdc(eAdcCmdType.Battery);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.Battery, eTransmitterType.OM1_OM2);

                return status;
            }
        }

        /// <summary>
        /// Sends the TcxoDac selector for OM3 and the Battery selector for other types, each
        /// decoded by AdcResults under that selector.
        /// </summary>
        public bool ReadAdcDC2DC(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                status = CmdReadAdc(eAdcCmdType.TcxoDac);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.TcxoDac, eTransmitterType.OM3);

                return status;
            }
            else
            {
                status = CmdReadAdc(eAdcCmdType.Battery);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.Battery, eTransmitterType.OM1_OM2);

                return status;
            }
        }

        /// <summary>
        /// Only OM3 sends a command, using the Battery selector. Other types get an invalid
        /// AdcResults built from the previous response, and the method returns false.
        /// </summary>
        public bool ReadAdcBatteryCurrent(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                status = CmdReadAdc(eAdcCmdType.Battery);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.Battery, eTransmitterType.OM3);

                return status;
            }
            else
            {
                adcResults = new AdcResults(LastResponse, false, eAdcCmdType.Battery, eTransmitterType.OM1_OM2);

                return status;
            }
        }

        /// <summary>
        /// Only OM3 reads the PA current. Other types send nothing, get an invalid result labeled
        /// Battery built from the stale LastResponse, and return false.
        /// </summary>
        public bool ReadAdcPACurrent(eTransmitterType inTransmitterType, out AdcResults adcResults)
        {
            bool status = false;

            if (inTransmitterType == eTransmitterType.OM3)
            {
                status = CmdReadAdc(eAdcCmdType.OM3_PACurrent);
                adcResults = new AdcResults(LastResponse, isLastCmdRspOk(), eAdcCmdType.OM3_PACurrent, eTransmitterType.OM3);

                return status;
            }
            else
            {
                adcResults = new AdcResults(LastResponse, false, eAdcCmdType.Battery, eTransmitterType.OM1_OM2);

                return status;
            }
        }



        /// <summary>
        /// Takes the temperature from the status data through GetStatus_TempDegC rather than from
        /// an ADC command. The out value and status come straight from that call.
        /// </summary>
        public bool ReadStatusTempDegC(out double tempDegC)
        {
            bool status = false;

            tempDegC = 0;


            status = GetStatus_TempDegC(out tempDegC);

            return status;
        }
            
    }

}
