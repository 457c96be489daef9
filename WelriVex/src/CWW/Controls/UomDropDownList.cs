using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.Controls
{
    public class UomDropDownList : CWWDropDownList
    {
        public string LangID
        {
            get { return _LangID; }
            set { _LangID = value; }
        }
        private string _LangID = "en";

        public UomDropDownList()
        {
        }
        
        #region Methods

        /// <summary>
        /// Items are added after base init with resource keys as text and translated later in
        /// OnPreRender.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Inches are only offered for English; every other language gets millimetres only, so
            // a stored inch value has no matching item there.
            if (LangID == "en")
            {
                Items.Add(new ListItem("SDE_INCHES", ((int)UnitOfMeasure.Inches).ToString()));
            }
            Items.Add(new ListItem("SDE_MM", ((int)UnitOfMeasure.Millimeters).ToString()));
        }

        protected override void OnPreRender(EventArgs e)
        {
            LanguageDictionary language = LanguageDictionary.getInstance(new GlobalSettings());

            // Translation replaces the key in Text, so the key is taken from the item value rather
            // than from Text, which view state may already hold translated.
            foreach (ListItem li in Items)
            {
                string key = li.Value == ((int)UnitOfMeasure.Inches).ToString() ? "SDE_INCHES" : "SDE_MM";
                li.Text = language.getString(_LangID, key);
            }

            base.OnPreRender(e);
        }
        
        #endregion
    }
}
