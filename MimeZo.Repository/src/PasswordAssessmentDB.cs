using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository
{
    public class PasswordAssessmentDB : BaseDB
    {
        private IPasswordAssessmentDB passwordAssessmentDB;
        public PasswordAssessmentDB()
        {
            passwordAssessmentDB = this.GetDataAccessObject<IPasswordAssessmentDB>();
        }
        /// <summary>
        /// Builds one entry per status row, with the localized status text, the device count and
        /// the color. A null reader gives an empty list.
        /// </summary>
        public IList<PasswordAssessment> GetOverallPrinterStatusList_Count()
        {
            IList<PasswordAssessment> lstAlert = new List<PasswordAssessment>();

            IDataReader dr = passwordAssessmentDB.GetPasswordAssessment_Count();

            if (dr != null)
            {
                while (dr.Read())
                {
                    PasswordAssessment filter = new PasswordAssessment();
                    //call method to validate and set output value
                    if (dr["AssessmentStatus"] != DBNull.Value &&
                      CommonDB.ValidateDatabaseValue(out int returnStatus, dr["AssessmentStatus"].ToString()))
                    {
                        // The numeric status is turned into localized display text, so callers
                        // cannot read back the numeric value from this field.
                        filter.AssessmentStatus = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(DevicePasswordAssessmentStatus), returnStatus).ToString();
                    }

                    //call method to validate and set output value
                    if (dr["DeviceCount"] != DBNull.Value &&
                      CommonDB.ValidateDatabaseValue(out double returnValue, dr["DeviceCount"].ToString()))
                    {
                        filter.DeviceCount = returnValue;
                    }


                    if (dr["Color"] != DBNull.Value &&
                      CommonDB.ValidateDatabaseValue(out string strTmp, dr["Color"].ToString()))
                    {
                        filter.Color = strTmp;
                    }

                   

                    lstAlert.Add(filter);
                }

            }
            // The null-conditional close matches the null check above, since a null reader skips
            // the loop.
            dr?.Close();

            return lstAlert;
        }
    }
}
