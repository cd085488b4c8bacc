using System;
using System.Security.Cryptography;

namespace CpuReaderTest
{
    /// <summary>
    /// AES over a whole buffer, block by block (ECB, no padding). The buffer's length must be a
    /// multiple of 16 bytes.
    /// </summary>
    public class ZalnetorAES
    {
        public enum KeySize
        {
            Bits128 = 128
        }

        private readonly KeySize m_KeySize;
        private readonly byte[] m_bKey;

        public ZalnetorAES(KeySize keySize, byte[] key)
        {
            m_KeySize = keySize;
            m_bKey = key;
        }

        public void AES(byte[] input, byte[] output)
        {
            Transform(true, input, output);
        }

        /// <summary>
        /// Undoes AES with the same key.
        /// </summary>
        public void UnAES(byte[] input, byte[] output)
        {
            Transform(false, input, output);
        }

        private void Transform(bool blnEncrypt, byte[] input, byte[] output)
        {
            using (Aes aes = Aes.Create())
            {
                aes.KeySize = (int)m_KeySize;
                aes.Key = m_bKey;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform transform = blnEncrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    byte[] result = transform.TransformFinalBlock(input, 0, input.Length);
                    Array.Copy(result, output, result.Length);
                }
            }
        }
    }
}
