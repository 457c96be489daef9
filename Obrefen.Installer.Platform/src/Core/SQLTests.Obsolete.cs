using System;
using System.Data.SqlClient;
using System.Management;
using Obrefen.Installer.Platform.Core.Properties;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
	/// <summary>
	/// Setup checks for a chosen SQL Server and a new or existing database name; each test returns
	/// false after reporting the first failed condition.
	/// </summary>
	[Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
	public class SQLTests : SQLServer
	{
		private bool IsDotNetRequired;
		private bool AllowAlternateDomain;

		public SQLTests(string SqlServer)
		{
			this.Server = SqlServer;
		}

		[Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
		public SQLTests(string SqlServer, string userName, string password)
			: base(SqlServer, userName, password)
		{
		}

		[Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
		public bool TestServerSelection(bool isDotNetRequired, string mainVersionSupport, bool allowAlternateDomain, bool SilentInstall)
		{
			this.IsDotNetRequired = isDotNetRequired;
			this.SQLMainVersionSupport = mainVersionSupport;
			this.AllowAlternateDomain = allowAlternateDomain;
			return TestServerSelection(SilentInstall);
		}

		[Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
		public bool TestDatabaseSelection(
			string DatabaseName, 
			bool pvUserChooseUpgrade, 
			bool pvFixed, 
			bool SilentInstall, 
			SelectedDatabase.UpgradeType upgradeResult,
			bool showUpgradeWarning = true)
		{
			try
			{
				LoggingClass.logger.Output("this.IsUserSA=" + IsUserSA.ToString(), null);
				if (!CreateConnection())
				{
					return DialogError("SDE_DATABASE_SERVER_DOES", SilentInstall);
				}

				// Only a sysadmin login is handled here; any other login gets an untranslated
				// prompt.
				if (IsUserAnSA())
				{
					LoggingClass.logger.Output("pvUserChooseUpgrade=" + pvUserChooseUpgrade.ToString(), null);
					if (!pvUserChooseUpgrade)
					{
						if (DatabaseName.Length == 0)
						{
							return DialogError("SDE_DATABASE_NAME_CANNOT", SilentInstall);
						}

						LoggingClass.logger.Output("DatabaseName=" + DatabaseName, null);
						//  (\w) - any word (letter,digit, underscore)
						//  (\W) - any non-word character or whitespace
						if (Helpers.RegExpMatch(DatabaseName, @"\w{64}|\W"))
						{
							return DialogError("SDE_DATABASE_NAME_SHOULD1", SilentInstall);
						}

						LoggingClass.logger.Output("Passed Database name validation", null);
						// The name is lowercased before the lookup, so GetAllDatabases is expected
						// to return lowercase names for this to catch existing databases.
						if (GetAllDatabases().Contains(DatabaseName.ToLower()))
						{
							if (!pvFixed)
							{
								return DialogError("SDE_DATABASE_NAME_SPECIFIED", SilentInstall);
							}
							
							// An existing fixed database continues only when upgradeResult is
							// neither notallowed nor samegrade; those two ask the user and return
							// the answer, and silent installs return false.
							if(upgradeResult == SelectedDatabase.UpgradeType.downgrade)
							{
								return MessageBox("SDE_FMTSTR_DATABASE_ALREADY", SilentInstall, DatabaseName);
							}
							else if (upgradeResult == SelectedDatabase.UpgradeType.samegrade)
							{
								return MessageBox("SDE_FMTSTR_DATABASE_ALREADY1", SilentInstall, DatabaseName);
							}
						}
						else
						{
							LoggingClass.logger.Output("Database Not Found in GetDatabases List", null);
						}
					}
					else if (showUpgradeWarning)
					{
						return MessageBox("SDE_UPGRADE_FMTSTR_DATABASE", SilentInstall, DatabaseName);
					}
				}
				else
				{
					return MessageBox("This feature is not implemented!", SilentInstall);
				}
			}
			catch (Exception ex)
			{
				LoggingClass.logger.OutputError("[PerformDBServerInstallUITests]Exception:" + ex.ToString(), null);
				return DialogError("SDE_UNKNOWN_SQL_ERROR", SilentInstall);
			}

			return true;
		}

		[Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
		private bool MessageBox(string pvText, bool SilentInstall, params string[] pvParams)
		{
			if (SilentInstall)
			{
				LoggingClass.logger.OutputError(String.Format(pvText, pvParams), null);
				return false;
			}
			return Dialogs.DialogResponse(
				String.Format(
					UIManager.ApplicationUIStringResolver.Resolve(pvText),
					pvParams
				),
				ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo,
				Resources.MB_Warning
				) == System.Windows.Forms.DialogResult.Yes;
		}

		[Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
		public bool TestServerSelection(bool SilentInstall)
		{
			try
			{
				if (this.Server.Length == 0)
				{
					return DialogError("SDE_DATABASE_SERVER_NAME1", SilentInstall);
				}

				if (SqlAuthentication)
				{
					if (String.IsNullOrEmpty(UserName))
					{
						return DialogError("SDE_USER_NAME_CANNOT1", SilentInstall);
					}

					if (String.IsNullOrEmpty(Password))
					{
						return DialogError("SDE_PASSWORD_CANNOT_BE1", SilentInstall);
					}
				}

				if (!CreateConnection())
				{
					return DialogError("SDE_DATABASE_SERVER_DOES", SilentInstall);
				}

				// Interogate fills IsUserSA, IsDotNetEnabled, SQLMainVersion and IsSQLSameDomain,
				// so it must run after the connection succeeds and before any of those checks.
				Interogate();
				if (!IsUserSA)
				{
					return DialogError("SDE_DATABASE_SERVER_DOES", SilentInstall);
				}

				// Non-short-circuit "&" evaluates both sides, so the CLR flag is read even when
				// CLR is not required.
				if ((!IsDotNetEnabled) & IsDotNetRequired)
				{
					return DialogError("SDE_APPLICATION_REQUIRES_CLR", SilentInstall);
				}

				if (String.IsNullOrWhiteSpace(SQLMainVersion))
				{
					return DialogError("SDE_VERSION_SQL_DETECTED", SilentInstall);
				}

				//Handle sql versions w/SP i.e. SQL2005 SP1
				string[] support = SQLMainVersionSupport.Split(',');
				// The digit right after "SP" is the service pack, so "2008 SP3" gives 3 and a name
				// without "SP" gives 0; only one digit is read, and "SP" at the very end throws,
				// which the catch turns into the unknown-error dialog.
				int installedSPVersion = SQLMainVersion.IndexOf("SP") < 0 ? 0 : Convert.ToInt32(SQLMainVersion[SQLMainVersion.IndexOf("SP") + 2].ToString());
				// The major part is everything before "SP", trimmed, so "2008R2 SP1" compares as
				// "2008R2" against each supported entry.
				string installedMajorVersion = SQLMainVersion.IndexOf("SP") < 0 ? SQLMainVersion : SQLMainVersion.Remove(SQLMainVersion.IndexOf("SP")).Trim();

				bool sqlServerConditionMet = false;
				foreach (string SqlMainVersion in support)
				{
					// Blank entries, such as from a trailing comma in the support list, are
					// skipped rather than matching an empty major name.
					if (!String.IsNullOrWhiteSpace(SqlMainVersion))
					{
						int supportingSPVersion = SqlMainVersion.IndexOf("SP") < 0 ? 0 : Convert.ToInt32(SqlMainVersion[SqlMainVersion.IndexOf("SP") + 2].ToString());
						string supportingMajorVersion = SqlMainVersion.IndexOf("SP") < 0 ? SqlMainVersion : SqlMainVersion.Remove(SqlMainVersion.IndexOf("SP")).Trim();

						// An installed release passes when its major name matches a supported
						// entry exactly and its service pack is at least the one listed: with
						// support "2012 SP2,2014", "2012 SP3" and "2014" pass, "2012 SP1" does
						// not.
						if (supportingMajorVersion.Trim().Equals(installedMajorVersion.Trim()) && (installedSPVersion >= supportingSPVersion))
						{
							sqlServerConditionMet = true;
							break;
						}
					}
				}
				if (!sqlServerConditionMet)
				{
					return DialogError("SDE_APPLICATION_DOES_NOT4", SilentInstall, "MS-SQL " + SQLMainVersion);
				}

				if (!AllowAlternateDomain)
				{
					if (!IsSQLSameDomain)
					{
						return DialogError("SDE_SQL_SERVER_APPLICATION", SilentInstall);
					}
				}
			}
			catch (Exception ex)
			{
				LoggingClass.logger.OutputError("[PerformDBServerInstallUITests]Exception:" + ex.ToString(), null);
				return DialogError("SDE_UNKNOWN_SQL_ERROR", SilentInstall);
			}

			return true;
		}

		[Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
		public bool DialogError(string pvMessage, bool SuppressDialog, params string[] pvParams)
		{
			string eMsg = Internationalization.Core.GetStringFromEnum(pvMessage);

			var myMsg = String.Format(
				eMsg, 
				pvParams
			);

			LoggingClass.logger.Output("pvMessage: " + myMsg, null);

			if (SuppressDialog)
			{
				return false;
			}

			Dialogs.DialogError(myMsg);
			return false;
		}
	}
}
