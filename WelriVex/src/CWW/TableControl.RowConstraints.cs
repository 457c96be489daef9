using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Web.SessionState;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Web.Profile;
using Obrefen.DotNetLib.Print;
using Obrefen.CWW;
using static Obrefen.CWW.Discovery.XrxDiscovery;
using System.Reflection;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW
{
	public partial class TableControl : CWWBaseControl
	{
        private static bool IsSafeColumnName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return true;
            foreach (char ch in name)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '.' && ch != '[' && ch != ']')
                    return false;
            }
            return true;
        }

        private string LanguageTableJoin(string tableName)
        {
            string strReturn = "";
            if (dataGridController.SortColumn != null && dataGridController.SortColumn.Length > 0 && dataGridController.SortColumn.EndsWith("StringID")
                && IsSafeColumnName(dataGridController.SortColumn) && IsSafeColumnName(dataGridController.SelectedSortColumn))
            {
                if (dataGridController.SortColumn.StartsWith("p_"))
                {
                    strReturn = " left outer join Language with(nolock) on printer." + dataGridController.SortColumn + " = Language.l_stringID ";
                }
                else if (dataGridController.SortColumn.StartsWith("q_"))
                {
                    strReturn = " left outer join Language with(nolock) on queue." + dataGridController.SortColumn + " = Language.l_stringID ";
                }
                else if (dataGridController.SortColumn.StartsWith("c_"))
                {
                    strReturn = " left outer join Language with(nolock) on computers." + dataGridController.SortColumn + " = Language.l_stringID ";
                }
                else if (tableName != null && tableName.Length > 0)
                {
                    strReturn = " inner join Language with(nolock) on " + tableName + "." + dataGridController.SelectedSortColumn + " = Language.l_stringID ";
                }
                else
                {
                    strReturn = string.Format(" inner join language with(nolock) on {0} = language.l_stringID ", dataGridController.SelectedSortColumn);
                }
            }
            return strReturn;
        }

		private string Tables(bool boolIncludeExtraTables)
		{
			StringBuilder ret = new StringBuilder();

			//determine whether to include the queue table or not...
			if (Mode == GridModes.Printer || Mode == GridModes.Printers)
			{
                ret.Append(" printer with(nolock) ");
                ret.Append(" inner join PrinterCustomColumns with(nolock) on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID ");
                ret.Append(" inner join PrinterServices with(nolock) on printer.p_printerID = PrinterServices.ps_PrinterID ");
                ret.Append(" inner join printer2 with(nolock) on printer.p_printerID = printer2.p2_printerID ");
                ret.Append(" left outer join DeviceAccountingConf with(nolock) on printer.p_printerID = DeviceAccountingConf.da_PrinterID ");
                ret.Append(" left join PrtSecurityStatus with(nolock) on printer.p_printerID = PrtSecurityStatus.pss_printerID ");
                ret.Append(" left join BreachNotifyItemView with(nolock) on printer.p_macAddress = BreachNotifyItemView.bni_macAddress ");
                ret.Append(" left outer join (SELECT Name AS PrintPolicyPlanName, PrintPolicyPlanID FROM PrintPolicyPlan with(NOLOCK)) ppp on printer2.p2_PrintPolicyPlanID = ppp.PrintPolicyPlanID ");
                ret.Append(" left outer join manufacturer with(NOLOCK) on printer.p_manufacturerID = manufacturer.m_manufacturerID ");
                ret.Append(" left outer join [MethodSettings] on [MethodSettings].[PrimKey] = p_discoveryMethod ");
				ret.Append(" left outer join MobilePrintDevice with (nolock) on printer.p_printerID = MobilePrintDevice.PrinterID  ");
				ret.AppendFormat("inner join tableControlPrinters with(nolock) on tcp_sessionID = '{0}' AND printer.p_printerID = tcp_printerID ", Session.SessionID);

				bool boolIncludeTheQueueTable = false;

				string strColumns = CWWBasePage.getColumnsFromCookie(CWWPro); 
				if (strColumns.StartsWith("q_") || strColumns.IndexOf("|q_") >= 0
					|| strColumns.StartsWith("c_") || strColumns.IndexOf("|c_") >= 0
					|| strColumns.StartsWith("calc_queueStatusAge") || strColumns.IndexOf("|calc_queueStatusAge") >= 0
					|| int.Parse(GroupIDToDisplay) == 11)
				{
					boolIncludeTheQueueTable = true;
				}
                else if (IncludeQueueTableDueToFilter && boolIncludeExtraTables)
                    {
				    boolIncludeTheQueueTable = true;
				}
				else if (IncludeQueueTable && boolIncludeExtraTables)
				{
					boolIncludeTheQueueTable = true;
				}

		        if (boolIncludeTheQueueTable)
		        {
                    if (int.Parse(GroupIDToDisplay) == 11)
                    {
                        ret.Append(" left outer join queue with(NOLOCK) on printer.p_printerID = queue.q_printerID ");
                    }
                    else
                    {
                        ret.Append(" left outer join queue with(NOLOCK) on printer.p_printerID = queue.q_printerID ");
                    }
                    ret.Append(" left outer join computers with(NOLOCK) on computers.c_computersID = queue.q_computersID ");
                    ret.Append(" left outer join domains with(NOLOCK) on domains.do_domainsID = computers.c_domainsID ");
                }

                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
		    }
            else if (Mode == GridModes.Server || Mode == GridModes.Queues)
            {
                ret.Append(" Computers with(NOLOCK) ");
                ret.Append(" inner join queue with(NOLOCK) on Computers.c_ComputersID = queue.q_ComputersID ");
                ret.Append(" inner join printer with(NOLOCK) on printer.p_printerID = queue.q_printerID ");
                ret.Append(" inner join PrinterCustomColumns with(nolock) on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID ");
                ret.Append(" inner join PrinterServices with(nolock) on printer.p_printerID = PrinterServices.ps_PrinterID ");
                ret.Append(" inner join printer2 with(nolock) on printer.p_printerID = printer2.p2_printerID ");
                ret.Append(" left outer join DeviceAccountingConf with(nolock) on printer.p_printerID = DeviceAccountingConf.da_PrinterID ");
                ret.Append(" left join PrtSecurityStatus with(nolock) on printer.p_printerID = PrtSecurityStatus.pss_printerID ");
                ret.Append(" left join BreachNotifyItemView with(nolock) on printer.p_macAddress = BreachNotifyItemView.bni_macAddress ");
                ret.Append(" left outer join [MethodSettings] on [MethodSettings].[PrimKey] = p_discoveryMethod ");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);

                ret.Append(" left outer join manufacturer with(NOLOCK) on printer.p_manufacturerID = manufacturer.m_manufacturerID ");
                ret.Append(" left outer join domains with(NOLOCK) on domains.do_domainsID = computers.c_domainsID ");
                ret.Append(" left outer join (SELECT Name AS PrintPolicyPlanName, PrintPolicyPlanID FROM PrintPolicyPlan with(NOLOCK)) ppp on printer2.p2_PrintPolicyPlanID = ppp.PrintPolicyPlanID ");
				ret.Append(" left outer join MobilePrintDevice with (nolock) on printer.p_printerID = MobilePrintDevice.PrinterID  ");
			}
            else if (Mode == GridModes.Domain)
            {
                ret.Append(" Domains with(NOLOCK) ");
                ret.Append(" inner join Computers with(NOLOCK) on Domains.do_DomainsID = Computers.c_DomainsID ");
                ret.Append(" inner join activeDirectoryEnum with(nolock) on ade_domainsID = Domains.do_DomainsID ");
                ret.Append(" inner join queue with(NOLOCK) on ade_queueName = queue.q_queueName AND Computers.c_ComputersID = queue.q_ComputersID ");
                ret.Append(" inner join printer with(NOLOCK) on printer.p_printerID = queue.q_printerID ");
                ret.Append(" inner join PrinterCustomColumns with(nolock) on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID ");
                ret.Append(" inner join PrinterServices with(nolock) on printer.p_printerID = PrinterServices.ps_PrinterID ");
                ret.Append(" inner join printer2 with(nolock) on printer.p_printerID = printer2.p2_printerID ");
                ret.Append(" left join PrtSecurityStatus with(nolock) on printer.p_printerID = PrtSecurityStatus.pss_printerID ");
                ret.Append(" left join BreachNotifyItemView with(nolock) on printer.p_macAddress = BreachNotifyItemView.bni_macAddress ");
                ret.Append(" left outer join DeviceAccountingConf with(nolock) on printer.p_printerID = DeviceAccountingConf.da_PrinterID ");
                ret.Append(" left outer join [MethodSettings] on [MethodSettings].[PrimKey] = p_discoveryMethod ");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);

                ret.Append(" left outer join manufacturer with(NOLOCK) on printer.p_manufacturerID = manufacturer.m_manufacturerID ");
                ret.Append(" left outer join (SELECT Name AS PrintPolicyPlanName, PrintPolicyPlanID FROM PrintPolicyPlan with(NOLOCK)) ppp on printer2.p2_PrintPolicyPlanID = ppp.PrintPolicyPlanID ");
				ret.Append(" left outer join MobilePrintDevice with (nolock) on printer.p_printerID = MobilePrintDevice.PrinterID  ");
			}
            else if (Mode == GridModes.PrintCounter)
            {
                ret.Append(" printerMeterHistory with(NOLOCK) ");
            }
            else if (Mode == GridModes.PrinterSummary)
            {
                ret.Append(" printer with(NOLOCK) ");
                ret.Append(" inner join queue with(NOLOCK) on queue.q_printerID = printer.p_printerID");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);

                ret.Append(" left outer join manufacturer with(NOLOCK) on printer.p_manufacturerID = manufacturer.m_manufacturerID ");
            }
            else if (Mode == GridModes.ComputersOnServer)
            {
                ret.Append(" Computers with(NOLOCK) ");
                ret.Append(" left outer join Domains with(NOLOCK) on Computers.c_DomainsID = Domains.do_DomainsID ");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.ComputersInDomain)
            {
                ret.Append(" Domains with(NOLOCK) ");
                ret.Append(" inner join Computers with(NOLOCK) on Domains.do_DomainsID = Computers.c_DomainsID ");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.Report)
            {
                ret.Append(" ReportCustomMade with(NOLOCK) ");
            }
            else if (Mode == GridModes.TransactionLog)
            {
                ret.Append(" amrtransactionlog with(NOLOCK) ");
            }
            else if (Mode == GridModes.DiscoveryRuns)
            {
                ret.Append(" DiscoveryStatistics as dsLast ");
                ret.Append(" inner join MethodSettings on MethodSettings.PrimKey = dsLast.MethodPK ");
                ret.Append(" left outer join DiscoveryStatistics as dsCurrent on MethodSettings.PrimKey = dsCurrent.MethodPK and (dsCurrent.IsRunning=1 or dsCurrent.StatusCode=6)");
                ret.Append(" right outer join dbo.GetLastStatistics() on dsLast.PrimKey = ID ");
                ret.AppendFormat(" LEFT OUTER JOIN event ON MethodName + '-Discovery' = e_eventName ");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.NetworkSummary)
            {
                ret.Append(" networkSummary ");
                string strLanguageJoin = LanguageTableJoin("networkSummary");
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.EventSummary)
            {
                ret.Append(" eventStats ");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.MethodStats)
            {
                ret.Append(" DiscoveryStatistics ");
                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.ConfigurationSetHistory)
            {
                ret.Append(" dbo.NewConfigurationSet CS with(NOLOCK) ");
                ret.Append(" inner join dbo.NewCSIdentity I with(NOLOCK) on I.IdentityID = CS.IdentityID ");
            }
            else if (Mode == GridModes.ConfigurationSetTasks)
            {
                ret.Append(" dbo.configSetTasks  cst with(NOLOCK) ");
            }
            else if (Mode == GridModes.UnknownDevices)
            {
                ret.Append(" printer with(nolock) ");
                ret.Append(" left outer join [DiscoveryData] with(nolock) on printer.p_macAddress = [DiscoveryData].MACAddress ");
                ret.Append(" left outer join [DiscoveredBy] with(nolock) on [DiscoveryData].PrimKey = [DiscoveredBy].DeviceDataPK ");
                
                ret.Append(" left outer join PrinterCustomColumns with(nolock) on printer.p_printerID = PrinterCustomColumns.pcc_PrinterID ");
                ret.Append(" left outer join PrinterServices with(nolock) on printer.p_printerID = PrinterServices.ps_PrinterID ");
                ret.Append(" left outer join printer2 with(nolock) on printer.p_printerID = printer2.p2_printerID ");
                ret.Append(" left outer join PrintPolicyPlan with(nolock) on printer2.p2_PrintPolicyPlanID = PrintPolicyPlan.PrintPolicyPlanID ");
                ret.Append(" left outer join DeviceAccountingConf with(nolock) on printer.p_printerID = DeviceAccountingConf.da_PrinterID ");

                ret.Append(" left outer join manufacturer with(NOLOCK) on printer.p_manufacturerID = manufacturer.m_manufacturerID ");
                ret.Append(" left outer join queue with(NOLOCK) on printer.p_printerID = queue.q_printerID ");
                ret.AppendFormat(" left outer join computers with(NOLOCK) on computers.c_computersID = queue.q_computersID ");
                ret.Append(" left outer join domains with(NOLOCK) on domains.do_domainsID = computers.c_domainsID ");
                ret.Append(" left outer join [DiscoveryComputers] as discComputer with(nolock) on c_CompUID = discComputer.co_CompUID ");
                ret.Append(" left outer join [ComputerDiscoveredBy] with(nolock) on discComputer.co_CompRowID = [ComputerDiscoveredBy].cdb_CompRowID ");
                ret.Append(" left outer join [MethodSettings] on [MethodSettings].[PrimKey] = p_discoveryMethod ");
                ret.Append(" left outer join (SELECT Name AS PrintPolicyPlanName, PrintPolicyPlanID FROM PrintPolicyPlan with(NOLOCK)) ppp on printer2.p2_PrintPolicyPlanID = ppp.PrintPolicyPlanID ");
				ret.Append(" left outer join MobilePrintDevice with (nolock) on printer.p_printerID = MobilePrintDevice.PrinterID  ");

				string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.ComputersDiscovered)
            {
                ret.Append(" Computers with(nolock) ");
                ret.Append(" inner join [DiscoveryComputers] as discComputer with(nolock) on c_CompUID = discComputer.co_CompUID ");
                ret.Append(" inner join [ComputerDiscoveredBy] with(nolock) on discComputer.co_CompRowID = [ComputerDiscoveredBy].cdb_CompRowID ");
                ret.Append(" left outer join domains with(NOLOCK) on domains.do_domainsID = computers.c_domainsID ");

                string strLanguageJoin = LanguageTableJoin();
                ret.Append(strLanguageJoin);
            }
            else if (Mode == GridModes.DriverFiles)
            {
                ret.Append(" UpgradeFile with (nolock) ");
				ret.Append(" left outer join manufacturer with(NOLOCK) on UpgradeFile.puf_manufacturerID = manufacturer.m_manufacturerID ");

			}
            else if (Mode == GridModes.PendingDriverTasks || Mode == GridModes.ScheduledDriverTasks)
            {
                ret.Append(" printerUpgradeTasks with (nolock) ");
                ret.Append(" inner join UpgradeFile with (nolock) on pt_pufid = puf_id ");
			}
			else if (Mode == GridModes.UsersOfSite)
			{
				ret.Append(" [User] with (nolock) ");
				ret.AppendLine(" Left Join [dbo].[UserDetailForGrid]  on [User].UserID = [dbo].[UserDetailForGrid].UserIdNew ");

			}
			else if (Mode == GridModes.AssignUserToUserGroup)
			{
				ret.Append(" [DomainGroups] with (nolock) ");
			}
			else if (Mode == GridModes.Settings_Configuration_PrintPolicies)
			{
				ret.Append(" PrintPolicyPlan with(NOLOCK) ");
			}
			else if (Mode == GridModes.Settings_Configuration_ChargebackPolicies)
			{
				ret.Append(" PrintControlRuleWithCharacteristics with(NOLOCK) ");
			}
			else if (Mode == GridModes.CBEntryTableForAdmin || Mode == GridModes.CBEntryTableForUser || Mode == GridModes.CBEntryTableForUnknownCustomer)
			{
				ret.Append(" CustomerChargebackEntry with(NOLOCK) ");
			}
			else if (Mode == GridModes.Settings_Configuration_DocumentTypes)
			{
				ret.Append(" documentType with(NOLOCK) ");
			}
			else if (Mode == GridModes.Settings_History_PrintPolicyHistory)
			{
				ret.Append(" PrintControlActivityLogTableControlView with(NOLOCK) ");
			}
			else if (Mode == GridModes.ListOfCustomerGroups)
			{
				ret.Append(" CustomerGroup with(NOLOCK) ");
			}
			else if (Mode == GridModes.Settings_History_AllEvents)
			{
				ret.Append(" LogEntry with(NOLOCK) ");
			}
			else if (Mode == GridModes.Settings_Configuration_ListAndroidFecthers)
			{
				ret.Append(" AndroidUpgradeFile with(NOLOCK) "); 
			}
			else if (Mode == GridModes.Settings_Configuration_ListAndroidFetcherTasks)
			{
				ret.Append(" ScheduledAndroidUpgradeTasks with (nolock) ");
				ret.Append(" inner join androidUpgradeFile with (nolock) on SAUT_aufId = auf_id ");  
			}
			else if (Mode == GridModes.Settings_Configuration_ListCloneFiles)
			{
				ret.Append(" CloneFile with(NOLOCK) ");
			}
			else if (Mode == GridModes.Settings_Configuration_ListCloneTasks)
			{
				ret.Append(" printerCloneTasks with (nolock) ");
				ret.Append(" inner join CloneFile with (nolock) on pct_pcfid = pcf_id ");
			}
			else if (Mode == GridModes.PrinterUpgradeAudit)
			{
				ret.Append(" PrinterUpgradeAuditCheck with (nolock) ");
				ret.Append(" INNER JOIN PrinterUpgradeFirmwarePolicy with (nolock) on puac_pufpID = pufp_id ");
			}
			return ret.ToString();
		}

		private string getRowConstraints()
		{
			StringBuilder ret = new StringBuilder();

			switch (Mode)
			{
				case Obrefen.CWW.CWWLib.GridModes.Printer:
				case Obrefen.CWW.CWWLib.GridModes.Printers:
					{
						ret.Append(" (");
						ret.Append(" (");

						GroupDB gdb = new GroupDB(GS.Dsn);
						string expression = "";
						if (Convert.ToInt32(GroupIDToDisplay) == Convert.ToInt32(GroupIDType.AllPrintersUpandRunning))
							expression = strUpandRunningFilter;
						else if (Convert.ToInt32(GroupIDToDisplay) == Convert.ToInt32(GroupIDType.AllUnsupportedPrinters))
							expression = strUnsupportedFilter;
						else if (Convert.ToInt32(GroupIDToDisplay) == Convert.ToInt32(GroupIDType.Warning))
							expression = strWarningFilter;
						else if (Convert.ToInt32(GroupIDToDisplay) == Convert.ToInt32(GroupIDType.Error))
							expression = strErrorFilter;
						else
							expression = gdb.getFilterInExpressionByID(Convert.ToInt32(GroupIDToDisplay));
						ret.Append(" (1=1) ");

						bool hasPType4 = false;
						if (Convert.ToInt32(GroupIDToDisplay) == 11)
						{
							if (expression != null && expression.Length > 0)
							{
								GroupFilterDB gfdb = new GroupFilterDB(GS.Dsn);
								int grpid = Convert.ToInt32(GroupIDToDisplay);
								if (gfdb.IsPTypeInGrpFilterExpression(grpid, 4))
									hasPType4 = true;
							} 
						}

						if (!hasPType4)
							ret.Append(" and (p_printerID > " + Convert.ToInt32(ReservedPrinterIDType.IpPhone) + ") ");

						ret.Append(")");

						if (int.Parse(GroupIDToDisplay) == 11)
							ret.Append(" and ((q_printerID = " + 4 + ") and (c_managed = 1 or do_managedAD = 1))");

						if (AdditionalSql.Length > 0)
						{
							ret.Append(" and (" + AdditionalSql + ") ");
						}

						ret.Append(")");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.Server:
					{
						ret.Append("( c_ComputersID=" + ServerID + ") ");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.Domain:
					{
						ret.Append("( do_DomainsID=" + DirectoryID + " and q_published=1) ");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.PrintCounter:
					{
						ret.Append(" (");
						ret.Append("( pmh_printerID=" + PrinterID + ") ");

						if (AdditionalSql.Length > 0)
						{
							ret.Append(" and (" + AdditionalSql + ") ");
						}

						ret.Append(")");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.PrinterSummary:
					{
						ret.Append(" (");
						ret.Append("printer.p_printerID = ");
						ret.Append(Convert.ToInt32(ReservedPrinterIDType.PrinterSummary));
						ret.Append(")");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.ComputersOnServer:
					{
						if (Convert.ToInt32(ComputersGroupID) == 0)  //0=all Tracking Servers
						{
							ret.Append(" (1=1) ");
						}
						else if (1 == Convert.ToInt32(ComputersGroupID))  //1=Workstations
						{
							ret.Append(" (c_OSTypeEX in (");
							foreach (FieldInfo ofi in typeof(Obrefen.DotNetLib.Print.OSTypeEX).GetFields())
							{
								Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute[] ostypeex_fieldatts = (Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute[])ofi.GetCustomAttributes(typeof(Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute), false);
								if (ostypeex_fieldatts.Length > 0)
								{
									Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute ostypeex_fieldatt = ostypeex_fieldatts[0];
									if (ostypeex_fieldatt.Workstation)
									{
										ret.AppendFormat("{0},", (int)ofi.GetValue(Obrefen.DotNetLib.Print.OSTypeEX.Unknown));
									}
								}
							}
							ret.Remove(ret.Length - 1, 1);
							ret.Append(")) ");
						}
						else if (2 == Convert.ToInt32(ComputersGroupID))   //2=Servers
						{
							ret.Append(" (c_OSTypeEX in (");
							foreach (FieldInfo ofi in typeof(Obrefen.DotNetLib.Print.OSTypeEX).GetFields())
							{
								Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute[] ostypeex_fieldatts = (Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute[])ofi.GetCustomAttributes(typeof(Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute), false);
								if (ostypeex_fieldatts.Length > 0)
								{
									Obrefen.DotNetLib.Print.OSTypeEXFieldAttribute ostypeex_fieldatt = ostypeex_fieldatts[0];
									if (ostypeex_fieldatt.Server)
									{
										ret.AppendFormat("{0},", (int)ofi.GetValue(Obrefen.DotNetLib.Print.OSTypeEX.Unknown));
									}
								}
							}
							ret.Remove(ret.Length - 1, 1);
							ret.Append(")) ");
						}
						else if (3 == Convert.ToInt32(ComputersGroupID))  //3=Servers with Active Agents
						{
							ret.Append(" ((c_XrxAcctAgent = 1) OR (c_XrxAcctAgent = 3)) ");
						}
						else if (4 == Convert.ToInt32(ComputersGroupID))  //4=Servers without Agents
						{
							ret.Append(" (c_XrxAcctAgent = 0) ");
						}
						else if (5 == Convert.ToInt32(ComputersGroupID))  //5=Servers with Standard Agents
						{
							ret.Append(" (c_XrxAcctAgent = 2) ");
						}
						else if (6 == Convert.ToInt32(ComputersGroupID))  //6=Light or Full Agents Reporting to another server
						{
							ret.Append(" ((c_XrxAcctAgent = 1) OR (c_XrxAcctAgent = 3)) AND (c_agentReportingToThisServer = 0) ");
						}
						else if (7 == Convert.ToInt32(ComputersGroupID))
						{
							ret.Append(" ((c_XrxAcctAgent = 1) OR (c_XrxAcctAgent = 3)) AND (c_agentCurrentStatus <> 102) ");
						}
						else
						{
							ret.Append(" (1=1) ");
						}
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.ComputersInDomain:
					{
						ret.Append( " (do_DomainsID=" + DomainID + ") ");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.Queues:
					{
						ret.Append("( c_ComputersID=" + ComputerID + ") ");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.TransactionLog:
					{
						ret.Append(" (1=1) ");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.NetworkSummary:
					{
						if (!CWWPro)
						{
							ret.Append(" (e_includeInXDMSummary = 0 OR e_includeInXDMSummary is NULL) ");
						}
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.MethodStats:
					{
						ret.Append(" StartDate is not null And MethodPK = " + MethodSettingsPrimKey);
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.EventSummary:
					{
						ret.Append(" es_eventID = " + EventID);
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.DiscoveryRuns:
					{
						ret.Append(" LEN( MethodName ) > 0 ");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.ConfigurationSetHistory:
					{
						if (ConfigSetTypeID_int != -1)
						{
							ret.Append(" (cs_active = 1) AND (cs_types is null) ");
						}
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.ConfigurationSetTasks:
					{
						ret.Append(" (1=1) AND (cst_deleteDate is null) AND (cst_isPolicy=0) ");
					}
					break;
				case Obrefen.CWW.CWWLib.GridModes.UnknownDevices:
					{
						ret.AppendFormat(" ((MethodPK = {0} AND CurrentFound=1) OR (cdb_MethodPK = {0} AND cdb_CurrentlyFound=1 and p_type=8))", DiscoveryMethodPK);
						break;
					}
				case Obrefen.CWW.CWWLib.GridModes.ComputersDiscovered:
					{
						ret.AppendFormat(" cdb_MethodPK = {0} AND cdb_CurrentlyFound=1", DiscoveryMethodPK);
						break;
					}
				case Obrefen.CWW.CWWLib.GridModes.PrinterUpgradeAudit:
					{
						ret.AppendFormat (" puac_printerId = {0}", PrinterID );
						break;
					}
				case Obrefen.CWW.CWWLib.GridModes.DriverFiles:
				case Obrefen.CWW.CWWLib.GridModes.PendingDriverTasks:
				case Obrefen.CWW.CWWLib.GridModes.ScheduledDriverTasks:
				case Obrefen.CWW.CWWLib.GridModes.UsersOfSite:
				case Obrefen.CWW.CWWLib.GridModes.AssignUserToUserGroup:
				case Obrefen.CWW.CWWLib.GridModes.Settings_Configuration_PrintPolicies:
				case Obrefen.CWW.CWWLib.GridModes.Settings_Configuration_ChargebackPolicies:
				case Obrefen.CWW.CWWLib.GridModes.CBEntryTableForAdmin:
				case Obrefen.CWW.CWWLib.GridModes.CBEntryTableForUser:
				case Obrefen.CWW.CWWLib.GridModes.CBEntryTableForUnknownCustomer:
				case Obrefen.CWW.CWWLib.GridModes.Settings_Configuration_DocumentTypes:
				case Obrefen.CWW.CWWLib.GridModes.Settings_History_PrintPolicyHistory:
				case Obrefen.CWW.CWWLib.GridModes.ListOfCustomerGroups:
				case Obrefen.CWW.CWWLib.GridModes.Settings_History_AllEvents:
				case Obrefen.CWW.CWWLib.GridModes.Settings_Configuration_ListAndroidFecthers:
				case Obrefen.CWW.CWWLib.GridModes.Settings_Configuration_ListAndroidFetcherTasks:
				case Obrefen.CWW.CWWLib.GridModes.Settings_Configuration_ListCloneFiles:
				case Obrefen.CWW.CWWLib.GridModes.Settings_Configuration_ListCloneTasks:
					{
						if (AdditionalSql.Length > 0)
						{
							ret.Append(AdditionalSql);
						}
						else
						{
							ret.Append(" (1=1) ");
						}
					}
					break;
			}

            //Handle the search string from the popup search if we have one
            if (SearchConstraint != "")
            {
                if (ret.Length > 0)
                    ret.Append(" and ");

                ret.Append(" (" + SearchConstraint + ") ");
            }

			return ret.ToString();
		}
    }
}
