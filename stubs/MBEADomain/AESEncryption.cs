// Stand-in for the agent vendor's library MBEADomain: only the AES text encryption ZalleVio and the
// agent's stand-in use. Text is AES-256-CBC under the SHA-256 of the key, stored as Base64(IV + data).
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MBEADomain.Utils
{
    public class AESEncryption
    {
        public string Encrypt(string plainText, string key)
        {
            using (var aes = Create(key))
            {
                aes.GenerateIV();
                var plain = Encoding.UTF8.GetBytes(plainText);
                var data = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(data).ToArray());
            }
        }

        /// <summary>
        /// A wrong key leaves bytes that are not PKCS7 padding, reported with the framework's
        /// padding message whatever runtime runs it.
        /// </summary>
        public string Decrypt(string cipherText, string key)
        {
            var bytes = Convert.FromBase64String(cipherText);
            using (var aes = Create(key))
            {
                aes.Padding = PaddingMode.None;
                aes.IV = bytes.Take(16).ToArray();
                var data = aes.CreateDecryptor().TransformFinalBlock(bytes, 16, bytes.Length - 16);
                int pad = data.Length == 0 ? 0 : data[data.Length - 1];
                if (pad < 1 || pad > 16 || data.Skip(data.Length - pad).Any(b => b != pad))
                    throw new CryptographicException("Padding is invalid and cannot be removed.");
                return Encoding.UTF8.GetString(data, 0, data.Length - pad);
            }
        }

        private static Aes Create(string key)
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            using (var sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            return aes;
        }
    }
}
