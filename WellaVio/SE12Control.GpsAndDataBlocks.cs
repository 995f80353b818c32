/*
 * Drives the GPS receiver and reads and writes the device's global parameters, configuration data
 * and manufacturing data, all through command/response exchanges over scom. CmdGps and CmdGps3
 * fill the shared LastCommand buffer and call TxCmdRxRsp, which leaves LastPktIOStatus,
 * LastResponse and LastResponseLength behind. isLastCmdRspOk then reads that state, so each result
 * must be read before the next command overwrites it. OM3DoGpsCmd turns text commands into the
 * CmdGps3 form and decodes the ASCII reply. Configuration values are big-endian fields at named
 * offsets, and manufacturing data moves in nine fixed chunks that together cover bytes 4 to 1251.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace WellaVio
{
    public partial class SE12Control
    {
    
        /// <summary>
        /// Frames a GPS pass-through command in LastCommand. The 8-byte header holds 1, 0, the Gps
        /// typecode, ctl, the two expected-response bytes, a zero and the payload length. The
        /// payload follows, then a constant trailer of 0 and 4. With three payload bytes the packet
        /// is 8 + 3 + 2 = 13 bytes.
        /// </summary>
        public bool CmdGps(int ctl, int expRespId, int expRespClass, byte[] cmdBytes, int numCmdBytes)           { LastCommand[0] = 1;
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Gps;
            LastCommand[3] = (byte)ctl;
            LastCommand[4] = (byte)expRespId;
            LastCommand[5] = (byte)expRespClass;
            LastCommand[6] = 0;
            LastCommand[7] = (byte)numCmdBytes;
            // cmdBytes must hold at least numCmdBytes bytes. The byte-cast indexes stay within
            // 0..255, so numCmdBytes must not exceed 246 for the trailer at 8 + n + 1 to land at
            // index 255 or below without wrapping.
            for (int n = 0; n < numCmdBytes; n += 1)
            {
                LastCommand[(byte)(8 + n)] = cmdBytes[n];
            }
            // The two trailer bytes sit directly after the payload. With an empty payload they
            // land at indexes 8 and 9.
            LastCommand[(byte)(8 + numCmdBytes)] = 0;
            LastCommand[(byte)(8 + numCmdBytes + 1)] = 4;
            // Header, payload and trailer: 8 + numCmdBytes + 2. It is passed with the buffer so
            // only these bytes are sent.
            LastCommandLength = 8 + numCmdBytes + 2;
            // The exchange stores the reply and I/O status in the shared Last* fields, and
            // isLastCmdRspOk judges those fields afterward.
            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }
        
        /// <summary>
        /// Uses the same framing as CmdGps, but byte 4 carries the length of an expected-response
        /// header and byte 5 is zero. The payload is the command bytes followed directly by the
        /// header bytes, while byte 7 still counts only the command bytes. A 3-byte command with a
        /// 2-byte header gives 8 + 3 + 2 + 2 = 15 bytes, with the trailer at indexes 13 and 14.
        /// </summary>
        public bool CmdGps3(int ctl, int expRspHdrNumBytes, byte[] cmdExpRspBytes, int numCmdBytes)           { LastCommand[0] = 1;
            LastCommand[1] = 0;
            LastCommand[2] = (byte)eSE12CmdTypecode.Gps;
            LastCommand[3] = (byte)ctl;
            LastCommand[4] = (byte)expRspHdrNumBytes;
            LastCommand[5] = 0;
            LastCommand[6] = 0;
            LastCommand[7] = (byte)numCmdBytes;
            // cmdExpRspBytes must hold numCmdBytes + expRspHdrNumBytes bytes, command first. Their
            // sum must stay at or below 246 so the byte-cast indexes reach the trailer without
            // wrapping.
            for (int n = 0; n < numCmdBytes + expRspHdrNumBytes; n += 1)
            {
                LastCommand[(byte)(8 + n)] = cmdExpRspBytes[n];
            }
            LastCommand[(byte)(8 + numCmdBytes + expRspHdrNumBytes)] = 0;
            LastCommand[(byte)(8 + numCmdBytes + expRspHdrNumBytes + 1)] = 4;
            // The length counts the header bytes as well, even though byte 7 of the packet
            // excludes them.
            LastCommandLength = 8 + numCmdBytes + expRspHdrNumBytes + 2;
            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }
        
        /// <summary>
        /// Sends a text command through CmdGps3 with control byte 3 and returns the receiver's
        /// reply as text. Each character is narrowed to its low byte, so only single-byte
        /// characters pass through unchanged. strResp stays empty when the exchange fails.
        /// </summary>
        public bool OM3DoGpsCmd(string strCmd, string strExpRspHdr, out string strResp)
        {
            bool cmdStatus = false;
            strResp = "";
            // Command and header share this 64-byte buffer. strCmd.Length + strExpRspHdr.Length
            // must not exceed 64, or the copy throws IndexOutOfRangeException.
            byte[] cmdExpRspBytes = new byte[0x40];
            int ctrlByte = 3;
            int expRspHdrNumBytes = strExpRspHdr.Length;
            int cmdNumBytes = strCmd.Length;
            // 256 bytes fits any reply, because the reply length comes from a single response byte
            // and is therefore at most 255.
            byte[] respBytes = new byte[0x100];
            
            int n = 0;
            while ((n < cmdNumBytes))
            {
                cmdExpRspBytes[n] = (System.Byte)strCmd[n];
                n += 1;
            }
            n = 0;
            // The header is appended at offset cmdNumBytes, right after the command, which is the
            // order CmdGps3 sends them in.
            while ((n < expRspHdrNumBytes))
            {
                cmdExpRspBytes[cmdNumBytes + n] = (System.Byte)strExpRspHdr[n];
                n += 1;
            }
            cmdStatus = CmdGps3(ctrlByte, expRspHdrNumBytes, cmdExpRspBytes, cmdNumBytes);
            if (cmdStatus)
            {
                // Response byte 4 gives the reply text length, and the text starts at byte 5. A
                // length of 0 yields an empty string.
                int rspNumBytes = LastResponse[4];
                n = 0;
                while ((n < rspNumBytes))
                {
                    respBytes[n] = LastResponse[5 + n];
                    n += 1;
                }
                // ASCII decoding maps every byte to one char. Bytes above 0x7F become '?' under
                // the encoding's default replacement fallback.
                System.Text.Encoding encoder = System.Text.Encoding.ASCII;
                char[] encodedChars = new char[encoder.GetCharCount(respBytes, 0, rspNumBytes)];
                encoder.GetChars(respBytes, 0, rspNumBytes, encodedChars, 0);
                strResp = new string(encodedChars);
            }
            return cmdStatus;
        }
        
        /// <summary>
        /// Pairs a fixed command string with the reply header to expect. It follows the same
        /// success rule as OM3DoGpsCmd and leaves strResp empty on failure.
        /// </summary>
        public bool OM3GpsGetFwVersion(out string strResp)
        {
            strResp = "";
            bool cmdStatus = false;
            cmdStatus = OM3DoGpsCmd(TrimbleCondorNmeaHdrGetFirmwareVersion, TrimbleCondorNmeaHdrFirmwareVersion, out strResp);
            return cmdStatus;
        }
        
        /// <summary>
        /// Works like OM3GpsGetFwVersion with the UTC-correction command and header constants.
        /// </summary>
        public bool OM3GpsGetUtcCorrection(out string strResp)
        {
            strResp = "";
            bool cmdStatus = false;
            cmdStatus = OM3DoGpsCmd(TrimbleCondorNmeaHdrGetUtcCorrection, TrimbleCondorNmeaHdrUtcCorrection, out strResp);
            return cmdStatus;
        }
        
        /// <summary>
        /// Works like OM3GpsGetFwVersion with the almanac-status command and header constants.
        /// </summary>
        public bool OM3GpsGetAlmanacStatus(out string strResp)
        {
            strResp = "";
            bool cmdStatus = false;
            cmdStatus = OM3DoGpsCmd(TrimbleCondorNmeaHdrGetAlmanacStatus, TrimbleCondorNmeaHdrAlmanacStatus, out strResp);
            return cmdStatus;
        }
        
        /// <summary>
        /// Unlike the other three wrappers, it passes the same constant as both the command and the
        /// expected reply header.
        /// </summary>
        public bool OM3GpsGetAntennaStatus(out string strResp)
        {
            strResp = "";
            bool cmdStatus = false;
            cmdStatus = OM3DoGpsCmd(TrimbleCondorNmeaHdrAntennaStatus, TrimbleCondorNmeaHdrAntennaStatus, out strResp);
            return cmdStatus;
        }
        
        /// <summary>
        /// Sends CmdGps with control 0 and an empty payload, giving a 10-byte packet. The
        /// one-element array only supplies a non-null argument, because numCmdBytes 0 skips the
        /// copy loop. The result equals CmdGps's own return, since no exchange runs in between.
        /// </summary>
        public bool PowerOffGpsReceiver()           { int ctrl = 0;
            int respId = 0;
            int respClass = 0;
            byte[] cmdBytes = new byte[1];
            cmdBytes[0] = 0;
            int numCmdBytes = 0;
            CmdGps(ctrl, respId, respClass, cmdBytes, numCmdBytes);
            return (isLastCmdRspOk());
        }
        
        /// <summary>
        /// Sends the same empty-payload packet as PowerOffGpsReceiver, with control byte 1.
        /// </summary>
        public bool PowerOnGpsReceiver()           { int ctrl = 1;
            int respId = 0;
            int respClass = 0;
            byte[] cmdBytes = new byte[1];
            cmdBytes[0] = 0;
            int numCmdBytes = 0;
            CmdGps(ctrl, respId, respClass, cmdBytes, numCmdBytes);
            return (isLastCmdRspOk());
        }
        
        /// <summary>
        /// Powers on like PowerOnGpsReceiver, then blocks the calling thread for
        /// TrimbleCondorPowerOnDelayMsec whether or not the command succeeded.
        /// </summary>
        public bool PowerOnGpsReceiverAndDelay()           { int ctrl = 1;
            int respId = 0;
            int respClass = 0;
            byte[] cmdBytes = new byte[1];
            cmdBytes[0] = 0;
            int numCmdBytes = 0;
            CmdGps(ctrl, respId, respClass, cmdBytes, numCmdBytes);
            int delayMsec = TrimbleCondorPowerOnDelayMsec;
            System.Threading.Thread.Sleep(delayMsec);
            // The status still reflects the power-on command, because sleeping sends nothing.
            return (isLastCmdRspOk());
        }
        
        /// <summary>
        /// Installs and powers on the GPS, waits 4 s, then sends fourteen message-configuration
        /// commands and a save command in a fixed order before verifying by polling. The first
        /// failing step ends the sequence and returns isLastCmdRspOk for whichever exchange ran
        /// last; settings already sent stay applied. Success needs both clean verification
        /// exchanges and matching polled data.
        /// </summary>
        public bool ConfigureGpsReceiver()           { if(!InstallGps(false))
                return (isLastCmdRspOk());
            if(!PowerOnGpsReceiver())
                return (isLastCmdRspOk());
            // A fixed 4000 ms pause precedes the first configuration command. It does not use
            // TrimbleCondorPowerOnDelayMsec.
            System.Threading.Thread.Sleep(4000);
            int ctrl = 3;
            int respId = 5;
            int respClass = 1;
            // Arguments go in as respClass then respId, so header byte 4 receives 1 and byte 5
            // receives 5 for every configuration command.
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgGGA, ubxCmdCfgGGA.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgGLL, ubxCmdCfgGLL.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgGSA, ubxCmdCfgGSA.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgGSV, ubxCmdCfgGSV.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgRMC, ubxCmdCfgRMC.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgVTG, ubxCmdCfgVTG.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgGRS, ubxCmdCfgGRS.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgGST, ubxCmdCfgGST.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgZDA, ubxCmdCfgZDA.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgPUBX00, ubxCmdCfgPUBX00.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgPUBX01, ubxCmdCfgPUBX01.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgPUBX02, ubxCmdCfgPUBX02.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgPUBX03, ubxCmdCfgPUBX03.Length))
                return (isLastCmdRspOk());
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdCfgPUBX04, ubxCmdCfgPUBX04.Length))
                return (isLastCmdRspOk());
            // The save command goes out only after all fourteen configuration messages succeeded.
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdSaveCfg, ubxCmdSaveCfg.Length))
                return (isLastCmdRspOk());
            // VerifyGpsReceiverConfig installs, powers on and waits 4 s again before polling.
            // Because of the &&, a failed verification exchange returns false without looking at
            // verifyOk.
            return VerifyGpsReceiverConfig(out bool verifyOk) && verifyOk;
        }
        
        /// <summary>
        /// Polls the receiver for each of the fourteen configurations ConfigureGpsReceiver writes
        /// and compares each reply with the bytes that were sent. The return value reports only
        /// whether every exchange succeeded, while verifyOk reports whether all compared bytes
        /// matched. verifyOk starts true, so after an early return it can still read true and must
        /// be ignored.
        /// </summary>
        public bool VerifyGpsReceiverConfig(out bool verifyOk)
        {
            verifyOk = true;
            if(!InstallGps(false))
                return (isLastCmdRspOk());
            if(!PowerOnGpsReceiver())
                return (isLastCmdRspOk());
            System.Threading.Thread.Sleep(4000);
            int ctrl = 3;
            // These are passed as respClass then respId, so byte 4 is 1 and byte 5 is 6 for every
            // poll.
            int respId = 6;
            int respClass = 1;
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgGGA, ubxCmdPollCfgGGA.Length))
                return (isLastCmdRspOk());
            // Compares reply byte 7 onward with the whole matching configuration command, one byte
            // per command byte. A 10-byte command checks reply bytes 7 to 16. A mismatch only
            // clears verifyOk, and the remaining comparisons and polls still run.
            for (int n = 0; n < ubxCmdCfgGGA.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgGGA[n])
                    verifyOk = false;
            }
            // Each later poll follows the same pattern: send the poll, return early on a failed
            // exchange, then compare against the matching configuration command.
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgGLL, ubxCmdPollCfgGLL.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgGLL.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgGLL[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgGSA, ubxCmdPollCfgGSA.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgGSA.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgGSA[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgGSV, ubxCmdPollCfgGSV.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgGSV.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgGSV[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgRMC, ubxCmdPollCfgRMC.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgRMC.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgRMC[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgVTG, ubxCmdPollCfgVTG.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgVTG.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgVTG[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgGRS, ubxCmdPollCfgGRS.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgGRS.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgGRS[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgGST, ubxCmdPollCfgGST.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgGST.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgGST[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgZDA, ubxCmdPollCfgZDA.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgZDA.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgZDA[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgPUBX00, ubxCmdPollCfgPUBX00.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgPUBX00.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgPUBX00[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgPUBX01, ubxCmdPollCfgPUBX01.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgPUBX01.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgPUBX01[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgPUBX02, ubxCmdPollCfgPUBX02.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgPUBX02.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgPUBX02[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgPUBX03, ubxCmdPollCfgPUBX03.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgPUBX03.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgPUBX03[n])
                    verifyOk = false;
            }
            if(!CmdGps(ctrl,  respClass,  respId, ubxCmdPollCfgPUBX04, ubxCmdPollCfgPUBX04.Length))
                return (isLastCmdRspOk());
            for (int n = 0; n < ubxCmdCfgPUBX04.Length; n += 1)
            {
                if(LastResponse[7 + n] != ubxCmdCfgPUBX04[n])
                    verifyOk = false;
            }
            // Reaching this line means every poll exchange succeeded, whatever verifyOk holds.
            return true;
        }
        
        #region "Global Parameter Utility Methods"
        /// <summary>
        /// Fetches the global parameters and copies 32 bytes from response offset 4 into
        /// GParams.gpData, which must hold at least 32 bytes. valid mirrors the command outcome,
        /// and gpData is untouched on failure.
        /// </summary>
        public bool ReadGlobalParams(ref  GlobalParam GParams)
        {
            CmdGetGlobalParam();
            if(isLastCmdRspOk())
            {
                Array.Copy(LastResponse, 4, GParams.gpData, 0, 32);
                GParams.valid = true;
            }
            else
            {
                GParams.valid = false;
            }
            // Calling isLastCmdRspOk again gives the same answer as the check above, because no
            // exchange runs in between.
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Sends gpData as it is. GParams.valid is not checked, so a block whose read failed can
        /// still be written.
        /// </summary>
        public bool WriteGlobalParams(GlobalParam GParams)
        {
            
            CmdSetGlobalParam(GParams.gpData);
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Writes the gpData of a freshly constructed GlobalParam, so the defaults are whatever its
        /// constructor sets.
        /// </summary>
        public bool WriteGlobalParamsToDefaults()           { GlobalParam GParams = new GlobalParam();
            CmdSetGlobalParam(GParams.gpData);
            return isLastCmdRspOk();
        }
        #endregion
        
        #region "Configuration Data Utility Methods"
        /// <summary>
        /// Reads the whole 80-byte configuration block from offset 0, with the data starting at
        /// response byte 4. valid is handled the same way as in ReadGlobalParams.
        /// </summary>
        public bool ReadConfigData(ref  ConfigData CData)
        {
            // Get Configuration Data 
            CmdGetConfigData(0, 80);
            if(isLastCmdRspOk())
            {
                Array.Copy(LastResponse, 4, CData.cData, 0, 80);
                CData.valid = true;
            }
            else
            {
                CData.valid = false;
            }
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Writes all 80 bytes at offset 0 without checking CData.valid.
        /// </summary>
        public bool WriteConfigData(ConfigData CData)
        {
            
            CmdSetConfigData(0, 80, CData.cData);
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Writes the 80 bytes of a freshly constructed ConfigData, so the defaults come from its
        /// constructor.
        /// </summary>
        public bool WriteConfigDataToDefaults()           { ConfigData CData = new ConfigData();
            CmdSetConfigData(0, 80, CData.cData);
            bool retVal = isLastCmdRspOk();
            return retVal;
        }
        
        /// <summary>
        /// value is taken from LastResponse before the status is checked. When the method returns
        /// false, value holds whatever byte 4 of the last response contained and must not be used.
        /// </summary>
        public bool ReadConfigData1ByteValue(int offset, out int value)
        {
            
            CmdGetConfigData(offset, 1);
            // A one-byte field reads as 0 to 255, because the response byte is widened without
            // sign.
            value = LastResponse[4];
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Only the low 8 bits of value are written under the default unchecked conversion, so 300
        /// (0x12C) is stored as 44 (0x2C).
        /// </summary>
        public bool WriteConfigData1ByteValue(int offset, int value)
        {
            byte[] cdata = new byte[1];
            
            cdata[0] = ((System.Byte)value);
            CmdSetConfigData(offset, 1, cdata);
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Reads two bytes big-endian, so response bytes 0x12 and 0x34 give 0x1234 (4660). As with
        /// the one-byte read, value is meaningful only when true is returned.
        /// </summary>
        public bool ReadConfigData2ByteValue(int offset, out int value)
        {
            
            CmdGetConfigData(offset, 2);
            value = LastResponse[4];
            value = (value << 8) + LastResponse[5];
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Writes the low 16 bits high byte first, so 4660 (0x1234) sends 0x12 then 0x34. Each byte
        /// cast keeps only 8 bits, so higher bits are dropped: 0x12345 is sent as 0x23, 0x45.
        /// </summary>
        public bool WriteConfigData2ByteValue(int offset, int value)
        {
            byte[] cdata = new byte[2];
            
            cdata[0] = (System.Byte)(value >> 8);
            cdata[1] = (System.Byte)(value & 0x000000FF);
            CmdSetConfigData(offset, 2, cdata);
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Reads four bytes big-endian into an int, so 0x01, 0x02, 0x03, 0x04 give 0x01020304. A
        /// first byte of 0x80 or more lands in the sign bit, and 0xFF in every byte gives -1. Each
        /// addition fits, because the shifted value always has a zero low byte.
        /// </summary>
        public bool ReadConfigData4ByteValue(int offset, out int value)
        {
            
            CmdGetConfigData(offset, 4);
            value = LastResponse[4];
            value = (value << 8) + LastResponse[5];
            value = (value << 8) + LastResponse[6];
            value = (value << 8) + LastResponse[7];
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Writes all 32 bits, most significant byte first: 0x01020304 sends 01 02 03 04. -1 sends
        /// FF FF FF FF, because &gt;&gt; keeps the sign bits and the byte cast trims them.
        /// </summary>
        public bool WriteConfigData4ByteValue(int offset, int value)
        {
            byte[] cdata = new byte[4];
            
            cdata[0] = (System.Byte)(value >> 24);
            cdata[1] = (System.Byte)(value >> 16);
            cdata[2] = (System.Byte)(value >> 8);
            cdata[3] = (System.Byte)(value & 0x000000FF);
            CmdSetConfigData(offset, 4, cdata);
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Stores a single byte at the RfPwrInsat offset, so levels above 255 keep only their low 8
        /// bits.
        /// </summary>
        public bool SetInsatRfPwrLevel(int rfPwrLevel)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.RfPwrInsat, rfPwrLevel);
        }
        
        public bool GetInsatRfPwrLevel(out int rfPwrLevel)
        {
            // The initial 0 is always overwritten, since the read assigns even on failure.
            // rfPwrLevel is usable only when true is returned.
            rfPwrLevel = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.RfPwrInsat, out rfPwrLevel);
            return retVal;
        }
        
        /// <summary>
        /// Any int is accepted, but only its low byte is stored. -1 is written as 255.
        /// </summary>
        public bool SetGOESHDR2RfPwrLevelAdjust(int val)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.RfPwrAdjust, val);
        }
        
        /// <summary>
        /// Reads the same RfPwrAdjust byte the setter writes, returned raw as 0 to 255. An
        /// adjustment of -1 written earlier reads back as 255.
        /// </summary>
        public bool GetGOESHDR2RfPwrLevel(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.RfPwrAdjust, out val);
            return retVal;
        }
        
        /// <summary>
        /// true writes 1 and false writes 0 to the GpsDisable byte. ReadGpsDisabled treats 1 as
        /// disabled.
        /// </summary>
        public bool DisableGps(bool enable)
        {
            int val = 0;
            if(enable)
            {
                val = 1;
            }
            else
            {
                val = 0;
            }
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.GpsDisable, val);
        }
        
        /// <summary>
        /// Only a stored value of exactly 1 counts as disabled. Any other byte, including a stale
        /// one left by a failed read, gives false. The return value tells whether the read itself
        /// succeeded.
        /// </summary>
        public bool ReadGpsDisabled(out bool disabled)
        {
            int val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.GpsDisable, out val);
            if(val == 1)
            {
                disabled = true;
            }
            else
            {
                disabled = false;
            }
            return retVal;
        }
        
        /// <summary>
        /// Writes the value as given to the GoesHdr2ModeEnable byte, truncated to 8 bits. The
        /// getter below returns the same raw byte.
        /// </summary>
        public bool SetGoesHdr2ModeEnable(int val)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.GoesHdr2ModeEnable, val);
        }
        
        public bool GetGoesHdr2ModeEnable(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.GoesHdr2ModeEnable, out val);
            return retVal;
        }
        
        /// <summary>
        /// A one-byte field at GoesHdr2Goes11PwrSelect. No range check is made here.
        /// </summary>
        public bool SetGoesHdr2Goes11PwrSelect(int val)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.GoesHdr2Goes11PwrSelect, val);
        }
        
        public bool GetGoesHdr2Goes11PwrSelect(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.GoesHdr2Goes11PwrSelect, out val);
            return retVal;
        }
        
        /// <summary>
        /// Selects the HSB code image through the RuntimeCodeSelect byte. DisableHSB writes the
        /// RS232 image value to the same byte, so the last call of the two wins.
        /// </summary>
        public bool EnableHSB()
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.RuntimeCodeSelect, (int)eConfigDataRuntimeCodeSelect.HSB_CODE_IMAGE);
        }
        
        public bool DisableHSB()
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.RuntimeCodeSelect, (int)eConfigDataRuntimeCodeSelect.RS232_CODE_IMAGE);
        }
        
        /// <summary>
        /// A raw one-byte field at MeteosatPwrSelect. The getter returns 0 to 255 and is valid only
        /// on true.
        /// </summary>
        public bool SetMeteosatRfPwrSelect(int val)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.MeteosatPwrSelect, val);
        }
        
        public bool GetMeteosatRfPwrSelect(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.MeteosatPwrSelect, out val);
            return retVal;
        }
        
        /// <summary>
        /// Stores the value as given in the Rs485Disable byte. No mapping from bool is applied
        /// here, unlike DisableGps.
        /// </summary>
        public bool SetRs485Disable(int val)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.Rs485Disable, val);
        }
        
        public bool GetRs485Disable(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.Rs485Disable, out val);
            return retVal;
        }
        
        /// <summary>
        /// Stores the baud configuration as a one-byte code, not a baud rate. Values above 255 keep
        /// only their low byte.
        /// </summary>
        public bool SetRs485BaudConfig(int val)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.Rs485BaudConfig, val);
        }
        
        public bool GetRs485BaudConfig(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.Rs485BaudConfig, out val);
            return retVal;
        }
        
        /// <summary>
        /// Works like SetRs485BaudConfig for the RS-232 port, with its own byte offset.
        /// </summary>
        public bool SetRs232BaudConfig(int val)
        {
            return WriteConfigData1ByteValue((int)ConfigData.eCDOffset.Rs232BaudConfig, val);
        }
        
        public bool GetRs232BaudConfig(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData1ByteValue((int)ConfigData.eCDOffset.Rs232BaudConfig, out val);
            return retVal;
        }
        
        /// <summary>
        /// The delay is a two-byte field, high byte at Rs485DelayMsecMsb and low byte at the next
        /// offset, so it ranges from 0 to 65535. 1000 ms is stored as 0x03, 0xE8.
        /// </summary>
        public bool SetRs485DelayMsec(int val)
        {
            return WriteConfigData2ByteValue((int)ConfigData.eCDOffset.Rs485DelayMsecMsb, val);
        }
        
        /// <summary>
        /// Reassembles the same two bytes big-endian, so 0x03, 0xE8 gives 1000.
        /// </summary>
        public bool GetRs485DelayMsec(out int val)
        {
            val = 0;
            bool retVal = ReadConfigData2ByteValue((int)ConfigData.eCDOffset.Rs485DelayMsecMsb, out val);
            return retVal;
        }
        #endregion
        
        #region "Manufacturing Data Utility Methods"
        /// <summary>
        /// Reads manufacturing data in nine chunks of at most 240 bytes. Each chunk is copied from
        /// response byte 4 into mData at the same offset it was requested from, so mData ends up
        /// holding bytes 4 to 1251; bytes 0 to 3 are not read. The first failure among chunks one
        /// to seven clears valid and returns, with earlier chunks already copied. For chunks eight
        /// and nine, a well-formed reply with status byte 1 instead marks the data valid and
        /// returns true.
        /// </summary>
        public bool ReadMfgData(ref  MfgData MData)
        {
            // Get Manufacturing Data  1
            CmdGetMfgData(4, 148);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 4, 148);
            }
            else
            {
                MData.valid = false;
                return isLastCmdRspOk();
            }
            // Get Manufacturing Data  2
            CmdGetMfgData(152, 128);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 152, 128);
            }
            else
            {
                MData.valid = false;
                return isLastCmdRspOk();
            }
            // Get Manufacturing Data  3
            CmdGetMfgData(280, 72);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 280, 72);
            }
            else
            {
                MData.valid = false;
                return isLastCmdRspOk();
            }
            // Get Manufacturing Data  4
            CmdGetMfgData(352, 128);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 352, 128);
            }
            else
            {
                MData.valid = false;
                return isLastCmdRspOk();
            }
            // Get Manufacturing Data  5
            CmdGetMfgData(480, 240);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 480, 240);
            }
            else
            {
                MData.valid = false;
                return isLastCmdRspOk();
            }
            // Get Manufacturing Data  6
            CmdGetMfgData(720, 240);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 720, 240);
            }
            else
            {
                MData.valid = false;
                return isLastCmdRspOk();
            }
            // Get Manufacturing Data  7
            CmdGetMfgData(960, 32);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 960, 32);
            }
            else
            {
                MData.valid = false;
                return isLastCmdRspOk();
            }
            // Get Manufacturing Data  8 
            CmdGetMfgData(992, 240);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 992, 240);
            }
            else
            {
                // The reply arrived intact, so the status code in response byte 3 decides between
                // a real error and unwritten memory.
                if(LastPktIOStatus == SE12SerialBase.ePktIOStatus.OK)
                {
                    // it returated a valid packet, check the response status
                    if(LastResponse[3] != 1)
                    {
                        MData.valid = false;
                        return isLastCmdRspOk();
                    }
                    else
                    {
                        // This memory has never been written
                        MData.valid = true;
                        // Returning here skips chunk nine, leaving that part of mData as it was
                        // before the call.
                        return true;
                    }
                }
                else
                {
                    MData.valid = false;
                    return isLastCmdRspOk();
                }
            }
            // Get Manufacturing Data  9
            CmdGetMfgData(1232, 20);
            if(isLastCmdRspOk())
            {
                // Store in local buffer  ( Byte 4 thru byte len+4 is data 
                // in the response pkt)
                Array.Copy(LastResponse, 4, MData.mData, 1232, 20);
            }
            else
            {
                // Chunk nine gets the same handling as chunk eight: status 1 on an intact reply
                // counts as valid, and anything else fails.
                if(LastPktIOStatus == SE12SerialBase.ePktIOStatus.OK)
                {
                    // it returated a valid packet, check the response status
                    if(LastResponse[3] != 1)
                    {
                        MData.valid = false;
                        return isLastCmdRspOk();
                    }
                    else
                    {
                        // This memory has never been written
                        MData.valid = true;
                        return true;
                    }
                }
                else
                {
                    MData.valid = false;
                    return isLastCmdRspOk();
                }
            }
            // Reached only when all nine chunks were copied.
            MData.valid = true;
            return isLastCmdRspOk();
        }
        
        /// <summary>
        /// Writes the same nine chunks ReadMfgData reads, in the same order, and returns false at
        /// once when MData.valid is not set. Chunks one to seven must succeed, and the first
        /// failure returns false with earlier chunks already written. Chunks eight and nine also
        /// accept a reply whose status byte is 49.
        /// </summary>
        public bool WriteMfgData(MfgData MData)
        {
            if(!MData.valid)
            {
                return false;
            }
            // Byte array of size 240
            byte[] xfrdata = new byte[240];
            
            // Write 148 bytes of manufactoring data
            Array.Copy(MData.mData, 4, xfrdata, 0, 148);
            // The 240-byte scratch buffer fits the largest chunk and is reused. Each copy
            // overwrites only its first len bytes, and that same len is passed to CmdSetMfgData.
            CmdSetMfgData(4, 148, xfrdata);
            if(!isLastCmdRspOk())
            {
                return false;
            }
            // Write 128 bytes of manufactoring data
            Array.Copy(MData.mData, 152, xfrdata, 0, 128);
            CmdSetMfgData(152, 128, xfrdata);
            if(!isLastCmdRspOk())
            {
                return false;
            }
            // Write 72 bytes of manufactoring data
            Array.Copy(MData.mData, 280, xfrdata, 0, 72);
            CmdSetMfgData(280, 72, xfrdata);
            if(!isLastCmdRspOk())
            {
                return false;
            }
            // Write 128 bytes of manufactoring data
            Array.Copy(MData.mData, 352, xfrdata, 0, 128);
            CmdSetMfgData(352, 128, xfrdata);
            if(!isLastCmdRspOk())
            {
                return false;
            }
            // Write 240 bytes of manufacturing data
            Array.Copy(MData.mData, 480, xfrdata, 0, 240);
            CmdSetMfgData(480, 240, xfrdata);
            if(!isLastCmdRspOk())
            {
                return false;
            }
            // Write 240 bytes of manufactoring data
            Array.Copy(MData.mData, 720, xfrdata, 0, 240);
            CmdSetMfgData(720, 240, xfrdata);
            if(!isLastCmdRspOk())
            {
                return false;
            }
            // Write 32 bytes of manufactoring data
            Array.Copy(MData.mData, 960, xfrdata, 0, 32);
            CmdSetMfgData(960, 32, xfrdata);
            if(!isLastCmdRspOk())
            {
                return false;
            }
            // Write 240 bytes of manufactoring data
            Array.Copy(MData.mData, 992, xfrdata, 0, 240);
            CmdSetMfgData(992, 240, xfrdata);
            // A failure with status 49 on an intact reply falls through, and chunk nine is still
            // written. Any other status, or an I/O failure, ends the write.
            if(!isLastCmdRspOk())
            {
                // it will return error as not writeable but still valid
                if(LastPktIOStatus == SE12SerialBase.ePktIOStatus.OK)
                {
                    // it returned a valid packet, check the response status
                    if(LastResponse[3] != 49)
                    {
                        // it didnt return the expected 49 (Not Writeable)
                        MData.valid = false;
                        return isLastCmdRspOk();
                    }
                }
                else
                {
                    MData.valid = false;
                    return isLastCmdRspOk();
                }
            }
            // Write 20 bytes of manufactoring data
            Array.Copy(MData.mData, 1232, xfrdata, 0, 20);
            CmdSetMfgData(1232, 20, xfrdata);
            // Same tolerance for chunk nine. When it returns status 49, the method still reports
            // true.
            if(!isLastCmdRspOk())
            {
                // it will return error as not writeable but still valid
                if(LastPktIOStatus == SE12SerialBase.ePktIOStatus.OK)
                {
                    // it returned a valid packet, check the response status
                    if(LastResponse[3] != 49)
                    {
                        // it didnt return the expected 49 (Not Writeable)
                        MData.valid = false;
                        return isLastCmdRspOk();
                    }
                }
                else
                {
                    MData.valid = false;
                    return isLastCmdRspOk();
                }
            }
            // True covers both fully accepted chunks and status 49 on either of the last two
            // chunks.
            return true;
        }
        
        /// <summary>
        /// Builds a complete default manufacturing image in a new MfgData and writes it through
        /// WriteMfgData. The result is that method's outcome.
        /// </summary>
        public bool WriteMfgDataToDefaults()           { MfgData MData = new MfgData();
            MData.TcxoDac = 43008;
            MData.IDacOffset = 0;
            MData.QDacOffset = 0;
            MData.GpsInstalled = 0;
            MData.Hdr1200BpsEnabled = 0;
            MData.RfPwrSet100Hi = 128;
            MData.RfPwrSet100Lo = 112;
            MData.RfPwrSet300Hi = 128;
            MData.RfPwrSet300Lo = 112;
            MData.RfPwrSet1200Hi = 128;
            MData.RfPwrSet1200Lo = 112;
            MData.RfPwrDacInit100Hi = 32768;
            MData.RfPwrDacInit100Lo = 32768;
            MData.RfPwrDacInit300Hi = 32768;
            MData.RfPwrDacInit300Lo = 32768;
            MData.RfPwrDacInit1200Hi = 32768;
            MData.RfPwrDacInit1200Lo = 32768;
            MData.InsatTestmodeFailsafeEnable = 0;
            string blanks = "";
            // Each text field is padded with spaces to a fixed width: 64 characters, or 8 for
            // TcxoFreqOffset. A 10-character default gets 54 spaces. PadRight throws
            // ArgumentOutOfRangeException if a default string is longer than its width.
            blanks = blanks.PadRight(64 - CCAInfoDefault.Length, ' ');
            MData.CCAInfo = CCAInfoDefault + blanks;
            blanks = "";
            blanks = blanks.PadRight(64 - ",".Length, ' ');
            // UnitInfo defaults to a comma followed by 63 spaces, filling the 64-character width.
            MData.UnitInfo = "," + blanks;
            blanks = "";
            blanks = blanks.PadRight(64 - ",".Length, ' ');
            // TcxoInfo gets the same comma-plus-63-spaces default as UnitInfo.
            MData.TcxoInfo = "," + blanks;
            blanks = "";
            blanks = blanks.PadRight(8 - TcxoFreqOffsetDefault.Length, ' ');
            MData.TcxoFreqOffset = TcxoFreqOffsetDefault + blanks;
            blanks = "";
            blanks = blanks.PadRight(64 - PAInfoDefault.Length, ' ');
            MData.PAInfo = PAInfoDefault + blanks;
            blanks = "";
            blanks = blanks.PadRight(64 - GpsInfoDefault.Length, ' ');
            MData.GpsInfo = GpsInfoDefault + blanks;
            // The 512 bytes of symbol data fill mData from 480 to 991. That is exactly the span of
            // chunks five, six and seven (240 + 240 + 32).
            Array.Copy(SE1200_UncorrectedSymbolData, 0, MData.mData, 480, 512);
            MData.RfPwrDacInitInsat0p5w = 0x1200;
            MData.RfPwrDacInitInsat1w = 0x1200;
            MData.RfPwrDacInitInsat2w = 0x2700;
            MData.RfPwrDacInitInsat3w = 0x2800;
            MData.RfPwrDacInitInsat4w = 0x3200;
            MData.RfPwrDacInitInsat5w = 0x3500;
            MData.RfPwrDacInitInsat6w = 0x3A00;
            MData.RfPwrDacInitInsat7w = 0x4500;
            MData.RfPwrDacInitInsat8w = 0x4800;
            MData.RfPwrDacInitInsat9w = 0x4900;
            MData.RfPwrDacInitInsat10w = 0x5200;
            MData.RfPwrSetpointInsat0p5w = 0x99;
            MData.RfPwrSetpointInsat1w = 0xD6;
            MData.RfPwrSetpointInsat2w = 0x124;
            MData.RfPwrSetpointInsat3w = 0x164;
            MData.RfPwrSetpointInsat4w = 0x198;
            MData.RfPwrSetpointInsat5w = 0x1C8;
            MData.RfPwrSetpointInsat6w = 0x1F4;
            MData.RfPwrSetpointInsat7w = 0x21C;
            MData.RfPwrSetpointInsat8w = 0x240;
            MData.RfPwrSetpointInsat9w = 0x260;
            MData.RfPwrSetpointInsat10w = 0x27B;
            MData.RfPwrDacInitGoesHdr2_40dbm = 0x7500;
            MData.RfPwrDacInitGoesHdr2_39dbm = 0x6800;
            MData.RfPwrDacInitGoesHdr2_38dbm = 0x6000;
            MData.RfPwrDacInitGoesHdr2_37dbm = 0x5800;
            MData.RfPwrDacInitGoesHdr2_36dbm = 0x5000;
            MData.RfPwrDacInitGoesHdr2_35dbm = 0x4700;
            MData.RfPwrDacInitGoesHdr2_34dbm = 0x4400;
            MData.RfPwrDacInitGoesHdr2_33dbm = 0x4000;
            MData.RfPwrDacInitGoesHdr2_32dbm = 0x3E00;
            MData.RfPwrDacInitGoesHdr2_31dbm = 0x3900;
            MData.RfPwrDacInitGoesHdr2_30dbm = 0x3600;
            MData.RfPwrDacInitGoesHdr2_29dbm = 0x3500;
            MData.RfPwrDacInitGoesHdr2_28dbm = 0x3200;
            MData.RfPwrDacInitGoesHdr2_27dbm = 0x3100;
            MData.RfPwrSetpointGoesHdr2_40dbm = 0x290;
            MData.RfPwrSetpointGoesHdr2_39dbm = 0x247;
            MData.RfPwrSetpointGoesHdr2_38dbm = 0x200;
            MData.RfPwrSetpointGoesHdr2_37dbm = 0x1C8;
            MData.RfPwrSetpointGoesHdr2_36dbm = 0x197;
            MData.RfPwrSetpointGoesHdr2_35dbm = 0x168;
            MData.RfPwrSetpointGoesHdr2_34dbm = 0x144;
            MData.RfPwrSetpointGoesHdr2_33dbm = 0x125;
            MData.RfPwrSetpointGoesHdr2_32dbm = 0x103;
            MData.RfPwrSetpointGoesHdr2_31dbm = 0xE8;
            MData.RfPwrSetpointGoesHdr2_30dbm = 0xCD;
            MData.RfPwrSetpointGoesHdr2_29dbm = 0xB8;
            MData.RfPwrSetpointGoesHdr2_28dbm = 0xA3;
            MData.RfPwrSetpointGoesHdr2_27dbm = 0x8F;
            // valid must be true here, or WriteMfgData returns false without sending anything.
            MData.valid = true;
            bool retVal = WriteMfgData(MData);
            return retVal;
        }
        #endregion
    }
}
