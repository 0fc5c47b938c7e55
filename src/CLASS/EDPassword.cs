/*
 * Turns strings into AES-encrypted Base64 text and back. Each class here holds one EDCipher made
 * from its own kind name, so each kind of value gets its own key and IV, fixed for the whole run.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    /// <summary>
    /// Reversible encryption of the program's own stored values (AES, fixed key per kind of value).
    /// The same text always gives the same cipher text, since callers compare stored values with it.
    /// </summary>
    public static class EDPassword
    {
        static readonly EDCipher cipher = new EDCipher("EDPassword");
        public static string Encrypt(string text) { return cipher.Encrypt(text); }
        public static string Decrypt(string text) { return cipher.Decrypt(text); }
    }

    internal sealed class EDCipher
    {
        readonly byte[] key;
        readonly byte[] iv;

        public EDCipher(string kind)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // The 32-byte SHA-256 hash serves as an AES-256 key, and the kind name makes it
                // differ between classes.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("TRANSPORTMANAGEMENTSOFTWARE." + kind));
                key = hash;
                iv = new byte[16];
                // The IV is the first 16 bytes of the key's own hash, so it also depends only on
                // the kind.
                Array.Copy(sha.ComputeHash(hash), iv, 16);
            }
        }

        public string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateEncryptor(key, iv))
            {
                // Null is encrypted as the empty string. With the default PKCS7 padding, empty
                // text still gives one 16-byte block, which is 24 Base64 characters.
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public string Decrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateDecryptor(key, iv))
            {
                // Text that is not valid Base64 makes FromBase64String throw a FormatException.
                byte[] data = Convert.FromBase64String(text ?? "");
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
