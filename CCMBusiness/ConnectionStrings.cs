/*
 * Builds a Jet OLE DB connection string for a local database file under Application.StartupPath,
 * choosing the file by exact match on Application.ProductVersion. The versions listed in
 * ConnectionString open Data\CCM.mdb, and every other version opens Database\CCM.c3m and takes its
 * password from Password. Password returns an empty string for its own list of versions, which has
 * one more entry than ConnectionString's list, and a fixed value otherwise.
 */
using GaldaRio;
using System;
using System.IO;
using System.Windows.Forms;

namespace CCMBusiness
{
    public class ConnectionStrings
    {
        public static string mdbExtension = ".mdb";
        public static string c3mExtension = ".c3m";
        public static string dataNameWithoutExtension = "CCM";
        public const string oldDataFolderName = "Data";
        public const string newDataFolderName = "Database";

        /// <summary>
        /// These are relative paths; ConnectionString combines them with the startup folder, for
        /// example &lt;startup&gt;\Database\CCM.c3m.
        /// </summary>
        private static string oldDataPath = Path.Combine(oldDataFolderName, dataNameWithoutExtension + mdbExtension);
        private static string newDataPath = Path.Combine(newDataFolderName, dataNameWithoutExtension + c3mExtension);

        public static String ConnectionString
        {
            get
            {
                var application_Version = Application.ProductVersion;
                var isPasswordSet = string.Empty;
                var connectionString = string.Empty;
                // The match is on exact strings, so only a four-part version text equal to a
                // listed case takes the old path.
                switch (application_Version)
                {
                    case "1.0.5.0":
                    case "1.0.6.0":
                    case "1.0.7.0":
                    case "1.0.8.0":
                    case "1.0.9.0":
                    case "1.1.0.0":
                        connectionString = Path.Combine(Application.StartupPath, ConnectionStrings.oldDataPath);
                        break;
                    default:
                        connectionString = Path.Combine(Application.StartupPath, ConnectionStrings.newDataPath);
                        isPasswordSet = Password;
                        break;
                }
                // For a version not listed above, this gives "Provider =
                // Microsoft.Jet.OLEDB.4.0;Data Source =<startup>\Database\CCM.c3m", followed by
                // the password part appended below.
                connectionString = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source =" + connectionString;
                if (isPasswordSet != null || (isPasswordSet.Length > 0))
                {
                    connectionString = connectionString + ";Jet OLEDB:Database Password=" + isPasswordSet;
                }
                return connectionString;
            }
        }
       
        public static string Password
        {
            get
            {
                var application_Version = Application.ProductVersion;
                var password = string.Empty;
                switch (application_Version)
                {
                    case "1.0.5.0":
                    case "1.0.6.0":
                    case "1.0.7.0":
                    case "1.0.8.0":
                    case "1.0.9.0":
                    case "1.1.0.0":
                    // Listed here but not in ConnectionString, so this version opens the .c3m file
                    // and gets an empty password.
                    case "1.1.1.0":
                        break;
                    default:
                        password = "<DATABASE_PASSWORD>";
                        break;
                }
                return password;
            }
        }
    }
}
