using System;
using System.Collections;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.XrxDiscoveryConst;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : Base
    {
        /// <summary>
        /// Writes the SNMP section of the report as one table. It covers the printer get and set
        /// community names, the router get names, the trap port and community name, trap
        /// registration for newly discovered printers and how traps are received.
        /// </summary>
        private void WriteHtmlSnmpSettings()
        {
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px\"; border-collapse:collapse;>");


            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SNMP_V1V2")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_PRINTER_SNMP_GET")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENT_NAMES"))));

            string strCommunityName = "";
            ArrayList arrCommunityName;
            // One discovery instance is used for every community-name and trap read in this
            // method.
            IDiscovery discovery = CxrxDiscovery.GetCxrxDiscovery(false);
            discovery.ReadCommunityNameStrings(XrxDiscoveryConst.E_CommunityName.V1_V2_GetName, out arrCommunityName);

            if (arrCommunityName != null)
            {

                if (arrCommunityName.Count > 0)
                {
                    for (int i = 0; i < arrCommunityName.Count; i++)
                    {
                        // The "as string" cast gives null for a non-string entry, which fails this
                        // test, so ToString is used for it. Only a true empty string is shown as
                        // the localized blank-name label, so an empty community name still gets a
                        // visible row.
                        if ((arrCommunityName[i] as string) == "")
                        {
                            strCommunityName = LangObject.getString(LangID, "SDE_BLANK_NAME");
                        }
                        else
                        {
                            strCommunityName = arrCommunityName[i].ToString();
                        }
                        // The first name shares the row opened with the "current names" label.
                        // Each name then closes the current row.
                        objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(strCommunityName)));
                        objHTMLWriter.WriteLine("</tr>");

                        // Every later name gets its own row with an empty label cell, so all names
                        // line up in the value column under the label. No row is opened after the
                        // last name.
                        if (i != arrCommunityName.Count - 1)
                        {
                            objHTMLWriter.WriteLine("<tr>");
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                        }
                    }
                }
            }


            EmptyColumn();

            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_PRINTER_SNMP_SET")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENT_NAMES"))));


            ArrayList arrPrtNames;
            discovery.ReadCommunityNameStrings(XrxDiscoveryConst.E_CommunityName.V1_V2_SetName, out arrPrtNames);

            if (arrPrtNames != null)
            {

                // The entries here are written by the same row scheme as the get names above.
                if (arrPrtNames.Count > 0)
                {
                    for (int i = 0; i < arrPrtNames.Count; i++)
                    {
                        if ((arrPrtNames[i] as string) == "")
                        {
                            strCommunityName = LangObject.getString(LangID, "SDE_BLANK_NAME");
                        }
                        else
                        {
                            strCommunityName = arrPrtNames[i].ToString();
                        }
                        objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(strCommunityName)));
                        objHTMLWriter.WriteLine("</tr>");

                        if (i != arrPrtNames.Count - 1)
                        {
                            objHTMLWriter.WriteLine("<tr>");
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                        }

                    }
                }
            }


            EmptyColumn();

            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_ROUTER_SNMP_GET")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENT_NAMES"))));


            ArrayList arrRouterNames;
            discovery.ReadCommunityNameStrings(XrxDiscoveryConst.E_CommunityName.Router_GetName, out arrRouterNames);

            if (arrRouterNames != null)
            {

                if (arrRouterNames.Count > 0)
                {
                    for (int i = 0; i < arrRouterNames.Count; i++)
                    {
                        if ((arrRouterNames[i] as string) == "")
                        {
                            strCommunityName = LangObject.getString(LangID, "SDE_BLANK_NAME");
                        }
                        else
                        {
                            strCommunityName = arrRouterNames[i].ToString();
                        }
                        objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(strCommunityName)));
                        objHTMLWriter.WriteLine("</tr>");

                        if (i != arrRouterNames.Count - 1)
                        {
                            objHTMLWriter.WriteLine("<tr>");
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                        }
                    }
                }
            }

            EmptyColumn();


            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SNMP_TRAP_SETTINGS")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            string strTrapComName = "";
            int iTrapComPort = 0;

            // Both values come back through out parameters. The port is written as a number, so
            // zero is shown as "0".
            discovery.GetTrapParameters(out strTrapComName, out iTrapComPort);

            WriteXdmSecurityDataValue("SDE_SERVER_COMMUNITY_NAME", strTrapComName);

            WriteXdmSecurityDataValue("SDE_SERVER_PORT_DEFAULT", iTrapComPort.ToString());

            EmptyColumn();


            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_NEWLY_DISCOVERED_PRINTER")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            string strTrapSelection = "";
            // A stored value that matches none of these cases leaves the behavior text empty.
            switch ((TrapSelectionType)GS.gs_trapSelection)
            {
                case TrapSelectionType.DoNotRegister:
                    strTrapSelection = LangObject.getString(LangID, "SDE_DO_NOT_REGISTER");
                    break;
                case TrapSelectionType.RegisterForAll:
                    strTrapSelection = LangObject.getString(LangID, "SDE_REGISTER_TRAPS_ALL");
                    break;
                case TrapSelectionType.RegisterForSelected:
                    strTrapSelection = LangObject.getString(LangID, "SDE_REGISTER_TRAPS_SELECTED");
                    break;
            }

            WriteXdmSecurityDataValue("SDE_BEHAVIOR", strTrapSelection);


            int iTrapME = GS.gs_trapSelectedManf;

            string strManfEnabled = "";

            // The per-maker rows are written only when registration is limited to selected makers.
            // In the other modes the section holds just the behavior row.
            if (GS.gs_trapSelection == (int)TrapSelectionType.RegisterForSelected)
            {
                // The stored value is a bit set with one flag per maker. Each row tests its own
                // flag. For example, if only the Obrefen and HP flags are set, those two rows read
                // Enabled and the other four read Disabled.
                if ((iTrapME & (int)TrapManufacturerType.Obrefen) > 0)
                    strManfEnabled = LangObject.getString(LangID, "SDE_ENABLED");
                else
                    strManfEnabled = LangObject.getString(LangID, "SDE_DISABLED");

                WriteXdmSecurityDataValue("SDE_OBREFEN", strManfEnabled);


                if ((iTrapME & (int)TrapManufacturerType.Dell) > 0)
                    strManfEnabled = LangObject.getString(LangID, "SDE_ENABLED");
                else
                    strManfEnabled = LangObject.getString(LangID, "SDE_DISABLED");

                WriteXdmSecurityDataValue("SDE_DELL", strManfEnabled);


                if ((iTrapME & (int)TrapManufacturerType.EFI) > 0)
                    strManfEnabled = LangObject.getString(LangID, "SDE_ENABLED");
                else
                    strManfEnabled = LangObject.getString(LangID, "SDE_DISABLED");

                WriteXdmSecurityDataValue("SDE_EFI", strManfEnabled);



                if ((iTrapME & (int)TrapManufacturerType.HP) > 0)
                    strManfEnabled = LangObject.getString(LangID, "SDE_ENABLED");
                else
                    strManfEnabled = LangObject.getString(LangID, "SDE_DISABLED");

                WriteXdmSecurityDataValue("SDE_HEWLETTPACKARD", strManfEnabled);


                if ((iTrapME & (int)TrapManufacturerType.Brivotix) > 0)
                    strManfEnabled = LangObject.getString(LangID, "SDE_ENABLED");
                else
                    strManfEnabled = LangObject.getString(LangID, "SDE_DISABLED");

                WriteXdmSecurityDataValue("SDE_BRIVOTIX", strManfEnabled);

                if ((iTrapME & (int)TrapManufacturerType.Ricoh) > 0)
                    strManfEnabled = LangObject.getString(LangID, "SDE_ENABLED");
                else
                    strManfEnabled = LangObject.getString(LangID, "SDE_DISABLED");

                WriteXdmSecurityDataValue("SDE_RICOH", strManfEnabled);
            }

            EmptyColumn();


            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_INTELLIGENT_TRAP_RECEPTION")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            string strTrReception = "";

            // A true result selects the collect-traps text, and false selects the immediate device
            // query text.
            if (discovery.GetIntelligentTrapReceptionDelay())
                strTrReception = LangObject.getString(LangID, "SDE_COLLECT_TRAPS_30");
            else
                strTrReception = LangObject.getString(LangID, "SDE_IMMEDIATELY_QUERY_DEVICE");

            WriteXdmSecurityDataValue("Reception", strTrReception);

            // This closes the last data row and the SNMP table.
            objHTMLWriter.WriteLine("</tr></table>");
            objHTMLWriter.WriteLine("<br/>");


        }

        /// <summary>
        /// Writes the network section. It covers the SMTP server, port, sender, encoding, size
        /// limit, attachment handling and user name, then the proxy settings, and then appends the
        /// network usage settings.
        /// </summary>
        private void WriteHtmlNetworkSettings()
        {
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px;\" border-collapse:collapse;>");

            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringHeaderWithTagsColumnSpan(fixSpecialChars(_LangObject.getString(_LangID, "SDE_NETWORK_CONFIGURATION")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringHeaderWithTagsColumnSpan(fixSpecialChars(_LangObject.getString(_LangID, "SDE_NETWORK_CONNECTIVITY")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");


            WriteHeaderWithColumnspan("SDE_SMTP_SERVER");

            WriteDataValueWithSpan("SDE_NAME_IP_ADDRESS", GS.gs_smtpServer);

            string strSMTPPort = "25";

            // A stored port of zero is shown as 25, the same value the string starts with.
            if (GS.gs_smtpPort == 0 || Common.isNull(GS.gs_smtpPort))
                strSMTPPort = "25";
            else
                strSMTPPort = GS.gs_smtpPort.ToString();


            WriteDataValueWithSpan("SDE_PORT", strSMTPPort);


            WriteDataValueWithSpan("SDE_FROM_EMAIL_ADDRESS", GS.gs_smtpFromAddress);

            WriteDataValueWithSpan("SDE_MESSAGE_ENCODING", GS.gs_smtpMsgEncoding);
            // The size is shown as the stored number followed by the localized megabyte unit.
            WriteDataValueWithSpan("SDE_MAXIMUM_MESSAGE_SIZE", GS.gs_attachmentSize.ToString() + " " + LangObject.getString(LangID, "SDE_MB"));

            string AttachmentValue = "";
            // Any option other than Attach or AttachSize is reported as store-on-server-and-send.
            if (GS.gs_attachmentOption == (int)AttachmentOptions.Attach)
                AttachmentValue = LangObject.getString(LangID, "SDE_ATTACH_EMAIL");
            else if (GS.gs_attachmentOption == (int)AttachmentOptions.AttachSize)
                AttachmentValue = LangObject.getString(LangID, "SDE_ATTACH_EMAIL_UNLESS") + " " + LangObject.getString(LangID, "SDE_MAXIMUM_MESSAGE_SIZE");
            else
                AttachmentValue = LangObject.getString(LangID, "SDE_STORE_SERVER_SEND");

            WriteDataValueWithSpan("SDE_ATTACHMENTS_OPTIONS_REPORTS", AttachmentValue);

            WriteDataValueWithSpan("SMTP Security User Name", GS.gs_smtpUsername);

            EmptyColumn();

            Proxy proxy = new Proxy(GS);
            string strProxySelected = "";

            WriteHeaderWithColumnspan("SDE_PROXY_SERVER");

            // Only the Specified and UseIE modes count as enabled.
            if ((proxy.Mode == Proxy.ProxyMode.Specified) || (proxy.Mode == Proxy.ProxyMode.UseIE))
                strProxySelected = LangObject.getAllStringsByEnumName(LangID, "SDE_YES");
            else
                strProxySelected = LangObject.getAllStringsByEnumName(LangID, "SDE_NO");


            WriteDataValueWithSpan("SDE_ENABLED", strProxySelected);



            // The server, authentication, user and domain rows are written only when a proxy mode
            // is set. With mode None the section holds just the enabled row.
            if (proxy.Mode != Proxy.ProxyMode.None)
            {
                // An empty server name gives an empty value instead of a bare ":port" string.
                if (!String.IsNullOrEmpty(proxy.HttpServer))
                    WriteDataValueWithSpan("SDE_HTTP_PROXY_SERVER", (proxy.HttpServer) + ":" + proxy.HttpPort);
                else
                    WriteDataValueWithSpan("SDE_HTTP_PROXY_SERVER", "");

                if (!String.IsNullOrEmpty(proxy.HttpsServer))
                    WriteDataValueWithSpan("SDE_HTTPS_PROXY_SERVER", (proxy.HttpsServer) + ":" + proxy.HttpsPort);
                else
                    WriteDataValueWithSpan("SDE_HTTPS_PROXY_SERVER", "");

                string proxyAuthType = "";

                // An authentication mode not listed here leaves the value empty.
                switch (proxy.AuthenticationMode)
                {
                    case Proxy.AuthenticationType.AutoDetect:
                        proxyAuthType = LangObject.getString(LangID, "SDE_AUTO_DETECT");
                        break;
                    case Proxy.AuthenticationType.Basic:
                        proxyAuthType = LangObject.getString(LangID, "SDE_BASIC");
                        break;
                    case Proxy.AuthenticationType.Digest:
                        proxyAuthType = LangObject.getString(LangID, "SDE_DIGEST");
                        break;
                    case Proxy.AuthenticationType.Kerberos:
                        proxyAuthType = LangObject.getString(LangID, "SDE_KERBEROS");
                        break;
                    case Proxy.AuthenticationType.Negotiate:
                        proxyAuthType = LangObject.getString(LangID, "SDE_NEGOTIATE");
                        break;
                    case Proxy.AuthenticationType.NTLM:
                        proxyAuthType = LangObject.getString(LangID, "SDE_NTLM");
                        break;
                }

                WriteDataValueWithSpan("SDE_AUTHENTICATION_TYPE", proxyAuthType);


                WriteDataValueWithSpan("SDE_USER_NAME", proxy.UserName);



                WriteDataValueWithSpan("SDE_DOMAIN", proxy.Domain);
                EmptyColumn();
            }

            // The usage settings are written after the proxy rows, whether or not a proxy is in
            // use.
            WriteHtmlNetWorkUsageConfigSettings();
        }
    }
}
