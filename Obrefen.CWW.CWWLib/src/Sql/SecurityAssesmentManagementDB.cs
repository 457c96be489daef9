using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for security bulletin patch downloads, SPAR firmware assessments and the upgrade
    /// file repository.
    /// </summary>
    internal class SecurityAssesmentManagementDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.ISecurityAssesmentManagementDB
    {
        public SecurityAssesmentManagementDB(string Dsn)
            : base(Dsn)
        {
        }

        public IDataReader GetModelsForPatchDownload()
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "sb_GetModelsForPatchDownload");
        }

        public void UpdateSecurityBulletinModalPatchDownload(int modelId)
        {
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure,
                "sb_UpdateSecurityBulletinModelForPatchDownload",
                new SqlParameter("@SBModelId", modelId));
        }

        public void UpdateFirmwareAssesmentModelwithLatestSPARVersion(string version, string modelName)
        {
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure,
                "sb_UpdateFirmwareAssesmentModelwithLatestSPARVersion",
                new SqlParameter("@SPARVersion", version),
                new SqlParameter("@ModelName", modelName));
        }

        /// <summary>
        /// Inserts or updates an upgrade file record. Returns the new ID from the procedure when
        /// FileID is 0, otherwise the FileID passed in.
        /// </summary>
        public int SaveFileRepository(FileRepository model)
        {
            int modelId = 0;
            // A model name that resolves to ID 0 leaves out @puf_pumID entirely, so the stored
            // procedure's own default for it is used.
            if (model.PrinterModel != null)
                modelId = GetIDByModelName(model.PrinterModel);
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(this.Dsn);
                cmd.CommandText = @"[printerUpgradeFile_AddUpdateUpgradeFile]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@puf_id", SqlDbType.Int).Value = model.FileID;
                // DBNull.Value.ToString() is an empty string, so a null or empty NIC model is
                // stored as an empty string, not as SQL NULL.
                cmd.Parameters.Add("@puf_nicModel", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(model.NICardModel) ? DBNull.Value.ToString() : model.NICardModel;
                if (modelId > 0)
                {
                    cmd.Parameters.Add("@puf_pumID", SqlDbType.Int).Value = modelId;
                }
                cmd.Parameters.Add("@puf_modelContains", SqlDbType.NVarChar).Value = model.PrinterModelContains;
                // A null description is sent as an empty string.
                cmd.Parameters.Add("@puf_description", SqlDbType.NVarChar).Value = model.Description == null ? string.Empty : model.Description;
                cmd.Parameters.Add("@puf_isQualified", SqlDbType.Bit).Value = model.IsQualified;
                cmd.Parameters.Add("@puf_manufacturerID", SqlDbType.Int).Value = model.ManufacturerId;
                cmd.Parameters.Add("@puf_filename", SqlDbType.NVarChar).Value = model.FileName;
                cmd.Parameters.Add("@puf_attachedFileName", SqlDbType.NVarChar).Value = model.AttachedFileName;
                cmd.Parameters.Add("@puf_filePath", SqlDbType.NVarChar).Value = model.FilePath;
                cmd.Parameters.Add("@puf_filesize", SqlDbType.Int).Value = model.FileSize;
                cmd.Parameters.Add("@puf_upgradeMethod", SqlDbType.Int).Value = model.UpgradeMethod;
                cmd.Parameters.Add("@puf_isExactModel", SqlDbType.Bit).Value = model.IsExactModel;
                cmd.Parameters.Add("@puf_fileType", SqlDbType.Int).Value = model.FileType;
                cmd.Parameters.Add("@puf_version", SqlDbType.NVarChar).Value = model.FileVersion;
                cmd.Parameters.Add("@puf_dateDownloaded", SqlDbType.DateTime).Value = model.FileDownLoadedDate;
                // Read after the call only when FileID is 0; an update returns the FileID passed
                // in.
                cmd.Parameters.Add("@id", SqlDbType.Int).Direction = ParameterDirection.Output;
                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Rethrowing with "throw ex" resets the stack trace to this line.
                    throw ex;
                }
                finally
                {
                    if (cmd.Connection.State == ConnectionState.Open)
                    {
                        cmd.Connection.Close();
                    }
                }
                // int.Parse throws if the procedure left @id as NULL on an insert.
                return model.FileID == 0 ? int.Parse(cmd.Parameters["@id"].Value.ToString()) : model.FileID;
            }
        }

        /// <summary>
        /// Returns 0 when the model name is unknown; if several rows come back, the last one read
        /// wins.
        /// </summary>
        private int GetIDByModelName(string modelName)
        {
            int modelId = 0;
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeModel_GetIdByModelName", con);
                cmd.Parameters.AddWithValue("@pum_model", modelName);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                // CloseConnection closes the connection as soon as the reader is disposed, so the
                // Close call that follows has nothing left to do.
                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        modelId = reader.GetInt32(0);
                    }
                }
                cmd.Connection.Close();
                return modelId;
            }
        }

        /// <summary>
        /// Never returns null; when the procedure returns no rows the list is empty.
        /// </summary>
        public List<SparAssessment> GetModelList()
        {
            SparAssessment item = null;           

            List<SparAssessment> list = null;

            list = new List<SparAssessment>();

            using (IDataReader dr = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "SparAssessment_GetDeviceModels"))
            {
                while(dr.Read())
                {
                    item = new SparAssessment();
                    // Convert.ToInt32 throws on DBNull, so the ID and status columns must never be
                    // NULL.
                    item.ModelID = Convert.ToInt32(dr["ModelID"]);
                    item.ModelName = Convert.ToString(dr["ModelName"]);
                    item.LatestSPARVersion = Convert.ToString(dr["LatestSPARVersion"]);
                    item.PrinterID = Convert.ToInt32(dr["PrinterID"]);
                    item.DeviceFirmware = Convert.ToString(dr["DeviceFirmware"]);
                    item.FirmwareAssessmentStatus = Convert.ToInt32(dr["FirmwareAssessmentStatus"]);
                    item.ModelFamilyID = Convert.ToInt32(dr["ModelFamilyID"]);
                    list.Add(item);
                }
            }

            return list;                       
        }
        

        /// <summary>
        /// Returns the procedure's first scalar as a string, handed through ToStringNullSafe when
        /// the result is null.
        /// </summary>
        public string SaveSparAssessmentDetails(string sparAssessmentXML)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SparAssessment_InsertUpdateXML", con))
                {
                    cmd.Parameters.Add("@xml", sparAssessmentXML);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    var id = cmd.ExecuteScalar();
                    cmd.Connection.Close();
                    return ObjectExtensions.ToStringNullSafe(id);
                }
            }
        }
    }
}
