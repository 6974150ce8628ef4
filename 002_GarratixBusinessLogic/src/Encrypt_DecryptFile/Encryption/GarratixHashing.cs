namespace Encrypt_DecryptFile.Encryption
{
    /// <summary>
    /// Decrypts the values the licence settings are compared with (base64 or its url-safe form, TripleDES).
    /// </summary>
    public static class GarratixHashing
    {
        // A placeholder, like the other keys of the code: the customer's key is not in this repository.
        private const string HashingKey = "<garratix-hashing-key>";

        public static string Decrypt(string hashed)
        {
            var base64 = hashed.Replace('-', '+').Replace('_', '/');
            base64 = base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '=');
            return new TripleDESExt(HashingKey, true).Decrypt(base64);
        }
    }
}
