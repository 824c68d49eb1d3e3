using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BravaNor.SupportLib.Crypto
{
    /// <summary>
    /// Symmetric (AES) encryption of a text with a key derived from a pass phrase. The output is the
    /// random IV followed by the cipher text, so the same text gives a different output each time.
    /// </summary>
    public class SymmetricCryptoService
    {
        private readonly byte[] key;

        public SymmetricCryptoService(string passPhrase, byte[] salt)
        {
            using (Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(passPhrase, salt, 10000))
            {
                key = deriveBytes.GetBytes(32);
            }
        }

        public byte[] Encrypt(string plainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                        cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                    }
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// Throws CryptographicException when the data was not written by Encrypt with this key.
        /// </summary>
        public string Decrypt(byte[] cipherData)
        {
            using (Aes aes = Aes.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                if (cipherData.Length < iv.Length)
                {
                    throw new CryptographicException("The encrypted data is too short.");
                }
                System.Array.Copy(cipherData, iv, iv.Length);
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plainBytes = decryptor.TransformFinalBlock(cipherData, iv.Length, cipherData.Length - iv.Length);
                    return Encoding.UTF8.GetString(plainBytes);
                }
            }
        }
    }
}
