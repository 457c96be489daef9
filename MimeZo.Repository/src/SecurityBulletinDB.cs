using System;
using System.Collections.Generic;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using System.Data;
using MimeZo.SecurityProvider;
using System.Linq;

namespace MimeZo.Repository
{
    // Added new Class for Security Bulletin Repository. [US5110000 : Ph1] 
    /// <summary>
    /// Added new Class for Security Bulletin Repository.
    /// </summary> 
    public class SecurityBulletinDB : BaseDB
    {
        /// <summary>
        /// Every public member forwards to or reads from this data access object, so it must be set
        /// before any call.
        /// </summary>
        private ISecurityBulletinDB iSecurityBulletinDB;

        public SecurityBulletinDB()
        {
            // The concrete data access object comes from the base class, so this type depends on
            // no particular database.
            iSecurityBulletinDB = GetDataAccessObject<ISecurityBulletinDB>();
        }

        /// <summary>
        /// Method to update the security bulletin data into database.
        /// </summary>
        /// <param name="objSecurityBulletin"><see cref="SecurityBulletin"/></param>
        /// <returns>Returns whether data has been successfully saved to the database or not.</returns>
        public bool Save(SecurityBulletin objSecurityBulletin)
        {
            return iSecurityBulletinDB.Save(objSecurityBulletin);
        }

        /// <summary>
        /// Method to implement the function to populate the discovered models.
        /// </summary>
        /// <returns>Returns the discovered models.</returns>
        public List<string> PopulateModels()
        {
            string strModel;
            List<string> lstDiscoveredModels = new List<string>();
            // The reader is disposed on leaving the block, so every row is copied into the list
            // first.
            using (var dr = iSecurityBulletinDB.GetDiscoveredModels())
            {
                while (dr.Read())
                {
                    // A null model value becomes an empty string rather than being skipped, so the
                    // list can hold empty entries.
                    strModel = dr["p_model"].ToString();
                    lstDiscoveredModels.Add(strModel);
                }
            }
            return lstDiscoveredModels;
        }

        /// <summary>
        /// Gets the Security Bulletins Configuration data from database.
        /// </summary>
        /// <returns>Returns the security configuration data.</returns>
        public SecurityBulletin GetSecurityBulletinConf()
        {
            // Stays null when the configuration query returns no row, so callers must check for
            // null.
            SecurityBulletin objSecurityBulletin = null;
            using (var dr = iSecurityBulletinDB.GetSecurityBulletinConf())
            {
                // Only the first row is mapped, and any further rows are ignored.
                if (dr.Read())
                {
                    objSecurityBulletin = MapToModel(dr);
                }
                dr.Close();
            }
            return objSecurityBulletin;
        }

        /// <summary>
        /// Method to update the Security Bulletin Read Status.
        /// </summary>
        /// <param name="bulletinID">Bulletin Id</param>
        public void UpdateSecurityBulletinReadStatus(int bulletinID)
        {
            iSecurityBulletinDB.UpdateSecurityBulletinReadStatus(bulletinID);
        }

        /// <summary>
        /// Method to maps the database data to model.
        /// </summary>
        /// <param name="dr"> Reads the Security Bulletins Configuration data from database.</param>
        /// <returns>Returns the security bulletin model.</returns>
        private SecurityBulletin MapToModel(IDataReader dr)
        {
            SecurityBulletin objSecurityBulletin = new SecurityBulletin();
            bool blnOutVal;
            string strOutVal = string.Empty;
            // Each flag is set only when the column is not null and passes validation, so
            // otherwise the property keeps its default value.
            if (dr["SubscriptionEnabled"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out blnOutVal, dr["SubscriptionEnabled"].ToString()))
            {
                objSecurityBulletin.IsSubscribed = blnOutVal;
            }
            if (dr["SPARAssessmentEnabled"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out blnOutVal, dr["SPARAssessmentEnabled"].ToString()))
            {
                objSecurityBulletin.IsSPARAssessmentEnabled = blnOutVal;
            }
            if (dr["EmailEnabled"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out blnOutVal, dr["EmailEnabled"].ToString()))
            {
                objSecurityBulletin.SendEmailAlert = blnOutVal;
            }
            // An unreadable recipient list leaves EmailRecipients unset rather than storing a
            // partial value.
            if (dr["EmailAddresses"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out strOutVal, dr["EmailAddresses"].ToString()))
            {
                objSecurityBulletin.EmailRecipients = strOutVal;
            }
            return objSecurityBulletin;
        }

