namespace Obrefen.CWW
{
    using System;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.Controls;

    /// <summary>
    /// The Multinational Control Class
    /// </summary>
    public class Devices_ConfigSets_Default_MultinationalCtrl : CWWConfigSetBaseCtrl
    {
        #region Controls

        /// <summary>
        /// The multinational box
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMultinational;

        /// <summary>
        /// The multinational box head
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head4;

        /// <summary>
        /// The multinational box body
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body4;

        /// <summary>
        /// The multinational table
        /// </summary>
        protected System.Web.UI.WebControls.Table MultinationalTable;

        /// <summary>
        /// Printer Mib Language item
        /// </summary>
        protected ConfigSetItemCtrl _DdPrinterMibLanguage;

        /// <summary>
        /// Console Language item
        /// </summary>
        protected ConfigSetItemCtrl _DdConsoleLanguage;

        /// <summary>
        /// Keyboard Language item
        /// </summary>
        protected ConfigSetItemCtrl _DdKeyboardLanguage;

        /// <summary>
        /// Language Option on Home Screen item
        /// </summary>
        protected ConfigSetItemCtrl _DdLanguageOption;

        /// <summary>
        /// The internationalization control
        /// </summary>
        protected Obrefen.VELVELIN.Devices_ConfigSets_Default_InternationalizationCtrl InternationalizationCtrl1;

        #endregion

        #region Methods

        #region PrinterMibLanguage LocalUIKeyboardLanguage ConsoleLanguage Feature

        /// <summary>
        /// Setup Printer Mib Language DropDown List
        /// </summary>
        private void SetupLanguage()
        {
            // Builds the item lists for the four language drop-downs; it runs from OnInit, so the
            // lists exist before SetValues assigns a selected value to each one.
            string language = string.Empty;
            string country = string.Empty;
            string listValue = string.Empty;

            // For a printer, each list is filled only when its feature is flagged enabled, so a
            // disabled feature keeps an empty list; without a printer, every list is always
            // filled.
            if (IsPrinter)
            {
                if (SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageEnabled || SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageEnabled)
                {
                    // One pass over the localization table feeds both the MIB and the console
                    // lists, so the two lists hold the same entries in the same order.
                    foreach (System.Collections.Generic.KeyValuePair<int, Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableEntry> keyValuePair in SmartConfigSet.SmartDefault.Multinational.LanguageCollection)
                    {
                        language = Common.getLanguageForDevices(keyValuePair.Value.PrtConsoleLocalizationLanguage, this.LangObject, this.LangID);
                        country = Common.getCountryForDevices(keyValuePair.Value.PrtConsoleLocalizationCountry, this.LangObject, this.LangID);
                        // Display text is the localized language followed by the country in
                        // parentheses; for a language of "en" and a country of "US" that gives
                        // something like "English (United States)".
                        listValue = language + " (" + country + ")";

                        if (SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageEnabled)
                        {
                            // Item value is "language|country" with the case kept as the table
                            // holds it; only the ends of the joined string are trimmed.
                            _DdPrinterMibLanguage.AddItem(new ListItem(listValue, string.Format("{0}|{1}", keyValuePair.Value.PrtConsoleLocalizationLanguage, keyValuePair.Value.PrtConsoleLocalizationCountry).Trim()), false);
                        }

                        if (SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageEnabled)
                        {
                            _DdConsoleLanguage.AddItem(new ListItem(listValue, string.Format("{0}|{1}", keyValuePair.Value.PrtConsoleLocalizationLanguage, keyValuePair.Value.PrtConsoleLocalizationCountry).Trim()), false);
                        }
                    }
                }

                if (SmartConfigSet.SmartDefault.Multinational.LocalUIKeyboardLanguageEnabled)
                {
                    foreach (System.Collections.Generic.KeyValuePair<int, string> keyboard in SmartConfigSet.SmartDefault.Multinational.KeyBoardUILanguageCollection)
                    {
                        // Keyboard items show the lower-cased name and carry the collection key as
                        // their value, so the stored keyboard setting is that key, not the name.
                        _DdKeyboardLanguage.AddItem(new ListItem(keyboard.Value.ToLower(), keyboard.Key.ToString()), false);
                    }
                }

                if (SmartConfigSet.SmartDefault.Multinational.LanguageOptiononHomeScreenEnabled)
                {
                    // Fixed codes: 1 means enabled and 2 means disabled; GetValues converts the
                    // selected one back to Int16.
                    _DdLanguageOption.AddItem(new ListItem("SDE_ENABLED8", 1.ToString()), true);
                    _DdLanguageOption.AddItem(new ListItem("SDE_DISABLED5", 2.ToString()), true);
                }
            }
            else
            {
                foreach (System.Collections.Generic.KeyValuePair<int, Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableEntry> keyValuePair in SmartConfigSet.SmartDefault.Multinational.LanguageCollection)
                {
                    language = Common.getLanguageForDevices(keyValuePair.Value.PrtConsoleLocalizationLanguage, this.LangObject, this.LangID);
                    country = Common.getCountryForDevices(keyValuePair.Value.PrtConsoleLocalizationCountry, this.LangObject, this.LangID);
                    listValue = language + " (" + country + ")";
                    // Here the value is normalized to a lower-case language and an upper-case
                    // country, for example "en|US", unlike the printer branch above, which keeps
                    // the case as found.
                    _DdPrinterMibLanguage.AddItem(new ListItem(listValue, keyValuePair.Value.PrtConsoleLocalizationLanguage.ToLower() + "|" + keyValuePair.Value.PrtConsoleLocalizationCountry.ToUpper()), false);
                    _DdConsoleLanguage.AddItem(new ListItem(listValue, keyValuePair.Value.PrtConsoleLocalizationLanguage.ToLower() + "|" + keyValuePair.Value.PrtConsoleLocalizationCountry.ToUpper()), false);
                }

                foreach (System.Collections.Generic.KeyValuePair<int, string> keyboard in SmartConfigSet.SmartDefault.Multinational.KeyBoardUILanguageCollection)
                {
                    _DdKeyboardLanguage.AddItem(new ListItem(keyboard.Value.ToLower(), keyboard.Key.ToString()), false);
                }

                _DdLanguageOption.AddItem(new ListItem("SDE_ENABLED8", 1.ToString()), true);
                _DdLanguageOption.AddItem(new ListItem("SDE_DISABLED5", 2.ToString()), true);
            }
        }

