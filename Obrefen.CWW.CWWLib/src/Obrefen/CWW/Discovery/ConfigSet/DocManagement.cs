// DocManagement: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use; its fields are stored through ScanServiceConfigSetDB.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DocManagement
    {
        /// <summary>The communication system the field was created with (kept for the scan template it belongs to).</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem mCommunicationSystem;

        public DocManagement() { }

        public DocManagement(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>Reads the document management field stored under this ID (NewCSScanServiceDocManagement_GetByID).</summary>
        public DocManagement(System.Guid docManagementID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : this(comm)
        {
            DocManagementID = docManagementID;
            using (System.Data.SqlClient.SqlDataReader dr = Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.ScanServiceConfigSetDB.GetDocManagementByID(docManagementID, Obrefen.CWW.CWWLib.Common.getDSN()))
            {
                if (dr.Read())
                    Read(this, c => dr[c]);
            }
        }

        private static void Read(DocManagement dm, Func<string, object> column)
        {
            dm.DocManagementID = (System.Guid)column("DocManagementID");
            dm.EntityID = column("EntityID") == System.DBNull.Value ? System.Guid.Empty : (System.Guid)column("EntityID");
            dm.FieldName = System.Convert.ToString(column("FieldName"));
            dm.FieldLabel = System.Convert.ToString(column("FieldLabel"));
            dm.DefaultValue = System.Convert.ToString(column("DefaultValue"));
        }

        /// <summary>Removes the field from the database.</summary>
        public void Delete()
        {
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.ScanServiceConfigSetDB.DeleteDocManagementByID(DocManagementID, Obrefen.CWW.CWWLib.Common.getDSN());
        }
        public string DefaultValue { get; set; }

        public System.Guid DocManagementID { get; set; }

        public System.Guid EntityID { get; set; }

        public string FieldLabel { get; set; }

        public string FieldName { get; set; }

        /// <summary>The document management fields of a scan template (NewCSScanServiceDocManagement_GetByEntityID).</summary>
        public static System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.DocManagement> GetByEntityID(System.Guid p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            List<DocManagement> list = new List<DocManagement>();
            System.Data.DataSet ds = Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.ScanServiceConfigSetDB.GetDocManagementByEntityID(p0, Obrefen.CWW.CWWLib.Common.getDSN());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    DocManagement dm = new DocManagement(p1);
                    Read(dm, c => row[c]);
                    list.Add(dm);
                }
            }
            return list;
        }

        public static System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.DocManagement> GetByPolicyID(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0, int p1)
        {
            throw new NotImplementedException();
        }

        /// <summary>Adds or updates the field (NewCSScanServiceDocManagement_InsertXMLAddUpdate, given the field as XML).</summary>
        public void Save()
        {
            System.IO.StringWriter xml = new System.IO.StringWriter();
            new System.Xml.Serialization.XmlSerializer(typeof(DocManagement)).Serialize(xml, this);
            Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.ScanServiceConfigSetDB.DocManagementAddUpdate(DocManagementID, xml.ToString(), Obrefen.CWW.CWWLib.Common.getDSN());
        }
    }
}