        // Added [Security Bulletins : Ph2]
        public IList<TreeMenu> GetSecurityBulletinTreeView(string[] strArrModels, int bulletinView, int selectedBulletinID)
        {
            string strModels = string.Empty;

            List<KeyValuePair<int, string>> modelList = new List<KeyValuePair<int, string>>();
            List<SecurityBulletinItem> itemList = new List<SecurityBulletinItem>();

            // A null model array becomes an empty string, so the query still runs with no model
            // filter text.
            if (strArrModels != null)
                strModels = string.Join(",", strArrModels);

            // The query must return two result sets in order: model rows first, then bulletin
            // rows.
            using (var dr = iSecurityBulletinDB.GetSecurityBulletinTreeView(strModels, bulletinView, selectedBulletinID))
            {
                while (dr.Read())
                {
                    modelList.Add(MapModelTreeData(dr));
                }

                // Moves from the model result set to the bulletin result set, and the second loop
                // depends on this step.
                dr.NextResult();

                while (dr.Read())
                {
                    itemList.Add(MapBulletinTreeData(dr));
                }

                dr.Close();
            }

            // The flat lists are handed to the overload that builds the tree nodes.
            return this.GetSecurityBulletinTreeView(modelList, itemList);
        }

        // Added [Security Bulletins : Ph2]
        private IList<TreeMenu> GetSecurityBulletinTreeView(List<KeyValuePair<int, string>> modelList, List<SecurityBulletinItem> securityBulletinItems)
        {
            // The result is a flat list in which ParentId 0 marks a model node and other values
            // point to a model's MenuItemId.
            List<TreeMenu> list = new List<TreeMenu>();
            TreeMenu menu = null;

            if (modelList != null)
            {
                foreach (var model in modelList)
                {
                    var newBulletinsCount = 0;

                    if (securityBulletinItems != null)
                        newBulletinsCount = securityBulletinItems.Count(p => p.ModelVersion == model.Value && p.IsNew == true);

                    menu = new TreeMenu();
                    menu.MenuItemId = model.Key;
                    // The label shows the new count only when it is above zero, for example
                    // "ModelX (3)" for three new bulletins.
                    menu.MenuItem = newBulletinsCount == 0 ? model.Value : model.Value + " (" + newBulletinsCount + ")"; 
                    menu.ParentId = 0;
                    menu.Removed = false;

                    list.Add(menu);
                }
            }

            if (securityBulletinItems != null)
            {
                foreach (var securityBulletinItem in securityBulletinItems)
                {
                    menu = new TreeMenu();
                    menu.MenuItemId = securityBulletinItem.SBID;
                    menu.MenuItem = securityBulletinItem.PubDateForDisplay;
                    // When no model matches, FirstOrDefault returns a default pair, so ParentId
                    // becomes 0 and the bulletin appears at the top level.
                    menu.ParentId = modelList.FirstOrDefault(p => p.Value == securityBulletinItem.ModelVersion).Key;
                    // The Removed field carries the bulletin's IsNew flag, not a deletion state.
                    menu.Removed = securityBulletinItem.IsNew;

                    list.Add(menu);
                }
            }

            return list;
        }

        // Added [Security Bulletins : Ph2]
        private KeyValuePair<int, string> MapModelTreeData(IDataReader dr)
        {
            // When either column is null or invalid, a default pair (0, null) is returned and
            // still added to the model list.
            var model = new KeyValuePair<int, string>();
            string strOutVal = string.Empty;
            int intOutVal;

            if (dr["ModelID"] != System.DBNull.Value && dr["Model"] != System.DBNull.Value &&
                CommonDB.ValidateDatabaseValue(out intOutVal, dr["ModelID"].ToString()) &&
                CommonDB.ValidateDatabaseValue(out strOutVal, dr["Model"].ToString()))
            {
                model = new KeyValuePair<int, string>(intOutVal, strOutVal);
            }
            

            return model;
        }