        #endregion

        #region Handle Events

        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnInit(EventArgs e)
        {
            // Lists are filled after base initialization and early in the page cycle, so their
            // items exist before values are set or posted values are read.
            base.OnInit(e);
            this.SetupLanguage();
        }

        /// <summary>
        /// OnPreRender
        /// </summary>
        /// <param name="e">the instance containing the event data</param>
        protected override void OnPreRender(EventArgs e)
        {            
            
            base.OnPreRender(e);
            // The key carries the ClientID, so every instance of this control on a page registers
            // its own script instead of the second one being dropped as a duplicate.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToGroupMultinational" + this.ClientID, this.NavigateToGroupMultinational_SubTabGroup(), false);
            
        }
        #endregion

        #region overriden methods

        /// <summary>
        /// Sets the Values
        /// </summary>
        public override void SetValues()
        {
            // With no config set loaded the drop-downs keep their defaults, but they are still
            // added to the summary collection below.
            if (this.SmartConfigSet != null)
            {
                _DdPrinterMibLanguage.IsEnabled = SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageEnabled;
                // Stored values are trimmed before being selected so trailing blanks do not keep
                // them from matching the trimmed item values.
                _DdPrinterMibLanguage.Value = SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageValue.Trim();

                _DdConsoleLanguage.IsEnabled = SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageEnabled;
                _DdConsoleLanguage.Value = SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageValue.Trim();

                _DdKeyboardLanguage.IsEnabled = SmartConfigSet.SmartDefault.Multinational.LocalUIKeyboardLanguageEnabled;
                _DdKeyboardLanguage.Value = SmartConfigSet.SmartDefault.Multinational.LocalUIKeyboardLanguageValue;                

                _DdLanguageOption.IsEnabled = SmartConfigSet.SmartDefault.Multinational.LanguageOptiononHomeScreenEnabled;
                _DdLanguageOption.Value = SmartConfigSet.SmartDefault.Multinational.LanguageOptiononHomeScreenValue.ToString();
            }

            // Registration with the flag set to true happens on load; GetValues registers the same
            // items with false on save.
            this.AddToSummaryCollection(_DdPrinterMibLanguage, true, "", null, "", false);
            this.AddToSummaryCollection(_DdConsoleLanguage, true, "", null, "", false);
            this.AddToSummaryCollection(_DdKeyboardLanguage, true, "", null, "", false);
            this.AddToSummaryCollection(_DdLanguageOption, true, "", null, "", false);

            base.SetValues();
        }

