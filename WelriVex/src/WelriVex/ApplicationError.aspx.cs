/*
 * Shows a message chosen by the error code in the "AppError" application state: codes 229, 230 and
 * 300 get an access-denied text, any other code gets a generic one.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace WelriVex
{
    public partial class ApplicationError : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no stored error, the label keeps its markup text and the app domain stays
            // loaded.
            if (Application["AppError"] != null)
            {
                List<string> authorizationErrors = new List<string>(new string[] { "229", "230", "300" });
                // The match is on the value's ToString, so a stored 229 or "229" both give access
                // denied.
                if (authorizationErrors.Contains(Application["AppError"].ToString()))
                {
                    lblExpMsg.Text = "Access Denied. User does not have sufficient access to the requested page. Please contact the System Administrator.";
                }
                else
                {
                    lblExpMsg.Text = "An application error occurred while processing your request. Please contact the System Administrator.";
                }
                // Unloading the app domain also drops the application state, including "AppError".
                HttpRuntime.UnloadAppDomain();
            }
        }

        protected void Page_Unload(object sender, EventArgs e)
        {
        }
    }
}
