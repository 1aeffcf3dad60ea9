/*
 * Encrypts and decrypts byte arrays with the key, IV and mode that the passed SymmetricAlgorithm
 * carries. Encrypt pushes the bytes through the algorithm's encryptor into memory, and Decrypt
 * pulls them back through its decryptor. A round trip only works when both calls get an algorithm
 * set up with the same parameters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
namespace AlbeVex
{
    public static class CryptoGraphy
    {
        /// <summary>
        /// Decrypt passed byte array and key
        /// </summary>
        public static byte[] Decrypt(
            byte[] CypherText,
            SymmetricAlgorithm sagl)
        {
            byte[] plainText = null;
            using (MemoryStream DSms = new MemoryStream(CypherText))
            {
                using (CryptoStream DScs = new CryptoStream(
               DSms,
               sagl.CreateDecryptor(),
               CryptoStreamMode.Read))
                {
                    var encrypted = new List<byte>();
                    // ReadByte returns -1 at the end of the decrypted data, which ends the loop,
                    // so each plain byte is collected one at a time.
                    int read = DScs.ReadByte();
                    while (read >= 0)
                    {
                        encrypted.Add((byte)read);
                        read = DScs.ReadByte();
                    }
                    plainText = encrypted.ToArray();
                }//End using CryptoStream
            }//End using MemoryStream
            return plainText;
        }
        /// <summary>
        /// Encrypt passed byte array and key
        /// </summary>
        public static byte[] Encrypt(byte[] buff, SymmetricAlgorithm sagl)
        {
            MemoryStream ms = new MemoryStream();
            CryptoStream encStream = new CryptoStream(ms,
               sagl.CreateEncryptor(), CryptoStreamMode.Write);
            encStream.Write(buff, 0, buff.Length);
            // Closing the CryptoStream flushes the final block, so it has to happen before
            // ms.ToArray is read.
            encStream.Close();
            byte[] encryptedText = ms.ToArray();
            ms.Close();
            return encryptedText;
        }
    }
}
