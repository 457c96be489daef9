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
				int num = 0;
				DataTable printerUpgradeFirmwareAuditCheckDataByPolicyID = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(policyID);
				if (printerUpgradeFirmwareAuditCheckDataByPolicyID != null && printerUpgradeFirmwareAuditCheckDataByPolicyID.Rows.Count > 0)
				{
					DataRow[] array = printerUpgradeFirmwareAuditCheckDataByPolicyID.Select("puac_inCompliance = 1");
					num = array.Length;
				}
				// Out-of-compliance runs send only if some row is not compliant. For example, 10
				// rows with 7 compliant gives 3 > 0, so it sends. Rows with a null
				// puac_inCompliance count as non-compliant here because the test is total minus
				// compliant.
				if (!isDevicesAreOutOfCompliance || (isDevicesAreOutOfCompliance && printerUpgradeFirmwareAuditCheckDataByPolicyID != null && printerUpgradeFirmwareAuditCheckDataByPolicyID.Rows.Count - num > 0))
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
			this.iType = 27;
			this.groupByColumns = "";
			this.groups = "";
			this.columns = "";
			this.comment = this.getString("SDE_REPORT_RESULTS_AUDIT");
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			DataTable auditNotificationByPolicyID = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			// Needs at least one notification row for the policy, and the column must hold a boxed
			// int for the unboxing cast to succeed. A stored 1 gives iFormat 2; any other value
			// gives 1.
			if ((int)auditNotificationByPolicyID.Rows[0]["puan_attachmentFormat"] == 1)
			{
				this.iFormat = 2;
			}
			else
			{
				this.iFormat = 1;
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
			this.iType = 26;
			this.groupByColumns = "";
			this.groups = "";
			this.columns = "";
			this.comment = this.getString("SDE_REPORT_RESULTS_AUDIT");
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			DataTable auditNotificationByPolicyID = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			if ((int)auditNotificationByPolicyID.Rows[0]["puan_attachmentFormat"] == 1)
			{
				this.iFormat = 2;
			}
			else
			{
				this.iFormat = 1;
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
			string text = "";
			DataTable dataTable = null;
			DataTable dataTable2 = null;
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			dataTable = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			dataTable2 = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwarePolicyDataByPolicyID(policyID);
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = 0;
			DataTable dataTable3 = null;
			DataTable dataTable4 = null;
			dataTable4 = printerUpgradeAuditReportDB.GetPrinterUpgradeTasksDataByTaskID(taskID);
			// The task's passed count is reported as the number of upgraded devices.
			num = Convert.ToInt32(dataTable4.Rows[0]["pt_numPassed"]);
			if (dataTable != null && !(dataTable.Rows[0]["puan_emailAddresses"] == (object)""))
			{
				dataTable3 = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(policyID);
				if (dataTable3 != null && dataTable3.Rows.Count > 0)
				{
					DataRow[] array = dataTable3.Select("puac_inCompliance = 1");
					num3 = array.Length;
					DataRow[] array2 = dataTable3.Select("puac_inCompliance = 0");
					num4 = array2.Length;
					// Total counts every audit row. Rows whose compliance is null appear in the
					// total but in neither the compliant nor the non-compliant line.
					num2 = dataTable3.Rows.Count;
				}
				string text3 = "";
				string text4 = "";
				string text5 = "";
				string text7 = "";
				string text9 = "";
				text9 = this.getString(this.GetEnumDescription((FirmwareEnums.FirmwarePolicyType)dataTable2.Rows[0]["pufp_PolicyType"]));
				text7 = dataTable2.Rows[0]["pufp_PolicyName"].ToString();
				DateTime dateTime = DateTime.MinValue;
				DateTime dateTime2 = DateTime.MinValue;
				// Convert.ToString turns DBNull into "", so a missing date stays DateTime.MinValue
				// and the start shows as "-".
				if (!string.IsNullOrEmpty(Convert.ToString(dataTable2.Rows[0]["pufp_lastEnforceStartDate"])))
				{
					dateTime = (DateTime)dataTable2.Rows[0]["pufp_lastEnforceStartDate"];
				}
				if (!string.IsNullOrEmpty(Convert.ToString(dataTable2.Rows[0]["pufp_lastEnforceEndDate"])))
				{
					dateTime2 = (DateTime)dataTable2.Rows[0]["pufp_lastEnforceEndDate"];
				}
				if (dateTime.CompareTo(DateTime.MinValue) == 0)
				{
					text3 = "-";
				}
				else
				{
					text3 = dateTime.ToString();
				}
				// The end date is shown only when it falls strictly after the start.
				TimeSpan timeSpan = dateTime2.Subtract(dateTime);
				if (timeSpan.Ticks > 0L)
				{
					text4 = dateTime2.ToString();
				}
				else
				{
					text4 = "-";
				}
				// The day part appears only for spans of a day or more. 1d 2h 3m 4s gives "1 days
				// 2 hours 3 minutes 4 seconds" (localized). A zero-day span starts with a space.
				if (timeSpan.Days > 0)
				{
					text5 = timeSpan.Days + " " + this.getString("SDE_DAYS");
				}
				text5 = string.Concat(new object[]
				{
					text5,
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
				string value = "<tr><td width=\"350\">";
				string value2 = "<td width=\"350\">";
				string value3 = "</td></tr>";
				string value4 = "</td>";
				this.isHtml = true;
				string value5 = "<table>";
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + text9 + value4);
				stringBuilder.Append(value2 + value3);
				stringBuilder.Append(value + this.getString("SDE_START_DATE") + value4);
				stringBuilder.Append(value2 + text3 + value3);
				stringBuilder.Append(value + this.getString("SDE_LAST_END_DATE") + value4);
				stringBuilder.Append(value2 + text4 + value3);
				stringBuilder.Append(value + this.getString("SDE_DURATION") + value4);
				stringBuilder.Append(value2 + text5 + value3);
				stringBuilder.Append(value + value4);
				stringBuilder.Append(value2 + value3);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_SUMMARY") + value4);
				stringBuilder.Append(value2 + value3);
				stringBuilder.Append(value + this.getString("SDE_FIRMWARE_POLICY_TYPE") + value4);
				stringBuilder.Append(value2 + text9 + value3);
				stringBuilder.Append(value + this.getString("SDE_FIRMWARE_POLICY_NAME") + value4);
				stringBuilder.Append(value2 + text7 + value3);
				stringBuilder.Append(value + this.getString("SDE_COMPLIANT_DEVICES1") + value4);
				stringBuilder.Append(value2 + num3.ToString() + value3);
				stringBuilder.Append(value + this.getString("SDE_NONCOMPLIANT_DEVICES") + value4);
				stringBuilder.Append(value2 + num4.ToString() + value3);
				stringBuilder.Append(value + this.getString("SDE_UPGRADED_DEVICES") + value4);
				stringBuilder.Append(value2 + num.ToString() + value3);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_TOTAL") + value4);
				stringBuilder.Append(value2 + num2.ToString() + value3);
				string value6 = "</table>";
				string value7 = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");
				// When the flag is false, a fixed localized subject is used; when it is true, the
				// stored custom subject is used.
				if (!Convert.ToBoolean(dataTable.Rows[0]["puan_automaticSubject"]))
				{
					strSubject = this.getString("SDE_OBREFEN_DEVICE_MANAGER2") + " " + this.getString("SDE_FIRMWARE_UPGRADE_REPORT");
				}
				else
				{
					strSubject = dataTable.Rows[0]["puan_customSubject"].ToString();
				}
				text = stringBuilder.ToString();
				// Custom text counts only when it is not whitespace. Replace drops the summary and
				// the table wrapper entirely, and an unknown type falls back to the default
				// layout.
				if (!string.IsNullOrEmpty(dataTable.Rows[0]["puan_customBodyText"].ToString()) && dataTable.Rows[0]["puan_customBodyText"].ToString().Trim().Length != 0)
				{
					switch ((EmailCustomNoteType)Convert.ToInt32(dataTable.Rows[0]["puan_customBodyType"]))
					{
						case EmailCustomNoteType.Front:
							text = string.Concat(new string[]
							{
								value5,
								value7,
								"<tr><td colspan=\"2\">",
								dataTable.Rows[0]["puan_customBodyText"].ToString(),
								"<br /><br /><br />",
								text,
								value6
							});
							break;
						case EmailCustomNoteType.Back:
							text = string.Concat(new string[]
							{
								value5,
								value7,
								"<br />",
								text,
								"<tr><td colspan=\"2\">",
								dataTable.Rows[0]["puan_customBodyText"].ToString(),
								"</td></tr>",
								value6
							});
							break;
						case EmailCustomNoteType.Replace:
							text = dataTable.Rows[0]["puan_customBodyText"].ToString();
							break;
						default:
							text = value5 + value7 + "<tr><td></td></tr>" + text + value6;
							break;
					}
				}
				else
				{
					text = value5 + value7 + "<tr><td></td></tr>" + text + value6;
				}
			}
			// Double quotes in the finished body become spaces, so width="350" goes out as width=
			// 350 .
			return this.removeSpecialChars(text);
		}

		private string BuildMsgBodyMonitorOnly(int taskID, ref string strSubject, CommunicationSystem comm, int policyID)
		{
			string text = "";
			DataTable dataTable = null;
			DataTable dataTable2 = null;
			PrinterUpgradeAuditReportDB printerUpgradeAuditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
			dataTable = printerUpgradeAuditReportDB.GetAuditNotificationByPolicyID(policyID);
			dataTable2 = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwarePolicyDataByPolicyID(policyID);
			// Same flow as the MonitorAndUpgrade body, but without the upgraded-devices line and
			// with the monitor subject.
			if (dataTable != null && !(dataTable.Rows[0]["puan_emailAddresses"] == (object)""))
			{
				DataTable printerUpgradeFirmwareAuditCheckDataByPolicyID = printerUpgradeAuditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(policyID);
				DataRow[] array = (printerUpgradeFirmwareAuditCheckDataByPolicyID == null) ? new DataRow[0] : printerUpgradeFirmwareAuditCheckDataByPolicyID.Select("puac_inCompliance = 1");
				DataRow[] array2 = (printerUpgradeFirmwareAuditCheckDataByPolicyID == null) ? new DataRow[0] : printerUpgradeFirmwareAuditCheckDataByPolicyID.Select("puac_inCompliance = 0");
				int num = Convert.ToInt32(array.Count<DataRow>());
				int value = 0;
				int num2 = Convert.ToInt32(array2.Count<DataRow>());
				// Total is compliant plus non-compliant, so rows with a null compliance value are
				// left out. For example, 7 + 3 = 10. The middle term is always 0.
				int num3 = num2 + num + value;
				string text3 = "";
				string text4 = "";
				string text5 = "";
				string text7 = "";
				string text9 = "";
				text9 = this.getString(this.GetEnumDescription((FirmwareEnums.FirmwarePolicyType)dataTable2.Rows[0]["pufp_PolicyType"]));
				text7 = dataTable2.Rows[0]["pufp_PolicyName"].ToString();
				DateTime dateTime = DateTime.MinValue;
				DateTime dateTime2 = DateTime.MinValue;
				if (!string.IsNullOrEmpty(Convert.ToString(dataTable2.Rows[0]["pufp_lastEnforceStartDate"])))
				{
					dateTime = (DateTime)dataTable2.Rows[0]["pufp_lastEnforceStartDate"];
				}
				if (!string.IsNullOrEmpty(Convert.ToString(dataTable2.Rows[0]["pufp_lastEnforceEndDate"])))
				{
					dateTime2 = (DateTime)dataTable2.Rows[0]["pufp_lastEnforceEndDate"];
				}
				if (dateTime.CompareTo(DateTime.MinValue) == 0)
				{
					text3 = "-";
				}
				else
				{
					text3 = dateTime.ToString();
				}
				TimeSpan timeSpan = dateTime2.Subtract(dateTime);
				if (timeSpan.Ticks > 0L)
				{
					text4 = dateTime2.ToString();
				}
				else
				{
					text4 = "-";
				}
				if (timeSpan.Days > 0)
				{
					text5 = timeSpan.Days + " " + this.getString("SDE_DAYS");
				}
				text5 = string.Concat(new object[]
				{
					text5,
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
				string value2 = "<tr><td width=\"350\">";
				string value3 = "<td width=\"350\">";
				string value4 = "</td></tr>";
				string value5 = "</td>";
				this.isHtml = true;
				string value6 = "<table>";
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + text9 + value5);
				stringBuilder.Append(value3 + value4);
				stringBuilder.Append(value2 + this.getString("SDE_START_DATE") + value5);
				stringBuilder.Append(value3 + text3 + value4);
				stringBuilder.Append(value2 + this.getString("SDE_LAST_END_DATE") + value5);
				stringBuilder.Append(value3 + text4 + value4);
				stringBuilder.Append(value2 + this.getString("SDE_DURATION") + value5);
				stringBuilder.Append(value3 + text5 + value4);
				stringBuilder.Append(value2 + value5);
				stringBuilder.Append(value3 + value4);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_SUMMARY") + value5);
				stringBuilder.Append(value3 + value4);
				stringBuilder.Append(value2 + this.getString("SDE_FIRMWARE_POLICY_TYPE") + value5);
				stringBuilder.Append(value3 + text9 + value4);
				stringBuilder.Append(value2 + this.getString("SDE_FIRMWARE_POLICY_NAME") + value5);
				stringBuilder.Append(value3 + text7 + value4);
				stringBuilder.Append(value2 + this.getString("SDE_COMPLIANT_DEVICES1") + value5);
				stringBuilder.Append(value3 + num.ToString() + value4);
				stringBuilder.Append(value2 + this.getString("SDE_NONCOMPLIANT_DEVICES") + value5);
				stringBuilder.Append(value3 + num2.ToString() + value4);
				stringBuilder.Append("<tr><td width=\"350\" style=\"'FONT-WEIGHT: bold'\">" + this.getString("SDE_TOTAL1") + value5);
				stringBuilder.Append(value3 + num3.ToString() + value4);
				string value7 = "</table>";
				string value8 = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT");
				if (!Convert.ToBoolean(dataTable.Rows[0]["puan_automaticSubject"]))
				{
					strSubject = this.getString("SDE_OBREFEN_DEVICE_MANAGER2") + " " + this.getString("SDE_FIRMWARE_MONITOR_REPORT");
				}
				else
				{
					strSubject = dataTable.Rows[0]["puan_customSubject"].ToString();
				}
				text = stringBuilder.ToString();
				if (!string.IsNullOrEmpty(dataTable.Rows[0]["puan_customBodyText"].ToString()) && dataTable.Rows[0]["puan_customBodyText"].ToString().Trim().Length != 0)
				{
					switch ((EmailCustomNoteType)Convert.ToInt32(dataTable.Rows[0]["puan_customBodyType"]))
					{
						case EmailCustomNoteType.Front:
							text = string.Concat(new string[]
							{
								value6,
								value8,
								"<tr><td colspan=\"2\">",
								dataTable.Rows[0]["puan_customBodyText"].ToString(),
								"<br /><br /><br />",
								text,
								value7
							});
							break;
						case EmailCustomNoteType.Back:
							text = string.Concat(new string[]
							{
								value6,
								value8,
								"<br />",
								text,
								"<tr><td colspan=\"2\">",
								dataTable.Rows[0]["puan_customBodyText"].ToString(),
								"</td></tr>",
								value7
							});
							break;
						case EmailCustomNoteType.Replace:
							text = dataTable.Rows[0]["puan_customBodyText"].ToString();
							break;
						default:
							text = value6 + value8 + "<tr><td></td></tr>" + text + value7;
							break;
					}
				}
				else
				{
					text = value6 + value8 + "<tr><td></td></tr>" + text + value7;
				}
			}
			return this.removeSpecialChars(text);
		}

		/// <summary>
		/// Returns the [Description] text, or the member name when none is set. The value must be a
		/// named member, because GetField finds no field for an undefined or combined value.
		/// </summary>
		public string GetEnumDescription(Enum enumValue)
		{
			FieldInfo field = enumValue.GetType().GetField(enumValue.ToString());
			DescriptionAttribute[] array = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return (array.Length != 0) ? array[0].Description : enumValue.ToString();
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
				string[] array = emailAddresses.ToString().Split(new char[]
				{
					','
				});
				foreach (string value in array)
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
