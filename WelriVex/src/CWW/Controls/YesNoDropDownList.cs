using System;
using System.Web;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;

namespace Obrefen.CWW.Controls
{
    public class YesNoDropDownList : CWWDropDownList, ICWWDisplayModeControl
    {
        public YesNoType RenderType
        {
            get { return _RenderType; }
            set { _RenderType = value; }
        }
        public string LangID
        {
            get { return _LangID; }
            set { _LangID = value; }
        }
        
        /// <summary>
        /// Any selected value other than "0" reads as true; a non-numeric or empty SelectedValue
        /// makes int.Parse throw.
        /// </summary>
        public bool BoolValue
        {
            get
            {
                return (int.Parse(SelectedValue) == 0)
                ? false
                : true;
            }
            set
            {
                SelectedValue = (value == false)
                    ? "0"
                    : "1";
            }
        }

        private string _LangID = "en";
        private YesNoType _RenderType = YesNoType.YesNo;
        
        public YesNoDropDownList():base()
        {
        }

        /// <summary>
        /// Items are always "0" then "1", with the negative option first, whichever RenderType is
        /// chosen; RenderType must be set before OnInit.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            switch (_RenderType)
            {
                case YesNoType.OnOff:
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_OFF", "0"));
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_ON", "1"));
                    break;
                case YesNoType.EnableDisable:
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_DISABLED", "0"));
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_ENABLED", "1"));
                    break;
                case YesNoType.NotRequiredOrRequired:
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_NOT_REQUIRED", "0"));
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_REQUIRED", "1"));
                    break;
                case YesNoType.YesNo:
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_NO", "0"));
                    Items.Add(new System.Web.UI.WebControls.ListItem("SDE_YES", "1"));
                    break;
            }
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // LangID is overwritten here from the request, so a value set on the property has no
            // effect on the displayed text.
            string lang = "";
            _LangID = Common.getLanguageID(out lang, HttpContext.Current.Request, HttpContext.Current);

            LanguageDictionary language = LanguageDictionary.getInstance(new GlobalSettings());

            // FindByValue relies on OnInit having added both "0" and "1"; if RenderType changed
            // after init, a lookup can return null.
            switch (_RenderType)
            {
                case YesNoType.OnOff:
                    Items.FindByValue("0").Text = language.getString(_LangID, "SDE_OFF");
                    Items.FindByValue("1").Text = language.getString(_LangID, "SDE_ON");
                    break;
                case YesNoType.EnableDisable:
                    Items.FindByValue("0").Text = language.getString(_LangID, "SDE_DISABLED");
                    Items.FindByValue("1").Text = language.getString(_LangID, "SDE_ENABLED");
                    break;
                case YesNoType.NotRequiredOrRequired:
                    Items.FindByValue("0").Text = language.getString(_LangID, "SDE_NOT_REQUIRED");
                    Items.FindByValue("1").Text = language.getString(_LangID, "SDE_REQUIRED");
                    break;
                case YesNoType.YesNo:
                    Items.FindByValue("0").Text = language.getString(_LangID, "SDE_NO");
                    Items.FindByValue("1").Text = language.getString(_LangID, "SDE_YES");
                    break;
			}
            base.OnPreRender(e);
        }

    }
}
