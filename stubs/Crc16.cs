// Shared by the device stand-ins: the CRC-16 that the transmitter's firmware load and the DRGS
// receiver's packets use.
using System.Collections.Generic;

namespace StandIns
{
    static class Crc
    {
        // Init 0, reflected polynomial 0x8408, data fed least-significant bit first, then two
        // zero bytes.
        public static int Crc16(IList<byte> buf, int start, int length)
        {
            int crc = 0;
            for (int i = 0; i < length + 2; i++)
            {
                int c = i < length ? buf[start + i] : 0;
                for (int j = 0; j < 8; j++)
                {
                    bool carry = (crc & 1) != 0;
                    crc >>= 1;
                    if ((c & 1) != 0) crc |= 0x8000;
                    if (carry) crc ^= 0x8408;
                    c >>= 1;
                }
            }
            return crc;
        }
    }
}
