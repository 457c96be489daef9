using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{
    /// <summary>
    /// This control edits the secure-bind setting, a primary directory server and up to eight
    /// alternates. It shows only as many alternate panels as the server-count drop-down selects.
    /// </summary>
    public class Devices_ConfigSets_Protocol_ExternalServer_LDAPMultipleServerCtrl : CWWConfigSetBaseCtrl, System.Web.UI.INamingContainer
    {
        #region Widgets
        public Gardetra.WidgetsServerControls.BoundBox _boxLdap;
        #endregion

        #region Table Servers 1-8
        protected Table _tblLdapServers;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableSASLBindstoLDAP;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdNumOfServer;
        protected Gardetra.WidgetsServerControls.BoundBox _boxPrimaryServer;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxPrimaryServerHeader;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapPrimaryServer;
        protected TableRow TableRow1;
        protected TableCell TableCell1;
        protected System.Web.UI.WebControls.Panel _panAlternateServer1;
        protected Gardetra.WidgetsServerControls.BoundBox _boxAlternateServer1;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer1Header;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer1;
        protected TableRow TableRow2;
        protected TableCell TableCell2;
        protected System.Web.UI.WebControls.Panel _panAlternateServer2;
        protected Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer2Header;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer2;
        protected TableRow TableRow3;
        protected TableCell TableCell3;
        protected System.Web.UI.WebControls.Panel _panAlternateServer3;
        protected Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer3Header;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer3;
        protected TableRow TableRow4;
        protected TableCell TableCell4;
        protected System.Web.UI.WebControls.Panel _panAlternateServer4;
        protected Gardetra.WidgetsServerControls.BoundBox BoundBox3;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer4Header;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer4;
        protected TableRow TableRow5;
        protected TableCell TableCell5;
        protected System.Web.UI.WebControls.Panel _panAlternateServer5;
        protected Gardetra.WidgetsServerControls.BoundBox BoundBox4;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer5Header;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer5;
        protected TableRow TableRow6;
        protected TableCell TableCell6;
        protected System.Web.UI.WebControls.Panel _panAlternateServer6;
        protected Gardetra.WidgetsServerControls.BoundBox BoundBox5;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer6Header;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body5;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer6;
        protected TableRow TableRow7;
        protected TableCell TableCell7;
        protected System.Web.UI.WebControls.Panel _panAlternateServer7;
        protected Gardetra.WidgetsServerControls.BoundBox BoundBox6;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer7Header;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body6;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer7;
        protected TableRow TableRow8;
        protected TableCell TableCell8;
        protected System.Web.UI.WebControls.Panel _panAlternateServer8;
        protected Gardetra.WidgetsServerControls.BoundBox BoundBox7;
        protected Gardetra.WidgetsServerControls.BoundBox_Head _boxAlternateServer8Header;
        protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body7;
        protected Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl _LdapAlternateServer8;
        #endregion

        public override void GetValues()
        {
            SmartConfigSet.SmartProtocol.ExternalServer.EnableSASLBindstoLDAPEnabled = this._DdEnableSASLBindstoLDAP.IsEnabled;
            SmartConfigSet.SmartProtocol.ExternalServer.EnableSASLBindstoLDAPValue = this._DdEnableSASLBindstoLDAP.BoolValue;

            _LdapPrimaryServer.GetValues();
            _LdapAlternateServer1.GetValues();
            _LdapAlternateServer2.GetValues();
            _LdapAlternateServer3.GetValues();
            _LdapAlternateServer4.GetValues();
            _LdapAlternateServer5.GetValues();
            _LdapAlternateServer6.GetValues();
            _LdapAlternateServer7.GetValues();
            _LdapAlternateServer8.GetValues();
            // Every server control is read whether or not it is shown, so hidden alternates still
            // write their values. ServerCnt is what records how many of them count. int.Parse
            // throws if the drop-down value is not an integer.
            SmartConfigSet.SmartProtocol.ExternalServer.ServerCnt = int.Parse(this._DdNumOfServer.Value);

            AddToSummaryCollection(_DdEnableSASLBindstoLDAP, false, "");

            base.GetValues();
        }

        /// <summary>
        /// Overridden HasErrors
        /// </summary>
        /// <returns>bool</returns>
        public override bool HasErrors()
        {
            // Each server control is validated for its side effects. Their return values are
            // ignored, and only base.HasErrors decides the result.
            _LdapPrimaryServer.HasErrors();
            _LdapAlternateServer1.HasErrors();
            _LdapAlternateServer2.HasErrors();
            _LdapAlternateServer3.HasErrors();
            _LdapAlternateServer4.HasErrors();
            _LdapAlternateServer5.HasErrors();
            _LdapAlternateServer6.HasErrors();
            _LdapAlternateServer7.HasErrors();
            _LdapAlternateServer8.HasErrors();
            return base.HasErrors();
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // setting numbers of LDAP servers 0-8
            _DdNumOfServer.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PRIMARY_ONLY" , "0"), true);
            _DdNumOfServer.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PRIMARY_1_ALTERNATE" , "1"), true);
            // The values from 2 to 8 continue the 0 and 1 items, giving nine items whose index
            // equals their value. OnPreRender relies on this when it rewrites Items[i].
            for (int i = 2; i <= 8; i++)
            {
                _DdNumOfServer.AddItem(new System.Web.UI.WebControls.ListItem( string.Format(getString("SDE_PRIMARY_FMTSTR_ALTERNATES"), i.ToString()), i.ToString()), true);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Set Header Label
            _boxPrimaryServerHeader.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (1).ToString());
            _boxAlternateServer1Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (2).ToString());
            _boxAlternateServer2Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (3).ToString());
            _boxAlternateServer3Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (4).ToString());
            _boxAlternateServer4Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (5).ToString());
            _boxAlternateServer5Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (6).ToString());
            _boxAlternateServer6Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (7).ToString());
            _boxAlternateServer7Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (8).ToString());
            _boxAlternateServer8Header.Text = string.Format("{0} {1}", getString("SDE_LDAP_SERVER"), (9).ToString());

            base.OnPreRender(e);

            // Write In Drop-Down Items
            _DdNumOfServer.DdValue.Items[0].Text = string.Format(getString("SDE_PRIMARY_ONLY"), "0"); //"(Primary Only)"
            _DdNumOfServer.DdValue.Items[1].Text = string.Format(getString("SDE_PRIMARY_1_ALTERNATE"), "1"); //"(Primary + 1 Alternate)"
            for (int i = 2; i <= 8; i++)
            {
                _DdNumOfServer.DdValue.Items[i].Text = string.Format(getString("SDE_PRIMARY_FMTSTR_ALTERNATES"), i.ToString()); //"(Primary + {0} Alternates)", i.ToString()
            }

            // The client-side show and hide logic is wired up only when IsPrinter is false. When
            // it is true, every panel keeps its default style whatever count is chosen.
            if (!IsPrinter) //Only for CWW
            {
                // Set the Event to dispaly Alternative Server(s)
                _DdNumOfServer.AddControlAttrib( "Onchange", "SetDisplay" + ClientID + "(this);return false;");
                // Every panel is hidden first and then re-shown up to the selected count. Each Add
                // call overwrites the same "Style" key, so the last one wins. This mirrors the
                // client SetDisplay function, so the first render matches what the drop-down
                // shows.
                _panAlternateServer1.Attributes.Add("Style", "display:none;");
                _panAlternateServer2.Attributes.Add("Style", "display:none;");
                _panAlternateServer3.Attributes.Add("Style", "display:none;");
                _panAlternateServer4.Attributes.Add("Style", "display:none;");
                _panAlternateServer5.Attributes.Add("Style", "display:none;");
                _panAlternateServer6.Attributes.Add("Style", "display:none;");
                _panAlternateServer7.Attributes.Add("Style", "display:none;");
                _panAlternateServer8.Attributes.Add("Style", "display:none;");

                // The value is parsed as an int, so every item value added in OnInit must stay a
                // plain integer from 0 to 8. A value of 0 leaves all alternate panels hidden, and
                // 8 shows all of them.
                int totalServers = int.Parse(_DdNumOfServer.Value);
                if (totalServers >= 1)
                    _panAlternateServer1.Attributes.Add("Style", "display:inline;");
                if (totalServers >= 2)
                    _panAlternateServer2.Attributes.Add("Style", "display:inline;");
                if (totalServers >= 3)
                    _panAlternateServer3.Attributes.Add("Style", "display:inline;");
                if (totalServers >= 4)
                    _panAlternateServer4.Attributes.Add("Style", "display:inline;");
                if (totalServers >= 5)
                    _panAlternateServer5.Attributes.Add("Style", "display:inline;");
                if (totalServers >= 6)
                    _panAlternateServer6.Attributes.Add("Style", "display:inline;");
                if (totalServers >= 7)
                    _panAlternateServer7.Attributes.Add("Style", "display:inline;");
                if (totalServers >= 8)
                    _panAlternateServer8.Attributes.Add("Style", "display:inline;");
            }

            // Registered the script
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID , GetSetDisplayScript() , false);

            // The startup script calls the reset functions defined in the client script block
            // registered just above, so that block has to be registered in the same render.
            // Startup scripts are emitted after the page's elements, which lets the getElementById
            // calls find the server fields.
            ScriptManager.RegisterStartupScript(this, typeof(string), "SetAlternateNameSearchToYes", SetAlternateNameSearchToYes(), false);

        }

        public override void SetValues()
        {
            // The drop-down is loaded from ServerCnt, so a stored count outside 0 to 8 would match
            // no item.
            this._DdNumOfServer.Value = SmartConfigSet.SmartProtocol.ExternalServer.ServerCnt.ToString();
            this._DdEnableSASLBindstoLDAP.IsEnabled = SmartConfigSet.SmartProtocol.ExternalServer.EnableSASLBindstoLDAPEnabled;
            this._DdEnableSASLBindstoLDAP.BoolValue = SmartConfigSet.SmartProtocol.ExternalServer.EnableSASLBindstoLDAPValue;
            AddToSummaryCollection(_DdEnableSASLBindstoLDAP, true, "");
            base.SetValues();
        }

        private string GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            // ClientID is appended to the function name so that each instance of this control on a
            // page gets its own function and script key, and instances do not overwrite each
            // other.
            sb.AppendLine("function SetDisplay" + ClientID + "(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine(" var index  = ctrl.selectedIndex;");
            sb.AppendLine(" var selValue = ctrl.options[index].value;");
            sb.AppendLine(" var intValue = parseInt(selValue);");
            // The array order must match the alternate server order, because the loop below maps
            // array index i to alternate server i+1.
            sb.AppendLine(" var authCtrls =new Array($get('" + _panAlternateServer1.ClientID + "'),");
            sb.AppendLine("                        $get('" + _panAlternateServer2.ClientID + "'),");
            sb.AppendLine("                        $get('" + _panAlternateServer3.ClientID + "'),");
            sb.AppendLine("                        $get('" + _panAlternateServer4.ClientID + "'),");
            sb.AppendLine("                        $get('" + _panAlternateServer5.ClientID + "'),");
            sb.AppendLine("                        $get('" + _panAlternateServer6.ClientID + "'),");
            sb.AppendLine("                        $get('" + _panAlternateServer7.ClientID + "'),");
            sb.AppendLine("                        $get('" + _panAlternateServer8.ClientID + "'));");
            sb.AppendLine(" for (var i=0; i<authCtrls.length; i++) ");
            sb.AppendLine(" {");
            sb.AppendLine("    authCtrls[i].style.display = 'none';");
            // Alternate panel i+1 is shown when the chosen count is at least i+1. For example, a
            // count of 3 shows alternates 1 to 3 and hides 4 to 8.
            sb.AppendLine("    if(intValue >= i+1)");
            sb.AppendLine("        authCtrls[i].style.display = 'inline';");
            sb.AppendLine(" }");
            sb.AppendLine("}");

            AppendResetFunction(sb, "SetMappedNameDropDown", "_DdSearchMappedName");
            AppendResetFunction(sb, "SetMappedSurnameNameDropDown", "_DdSearchSurnameGiven");
            AppendResetFunction(sb, "SetMappedDisplayNameDropDown", "_DdSearchDisplayName");

            sb.AppendLine("</script>");

            return sb.ToString();
        }

        // Writes a script function that sets each server's drop-down to 1 when its checkbox is not ticked
        private static void AppendResetFunction(StringBuilder sb, string functionName, string itemName)
        {
            // The order here only sets the order of the generated if-blocks. The names must match
            // the server controls' IDs, because they form part of the client element ids.
            string[] servers = new string[]
            {
                "_LdapPrimaryServer",
                "_LdapAlternateServer1",
                "_LdapAlternateServer2",
                "_LdapAlternateServer3",
                "_LdapAlternateServer4",
                "_LdapAlternateServer5",
                "_LdapAlternateServer6",
                "_LdapAlternateServer7",
                "_LdapAlternateServer8"
            };

            sb.AppendLine("function " + functionName + "(ctrl)");
            sb.AppendLine("{");
            foreach (string server in servers)
            {
                // The element ids are built from a fixed naming-container path rather than from
                // ClientID, so the script finds the fields only while this control sits at that
                // exact place in the page tree. Renaming any parent control or moving this control
                // breaks the lookups, and getElementById then returns null and the script fails
                // when it runs.
                string prefix = "ConfigSetTabCtrl1_DTabs_ExternalServerCtrl1_LdapCtrl_" + server + "_" + itemName + "_" + itemName;
                sb.AppendLine("if(!document.getElementById('" + prefix + "_chkEnabled').checked)");
                sb.AppendLine("{");
                // A server whose option is not ticked has its drop-down set to 1, which puts the
                // unticked search-attribute setting back to its default before the form is
                // submitted.
                sb.AppendLine("document.getElementById('" + prefix + "_DdValue').value =1;");
                sb.AppendLine("}");
            }
            sb.AppendLine("}");
        }

        private string SetAlternateNameSearchToYes()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("SetMappedNameDropDown(this);");
            sb.AppendLine("SetMappedSurnameNameDropDown(this);");
            sb.AppendLine("SetMappedDisplayNameDropDown(this);");
            sb.AppendLine("</script>");


            return sb.ToString();
        }
    }

}
