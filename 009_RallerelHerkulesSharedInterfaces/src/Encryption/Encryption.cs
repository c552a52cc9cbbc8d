using System;
using System.Security.Cryptography;
using System.Text;

namespace Rallerel.Herkules.SharedInterfaces.Encryption
{
    /// <summary>
    /// Symmetric text encryption with a pass phrase. The result is deterministic (AES with key and
    /// IV derived from the pass phrase, Base64 text), so encrypted values can be compared in SQL.
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// Encrypts the text with the pass phrase and returns it as Base64.
        /// </summary>
        public static string Encrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Decrypts Base64 text made by <see cref="Encrypt"/> with the same pass phrase.
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create()) aes.Key = sha.ComputeHash(keyBytes);
            using (MD5 md5 = MD5.Create()) aes.IV = md5.ComputeHash(keyBytes);
            return aes;
        }
    }
}
