using System;

namespace CpuReaderTest
{
    /// <summary>
    /// Conversions between hex text and bytes.
    /// </summary>
    public class CS_Chip
    {
        /// <summary>
        /// Takes hex digit pairs from the start of hex into dest, at most count bytes, and stops
        /// where the text ends; bytes it does not reach keep their value. A pair that is not hex
        /// throws FormatException.
        /// </summary>
        public static void String2ByteArray(string hex, byte[] dest, int count)
        {
            for (int i = 0; i < count && i * 2 + 1 < hex.Length; i++)
            {
                dest[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
        }

        /// <summary>
        /// The bytes as upper-case hex pairs, separated by spaces when blnSpace is true.
        /// </summary>
        public static void ByteArray2String(byte[] data, ref string text, bool blnSpace)
        {
            text = BitConverter.ToString(data).Replace("-", blnSpace ? " " : "");
        }
    }
}
