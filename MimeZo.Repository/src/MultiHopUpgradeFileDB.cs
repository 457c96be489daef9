namespace MimeZo.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Repository.Interfaces;
    using MimeZo.Models;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// Repository for upgrade files, including the files attached to multi-hop policies.
    /// </summary>
    public class MultiHopUpgradeFileDB : BaseDB
    {
        private IMultiHopUpgradeFileDB oUpgradeFileDB;

        public MultiHopUpgradeFileDB()
        {
            oUpgradeFileDB = GetDataAccessObject<IMultiHopUpgradeFileDB>();
        }

        /// <summary>
        /// Each column is copied only when it is non-null and passes validation, so a missing or
        /// invalid value leaves that UpgradeFile property at its default. The temporaries' starting
        /// values are overwritten by the out parameters and are never used.
        /// </summary>
        public UpgradeFile MapToModel(IDataReader dr)
        {
            string valueString = string.Empty;
            int valueInt = 0;
            bool valueBool = true;
            DateTime valueDateTime = DateTime.Now;
            UpgradeFile oUpgradeFile = new UpgradeFile();

            if (dr["puf_filename"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueString, (object)dr["puf_filename"].ToString()))
            {
                oUpgradeFile.FileName = valueString;
            }

            if (dr["pum_model"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueString, (object)dr["pum_model"].ToString()))
            {
                oUpgradeFile.Model = valueString;
            }

            if (dr["puf_filesize"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueString, (object)dr["puf_filesize"].ToString()))
            {
                oUpgradeFile.FileSize = valueString;
            }

            // The date is parsed from its string form, so the result depends on how the value
            // formats and parses under the current culture.
            if (dr["puf_dateUploaded"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueDateTime, dr["puf_dateUploaded"].ToString()))
            {
                oUpgradeFile.DateUploaded = valueDateTime;
            }

            if (dr["puf_exactModel"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueBool, dr["puf_exactModel"].ToString()))
            {
                oUpgradeFile.ExactModel = valueBool;
            }
            if (dr["puf_id"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueInt, dr["puf_id"].ToString()))
            {
                oUpgradeFile.FileId = valueInt;
            }
            if (dr["puf_isQualified"] != DBNull.Value && CommonDB.ValidateDatabaseValue(out valueBool, dr["puf_isQualified"].ToString()))
            {
                oUpgradeFile.FileQualified = valueBool;
            }
            return oUpgradeFile;
        }

        public IList<UpgradeFile> GetAll()
        {
            try
            {
                IList<UpgradeFile> oUpgradeFile = new List<UpgradeFile>();

                using (IDataReader dr = oUpgradeFileDB.GetAll())
                while (dr.Read())
                {
                    var upgradeFile = MapToModel(dr);
                    oUpgradeFile.Add(upgradeFile);
                }
                return oUpgradeFile;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A null or empty model name returns an empty list without querying the database.
        /// </summary>
        public IList<UpgradeFile> GetFileList(bool isExactModel, string modelName)
        {
            try
            {
                IList<UpgradeFile> oUpgradeFile = new List<UpgradeFile>();
                if (!string.IsNullOrEmpty(modelName))
                {
                    using (IDataReader dr = oUpgradeFileDB.GetFileList(modelName, isExactModel))
                    while (dr.Read())
                    {
                        var upgradeFile = MapToModel(dr);
                        oUpgradeFile.Add(upgradeFile);
                    }
                }
                return oUpgradeFile;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<MultiHopFiles> GetByPolicyId(int policyId)
        {
            return oUpgradeFileDB.GetByPolicyId(policyId);
        }

        public void Save(MultiHopFiles model)
        {
            oUpgradeFileDB.Save(model);
        }

        public void DeleteByTaskId(int taskId)
        {
            oUpgradeFileDB.DeleteByTaskId(taskId);
        }
    }
}
