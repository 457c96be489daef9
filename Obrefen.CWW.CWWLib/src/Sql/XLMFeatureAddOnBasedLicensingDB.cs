using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Stores licensed feature add-ons and their expiry. Every public method reports failures
    /// through the response instead of throwing.
    /// </summary>
    internal class XLMFeatureAddOnBasedLicensingDB : BaseDB,IXLMFeatureAddOnBasedLicensingDB
    {
        #region queries
        private const string TodayQueryParameterName = "@today";
        #endregion
        #region constructor
        public XLMFeatureAddOnBasedLicensingDB(string dsn) : base(dsn)
        {
        }
        #endregion

        #region methods
        public XLMFeatureAddOnResponse AddFeatureAddOnDetails(List<XLMFeatureAddOnDetails> featureAddOnDetails)
        {
            XLMFeatureAddOnResponse response = new XLMFeatureAddOnResponse();
            try
            {
                // A null or empty list writes nothing and returns IsSuccess false with no error
                // set.
                if(featureAddOnDetails != null && featureAddOnDetails.Any())
                {
                    const string query = "INSERT INTO [dbo].[XLMFeatureAddOnDetails]([XLMAddOnId],[AddOnName],[ActivationDate],[ExpirationDate],[LicenseKey],[IsActive]) VALUES(@XLMAddOnId,@AddOnName,@ActivationDate,@ExpirationDate,@LicenseKey,@IsActive);";
                    // Each row is its own statement with no transaction, so a failure partway
                    // leaves earlier rows inserted.
                    foreach(XLMFeatureAddOnDetails featureAddOnDetail in featureAddOnDetails)
                    {
                        var parameters = new List<SqlParameter>();
                        parameters.Add(new SqlParameter("@XLMAddOnId",featureAddOnDetail.XLMAddOnId));
                        parameters.Add(new SqlParameter("@AddOnName", featureAddOnDetail.AddOnName));
                        parameters.Add(new SqlParameter("@ActivationDate", featureAddOnDetail.ActivationDate));
                        parameters.Add(new SqlParameter("@ExpirationDate", featureAddOnDetail.ExpirationDate));
                        parameters.Add(new SqlParameter("@LicenseKey", featureAddOnDetail.LicenseKey));
                        parameters.Add(new SqlParameter("@IsActive", featureAddOnDetail.IsActive));

                        SqlUtils.ExecuteSQLNonQuery(Dsn,CommandType.Text,query,parameters);
                    }
                    response.IsSuccess = true;
                }
            }
            catch(Exception ex)
            {
                response.IsSuccess = false;
                response.IsException = true;
                response.Exception = ex;
            }          
            return response;
        }

        public XLMFeatureAddOnResponse GetActiveFeatureAddOnDetailByXLMAddOnId(int xlmAddOnId)
        {
            XLMFeatureAddOnResponse response = new XLMFeatureAddOnResponse();
            XLMFeatureAddOnDetails featureAddOnDetail = null;
            try
            {
                // The id is an int, so formatting it into the SQL cannot add SQL text.
                string query = String.Format(@"SELECT [FeatureAddOnId],[XLMAddOnId],[AddOnName],
                            [ActivationDate],[ExpirationDate],[LicenseKey],
                            [IsActive] FROM [XLMFeatureAddOnDetails] WHERE [IsActive]=1 AND [XLMAddOnId]={0}",xlmAddOnId);
                using (IDataReader dr = SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, query))
                {
                    // With several active rows for one id, the last row read wins; no order is
                    // given.
                    while (dr.Read())
                    {
                        // ActivationDate is not read, so it stays at its default here.
                        featureAddOnDetail = new XLMFeatureAddOnDetails()
                        {
                            FeatureAddOnId = Convert.ToInt32(dr["FeatureAddOnId"]),
                            XLMAddOnId = Convert.ToInt32(dr["XLMAddOnId"]),
                            AddOnName = Convert.ToString(dr["AddOnName"]),
                            ExpirationDate = Convert.ToDateTime(dr["ExpirationDate"]),
                            IsActive = Convert.ToBoolean(dr["IsActive"]),
                            LicenseKey = Convert.ToString(dr["LicenseKey"])
                        };
                    }
                }
                // No active row is reported as IsSuccess false with a message rather than as an
                // exception.
                if(featureAddOnDetail == null)
                {
                    return new XLMFeatureAddOnResponse()
                    {
                        IsSuccess = false,
                        ErrorMessage = string.Format("No active add on found for addon id {0}",xlmAddOnId)
                    };
                }
                else
                {
                    response.IsSuccess = true;
                    response.FeatureAddOnDetails = new List<XLMFeatureAddOnDetails>() { featureAddOnDetail };
                }               
            }
            catch (Exception ex)
            {
                return new XLMFeatureAddOnResponse()
                {
                    IsSuccess = false,
                    IsException = true,
                    Exception =ex
                };
            }
            return response;
        }

        public XLMFeatureAddOnResponse GetFeatureAddOns()
        {
            XLMFeatureAddOnResponse response = new XLMFeatureAddOnResponse();
            List<XLMFeatureAddOnDetails> featureAddOnDetails = new List<XLMFeatureAddOnDetails>();
            try
            {
                string query = string.Format(@"SELECT [FeatureAddOnId],[XLMAddOnId],[AddOnName],
                            [ActivationDate],[ExpirationDate],[LicenseKey],
                            [IsActive] FROM [XLMFeatureAddOnDetails] ORDER BY [FeatureAddOnId] DESC");
                using (IDataReader dr = SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, query))
                {
                    while (dr.Read())
                    {
                        // ActivationDate is not filled here either.
                        featureAddOnDetails.Add(new XLMFeatureAddOnDetails()
                        {
                            FeatureAddOnId = Convert.ToInt32(dr["FeatureAddOnId"]),
                            XLMAddOnId = Convert.ToInt32(dr["XLMAddOnId"]),
                            AddOnName = Convert.ToString(dr["AddOnName"]),
                            ExpirationDate = Convert.ToDateTime(dr["ExpirationDate"]),
                            IsActive = Convert.ToBoolean(dr["IsActive"]),
                            LicenseKey = Convert.ToString(dr["LicenseKey"])
                        });
                    }                    
                }
                // The message says "active", but it is set only when the table holds no rows at
                // all.
                if (featureAddOnDetails.Any())
                {
                    response.IsSuccess = true;
                    response.FeatureAddOnDetails = new List<XLMFeatureAddOnDetails>();
                    // Rows are in descending FeatureAddOnId order before filtering, so newer rows
                    // come first per add-on.
                    response.FeatureAddOnDetails.AddRange(FilterAddOnDetails(featureAddOnDetails));
                }
                else
                {
                    response.IsSuccess = false;
                    response.ErrorMessage = "No active feature addons found.";
                }
               
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.IsException = true;
                response.Exception = ex;
            }
            return response;
        }

        public XLMFeatureAddOnResponse InActiveAddOnByXLMAddOnId(int xlmAddOnId)
        {
            XLMFeatureAddOnResponse response = new XLMFeatureAddOnResponse();
            try
            {
                // Clears every row for this add-on id, not just the newest one.
                const string query = @"UPDATE [XLMFeatureAddOnDetails] SET [IsActive]=0 WHERE [XLMAddOnId]=@XLMAddOnId";
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@XLMAddOnId",xlmAddOnId));
                SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, query, parameters);
                response.IsSuccess = true;
            }
            catch(Exception ex)
            {
                response.IsException = true;
                response.IsSuccess = false;
                response.Exception = ex;
            }
            return response;
        }

        public XLMFeatureAddOnResponse InactivateExpiredXLMFeatureAddons()
        {
            XLMFeatureAddOnResponse response = new XLMFeatureAddOnResponse();
            try
            {
                // Date only, in local time: with today 10 March, an add-on expiring 9 March is
                // deactivated and one expiring 10 March stays active.
                DateTime today = DateTime.Today;
                const string query = @"UPDATE [XLMFeatureAddOnDetails] SET [IsActive] = 0 WHERE [IsActive] = 1 AND [ExpirationDate] < @today";
                List<SqlParameter> parameters = new List<SqlParameter>() { new SqlParameter(TodayQueryParameterName, today) };
                SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, query, parameters);
                response.IsSuccess = true;
            }
            catch(Exception ex)
            {
                response.IsException = true;
                response.IsSuccess = false;
                response.Exception = ex;
            }
            return response;
        }

        /// <summary>
        /// Filter AddOnDetails so that only the most recent entry is used.
        /// </summary>
        /// <param name="featureAddOnDetails"></param>
        /// <returns></returns>
        private List<XLMFeatureAddOnDetails> FilterAddOnDetails(List<XLMFeatureAddOnDetails> featureAddOnDetails)
        {
            List<XLMFeatureAddOnDetails> filteredDetails = new List<XLMFeatureAddOnDetails>();
            // Every active row is kept, including more than one per add-on id.
            List<XLMFeatureAddOnDetails> activeDetails = featureAddOnDetails.Where(addon => addon.IsActive)?.ToList();
            if (activeDetails != null && activeDetails.Any())
            {
                filteredDetails.AddRange(activeDetails);
            }
            // Add-on ids with no active row keep only their first row in list order; with the
            // descending order used by the caller, that is the highest FeatureAddOnId.
            foreach (var detail in featureAddOnDetails)
            {
                if(!filteredDetails.Any(addOn => (addOn.XLMAddOnId == detail.XLMAddOnId)))
                    filteredDetails.Add(detail);
            }
            return filteredDetails;
        }

        public XLMFeatureAddOnResponse InActiveActiveAddOns()
        {
            XLMFeatureAddOnResponse response = new XLMFeatureAddOnResponse();
            try
            {
                // Deactivates every active add-on at once.
                const string query = @"UPDATE [XLMFeatureAddOnDetails] SET [IsActive]=0 WHERE [IsActive]=1";
                SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, query);
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsException = true;
                response.IsSuccess = false;
                response.Exception = ex;
            }
            return response;
        }
        #endregion        
    }
}
