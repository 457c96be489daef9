using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using System.Data;

namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_Device_Information_UsefulRefCtrl : CWW.CWWConfigSetBaseCtrl
    {

        /// <summary>
        /// Sets the flag before base.OnInit runs, so the base control already sees it while
        /// initialising and a device that cannot be reached does not stop this panel from showing.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            IgnoreCommunicationError = true;
            base.OnInit(e);
        }

        /// <summary>
        /// Event Handler for the PreRender event.
        /// </summary>
        override protected void OnPreRender(EventArgs e)
        {
            // Runs the base PreRender first, so SmartConfigSet.Device is in place before its
            // manufacturer ID is read here.
            base.OnPreRender(e);
            ManufacturerDB man_db = new ManufacturerDB(GS.Dsn);
            bool bRefExist = false;

            // Only the first row is read; if the manufacturer is not found, the labels stay empty
            // and the control keeps whatever visibility it already had.
            using (IDataReader reader = man_db.getManufacturerByID(this.SmartConfigSet.Device.p_manufacturerID))
            {
                // Each of the five references has the same two steps: the description assigns the
                // detail label, then the URL appends a link to it. Swapping the two would make the
                // description overwrite the link.
                if (reader.Read())
                {

                    // 1st reference
                    if (reader["m_ref1Desc"] != null && reader["m_ref1Desc"].ToString().Trim().Length > 0)
                    {
                        // A description alone is enough to show the box, even when the reference
                        // has no URL.
                        bRefExist = true;
                        // The name is set under either condition, so a reference with only a URL
                        // still shows its name.
                        lblRefOneName.Text = Server.HtmlEncode(getDBString(reader, "m_ref1Name"));
                        // The description is HTML-encoded because the label renders its text as
                        // markup; only the trailing <br> is meant to stay literal markup.
                        lblRefOneDetail.Text = Server.HtmlEncode(getDBString(reader, "m_ref1Desc")) + "\n<br>";
                    }
                    if (reader["m_ref1URL"] != null && reader["m_ref1URL"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefOneName.Text = Server.HtmlEncode(getDBString(reader, "m_ref1Name"));
                        // The href comes from validateURL, so a string that does not parse as an
                        // absolute URI gives an empty href. The visible link text is still the raw
                        // value from the database, encoded.
                        lblRefOneDetail.Text += "<a href=\"" + Server.HtmlEncode(validateURL(reader["m_ref1URL"].ToString())) +
                            "\" target=\"_BLANK\" rel=\"noopener noreferrer\">" + Server.HtmlEncode(reader["m_ref1URL"].ToString()) + "</a>";
                    }
                    // 2nd reference
                    if (reader["m_ref2Desc"] != null && reader["m_ref2Desc"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefTwoName.Text = Server.HtmlEncode(getDBString(reader, "m_ref2Name"));
                        lblRefTwoDetail.Text = Server.HtmlEncode(getDBString(reader, "m_ref2Desc")) + "\n<br>";
                    }
                    if (reader["m_ref2URL"] != null && reader["m_ref2URL"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefTwoName.Text = Server.HtmlEncode(getDBString(reader, "m_ref2Name"));
                        lblRefTwoDetail.Text += "<a href=\"" + Server.HtmlEncode(validateURL(reader["m_ref2URL"].ToString())) +
                            "\" target=\"_BLANK\" rel=\"noopener noreferrer\">" + Server.HtmlEncode(reader["m_ref2URL"].ToString()) + "</a>";
                    }
                    // 3rd reference
                    if (reader["m_ref3Desc"] != null && reader["m_ref3Desc"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefThreeName.Text = Server.HtmlEncode(getDBString(reader, "m_ref3Name"));
                        lblRefThreeDetail.Text = Server.HtmlEncode(getDBString(reader, "m_ref3Desc")) + "\n<br>";
                    }
                    if (reader["m_ref3URL"] != null && reader["m_ref3URL"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefThreeName.Text = Server.HtmlEncode(getDBString(reader, "m_ref3Name"));
                        lblRefThreeDetail.Text += "<a href=\"" + Server.HtmlEncode(validateURL(reader["m_ref3URL"].ToString())) +
                            "\" target=\"_BLANK\" rel=\"noopener noreferrer\">" + Server.HtmlEncode(reader["m_ref3URL"].ToString()) + "</a>";
                    }
                    // 4th reference
                    if (reader["m_ref4Desc"] != null && reader["m_ref4Desc"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefFourName.Text = Server.HtmlEncode(getDBString(reader, "m_ref4Name"));
                        lblRefFourDetail.Text = Server.HtmlEncode(getDBString(reader, "m_ref4Desc")) + "\n<br>";
                    }
                    if (reader["m_ref4URL"] != null && reader["m_ref4URL"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefFourName.Text = Server.HtmlEncode(getDBString(reader, "m_ref4Name"));
                        lblRefFourDetail.Text += "<a href=\"" + Server.HtmlEncode(validateURL(reader["m_ref4URL"].ToString())) +
                            "\" target=\"_BLANK\" rel=\"noopener noreferrer\">" + Server.HtmlEncode(reader["m_ref4URL"].ToString()) + "</a>";
                    }
                    // 5th reference
                    if (reader["m_ref5Desc"] != null && reader["m_ref5Desc"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefFiveName.Text = Server.HtmlEncode(getDBString(reader, "m_ref5Name"));
                        lblRefFiveDetail.Text = Server.HtmlEncode(getDBString(reader, "m_ref5Desc")) + "\n<br>";
                    }
                    if (reader["m_ref5URL"] != null && reader["m_ref5URL"].ToString().Trim().Length > 0)
                    {
                        bRefExist = true;
                        lblRefFiveName.Text = Server.HtmlEncode(getDBString(reader, "m_ref5Name"));
                        lblRefFiveDetail.Text += "<a href=\"" + Server.HtmlEncode(validateURL(reader["m_ref5URL"].ToString())) +
                            "\" target=\"_BLANK\" rel=\"noopener noreferrer\">" + Server.HtmlEncode(reader["m_ref5URL"].ToString()) + "</a>";
                    }
                    // If no references exist, hide the entire box
                    this.Visible = bRefExist;

                }
            }
            
        }

        /// <summary>
        /// Returns the absolute form of strURL, or an empty string when it is blank, does not
        /// parse, or has a scheme other than http or https. For example "example.com/x" has no
        /// scheme, so it fails to parse and gives "".
        /// Parse failures are only logged, never thrown.
        /// </summary>
        private string validateURL(string strURL)
        {
            string strValidURL = "";

            // Trim() is called on strURL without a null check, so callers must pass a non-null
            // string. The calls in this file pass ToString() results.
            if (strURL.Trim().Length > 0)
            {
                try
                {
                    System.Uri uri = new System.Uri(strURL);
                    if (uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps)
                        return uri.AbsoluteUri;
                }
                catch (ArgumentException argEx)
                {
                    ErrorLog.getInstance().logInfo(argEx.Message);
                }
                catch (UriFormatException uriFormatEx)
                {
                    ErrorLog.getInstance().logInfo(uriFormatEx.Message);
                }
            }
            return strValidURL;

        }  // private string validateURL()


    }  // End of Class
}
