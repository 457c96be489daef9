using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Xml.Xsl;
using System.Xml.XPath;

using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;    // For StyledButton_AjaxMenu and StyledButton_Background

namespace Obrefen.CWW
{
/// <summary>
/// User control that manages LDAP external server settings.
/// </summary>
public partial class Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl : CWWConfigSetBaseCtrl
{

    // The LDAP attribute mapping items shown by this control.
    private List<MappingItem> _MappingItemList = new List<MappingItem>();

    #region MappingItem Structure

    /// <summary>
    /// Groups the controls that make up one attribute mapping row. Because this is a struct, copies
    /// taken from the list share the control references but not the fields themselves.
    /// </summary>
    private struct MappingItem
    { 
        /// <summary>
        /// itemNumber and itemName are set from the constructor's id and name arguments.
        /// </summary>
        public string itemNumber;
        public string itemName;
        public ConfigSetItemCtrl configSetItemCtrl;
        /// <summary>
        /// The client-side selection is stored here as the chosen attribute text.
        /// </summary>
        public HiddenField hiddenValueField;
        public StyledButton buttonMappingDropDown;
        public StyledButton_AjaxMenu menuMappingDropDown;
        public System.Web.UI.WebControls.Table mappingTable;

        public MappingItem(
            string id, string name, ConfigSetItemCtrl itemCtrl, HiddenField value, StyledButton button, StyledButton_AjaxMenu menu, System.Web.UI.WebControls.Table table)
        {
            itemNumber				= id;
            itemName                = name;
            configSetItemCtrl		= itemCtrl;
            hiddenValueField		= value;
            buttonMappingDropDown	= button;
            menuMappingDropDown		= menu;
            mappingTable            = table;
        }
    }
    #endregion

