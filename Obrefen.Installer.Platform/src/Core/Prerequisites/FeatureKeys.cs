using System;
using System.Linq;
using Microsoft.Win32;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
	/// <summary>
	/// Keeps a product's enabled Windows roles as value names under its WinRoles subkey, one
	/// empty-string value per feature.
	/// </summary>
	public class FeatureKeys : LoggingClass
	{
		public static string WinRolesSubkeyName = "WinRoles";
		#region DISMFeatures as Subkeys

		public static void DeleteRolesFromProductRegistry(String UpgradeCode, bool EightySixRegistry)
		{
			try
			{
				string WinRolesKeyPath = RegistryTools.Registry.ObrefenSoftwareKeyPath + "\\" + UpgradeCode + "\\" + WinRolesSubkeyName;
				RegistryTools.Registry.DeleteKey(RegistryHive.LocalMachine, WinRolesKeyPath, EightySixRegistry);
			}
			catch (Exception ex)
			{

				logger.OutputError("[DeleteRolesFromProductRegistry]exception: " + ex.Message);
			}

		}

		/// <summary>
		/// Returns the comma-separated needed features not found in the base set, or an empty
		/// string. This is a substring test, so a feature that is part of a longer base name counts
		/// as present.
		/// </summary>
		public static string CalculateAbsentKeys(string CommaSepNeededFeatures, string CommaSepBaseFeatureSet)
		{
			logger.Output("[CalculateAbsentKeys]");
			string absentKeys = string.Empty;
			if (string.IsNullOrEmpty(CommaSepNeededFeatures))
			{
				return absentKeys;
			}
			logger.Output(string.Format("CommaSepNeededFeatures: {0}", CommaSepNeededFeatures));
			logger.Output(string.Format("CommaSepBaseFeatureSet: {0}", CommaSepBaseFeatureSet));
			try
			{
				foreach (string feature in CommaSepNeededFeatures.Split(','))
				{
					if (!string.IsNullOrEmpty(feature)
						&& 0 > CommaSepBaseFeatureSet.IndexOf(feature, StringComparison.OrdinalIgnoreCase))
					{
						absentKeys += feature + ",";
					}
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[CalculateAbsentKeys]exception: " + ex.Message);
			}
			logger.Output(string.Format("AbsentKeys: {0}", absentKeys));
			// Drops the trailing comma left by the loop, so "A,B," becomes "A,B".
			return absentKeys.TrimEnd(',');
		}
		public static bool SetInstalled(string CommaSepFeatures, string UpgradeCode, bool x86)
		{
			logger.Output("[SetInstalled]");
			//Add roles in comma-sep string	
			try
			{
				string WinRolesKeyPath = RegistryTools.Registry.ObrefenSoftwareKeyPath + "\\" + UpgradeCode + "\\" + WinRolesSubkeyName;

				using (var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, x86 ? RegistryView.Registry32 : RegistryView.Registry64))
				{
					// CreateSubKey opens the key if it already exists. Values are added to what is
					// there and never removed. Re-adding a feature overwrites the same value, so
					// there are no duplicates.
					RegistryKey rk = hive.CreateSubKey(WinRolesKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);


					var ValueNames = rk.GetValueNames();
					foreach (string feature in CommaSepFeatures.Split(','))
					{
						if (!string.IsNullOrEmpty(feature))
						{
							logger.Output(string.Format("Adding key: {0}", feature));
							rk.SetValue(feature, "");
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				logger.OutputError("[SetInstalled]exception: " + ex.Message);
			}
			return false;
		}

		public static string GetInstalled(string UpgradeCode, bool x86)
		{

			logger.Output("[GetInstalled]");
			string list = string.Empty;
			try
			{
				string WinRolesKeyPath = RegistryTools.Registry.ObrefenSoftwareKeyPath + "\\" + UpgradeCode + "\\" + WinRolesSubkeyName;

				// A missing key gives an empty string rather than an error.
				using (RegistryKey rk = RegistryTools.Registry.GetKey(RegistryHive.LocalMachine, WinRolesKeyPath, x86, false, false))
				{
					if (rk == null)
					{
						return (list);
					}

					var ValueNames = rk.GetValueNames();
					// Value names are joined in the order the registry returns them, using the
					// same comma format that SetInstalled accepts.
					list = string.Join(",", ValueNames.Select(o => "" + o + ""));
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[SetInstalled]exception: " + ex.Message);
			}
			return list;
		}

		#endregion
	}
}
