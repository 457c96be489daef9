/*
 * Static helpers for Easyscan code-behind pages that turn parallel arrays of stored values and
 * enum-name strings into translated text. DropDownLoader fills a drop-down and picks a selection,
 * and GetTranslatedSelection maps a stored value back to its text. Both need the two arrays to
 * have the same length and matching indexes, so that enumStrings[i] describes templateValues[i].
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{
    /// <summary>
    /// This class is here as a convienent place for common methods that are used by some of the Easyscan asp.net code behind pages.
    /// </summary>
    public class EasyScanHelper
    {

        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private EasyScanHelper()
        { 
        }
        
        /// <summary>
        /// A method to stuff dropdown with text translated from enum and set selected string if supplied
        /// </summary>
        /// <param name="dropDownControl"></param>
        /// <param name="templateValues"></param>
        /// <param name="enumStrings"></param>
        /// <param name="selectedValue"></param>
        public static void DropDownLoader(ref DropDownList dropDownControl, string[] templateValues, string[] enumStrings, string selectedValue)
        {
            // The list is cleared first so that repeated calls replace the items instead of adding
            // to them. If the two arrays differ in length, the list stays empty.
            dropDownControl.Items.Clear();
            if (templateValues.Length == enumStrings.Length)
            {
                for (int i = 0; i < enumStrings.Length; i++)
                {
                    // The item text is the translated string for the enum name, unescaped. The
                    // item value is the template value at the same index.
                    dropDownControl.Items.Add(new ListItem(MimeZo.SecurityProvider.SecurityCommon.UnEscape(XSS.Globals.GetString(enumStrings[i])), templateValues[i]));
                }
                try
                {
                    if (selectedValue != null && selectedValue.Length > 0)
                    {
                        // Setting a value that matches no item throws ArgumentOutOfRangeException,
                        // and the catch below falls back to the first value. Example: values
                        // {"en","fr"} with selectedValue "de" selects "en".
                        dropDownControl.SelectedValue = selectedValue;
                    }
                    else
                    {
                        dropDownControl.SelectedValue = templateValues[0];
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    dropDownControl.SelectedValue = templateValues[0];
                }
            }
        }
      
        /// <summary>
        /// A method to map a selected locale or Userinteface to its translatable string value
        /// </summary>
        /// <param name="selectedValue"></param>
        /// <param name="templateValues"></param>
        /// <param name="enumStrings"></param>
        /// <returns></returns>
        public static String GetTranslatedSelection(string selectedValue, string[] templateValues, string[] enumStrings)
        {
            // The default result is the text for the first entry. It is returned when
            // selectedValue is null, when it matches nothing, or when the array lengths differ.
            // Unlike DropDownLoader, this text is not unescaped.
            string selectSetting = XSS.Globals.GetString(enumStrings[0]);
            if (templateValues.Length == enumStrings.Length)
            {
                for (int i = 0; i < enumStrings.Length; i++)
                {
                    if (selectedValue != null && selectedValue.Equals(templateValues[i]))
                    {
                        selectSetting = XSS.Globals.GetString(enumStrings[i]);
                        // If templateValues holds duplicates, the first match wins.
                        break;
                    }
                }
            }
            return selectSetting;
        }

    }
}
