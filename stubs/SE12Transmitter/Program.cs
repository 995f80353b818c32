// Stand-in for the TortadorSat-1 transmitter (a device, not rebuilt here). It answers the SE12
// commands that WellaVio.SE12Control sends, reading them on standard input and answering on
// standard output; stubs/start-standin.sh joins both to a pty with socat.
//
// Options: --type N (transmitter type code, default 0x12), --config68 N (configuration byte 68,
// default 0), --gps N (manufacturing byte 12, GPS installed, default 1), --swload-status N (status
// answered to every SwLoad, default 0: CRC checked and block written), then Intel-hex files that
// are loaded into flash (the unit's current firmware).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using StandIns;

namespace SE12Transmitter
{
    class Program
    {
        const int FlashBase = 0x400000;
        const int FlashSize = 0x4F000;

        static byte[] flash = new byte[FlashSize];
        static Dictionary<long, byte> ram = new Dictionary<long, byte>();
        static byte[] mfg = new byte[1252];
        static byte[] config = new byte[80];
        static byte[] globalParams = new byte[32];
        static byte[] status = new byte[115];
        static byte[] tod = new byte[8];
        static int[] bchIds = new int[2];
        static byte[] antGain = new byte[2];
        static byte[] selfTest = new byte[8];
        static Dictionary<int, byte[]> gpsMsgCfg = new Dictionary<int, byte[]>();
        static int typeCode = 0x12;
        static int swLoadStatus = 0;

