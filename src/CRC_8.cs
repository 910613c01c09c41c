namespace DALMETRA
{
    /// <summary>
    /// CRC-8 with polynomial 0x07, initial value 0, no reflection. The sender appends the result as
    /// the check byte, so the same CRC over a whole frame, check byte included, gives 0.
    /// </summary>
    public static class CRC_8
    {
        public static byte CRC8(byte[] buffer, int length)
        {
            byte crc = 0;
            for (int i = 0; i < length; i++)
            {
                crc ^= buffer[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
            }
            return crc;
        }
    }
}
