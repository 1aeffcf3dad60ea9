/*
 * Encrypts one line of text into bytes and decrypts it back using a caller-supplied symmetric
 * algorithm. Both calls need the same key and IV.
 */
using System.Security;
using System.Security.Cryptography;
using System.IO;

namespace NorneLor.Utilities
{
    public static class CryptoGraphy
    {
        public static string Decrypt(byte[] CypherText, SymmetricAlgorithm key)
        {
            MemoryStream msDecrypt = new MemoryStream(CypherText);
            CryptoStream csDecrypt = new CryptoStream(msDecrypt,
                key.CreateDecryptor(), CryptoStreamMode.Read);
            StreamReader srDecrypt = new StreamReader(csDecrypt);
            // Encrypt appends a newline and only the first line is returned, so text containing
            // line breaks comes back ending at the first one.
            string plainText = srDecrypt.ReadLine();

            srDecrypt.Close();
            csDecrypt.Close();
            msDecrypt.Close();

            return plainText;
        }

        public static byte[] Encrypt(string PlainText, SymmetricAlgorithm key)
        {
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt,
                key.CreateEncryptor(), CryptoStreamMode.Write);
            StreamWriter swEncrypt = new StreamWriter(csEncrypt);
            swEncrypt.WriteLine(PlainText);

            swEncrypt.Close();
            // Closing the crypto stream writes the final padded block, which is why the array is
            // taken only after this.
            csEncrypt.Close();

            byte[] CypherText = msEncrypt.ToArray();
            msEncrypt.Close();

            return CypherText;
        }

    }
}
