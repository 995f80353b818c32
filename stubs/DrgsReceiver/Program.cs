// Stand-in for a DRGS demodulator receiver (a device, not rebuilt here). Once a second it sends on
// standard output one extended demod data packet built from its options; stubs/start-standin.sh
// joins standard output to a pty with socat.
//
// Options: --chan N, --seq N, --year N, --day N (day of year), --hour N, --min N, --sec N,
// --data TEXT (the DCP data bytes), --noise (each packet is first sent once with a data byte
// damaged in transit, so that its CRC fails).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using StandIns;

namespace DrgsReceiver
{
    class Program
    {
        const byte STX = 0x02, ETX = 0x03, DLE = 0x10;

        static void Main(string[] args)
        {
            int[] fields = new int[186];
            string data = "";
            bool noise = false;
            int year = 0, day = 0;
            Put(fields, 1, 0x82); // extended demod data
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--seq": Put(fields, 5, int.Parse(args[++i])); break;
                    case "--chan": Put(fields, 9, int.Parse(args[++i])); break;
                    case "--hour": Put(fields, 17, int.Parse(args[++i])); break;
                    case "--min": Put(fields, 21, int.Parse(args[++i])); break;
                    case "--sec": Put(fields, 25, int.Parse(args[++i])); break;
                    case "--year": year = int.Parse(args[++i]); break;
                    case "--day": day = int.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--noise": noise = true; break;
                }
            }
            Put(fields, 101, data.Length);
            Put(fields, 133, (year << 16) | day);

            byte[] body = new byte[185 + data.Length];
            for (int i = 1; i < 185; i++) body[i] = (byte)fields[i];
            Encoding.ASCII.GetBytes(data).CopyTo(body, 185);
            byte[] packet = Frame(body, -1);
            byte[] damaged = Frame(body, body.Length - 1);

            Stream output = Console.OpenStandardOutput();
            try
            {
                while (true)
                {
                    if (noise)
                        output.Write(damaged, 0, damaged.Length);
                    output.Write(packet, 0, packet.Length);
                    output.Flush();
                    Thread.Sleep(1000);
                }
            }
            catch (IOException)
            {
            }
        }

        // A 4-byte field, least significant byte first.
        static void Put(int[] fields, int offset, int value)
        {
            for (int i = 0; i < 4; i++) fields[offset + i] = (value >> (8 * i)) & 0xFF;
        }

        // STX, the body with STX, ETX and DLE sent as DLE and the byte with bit 6 set, ETX, then the
        // CRC-16 (reflected polynomial 0x8408, two zero bytes appended) of those wire bytes, low
        // byte first. A damaged byte is flipped after the CRC is taken, as line noise would.
        static byte[] Frame(byte[] body, int damagedIndex)
        {
            List<byte> wire = new List<byte> { STX };
            int damagedAt = -1;
            for (int i = 1; i < body.Length; i++)
            {
                if (i == damagedIndex) damagedAt = wire.Count;
                if (body[i] == STX || body[i] == ETX || body[i] == DLE)
                {
                    wire.Add(DLE);
                    wire.Add((byte)(body[i] | 0x40));
                }
                else wire.Add(body[i]);
            }
            wire.Add(ETX);
            int crc = Crc.Crc16(wire, 0, wire.Count);
            wire.Add((byte)crc);
            wire.Add((byte)(crc >> 8));
            if (damagedAt >= 0) wire[damagedAt] ^= 0x01;
            return wire.ToArray();
        }
    }
}
