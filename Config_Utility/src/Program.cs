using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using MessageBox = System.Windows.Forms.MessageBox;
using Config_Utility.Support;

namespace Config_Utility
{
    internal static class Program
    {
        #region Vars

        /// <summary>
        /// The name of the language file used by this application
        /// </summary>
        private const string LANGUAGE_FILE = "Config_Utility.language";

        #endregion Vars

        #region Main Method
        [STAThread]
        static void Main()
        {
           
            // Visual styles and text rendering must be set before any form or control is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Load the culture specific language strings
            AppContext.setLang(LANGUAGE_FILE);
            AppContext.setApplicationName();

            AppSettings settings = new AppSettings();
            settings.setApplicationSettings();

            // Set the user interface culture for resource lookup
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;

            // Only Administrators and CWW Administrators can use this application
            if (!AllowUser())
            {
                // Denied users see a message and the process exits before the main form is built.
                MessageBox.Show(BaseAppContext.GetString("SDE_ACCESS_DENIED_PLEASE"));
                return;
            }

            // Set the form
            MainForm mainForm = new MainForm();
            // The form is stored on AppContext before the message loop starts, so it is available
            // while the application runs.
            AppContext.AppForm = mainForm;
            Application.Run(mainForm);
        }

        /// <summary>
        /// Determine if the user is allowed to use this application.
        /// Allow only Administrators or CWW Administrators.
        /// </summary>
        /// <returns>Whether or not the user can use this application</returns>
        private static bool AllowUser()
        {
            bool Allowed = false;

            // This policy must be set before Thread.CurrentPrincipal is read, or the principal may
            // not be a WindowsPrincipal.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            if (!(Thread.CurrentPrincipal is WindowsPrincipal))
                return false;

            WindowsPrincipal r = Thread.CurrentPrincipal as WindowsPrincipal;


            List<string> userGroups = new List<string>();

            userGroups.Add(@"BUILTIN\Administrator");
            userGroups.Add(@".\Administrators");
            userGroups.Add(@".\CWW Administrators");

            foreach (string userGroup in userGroups)
            {
                if (userGroup.StartsWith("BUILTIN"))
                {
                    try
                    {
                        // Substring(8) removes the "BUILTIN\" prefix (8 characters). The rest is
                        // parsed case-insensitively as a built-in role name. A name that is not a
                        // role throws ArgumentException, which is caught and skipped.
                        System.Security.Principal.WindowsBuiltInRole role = (System.Security.Principal.WindowsBuiltInRole)Enum.Parse(typeof(System.Security.Principal.WindowsBuiltInRole), userGroup.Substring(8, userGroup.Length - 8), true);

                        if (r != null && r.IsInRole(role))
                        {
                            return true;
                        }
                    }
                    catch (ArgumentException x)
                    {
                        x.ToString();
                    }
                    catch (OverflowException x)
                    {
                        x.ToString();
                    }
                    catch (SqlException x)
                    {
                        x.ToString();
                    }
                }
                else
                {
                    // "." is replaced with the upper-cased machine name to form a local group
                    // name. Membership in the built-in Administrator role also passes at this
                    // point.
                    if (r != null && r.IsInRole(userGroup.Replace(".", Environment.MachineName.ToUpper())) || r != null && r.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
                    {
                        Allowed = true;
                        break;
                    }
                }
            }

            return Allowed;
        } 
        #endregion Main Method
    }
}
