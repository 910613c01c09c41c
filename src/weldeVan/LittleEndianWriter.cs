/*
 * Writes values into a caller-supplied byte array in little-endian order, advancing one shared
 * cursor so consecutive calls pack fields back to back.
 */
using System;

namespace DALMETRA.weldeVan
{
    // 小端序写入辅助类
    public class LittleEndianWriter
    {
        private readonly byte[] _buffer;
        private int _position;

        /// <summary>
        /// The buffer is written in place and no bounds are checked; writing past its end throws
        /// IndexOutOfRangeException, or ArgumentException from Array.Copy.
        /// </summary>
        public LittleEndianWriter(byte[] buffer, int startIndex = 0)
        {
            _buffer = buffer;
            _position = startIndex;
        }

        public void WriteByte(byte value)
        {
            _buffer[_position++] = value;
        }

        /// <summary>
        /// Low byte first: 0x1234 is stored as 0x34 then 0x12, and the cursor moves by two.
        /// </summary>
        public void WriteUInt16(ushort value)
        {
            _buffer[_position++] = (byte)(value & 0xFF);
            _buffer[_position++] = (byte)((value >> 8) & 0xFF);
        }

        public void WriteUInt32(uint value)
        {
            _buffer[_position++] = (byte)(value & 0xFF);
            _buffer[_position++] = (byte)((value >> 8) & 0xFF);
            _buffer[_position++] = (byte)((value >> 16) & 0xFF);
            _buffer[_position++] = (byte)((value >> 24) & 0xFF);
        }

        /// <summary>
        /// Copies the four bytes from BitConverter.GetBytes in the order it returns them, then
        /// moves the cursor by four.
        /// </summary>
        public void WriteSingle(float value)
        {
            var bytes = BitConverter.GetBytes(value);
            Array.Copy(bytes, 0, _buffer, _position, 4);
            _position += 4;
        }

        public void WriteBytes(byte[] bytes)
        {
            Array.Copy(bytes, 0, _buffer, _position, bytes.Length);
            _position += bytes.Length;
        }
    }
}