        static void Main(string[] args)
        {
            for (int i = 0; i < FlashSize; i++) flash[i] = 0xFF;
            mfg[12] = 1;
            status[0] = 0x2E;   // battery 12000 mV
            status[1] = 0xE0;
            status[2] = 25;     // temperature degC
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--type": typeCode = Number(args[++i]); break;
                    case "--config68": config[68] = (byte)Number(args[++i]); break;
                    case "--gps": mfg[12] = (byte)Number(args[++i]); break;
                    case "--swload-status": swLoadStatus = Number(args[++i]); break;
                    default: LoadHexFile(args[i]); break;
                }
            }
            RunSelfTest();

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            List<byte> cmd = new List<byte>();
            bool inPacket = false, escape = false;
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (!inPacket)
                {
                    if (b == 0x01)
                    {
                        cmd.Clear();
                        cmd.Add(0x01);
                        inPacket = true;
                    }
                    continue;
                }
                if (escape)
                {
                    cmd.Add((byte)~b);
                    escape = false;
                }
                else if (b == 0x23)
                {
                    escape = true;
                }
                else
                {
                    cmd.Add((byte)b);
                    if (b == 0x04)
                    {
                        inPacket = false;
                        byte[] reply = Answer(cmd.ToArray());
                        if (reply != null)
                        {
                            output.Write(reply, 0, reply.Length);
                            output.Flush();
                        }
                    }
                }
            }
        }

        static int Number(string s)
        {
            return s.StartsWith("0x") ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
        }

        // Intel-hex data (00) and extended linear address (04) records into flash.
        static void LoadHexFile(string path)
        {
            int upper = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                if (!line.StartsWith(":") || line.Length < 11) continue;
                int len = Convert.ToInt32(line.Substring(1, 2), 16);
                int addr = Convert.ToInt32(line.Substring(3, 4), 16);
                int type = Convert.ToInt32(line.Substring(7, 2), 16);
                if (type == 4) upper = Convert.ToInt32(line.Substring(9, 4), 16) << 16;
                if (type != 0) continue;
                for (int i = 0; i < len; i++)
                    WriteMemory(0, upper + addr + i, (byte)Convert.ToInt32(line.Substring(9 + 2 * i, 2), 16));
            }
        }

        // Flash answers at its addresses in any address space; other memory is kept per space.
        static byte ReadMemory(int space, int addr)
        {
            if (addr >= FlashBase && addr < FlashBase + FlashSize) return flash[addr - FlashBase];
            byte v;
            return ram.TryGetValue(((long)space << 32) | (uint)addr, out v) ? v : (byte)0;
        }

        static void WriteMemory(int space, int addr, byte v)
        {
            if (addr >= FlashBase && addr < FlashBase + FlashSize) flash[addr - FlashBase] = v;
            else ram[((long)space << 32) | (uint)addr] = v;
        }

        // An image is good when the CRC run from its low address through its CRC MSB byte (two
        // below its top) comes out 0: the stored pair is then the CRC of the bytes below it.
        static bool ImageCrcOk(int low, int high)
        {
            return Crc.Crc16(flash, low - FlashBase, high - 2 - low + 1) == 0;
        }

        static void RunSelfTest()
        {
            selfTest[0] = (byte)((ImageCrcOk(0x400000, 0x40EFFF) ? 0 : 0x08) | (ImageCrcOk(0x40F000, 0x42EFFF) ? 0 : 0x10));
            selfTest[1] = (byte)(ImageCrcOk(0x42F000, 0x44EFFF) ? 0 : 0x01);
        }

        static byte[] Slice(byte[] src, int offset, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(src, offset, data, 0, Math.Max(0, Math.Min(count, src.Length - offset)));
            return data;
        }

        static byte[] Answer(byte[] c)
        {
            int sum = 0;
            for (int i = 1; i < c.Length - 2; i++) sum += c[i];
            if (c.Length < 5 || (sum & 0xFF) != c[c.Length - 2]) return null;

            int st = 0;
            byte[] data = new byte[0];
            int offset = c.Length > 6 ? (c[5] << 8) | c[6] : 0;
            switch (c[2])
            {
                case 0x70: // Peek: 4-byte address form (11 bytes) or 3-byte form (10 bytes)
                    {
                        int addr = c.Length == 11 ? (c[4] << 24) | (c[5] << 16) | (c[6] << 8) | c[7] : (c[7] << 16) | (c[4] << 8) | c[5];
                        data = new byte[c.Length == 11 ? c[8] : c[6]];
                        for (int i = 0; i < data.Length; i++) data[i] = ReadMemory(c[3], addr + i);
                        break;
                    }
                case 0x71: // Poke: 2-byte address and data (10), 4-byte address and 1 (11) or 4 (14) data bytes
                    if (c.Length == 10)
                    {
                        WriteMemory(c[3], (c[4] << 8) | c[5], c[6]);
                        WriteMemory(c[3], ((c[4] << 8) | c[5]) + 1, c[7]);
                    }
                    else
                    {
                        for (int i = 0; i < c.Length - 10; i++)
                            WriteMemory(c[3], ((c[4] << 24) | (c[5] << 16) | (c[6] << 8) | c[7]) + i, c[8 + i]);
                    }
                    break;
                case 0x72: data = Slice(mfg, offset, c[7]); break;
                case 0x73: Array.Copy(c, 8, mfg, offset, Math.Min(c.Length - 10, mfg.Length - offset)); break;
                case 0x19: data = Slice(config, offset, c[7]); break;
                case 0x1A: Array.Copy(c, 8, config, offset, Math.Min(c.Length - 10, config.Length - offset)); break;
                case 0x74: data = Slice(status, offset, c[7]); break;
                case 0x1B: Array.Copy(c, 3, globalParams, 0, 32); break;
                case 0x1C: data = Slice(globalParams, 0, 32); break;
                case 0x13: Array.Copy(c, 3, tod, 0, 8); break;
                case 0x14: data = Slice(tod, 0, 8); break;
                case 0x10: // GetBchId: identifier selected by byte 3, most significant byte first
                    {
                        int id = bchIds[c[3] != 0 ? 1 : 0];
                        data = new byte[] { (byte)(id >> 24), (byte)(id >> 16), (byte)(id >> 8), (byte)id };
                        break;
                    }
                case 0x11: bchIds[c[3] != 0 ? 1 : 0] = (c[4] << 24) | (c[5] << 16) | (c[6] << 8) | c[7]; break;
                case 0x12: Array.Copy(c, 3, antGain, 0, 2); break;
                case 0x1F: data = Slice(antGain, 0, 2); break;
                case 0x79: status[0x34] = c[3]; break;
                case 0x78: RunSelfTest(); break;
                case 0x77:
                    data = Slice(selfTest, 0, 8);
                    data[6] = mfg[12];
                    data[7] = (byte)typeCode;
                    break;
                case 0x7C: // SwLoad: address in 4..7, CRC in 10..11 (high first), 4096 data bytes from 12
                    {
                        int addr = (c[4] << 24) | (c[5] << 16) | (c[6] << 8) | c[7];
                        st = swLoadStatus;
                        if (st == 0 && Crc.Crc16(c, 12, 4096) != ((c[10] << 8) | c[11])) st = 11;
                        if (st == 0)
                            for (int i = 0; i < 4096; i++) WriteMemory(0, addr + i, c[12 + i]);
                        break;
                    }
                case 0x1D: // Version info: version at data 7, build time at 16, build date at 32
                    data = new byte[42];
                    Encoding.ASCII.GetBytes("2.8 ").CopyTo(data, 7);
                    Encoding.ASCII.GetBytes("12:00:00").CopyTo(data, 16);
                    Encoding.ASCII.GetBytes("08/01/2026").CopyTo(data, 32);
                    break;
                case 0x7D: // ReadAdc: 10-bit reading, most significant byte first; 512 reads 25 degC
                    // on the OM1 temperature sensor, 328 about 27 degC on the OM3 one (0x0F)
                    data = c[3] == 0x0F ? new byte[] { 0x01, 0x48 } : new byte[] { 0x02, 0x00 };
                    break;
                case 0x7B: // DeviceControl: the RF power DAC (4) is read back from hardware register 2..3
                    if (c[3] == 4)
                    {
                        WriteMemory(7, 2, c[4]);
                        WriteMemory(7, 3, c[5]);
                    }
                    break;
                case 0x7E:
                    data = Gps(c);
                    break;
            }
            return Frame(c[2], st, data);
        }

        // GPS pass-through. A text query (byte 5 zero, byte 4 the expected header's length)
        // answers a line that starts with that header; a UBX CFG_MSG set is stored by message and
        // a poll answers the stored setting from data byte 3.
        static byte[] Gps(byte[] c)
        {
            int n = c[7];
            if (c[3] != 3 || n == 0) return new byte[0];
            if (c[5] == 0)
            {
                string text = Encoding.ASCII.GetString(c, 8 + n, c[4]) + ",1";
                byte[] data = new byte[1 + text.Length];
                data[0] = (byte)text.Length;
                Encoding.ASCII.GetBytes(text).CopyTo(data, 1);
                return data;
            }
            if (n >= 6 && c[8] == 0x06 && c[9] == 0x01)
            {
                int key = (c[12] << 8) | c[13];
                if (n == 10) gpsMsgCfg[key] = Slice(c, 8, 10);
                else if (gpsMsgCfg.ContainsKey(key))
                {
                    byte[] data = new byte[13];
                    gpsMsgCfg[key].CopyTo(data, 3);
                    return data;
                }
            }
            return new byte[0];
        }

        // Reply: START, 0, type, status, data, checksum of the bytes after START, END; the bytes
        // between START and END that equal START, END or ESC go out as ESC and their complement.
        static byte[] Frame(int type, int st, byte[] data)
        {
            List<byte> body = new List<byte> { 0, (byte)type, (byte)st };
            body.AddRange(data);
            int sum = 0;
            foreach (byte x in body) sum += x;
            body.Add((byte)sum);
            List<byte> wire = new List<byte> { 0x01 };
            foreach (byte x in body)
            {
                if (x == 0x01 || x == 0x04 || x == 0x23)
                {
                    wire.Add(0x23);
                    wire.Add((byte)~x);
                }
                else wire.Add(x);
            }
            wire.Add(0x04);
            return wire.ToArray();
        }
    }
}
