namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using Obrefen.CWW.Discovery;
    using Obrefen.CWW.Discovery.ComputerDiscovery;
    using Obrefen.CWW.CWWLib.Entities;
    using Obrefen.CWW.CWWLib.Services;
    using Obrefen.Net.Address;
    using Obrefen.CWW.XrxDiscoveryConst;

    /// <summary>
    /// Writes out reports
    /// </summary>
    public partial class ReportWriter : Obrefen.CWW.CWWLib.Base
    {
        #region methods
        /// <summary>
        /// This method will write the DiscoverySettings to HTML Format
        /// </summary>
        private void WriteHtmlDiscoveryDetails()
        {
            // Writes the whole discovery section as one table, then closes it and appends the
            // exclusions table and the SNMP settings, in that order. Each row is written as a
            // label cell followed by a value cell, and every row opened with "<tr>" must be closed
            // with "</tr>" before the next one starts.
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px;\" border-collapse:collapse;>");
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DISCOVERIES")), true,"#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            //first column is SubHeading , Second Data Column and third Edit button if any
            EmptyColumn();
            //Now the table headings    
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DISCOVERY_METHODS")), true,"#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            MethodSettingsDisc objMethodSettingsDisc = new MethodSettingsDisc();
            // Only the methods returned here are reported. A null or empty array prints a single
            // "no data" line instead of method rows, but the table is still closed and the
            // exclusion and SNMP sections are still written.
            int[] discoverypks = objMethodSettingsDisc.GetAllVisibleDiscoveryMethodPks();
            if (discoverypks == null || discoverypks.Length == 0)
            {
                objHTMLWriter.WriteLine("<br><span class=\"title\">" + _LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") + "<br>");
            }
            else
            {
                foreach (int discpk in discoverypks)
                {
                    // A method whose NameOriginal is null or empty is skipped entirely, so it gets
                    // no header, schedule or communication rows.
                    NamedDiscMethod module = new NamedDiscMethod(GS, discpk, LangID);
                    if (module != null)
                    {
                        if (!string.IsNullOrEmpty(module.NameOriginal))
                        {
                            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DISCOVERY_NAME") + " : " + module.NameOriginal), true, "#DDDDDD"));
                            objHTMLWriter.WriteLine("</tr>");
                            WriteXdmSecuriyHeader("SDE_IDENTITY");
                            WriteXdmSecurityDataValue("SDE_COMMENT", module.Comment);
                            WriteXdmSecurityDataValue("SDE_TYPE", Common.getDiscoveryMethodType(module.Type, LangObject, LangID));
                            EmptyColumn();
                            objHTMLWriter.WriteLine("<tr>");
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingFillBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DISCOVERY_SCHEDULE")), true));
                            objHTMLWriter.WriteLine("</tr>");
                            // The same variable first holds the "not scheduled" text and is then
                            // overwritten with the interval text. If an interval type other than
                            // Daily, Hourly, Weekly or Monthly reaches the else branch, the "not
                            // scheduled" text is still printed, but the next scheduled date and
                            // time follow it.
                            string notScheduledtext = LangObject.getString(LangID, "SDE_NOT_SCHEDULED");

                            if (module.Schedule.IntervalType == Obrefen.Scheduler.IntervalEnum.None)
                                WriteXdmSecurityDataValue("SDE_SCHEDULE", notScheduledtext);
                            else
                            {
                                if (module.Schedule.IntervalType == Obrefen.Scheduler.IntervalEnum.Daily)
                                {
                                    // For example, with Interval 3 this builds "<every> 3 <days>"
                                    // from the localized words. The Hourly, Weekly and Monthly
                                    // branches differ only in the unit key.
                                    notScheduledtext = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"), module.Schedule.Interval.ToString(), LangObject.getString(LangID, "SDE_DAYS"));

                                }
                                else if (module.Schedule.IntervalType == Obrefen.Scheduler.IntervalEnum.Hourly)
                                {
                                    notScheduledtext = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"), module.Schedule.Interval.ToString(), LangObject.getString(LangID, "SDE_HOURS"));
                                }
                                else if (module.Schedule.IntervalType == Obrefen.Scheduler.IntervalEnum.Weekly)
                                {
                                    notScheduledtext = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"), module.Schedule.Interval.ToString(), LangObject.getString(LangID, "SDE_WEEKS"));
                                }
                                else if (module.Schedule.IntervalType == Obrefen.Scheduler.IntervalEnum.Monthly)
                                {
                                    notScheduledtext = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"), module.Schedule.Interval.ToString(), LangObject.getString(LangID, "SDE_MONTHS"));
                                }
                                WriteXdmSecurityDataValue("SDE_SCHEDULE", notScheduledtext);
                                // The next run's date and time are written as two separate rows,
                                // using the short date and time formats of the current culture.
                                WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_DATE1", module.Schedule.NextScheduledTime.ToShortDateString());
                                WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_TIME", module.Schedule.NextScheduledTime.ToShortTimeString());
                            }
                            EmptyColumn();
                            // The addressing-mode block is written only for ADF and All_Methods
                            // types.
                            if (module.Type == E_DiscoveryType.ADF || module.Type==E_DiscoveryType.All_Methods)
                            {
                                objHTMLWriter.WriteLine("<tr>");
                                objHTMLWriter.Write(WrapStringWithTagsSubheadingFillBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_ADDRESSING_MODE")), true));
                                objHTMLWriter.WriteLine("</tr>");
                                string addrreText = "";
                                if (module.IPAddressAutomaticImport)
                                    addrreText = _LangObject.getString(_LangID, "SDE_AUTOMATIC_ADDRESSING");
                                else
                                    addrreText = _LangObject.getString(_LangID, "SDE_MANUAL_ADDRESS");
                                WriteXdmSecurityDataValue("SDE_MODE", addrreText);
                                EmptyColumn();
                                // In manual mode the label cell opened here is shared with the
                                // first address. Each later address starts a new row with an empty
                                // label cell, and no new row is opened after the last address,
                                // because the row closed inside the loop is the last one. An empty
                                // list writes a single "blank" value cell instead.
                                if (!module.IPAddressAutomaticImport)
                                {

                                    objHTMLWriter.WriteLine("<tr>");
                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingFillBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_MANUALLY_SPECIFIED_IP")), true));
                                    objHTMLWriter.WriteLine("</tr>");
                                    objHTMLWriter.WriteLine("<tr>");
                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENT_IP_ADDRESSES"))));
                                    if (module.IPAddressList.Count == 0)
                                    {
                                        objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_IP_ADDRESS_BLANK"))));
                                    }
                                    else
                                    {
                                        for (int index = 0; index < module.IPAddressList.Count; index++)
                                        {
                                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(module.IPAddressList[index].ToString("UI"))));
                                            objHTMLWriter.WriteLine("</tr>");
                                            // This guard keeps an unclosed "<tr>" from being left
                                            // after the final entry. The same pattern is repeated
                                            // below for subnets and domains.
                                            if (index != module.IPAddressList.Count - 1)
                                            {
                                                objHTMLWriter.WriteLine("<tr>");
                                                objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                                            }
                                        }
                                        
                                    }
                                    EmptyColumn();
                                }
                                else
                                {
                                    objHTMLWriter.WriteLine("<tr>");
                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingFillBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_AUTOMATICALLY_RETRIEVED_IP")), true));
                                    objHTMLWriter.WriteLine("</tr>");
                                    // An empty or null UNC path is shown as "does not exist"
                                    // rather than as an empty cell.
                                    if (!string.IsNullOrEmpty(module.IPAddressAutomaticImportFileUnc))
                                        WriteXdmSecurityDataValue("SDE_FILE_NAME_UNC", module.IPAddressAutomaticImportFileUnc);
                                    else
                                        WriteXdmSecurityDataValue("SDE_FILE_NAME_UNC", LangObject.getAllStringsByEnumName(LangID, "SDE_DOES_NOT_EXIST"));

                                    objHTMLWriter.WriteLine("<tr>");
                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "Retrieved Content"))));

                                    // This branch already requires IPAddressAutomaticImport to be
                                    // true, so this check always holds here and the "does not
                                    // exist" branch below is not taken.
                                    if(module.IPAddressAutomaticImport)
                                    {
                                        if (module.IPAddressList.Count == 0)
                                        {
                                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_IP_ADDRESS_BLANK"))));
                                        }
                                        else
                                        {
                                            for (int index = 0; index < module.IPAddressList.Count; index++)
                                            {
                                                objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(module.IPAddressList[index].ToString("UI"))));
                                                objHTMLWriter.WriteLine("</tr>");
                                                if (index != module.IPAddressList.Count - 1)
                                                {
                                                    objHTMLWriter.WriteLine("<tr>");
                                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(LangObject.getAllStringsByEnumName(LangID, "SDE_DOES_NOT_EXIST"))));
                                        objHTMLWriter.WriteLine("</tr>");
                                    }                                    
                                    
                                    EmptyColumn();
                                }
                            }
                            // This condition is true for every type, because no value equals both
                            // ADF and All_Methods. What gets written below is decided only by the
                            // inner type checks.
                            if (module.Type != E_DiscoveryType.ADF || module.Type != E_DiscoveryType.All_Methods)
                            {
                                if (module.Type == E_DiscoveryType.CBS || module.Type == E_DiscoveryType.OnlyCAS || module.Type == E_DiscoveryType.MSS)
                                {
                                    WriteXdmSecuriyHeader("SDE_METHOD_SCANNING_SUBNETS");
                                    // A HopCount of -1 means no hop limit, and the row reads "all
                                    // subnets within". Any other value is printed as a hop count,
                                    // for example "<limit subnet scan> 4 <hops>".
                                    if (!(module.HopCount == -1))
                                    {
                                        WriteXdmSecurityDataValue("SDE_METHOD1", string.Format("{0} {1} {2}", LangObject.getAllStringsByEnumName(LangID, "SDE_LIMIT_SUBNET_SCAN"), module.HopCount.ToString(), LangObject.getString(LangID, "SDE_HOPS")));
                                    }
                                    else
                                    {
                                        WriteXdmSecurityDataValue("SDE_METHOD1", LangObject.getString(LangID, "SDE_ALL_SUBNETS_WITHIN"));
                                    }
                                    EmptyColumn();
                                }
                                if (module.Type == E_DiscoveryType.AD || module.Type == E_DiscoveryType.OnlyCAS)
                                {
                                    WriteXdmSecuriyHeader("SDE_SUBNETS_FOUND_LAST");
                                    // This row is opened with the "subnets" label and its value
                                    // cells come from the AD or OnlyCAS branch below. For AD with
                                    // a null SubnetAddresses, no value cell is written and no
                                    // "</tr>" closes the row.
                                    objHTMLWriter.WriteLine("<tr>");
                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SUBNETS"))));
                                    IDiscovery discovery = null;
                                    // The discovery object is fetched for both AD and OnlyCAS, but
                                    // only the OnlyCAS branch reads from it.
                                    discovery = CxrxDiscovery.GetCxrxDiscovery(false);
                                    if (module.Type == E_DiscoveryType.AD)
                                    {
                                        if (module.SubnetAddresses != null)
                                        {
                                            if (module.SubnetAddresses.Count > 0)
                                            {
                                                for (int index = 0; index < module.SubnetAddresses.Count; index++)
                                                {
                                                    string strData = string.Format("{0} | {1} ", module.SubnetAddresses[index].subNetIP, module.SubnetAddresses[index].subNetMask);


                                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(strData)));
                                                    objHTMLWriter.WriteLine("</tr>");
                                                    if (index != module.SubnetAddresses.Count - 1)
                                                    {
                                                        objHTMLWriter.WriteLine("<tr>");
                                                        objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                                                    }
                                                }
                                                
                                            }
                                            else
                                            {
                                                objHTMLWriter.WriteLine(WrapStringWithTagsSubheadingBorder(LangObject.getString(LangID, "SDE_SUBNET_ADDRESS_BLANK")));
                                            }
                                        }
                                    }
                                    
                                    if (module.Type == E_DiscoveryType.OnlyCAS)
                                    {
                                        System.Collections.ArrayList subNetList;
                                        // The subnet list is read only when a discovery object
                                        // was returned.
                                        List<IpSubnet> allSubNetList= new List<IpSubnet>();
                                        if (discovery != null)
                                        {
                                            discovery.GetSubnetProperties(out subNetList);
                                            // Copies the untyped ArrayList into a typed list. The
                                            // loop casts each element to IpSubnet, so any element
                                            // of another type throws InvalidCastException.
                                            foreach (Obrefen.CWW.XrxDiscoveryConst.IpSubnet subnet in subNetList)
                                            {
                                                allSubNetList.Add(subnet);
                                            }
                                            if (allSubNetList.Count > 0)
                                            {
                                                for (int index = 0; index < allSubNetList.Count; index++)
                                                {
                                                    // For OnlyCAS the hop count of each subnet is
                                                    // appended after the mask, formatted by
                                                    // Common.formatHopCount.
                                                    string hopString = Common.formatHopCount(allSubNetList[index].subNetHopCnt, LangObject, LangID);
                                                    string strData = string.Format("{0} | {1} {2}", allSubNetList[index].subNetIP, allSubNetList[index].subNetMask, hopString);
                                                    

                                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(strData)));
                                                    objHTMLWriter.WriteLine("</tr>");
                                                    if (index != allSubNetList.Count - 1)
                                                    {
                                                        objHTMLWriter.WriteLine("<tr>");
                                                        objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                                                    }
                                                }                                            
                                            }
                                            else
                                            {
                                                objHTMLWriter.WriteLine(WrapStringWithTagsSubheadingBorder(LangObject.getString(LangID, "SDE_SUBNET_ADDRESS_BLANK")));
                                            }
                                        }
                                    }

                                    EmptyColumn();
                                }
                                if (module.Type == E_DiscoveryType.Domain)
                                {
                                    WriteXdmSecuriyHeader("SDE_DOMAINS");
                                    if (module.DomainList.Count == 0)
                                    {
                                        WriteXdmSecurityDataValue("SDE_INCLUDED_DOMAINS", LangObject.getString(LangID, "SDE_DOES_NOT_EXIST"));
                                    }
                                    else
                                    {
                                        // openningCount makes sure the empty label cell is written
                                        // only before the first managed domain. Domains not marked
                                        // CHECK are skipped and produce no row.
                                        int openningCount = 0;
                                        for (int index = 0; index < module.DomainList.Count; index++)
                                        {
                                            if (CompDomain.TRISTATE.CHECK == module.DomainList[index].ManagedDomain)
                                            {
                                                if (openningCount == 0)
                                                {
                                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                                                    openningCount++;
                                                }
                                                objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(module.DomainList[index].DomainName)));
                                                objHTMLWriter.WriteLine("</tr>");
                                                // This compares against the last index of the whole
                                                // list, not the last managed domain. If the final
                                                // entries are not CHECK, a "<tr>" and an empty cell
                                                // are left open after the last written domain.
                                                if (index != module.DomainList.Count - 1)
                                                {
                                                    objHTMLWriter.WriteLine("<tr>");
                                                    objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
                                                }
                                            }
                                        }
                                        openningCount = 0;
                                    }
                                }
                            }
                            objHTMLWriter.WriteLine("<tr>");
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingFillBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_COMMUNICATION_SETTINGS")), true));
                            objHTMLWriter.WriteLine("</tr>");
                            objHTMLWriter.WriteLine("<tr>");
                            // This row's value cell shows whether the timeout and retries are the
                            // method's own settings or the system defaults.
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SETTING"))));

                            int tmeout = -1;
                            int retries = -1;
                            SnmpSettingsTimeoutRetriesService snmpsettingservice = new SnmpSettingsTimeoutRetriesService(GS);
                            // The system defaults are loaded on every iteration even when the
                            // method has its own values, so this service call happens once per
                            // reported method.
                            SnmpSettingsTimeoutRetries sysDefSettings = snmpsettingservice.GetBySystemDefault();
                            string datasetting = "";
                            // A Timeout of -1 means the method uses the system defaults. Any other
                            // value means both the method's Timeout and its Retry are shown, so
                            // Retry is taken from the method even if only Timeout was set.
                            if (module.Timeout != -1)
                            {
                                datasetting = _LangObject.getString(_LangID, "SDE_USER_SPECIFIED");

                                tmeout = module.Timeout;
                                retries = module.Retry;
                            }
                            else
                            {
                                datasetting = _LangObject.getString(_LangID, "SDE_SYSTEM_DEFAULT");

                                tmeout = sysDefSettings.Timeout;
                                retries = sysDefSettings.Retries;
                            }


                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(datasetting));
                            objHTMLWriter.WriteLine("</tr>");
                            objHTMLWriter.WriteLine("<tr>");
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(_LangObject.getString(_LangID, "SDE_TIMEOUT_PER_PRINTER")));
                            // The timeout is printed as whole seconds with a localized unit, for
                            // example "5 <seconds>".
                            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(tmeout.ToString() + " " + _LangObject.getString(_LangID, "SDE_SECONDS")));
                            objHTMLWriter.WriteLine("</tr>");

                            WriteXdmSecurityDataValue("SDE_RETRIES", retries.ToString());

                            EmptyColumn();
                            // OnlyCAS methods get no applicability section at all.
                            if (module.Type != E_DiscoveryType.OnlyCAS)
                            {
                                objHTMLWriter.WriteLine("<tr>");
                                objHTMLWriter.Write(WrapStringWithTagsSubheadingFillBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DISCOVERY_APPLICABILITY")), true));
                                objHTMLWriter.WriteLine("</tr>");
                                string application = "";
                                // Applicability values other than the three listed are shown as
                                // "undefined".
                                if (module.Applicability == E_DISCOVERY_APPLICABILITY.DEVICES)
                                {
                                    application = _LangObject.getString(_LangID, "SDE_PRINTERS");
                                }
                                else if (module.Applicability == E_DISCOVERY_APPLICABILITY.COMPUTER_DEVICES)
                                {
                                    application = _LangObject.getString(_LangID, "SDE_COMPUTERS_PRINTERS");
                                }
                                else if (module.Applicability == E_DISCOVERY_APPLICABILITY.COMPUTERS)
                                {
                                    application = _LangObject.getString(_LangID, "SDE_COMPUTERS");
                                }
                                else
                                {
                                    application = _LangObject.getString(_LangID, "SDE_UNDEFINED");
                                }
                                // AD methods always show "printer" here in place of their stored
                                // applicability. Because the first branch covers every type except
                                // AD, the MSS part of the else-if condition is never the deciding
                                // test.
                                if (module.Type != E_DiscoveryType.AD)
                                {
                                    WriteXdmSecurityDataValue("SDE_APPLICABILITY", application);
                                }
                                else if (module.Type == E_DiscoveryType.AD || module.Type == E_DiscoveryType.MSS)
                                {
                                    WriteXdmSecurityDataValue("SDE_APPLICABILITY", LangObject.getString(LangID, "SDE_PRINTER"));
                                }
                                // This condition is true for every type except AD.
                                if (module.Type != E_DiscoveryType.AD || !(module.Type == E_DiscoveryType.MSS))
                                {
                                    string snmpdependency = "";
                                    // The SNMP and ICMP flags read the other way round from their
                                    // names. True means "do nothing" and false means "probe
                                    // further".
                                    if (module.SnmpDependency)
                                        snmpdependency = _LangObject.getString(_LangID, "SDE_DO_NOTHING_SNMP");
                                    else
                                        snmpdependency = _LangObject.getString(_LangID, "SDE_PROBE_FURTHER_SNMP");
                                    string icmpdependency = "";
                                    if (module.IcmpDependency)
                                        icmpdependency = _LangObject.getString(_LangID, "SDE_DO_NOTHING_ICMP");
                                    else
                                        icmpdependency = _LangObject.getString(_LangID, "SDE_PROBE_FURTHER_ICMP");
                                    string detailedcomputerproperties = "";
                                    if (module.DetailedComputerProperties)
                                        detailedcomputerproperties = _LangObject.getString(_LangID, "SDE_BASIC_DETAILED_PROPERTIES");
                                    else
                                        detailedcomputerproperties = _LangObject.getString(_LangID, "SDE_BASIC_PROPERTIES");
                                    // The dependency rows below are written only for CBS, ADF or
                                    // Domain types, and for COMPUTERS also for All_Methods. For
                                    // any other applicability, the computer-properties row is
                                    // written for every type that reaches this point.
                                    if (module.Applicability == E_DISCOVERY_APPLICABILITY.DEVICES)
                                    {
                                        if (!(module.Type != E_DiscoveryType.CBS && module.Type != E_DiscoveryType.ADF)
                                            || module.Type == E_DiscoveryType.Domain)
                                        WriteXdmSecurityDataValue("SDE_SNMP_V1V2_DEPENDENCY", snmpdependency);
                                    }
                                    else if (module.Applicability == E_DISCOVERY_APPLICABILITY.COMPUTERS)
                                    {
                                        if (!(module.Type != E_DiscoveryType.CBS && module.Type != E_DiscoveryType.ADF && module.Type != E_DiscoveryType.All_Methods)
                                            || module.Type == E_DiscoveryType.Domain)
                                        {
                                            WriteXdmSecurityDataValue("SDE_ICMP_DEPENDENCY_COMPUTER", icmpdependency);
                                            WriteXdmSecurityDataValue("SDE_COMPUTER_PROPERTIES_RETRIEVE", detailedcomputerproperties);
                                        }                                        
                                    }
                                    else
                                    {
                                        if (!(module.Type != E_DiscoveryType.CBS && module.Type != E_DiscoveryType.ADF)
                                            || module.Type == E_DiscoveryType.Domain)
                                        {
                                            WriteXdmSecurityDataValue("SDE_SNMP_V1V2_DEPENDENCY", snmpdependency);
                                            WriteXdmSecurityDataValue("SDE_ICMP_DEPENDENCY_COMPUTER", icmpdependency);
                                        }
                                        WriteXdmSecurityDataValue("SDE_COMPUTER_PROPERTIES_RETRIEVE", detailedcomputerproperties);
                                    }                                    
                                }
                                if (module.Type == E_DiscoveryType.Domain)
                                {
                                    // The two computer-address query rows apply only to Domain
                                    // methods that include computers.
                                    if (module.Applicability == E_DISCOVERY_APPLICABILITY.COMPUTERS || module.Applicability == E_DISCOVERY_APPLICABILITY.COMPUTER_DEVICES)
                                    {
                                        if (module.ComputerDomainToQueryAllComputerAddresses)
                                        {
                                            WriteXdmSecurityDataValue("SDE_COMPUTER_ADDRESSES_QUERY", LangObject.getString(LangID, "SDE_QUERY_ALL_COMPUTER"));
                                        }
                                        else
                                        {
                                            WriteXdmSecurityDataValue("SDE_COMPUTER_ADDRESSES_QUERY", LangObject.getString(LangID, "SDE_ONLY_QUERY_COMPUTERS"));
                                        }
                                        if (module.ComputerDomainToAddAllComputers)
                                        {
                                            WriteXdmSecurityDataValue("SDE_COMPUTERS_ADD_APPLICATION", LangObject.getString(LangID, "SDE_ADD_ALL_QUERIED"));
                                        }
                                        else
                                        {
                                            WriteXdmSecurityDataValue("SDE_COMPUTERS_ADD_APPLICATION", LangObject.getString(LangID, "SDE_ONLY_ADD_COMPUTERS"));
                                        }
                                    }
                                }
                                EmptyColumn();
                            }
                        }
                    }
                }
            }
            // The discovery table is closed before the exclusions and SNMP sections are written,
            // because each of those writes its own table.
            objHTMLWriter.WriteLine("</table>");
            objHTMLWriter.Write("<br/>");
            WriteHtmlDiscoveryIPExclusions();
            objHTMLWriter.Write("<br/>");
            WriteHtmlSnmpSettings();
        }
        /// <summary>
        /// This method will write the DiscoveryIPExclusions to HTML Format
        /// </summary>
        private void WriteHtmlDiscoveryIPExclusions()
        {
            // Writes the broadcast behaviour row, followed by one row for each kind of excluded
            // address: IP subnets, then IP ranges, then DNS names. All entries of the same kind
            // are joined into a single cell with "<br/>" separators.
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px\"; border-collapse:collapse;>");
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DISCOVERY_EXCLUSIONS")), true,"#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            string broadcast = "";
            //first column is SubHeading , Second Data Column and third Edit button if any            
            DiscoveryIPExclusionSettingsService disoverIpExclServices = new DiscoveryIPExclusionSettingsService(GS);
            DiscoveryIPExclusionSettings objDiscoveryIPExclusionSettings = disoverIpExclServices.GetDiscoveryIPExclusionSettings();
            // The settings object is dereferenced without a null check, so the service must always
            // return an instance.
            if (objDiscoveryIPExclusionSettings.PreventBroadcastsToExcludedAddresses)
                broadcast = _LangObject.getString(_LangID, "SDE_PREVENT_BROADCASTS_FROM");
            else
                broadcast = _LangObject.getString(_LangID, "SDE_ALLOW_BROADCAST_REACH");

            WriteXdmSecurityDataValue("SDE_BROADCAST_BEHAVIOR_SUBNETS", broadcast);
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENT_IP_ADDRESSES"))));
            // ipsubnet, iprange and dnsname are declared outside the loop. For a subnet entry
            // whose IpAddress is null, the previous subnet's text is appended again, or an empty
            // string if there was none. The range and DNS branches append only when their object
            // is not null.
            string ipsubnet = "";
            string iprange = "";
            string dnsname = "";
            System.Text.StringBuilder ipSubnetStrBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder ipRangeStrBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder dnsnameStrBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < objDiscoveryIPExclusionSettings.ExcludedAddresses.Count; i++)
            {
                Obrefen.Net.Address.ITalriraAddress objIXrxAddress = objDiscoveryIPExclusionSettings.ExcludedAddresses[i];
                if (objIXrxAddress.ClassFamily == ClassFamily.IP_SUBNET)
                {
                    if (objIXrxAddress.IpAddress != null)
                    {
                        if (String.IsNullOrEmpty(objIXrxAddress.IpAddress.Comment))
                            ipsubnet = objIXrxAddress.IpAddress.ToString() + " | " + objIXrxAddress.IpAddress.Mask.ToString();
                        else
                            ipsubnet = objIXrxAddress.IpAddress.ToString() + " | " + objIXrxAddress.IpAddress.Mask + " (" + objIXrxAddress.IpAddress.Comment + ")";
                    }
                    ipSubnetStrBuilder.AppendFormat("{0} {1}", fixSpecialChars(ipsubnet),"<br/>");
                }
                if (objIXrxAddress.ClassFamily == ClassFamily.IP_RANGE)
                {
                    if (objIXrxAddress.IpRange != null)
                    {
                        if (String.IsNullOrEmpty(objIXrxAddress.IpRange.Comment))
                            iprange = objIXrxAddress.IpRange.StartIpAddress.ToString() + " - " + objIXrxAddress.IpRange.EndIpAddress.ToString() + " | " + objIXrxAddress.IpRange.Mask.ToString();
                        else
                            iprange = objIXrxAddress.IpRange.StartIpAddress.ToString() + " - " + objIXrxAddress.IpRange.EndIpAddress.ToString() + " | " + objIXrxAddress.IpRange.Mask.ToString() + " (" + objIXrxAddress.IpRange.Comment + ")";
                        ipRangeStrBuilder.AppendFormat("{0} {1}", fixSpecialChars(iprange),"<br/>");
                        
                    }
                }
                if (objIXrxAddress.ClassFamily == ClassFamily.DNS)
                {
                    if (objIXrxAddress.DnsAddress != null)
                    {
                        if (String.IsNullOrEmpty(objIXrxAddress.DnsAddress.Comment))
                            dnsname = objIXrxAddress.DnsAddress.Name + " | " + objIXrxAddress.DnsAddress.Mask.ToString();
                        else
                            dnsname = objIXrxAddress.DnsAddress.Name + " | " + objIXrxAddress.DnsAddress.Mask.ToString() + " (" + objIXrxAddress.DnsAddress.Comment + ")";
                        dnsnameStrBuilder.AppendFormat("{0} {1}", fixSpecialChars(dnsname),"<br/>");                        
                    }
                }
            }
            // The accumulated text is written without fixSpecialChars because it contains the
            // "<br/>" markup; each entry is passed through fixSpecialChars before it is appended.
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(ipSubnetStrBuilder.ToString()));
            objHTMLWriter.WriteLine("</tr>");
            objHTMLWriter.WriteLine("<tr>");
            // The range and DNS rows have an empty label cell, so they line up under the "current
            // IP addresses" label. These rows are written even when their lists are empty.
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(ipRangeStrBuilder.ToString()));
            objHTMLWriter.WriteLine("</tr>");
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(""));
            objHTMLWriter.Write(WrapStringWithTagsSubheadingBorder(dnsnameStrBuilder.ToString()));
            objHTMLWriter.WriteLine("</tr>");
            // This second "</tr>" closes a row that was never opened here. The table closes right
            // after it.
            objHTMLWriter.WriteLine("</tr>");
            objHTMLWriter.WriteLine("</table>");
        }
        #endregion
    }
}
