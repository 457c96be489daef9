using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Microsoft.Security.Application;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
/// <summary>
/// Text box for a localized custom message, with length and content checks.
/// </summary>
public class LanguageInput : CWWBaseControl
{
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox                     bb_text;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head                mBoundBoxHead;
    protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body                BoundBox_Body2;
    protected System.Web.UI.WebControls.Table                   Table12;
    protected System.Web.UI.WebControls.Table                   Table5;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel                  StyledLabel9;
    protected Obrefen.Gardetra.WidgetsServerControls.Seperator                    Seperator4;
    protected System.Web.UI.WebControls.TextBox                 mLanguageTextBox;
    protected System.Web.UI.WebControls.CustomValidator          IdCustomValidator;

    public string Text
    {
        get { return mLanguageTextBox.Text; }
        set { mLanguageTextBox.Text = value; }
    }

    public TextBox TextBox
    {
        get { return mLanguageTextBox; }
    }

    public string Title
    {
        set { mBoundBoxHead.Text = value; }
    }

    public string ToolTip
    {
        set {mBoundBoxHead.ToolTip = value;}
    }

    /// <summary>
    /// Returns client script to toggle the box, not a server-side change; the caller must emit the
    /// script.
    /// </summary>
    public string Disabled(bool value)
    {
           

         if (value)
            return bb_text.JavaScript_setDisabled();
         else
            return bb_text.JavaScript_setEnabled();
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Returns true when the text is invalid. It starts as true, so text rejected by
    /// ValidateRequestData stays invalid without any message being set.
    /// </summary>
    public bool IsInvalidData()
    {
        bool bIsError = true;
        // The limit here is inclusive: a text exactly MAX_CUSTOM_MESSAGE_LENGTH long is rejected,
        // and the length is measured without trimming.
        if (mLanguageTextBox.Text.Length >= PrintControlRule.MAX_CUSTOM_MESSAGE_LENGTH)
        {
            IdCustomValidator.IsValid = false;
            IdCustomValidator.ErrorMessage = String.Format(LangObject.getStringByEnumName(LangID, "SDE_CUSTOM_MESSAGE_EXCEEDS"), PrintControlRule.MAX_CUSTOM_MESSAGE_LENGTH);
            IdCustomValidator.Text = "*";
            bIsError = true;
        }
        else if (SecurityCommon.ValidateRequestData(mLanguageTextBox.Text, SecurityCommon.ObjectDataType.OgSaveTemplateName))
        {
            // Links in the message must match the expected format.
            if (!Obrefen.CWW.CWWLib.Common.ValidateLinkIsInCorrectFormat(mLanguageTextBox.Text)) {
                IdCustomValidator.IsValid = false;
                IdCustomValidator.ErrorMessage = getString("SDE_LINK_FORMAT_SELECTED");
                IdCustomValidator.Text = "*"; 
                bIsError = true;
            }
            else
            {
                IdCustomValidator.IsValid = true;
                IdCustomValidator.Visible = false;
                IdCustomValidator.Text = "";
                bIsError = false;
            }                       
        }
        return bIsError;
    }

    /// <summary>
    /// Returns true when the text is invalid. Here the length is measured after trimming, and a
    /// text exactly at the maximum is allowed.
    /// </summary>
    public bool IsInvalidSystemUseNotificationData(string language)
    {
        bool bIsError = true;
        if (mLanguageTextBox.Text.Trim().Length > SystemUseNotification.MAX_CUSTOM_MESSAGE_LENGTH)
        {
            IdCustomValidator.IsValid = false;
            // The language name is put into the message so the user knows which language entry is
            // too long.
            IdCustomValidator.ErrorMessage = String.Format(LangObject.getStringByEnumName(LangID, "SDE_SYSTEM_NOTIFICATION_FMTSTR"), getString(language), SystemUseNotification.MAX_CUSTOM_MESSAGE_LENGTH);
            IdCustomValidator.Text = "*";
            IdCustomValidator.Visible = true;
            bIsError = true;
        }
        else
        {
            IdCustomValidator.IsValid = true;
            IdCustomValidator.Visible = false;
            IdCustomValidator.Text = "";
            bIsError = false;
        }
        return bIsError;
    }

}
}