    /// <summary>
    /// Build a java script block for the AJAX Menu and the dropdown button used with the menu. 
    /// </summary>
    /// <param name="id">The id of the GTop_AjaxMenu control.</param>
    /// <param name="name">Variable which references the particular mapping menu.</param>
    /// <param name="hiddenMappingField">Hidden field that stores the dropdown selection.</param>
    /// <param name="menuMappingDropDown">The mapping attribute AJAX menu.</param>
    /// <param name="buttonMappingDropDown">The button assoicated with the menu.</param>
    /// <returns>A javascript block string.</returns>
    private string AjaxDDButtonScript(string id, string name, HiddenField hiddenMappingField, StyledButton_AjaxMenu menuMappingDropDown, StyledButton buttonMappingDropDown)
    {
	    // Declare var as a string builder
	    System.Text.StringBuilder sb = new System.Text.StringBuilder();

	    // Each call emits its own script element, so the output can be added to the page once per
	    // mapping item.
	    sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
	    // Each function name is built from name and this.ClientID, so several mapping menus, and
	    // several instances of this control, can share a page without their script functions
	    // colliding.
	    sb.AppendLine(" \r\n" +
					
		    "                    function " + name + "Trigger" + this.ClientID + "(id,action,ch,pgObject) {\r\n" +
		    "                                           \r\n" +
		    "\t\t                // Paging\r\n" +
		    "\t\t                // ------\r\n" +
		    "\t\t                pageObj.Type\t= 'pageNumber';\r\n" +
        "\r\n" +
		    "\t\t                if ((action == null) || (action == 'initial'))\t\t\t\t\t\t\t\tpageObj.PageNumber = 1;\r\n" +
		    "\t\t                else if  (action == 'first')\t\t\t\t\t\t\t\t\t\t\t\tpageObj.PageNumber = 1;\r\n" +
		    "\t\t                else if  (action == 'last')\t\t\t\t\t\t\t\t\t\t\t\t\tpageObj.PageNumber = pgObject.TotalPages;\r\n" +
		    "\t\t                else if ((action == 'next') && (pgObject.PageNumber < pgObject.TotalPages))\tpageObj.PageNumber = pgObject.PageNumber + 1;\r\n" +
		    "\t\t                else if ((action == 'back') && (pgObject.PageNumber > 1))\t\t\t\t\tpageObj.PageNumber = pgObject.PageNumber - 1;\r\n" +
		    "                \t\t\r\n" +
		    "\t\t                // Search\r\n" +
		    "\t\t                // ------\r\n" +
		    "\t\t                else if  (action == 'search') {\r\n" +
		    "                            \r\n" +
		    "\t\t\t                pageObj.Type\t\t= 'pageNumber';\r\n" +
		    "                            pageObj.PageNumber = pgObject.PageNumber;\r\n" +
		    "    \r\n" +
		    "\t\t                }\r\n" +
		    "                \t\t\r\n" +
		    "\t\t                // Set Text to Use\r\n" +
		    "\t\t                // ---------------\r\n" +
		    "\t\t                if (pageObj.Type == 'pageNumber') {\r\n" +
		    "\t\t\t                leadStr\t\t\t= '';\r\n" +
		    "\t\t\t                pageStr\t\t\t= pageObj.PageNumber;\r\n" +
		    "\t\t                }\t\r\n" +
            "\r\n" +
		    "\t\t                setTimeout('" + name + "CreateMenu" + this.ClientID + "()',1000);\r\n" +
            "                    };");
        
	    // Page 1 reserves slot 0 for the current selection, or for the default attribute when the
	    // hidden field holds the SDE_NONE text. Objects from objList are therefore shifted to
	    // index i + 1, so page 1 can show numItemsPerPage + 1 entries.
	    sb.AppendLine("\r\n    \r\n" +
		    "\t                function " + name + "CreateMenu" + this.ClientID + "() {\r\n" +
              "              \t\r\n" +
              "                    var pageObjList = new Array();\r\n" +
                "\r\n" +
                "                    if((pageObj.PageNumber == 1) && objList)\r\n" +
                "                    { \r\n" +
                "\r\n" +
                 "                            if('" + HttpUtility.JavaScriptStringEncode(hiddenMappingField.Value) + "'!= '" + HttpUtility.JavaScriptStringEncode(getString("SDE_NONE")) + "')\r\n" +
                "                            {\r\n" +
                "                            pageObjList[0] = {};\r\n" +
                 "                            pageObjList[0].Text = '" + HttpUtility.JavaScriptStringEncode(hiddenMappingField.Value) + "';\r\n" +
                 "                            pageObjList[0].Value = 'Value=' + 0;\r\n" +
                "                            }\r\n" +
                "                            else\r\n" +
                "                            {\r\n" +
                 "                             \r\n" +
                "                            pageObjList[0] = {};\r\n" +
                 "                            pageObjList[0].Text = '" + mappingDefaults[name] + "';\r\n" +
                 "                            pageObjList[0].Value = 'Value=' + 0;\r\n" +
                "                            }\r\n"  +
                 "         \r\n" +
                "                            for(i=0;i<numItemsPerPage;i++)\r\n" +
                "                            {\r\n" +
                "                                if(objList[i] == null) break;\r\n" +
                "\r\n" +
                "                                pageObjList[i + 1] = {};                             \r\n" +
                "                                pageObjList[i + 1].Text = objList[i].Text; \r\n" +
                "                                pageObjList[i + 1].Value = objList[i].Value;            \r\n" +
                "                            }\r\n" +
                "                \r\n" +
                "                    " + menuMappingDropDown.JavaScript_fromVar_CreateNewMenu("pageObjList", "pageObj") + ";\r\n" +
                "                    }");
	    
	    // Later pages read objList from (PageNumber - 1) * numItemsPerPage with no reserved slot.
	    // For example, with 10 items per page, page 3 starts at index 20 and fills
	    // pageObjList[0..9].
	    sb.AppendLine("\r\n                   " +
                    "\r\n" +
                    "                    if((pageObj.PageNumber > 1) && objList)\r\n" +
                    "                    { \r\n" +
		    "                        var j=(pageObj.PageNumber-1)*numItemsPerPage;\r\n" +
                    "\r\n" +
                    "                        for(i=0;i<numItemsPerPage;i++)\r\n" +
                    "                        {\r\n" +
                    "                            if(objList[j] == null) break;\r\n" +
                    "\r\n" +
		    "                            pageObjList[i] = {};\r\n" +
		    "                            pageObjList[i].Text = objList[j].Text;\r\n" +     
		    "                            pageObjList[i].Value = objList[j].Value;\r\n" +
                    "                            j++;\r\n" +
                    "                        }\r\n" +
                    "\r\n" +
                    "                    " + menuMappingDropDown.JavaScript_fromVar_CreateNewMenu("pageObjList", "pageObj") + ";\r\n" +
                    "                    }\r\n" +
                    "}"
                    );

	    // The visible text is written into the hidden field, not the value, so the server reads
	    // back the attribute name. The menu is then invalidated so it is rebuilt from the new
	    // selection the next time it opens.
	    sb.AppendLine("\r\n\r\n" +
                    "                    function " + name + "ItemSelect" + this.ClientID + "(text,value,id) {\r\n" +
                    "                    \r\n" +
                    "   \r\n" +
                    "                        " + buttonMappingDropDown.JavaScript_setTextFromJavascriptVariable("text") + "\r\n" +
                    "                      \r\n" +
                    "                        var selectedValue = document.getElementById('" + hiddenMappingField.ClientID + "');\r\n" +
                    "                        if(selectedValue)\r\n" +
                    "                            selectedValue.value = text;" + menuMappingDropDown.JavaScript_InvalidateMenu() + "\r\n" +
                    "                               \r\n" +
	            "                                            \r\n" +
                    "                    };");
	    
	    sb.AppendLine("</script>");

	    // The block is returned rather than registered here, so the caller decides where and how
	    // often it is emitted.
	    return sb.ToString();
    }


