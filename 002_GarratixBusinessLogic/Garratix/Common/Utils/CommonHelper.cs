using System;
using System.Security.Cryptography;
using System.Text;

namespace Garratix.Common.Utils
{
    /// <summary>
    /// Represents a common helper
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// Ensures that a string does not exceed the maximum length (cuts the rest)
        /// </summary>
        /// <param name="str">Input string</param>
        /// <param name="maxLength">Maximum length</param>
        public static string EnsureMaximumLength(string str, int maxLength)
        {
            // Null and empty are returned as they are. A negative maxLength throws from Substring.
            if (string.IsNullOrEmpty(str) || str.Length <= maxLength)
                return str;

            return str.Substring(0, maxLength);
        }

        /// <summary>
        /// Converts a version text (e.g. "10.5") to a version
        /// </summary>
        /// <param name="version">Version text</param>
        public static Version StringToVersion(string version)
        {
            // A null version throws. The text needs two to four parts, so "10" throws
            // ArgumentException.
            return new Version(version.Trim());
        }

        /// <summary>
        /// Generates a random code of the given number of digits
        /// </summary>
        /// <param name="length">Number of digits</param>
        public static string GenerateRandomDigitCode(int length)
        {
            // A negative length throws, and 0 gives "".
            var bytes = new byte[length];
            using (var random = new RNGCryptoServiceProvider())
                random.GetBytes(bytes);

            var code = new StringBuilder(length);
            foreach (var b in bytes)
                code.Append(b % 10);
            return code.ToString();
        }
    }
}
