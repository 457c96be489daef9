using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Text ;
using System.Collections;
using System.Resources;
using System.Web.SessionState;
using System.Xml.Xsl;
using System.Timers;
using System.Web.UI;
using static Obrefen.CWW.Search;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using System.Security.Cryptography.X509Certificates;
using System.Web.UI.WebControls.WebParts;
using Obrefen.DotNetLib.Print;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    public partial class TableControl : CWWBaseControl
    {
        void SearchEventHandler(object sender, Obrefen.CWW.Search.SearchEventArgs e)
        {
            IncludeQueueTable = false;
            string searchText = "";
            string searchFields = "";
            Hashtable filterAndSort;

            if (e.item == null)
            {
                SearchConstraint = "";
            }
            else if (e.searchText != "")
            {
                string dateFormatString = "101";
                switch (LangID)
                {
                    case "de":
                        dateFormatString = "104";
                        break;
                    case "es":
                    case "fr":
                    case "it":
                    case "pt":
                        dateFormatString = "103";
                        break;
                    case "ja":
                        dateFormatString = "111";
                        break;
                    default:
                        switch (LangSubID)
                        {
                            case null:
                                break;

                            default:
                                switch (LangSubID.ToLower())
                                {
                                    case "us":
                                        dateFormatString = "101";
                                        break;

                                    default:
                                        dateFormatString = "103";
                                        break;
                                }
                                break;
                        }
                        break;
                }

                searchText = SecurityCommon.SecurityElementEscape(e.searchText);
                searchFields = SecurityCommon.SecurityElementEscape(e.item.Value);

                // Must escape single quote here (because the string will be used in SQL statement).
                string searchTextForSql = e.searchText.Replace("'", "''");

                // Must escape wildcard characters here (because they will be used in SQL statement).
                // Do not use the following characters : "[]",'%','_'
                // because they make pattern matching much more complicated.
                searchTextForSql = searchTextForSql.Replace("_", "[_]").Replace("%", "[%]");

                StringBuilder whereClause = new StringBuilder();

                if (Mode == GridModes.PrinterSoftwareVersions || Mode == GridModes.PrinterSoftwareList)
                {
                    if (ColumnInSearchList(searchFields, "do_WindowsName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', do_WindowsName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "do_FQDN"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', do_FQDN) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DomainNamePrevious"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_DomainNamePrevious) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_Name"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_Name) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DNSName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_DNSName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_IPAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_IPAddress) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_MACAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_MACAddress) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSTypeEXStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(c_OSTypeEXStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSVersion"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_OSVersion) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSBuildNumber"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_OSBuildNumber) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSComment"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_OSComment) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSManufacturer"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_OSManufacturer) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSSerialNumber"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_OSSerialNumber) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSServicePackLevel"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_OSServicePackLevel) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_OSOwnerName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_OSOwnerName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_CPUProcessors"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_CPUProcessors)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_CPUType"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_CPUType) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_CPUSpeedMHz"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_CPUSpeedMHz)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_CPULoadPercent"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_CPULoadPercent)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DevSerialNumber"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_DevSerialNumber) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DevManufacturer"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_DevManufacturer) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DevModel"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_DevModel) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DevChassisType"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertComputerChassisTypeToLanguage(c_DevChassisType,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DevBIOSVersion"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', c_DevBIOSVersion) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_PhysMemTotalMB"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_PhysMemTotalMB)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_PhysMemFreeMB"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_PhysMemFreeMB)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_HDiskTotalMB"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_HDiskTotalMB)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_HDiskFreeMB"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_HDiskFreeMB)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_HDiskSpoolerFreeMB"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.GetNumberOrSpace(c_HDiskSpoolerFreeMB)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_XrxAcctAgent"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(c_XrxAcctAgent,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_DiscoveryDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, c_DiscoveryDate)) + '/' + CONVERT(varchar(4), DATEPART(d, c_DiscoveryDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, c_DiscoveryDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),c_DiscoveryDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "c_HowFirstDiscovered"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertDiscoveryMethodToLanguage(c_HowFirstDiscovered,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_BasicFetchDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, c_BasicFetchDate)) + '/' + CONVERT(varchar(4), DATEPART(d, c_BasicFetchDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, c_BasicFetchDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),c_BasicFetchDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "c_BasicAttemptDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, c_BasicAttemptDate)) + '/' + CONVERT(varchar(4), DATEPART(d, c_BasicAttemptDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, c_BasicAttemptDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),c_BasicAttemptDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "c_DetailedFetchDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, c_DetailedFetchDate)) + '/' + CONVERT(varchar(4), DATEPART(d, c_DetailedFetchDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, c_DetailedFetchDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),c_DetailedFetchDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "c_DetailedAttemptDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, c_DetailedAttemptDate)) + '/' + CONVERT(varchar(4), DATEPART(d, c_DetailedAttemptDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, c_DetailedAttemptDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),c_DetailedAttemptDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "c_CombinedStatusCodeStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(c_CombinedStatusCodeStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_agentProductVersion"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', c_agentProductVersion) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "c_agentReportingServer"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', c_agentReportingServer) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.Reports)
                {
                    if (ColumnInSearchList(searchFields, "r_type"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.ConvertReportTypeToLanguage(r_type, r_reportStyleID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "r_reportName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', r_reportName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "r_reportStyle"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', r_reportStyle) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "r_comment"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', r_comment) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.AlertLog)
                {
                    if (ColumnInSearchList(searchFields, "atl_severity"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', CAST(atl_severity as varchar(255))) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "atl_date"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, atl_date)) + '/' + CONVERT(varchar(4), DATEPART(d, atl_date)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, atl_date)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),atl_date,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "atl_category"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', CAST(atl_category as varchar(255))) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "atl_description"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', atl_description) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.PrinterUploadedFirmwares)
                {
                    if (ColumnInSearchList(searchFields, "puf_manufacturerID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', puf_manufacturerID) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "puf_model"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', puf_model) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "puf_filename"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', puf_filename) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "puf_nicModel"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', puf_nicModel) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "puf_attachedFileName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', puf_attachedFileName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "puf_dateUploaded"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, puf_dateUploaded)) + '/' + CONVERT(varchar(4), DATEPART(d, puf_dateUploaded)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, puf_dateUploaded)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),puf_dateUploaded,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                }
                else if (Mode == GridModes.PolicySettings || Mode == GridModes.PolicyAssignedPrinters)
                {
                    if (ColumnInSearchList(searchFields, "pt_name"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', pt_name) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "pt_originalStartDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, pt_originalStartDate)) + '/' + CONVERT(varchar(4), DATEPART(d, pt_originalStartDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, pt_originalStartDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),pt_originalStartDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }

                    if (ColumnInSearchList(searchFields, "pt_startTime"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, pt_startTime)) + '/' + CONVERT(varchar(4), DATEPART(d, pt_startTime)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, pt_startTime)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),pt_startTime,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }

                    if (ColumnInSearchList(searchFields, "pt_endTime"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, pt_endTime)) + '/' + CONVERT(varchar(4), DATEPART(d, pt_endTime)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, pt_endTime)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),pt_endTime,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                }
                else if (Mode == GridModes.Devices)
                {
                    if (ColumnInSearchList(searchFields, "Name"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Name) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Description"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Description) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "LastEditedBy"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', LastEditedBy) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "DateLastEdited"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(d, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, DateLastEdited)) + ' ' + CONVERT(varchar(2), DATEPART(hh, DateLastEdited)) + ':' + CONVERT(varchar(2), DATEPART(mi, DateLastEdited)) + ' ' + RIGHT(DateLastEdited, 2) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),DateLastEdited,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "Enabled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(Enabled,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.Policies)
                {
                    if (ColumnInSearchList(searchFields, "PrintControlRule"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', PrintControlRule) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Description"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Description) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "LastEditedBy"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', LastEditedBy) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "DateLastEdited"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(d, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, DateLastEdited)) + ' ' + CONVERT(varchar(2), DATEPART(hh, DateLastEdited)) + ':' + CONVERT(varchar(2), DATEPART(mi, DateLastEdited)) + ' ' + RIGHT(DateLastEdited, 2) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),DateLastEdited,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "Enabled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(Enabled,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.DocumentTypes)
                {
                    if (ColumnInSearchList(searchFields, "dt_Name"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', dt_Name) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "LastEditedBy"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', LastEditedBy) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "DateLastEdited"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(d, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, DateLastEdited)) + ' ' + CONVERT(varchar(2), DATEPART(hh, DateLastEdited)) + ':' + CONVERT(varchar(2), DATEPART(mi, DateLastEdited)) + ' ' + RIGHT(DateLastEdited, 2) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),DateLastEdited,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                }
                else if (Mode == GridModes.PrintPolicyLog)
                {
                    if (ColumnInSearchList(searchFields, "UserName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', UserName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "DocumentName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', DocumentName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "PrinterName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', PrinterName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Message"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Message) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "PrintPolicyPlan"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', PrintPolicyPlan) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "PrintControlRules"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', PrintControlRules) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "ResponseTime"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, ResponseTime)) + '/' + CONVERT(varchar(4), DATEPART(d, ResponseTime)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, ResponseTime)) + ' ' + CONVERT(varchar(2), DATEPART(hh, ResponseTime)) + ':' + CONVERT(varchar(2), DATEPART(mi, ResponseTime)) + ' ' + RIGHT(ResponseTime, 2) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),ResponseTime,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                }
                else if (Mode == GridModes.Chargebacks || Mode == GridModes.ChargebackAccountJobHistory ||
                    Mode == GridModes.MyChargebackAccountJobHistory)
                {
                    if (ColumnInSearchList(searchFields, "ChargebackPIN"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', ChargebackPIN) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Description"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Description) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Name"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Name) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.PrinterGroups)
                {
                    if (ColumnInSearchList(searchFields, "Name"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Name) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Description"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Description) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "LastEditedBy"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', LastEditedBy) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "DateLastEdited"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(d, DateLastEdited)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, DateLastEdited)) + ' ' + CONVERT(varchar(2), DATEPART(hh, DateLastEdited)) + ':' + CONVERT(varchar(2), DATEPART(mi, DateLastEdited)) + ' ' + RIGHT(DateLastEdited, 2) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),DateLastEdited,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                }
                else if (Mode == GridModes.UserGroups)
                {
                    if (ColumnInSearchList(searchFields, "GroupName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', GroupName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Description"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Description) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "DomainName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', DomainName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Location"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Location) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.ManageUsers)
                {
                    if (ColumnInSearchList(searchFields, "IsEnabled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(IsEnabled,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "FirstName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', FirstName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "LastName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', LastName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "NetworkUserName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', NetworkUserName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "AccountingUserName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', AccountingUserName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Email"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Email) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "ChargebackPINs"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.ChargebackNamesForUser(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "FileStore"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', FileStore) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Email"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', Email) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "Language"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', Language) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "IsChargebackEntryRestrictedUser"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetChargeBackEntryRestrictedForUser(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "DirectPrintingJobHoldStatus"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetDirectPrintingEnabledForUser(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "GroupNameUser"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GroupNameUser(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentTotalImpressionsLimit"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetTotalImpressionsByUser(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentTotalImpressionsUsed"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetCurrentTotalImpressionsUsed(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentTotalImpressionsRemaining"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.CurrentTotalImpressionsRemaining(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentColorImpressionsLimit"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetColorImpressionsByUser(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentColorImpressionsUsed"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetCurrentColorImpressionsUsed(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentColorImpressionsRemaining"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.CurrentColorImpressionsRemaining(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentPriceLimitUser"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetPriceLimitByUser(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentPriceUsedUser"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.GetCurrentTotalPriceUsed(UserID)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "CurrentPriceRemainingUser"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.CurrentPriceRemaining(UserID)) <> 0 OR ");
                    }
                }
                else if (Mode == GridModes.DiagnosticResult)
                {
                    if (ColumnInSearchList(searchFields, "auf_filename"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', auf_filename) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "auf_attachedFileName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', auf_attachedFileName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "auf_dateUploaded"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, auf_dateUploaded)) + '/' + CONVERT(varchar(4), DATEPART(d, auf_dateUploaded)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, auf_dateUploaded)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),auf_dateUploaded,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                }
                else
                {
                    if (ColumnInSearchList(searchFields, "p_printerName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_printerName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_customerAssetNumber"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText = "p_customerAssetNumber IS NULL OR p_customerAssetNumber = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', p_customerAssetNumber) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_obrefenAssetNumber"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText = "p_obrefenAssetNumber IS NULL OR p_obrefenAssetNumber = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', p_obrefenAssetNumber) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_dnsName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_dnsName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_ipAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_ipAddress) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_lastIPAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_lastIPAddress) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_ipAddressChanged"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertBitToLanguage(p_ipAddressChanged,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_IPAddressSource"))
                    {
                        whereClause.Append("PATINDEX(N'")
                            .Append(translateIPAddressSource(searchTextForSql))
                            .Append("', CONVERT(varchar(15),p2_IPAddressSource)) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_ipv4"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p2_ipv4) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_ipv6"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p2_ipv6) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_subnetAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_subnetAddress) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_subnetMask"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_subnetMask) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_ipGateway"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText = "p_ipGateway IS NULL OR p_ipGateway = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql).Append("%', p_ipGateway) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_macAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_macAddress) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_location"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_location) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_model"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_model) <> 0 OR ");
                    }
                    // Certificate Provider
                    if (ColumnInSearchList(searchFields, "p_LastCertificateOperation")
                        && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() >
                        (int)(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_LastCertificateOperation) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "p_HttpsConfigured")
                        && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() !=
                        Convert.ToInt32(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_HttpsConfigured) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "p_HttpCertificateName")
                        && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() !=
                        Convert.ToInt32(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_HttpCertificateName) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "p_Last802Dot1xCertificateOperation")
                        && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() >
                        (int)(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_Last802Dot1xCertificateOperation) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "p_802Dot1xConfigured")
                         && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() !=
                        Convert.ToInt32(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_802Dot1xConfigured) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "p_802Dot1xCertificateName")
                         && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() !=
                        Convert.ToInt32(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_802Dot1xCertificateName) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "p_802Dot1xCertificateExpiratrion")
                         && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() !=
                        Convert.ToInt32(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_802Dot1xCertificateExpiratrion) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "p_HttpsCertificateExpiratrion")
                         && CWW.CWWLib.AppFeatureBasedLicensing.GetLicensedCertProvider() !=
                        Convert.ToInt32(CertificateProvider.None))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_HttpsCertificateExpiratrion) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "m_manufacturerName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', m_manufacturerName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_colorCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_colorCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_duplexCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_duplexCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_finishingCap"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertFinishingToLanguage(p_finishingCap,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_advertisedPPM"))
                    {
                        whereClause.Append("((p_advertisedPPM >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_advertisedPPM as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_colorPPM"))
                    {
                        whereClause.Append("((p_colorPPM >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_colorPPM as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_firmware"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_firmware) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_firmwarePatchVersion"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText =
                                "p_firmwarePatchVersion IS NULL OR p_firmwarePatchVersion = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else if (searchTextForSql == LangObject.getString(LangID, "SDE_NO_PATCHES_INSTALLED"))
                        {
                            string whereClauseText = "p_firmwarePatchVersion = 'No patches installed' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else if (searchTextForSql == LangObject.getString(LangID, "NA"))
                        {
                            string whereClauseText = "p_firmwarePatchVersion = 'NA' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', p_firmwarePatchVersion) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_serialNumber"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText = "p_serialNumber IS NULL OR p_serialNumber = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', p_serialNumber) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_discoveryDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, p_discoveryDate)) + '/' + CONVERT(varchar(4), DATEPART(d, p_discoveryDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, p_discoveryDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),p_discoveryDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_discoveryMethod"))
                    {
                        if (searchTextForSql.Equals(LangObject.getString(LangID, "SDE_NONE")))
                        {
                            whereClause.Append("(MethodName IS NULL)");
                            whereClause.Append("OR(LTRIM(MethodName)=N'') OR ");
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', MethodName) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_discoveryType"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertDiscoveryMethodToLanguage(p_discoveryType,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_discoveryProtocol"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertDiscoveryProtocolToLanguage(p2_discoveryProtocol,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_faxDescr"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText = "p_faxDescr IS NULL OR p_faxDescr = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', p_faxDescr) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_faxPhoneNumber"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText = "p_faxPhoneNumber IS NULL OR p_faxPhoneNumber = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', p_faxPhoneNumber) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_scannerDescr"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText = "p_scannerDescr IS NULL OR p_scannerDescr = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', p_scannerDescr) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_lastComm"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, p_lastComm)) + '/' + CONVERT(varchar(4), DATEPART(d, p_lastComm)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, p_lastComm)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),p_lastComm,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_lastCommAttempt"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append("(p_type <>")
                                .Append(((int)DeviceType.OBREFEN).ToString()).Append(" AND ")
                                .Append(
                                    "CONVERT(varchar(4), DATEPART(m, p_lastCommAttempt)) + '/' + CONVERT(varchar(4), DATEPART(d, p_lastCommAttempt)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, p_lastCommAttempt)) LIKE '%")
                                .Append(searchTextForSql).Append("%') OR ");
                        }
                        else
                        {
                            whereClause.Append("(p_type <>")
                                .Append(((int)DeviceType.OBREFEN).ToString()).Append(" AND ")
                                .Append(
                                    "PATINDEX(N'%").Append(searchTextForSql)
                                    .Append("%', CONVERT(varchar(255),p_lastCommAttempt,")
                                    .Append(dateFormatString).Append(")) <> 0) OR ");
                        }
                    }

                    if (ColumnInSearchList(searchFields, "calc_statusAge"))
                    {
                        whereClause.Append("(p_type <>").Append(((int)DeviceType.OBREFEN).ToString()).Append(" AND ")
                            .Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%',");
                        whereClause.Append(ConvertAgeToLanguageString("p_lastComm"));
                        whereClause.Append("\t) <> 0) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_statusStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(p_statusStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_faxStatusStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(p_faxStatusStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scannerStatusStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(p_scannerStatusStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "da_state"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertDeviceAccountingStateToLanguage(da_state,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "da_validationserver"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', da_validationserver) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "c_Name"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', c_Name) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_shareName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_shareName) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_queueName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_queueName) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_accounting"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertBitToLanguage(q_accounting,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_statusStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(q_statusStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_location"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_location) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_shared"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertBitToLanguage(q_shared,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_published"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertBitToLanguage(q_published,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_lastComm"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, q_lastComm)) + '/' + CONVERT(varchar(4), DATEPART(d, q_lastComm)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, q_lastComm)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),q_lastComm,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_lastCommAttempt"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, q_lastCommAttempt)) + '/' + CONVERT(varchar(4), DATEPART(d, q_lastCommAttempt)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, q_lastCommAttempt)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),q_lastCommAttempt,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "calc_queueStatusAge"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%',")
                            .Append(ConvertAgeToLanguageString("q_lastComm")).Append(") <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_driverName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_driverName) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_portName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', q_portName) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_portMonitorName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_portMonitorName) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_networkAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_networkAddress) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_ipAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_ipAddress) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "q_portType"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertPortTypeToLanguage(q_portType,'")
                            .Append(GetPortTypeNames(PortType.LPR)).Append("','")
                            .Append(GetPortTypeNames(PortType.Other)).Append("','")
                            .Append(GetPortTypeNames(PortType.TCPIP)).Append("','")
                            .Append(GetPortTypeNames(PortType.USB)).Append("','")
                            .Append(GetPortTypeNames(PortType.LPTCOM)).Append("','")
                            .Append(GetPortTypeNames(PortType.Other)).Append("')) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "pcc_Cust1"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', pcc_Cust1) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "pcc_Cust2"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', pcc_Cust2) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "pcc_Cust3"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', pcc_Cust3) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "pcc_Cust4"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', pcc_Cust4) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "pcc_Cust5"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', pcc_Cust5) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_ipxAddress"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_ipxAddress) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_ipxNetwork"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%', p_ipxNetwork) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_ipxServerName"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_ipxServerName) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_pageCount"))
                    {
                        whereClause.Append("((p_pageCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_pageCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_pageCountColor"))
                    {
                        whereClause.Append("((p_pageCountColor >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_pageCountColor as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_pageCountMono"))
                    {
                        whereClause.Append("((p_pageCountMono >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_pageCountMono as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_pageCountDuplex"))
                    {
                        whereClause.Append("((p_pageCountDuplex >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_pageCountDuplex as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_targetVolume"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', CAST(p_targetVolume as varchar(255))) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_utilizationRate"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', CAST(p_utilizationRate as varchar(255))) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_duplexPct"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', CAST(p_duplexPct as varchar(255))) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_printCount"))
                    {
                        whereClause.Append("((p_printCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_printCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_printCountColor"))
                    {
                        whereClause.Append("((p_printCountColor >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_printCountColor as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_printCountMono"))
                    {
                        whereClause.Append("((p_printCountMono >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_printCountMono as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_printCountDuplex"))
                    {
                        whereClause.Append("((p_printCountDuplex >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_printCountDuplex as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_copyCount"))
                    {
                        whereClause.Append("((p_copyCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_copyCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_copyCountColor"))
                    {
                        whereClause.Append("((p_copyCountColor >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_copyCountColor as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_copyCountMono"))
                    {
                        whereClause.Append("((p_copyCountMono >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_copyCountMono as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_copyCountDuplex"))
                    {
                        whereClause.Append("((p_copyCountDuplex >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_copyCountDuplex as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_faxCount"))
                    {
                        whereClause.Append("((p_faxCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_faxCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_faxSentCount"))
                    {
                        whereClause.Append("((p_faxSentCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_faxSentCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_faxRecvCount"))
                    {
                        whereClause.Append("((p_faxRecvCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_faxRecvCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanCount"))
                    {
                        whereClause.Append("((p_scanCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_scanCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanToFileCount"))
                    {
                        whereClause.Append("((p_scanToFileCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_scanToFileCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanToEmailCount"))
                    {
                        whereClause.Append("((p_scanToEmailCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_scanToEmailCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanToFaxCount"))
                    {
                        whereClause.Append("((p_scanToFaxCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_scanToFaxCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanToIFaxCount"))
                    {
                        whereClause.Append("((p_scanToIFaxCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_scanToIFaxCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largePageCount"))
                    {
                        whereClause.Append("((p2_largePageCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largePageCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largePageCountColor"))
                    {
                        whereClause.Append("((p2_largePageCountColor >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largePageCountColor as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largePageCountMono"))
                    {
                        whereClause.Append("((p2_largePageCountMono >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largePageCountMono as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largeCopyCountColor"))
                    {
                        whereClause.Append("((p2_largeCopyCountColor >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largeCopyCountColor as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largeCopyCountMono"))
                    {
                        whereClause.Append("((p2_largeCopyCountMono >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largeCopyCountMono as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largePrintCountColor"))
                    {
                        whereClause.Append("((p2_largePrintCountColor >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largePrintCountColor as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largePrintCountMono"))
                    {
                        whereClause.Append("((p2_largePrintCountMono >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largePrintCountMono as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_largeAnalogFaxCount"))
                    {
                        whereClause.Append("((p2_largeAnalogFaxCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_largeAnalogFaxCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_EipEnabled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertBitToLanguage(p2_EipEnabled,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_totalImpressionsCount"))
                    {
                        whereClause.Append("((p_totalImpressionsCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p_totalImpressionsCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_prtMibLang"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertLanguageAndCountryCodeToStringZak(p_prtMibLang, p_prtMibCountry,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_prtConsoleLang"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertLanguageAndCountryCodeToStringZak(p_prtConsoleLang, p_prtConsoleCountry,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_prtLUIKeyboardLang"))
                    {
                        ArrayList languageArray = getSimilarValues(searchTextForSql);
                        string keyboardString = "";
                        foreach (string keyboardLanguages in languageArray)
                        {
                            keyboardString = keyboardString + "'" + keyboardLanguages + "',";
                        }
                        if (!string.IsNullOrEmpty(keyboardString))
                        {
                            keyboardString = "(" + keyboardString.Substring(0, keyboardString.Length - 1) + ")";
                            whereClause.Append("p_prtLUIKeyboardLang IN " + keyboardString + " OR ");
                        }
                        if (LangObject.getString(LangID, "SDE_NOT_SUPPORTED").ToLower().Contains(searchTextForSql.ToLower()))
                        {
                            whereClause.Append("p_prtLUIKeyboardLang IS NULL OR ");
                        }
                        if (!LangObject.getString(LangID, "SDE_NOT_SUPPORTED").ToLower()
                           .Contains(searchTextForSql.ToLower()) && string.IsNullOrEmpty(keyboardString))
                        {
                            whereClause.Append("p_prtLUIKeyboardLang = '' OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_prtAllowFeatureInstallationFile"))
                    {
                        if (LangObject.getString(LangID, "SDE_NOT_SUPPORTED").ToLower().Contains(
                                 searchTextForSql.ToLower()))
                        {
                            whereClause.Append("p_prtAllowFeatureInstallationFile NOT IN (1,2) OR ");
                        }
                        if (LangObject.getString(LangID, "SDE_ENABLED").ToLower().Contains(searchTextForSql.ToLower()))
                        {
                            whereClause.Append("p_prtAllowFeatureInstallationFile = 1 OR ");
                        }
                        if (LangObject.getString(LangID, "SDE_DISABLED").ToLower().Contains(
                                searchTextForSql.ToLower()))
                        {
                            whereClause.Append("p_prtAllowFeatureInstallationFile = 2 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p2_IsAndroidDeviceConnected") && GS.gs_IsAndroidEnabled)
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p2_IsAndroidDeviceConnected,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_AndroidSoftwareLevel") && GS.gs_IsAndroidEnabled)
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p2_AndroidSoftwareLevel,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_ExtraLongImpressionsCount"))
                    {
                        whereClause.Append("((p2_ExtraLongImpressionsCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_ExtraLongImpressionsCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_ColorExtraLongImpressionsCount"))
                    {
                        whereClause.Append("((p2_ColorExtraLongImpressionsCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_ColorExtraLongImpressionsCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p2_BlackExtraLongImpressionsCount"))
                    {
                        whereClause.Append("((p2_BlackExtraLongImpressionsCount >= 0) AND ")
                            .Append("(PATINDEX(N'%").Append(searchTextForSql)
                            .Append("%', CAST(p2_BlackExtraLongImpressionsCount as varchar(255))) <> 0)) OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_prtMarkerMarkTech"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertMarkingTechnologyToLanguage(p_prtMarkerMarkTech,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_hrMemorySize"))
                    {
                        if (searchTextForSql.Equals(LangObject.getString(LangID, "SDE_UNKNOWN")))
                        {
                            whereClause.Append("(p_hrMemorySize IS NULL OR p_hrMemorySize < 0)");
                            whereClause.Append(" OR ");
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', CAST(p_hrMemorySize as varchar(255))) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_webEnabled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_webEnabled,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanInstalled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_scanInstalled,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_advFinisherInstalled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_advFinisherInstalled,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_faxInstalled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_faxInstalled,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_faxCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_faxCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_trapsInstalled"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTrapsEnabledToLanguage(p_trapsInstalled,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_trapsCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_trapsCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_sysContact"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_sysContact) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_sysUpTime"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql).Append("%',")
                            .Append(ConvertAgeToLanguageString("p_sysUpTime")).Append(") <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_powerOnCount"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', CAST(p_powerOnCount as varchar(255))) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_deviceTimeZone"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', p_deviceTimeZone) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_type"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', dbo.ConvertPrinterTypeToLanguage(p_type,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_fixedDiskPresent"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_fixedDiskPresent,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_fixedDiskSize"))
                    {
                        if (searchTextForSql.Equals(LangObject.getString(LangID, "SDE_UNKNOWN")))
                        {
                            whereClause.Append("(p_fixedDiskSize IS NULL OR p_fixedDiskSize < 0)");
                            whereClause.Append(" OR ");
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', CAST(p_fixedDiskSize as varchar(255))) <> 0 OR ");
                        }
                    }
                    if (ColumnInSearchList(searchFields, "p_scanFileCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_scanFileCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanEmailCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_scanEmailCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanLanFaxCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_scanLanFaxCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    if (ColumnInSearchList(searchFields, "p_scanIFaxCapable"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertTriStateToLanguage(p_scanIFaxCapable,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                    }
                    // Queues: Domain
                    if (ColumnInSearchList(searchFields, "c_DomainsID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', do_WindowsName) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    // Queues: Comment
                    if (ColumnInSearchList(searchFields, "q_comment"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%', q_comment) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "c_OSTypeStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(c_OSTypeStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    if (ColumnInSearchList(searchFields, "c_OSTypeEXStringID"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertStringIDToLanguage(c_OSTypeEXStringID,'")
                            .Append(LangID).Append("')) <> 0 OR ");
                        IncludeQueueTable = true;
                    }
                    // Auto Meter Registration
                    if (ColumnInSearchList(searchFields, "ps_RegistrationStatus"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertMeterRegStatusToLanguage(ps_RegistrationStatus,'")
                            .Append(LangID)
                            .Append("')) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "ps_InGroup"))
                    {
                        whereClause.Append("PATINDEX(N'%")
                            .Append(searchTextForSql)
                            .Append("%',dbo.ConvertBitToLanguage(ps_InGroup,'").Append(LangID)
                            .Append("')) <> 0 OR ");
                    }

                    if (ColumnInSearchList(searchFields, "ps_AMRTotalMeterSentDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, ps_AMRTotalMeterSentDate)) + '/' + CONVERT(varchar(4), DATEPART(d, ps_AMRTotalMeterSentDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, ps_AMRTotalMeterSentDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),ps_AMRTotalMeterSentDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }

                    if (ColumnInSearchList(searchFields, "ps_ASRLastPublishDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, ps_ASRLastPublishDate)) + '/' + CONVERT(varchar(4), DATEPART(d, ps_ASRLastPublishDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, ps_ASRLastPublishDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),ps_ASRLastPublishDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }

                    if (ColumnInSearchList(searchFields, "ps_RMRDLastPublishDate"))
                    {
                        if (dateFormatString == "101")
                        {
                            whereClause.Append(
                                "CONVERT(varchar(4), DATEPART(m, ps_RMRDLastPublishDate)) + '/' + CONVERT(varchar(4), DATEPART(d, ps_RMRDLastPublishDate)) + '/' + CONVERT(varchar(4), DATEPART(yyyy, ps_RMRDLastPublishDate)) LIKE '%")
                                .Append(searchTextForSql).Append("%' OR ");
                        }
                        else
                        {
                            whereClause.Append(
                                "PATINDEX(N'%").Append(searchTextForSql)
                                .Append("%', CONVERT(varchar(255),ps_RMRDLastPublishDate,")
                                .Append(dateFormatString).Append(")) <> 0 OR ");
                        }
                    }

                    if (ColumnInSearchList(searchFields, "pss_pop3HostnameOrIpAddress"))
                    {
                        if (searchTextForSql == LangObject.getString(LangID, "SDE_UNKNOWN"))
                        {
                            string whereClauseText =
                                "pss_pop3HostnameOrIpAddress IS NULL OR pss_pop3HostnameOrIpAddress = ' ' OR ";
                            whereClause.Append(whereClauseText);
                        }
                        else
                        {
                            whereClause.Append("PATINDEX(N'%")
                                .Append(searchTextForSql)
                                .Append("%', pss_pop3HostnameOrIpAddress) <> 0 OR ");
                        }
                    }
                    // Low Toner Alert
                    if (ColumnInSearchList(searchFields, "p2_displayLowTonerWarningsMsg"))
                    {
                        bool status = false;
                        if (searchTextForSql == "-")
                        {
                            whereClause.Append("p2_displayLowTonerWarningsMsg = -1 OR ");
                            status = true;
                        }
                        else
                        {
                            if (LangObject.getString(LangID, "SDE_DO_NOT_SUPPRESS1").ToLower().Contains(
                                    searchTextForSql.ToLower()))
                            {
                                whereClause.Append("p2_displayLowTonerWarningsMsg = 0 OR ");
                                status = true;
                            }
                            if (LangObject.getString(LangID, "SDE_SUPPRESS_WARNINGS").ToLower().Contains(
                                    searchTextForSql.ToLower()))
                            {
                                whereClause.Append("p2_displayLowTonerWarningsMsg = 1 OR ");
                                status = true;
                            }
                            if (LangObject.getString(LangID, "SDE_SUPPRESS_TONER_ONLY").ToLower().Contains(
                                    searchTextForSql.ToLower()))
                            {
                                whereClause.Append("p2_displayLowTonerWarningsMsg = 2 OR ");
                                status = true;
                            }
                        }
                        if (!status)
                        {
                            whereClause.Append(
                                "p2_displayLowTonerWarningsMsg = -2 OR ");
                        }
                    }
                }
                if (whereClause.Length >= 3)
                {
                    whereClause.Length -= 3;
                }

                SearchConstraint = whereClause.ToString();
            }
            else // remove search constraint
            {
                SearchConstraint = "";
            }

            // save the Search FilterAndSort properties to Session.
            filterAndSort = getFilterAndSortFromSession(CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey);

            if (e.item == null)
            {
                // FindAll clicked : clear all FilterAndSort properties
                if (filterAndSort != null)
                {
                    filterAndSort.Clear();
                }
                dataGridController.InitializeColumns = true;
            }

            if (filterAndSort != null && filterAndSort.Count > 0)
            {
                // Set CWW_FILTERANDSORT_TIMESTAMP_KEY only if filterAndSort already exists in session.
                filterAndSort[CWW_FILTERANDSORT_TIMESTAMP_KEY] = DateTime.Now;
                filterAndSort[CWW_FILTERANDSORT_FIND_TEXT] = searchText;
                filterAndSort[CWW_FILTERANDSORT_FIND_FIELDS] = searchFields;
                filterAndSort[CWW_FILTERANDSORT_FIND_SQL] = SearchConstraint;
            }
            else
            {
                // FindAll cleared the timestamp above, or this is the first Find on this page,
                // so the timestamp has to be added back.
                filterAndSort.Add(CWW_FILTERANDSORT_TIMESTAMP_KEY, DateTime.Now);
                filterAndSort.Add(CWW_FILTERANDSORT_FIND_TEXT, searchText);
                filterAndSort.Add(CWW_FILTERANDSORT_FIND_FIELDS, searchFields);
                filterAndSort.Add(CWW_FILTERANDSORT_FIND_SQL, SearchConstraint);
            }

            setFilterAndSortInSession(CWW_FILTERANDSORT_SESSION_PREFIX, FilterAndSortSessionKey, filterAndSort,
                CWW_FILTERANDSORT_TIMESTAMP_KEY);

            // The event is raised by the search control before the grid is rendered,
            // so the content is initialized here; doing it after DataBind would refresh the grid twice.
            InitializeContent();

            this.DataBind();
        }
    }
}
