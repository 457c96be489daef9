// CWWLib's EIP primitive (not among the files), written from its callers: the device EIP settings over EIPBase; written to the device by AssetManager.EIPUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    [Serializable, XmlInclude(typeof(EIP))]
    public class EIP : EIPBase
    {
        private AssetService _AssetService;

        public EIP(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public EIP(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public EIP(long printerID, AssetService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _AssetService = service;
            LoadFromDevice();
        }

        private System.Collections.Generic.List<EIPWeblets> _EIPWebletsList;
        private System.Collections.Generic.List<EIPApplication> _EIPApplicationList;

        /// <summary>The weblets stored under this EIP set (EntityID = EIPID), read on first use.</summary>
        public System.Collections.Generic.List<EIPWeblets> EIPWebletsList
        {
            get
            {
                if (_EIPWebletsList == null)
                {
                    _EIPWebletsList = new System.Collections.Generic.List<EIPWeblets>();
                    foreach (Guid id in GetChildIDs("select EIPWebletsID from NewCSAssetEIPWeblets where EntityID = @EntityID"))
                        _EIPWebletsList.Add(new EIPWeblets(id, mCommunicationSystem));
                }
                return _EIPWebletsList;
            }
            set { _EIPWebletsList = value; }
        }

        /// <summary>The applications stored under this EIP set (EntityID = EIPID), read on first use.</summary>
        public System.Collections.Generic.List<EIPApplication> EIPApplicationList
        {
            get
            {
                if (_EIPApplicationList == null)
                {
                    _EIPApplicationList = new System.Collections.Generic.List<EIPApplication>();
                    foreach (Guid id in GetChildIDs("select EIPAppID from NewCSAssetEIPApplication where EntityID = @EntityID"))
                        _EIPApplicationList.Add(new EIPApplication(id, mCommunicationSystem));
                }
                return _EIPApplicationList;
            }
            set { _EIPApplicationList = value; }
        }

        private System.Collections.Generic.List<Guid> GetChildIDs(string query)
        {
            System.Collections.Generic.List<Guid> ids = new System.Collections.Generic.List<Guid>();
            if (EIPID == Guid.Empty)
                return ids;
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(query, new System.Data.SqlClient.SqlConnection(Common.getDSN())))
            {
                command.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = EIPID;
                command.Connection.Open();
                using (System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                        ids.Add(reader.GetGuid(0));
                }
            }
            return ids;
        }

        /// <summary>
        /// The "%%" header lines at the head of a .weblet file (as WebletToZipUtil skips them), each "name: value" or
        /// "name=value"; "_Encrypted" (false) and "_DLMName" (empty) are there even when the file names none.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetWebletHeaders(string filePath)
        {
            var headers = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "_Encrypted", "false" }, { "_DLMName", "" } };
            using (var reader = new System.IO.StreamReader(filePath, System.Text.Encoding.Default))
            {
                string line;
                while ((line = reader.ReadLine()) != null && line.StartsWith("%%"))
                {
                    int sep = line.IndexOfAny(new[] { ':', '=' });
                    if (sep > 2)
                        headers[line.Substring(2, sep - 2).Trim()] = line.Substring(sep + 1).Trim();
                }
            }
            return headers;
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = AssetManager.EIPUpdateDevice(this, ref _AssetService, Convert.ToInt32(PrinterID), false, false);
        }
    }
}
