using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository
{
	/// <summary>
	/// Maps configuration-set rows to models and removes sets only when no task references any of
	/// them.
	/// </summary>
	public class ConfigurationSetDB : BaseDB
	{
		IConfigurationSetDB oConfigurationSetDB;
		public ConfigurationSetDB()
		{
			this.oConfigurationSetDB = this.GetDataAccessObject<IConfigurationSetDB>();
		}

		/// <summary>
		/// Each row carries both the set and its owner identity, so one reader feeds both mappers.
		/// </summary>
		public IList<MimeZo.Models.ConfigurationSet> GetAll()
		{
			IList<MimeZo.Models.ConfigurationSet> objReturn = new List<MimeZo.Models.ConfigurationSet>();
			using (IDataReader dr = oConfigurationSetDB.GetAll())
			{
			while (dr.Read())
			{
				MimeZo.Models.ConfigurationSet m = this.MapToModel(dr);
				// A new IdentityDB is built per row, and its constructor fetches a data-access
				// object each time.
				m.Identity = new IdentityDB().MapToModel(dr);
				objReturn.Add(m);
			}
			}
			return objReturn;
		}

		/// <summary>
		/// Null or unparsable columns are skipped, leaving the model's default value for that
		/// field.
		/// </summary>
		public MimeZo.Models.ConfigurationSet MapToModel(IDataReader dr)
		{
			MimeZo.Models.ConfigurationSet m = new MimeZo.Models.ConfigurationSet();

			Guid objGuid;
			if (dr["ConfigSetID"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out objGuid, dr["ConfigSetID"].ToString()))
					m.ID = objGuid;
			}

			if (dr["IdentityID"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out objGuid, dr["IdentityID"].ToString()))
					m.IdentityID = objGuid;
			}

			if (dr["cs_active"] != DBNull.Value)
			{
				bool b;
				if (CommonDB.ValidateDatabaseValue(out b, dr["cs_active"].ToString()))
					m.Active = b;
			}

			if (dr["cs_configsetID"] != DBNull.Value)
			{
				int i;
				if (CommonDB.ValidateDatabaseValue(out i, dr["cs_configsetID"].ToString()))
					m.ConfigSetID = i;
			}

			string s;
			if (dr["cs_Name"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_Name"].ToString()))
				{
					m.Name = s;
                    // A copied SDE_ name is localized after the "Copy of " prefix, e.g. "Copy of
                    // SDE_X" becomes "Copy of " plus the localized text of "SDE_X".
                    if (m.Name.Contains("Copy of ") && m.Name.Contains("SDE_"))
                    {
                        m.Name = "Copy of " + StringLocalizer.getString((m.Name.Substring("Copy of ".Length)), (short)0);
                    }
                    else
                        m.Name = s;
				}
			}

			if (dr["cs_OwnerName"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerName"].ToString()))
					m.Owner = s;
			}

			if (dr["cs_OwnerUrl"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerUrl"].ToString()))
					m.Url = s;
			}

			if (dr["cs_OwnerEmail"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerEmail"].ToString()))
					m.Email = s;
			}

			if (dr["cs_OwnerPhone"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerPhone"].ToString()))
					m.Phone = s;
			}

			if (dr["cs_OwnerLocation"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerLocation"].ToString()))
					m.Location = s;
			}

			if (dr["ConfigsetType"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["ConfigsetType"].ToString()))
				{
					// Enum.Parse throws if the stored type text matches no enum member.
					m.ConfigsetType = ((Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType)Enum.Parse(typeof(Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType), s));
					if (m.ConfigsetType == Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType.BaseTemplate)
					{
						// Base templates replace the name from the raw column, overriding the
						// "Copy of " handling above.
						if (CommonDB.ValidateDatabaseValue(out s, dr["cs_Name"].ToString()))
						{
							m.Name = StringLocalizer.getString(s, (short)0);
						}
						m.IsBaseTemplate = true;
					}
					else
						m.IsBaseTemplate = false;
				}
			}
			return m;
		}

		public void Save(MimeZo.Models.ConfigurationSet configset)
		{
			this.oConfigurationSetDB.Save(configset);
		}

		/// <summary>
		/// Takes a comma-separated ID list; both out collections stay null unless at least one set
		/// is still used by a task.
		/// </summary>
		public void Delete(string configset, out StringCollection configSetAssociated, out StringCollection configTask)
		{
			// This runs before the empty check, so a null argument throws here.
			String[] arrConfigs = configset.Split(new char[] { ',' });
			configSetAssociated = null;
			configTask = null;

			if (!String.IsNullOrEmpty(configset))
			{
				foreach (string strConfigID in arrConfigs)
				{
					// int.Parse throws on a blank or non-numeric entry, e.g. from a trailing
					// comma.
					int config = int.Parse(strConfigID);
					int value = this.oConfigurationSetDB.GetNumTasks(config);
					if (value > 0)
					{
						// Both collections are created together on the first set found in use.
						if (configSetAssociated == null || configTask == null)
						{
							configSetAssociated = new StringCollection();
							configTask = new StringCollection();
						}
						configSetAssociated.Add(this.oConfigurationSetDB.GetNameByID(config));
						StringCollection col = this.oConfigurationSetDB.GetTaskByConfigSet(config);
						foreach (string s in col)
						{
							configTask.Add(s);
						}
					}
				}

				// All-or-nothing: if any set is in use, none of the listed sets is deleted.
				if (configSetAssociated == null)
				{
					foreach (string strConfigID in arrConfigs)
					{
						this.oConfigurationSetDB.Delete(Convert.ToInt32(strConfigID));
					}
				}
			}
		}
	}
}