        // Added [Security Bulletins : Ph2]
        private SecurityBulletinItem MapBulletinTreeData(IDataReader dr)
        {
            var item = new SecurityBulletinItem();
            string strOutVal = string.Empty;
            int intOutVal;
            bool bolOutVal;
            DateTime dtOutVal;

            if (dr["SBI_ID"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out intOutVal, dr["SBI_ID"].ToString()))
            {
                item.SBID = intOutVal;
            }

            // The publication date is parsed from the text form of the column.
            if (dr["SBI_PubDate"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out dtOutVal, dr["SBI_PubDate"].ToString()))
            {
                item.PubDate = dtOutVal;
            }

            // The model name comes from p_model, and it must match the model names in the first
            // result set for nodes to be parented.
            if (dr["p_model"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out strOutVal, dr["p_model"].ToString()))
            {
                item.ModelVersion = strOutVal;
            }

            if (dr["SBI_IsNew"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out bolOutVal, dr["SBI_IsNew"].ToString()))
            {
                item.IsNew = bolOutVal;
            }
            if (dr["BulletinAge"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out intOutVal, dr["BulletinAge"].ToString()))
            {
                item.BulletinAge = intOutVal;
            }
            if (dr["BulletinAgeType"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out strOutVal, dr["BulletinAgeType"].ToString()))
            {
                item.BulletinAgeType = strOutVal;
            }
            return item;
        }

        // Added [Security Bulletins : Ph2]
        public SecurityBulletinItem GetSecurityBulletinByID(int bulletinID)
        {
            // Null is returned when no bulletin matches the ID.
            SecurityBulletinItem objSecurityBulletin = null;
            using (var dr = iSecurityBulletinDB.GetSecurityBulletinByID(bulletinID))
            {
                if (dr.Read())
                {
                    objSecurityBulletin = MapSecurityBulltinItemToModel(dr);
                }
                dr.Close();
            }
            return objSecurityBulletin;
        }

        // Added [Security Bulletins : Ph2]
        public int GetNewSecurityBulletins()
        {
            return iSecurityBulletinDB.GetNewSecurityBulletins();
        }

        /// <summary>
        /// Gets newly added Security bulletins count .
        /// </summary>
        /// <returns>Returns the new Security Bulletin count</returns>
        public int GetNewlyAddedSecurityBulletins()
        {
            return iSecurityBulletinDB.GetNewlyAddedSecurityBulletins();
        }


        /// <summary>
        /// Method to maps the database data to model.
        /// </summary>
        /// <param name="dr"> Reads the Security Bulletins Configuration data from database.</param>
        /// <returns>Returns the security bulletin model.</returns>
        private SecurityBulletinItem MapSecurityBulltinItemToModel(IDataReader dr)
        {
            SecurityBulletinItem objSecurityBulletin = new SecurityBulletinItem();
            string strOutVal = string.Empty;
            // One out variable is reused for both the ID and SBID columns, and each value is
            // assigned right after it is read.
            Int32 intOutVal;
            bool bolOutVal;
            DateTime dtOutVal;
            
            if (dr["SBI_ID"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out intOutVal, dr["SBI_ID"].ToString()))
            {
                objSecurityBulletin.ID = intOutVal;
            }
            if (dr["SBI_SBID"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out intOutVal, dr["SBI_SBID"].ToString()))
            {
                objSecurityBulletin.SBID = intOutVal;
            }
            if (dr["SBI_PubDate"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out dtOutVal, dr["SBI_PubDate"].ToString()))
            {
                objSecurityBulletin.PubDate = dtOutVal;
            }
            if (dr["SBI_Title"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out strOutVal, dr["SBI_Title"].ToString()))
            {
                objSecurityBulletin.Title = strOutVal;
            }
            if (dr["SBI_Category"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out strOutVal, dr["SBI_Category"].ToString()))
            {
                objSecurityBulletin.Category = strOutVal;
            }
            if (dr["SBI_ModelVersion"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out strOutVal, dr["SBI_ModelVersion"].ToString()))
            {
                objSecurityBulletin.ModelVersion = strOutVal;
            }
            if (dr["SBI_PDFLink"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out strOutVal, dr["SBI_PDFLink"].ToString()))
            {
                objSecurityBulletin.PDFLink = strOutVal;
            }
            if (dr["SBI_IsNew"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out bolOutVal, dr["SBI_IsNew"].ToString()))
            {
                objSecurityBulletin.IsNew = bolOutVal;
            }
            if (dr["SBI_IsNotified"] != System.DBNull.Value && CommonDB.ValidateDatabaseValue(out bolOutVal, dr["SBI_IsNotified"].ToString()))
            {
                objSecurityBulletin.IsNotified = bolOutVal;
            }

            return objSecurityBulletin;
        }
    }
}
