using System;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Fills itself with time zone entries during OnInit, before the base init, so items exist when
    /// view state and postback data are applied.
    /// </summary>
    public class TimeZoneDropDownList : CWWDropDownList
    {
        private LanguageDictionary LangObject;

        public string LangID
        {
            get { return _LangID; }
            set { _LangID = value; }
        }
        /// <summary>
        /// LangID must be set before OnInit, since the labels are translated once at load time.
        /// </summary>
        private string _LangID = "en";

        public TimeZoneDropDownList()
        {
        }

        protected override void OnInit(EventArgs e)
        {
            LangObject = LanguageDictionary.getInstance(new GlobalSettings());
            LoadTimeZones();

            base.OnInit(e);
        }

        private void AddTZEntry(string strIdentifier, string sdeEnum, string strGMTOffset)
        {
            // The translated name is escaped before it is combined into the item text.
            string output = MimeZo.SecurityProvider.SecurityCommon.Escape(LangObject.getString(_LangID, sdeEnum));
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(
                string.Format("{0} {1}", output, strGMTOffset), strIdentifier);
            this.Items.Add(item);
        }

    #region Time Zones

        private void LoadTimeZones()
        {
            TimeZoneUncOffset[] getTimeZoneUncOffsets = Obrefen.CWW.CWWLib.PrinterDefaults.GetTimeZoneUncOffsets().ToArray();
            foreach (var timeZoneItem in getTimeZoneUncOffsets)
            {
                // The value posted back is the zone Id; the text is the translated name followed
                // by the description, e.g. "Name (offset)".
                AddTZEntry(timeZoneItem.Id.ToString(), timeZoneItem.SdeEnum, timeZoneItem.Description);
            }
        }
        #endregion
    }
}
