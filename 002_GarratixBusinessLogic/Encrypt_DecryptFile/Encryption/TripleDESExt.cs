using System;
using System.Security.Cryptography;
using System.Text;

namespace Encrypt_DecryptFile.Encryption
{
    /// <summary>
    /// TripleDES (ECB, PKCS7) decryption with a key given as text: its UTF-8 bytes, or their MD5 hash when useHashing.
    /// </summary>
    public class TripleDESExt
    {
        private readonly byte[] _key;

        /// <summary>
        /// TripleDES accepts only a 16 or 24 byte key, so the UTF-8 bytes of an unhashed key must
        /// be that long. The 16 byte MD5 hash always fits.
        /// </summary>
        public TripleDESExt(string key, bool useHashing = false)
        {
            var keyBytes = Encoding.UTF8.GetBytes(key);
            if (useHashing)
            {
                using (var md5 = new MD5CryptoServiceProvider())
                    keyBytes = md5.ComputeHash(keyBytes);
            }
            _key = keyBytes;
        }

        /// <summary>
        /// Decrypts the encrypted bytes.
        /// </summary>
        public byte[] Decrypt(byte[] encrypted)
        {
            using (var tripleDes = new TripleDESCryptoServiceProvider())
            {
                // An invalid key length or a weak key throws here.
                tripleDes.Key = _key;
                tripleDes.Mode = CipherMode.ECB;
                tripleDes.Padding = PaddingMode.PKCS7;
                using (var decryptor = tripleDes.CreateDecryptor())
                    return decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
            }
        }

        /// <summary>
        /// Decrypts a base64 text into UTF-8 text.
        /// </summary>
        public string Decrypt(string encrypted)
        {
            // Text that is not base64 throws FormatException. Wrong key or padding throws
            // CryptographicException.
            return Encoding.UTF8.GetString(Decrypt(Convert.FromBase64String(encrypted)));
        }
    }
}
