using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DBCreateNT.Interfaces.WIX;
using Obrefen.Installer.Platform.InfoLogging;

namespace DBCreateNT.Business.WIX.CWW
{
    /// <summary>
    /// Connection strings and script execution shared by the database-creation steps.
    /// </summary>
    public static class DbUtil
    {
        /// <summary>
        /// Connection string to the install's server; with useMaster it targets master, else the
        /// product database. The login follows the install parameters (SQL login or Windows).
        /// </summary>
        public static string getConnectionString(IInstallParameters appParams, bool useMaster)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = appParams.SqlServerName;
            builder.InitialCatalog = useMaster ? "master" : appParams.DatabaseName;
            if (appParams.UseSqlAuthentication || appParams.SqlOnAzure)
            {
                builder.UserID = appParams.SqlUser;
                builder.Password = appParams.SqlCodeWord;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            if (appParams.SqlOnAzure) builder.Encrypt = true;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Runs the named scripts from InstallDir\InstallerSupport\database in order, each split
        /// into batches at its GO lines, against the product database.
        /// </summary>
        public static void ExecuteSqlScripts(IInstallParameters appParams, SqlConnection dbConn, string[] scripts)
        {
            string scriptsDir = Path.Combine(Path.Combine(appParams.InstallDir, "InstallerSupport"), "database");
            foreach (string script in scripts)
            {
                string file = Path.Combine(scriptsDir, script);
                appParams.Logger.Output("Executing script " + file);
                string text = File.ReadAllText(file);
                using (SqlCommand cmd = new SqlCommand("", dbConn))
                {
                    cmd.CommandTimeout = Database.COMMAND_TIMEOUT;
                    if (!appParams.SqlOnAzure)
                    {
                        cmd.CommandText = "USE [" + appParams.DatabaseName.Replace("]", "]]") + "]";
                        cmd.ExecuteNonQuery();
                    }
                    foreach (string batch in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0) continue;
                        cmd.CommandText = batch;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
