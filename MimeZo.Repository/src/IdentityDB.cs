using System;
using System.Data.SqlClient;
using System.Data;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository
{
	/// <summary>
	/// Maps identity columns and saves identities through the IIdentityDB data-access object.
	/// </summary>
	public class IdentityDB : BaseDB
	{
		private IIdentityDB identityDB;
		public IdentityDB()
		{
			this.identityDB = GetDataAccessObject<IIdentityDB>();
		}

		/// <summary>
		/// Reads the same column names as ConfigurationSetDB.MapToModel, so both can share one
		/// reader row.
		/// </summary>
		public Identity MapToModel(IDataReader dr)
		{
			Identity i = new Identity();

			Guid objGuid;
			if (dr["IdentityID"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out objGuid, dr["IdentityID"].ToString()))
					i.IdentityID = objGuid;
			}

			string s;
			if (dr["cs_Name"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_Name"].ToString()))
				{
					i.Name = s;
                    // Same "Copy of " localization rule as the configuration-set mapper, so both
                    // show the same name.
                    if (i.Name.Contains("Copy of ") && i.Name.Contains("SDE_"))
                    {
                        i.Name = "Copy of " + StringLocalizer.getString((i.Name.Substring("Copy of ".Length)), (short)0);
                    }
                    else
                        i.Name = s;
				}
			}

			if (dr["cs_OwnerName"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerName"].ToString()))
					i.OwnerName = s;
			}

			if (dr["cs_OwnerUrl"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerUrl"].ToString()))
					i.OwnerUrl = s;
			}

			if (dr["cs_OwnerEmail"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerEmail"].ToString()))
					i.OwnerEmail = s;
			}

			if (dr["cs_OwnerLocation"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerLocation"].ToString()))
					i.OwnerLocation = s;
			}

			if (dr["cs_OwnerPhone"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_OwnerPhone"].ToString()))
					i.OwnerPhone = s;
			}

			if (dr["cs_Comment"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["cs_Comment"].ToString()))
					i.OwnerComment = s;
			}

			if (dr["CreateDate"] != DBNull.Value)
			{
				// The creation date is kept as the reader's text form, not parsed into a date.
				if (CommonDB.ValidateDatabaseValue(out s, dr["CreateDate"].ToString()))
					i.CreatedDate = s;
			}

			if (dr["ConfigsetType"] != DBNull.Value)
			{
				if (CommonDB.ValidateDatabaseValue(out s, dr["ConfigsetType"].ToString()))
				{
					i.ConfigsetType = ((Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType)Enum.Parse(typeof(Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType), s));
				}
				// Tests the type even if parsing was skipped, so the model's default type decides
				// in that case.
				if (i.ConfigsetType == Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationsetType.BaseTemplate)
				{
					if (CommonDB.ValidateDatabaseValue(out s, dr["cs_Name"].ToString()))
					{
						i.Name = StringLocalizer.getString(s, (short)0);
					}
				}
			}

			return i;
		}


		public void Save(Identity model)
		{
			this.identityDB.Save(model);
		}
	}
}
