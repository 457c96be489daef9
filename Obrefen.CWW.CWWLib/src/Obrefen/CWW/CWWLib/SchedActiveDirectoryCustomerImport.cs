using System;
using System.Collections.Generic;
using System.DirectoryServices;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.DeviceManagement.Business.UserAccounts;
using Obrefen.DeviceManagement.Entities.UserAccounts;
using Obrefen.DeviceManagement.Enums.UserAccounts;
using Obrefen.Scheduler;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Scheduled event that imports directory users from each configured container as customers
	/// into the destination returned by Customers.GetImportDestination, and records progress in the
	/// event stats.
	/// </summary>
	public class SchedActiveDirectoryCustomerImport : SchedulerEvent
	{
		public const String SchedADCustomerImportEventName = "ActiveDirectoryCustomerImport";

		public SchedActiveDirectoryCustomerImport()
			: base(false)
		{
			EventName = SchedADCustomerImportEventName;
			// The import work runs in WakeUpEventHandler, which is attached here when the
			// scheduler wakes this event.
			WakeUpEvent += new SchedulerEvent.wakeUpDelegate(WakeUpEventHandler);
		}

		public SchedActiveDirectoryCustomerImport(IGlobalSettings GS)
			: base(GS, SchedADCustomerImportEventName, false)
		{
		}

		private void WakeUpEventHandler(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
		{
			// Kept as a double so the percentage division below is not integer division.
			double idx = 1;
			devicesAttempted = devicesAnswered = 0;
			success = true;

			var customers = new Customers(this.GS);

			var db = new CustomersDB(Dsn);
			db.EventStatsStart(EventStatsID);

			var ldapSettings = customers.GetCustomerImportLdapSettings();

			CustomerImportStats stats = null;
			CustomerImportStats importStats = new CustomerImportStats();
			String errorCode = null;

			// With no directory server configured, the event switches itself off and records an
			// Error status at 100 percent instead of retrying on every interval.
			if (ldapSettings.LdapServers.Count == 0)
			{
				//no servers so shut the event off
				this.getScheduler().SetEventIntervalType(this.EventName, IntervalEnum.eOff);
				db.EventStatsUpdate(EventStatsID, new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 0));
				success = false;
			}
			else
			{
				errorCode = LogEntryConstants.SDE_ACTIVE_DIRECTORY_CUSTOMER;
				LogEntryTypes itemTypeId = LogEntryTypes.Informational;
				//try to import from each container
				foreach (var container in ldapSettings.LdapContainers)
				{
					try
					{
						var ldp = new LdapProvider(container.ContainerPath.Replace("LDAP://", string.Empty), GS);
						var destination = Customers.GetImportDestination(GS);
						string filter = null;

						if (ldapSettings.ImportChangedUsersOnly && container.LastImportDate.HasValue)
						{
							// The doubled braces survive the first Format as a placeholder. For
							// attribute "attr" and format "fmt" this builds "(attr>={0:fmt})", and
							// the second Format then fills in the last import date.
							string pattern = string.Format("({0}>={{0:{1}}})",
								ldapSettings.UserChangedDateLdapAttribute, ldapSettings.UserChangedDateLdapAttributeFormat);
							if (ldapSettings.UserChangedDateLdapAttributeIsUtc)
								filter = string.Format(pattern, container.LastImportDate.Value.ToUniversalTime());
							else
								filter = string.Format(pattern, container.LastImportDate.Value);
						}

						// The time is taken before the query, so users changed while the query
						// runs fall inside the next run's filter.
						var importDate = DateTime.Now;

						List<string> parseErrors = null;
						var list = ldp.GetUsers(LangID, destination, ldapSettings, filter, 100, out parseErrors);
						customers.LogImportErrors(parseErrors);

						List<User> users = new List<User>();
						Dictionary<UserEquatable, int> duplicateCheckHash = new Dictionary<UserEquatable, int>();
						foreach (var item in list)
						{
							if (item != null)
							{
								try
								{
									// A duplicate user makes Add throw ArgumentException, which is
									// only logged. The user is still added to the list below, so
									// duplicates are reported but not removed.
									duplicateCheckHash.Add(item, 0);
								}
								catch (ArgumentNullException e)
								{
									ErrorLog.getInstance().logInfo(e.Message);
								}
								catch (ArgumentException e)
								{
									ErrorLog.getInstance().logInfo(e.Message);
								}
								users.Add(item);
							}
						}

						//check for empty list
						if (users.Count == 0)
						{
							stats = new CustomerImportStats(CustomerImportStatus.Imported, 100, 0, 0, 0, 0, 0);
						}
						//valid list so lets process the records for this server
						else if (destination == CustomerImportDestination.ImportToXsm)
						{
							//format XSM
							List<XdmCustomerIdentificationType> convertedList = new List<XdmCustomerIdentificationType>();
							foreach (var user in users)
							{
								// Users with errors are left out of the XSM import. Their errors
								// are logged after the import.
								if (user.Errors.Count > 0)
								{
									continue;
								}
								XdmCustomerIdentificationType c = UserManager.ConvertUserToXdmCustomerIdType(user);
								convertedList.Add(c);
							}

							//process list
							stats = customers.ImportToXsm(convertedList, ldapSettings);
							convertedList.Clear();
						}
						else if (destination == CustomerImportDestination.ImportToXdm)
						{

							//Unlike the other attributes, the Mobile Print Setting and Chargeback Setting have not been exposed to the UI on the Server Import page.
							//For this reason we will directly copy these properties into the CustomerImportSettings class.
							ldapSettings.MobilePrintSettingLdap = ldapSettings.MobilePrintSetting;
							ldapSettings.ChargebackSettingLdap = ldapSettings.IsChargebackEntryRestricted;

							//neither creating nor updating is enabled, so there is nothing to import
							if (ldapSettings.CreateNewCustomers == false && ldapSettings.UpdateExistingCustomers == false)
							{
								errorCode = LogEntryConstants.SDE_ACTIVE_DIRECTORY_CUSTOMER5;
								itemTypeId = LogEntryTypes.Informational;
								var changeData = new List<LogEntryDetailChange>();
								LogAnActivity.LogCustomers(LogEntrySources.Admin, String.Empty, changeData, String.Empty, errorCode, LogEntryConstants.SOFTWARE_EVENT, String.Empty, itemTypeId, LogEntrySubSubCategories.ActiveDirectoryCustomerImport_CustomerImportToXDM);
								// Returning here leaves the container loop and skips the final
								// EventStatsUpdate.
								return;
							}


							//format XDM
							stats = UserManager.ImportUsers(users, ldapSettings, getString(LogEntryConstants.SDE_ACTIVE_DIRECTORY_CUSTOMER), LogEntryConstants.SOFTWARE_EVENT, LogEntrySubSubCategories.ActiveDirectoryCustomerImport_CustomerImportToXDM);
						}

						// The container's date moves forward only after a successful import, so a
						// failed or partial run queries the same window again next time.
						if (stats != null && stats.Status == CustomerImportStatus.Imported)
						{
							//save last import date for container
							container.LastImportDate = importDate;
							customers.UpdateCustomerImportLdapContainer(container);
						}


						// An empty container has no user errors to log (LogUserErrors returns at
						// once), so the loop moves on to the remaining containers.
						#region error logging
						LogUserErrors(users);
						users.Clear();
						#endregion
					}
					catch (System.ArgumentNullException e)
					{
						success = false;
						Logger.logError("Error loading customers in SchedActiveDirectoryCustomerImport.wakeUp:", e);
						stats = new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 1);
					}
					catch (System.FormatException e)
					{
						success = false;
						Logger.logError("Error loading customers in SchedActiveDirectoryCustomerImport.wakeUp:", e);
						stats = new CustomerImportStats(CustomerImportStatus.Error, 100, 0, 0, 0, 0, 1);
					}
					// Accumulates each container's result into the running totals, including the
					// Error stats set by the catch blocks.
					importStats += stats;
					// The divisor is the server count, not the container count. For example,
					// container 1 of 4 servers gives round(1 / 4 * 100) = 25.
					importStats.PercentCompleted = (int)Math.Round(idx++ / ldapSettings.LdapServers.Count * 100);
				}
				db.EventStatsUpdate(EventStatsID, importStats);
			}
		}

		#region Helper Methods
		private void LogUserErrors(List<User> users)
		{
			if (users == null || users.Count == 0)
			{
				return;
			}
			List<String> list = new List<String>();
			String sTypeString = typeof(UserErrors).FullName;
			try
			{
				foreach (var user in users)
				{
					if (user.Errors != null)
					{
						foreach (UserErrors ue in user.Errors)
						{
							// Each line pairs the user's identifying fields with the localized
							// text of one UserErrors value.
							list.Add(formattUserToString(user) + " :: " + CwwEnumHelper.GetCwwEnumFieldAttributeString(sTypeString, ue.ToString(), this.LangID, this.GS));
						}
					}
				}
				var custObj = new Customers(this.GS);
				custObj.LogImportErrors(list);
			}
			catch (FormatException ex)
			{
				Logger.logError(ex);
			}
		}

		private string formattUserToString(User user)
		{
			return String.Format("First Name: {0}, Last Name: {1} with email: {2}, Network User Name: {3}, and Accounting User Name: {4}", user.FirstName, user.LastName, user.Email, user.NetworkUserName, user.AccountingUserName);
		}
		#endregion

		override public void wakeUp(string strParam, String eventName)
		{
			base.wakeUp(strParam, eventName);
		}

		private CustomerImportStats importStats = null;
		public CustomerImportStats LastCustomerImportStats
		{
			get
			{
				// An EventStatsID of -1 means no stats record exists, so nothing is loaded.
				if (EventStatsID == -1) return null;
				// Stats are read from the database once and then cached in this field.
				if (importStats == null)
				{
					var db = new CustomersDB(Dsn);
					importStats = db.GetScheduledEventStats(EventStatsID);
				}
				return importStats;
			}
		}
	}

}
