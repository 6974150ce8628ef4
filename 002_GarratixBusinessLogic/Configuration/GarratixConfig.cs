/*
 * Loads application settings into static fields that the whole process shares. Init runs its body
 * once: it requests the GarratixConfig section, whose handler method Create copies a named
 * connection string and keeps the ScheduleTasks node. It then decrypts Config.ini from the
 * application base directory into IniHelper and reads the company name and a subsystem flag from
 * it. After that the properties expose the stored values, and ConnectionString, CookieExpires and
 * ScheduleTasks can also be overwritten by callers.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Collections.Generic;

using Garratix.Common;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Web.Configuration;
using Garratix.Common.Xml;
using Encrypt_DecryptFile.Encryption;
using System.Text;

namespace Garratix.BusinessLogic.Configuration
{
    public class GarratixConfig : IConfigurationSectionHandler
    {
        /// <summary>
        /// Guards Init so repeated calls do nothing. It is set only after every step has succeeded,
        /// so a throw (for example, Config.ini is missing) leaves it false and the next call to
        /// Init runs the whole sequence again.
        /// </summary>
        private static bool _initialized = false;
        private static string _connectionString = "";
        private static string _companyName = "";
        private static List<string> _active_subsystems = new List<string>();
        private static int _cookieExpires = 128;
        private static XmlNode _scheduleTasks;

        #region IConfigurationSectionHandler Members

        /// <summary>
        /// Returns null; all its work is done by setting static fields. The connection string is
        /// replaced only when the ConnectionStringName attribute exists and names an entry in
        /// connectionStrings; otherwise it keeps its previous value, which starts as an empty
        /// string. ScheduleTasks becomes null when the section has no such child.
        /// </summary>
        public object Create(object parent, object configContext, System.Xml.XmlNode section)
        {
            XmlNode sqlServerConfig = section.SelectSingleNode("SqlServer");
            if (sqlServerConfig != null)
            {
                XmlAttribute connectionStringName = sqlServerConfig.Attributes["ConnectionStringName"];
                if (connectionStringName != null && WebConfigurationManager.ConnectionStrings[connectionStringName.Value] != null)
                    GarratixConfig._connectionString = WebConfigurationManager.ConnectionStrings[connectionStringName.Value].ConnectionString;
            }
            _scheduleTasks = section.SelectSingleNode("ScheduleTasks");
            return null;
        }

        #endregion

        /// <summary>
        /// The order is required: the decrypted INI text must be loaded into IniHelper before the
        /// GetSetting calls below can read company or subsystem values.
        /// </summary>
        public static void Init()
        {
            if (_initialized == false)
            {
                //this forces the creation of this class and ensures that the ConnectionString will be set.
                ConfigurationManager.GetSection("GarratixConfig");
                //read file..
                InitilizeHelperForConfiguration();

                _companyName = Garratix.Common.Xml.IniHelper.GetSetting("Company", "name");
                // When this setting equals the fixed literal, "porsline" is added to the subsystem
                // list. The list is never cleared, and the _initialized guard keeps this from
                // adding the entry twice.
                if (Garratix.Common.Xml.IniHelper.GetSetting("ConnectionString" ,"QhVkvN7mgym2vX") == "p0r$")
                    _active_subsystems.Add("porsline");
                _initialized = true;
            }
        }

        /// <summary>
        /// Returns the shared list itself, so any Add or Remove by a caller changes what every
        /// other caller sees.
        /// </summary>
        public static List<string> ActiveSubSystems
        {
            get { return _active_subsystems; }
        }
        
        public static string ConnectionString
        {
            get { return GarratixConfig._connectionString; }
            set { GarratixConfig._connectionString = value; }
        }

        public static string CompanyName
        {
            get { return GarratixConfig._companyName; }
        }

        public static int CookieExpires
        {
            get { return GarratixConfig._cookieExpires; }
            set { GarratixConfig._cookieExpires = value; }
        }

        public static XmlNode ScheduleTasks
        {
            get { return _scheduleTasks; }
            set { _scheduleTasks = value; }
        }
        
        /// <summary>
        /// Reads the whole file into memory, decrypts it with TripleDESExt, decodes the result as
        /// UTF-8 and passes the text to IniHelper. FileMode.Open throws FileNotFoundException when
        /// Config.ini is absent, and that exception leaves Init.
        /// </summary>
        private static void InitilizeHelperForConfiguration()
        {
            string pwd = @"<config-file-password>";
            TripleDESExt decrypt = new TripleDESExt(pwd, false);
            string myappdir;
            myappdir = AppDomain.CurrentDomain.BaseDirectory ;
            string path = Path.Combine(myappdir, "Config.ini");
            FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            // The buffer size is len + 1, which equals the file length: a 300-byte file gives len
            // 299 and a 300-byte array.
            long len = f.Length - 1;
            byte[] encryptedfile = new byte[len + 1];
            f.Read(encryptedfile, 0, Convert.ToInt32(f.Length));
            f.Close();
            string mystr = System.Text.Encoding.UTF8.GetString(decrypt.Decrypt(encryptedfile));
            IniHelper.ReadString(ref mystr);
        }
    }
}
