using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Obrefen.CWW.CWWLib.Enums;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Firmware audit report, e-mailed per task for Monitor or MonitorAndUpgrade policies.
	/// </summary>
	public class FirmwareAuditReport : report
	{
		public FirmwareAuditReport(int reportID) : base(reportID)
		{
			// groups holds comma-separated task IDs. Empty entries are skipped, and int.Parse
			// throws on a non-numeric entry. When groups is empty, TaskIDs stays unset.
			if (!string.IsNullOrEmpty(groups))
			{
				this.TaskIDs = new List<string>(groups.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).ConvertAll<int>((string g) => int.Parse(g));
			}
		}

		public FirmwareAuditReport(List<int> taskIDs, int reportID, CommunicationSystem comm) : base(reportID)
		{
			// The list is stored by reference, so the Add in the e-mail methods also changes the
			// caller's list.
			this.TaskIDs = taskIDs;
		}

		public List<int> TaskIDs { get; private set; }

		/// <summary>
		/// Only Monitor and MonitorAndUpgrade send anything; every other policy type returns
		/// without e-mail. MonitorAndUpgrade sends whatever isDevicesAreOutOfCompliance says.
		/// </summary>
		public void EmailAuditReport(int taskID, FirmwareUpgradeEnums.FirmwarePolicyType firmwarePolicyType, bool buildMsgBody, CommunicationSystem comm, bool isDevicesAreOutOfCompliance, bool errorsWarningsOff = false, int policyID = -1)
		{
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			if (firmwarePolicyType == FirmwareUpgradeEnums.FirmwarePolicyType.Monitor)
			{
				int compliantCount = 0;
				DataTable printerUpgradeFirmwareAuditCheckDataByPolicyID = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(policyID);
				if (printerUpgradeFirmwareAuditCheckDataByPolicyID != null && printerUpgradeFirmwareAuditCheckDataByPolicyID.Rows.Count > 0)
				{
					DataRow[] compliantRows = printerUpgradeFirmwareAuditCheckDataByPolicyID.Select("puac_inCompliance = 1");
					compliantCount = compliantRows.Length;
				}
				// Out-of-compliance runs send only if some row is not compliant. For example, 10
				// rows with 7 compliant gives 3 > 0, so it sends. Rows with a null
				// puac_inCompliance count as non-compliant here because the test is total minus
				// compliant.
				if (!isDevicesAreOutOfCompliance || (isDevicesAreOutOfCompliance && printerUpgradeFirmwareAuditCheckDataByPolicyID != null && printerUpgradeFirmwareAuditCheckDataByPolicyID.Rows.Count - compliantCount > 0))
				{
					this.EmailAuditNotificationMonitorOnly(taskID, buildMsgBody, comm, errorsWarningsOff, policyID);
					return;
				}
			}
			else if (firmwarePolicyType == FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade)
			{
				this.EmailAuditNotificationMonitorAndUpgrade(taskID, buildMsgBody, comm, errorsWarningsOff, policyID);
			}
		}

		private void EmailAuditNotificationMonitorAndUpgrade(int taskID, bool buildMsgBody, CommunicationSystem comm, bool errorsWarningsOff, int policyID)
		{
			this.policyID = policyID;
			// TaskIDs must already be set, since it is added to here. It is then replaced by a
			// single-item list further down, and that single-item list is what the report sends.
			this.TaskIDs.Add(taskID);
			this.taskID = taskID;
			string emailNote = "";
			string strSubject = "";
			if (buildMsgBody)
			{
				emailNote = this.BuildMsgBodyMonitorAndUpgrade(taskID, ref strSubject, comm, policyID);
			}
			// Trailing slashes are trimmed so the separator is not doubled. "C:\CWW\" becomes
			// "C:\CWW\data".
			string path = string.Format("{0}\\data", Common.getCWWInstallDirectory().TrimEnd(new char[]
			{
				'/',
				'\\'
			}));
			string selfURL = string.Format("http://{0}:{1}/{2}/", GS.gs_localServerDNSName, GS.gs_serverPort, GS.gs_virtualDirectory);
			Reports reports = new Reports(this.GS, LangObject, LangID);
			this.culture = Thread.CurrentThread.CurrentCulture.Name;
			this.iType = (int)ReportType.FirmwareMonitorAndUpgradeReport;
			this.groupByColumns = "";
			this.groups = "";
			this.columns = "";
			this.comment = this.getString("SDE_REPORT_RESULTS_AUDIT");
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			DataTable auditNotificationByPolicyID = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			// Needs at least one notification row for the policy, and the column must hold a boxed
			// int for the unboxing cast to succeed. A stored 1 gives CSV; any other value
			// gives HTML.
			if ((int)auditNotificationByPolicyID.Rows[0]["puan_attachmentFormat"] == 1)
			{
				this.iFormat = (int)ReportFormatTypes.ReportFormat_CSV;
			}
			else
			{
				this.iFormat = (int)ReportFormatTypes.ReportFormat_HTML;
			}
			// An empty subject leaves the inherited emailSubject untouched.
			if (strSubject != "")
			{
				this.emailSubject = strSubject;
			}
			this.emailNote = emailNote;
			this.TaskIDs = new List<int>(1)
			{
				taskID
			};
			this.isSingleTask = true;
			this.recipients = this.getEmailAddresses(auditNotificationByPolicyID.Rows[0]["puan_emailAddresses"].ToString());
			ReportError reportError = ReportError.Unspecified;
			// The result is only logged; no failure reaches the caller.
			reportError = reports.sendReport(this, path, selfURL, true, false, comm);
			switch(reportError)
			{
				case ReportError.OK:
					this.Logger.logInfo("FirmwareUpgrade Task Audit Details Email Successfully " + taskID);
					return;
				case ReportError.CouldNotOverwriteFile:
					ErrorLog.getInstance().logInfo("FirmwareUpgrade Task Audit Details Failed to OverWrite File " + taskID);
					return;
				case ReportError.FileNameTooLarge:
					ErrorLog.getInstance().logInfo("Unable to send Audit Task Email, File Name is too large " + taskID);
					return;
				default:
					ErrorLog.getInstance().logInfo("Error occurred while sending Audit Task email " + taskID);
					return;
			}
		}

		private void EmailAuditNotificationMonitorOnly(int taskID, bool buildMsgBody, CommunicationSystem comm, bool errorsWarningsOff, int policyID)
		{
			this.policyID = policyID;
			this.TaskIDs.Add(taskID);
			this.taskID = taskID;
			string emailNote = "";
			string strSubject = "";
			if (buildMsgBody)
			{
				emailNote = this.BuildMsgBodyMonitorOnly(taskID, ref strSubject, comm, policyID);
			}
			string path = string.Format("{0}\\data", Common.getCWWInstallDirectory().TrimEnd(new char[]
			{
				'/',
				'\\'
			}));
			string selfURL = string.Format("http://{0}:{1}/{2}/", GS.gs_localServerDNSName, GS.gs_serverPort, GS.gs_virtualDirectory);
			Reports reports = new Reports(this.GS, LangObject, LangID);
			this.culture = Thread.CurrentThread.CurrentCulture.Name;
			this.iType = (int)ReportType.FirmwareMonitorOnlyReport;
			this.groupByColumns = "";
			this.groups = "";
			this.columns = "";
			this.comment = this.getString("SDE_REPORT_RESULTS_AUDIT");
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			DataTable auditNotificationByPolicyID = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			if ((int)auditNotificationByPolicyID.Rows[0]["puan_attachmentFormat"] == 1)
			{
				this.iFormat = (int)ReportFormatTypes.ReportFormat_CSV;
			}
			else
			{
				this.iFormat = (int)ReportFormatTypes.ReportFormat_HTML;
			}
			if (strSubject != "")
			{
				this.emailSubject = strSubject;
			}
			this.emailNote = emailNote;
			this.TaskIDs = new List<int>(1)
			{
				taskID
			};
			this.isSingleTask = true;
			this.recipients = this.getEmailAddresses(auditNotificationByPolicyID.Rows[0]["puan_emailAddresses"].ToString());
			ReportError reportError = ReportError.Unspecified;
			reportError = reports.sendReport(this, path, selfURL, true, false, comm);
			switch (reportError)
			{
				case ReportError.OK:
					this.Logger.logInfo("FirmwareUpgrade Task Audit Details Email Successfully " + taskID);
					return;
				case ReportError.CouldNotOverwriteFile:
					ErrorLog.getInstance().logInfo("FirmwareUpgrade Task Audit Details Failed to OverWrite File " + taskID);
					return;
				case ReportError.FileNameTooLarge:
					ErrorLog.getInstance().logInfo("Unable to send Audit Task Email, File Name is too large " + taskID);
					return;
				default:
					ErrorLog.getInstance().logInfo("Error occurred while sending Audit Task email " + taskID);
					return;
			}
		}

		/// <summary>
		/// Returns an empty body when no notification table exists. The caller then sends with an
		/// empty note.
		/// </summary>
		private string BuildMsgBodyMonitorAndUpgrade(int taskID, ref string strSubject, CommunicationSystem comm, int policyID)
		{
			string body = "";
			DataTable notificationTable = null;
			DataTable policyTable = null;
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			notificationTable = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			policyTable = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwarePolicyDataByPolicyID(policyID);
			int upgradedCount = 0;
			int totalCount = 0;
			int compliantCount = 0;
			int nonCompliantCount = 0;
			DataTable auditCheckTable = null;
			DataTable taskTable = null;
			taskTable = printerUpgradeAuditReportDB.GetPrinterUpgradeTasksDataByTaskID(taskID);
			// The task's passed count is reported as the number of upgraded devices.
			upgradedCount = Convert.ToInt32(taskTable.Rows[0]["pt_numPassed"]);
			if (notificationTable != null && !(notificationTable.Rows[0]["puan_emailAddresses"] == (object)""))
			{
				auditCheckTable = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(policyID);
				if (auditCheckTable != null && auditCheckTable.Rows.Count > 0)
				{
					DataRow[] compliantRows = auditCheckTable.Select("puac_inCompliance = 1");
					compliantCount = compliantRows.Length;
					DataRow[] nonCompliantRows = auditCheckTable.Select("puac_inCompliance = 0");
					nonCompliantCount = nonCompliantRows.Length;
					// Total counts every audit row. Rows whose compliance is null appear in the
					// total but in neither the compliant nor the non-compliant line.
					totalCount = auditCheckTable.Rows.Count;
				}
				string startDateText = "";
				string endDateText = "";
				string durationText = "";
				string policyName = "";
				string policyTypeName = "";
				policyTypeName = this.getString(this.GetEnumDescription((FirmwareEnums.FirmwarePolicyType)policyTable.Rows[0]["pufp_PolicyType"]));
				policyName = policyTable.Rows[0]["pufp_PolicyName"].ToString();
				DateTime startDate = DateTime.MinValue;
				DateTime endDate = DateTime.MinValue;
				// Convert.ToString turns DBNull into "", so a missing date stays DateTime.MinValue
				// and the start shows as "-".
				if (!string.IsNullOrEmpty(Convert.ToString(policyTable.Rows[0]["pufp_lastEnforceStartDate"])))
				{
					startDate = (DateTime)policyTable.Rows[0]["pufp_lastEnforceStartDate"];
				}
				if (!string.IsNullOrEmpty(Convert.ToString(policyTable.Rows[0]["pufp_lastEnforceEndDate"])))
				{
					endDate = (DateTime)policyTable.Rows[0]["pufp_lastEnforceEndDate"];
				}
				if (startDate.CompareTo(DateTime.MinValue) == 0)
				{
					startDateText = "-";
				}
				else
				{
					startDateText = startDate.ToString();
				}
				// The end date is shown only when it falls strictly after the start.
				TimeSpan timeSpan = endDate.Subtract(startDate);
				if (timeSpan.Ticks > 0L)
				{
					endDateText = endDate.ToString();
				}
				else
				{
					endDateText = "-";
				}
				// The day part appears only for spans of a day or more. 1d 2h 3m 4s gives "1 days
				// 2 hours 3 minutes 4 seconds" (localized). A zero-day span starts with a space.
				if (timeSpan.Days > 0)
				{
					durationText = timeSpan.Days + " " + this.getString("SDE_DAYS");
				}
				durationText = string.Concat(new object[]
				{
					durationText,
					" ",
					timeSpan.Hours,
					" ",
					this.getString("SDE_HOURS1"),
					" ",
					timeSpan.Minutes,
					" ",
					this.getString("SDE_MINUTES1"),
					" ",
					timeSpan.Seconds,
					" ",
					this.getString("SDE_SECONDS1")
				});
				StringBuilder stringBuilder = new StringBuilder();
				string rowStart = "<tr><td width=\"350\">";
				string cellStart = "<td width=\"350\">";
				string rowEnd = "</td></tr>";
				string cellEnd = "</td>";
				this.isHtml = true;
				string tableStart = "<table>";
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + policyTypeName + cellEnd);
				stringBuilder.Append(cellStart + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_START_DATE") + cellEnd);
				stringBuilder.Append(cellStart + startDateText + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_LAST_END_DATE") + cellEnd);
				stringBuilder.Append(cellStart + endDateText + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_DURATION") + cellEnd);
				stringBuilder.Append(cellStart + durationText + rowEnd);
				stringBuilder.Append(rowStart + cellEnd);
				stringBuilder.Append(cellStart + rowEnd);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_SUMMARY") + cellEnd);
				stringBuilder.Append(cellStart + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_FIRMWARE_POLICY_TYPE") + cellEnd);
				stringBuilder.Append(cellStart + policyTypeName + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_FIRMWARE_POLICY_NAME") + cellEnd);
				stringBuilder.Append(cellStart + policyName + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_COMPLIANT_DEVICES1") + cellEnd);
				stringBuilder.Append(cellStart + compliantCount.ToString() + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_NONCOMPLIANT_DEVICES") + cellEnd);
				stringBuilder.Append(cellStart + nonCompliantCount.ToString() + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_UPGRADED_DEVICES") + cellEnd);
				stringBuilder.Append(cellStart + upgradedCount.ToString() + rowEnd);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_TOTAL") + cellEnd);
				stringBuilder.Append(cellStart + totalCount.ToString() + rowEnd);
				string tableEnd = "</table>";
				string doNotReplyNote = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");
				// When the flag is false, a fixed localized subject is used; when it is true, the
				// stored custom subject is used.
				if (!Convert.ToBoolean(notificationTable.Rows[0]["puan_automaticSubject"]))
				{
					strSubject = this.getString("SDE_OBREFEN_DEVICE_MANAGER2") + " " + this.getString("SDE_FIRMWARE_UPGRADE_REPORT");
				}
				else
				{
					strSubject = notificationTable.Rows[0]["puan_customSubject"].ToString();
				}
				body = stringBuilder.ToString();
				// Custom text counts only when it is not whitespace. Replace drops the summary and
				// the table wrapper entirely, and an unknown type falls back to the default
				// layout.
				if (!string.IsNullOrEmpty(notificationTable.Rows[0]["puan_customBodyText"].ToString()) && notificationTable.Rows[0]["puan_customBodyText"].ToString().Trim().Length != 0)
				{
					switch ((EmailCustomNoteType)Convert.ToInt32(notificationTable.Rows[0]["puan_customBodyType"]))
					{
						case EmailCustomNoteType.Front:
							body = string.Concat(new string[]
							{
								tableStart,
								doNotReplyNote,
								"<tr><td colspan=\"2\">",
								notificationTable.Rows[0]["puan_customBodyText"].ToString(),
								"<br /><br /><br />",
								body,
								tableEnd
							});
							break;
						case EmailCustomNoteType.Back:
							body = string.Concat(new string[]
							{
								tableStart,
								doNotReplyNote,
								"<br />",
								body,
								"<tr><td colspan=\"2\">",
								notificationTable.Rows[0]["puan_customBodyText"].ToString(),
								"</td></tr>",
								tableEnd
							});
							break;
						case EmailCustomNoteType.Replace:
							body = notificationTable.Rows[0]["puan_customBodyText"].ToString();
							break;
						default:
							body = tableStart + doNotReplyNote + "<tr><td></td></tr>" + body + tableEnd;
							break;
					}
				}
				else
				{
					body = tableStart + doNotReplyNote + "<tr><td></td></tr>" + body + tableEnd;
				}
			}
			// Double quotes in the finished body become spaces, so width="350" goes out as width=
			// 350 .
			return this.removeSpecialChars(body);
		}

		private string BuildMsgBodyMonitorOnly(int taskID, ref string strSubject, CommunicationSystem comm, int policyID)
		{
			string body = "";
			DataTable notificationTable = null;
			DataTable policyTable = null;
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			notificationTable = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			policyTable = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwarePolicyDataByPolicyID(policyID);
			// Same flow as the MonitorAndUpgrade body, but without the upgraded-devices line and
			// with the monitor subject.
			if (notificationTable != null && !(notificationTable.Rows[0]["puan_emailAddresses"] == (object)""))
			{
				DataTable printerUpgradeFirmwareAuditCheckDataByPolicyID = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(policyID);
				DataRow[] compliantRows = (printerUpgradeFirmwareAuditCheckDataByPolicyID == null) ? new DataRow[0] : printerUpgradeFirmwareAuditCheckDataByPolicyID.Select("puac_inCompliance = 1");
				DataRow[] nonCompliantRows = (printerUpgradeFirmwareAuditCheckDataByPolicyID == null) ? new DataRow[0] : printerUpgradeFirmwareAuditCheckDataByPolicyID.Select("puac_inCompliance = 0");
				int compliantCount = Convert.ToInt32(compliantRows.Count<DataRow>());
				int nonCompliantCount = Convert.ToInt32(nonCompliantRows.Count<DataRow>());
				// Total is compliant plus non-compliant, so rows with a null compliance value are
				// left out. For example, 7 + 3 = 10.
				int totalCount = nonCompliantCount + compliantCount;
				string startDateText = "";
				string endDateText = "";
				string durationText = "";
				string policyName = "";
				string policyTypeName = "";
				policyTypeName = this.getString(this.GetEnumDescription((FirmwareEnums.FirmwarePolicyType)policyTable.Rows[0]["pufp_PolicyType"]));
				policyName = policyTable.Rows[0]["pufp_PolicyName"].ToString();
				DateTime startDate = DateTime.MinValue;
				DateTime endDate = DateTime.MinValue;
				if (!string.IsNullOrEmpty(Convert.ToString(policyTable.Rows[0]["pufp_lastEnforceStartDate"])))
				{
					startDate = (DateTime)policyTable.Rows[0]["pufp_lastEnforceStartDate"];
				}
				if (!string.IsNullOrEmpty(Convert.ToString(policyTable.Rows[0]["pufp_lastEnforceEndDate"])))
				{
					endDate = (DateTime)policyTable.Rows[0]["pufp_lastEnforceEndDate"];
				}
				if (startDate.CompareTo(DateTime.MinValue) == 0)
				{
					startDateText = "-";
				}
				else
				{
					startDateText = startDate.ToString();
				}
				TimeSpan timeSpan = endDate.Subtract(startDate);
				if (timeSpan.Ticks > 0L)
				{
					endDateText = endDate.ToString();
				}
				else
				{
					endDateText = "-";
				}
				if (timeSpan.Days > 0)
				{
					durationText = timeSpan.Days + " " + this.getString("SDE_DAYS");
				}
				durationText = string.Concat(new object[]
				{
					durationText,
					" ",
					timeSpan.Hours,
					" ",
					this.getString("SDE_HOURS1"),
					" ",
					timeSpan.Minutes,
					" ",
					this.getString("SDE_MINUTES1"),
					" ",
					timeSpan.Seconds,
					" ",
					this.getString("SDE_SECONDS1")
				});
				StringBuilder stringBuilder = new StringBuilder();
				string rowStart = "<tr><td width=\"350\">";
				string cellStart = "<td width=\"350\">";
				string rowEnd = "</td></tr>";
				string cellEnd = "</td>";
				this.isHtml = true;
				string tableStart = "<table>";
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + policyTypeName + cellEnd);
				stringBuilder.Append(cellStart + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_START_DATE") + cellEnd);
				stringBuilder.Append(cellStart + startDateText + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_LAST_END_DATE") + cellEnd);
				stringBuilder.Append(cellStart + endDateText + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_DURATION") + cellEnd);
				stringBuilder.Append(cellStart + durationText + rowEnd);
				stringBuilder.Append(rowStart + cellEnd);
				stringBuilder.Append(cellStart + rowEnd);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_SUMMARY") + cellEnd);
				stringBuilder.Append(cellStart + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_FIRMWARE_POLICY_TYPE") + cellEnd);
				stringBuilder.Append(cellStart + policyTypeName + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_FIRMWARE_POLICY_NAME") + cellEnd);
				stringBuilder.Append(cellStart + policyName + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_COMPLIANT_DEVICES1") + cellEnd);
				stringBuilder.Append(cellStart + compliantCount.ToString() + rowEnd);
				stringBuilder.Append(rowStart + this.getString("SDE_NONCOMPLIANT_DEVICES") + cellEnd);
				stringBuilder.Append(cellStart + nonCompliantCount.ToString() + rowEnd);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_TOTAL1") + cellEnd);
				stringBuilder.Append(cellStart + totalCount.ToString() + rowEnd);
				string tableEnd = "</table>";
				string doNotReplyNote = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");
				if (!Convert.ToBoolean(notificationTable.Rows[0]["puan_automaticSubject"]))
				{
					strSubject = this.getString("SDE_OBREFEN_DEVICE_MANAGER2") + " " + this.getString("SDE_FIRMWARE_MONITOR_REPORT");
				}
				else
				{
					strSubject = notificationTable.Rows[0]["puan_customSubject"].ToString();
				}
				body = stringBuilder.ToString();
				if (!string.IsNullOrEmpty(notificationTable.Rows[0]["puan_customBodyText"].ToString()) && notificationTable.Rows[0]["puan_customBodyText"].ToString().Trim().Length != 0)
				{
					switch ((EmailCustomNoteType)Convert.ToInt32(notificationTable.Rows[0]["puan_customBodyType"]))
					{
						case EmailCustomNoteType.Front:
							body = string.Concat(new string[]
							{
								tableStart,
								doNotReplyNote,
								"<tr><td colspan=\"2\">",
								notificationTable.Rows[0]["puan_customBodyText"].ToString(),
								"<br /><br /><br />",
								body,
								tableEnd
							});
							break;
						case EmailCustomNoteType.Back:
							body = string.Concat(new string[]
							{
								tableStart,
								doNotReplyNote,
								"<br />",
								body,
								"<tr><td colspan=\"2\">",
								notificationTable.Rows[0]["puan_customBodyText"].ToString(),
								"</td></tr>",
								tableEnd
							});
							break;
						case EmailCustomNoteType.Replace:
							body = notificationTable.Rows[0]["puan_customBodyText"].ToString();
							break;
						default:
							body = tableStart + doNotReplyNote + "<tr><td></td></tr>" + body + tableEnd;
							break;
					}
				}
				else
				{
					body = tableStart + doNotReplyNote + "<tr><td></td></tr>" + body + tableEnd;
				}
			}
			return this.removeSpecialChars(body);
		}

		/// <summary>
		/// Returns the [Description] text, or the member name when none is set. The value must be a
		/// named member, because GetField finds no field for an undefined or combined value.
		/// </summary>
		public string GetEnumDescription(Enum enumValue)
		{
			FieldInfo field = enumValue.GetType().GetField(enumValue.ToString());
			DescriptionAttribute[] descriptions = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return (descriptions.Length != 0) ? descriptions[0].Description : enumValue.ToString();
		}

		/// <summary>
		/// &lt;, &gt; and ® only trigger the rewrite; only '"' is actually replaced.
		/// </summary>
		private string removeSpecialChars(string strIn)
		{
			char[] anyOf = new char[]
			{
				'"',
				'<',
				'>',
				'®'
			};
			if (strIn != null && strIn.IndexOfAny(anyOf) != -1)
			{
				StringBuilder stringBuilder = new StringBuilder(strIn);
				stringBuilder.Replace("\"", " ");
				return stringBuilder.ToString();
			}
			return strIn;
		}

		/// <summary>
		/// Splits on commas without trimming and keeps empty entries, so "a@x, ,b@y" yields "a@x",
		/// " ", "b@y".
		/// </summary>
		private ArrayList getEmailAddresses(string emailAddresses)
		{
			ArrayList arrayList = new ArrayList();
			if (emailAddresses.Length > 0 && emailAddresses != null)
			{
				string[] addresses = emailAddresses.ToString().Split(new char[]
				{
					','
				});
				foreach (string value in addresses)
				{
					arrayList.Add(value);
				}
			}
			return arrayList;
		}

		private bool isSingleTask;

		private bool isHtml = false;
	}
}