        /// <summary>
        /// Get the values
        /// </summary>
        public override void GetValues()
        {
            // Items are added to the summary before the model is written, and even when no config
            // set exists.
            this.AddToSummaryCollection(_DdPrinterMibLanguage, false, "", null, "", false);
            this.AddToSummaryCollection(_DdConsoleLanguage, false, "", null, "", false);
            this.AddToSummaryCollection(_DdKeyboardLanguage, false, "", null, "", false);
            this.AddToSummaryCollection(_DdLanguageOption, false, "", null, "", false);

            if (this.SmartConfigSet != null)
            {
                SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageEnabled = _DdPrinterMibLanguage.IsEnabled;
                SmartConfigSet.SmartDefault.Multinational.PrinterMibLanguageValue = _DdPrinterMibLanguage.Value;

                SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageEnabled = _DdConsoleLanguage.IsEnabled;
                SmartConfigSet.SmartDefault.Multinational.ConsoleLanguageValue = _DdConsoleLanguage.Value;
                SmartConfigSet.SmartDefault.Multinational.LocalUIKeyboardLanguageEnabled = _DdKeyboardLanguage.IsEnabled;
                // The keyboard value is read from the raw selection and trimmed, not from the item
                // Value property as the other drop-downs are.
                SmartConfigSet.SmartDefault.Multinational.LocalUIKeyboardLanguageValue = _DdKeyboardLanguage.DdValue.SelectedValue.Trim(); 
                SmartConfigSet.SmartDefault.Multinational.LanguageOptiononHomeScreenEnabled = _DdLanguageOption.IsEnabled;

                // When nothing is selected the previous home-screen value is left as it was, which
                // also keeps Convert.ToInt16 from getting an empty string.
                if (!string.IsNullOrEmpty(_DdLanguageOption.DdValue.SelectedValue.Trim()))
                {
                    SmartConfigSet.SmartDefault.Multinational.LanguageOptiononHomeScreenValue = Convert.ToInt16(_DdLanguageOption.DdValue.SelectedValue.Trim());
                }
            }

            base.GetValues();
        }

        /// <summary>
        /// have error or not
        /// </summary>
        /// <returns>if have error return true</returns>
        public override bool HasErrors()
        {
            // Assumes SmartConfigSet is set; unlike SetValues and GetValues there is no null check
            // here.
            this.SetResults(this.SmartConfigSet.SmartDefault.Multinational.ConfigSetApplyResult);
            return base.HasErrors();
        }
 
        #endregion

        /// <summary>
        /// Builds a script that scrolls, after a 2 second delay, to the box picked by the
        /// SelectedSubTabGroup query value: 2 goes to the internationalization control, while 1 or
        /// anything else goes to the multinational box.
        /// </summary>
        private string NavigateToGroupMultinational_SubTabGroup()
        {
            StringBuilder script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine(" function NavigateToGroupMultinational() {");
            script.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            script.AppendLine(" switch (SelectedSubTabGroup)");
            script.AppendLine("{ ");
            script.AppendLine(" case '1':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + boxMultinational.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine("case '2':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + InternationalizationCtrl1.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" default:");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + boxMultinational.ClientID + "'; }, 2000); ");
            script.AppendLine("return; ");
            script.AppendLine("}");
            script.AppendLine("}");
            script.AppendLine("</script>");
            return script.ToString();
        }

        #endregion
     }
}