    /// <summary>
    ///  Creates the Invalidate method which holds a list of methods that invalidate a mapping attributes AJAX Menu.
    /// </summary>
    /// <returns>The invalidate javascript block string.</returns>
    private string AjaxDDButtonInvalidateScript()
    {
        // Declare var as a string builder
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
        // Invalidate first calls InitializeLDAPMenuVars and then invalidates every enabled mapping
        // menu, so the menus rebuild from freshly initialised variables.
        sb.AppendLine("\r\n" +
                           "                   function Invalidate() { InitializeLDAPMenuVars();\r\n" +
                              "                      " + GetInvalidateMenuString() + ";\r\n" +
 	        " \t                }");
        sb.AppendLine("</script>");

        return sb.ToString();
    }


    /// <summary>
    /// Returns one invalidate call per mapping item whose ConfigSetItemCtrl is enabled. Disabled
    /// items are skipped, and an empty list gives an empty string.
    /// </summary>
    private string GetInvalidateMenuString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        _MappingItemList.ForEach(
            delegate (MappingItem mappingItem)
            {
                // Skipping disabled items keeps Invalidate from touching menus whose checkbox is
                // off.
                if (mappingItem.configSetItemCtrl.IsEnabled)
                {
                    sb.AppendLine(mappingItem.menuMappingDropDown.JavaScript_InvalidateMenu() + " ");
                }
            });
        return sb.ToString();
    }


    /// <summary>
    /// Build a java script snippet that enables or disables the mapping button with the checkbox state. 
    /// </summary>
    /// <param name="buttonMappingDropDown">The mapping attribute dropdown button.</param>
    /// <returns>The enabled/disabled checkbox javascript block string.</returns>
    private string AjaxDDButtonEnableDisableScript(StyledButton buttonMappingDropDown)
    {
        // Declare var as a string builder
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        // The snippet refers to this.checked, so it only works as the body of a checkbox client
        // event handler. It keeps the dropdown button's enabled state in step with the checkbox.
        sb.AppendLine("\r\n" +
                            "                            if(this.checked)\r\n" +
                            "                            " + buttonMappingDropDown.JavaScript_setEnabled() + "\r\n" +
                            "                            else\r\n" +
                            "                            " + buttonMappingDropDown.JavaScript_setDisabled() + "\r\n" +
                        "                         ");
        return sb.ToString();
    }


    /// <summary>
    /// The default values to use for LDAP mapping attributes when no value is set in LDAP.
    /// </summary>
    public Dictionary<string, string> mappingDefaults
    {
        // A new dictionary is built on every read, so callers cannot change the defaults seen by
        // other reads.
        get
        {
            // "home" and "ifax" have no standard attribute, so they show this prompt text instead
            // of an attribute name.
            string ChooseMapping = "Choose Mapping";    // getting default value for ChooseMapping to be passed to mappingDefaults
            // Keys must match the name values passed to AjaxDDButtonScript, because the script
            // looks the default up by that name.
            return new Dictionary<string, string>
            {
                {"userid", "uid"},
                {"name", "cn"},
                {"emailAddress", "mail"},
                {"businessPhone", "telephonenumber"},
                {"businessAddress", "postaladdress"},
                {"officeName", "physicaldeliveryofficename"},
                {"city", "l"},
                {"state", "st"},
                {"zip", "postalcode"},
                {"country","co"},
                {"home",ChooseMapping},
                {"ifax",ChooseMapping},
                {"faxPhone", "facsimileTelephoneNumber"},
                {"membership", "memberOf"}
            };
        }
    }
}
}
