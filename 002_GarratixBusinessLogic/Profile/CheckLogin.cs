/*
 * Authenticates users against stored accounts. Check loads every login user through the
 * IoC-resolved IUserService and decrypts each stored user name with ProductChangeInfo to compare
 * it with the supplied name. It then compares the stored password with the SHA-512 hex digest from
 * PubProductChange and, only if every check passes, issues a forms authentication cookie keyed by
 * the user ID. ProductChange encrypts a user name with an RSA public key. validatePassword applies
 * composition rules to a candidate password.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Data.EntityClient;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Security;

namespace Garratix.BusinessLogic.Profile
{
    public class CheckLogin
    {

        /// <summary>
        /// Filled by the constructor with an Entity Framework connection string that wraps the
        /// configured SQL Server one.
        /// </summary>
        private String ConnectionString = "";

        private String RSAParameters = "<RSA_PRIVATE_KEY_XML>";

        public CheckLogin()
        {
            // Wraps GarratixConfig.ConnectionString in an EntityClient string with the SqlClient
            // provider and the model's csdl, ssdl and msl resources, searched in any loaded
            // assembly.
            var builder = new EntityConnectionStringBuilder();
            builder.Provider = "System.Data.SqlClient";
            builder.ProviderConnectionString = GarratixConfig.ConnectionString;
            builder.Metadata = @"res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            ConnectionString = builder.ToString();
        }

        public bool shouldChangePassword(User user)
        {
            // A null MustChangePass counts as false; the cast runs only when a value is present.
            return (user.MustChangePass != null && (bool)user.MustChangePass);
        }
        public bool passwordMatches(User user, String password)
        {
            // If hashing fails, PubProductChange returns an empty string, which matches only a
            // stored empty Pass.
            return user.Pass == PubProductChange(password);
        }

        public CheckInfoLogin Check(String userName, String password)
        {
            CheckInfoLogin checkInfo = new CheckInfoLogin();
            // Every login loads the full user list and decrypts each name, so the cost grows with
            // the number of users.
            var users = IoC.Resolve<IUserService>().GetAllUsersForLogin();

            User InfoUser = null;
            bool ChPass = false;
            //changepass
            foreach (var item in users)
            {
                // The loop does not stop at a match, so if two stored names decrypt to the same
                // text, the last one becomes InfoUser. A name that fails to decrypt yields an
                // empty string.
                if (ProductChangeInfo(item.UserName) == userName)
                {
                    InfoUser = item;
                    if (item.MustChangePass == true)
                        ChPass = true;
                }
            }
            // Uses the same "-1" code as a wrong password, so callers see one failure code for
            // both cases.
            if (InfoUser==null)
            {
                checkInfo.Data= "-1";
                // username is wrong
                checkInfo.Success = false;
                return checkInfo;
            }
            if(InfoUser.Pass != PubProductChange(password))
            {
                // Password is wrong
                checkInfo.Data = "-1";
                checkInfo.Success = false;
                return checkInfo;
            }
            // Checked after the password, so "-2" goes only to someone who gave the right
            // password, and no cookie is set.
            if(ChPass)
            {
                // mustpasswordchanged
                checkInfo.Data = "-2";
                checkInfo.Success = false;
                return checkInfo;
            }
            // Reached only after all three checks pass. The cookie is not persistent, so it lasts
            // for the browser session, and its name is the numeric UserID as text.
            FormsAuthentication.SetAuthCookie(InfoUser.UserID.ToString(), false);
            checkInfo.Data = "0";
            checkInfo.Success = true;
            return checkInfo;
        
         

        }

        public string PubProductChange(string password)
        {
            try
            {
                string hashedPassword = String.Empty;
                // On .NET Framework, Encoding.Default is the server's ANSI code page, so the bytes
                // for non-ASCII characters depend on machine settings, and a different encoding
                // would change every stored hash.
                byte[] ByteData = Encoding.Default.GetBytes(password);
                byte[] clearBytes = System.Text.Encoding.Default.GetBytes(password);
                var sw = new System.Security.Cryptography.SHA512Managed();

                // compute the SHA512 hash of the password bytes
                ByteData = sw.ComputeHash(clearBytes);
                // write the hash as a lowercase hex string
                foreach (byte item in ByteData)
                {
                    // Each byte becomes two lowercase hex digits, so the 64-byte digest gives a
                    // 128-character string; for example, byte 10 becomes "0a".
                    hashedPassword += string.Format("{0:x2}", item);
                }
                return hashedPassword;
            }
            catch (Exception)
            {
                // Any exception, including a null password, yields an empty string instead of
                // propagating, so callers cannot tell failure from a result.
                return "";
            }
        }
        public string ProductChange(string userName)
        {
            try
            {
                // ASCII turns every non-ASCII character into '?', so such names do not round-trip
                // through ProductChangeInfo.
                byte[] ByteArray = ASCIIEncoding.ASCII.GetBytes(userName);
                RSAParameters publicOnlyKeyInfo = new RSAParameters();
                publicOnlyKeyInfo.Modulus = Convert.FromBase64String("<RSA_MODULUS_BASE64>");
                publicOnlyKeyInfo.Exponent = Convert.FromBase64String("AQAB");
                RSACryptoServiceProvider RSA_Encrypt = new RSACryptoServiceProvider();
                RSA_Encrypt.ImportParameters(publicOnlyKeyInfo);
                // false selects PKCS#1 v1.5 padding, which is random, so encrypting the same name
                // twice gives different text; Check therefore decrypts stored names rather than
                // comparing ciphertexts.
                byte[] Encrypt = RSA_Encrypt.Encrypt(ByteArray, false);

                return Convert.ToBase64String(Encrypt);
            }
            catch (Exception)
            {
                // Any failure returns an empty string, including a name too long for the key size.
                return "";
            }

        }

        public string ProductChangeInfo(string enctyptedUser)
        {
            try
            {
                // The input must be valid Base64; anything else throws and ends in the
                // empty-string return.
                byte[] ByteArray = Convert.FromBase64String(enctyptedUser);
                RSACryptoServiceProvider RSA_Decrypt = new RSACryptoServiceProvider();
                byte[] Decrypt;
                RSAParameters privateOnlyKeyInfo = new RSAParameters();
                privateOnlyKeyInfo.Modulus = Convert.FromBase64String("<RSA_MODULUS_BASE64>");
                privateOnlyKeyInfo.Exponent = Convert.FromBase64String("AQAB");
                privateOnlyKeyInfo.P = Convert.FromBase64String("<RSA_P_BASE64>");
                privateOnlyKeyInfo.Q = Convert.FromBase64String("<RSA_Q_BASE64>");
                privateOnlyKeyInfo.DP = Convert.FromBase64String("<RSA_DP_BASE64>");
                privateOnlyKeyInfo.DQ = Convert.FromBase64String("<RSA_DQ_BASE64>");
                privateOnlyKeyInfo.InverseQ = Convert.FromBase64String("<RSA_INVERSEQ_BASE64>");
                privateOnlyKeyInfo.D = Convert.FromBase64String("<RSA_D_BASE64>");

                RSA_Decrypt = new RSACryptoServiceProvider();
                RSA_Decrypt.ImportParameters(privateOnlyKeyInfo);
                // Must use the same PKCS#1 v1.5 padding, selected by false, that ProductChange
                // applies.
                Decrypt = RSA_Decrypt.Decrypt(ByteArray, false);
                // Reads the bytes back as ASCII, matching the encoding used by ProductChange.
                return Encoding.ASCII.GetString(Decrypt);

            }
            catch (Exception)
            {
                return "";
            }

        }
        public bool validatePassword(string password)
        {
            var input = password;

            // All patterns are unanchored, so each only needs to match somewhere in the input.
            Regex hasNumber = new Regex(@"[0-9]+");
            // Any character from U+0600 to U+06FF makes the password fail; this rule is checked
            // last.
            Regex hasPersianLetter = new Regex(@"[\u0600-\u06FF]+\s?");
            Regex hasLettersPass = new Regex(@"[a-zA-Z]+");
            // Unanchored, this matches any input of at least six characters; a 20-character
            // password passes because its first 15 characters match.
            Regex hadLengthPass = new Regex(@".{6,15}");
            Regex hadSignPass = new Regex(@"[!@#$%^&*()_+=\[{\]};:<>|./?,-]");
            // Rules run in order and the first failure returns false; for example, "abcdef!" fails
            // the digit rule, while "abc123!" passes all five. A null password throws from IsMatch
            // instead of returning false.
            if (!hasNumber.IsMatch(input))
                return false;
            else if (!hasLettersPass.IsMatch(input))
                return false;
            else if (!hadLengthPass.IsMatch(input))
                return false;
            else if (!hadSignPass.IsMatch(input))
                return false;
            else if (hasPersianLetter.IsMatch(input))
                return false;
            return true;
        }
    }
}
