using System;
using System.Web.UI;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using System.Collections;

namespace Obrefen.CWW 
{
    public partial class Devices_DisplayDevice_Properties_Security_ExtendedSecurityDisplayCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Fills the extended security labels from one database row list; when no data comes back,
        /// every field shows a not-available text instead.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            DeviceDB db = new DeviceDB(this.Dsn);
            ArrayList SecurityData = null;
            int ImageOverWriteOption;
            int httpslistenPortNumber;
            int PRTWebServicesEnablePOP3Setting;
            int ImageOverWriteFullSetting;
            int ImageOverWriteStandardSetting;
            int ISSECURE;
            int HttpEnableSetting;
            int httplistenPortNumber = 0;
            int ImageOverWriteImmediateSetting;

            // The list is read by fixed position, 0 to 15: the code needs at least 16 entries, and
            // its order must match what getDeviceExtendedSecurity returns.
            SecurityData = db.getDeviceExtendedSecurity(this.PrinterID);

            if (SecurityData != null)
            {
                // Convert.ToInt32 turns a null entry into 0 but throws on DBNull, so the source
                // must not put DBNull at positions 0 to 8.
                PRTWebServicesEnablePOP3Setting = System.Convert.ToInt32(SecurityData[0]);
                ImageOverWriteFullSetting = System.Convert.ToInt32(SecurityData[1]);
                ImageOverWriteImmediateSetting = System.Convert.ToInt32(SecurityData[2]);
                ImageOverWriteStandardSetting = System.Convert.ToInt32(SecurityData[3]);
                // Position 4 is named an option but is shown below as the day of month.
                ImageOverWriteOption = System.Convert.ToInt32(SecurityData[4]);
                HttpEnableSetting = System.Convert.ToInt32(SecurityData[5]);
                httplistenPortNumber = System.Convert.ToInt32(SecurityData[6]);
                ISSECURE = System.Convert.ToInt32(SecurityData[7]);
                httpslistenPortNumber = System.Convert.ToInt32(SecurityData[8]);

                //pop3 enable-disable setting        
                if (PRTWebServicesEnablePOP3Setting == 1)
                {
                    _Lblpop3.Text = getString("SDE_TRUE");
                }
                else if (PRTWebServicesEnablePOP3Setting == 0)
                {
                    _Lblpop3.Text = getString("SDE_FALSE");
                }
                // Calling ToString on a null entry throws; the same holds for positions 9 and 11
                // to 14.
                _LblPOP3SERVER.Text = SecurityData[15].ToString();

                //For Identify the Status of Secure Http Enable Setting

                if (ISSECURE == 1)
                {
                    _LblSSL.Text = getString("SDE_ON");
                }
                else if (ISSECURE == -2)
                {
                    _LblSSL.Text = getString("SDE_DISABLED");
                }
                else if (ISSECURE == 0)
                {
                    _LblSSL.Text = getString("SDE_OFF");
                }
                else if (ISSECURE == -1)
                {
                    _LblSSL.Text = getString("SDE_DEFAULT");
                }

                //for ssl port number
                if (httpslistenPortNumber == 0)
                {
                    _lblsslPortnumber.Text = "";
                }
                else
                {
                    _lblsslPortnumber.Text = httpslistenPortNumber.ToString();
                }

                //DiskOverwriteOption-FullDiskOverwrite

                if (ImageOverWriteFullSetting == 0)
                {
                    _LblImageOverwriteFull.Text = getString("SDE_NOT_AVAILABLE");
                }
                else if (ImageOverWriteFullSetting == 1)
                {
                    _LblImageOverwriteFull.Text = getString("SDE_ENABLED");
                }
                else if (ImageOverWriteFullSetting == 2)
                {
                    _LblImageOverwriteFull.Text = getString("SDE_DISABLED");
                }

                //DiskOverwriteOption-ImmediateDiskOverwrite

                if (ImageOverWriteImmediateSetting == 0)
                {
                    _LblImageOverwriteImmediate.Text = getString("SDE_NOT_AVAILABLE");
                }
                else if (ImageOverWriteImmediateSetting == 1)
                {
                    _LblImageOverwriteImmediate.Text = getString("SDE_ENABLED");
                }
                else if (ImageOverWriteImmediateSetting == 2)
                {
                    _LblImageOverwriteImmediate.Text = getString("SDE_DISABLED");
                }

                //DiskOverwriteOption-StandardDiskOverwrite

                if (ImageOverWriteStandardSetting == 0)
                {
                    _LblImageOverwriteStandard.Text = getString("SDE_NOT_AVAILABLE");
                }
                else if (ImageOverWriteStandardSetting == 1)
                {
                    _LblImageOverwriteStandard.Text = getString("SDE_ENABLED");
                }
                else if (ImageOverWriteStandardSetting == 2)
                {
                    _LblImageOverwriteStandard.Text = getString("SDE_DISABLED");
                }

                //disk overwrite frequency
                _lblDiskoverwriteFrequency.Text = SecurityData[14].ToString();

                _lblImageOverwriteDayOfWeek.Text = SecurityData[9].ToString();
                _lblImageOverwriteDayOfWeek.Text = SecurityData[9].ToString();
                // A day of month of 0 is shown as an empty field.
                if (ImageOverWriteOption == 0)
                {
                    _lblImageoverwriteDayOfMonth.Text = "";
                }
                else
                {
                    _lblImageoverwriteDayOfMonth.Text = ImageOverWriteOption.ToString();
                }

                // Entry 10 must hold a DateTime; a null or DBNull there makes the cast throw. Only
                // hours and minutes are shown, e.g. 14:05.
                System.DateTime overWriteTime = (System.DateTime)SecurityData[10];
                _lblImageOverwriteTime.Text = overWriteTime.ToString("HH:mm");

                //For Identify the Status of http Enable Setting

                if (HttpEnableSetting == 0)
                {
                    _LblHttp.Text = getString("SDE_OFF");
                }
                else if (HttpEnableSetting == 1)
                {
                    _LblHttp.Text = getString("SDE_ON");
                }
                else if (HttpEnableSetting == -2)
                {
                    _LblHttp.Text = getString("SDE_DISABLED");
                }
                else if (HttpEnableSetting == -1)
                {
                    _LblHttp.Text = getString("SDE_DEFAULT");
                }

                //for http port number
                if (httplistenPortNumber == 0)
                {
                    _lblHttpPortnumber.Text = "";
                }
                else
                {
                    _lblHttpPortnumber.Text = httplistenPortNumber.ToString();
                }

                //authetication
                _LblAUTHENTICATION.Text = SecurityData[11].ToString();

                //retrieved
                _LblRETRIEVED.Text = SecurityData[12].ToString();

                //last ret-successful retrieval
                _LblLastSucessfulRetrival.Text = SecurityData[13].ToString();

            }//end if not null  
            // Without data the last retrieval and retrieved fields read as never, and all the
            // other fields read as not available.
            if (SecurityData == null)
            {
                _LblLastSucessfulRetrival.Text = getString("SDE_NEVER");
                _LblRETRIEVED.Text = getString("SDE_NEVER");
                _Lblpop3.Text=getString("SDE_NA");
                _LblHttp.Text = getString("SDE_NA");
                _LblSSL.Text = getString("SDE_NA");
                _LblImageOverwriteImmediate.Text = getString("SDE_NA");
                _LblImageOverwriteStandard.Text = getString("SDE_NA");
                _LblImageOverwriteFull.Text = getString("SDE_NA");
                _lblDiskoverwriteFrequency.Text = getString("SDE_NA");
                _lblImageOverwriteDayOfWeek.Text = getString("SDE_NA");
                _lblImageoverwriteDayOfMonth.Text = getString("SDE_NA");
                _lblImageOverwriteTime.Text = getString("SDE_NA");
                _LblAUTHENTICATION.Text = getString("SDE_NA");
                _lblHttpPortnumber.Text = getString("SDE_NA");
                _lblsslPortnumber.Text = getString("SDE_NA");
                _LblPOP3SERVER.Text = getString("SDE_NA");
            }
        }
}
}   
