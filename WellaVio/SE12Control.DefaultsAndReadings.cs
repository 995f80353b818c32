/*
 * Manages the transmitter's manufacturing-data area, its status readings and a few settings over
 * the command link shared by the partial class. The bulk default loaders either build a fresh
 * MfgData image or read the device copy with ReadMfgData. They then replace a fixed group of
 * fields and push the whole image back with WriteMfgData. Small helpers read or write 1, 2, 4 or N
 * bytes at a single offset through CmdGetMfgData and CmdSetMfgData; each reader takes its payload
 * from the shared LastResponse buffer starting at index 4, right after its own command and before
 * another exchange refills it. The channel-to-frequency helpers, the AdcResults tick converter and
 * the GlobalParam byte holder do no link traffic of their own.
 */
using System;
using WellaVio;

 namespace WellaVio
 {
    public partial class SE12Control
    {
        /// <summary>
        /// Builds a complete factory image from constants instead of reading the device copy, so
        /// any field not assigned here keeps whatever a new MfgData holds, then writes it in one
        /// WriteMfgData call. Its Insat and GOES HDR2 power tables equal what
        /// StoreInsatRfPwrDefaultValues and StoreGoesHdr2RfPwrDefaultValues_OM3 write, so either
        /// path leaves the same values for those fields.
        /// </summary>
        public bool WriteMfgDataToDefaults_OM3() 
        {
            MfgData MD = new MfgData();

            // The rate-specific pairs follow a Hi/Lo pattern for 100, 300 and 1200. Every Hi
            // setpoint is 0x80, every Lo setpoint is 0x70, and all six DAC inits are 0x8000, half
            // of a 16-bit range.
            MD.TcxoDac                      = 0x99C0;
            MD.IDacOffset                   = 0x0000;
            MD.QDacOffset                   = 0x0000;
            MD.GpsInstalled                 = 0x00;
            MD.Hdr1200BpsEnabled            = 0x00;
            MD.RfPwrSet100Hi                = 0x80;
            MD.RfPwrSet100Lo                = 0x70;
            MD.RfPwrSet300Hi                = 0x80;
            MD.RfPwrSet300Lo                = 0x70;
            MD.RfPwrSet1200Hi               = 0x80;
            MD.RfPwrSet1200Lo               = 0x70;
            MD.RfPwrDacInit100Hi            = 0x8000;
            MD.RfPwrDacInit100Lo            = 0x8000;
            MD.RfPwrDacInit300Hi            = 0x8000;
            MD.RfPwrDacInit300Lo            = 0x8000;
            MD.RfPwrDacInit1200Hi           = 0x8000;
            MD.RfPwrDacInit1200Lo           = 0x8000;
            MD.InsatTestmodeFailsafeEnable  = 0x00;

            string TString;
            TString = "";
            TString.PadRight(64-CCAInfoDefault.Length, ' ');
            MD.CCAInfo = CCAInfoDefault + TString;

            TString = "";
            TString.PadRight(64 - ",".Length, ' ');
            MD.UnitInfo = "," + TString;

            TString = "";
            TString.PadRight(64 - ",".Length, ' ');
            MD.TcxoInfo = "," + TString;

            TString = "";
            TString.PadRight(8-TcxoFreqOffsetDefault.Length, ' ');
            MD.TcxoFreqOffset = TcxoFreqOffsetDefault + TString;

            TString = "";
            TString.PadRight(64-PAInfoDefault.Length, ' ');
            MD.PAInfo = PAInfoDefault + TString;
            
            TString = "";
            TString.PadRight(64 - GpsInfoDefault.Length, ' ');
            MD.GpsInfo = GpsInfoDefault + TString;

            // next block for symbol edge phase is 512 bytes
            Array.Copy(SE1200_UncorrectedSymbolData, 0, MD.mData, 480, 512);

            //GOES HDR2 RF power setting info
            MD.RfPwrDacInitInsat0p5w = 0x1200;
            // Insat table: the DAC init values never fall as the step rises (0.5 W and 1 W share
            // 0x1200, 10 W is 0x5200), and the setpoints climb from 153 to 635. These 22 values
            // are identical to the ones StoreInsatRfPwrDefaultValues writes.
            MD.RfPwrDacInitInsat1w =   0x1200;
            MD.RfPwrDacInitInsat2w =   0x2700;
            MD.RfPwrDacInitInsat3w =   0x2800;
            MD.RfPwrDacInitInsat4w =   0x3200;
            MD.RfPwrDacInitInsat5w =   0x3500;
            MD.RfPwrDacInitInsat6w =   0x3A00; 
            MD.RfPwrDacInitInsat7w =   0x4500;
            MD.RfPwrDacInitInsat8w =   0x4800;
            MD.RfPwrDacInitInsat9w =   0x4900;
            MD.RfPwrDacInitInsat10w =  0x5200;
            MD.RfPwrSetpointInsat0p5w = 153;
            MD.RfPwrSetpointInsat1w =   214;
            MD.RfPwrSetpointInsat2w =   292;
            MD.RfPwrSetpointInsat3w =   356;
            MD.RfPwrSetpointInsat4w =   408;
            MD.RfPwrSetpointInsat5w =   456;
            MD.RfPwrSetpointInsat6w =   500;
            MD.RfPwrSetpointInsat7w =   540;
            MD.RfPwrSetpointInsat8w =   576;
            MD.RfPwrSetpointInsat9w =   608;
            MD.RfPwrSetpointInsat10w =  635;
            // GOES HDR2 table, fourteen steps from 40 dBm down to 27 dBm. Both the DAC init and
            // the setpoint fall as the step drops, from 0xA7DA/0x0180 at 40 dBm to 0x812E/0x0014
            // at 27 dBm.
            MD.RfPwrDacInitGoesHdr2_40dbm = 0xA7DA;
            MD.RfPwrDacInitGoesHdr2_39dbm = 0xA51B;
            MD.RfPwrDacInitGoesHdr2_38dbm = 0xA30A;
            MD.RfPwrDacInitGoesHdr2_37dbm = 0xA109;
            MD.RfPwrDacInitGoesHdr2_36dbm = 0x9EF2;
            MD.RfPwrDacInitGoesHdr2_35dbm = 0x9CC0;
            MD.RfPwrDacInitGoesHdr2_34dbm = 0x9A5D;
            MD.RfPwrDacInitGoesHdr2_33dbm = 0x97A1; 
            MD.RfPwrDacInitGoesHdr2_32dbm = 0x94B9;
            MD.RfPwrDacInitGoesHdr2_31dbm = 0x9176;
            MD.RfPwrDacInitGoesHdr2_30dbm = 0x8DA1;
            MD.RfPwrDacInitGoesHdr2_29dbm = 0x8975;
            MD.RfPwrDacInitGoesHdr2_28dbm = 0x848B;
            MD.RfPwrDacInitGoesHdr2_27dbm = 0x812E;
            MD.RfPwrSetpointGoesHdr2_40dbm = 0x0180;
            MD.RfPwrSetpointGoesHdr2_39dbm = 0x0132;
            MD.RfPwrSetpointGoesHdr2_38dbm = 0x00F6;
            MD.RfPwrSetpointGoesHdr2_37dbm = 0x00C7;
            MD.RfPwrSetpointGoesHdr2_36dbm = 0x00A0;
            MD.RfPwrSetpointGoesHdr2_35dbm = 0x0080;
            MD.RfPwrSetpointGoesHdr2_34dbm = 0x0066;
            MD.RfPwrSetpointGoesHdr2_33dbm = 0x0051;
            MD.RfPwrSetpointGoesHdr2_32dbm = 0x0040;
            MD.RfPwrSetpointGoesHdr2_31dbm = 0x0033;
            MD.RfPwrSetpointGoesHdr2_30dbm = 0x0028;
            MD.RfPwrSetpointGoesHdr2_29dbm = 0x0020;
            MD.RfPwrSetpointGoesHdr2_28dbm = 0x0019;
            MD.RfPwrSetpointGoesHdr2_27dbm = 0x0014;
            // The two Meteosat steps use the same four constants that
            // StoreMeteosatRfPwrDefaultValues_OM3 writes.
            MD.RfPwrDacInitMeteosat_42dbm = 0x9c00;
            MD.RfPwrDacInitMeteosat_41dbm = 0x9b00;
            MD.RfPwrSetpointMeteosat_42dbm = 0x0248;
            MD.RfPwrSetpointMeteosat_41dbm = 0x01de;

            // The image is marked valid before it is handed over, and the method returns exactly
            // what WriteMfgData reports.
            MD.valid = true;
            bool fOk = WriteMfgData(MD);
            return (fOk);
        }

        /// <summary>
        /// Read-modify-write: loads the device image, overwrites only the 22 Insat power fields
        /// with the same constants as WriteMfgDataToDefaults_OM3, and writes the image back. If the
        /// read fails, nothing is written and false is returned.
        /// </summary>
        public bool StoreInsatRfPwrDefaultValues()
        {
            bool fResult = false;

            //Update Current MfgData with new default settings
            MfgData MD = new MfgData();
            if (ReadMfgData (ref MD))
            {
                MD.RfPwrDacInitInsat0p5w = 0x1200;
                MD.RfPwrDacInitInsat1w =   0x1200;
                MD.RfPwrDacInitInsat2w =   0x2700;
                MD.RfPwrDacInitInsat3w =   0x2800;
                MD.RfPwrDacInitInsat4w =   0x3200;
                MD.RfPwrDacInitInsat5w =   0x3500;
                MD.RfPwrDacInitInsat6w =   0x3A00; 
                MD.RfPwrDacInitInsat7w =   0x4500;
                MD.RfPwrDacInitInsat8w =   0x4800;
                MD.RfPwrDacInitInsat9w =   0x4900;
                MD.RfPwrDacInitInsat10w =  0x5200;
                MD.RfPwrSetpointInsat0p5w = 153;
                MD.RfPwrSetpointInsat1w =   214;
                MD.RfPwrSetpointInsat2w =   292;
                MD.RfPwrSetpointInsat3w =   356;
                MD.RfPwrSetpointInsat4w =   408;
                MD.RfPwrSetpointInsat5w =   456;
                MD.RfPwrSetpointInsat6w =   500;
                MD.RfPwrSetpointInsat7w =   540;
                MD.RfPwrSetpointInsat8w =   576;
                MD.RfPwrSetpointInsat9w =   608;
                MD.RfPwrSetpointInsat10w =  635;
                fResult = WriteMfgData(MD); //Write updated MfgData
            }
            return (fResult);
        }

        /// <summary>
        /// Refreshes only the symbol-edge block of the stored image and leaves every other byte as
        /// read from the device. Returns false if either the read or the write fails.
        /// </summary>
        public bool StoreSe1200UncorrectedSymbolValues()
        {
            bool fResult = false;
          
            //Update Current MfgData with new default settings
            MfgData MD = new MfgData();
            if (ReadMfgData (ref MD))
            {
                // Overwrites mData bytes 480 to 991. SE1200_UncorrectedSymbolData must hold at
                // least 512 bytes and mData at least 992, or Array.Copy throws.
                Array.Copy(SE1200_UncorrectedSymbolData, 0, MD.mData, 480, 512);
            
                if (WriteMfgData(MD)) //Write updated MfgData
                {
                    fResult = true;
                }
            }
            return (fResult);
        }

        /// <summary>
        /// Same read-modify-write shape as the Insat store, but for the 28 GOES HDR2 fields. Its
        /// constants differ from both the _OM3 variant and WriteMfgDataToDefaults_OM3 (here
        /// 0x7500/0x0290 at 40 dBm), so whichever store runs last decides what the device keeps.
        /// </summary>
        public bool StoreGoesHdr2RfPwrDefaultValues()
        {
            bool fResult = false;

            //Update Current MfgData with new default settings
            MfgData MD = new MfgData();
            if (ReadMfgData (ref MD))
            {
                MD.RfPwrDacInitGoesHdr2_40dbm = 0x7500;
                MD.RfPwrDacInitGoesHdr2_39dbm = 0x6800;
                MD.RfPwrDacInitGoesHdr2_38dbm = 0x6000;
                MD.RfPwrDacInitGoesHdr2_37dbm = 0x5800;
                MD.RfPwrDacInitGoesHdr2_36dbm = 0x5000;
                MD.RfPwrDacInitGoesHdr2_35dbm = 0x4700;
                MD.RfPwrDacInitGoesHdr2_34dbm = 0x4400;
                MD.RfPwrDacInitGoesHdr2_33dbm = 0x4000; 
                MD.RfPwrDacInitGoesHdr2_32dbm = 0x3E00;
                MD.RfPwrDacInitGoesHdr2_31dbm = 0x3900;
                MD.RfPwrDacInitGoesHdr2_30dbm = 0x3600;
                MD.RfPwrDacInitGoesHdr2_29dbm = 0x3500;
                MD.RfPwrDacInitGoesHdr2_28dbm = 0x3200;
                MD.RfPwrDacInitGoesHdr2_27dbm = 0x3100;
                MD.RfPwrSetpointGoesHdr2_40dbm = 0x0290;
                MD.RfPwrSetpointGoesHdr2_39dbm = 0x0247;
                MD.RfPwrSetpointGoesHdr2_38dbm = 0x0200;
                MD.RfPwrSetpointGoesHdr2_37dbm = 0x01C8;
                MD.RfPwrSetpointGoesHdr2_36dbm = 0x0197;
                MD.RfPwrSetpointGoesHdr2_35dbm = 0x0168;
                MD.RfPwrSetpointGoesHdr2_34dbm = 0x0144;
                MD.RfPwrSetpointGoesHdr2_33dbm = 0x0125;
                MD.RfPwrSetpointGoesHdr2_32dbm = 0x0103;
                MD.RfPwrSetpointGoesHdr2_31dbm = 0x00E8;
                MD.RfPwrSetpointGoesHdr2_30dbm = 0x00CD;
                MD.RfPwrSetpointGoesHdr2_29dbm = 0x00B8;
                MD.RfPwrSetpointGoesHdr2_28dbm = 0x00A3;
                MD.RfPwrSetpointGoesHdr2_27dbm = 0x008F;
                
                bool bResult;
                // On this path the result is WriteMfgData's own result; fResult stays false and is
                // returned only when the read fails.
                bResult = WriteMfgData(MD); //Write updated MfgData
                return (bResult);
            }
            return (fResult);
        }

        /// <summary>
        /// Rewrites both Meteosat steps and all 28 GOES HDR2 fields in one read-modify-write. Its
        /// GOES values (for example setpoint 0x018A and DAC 0xa797 at 40 dBm) differ from both
        /// StoreGoesHdr2RfPwrDefaultValues variants, so running it after one of those replaces that
        /// table.
        /// </summary>
        public bool StoreMeteosatRfPwrDefaultValues_OM3()
        {
            bool fResult = false;

            MfgData MD = new MfgData();
            if (ReadMfgData(ref MD))
            {
                MD.RfPwrSetpointMeteosat_42dbm = 0x0248;
                MD.RfPwrSetpointMeteosat_41dbm = 0x01de;
                MD.RfPwrSetpointGoesHdr2_40dbm = 0x018A;
                MD.RfPwrSetpointGoesHdr2_39dbm = 0x0139; 
                MD.RfPwrSetpointGoesHdr2_38dbm = 0x00FB;
                MD.RfPwrSetpointGoesHdr2_37dbm = 0x00C9;
                MD.RfPwrSetpointGoesHdr2_36dbm = 0x00A1;
                MD.RfPwrSetpointGoesHdr2_35dbm = 0x0081;
                MD.RfPwrSetpointGoesHdr2_34dbm = 0x0068;
                MD.RfPwrSetpointGoesHdr2_33dbm = 0x0053; 
                MD.RfPwrSetpointGoesHdr2_32dbm = 0x0041;
                MD.RfPwrSetpointGoesHdr2_31dbm = 0x0034;
                MD.RfPwrSetpointGoesHdr2_30dbm = 0x0029;
                MD.RfPwrSetpointGoesHdr2_29dbm = 0x0025;
                MD.RfPwrSetpointGoesHdr2_28dbm = 0x001E;
                MD.RfPwrSetpointGoesHdr2_27dbm = 0x0016;
                MD.RfPwrDacInitMeteosat_42dbm = 0x9c00;
                MD.RfPwrDacInitMeteosat_41dbm = 0x9b00;
                MD.RfPwrDacInitGoesHdr2_40dbm = 0xa797;
                MD.RfPwrDacInitGoesHdr2_39dbm = 0xa3b9;
                MD.RfPwrDacInitGoesHdr2_38dbm = 0xa07f;
                MD.RfPwrDacInitGoesHdr2_37dbm = 0x9cb5;
                MD.RfPwrDacInitGoesHdr2_36dbm = 0x9909;
                MD.RfPwrDacInitGoesHdr2_35dbm = 0x9564;
                MD.RfPwrDacInitGoesHdr2_34dbm = 0x9133;
                MD.RfPwrDacInitGoesHdr2_33dbm = 0x8cad;
                MD.RfPwrDacInitGoesHdr2_32dbm = 0x8751; 
                MD.RfPwrDacInitGoesHdr2_31dbm = 0x81d1;
                MD.RfPwrDacInitGoesHdr2_30dbm = 0x7c1b;
                MD.RfPwrDacInitGoesHdr2_29dbm = 0x6d00;
                MD.RfPwrDacInitGoesHdr2_28dbm = 0x6c00;
                MD.RfPwrDacInitGoesHdr2_27dbm = 0x6800;


                if (WriteMfgData(MD)) //Write updated MfgData
                {
                    fResult = true;
                }
            }
            return (fResult);
        }

        /// <summary>
        /// Restores the GOES HDR2 table to the same 28 constants that WriteMfgDataToDefaults_OM3
        /// writes and leaves every other field of the read image untouched. Returns false if the
        /// read or the write fails.
        /// </summary>
        public bool StoreGoesHdr2RfPwrDefaultValues_OM3()
        {
            bool fResult = false;

            //Update Current MfgData with new default settings
            MfgData MD = new MfgData();
            if (ReadMfgData (ref MD))
            {
                MD.RfPwrDacInitGoesHdr2_40dbm = 0xa7da;
                MD.RfPwrDacInitGoesHdr2_39dbm = 0xa51b;
                MD.RfPwrDacInitGoesHdr2_38dbm = 0xa30a;
                MD.RfPwrDacInitGoesHdr2_37dbm = 0xa109;
                MD.RfPwrDacInitGoesHdr2_36dbm = 0x9ef2;
                MD.RfPwrDacInitGoesHdr2_35dbm = 0x9cc0;
                MD.RfPwrDacInitGoesHdr2_34dbm = 0x9a5d;
                MD.RfPwrDacInitGoesHdr2_33dbm = 0x97a1;
                MD.RfPwrDacInitGoesHdr2_32dbm = 0x94b9; 
                MD.RfPwrDacInitGoesHdr2_31dbm = 0x9176;
                MD.RfPwrDacInitGoesHdr2_30dbm = 0x8da1;
                MD.RfPwrDacInitGoesHdr2_29dbm = 0x8975;
                MD.RfPwrDacInitGoesHdr2_28dbm = 0x848b;
                MD.RfPwrDacInitGoesHdr2_27dbm = 0x812e;
                MD.RfPwrSetpointGoesHdr2_40dbm = 0x0180;
                MD.RfPwrSetpointGoesHdr2_39dbm = 0x0132;
                MD.RfPwrSetpointGoesHdr2_38dbm = 0x00f6;
                MD.RfPwrSetpointGoesHdr2_37dbm = 0x00c7;
                MD.RfPwrSetpointGoesHdr2_36dbm = 0x00a0;
                MD.RfPwrSetpointGoesHdr2_35dbm = 0x0080;
                MD.RfPwrSetpointGoesHdr2_34dbm = 0x0066;
                MD.RfPwrSetpointGoesHdr2_33dbm = 0x0051;
                MD.RfPwrSetpointGoesHdr2_32dbm = 0x0040;
                MD.RfPwrSetpointGoesHdr2_31dbm = 0x0033;
                MD.RfPwrSetpointGoesHdr2_30dbm = 0x0028;
                MD.RfPwrSetpointGoesHdr2_29dbm = 0x0020;
                MD.RfPwrSetpointGoesHdr2_28dbm = 0x0019;
                MD.RfPwrSetpointGoesHdr2_27dbm = 0x0014;


                if (WriteMfgData(MD)) //Write updated MfgData
                {
                    fResult = true;
                }
            }
            return (fResult);
        }

        /// <summary>
        /// Reads the device image, zeroes the whole GOES HDR2 TCXO temperature-error record
        /// including its time field, and writes the image back. Returns false if either step fails,
        /// in which case the device copy is left as it was.
        /// </summary>
        public bool StoreGoesHdr2TcxoErrorTableDefaultValues_OM3()
        {
            bool fResult = false;

            //Update Current MfgData with new default settings
            MfgData MD = new MfgData();
            if (ReadMfgData (ref MD))
            {
                // Clears the table length and all 29 bins together, so the stored length never
                // claims entries that hold old data.
                MD.GoesHdr2_TcxoTempErrorTod = 0x0000;
                MD.GoesHdr2_TcxoTempErrorTblLen = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin0 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin1 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin2 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin3 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin4 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin5 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin6 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin7 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin8 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin9 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin10 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin11 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin12 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin13 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin14 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin15 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin16 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin17 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin18 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin19 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin20 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin21 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin22 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin23 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin24 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin25 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin26 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin27 = 0x0000;
                MD.GoesHdr2_TcxoTempErrorBin28 = 0x0000;

                if (WriteMfgData(MD)) //Write updated MfgData
                {
                    fResult = true;
                }
            }
            return (fResult);
        }

        /// <summary>
        /// Round-trip check of the mfg-data link: writes the 64 bytes 0x30 to 0x6F at device offset
        /// 216, reads the same range back, and compares each byte with what was sent. It overwrites
        /// device bytes 216 to 279, so whatever was stored there is replaced by the pattern.
        /// </summary>
        public bool WriteMfgDataTest()
        {
            // Sized to the 240-byte cap that ReadMfgDataNBytes and WriteMfgDataNBytes also apply;
            // only the first 64 bytes are sent.
            byte[] ba = new byte[240];
            MfgData MD = new MfgData();
            MD.valid = true;
            if (MD.valid)
            {
                int len;
                len = 64;
                for (int i=0; i<len; i++)
                {
                    // The pattern is built in the local image at the same offset it will occupy on
                    // the device, then copied into ba for sending.
                    MD.mData[216+i] = (byte) (0x30+i);
                }
                Array.Copy(MD.mData, 216, ba, 0, len);

                CmdSetMfgData(216, len, ba);
                if (!(isLastCmdRspOk()))
                {
                    return (false);
                }

                CmdGetMfgData(216, 64);
                if (isLastCmdRspOk())
                {
                    for (int i=0; i<len; i++)
                    {
                        // Reply payload starts at LastResponse[4], so byte i of the read-back
                        // range sits at index 4+i; the first mismatch returns false.
                        if (LastResponse[4+i] != MD.mData[216+i])
                        {
                            return (false);
                        }
                    }
                }
                else
                {
                    return (false);
                }
                return (true);
            }
            return (false);
        }
        /// <summary>
        /// Reads one byte at offset. The value is taken from LastResponse before the status is
        /// checked, so it only means something when the method returns true.
        /// </summary>
        public bool  ReadMfgData1ByteValue(int offset, out int value)
        {
            CmdGetMfgData(offset, 1);
            value = LastResponse[4];
            return (isLastCmdRspOk());
        }
        /// <summary>
        /// Only the low 8 bits of value are sent; for example, 0x1FF is stored as 0xFF.
        /// </summary>
        public bool  WriteMfgData1ByteValue(int offset, int value)
        {
            byte[] x = new byte[1];
            x[0] = (byte) value;
            CmdSetMfgData(offset, 1, x);
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// Combines the two reply bytes high byte first, so 0x12, 0x34 gives 0x1234. The result
        /// always lies between 0 and 65535.
        /// </summary>
        public bool  ReadMfgData2ByteValue(int offset, out int value)
        {
            CmdGetMfgData(offset, 2);
            value = LastResponse[4];
            value = (value<<8) + LastResponse[5];
            return (isLastCmdRspOk());
        }
        /// <summary>
        /// Splits value high byte first, the inverse of ReadMfgData2ByteValue. Bits above 16 are
        /// dropped, so 0x12345 sends 0x23, 0x45.
        /// </summary>
        public bool  WriteMfgData2ByteValue(int offset, int value)
        {
            byte[] x = new byte[2];
            x[0] = (byte) (value >> 8);
            x[1] = (byte) (value & 0xFF);
            CmdSetMfgData(offset, 2, x);
            return (isLastCmdRspOk());
        }
        /// <summary>
        /// Builds the value from four bytes, most significant first. Because the result is an int,
        /// a first byte of 0x80 or more gives a negative number: 0xFF, 0xFF, 0xFF, 0xFE gives -2.
        /// </summary>
        public bool  ReadMfgData4ByteValue(int offset, out int value)
        {
            CmdGetMfgData(offset, 4);
            value = LastResponse[4];
            value = (value<<8) + LastResponse[5];
            value = (value<<8) + LastResponse[6];
            value = (value<<8) + LastResponse[7];
            return (isLastCmdRspOk());
        }
        /// <summary>
        /// Inverse of ReadMfgData4ByteValue, sending the most significant byte first.
        /// </summary>
        public bool  WriteMfgData4ByteValue(int offset, int value)
        {
            byte[] x = new byte[4];
            x[0] = (byte) (value >> 24);
            x[1] = (byte) (value >> 16);
            x[2] = (byte) (value >> 8);
            x[3] = (byte) (value & 0xFF);
            CmdSetMfgData(offset, 4, x);
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// Requests are capped at 240 bytes, so a larger nbytes reads only the first 240. dataBytes
        /// must already hold at least the capped count, and its contents are only meaningful when
        /// true is returned.
        /// </summary>
        public bool  ReadMfgDataNBytes(int offset, int nbytes, ref byte[] dataBytes)
        {
            if (nbytes > 240) nbytes = 240;
            CmdGetMfgData(offset, nbytes);
            for (int i=0; i<nbytes; i++)
            {
                dataBytes[i] = LastResponse[4+i];
            }
            return (isLastCmdRspOk());
        }
        /// <summary>
        /// Applies the same 240-byte cap, and dataBytes must hold at least that many bytes.
        /// </summary>
        public bool  WriteMfgDataNBytes(int offset, int nbytes, byte[] dataBytes)
        {
            if (nbytes > 240) nbytes = 240;
            CmdSetMfgData(offset, nbytes, dataBytes);
            return (isLastCmdRspOk());
        }
        /// <summary>
        /// Stores the flag as a single byte, 1 to enable and 0 to disable, at the
        /// InsatTestmodeFailsafeEnable offset.
        /// </summary>
        public bool  EnableInsatLongFailsafe(bool enable)
        {
            int IntEn;
            if (enable ==  true) {IntEn = 1;} else {IntEn = 0;}
            return (WriteMfgData1ByteValue((int)MfgData.eCDOffset.InsatTestmodeFailsafeEnable, IntEn));  
        }
        /// <summary>
        /// Stores 1 or 0 as a single byte at the GpsInstalled offset.
        /// </summary>
        public bool InstallGps (bool enable)
        {
            int IntEn;
            if (enable == true) { IntEn = 1; } else { IntEn = 0; }
            return (WriteMfgData1ByteValue((int)MfgData.eCDOffset.GpsInstalled, IntEn));
        }
        /// <summary>
        /// Only a stored byte of exactly 1 counts as installed; any other value reads as false. The
        /// return value is the read status, not the flag.
        /// </summary>
        public bool ReadGpsInstalled (out bool installed)
        {
            int IntEn;
            bool retVal;
            retVal = ReadMfgData1ByteValue((int)MfgData.eCDOffset.GpsInstalled, out IntEn);
            if (IntEn == 1) {installed = true;} else {installed = false;}
            return (retVal);
        }
        /// <summary>
        /// Encodes the offset as a magnitude in the high byte and a sign flag in the low byte, 0
        /// for positive and 1 for negative. For -5, ~(-5) is 4 and adding 1 gives 5, so 0x0501 is
        /// written; +3 becomes 0x0300. A magnitude above 255 does not fit, because the 2-byte write
        /// keeps only 16 bits.
        /// </summary>
        public bool SetTempSensorOffset_OM3 (int offsetDegC)
        {
            int value;
            if (offsetDegC >= 0)
            {
                value = offsetDegC;
                value = value << 8;
                value = value + 0;
            }
            else
            {
                // ~x equals -x-1 for an int, so masking to one byte and adding 1 recovers the
                // magnitude of the negative offset.
                offsetDegC = ~offsetDegC;
                offsetDegC = offsetDegC & 0xFF;
                offsetDegC = offsetDegC + 1;
                value = offsetDegC << 8;
                value = value + 1;
            }

            return(WriteMfgData2ByteValue((int)MfgData.eCDOffset.TempSensorOffsetDegC, value));
        }
        /// <summary>
        /// Decodes the layout written by SetTempSensorOffset_OM3: 0x0501 gives a magnitude of 5,
        /// and the low byte of 1 negates it to -5. Any low byte other than 1 is treated as
        /// positive.
        /// </summary>
        public bool GetTempSensorOffset_OM3 (out int offsetDegC)
        {
            int value;
            bool retVal;
            retVal = ReadMfgData2ByteValue((int)MfgData.eCDOffset.TempSensorOffsetDegC, out value);
            offsetDegC = (value >> 8) & 0xFF;
            int sign = value & 0xFF;
            if (sign == 1) {offsetDegC = -offsetDegC;}
            return (retVal);
        }

        /// <summary>
        /// Stores 1 or 0 as a single byte at the AutoCalibrateEnable offset.
        /// </summary>
        public bool SetAutoCalEnable_OM3(bool enable)
        {
            int IntEn;
            if (enable ==  true) {IntEn = 1;} else {IntEn = 0;}
            return (WriteMfgData1ByteValue((int)MfgData.eCDOffset.AutoCalibrateEnable, IntEn));
        }
        
        /// <summary>
        /// On success, copies the 8 raw time bytes from the reply into XTodData.todData, which must
        /// already be allocated. On failure only valid is cleared, and todData keeps its old
        /// content.
        /// </summary>
        public bool ReadTod(ref XmtrTod XTodData)
        {
            bool retVal = false;
            // The assignment inside the condition keeps CmdGetTod's result as the method's return
            // value.
            if (retVal = CmdGetTod())
            {
                Array.Copy(LastResponse, 4, XTodData.todData, 0, 8);
                XTodData.valid = true;
            }
            else
            {
                XTodData.valid = false;
            }
            return (retVal);
        }

        /// <summary>
        /// Sends the year, julianDay, hour, minute, second and sec10th fields of XTodData through
        /// CmdLoadTod; the raw todData bytes are not used.
        /// </summary>
        public bool LoadTod(XmtrTod XTodData)
        {
            bool retVal = false;
           retVal = CmdLoadTod(XTodData.xmtrTodYear, XTodData.julianDay, 
                    XTodData.hour,XTodData.minute,XTodData.second,XTodData.sec10th);
            return (retVal);
        }

        /// <summary>
        /// Builds an XmtrTod with its bool constructor passed true and loads it through LoadTod.
        /// The time it carries is whatever that constructor sets.
        /// </summary>
        public bool LoadPCTod()
        {
            XmtrTod XTod = new XmtrTod(true);
            bool retVal = LoadTod(XTod);
            return (retVal);
        }

        /// <summary>
        /// Channels below 22 count from InsatChan1FreqMHz and channels 22 and up count from
        /// InsatChan22FreqMHz, both in 0.01 MHz steps. Channel 5 is InsatChan1FreqMHz + 0.04 and
        /// channel 25 is InsatChan22FreqMHz + 0.03; channel numbers are not range-checked.
        /// </summary>
        public double InsatChannelToFreqMHz (int chan)
        {
            double TuneFreqMHz = 0;
      
            if (chan < 22)
            {
                TuneFreqMHz = InsatChan1FreqMHz;
                TuneFreqMHz = TuneFreqMHz + ((float)(chan-1))*0.01;    
            }
            else
            {
                TuneFreqMHz = InsatChan22FreqMHz;
                TuneFreqMHz = TuneFreqMHz + ((float)(chan-22))*0.01;    
            }    
            return (TuneFreqMHz);
        }
        
        /// <summary>
        /// Channels up to 266 sit on a 1.5 kHz grid from 401.7010 MHz, so channel 3 is 401.7040.
        /// Above 266 the base is 401.70175 MHz counted from channel 301, so channel 303 is
        /// 401.70475.
        /// </summary>
        public double GOESHDR2ChannelToFreqMHz (int chan)
        {
            double TuneFreqMHz = 0;
            if (chan <= 266)
            {
                TuneFreqMHz = 401.7010;
                TuneFreqMHz = TuneFreqMHz + ((float)(chan-1))*0.0015;    
            }
            else
            {
                TuneFreqMHz = 401.701750 ;
                TuneFreqMHz = TuneFreqMHz + ((float)(chan-301))*0.0015;
            }    
            return (TuneFreqMHz);

        }

        /// <summary>
        /// Single 1.5 kHz grid from 401.7010 MHz: channel 1 is the base and channel 11 is 401.7160.
        /// </summary>
        public double GOESHDR300ChannelToFreqMHz (int chan)
        {
            double TuneFreqMHz = 0;
            TuneFreqMHz=  401.7010;
            TuneFreqMHz = TuneFreqMHz + ((float)(chan-1))*0.0015;    
            return (TuneFreqMHz);

        }
        /// <summary>
        /// 3 kHz grid from 401.70175 MHz: channel 3 is 401.70775.
        /// </summary>
        public double GOESHDR1200ChannelToFreqMHz (int chan)
        {
            double TuneFreqMHz = 0;

            TuneFreqMHz=  401.701750;
            TuneFreqMHz = TuneFreqMHz + ((float)(chan-1))*0.0030;    
            return (TuneFreqMHz);

        }

        /// <summary>
        /// 1.5 kHz grid from METEOSATChan1FreqMHz; channel 1 returns the base itself and channel 3
        /// adds 0.003.
        /// </summary>
        public double METEOSATChannelToFreqMHz (int chan)
        {
            double TuneFreqMHz = 0;
            TuneFreqMHz = METEOSATChan1FreqMHz;
            TuneFreqMHz = TuneFreqMHz + ((float)(chan-1))*0.0015;    
            return (TuneFreqMHz);
        }

        /// <summary>
        /// Fetches 115 status bytes from offset 0. SData is always a new object, even on failure,
        /// with valid set to false when the reply is not OK.
        /// </summary>
        public bool ReadStatusData(out StatusData SData)
        {
            bool retVal = false;
            SData = new StatusData();
            CmdGetStatus(0, 115);
            if (isLastCmdRspOk())
            {
                Array.Copy(LastResponse, 4, SData.sData, 0, 115);
                SData.valid = true;
                retVal = true;
            }
            else 
            {
                SData.valid = false;
            }
            return (retVal);
        }

        /// <summary>
        /// Reads the single status byte at 0x02 as a signed 8-bit value in whole degrees. 0xF6
        /// gives (~0xF6 &amp; 0xFF) + 1 = 10, negated to -10, while 0x19 gives 25. Decoding depends
        /// on isLastCmdRspOk, but the returned flag is CmdGetStatus's own result; on a bad reply
        /// TempDegC stays 0.
        /// </summary>
        public bool GetStatus_TempDegC (out double TempDegC)
        {
            bool fOk = false;
            TempDegC = 0;
            int Temp = 0;

            fOk = CmdGetStatus(0x02, 0x01);
            if (isLastCmdRspOk())
            {
                int Offset = 4;
                Temp = LastResponse[Offset];
                if ((Temp & 0x80) == 0x80)
                {//negative temperature
                    Temp = ((~Temp) & 0xFF) +1;
                    Temp = -Temp;
                }
            }
            TempDegC = Temp;

            return (fOk);
        }
 
        /// <summary>
        /// Reads status byte 0x34. Only the value 1 sets failsafed; every other value, and any
        /// failed reply, leaves it false.
        /// </summary>
        public bool GetStatus_Failsafed(out bool failsafed)
        {
            bool fOk = false;
            failsafed = false;
            int val = 0;

            fOk = CmdGetStatus(0x34, 0x01);

            if (isLastCmdRspOk())
            {
                int Offset = 4;
                val = LastResponse[Offset];
                if (val == 1)
                {
                    failsafed = true;
                }                
            }

            return (fOk);
        }

        /// <summary>
        /// Builds a 14-byte frame by hand in the shared LastCommand buffer and sends it with
        /// scom.TxCmdRxRsp, which refills LastResponse. Byte 3 is 1 here. The clear frame differs
        /// only in bytes 3 and 12, so any change to the other bytes has to be made in both methods.
        /// </summary>
        public bool FailsafeSet_OM3()
        {
            LastCommand[0] = 0x01;
            LastCommand[1] = 0x00;
            LastCommand[2] = (byte)eSE12CmdTypecode.FailSafe_OM3;
            LastCommand[3] = 0x01;
            LastCommand[4] = 0xAA; 
            LastCommand[5] = 0xAA; 
            LastCommand[6] = 0x55;		
            LastCommand[7] = 0x55;
            LastCommand[8] = 0xA5;
            LastCommand[9] = 0xA5;
            LastCommand[10] = 0x00;
            LastCommand[11] = 0x00;
            LastCommand[12] = 0xc2;
            LastCommand[13] = 0x04;
            LastCommandLength = 14;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
        
            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Counterpart of FailsafeSet_OM3, with byte 3 set to 0 and byte 12 set to 0xc1.
        /// </summary>
        public bool FailsafeClear_OM3()
        {
            LastCommand[0] = 0x01;
            LastCommand[1] = 0x00;
            LastCommand[2] = (byte)eSE12CmdTypecode.FailSafe_OM3;
            LastCommand[3] = 0x00;
            LastCommand[4] = 0xAA; 
            LastCommand[5] = 0xAA; 
            LastCommand[6] = 0x55;		
            LastCommand[7] = 0x55;
            LastCommand[8] = 0xA5;
            LastCommand[9] = 0xA5;
            LastCommand[10] = 0x00;
            LastCommand[11] = 0x00;
            LastCommand[12] = 0xc1;
            LastCommand[13] = 0x04;
            LastCommandLength = 14;

            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            
            return(isLastCmdRspOk());
        }

        /// <summary>
        /// Sends a 5-byte request and reads two reply bytes. Byte 4 is the enable flag, where only
        /// 1 means enabled, and byte 5 is the gain in tenths of a dB, 0 to 255, so 25 means 2.5 dB.
        /// </summary>
        public bool GetAntGain_OM3(out bool antGainEnabled, out int antGainTenthsDb)
        {
            LastCommand[0] = 0x01;
            LastCommand[1] = 0x00;
            LastCommand[2] = (byte)eSE12CmdTypecode.GetAntGain;
            LastCommand[3] = 0x00;
            LastCommand[4] = 0x04;
            LastCommandLength = 5;
            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            
            // The defaults are set after the exchange, so a rejected reply yields false and 0.
            antGainEnabled = false;
            antGainTenthsDb = 0;
            if (isLastCmdRspOk())
            {
                // If the reply is too short, the index error is caught and each output keeps the
                // value it held when the error occurred.
                try
                {
                    antGainEnabled =  (LastResponse[4] == 1) ? true : false ;
                    antGainTenthsDb = LastResponse[5];
                }
                catch {}
            }
            return (isLastCmdRspOk());
        }
        
        /// <summary>
        /// Gains above 255 are refused before anything is sent, because the value travels in a
        /// single byte (byte 4). Byte 3 carries the enable flag as 1 or 0.
        /// </summary>
        public bool SetAntGain_OM3(bool antGainEnabled, int antGainTenthsDb)
        {
            if (antGainTenthsDb > 255) return false;

            LastCommand[0] = 0x01; 
            LastCommand[1] = 0x00; 
            LastCommand[2] = (byte)eSE12CmdTypecode.SetAntGain;
            LastCommand[3] = (byte) ((antGainEnabled) ? 1 : 0);
            LastCommand[4] = (byte) antGainTenthsDb;
            LastCommand[5] = 0x00;
            LastCommand[6] = 4; 
                    
            LastCommandLength = 7;
            LastPktIOStatus = scom.TxCmdRxRsp(LastCommand, LastCommandLength, out LastResponse, out LastResponseLength);
            return (isLastCmdRspOk());
        }

        /// <summary>
        /// Converts a raw ADC reading into engineering units. Each constructor first sets the
        /// defaults (units "V", slope 1.0) and then calls initFeature, which may replace units and
        /// slope for the chosen channel and transmitter type. Setting the defaults after that call
        /// would discard the per-channel values.
        /// </summary>
        public struct AdcResults
        {
            /// <summary>
            /// Reference voltage shared by every conversion. Counts are scaled against 1024 steps,
            /// so 1024 ticks equals 2.5 V.
            /// </summary>
            private const double Vref = 2.500;
            private int ticks;
            private eAdcCmdType adcResultType;
            private eTransmitterType transmitterType;
            private bool valid;
            private double slope;
            private string units;

            /// <summary>
            /// Sets the slope, and for temperature and PA current also the units. Channels not
            /// listed keep the constructor's volts and slope of 1.0. For OM3, the TCXO DAC reading
            /// is scaled by 3 and the OM3 battery reading by 125/124. An enum value from the other
            /// family falls to default, so TempSensor on OM3 stays in volts.
            /// </summary>
            private void initFeature (eAdcCmdType inAdcType, eTransmitterType inTransmitterType)
            {
                transmitterType = inTransmitterType;
                adcResultType = inAdcType;

                if (transmitterType == eTransmitterType.OM3)
                {
                    switch (adcResultType)
                    {    
                        case eAdcCmdType.OM3_TempSensor:
                        {
                            units = "degC";
                            slope = 1.0;
                            break;
                        }
                        case eAdcCmdType.TcxoDac:
                        {
                            slope = 3.0;
                            break;
                        }
                        case eAdcCmdType.RfFwdPwrDet:
                        {
                            slope = 1.000;
                            break;
                        }
                        case eAdcCmdType.RfReflPwrDet:
                        {
                            slope = 1.000;
                            break;
                        }
                        case eAdcCmdType.OM3_Battery:
                        {
                            slope = 125.0/124.0;
                            break;
                        }
                        case eAdcCmdType.Battery:
                        {
                            slope = 1.000;
                            break;
                        }
                        case eAdcCmdType.OM3_PACurrent:
                        {
                            units = "mA";
                            slope = 1.0;
                            break;
                        }
                        default:
                        {
                            break;
                        }
                     }// switch
                 }// OM3
                 else
                 { 
                        switch (adcResultType)
                    {    
                        case eAdcCmdType.TempSensor:
                        {
                            units = "degC";
                            slope = 1.0;
                            break;
                        }
                        case eAdcCmdType.TcxoDac:
                        {
                            slope = 1.000;
                            break;
                        }
                        case eAdcCmdType.RfFwdPwrDet:
                        {
                            slope = 1.000;
                            break;
                        }
                        case eAdcCmdType.RfReflPwrDet:
                        {
                            slope = 1.000;
                            break;
                        }
                        case eAdcCmdType.Battery:
                        {
                            slope = 1.000;
                            break;
                        }
                        default:
                        {
                            break;
                        }
                     }// switch
                 }// else
            }

            /// <summary>
            /// Wraps a tick count that is already known; the result is always marked valid.
            /// </summary>
            public AdcResults (int Ticks, eAdcCmdType adcType, eTransmitterType inTransmitterType)
            {
                valid = true;
                ticks = Ticks;
                units = "V"; 
                slope = 1.0;
                adcResultType = adcType;
                transmitterType = inTransmitterType;
                initFeature(adcType, inTransmitterType);
            }
            

            /// <summary>
            /// AdcResults constructor
            /// </summary>
            /// <param name="Response">last response data</param>
            /// <param name="isLastCmdRspOk">status of last data transaction</param>
            /// <param name="adcType">adc command type</param>
            public AdcResults (byte[] Response, bool isLastCmdRspOk, eAdcCmdType adcType, eTransmitterType inTransmitterType)
            {
                // Starts invalid with zero ticks and decodes the reply only when isLastCmdRspOk is
                // true. Bytes 4 and 5 form the count high byte first, so 0x01, 0x48 gives 328.
                ticks = 0;
                valid = false;
                units = "V"; 
                slope = 1.0;
                adcResultType = adcType;
                transmitterType = inTransmitterType;
                initFeature (adcType, inTransmitterType);
                if (isLastCmdRspOk)
                {
                    int avgL = Response[4];
                    ticks = (avgL << 8) + Response[5];
                    valid = true;
                }
            }

            /// <summary>
            /// OM3 temperature: ticks become mV (328 gives 800.78 mV), then 27 + (mV - 800) * 100 /
            /// 265 gives about 27.3 degC. OM3 PA current: ticks * 2.5 * 100 / 510976, then times
            /// 1000, so 1000 ticks gives about 489.3, with no slope applied. Non-OM3 temperature:
            /// ticks / 4 - 103, so 500 gives 22. Everything else is ticks * slope * 2.5 / 1024.
            /// </summary>
            public double Value
            {
                get 
                {
                    double temp = 0; 
                    if (transmitterType == eTransmitterType.OM3)
                    {
                            if (adcResultType == eAdcCmdType.OM3_TempSensor)
                            {
                                temp = ((double) ticks*slope*Vref/1024.0) * 1000.0 ;  // convert to mV
                                temp = 27.0 + (temp - 800.0) * 100.0 / 265.0;
                            }
                            else if (adcResultType == eAdcCmdType.OM3_PACurrent)
                            {
                                temp = ((double) ticks * Vref) * 100.0 / 510976.0;
                                temp *= 1000.0; // conver to mA
                            }
                            else
                            {
                                temp = (double) ticks*slope*Vref/1024.0;
                            }
                    }
                    else
                    {
                        if (adcResultType == eAdcCmdType.TempSensor)
                            {
                                temp = ((double)ticks) / 4.0 - 103.0;
                            }
                            else
                            {
                                temp = (double)ticks * slope * Vref / 1024.0;
                            }  
                    }
                    return (temp);
                }
            } 

            public int AdcTicks
            {
                get {return (ticks);}
            }

            /// <summary>
            /// Raw converter voltage in mV with no slope or offset applied: 328 ticks is about
            /// 800.8 mV.
            /// </summary>
            public double Adc_mV
            {
                get {return ((ticks)*(Vref)*1000.0/1024.0);}
            }

            public eAdcCmdType AdcRead
            {
                get {return (adcResultType);}
            }

            /// <summary>
            /// False only for an instance built from a reply that isLastCmdRspOk rejected.
            /// </summary>
            public bool isOk
            {
                get {return (valid);}
            }

            /// <summary>
            /// Value followed directly by the unit string with no space, for example 1.25V.
            /// </summary>
            public override string ToString()
            {
                return (Value.ToString() + units);
            }
        }

        public partial class GlobalParam
        {
            /// <summary>
            /// Holds a fixed 32-byte parameter block. rspOffset equals the index at which reply
            /// payloads begin elsewhere in this class.
            /// </summary>
            private const Int16 rspOffset = 4;
            public const int GlobalParamNBytes = 32;
            private bool _valid;
            /// <summary>
            /// The buffer is allocated at declaration, so both constructors fill an existing
            /// 32-byte array.
            /// </summary>
            private byte[] _gpData = new byte[GlobalParamNBytes];

            public GlobalParam()
            {
                for (int i=0; i<GlobalParamNBytes; i++) _gpData[i] = 0;
                valid = true;
            }
            
            public GlobalParam(byte[] gp)
            {
                // Copies only the first 32 bytes of gp, so an array shorter than 32 throws
                // IndexOutOfRangeException. Later changes to gp do not affect this copy.
                for (int i=0; i<GlobalParamNBytes; i++) _gpData[i] = gp[i];
                valid = true;
            }
            
            public bool valid
            {
                set {_valid = value;}
                get {return (_valid);}
            }

            /// <summary>
            /// The setter keeps the caller's array itself rather than copying it into the 32-byte
            /// buffer.
            /// </summary>
            public byte[] gpData
            {
                set {_gpData = value;}
                get {return (_gpData);}
            }
        }
    }
}
