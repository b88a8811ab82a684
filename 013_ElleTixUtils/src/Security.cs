using System;
using System.Security.Cryptography;
using System.Text;

namespace ElleTix.Utils
{
    /// <summary>
    /// Text encryption under a key text, written from its callers (the main window stores its
    /// licence marker encrypted under the machine id): AES with a key and IV derived from the key
    /// text by SHA-256, the result in Base64.
    /// </summary>
    public static class Security
    {
        public static string Encrypt(string text, string key)
        {
            using (Aes aes = Create(key))
            using (ICryptoTransform t = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes Create(string key)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
            Aes aes = Aes.Create();
            aes.Key = hash;
            byte[] iv = new byte[16];
            Array.Copy(hash, 16, iv, 0, 16);
            aes.IV = iv;
            return aes;
        }
    }
}
