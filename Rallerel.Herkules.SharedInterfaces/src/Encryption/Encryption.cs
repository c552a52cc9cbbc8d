using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Rallerel.Herkules.SharedInterfaces.Encryption
{
    /// <summary>
    /// Symmetric encryption of short texts such as passwords. The same text and key always give
    /// the same result, so encrypted values can be compared with each other (for example in SQL).
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// Encrypts the text with the key (AES, key and IV derived from the key text) and returns
        /// it as Base64.
        /// </summary>
        public static string Encrypt(string text, string key)
        {
            using (SymmetricAlgorithm aes = CreateAlgorithm(key))
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(transform.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Decrypts a Base64 text made by <see cref="Encrypt"/> with the same key.
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            using (SymmetricAlgorithm aes = CreateAlgorithm(key))
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static SymmetricAlgorithm CreateAlgorithm(string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            SymmetricAlgorithm aes = Rijndael.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(keyBytes);
            using (MD5 md5 = MD5.Create())
                aes.IV = md5.ComputeHash(keyBytes);
            return aes;
        }
    }
}
