using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Base for action boxes that flag a failed action: the derived class supplies the validator
    /// whose message is shown, and the action itself gets a red star.
    /// </summary>
    public abstract class CWWActionBox : CWWBaseControl
    {

        public CWWActionBox() : base()
        {
            // View state is off, so an error set during one request is not carried into the next
            // one.
            this.EnableViewState = false;
        }

        /// <summary>
        /// Does nothing when the control is not an ActionBox_Action or there is no validator, so
        /// callers need no checks of their own.
        /// </summary>
        protected void SetError(object oActionCtrl, string strError, bool bLocalizeText)
        {
            // cast object control
            ActionBox_Action ctrlAction = oActionCtrl as ActionBox_Action;
            if (ctrlAction == null)
            {
                return;
            }
            // check for validator
            if (Validator == null)
            {
                return;
            }
            string strText = strError;
            // check for localized text string
            if (bLocalizeText)
            {
                // With bLocalizeText set, strError is taken as a language key, not as the text to
                // show.
                strText = LangObject.getString(this.LangID, strError);
            }
            // put error icon in front of text
            Validator.ErrorMessage = this.genErrorText(strText, IconType.Error);
            // yes, it doesn't really matter what the value is
            Validator.IsValid = false;
            // enable pre render and add error symbol on action
            ctrlAction.PreRender += new EventHandler(this.ErrorActionPreRender);
        }

        /// <summary>
        /// Same as SetError, but with an info icon, and the text is always looked up as a language
        /// key.
        /// </summary>
        protected void SetInfo(object oActionCtrl, string strInfo)
        {
            // cast object control
            ActionBox_Action ctrlAction = oActionCtrl as ActionBox_Action;
            if (ctrlAction == null)
            {
                return;
            }
            // check for validator
            if (Validator == null)
            {
                return;
            }
            string strText = strInfo;
            // localize text string
            strText = LangObject.getString(this.LangID, strInfo);
            // put info icon in front of text
            Validator.ErrorMessage = this.genErrorText(strText, IconType.Info);
            // yes, it doesn't really matter what the value is
            Validator.IsValid = false;
            // enable pre render and add error symbol on action
            ctrlAction.PreRender += new EventHandler(this.ErrorActionPreRender);
        }

        /// <summary>
        /// The string is always treated as a language key here.
        /// </summary>
        protected void SetError(object oActionCtrl, string strErrorEnum)
        {
            this.SetError(oActionCtrl, strErrorEnum, true);
        }

        /// <summary>
        /// Runs at the action's pre-render, so the star is added after the action has built its own
        /// child controls and shows after them.
        /// </summary>
        private void ErrorActionPreRender(object sender, EventArgs e)
        {
            ActionBox_Action ctrlAction = sender as ActionBox_Action;
            if (ctrlAction != null)
            {
                Label oStar = new Label();
                oStar.ControlStyle.Font.Bold = true;
                oStar.ControlStyle.ForeColor = System.Drawing.Color.Red;
                oStar.Text = " *";
                ctrlAction.Controls.Add(oStar);
            }
        }

        protected abstract CustomValidator Validator
        {
            get;
        }

    }
}
