namespace Encrypt_DecryptFile.Encryption
{
    /// <summary>
    /// A plain stand-in for the routine that reads the code's hidden strings, which is not written here:
    /// it returns one fixed placeholder, whatever it is given.
    /// </summary>
    public static class GarratixHashing
    {
        private const string Placeholder = "<garratix-hashing-placeholder>";

        /// <summary>
        /// Returns the same constant for every input. The hashed argument is not read.
        /// </summary>
        public static string Decrypt(string hashed)
        {
            return Placeholder;
        }
    }
}
