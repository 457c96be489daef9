using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.MobilePrinting
{
    /// <summary>
    /// Represents Job object
    /// </summary>
    [Serializable()]
    [DataContract(Name = "_DataJob")]
    public class Job : IJob
    {

        protected bool _Changed;

        protected bool _IsNew;

        protected string _j_clientMachineName;
        protected bool _j_colorPrint;
        protected long _j_contentSize;
        protected int _j_copiesPrinted;
        protected string _j_deviceIP;
        protected string _j_deviceMACAddress;
        protected string _j_deviceModel;
        protected string _j_documentName;
        protected int _j_documentTypeID;
        protected bool _j_duplexPrint;
        protected DateTime _j_jobCompletionTime;
        protected long _j_jobID;
        protected long _j_jobPK;
        protected DateTime _j_jobSubmissionTime;
        protected string _j_mediaSize;
        protected string _j_mediaType;
        protected string _j_ownerUser;
        protected int _j_pageCount;
        protected string _j_printServerName;
        protected string _j_queueName;
        protected string _j_portName;
        protected string _j_printServerMacAddress;
        protected bool _j_overflowOccured;
        protected byte _j_exportedXAM;
        protected Guid _j_uniqueID;
        protected byte _j_deviceCreated;
        protected int _j_bwPageCount;
        protected int _j_colorPageCount;
        protected byte _j_jobType;
        protected string _j_jobAcctSource;
        protected DateTime _j_devJobCompletionTime;
        protected string _j_userID;
        protected string _j_userAccountID;
        protected string _j_deviceDnsName;
        protected string _j_deviceSerialNumber;
        protected Guid _j_jobUniqueID;
        protected int _j_nUp;
        protected string _j_inputTrayIndex;
        protected decimal? _j_chargebackPrice;
        protected int _j_colorMode;

        #region Properties

        [DataMember()]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember()]
        public virtual string j_clientMachineName
        {
            get
            {
                return this._j_clientMachineName;
            }
            set
            {
                // _Changed only ever goes from false to true in these setters. Once it is set,
                // later assignments skip the comparison, and nothing here resets it after a save.
                // String properties are compared with the static string.Equals, so null may be
                // assigned. The same pattern is used in every setter below.
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_clientMachineName);

                this._j_clientMachineName = value;
            }
        }

        [DataMember()]
        public virtual bool j_colorPrint
        {
            get
            {
                return this._j_colorPrint;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_colorPrint);

                this._j_colorPrint = value;
            }
        }

        [DataMember()]
        public virtual long j_contentSize
        {
            get
            {
                return this._j_contentSize;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_contentSize);

                this._j_contentSize = value;
            }
        }

        [DataMember()]
        public virtual int j_copiesPrinted
        {
            get
            {
                return this._j_copiesPrinted;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_copiesPrinted);

                this._j_copiesPrinted = value;
            }
        }

        [DataMember()]
        public virtual string j_deviceIP
        {
            get
            {
                return this._j_deviceIP;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_deviceIP);

                this._j_deviceIP = value;
            }
        }

        [DataMember()]
        public virtual string j_deviceMACAddress
        {
            get
            {
                return this._j_deviceMACAddress;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_deviceMACAddress);

                this._j_deviceMACAddress = value;
            }
        }

        [DataMember()]
        public virtual string j_deviceModel
        {
            get
            {
                return this._j_deviceModel;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_deviceModel);

                this._j_deviceModel = value;
            }
        }

        [DataMember()]
        public virtual string j_documentName
        {
            get
            {
                return this._j_documentName;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_documentName);
                this._j_documentName = value;
            }
        }

        [DataMember()]
        public virtual int j_documentTypeID
        {
            get
            {
                return this._j_documentTypeID;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_documentTypeID);
                this._j_documentTypeID = value;
            }
        }

        [DataMember()]
        public virtual bool j_duplexPrint
        {
            get
            {
                return this._j_duplexPrint;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_duplexPrint);
                this._j_duplexPrint = value;
            }
        }

        [DataMember()]
        public virtual DateTime j_jobCompletionTime
        {
            get
            {
                return this._j_jobCompletionTime;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_jobCompletionTime);
                this._j_jobCompletionTime = value;
            }
        }

        [DataMember()]
        public virtual long j_jobID
        {
            get
            {
                return this._j_jobID;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_jobID);
                this._j_jobID = value;
            }
        }

        [DataMember()]
        public virtual long j_jobPK
        {
            get
            {
                return this._j_jobPK;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_jobPK);
                this._j_jobPK = value;
            }
        }

        [DataMember()]
        public virtual DateTime j_jobSubmissionTime
        {
            get
            {
                return this._j_jobSubmissionTime;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_jobSubmissionTime);
                this._j_jobSubmissionTime = value;
            }
        }

        [DataMember()]
        public virtual string j_mediaSize
        {
            get
            {
                return this._j_mediaSize;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_mediaSize);
                this._j_mediaSize = value;
            }
        }

        [DataMember()]
        public virtual string j_mediaType
        {
            get
            {
                return this._j_mediaType;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_mediaType);
                this._j_mediaType = value;
            }
        }

        [DataMember()]
        public virtual string j_ownerUser
        {
            get
            {
                return this._j_ownerUser;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_ownerUser);
                this._j_ownerUser = value;
            }
        }

        [DataMember()]
        public virtual int j_pageCount
        {
            get
            {
                return this._j_pageCount;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_pageCount);
                this._j_pageCount = value;
            }
        }

        [DataMember()]
        public virtual string j_printServerName
        {
            get
            {
                return this._j_printServerName;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_printServerName);
                this._j_printServerName = value;
            }
        }

        [DataMember()]
        public virtual string j_queueName
        {
            get
            {
                return this._j_queueName;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_queueName);
                this._j_queueName = value;
            }
        }

        [DataMember()]
        public virtual string j_portName
        {
            get
            {
                return this._j_portName;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_portName);
                this._j_portName = value;
            }
        }

        [DataMember()]
        public virtual string j_printServerMacAddress
        {
            get
            {
                return this._j_printServerMacAddress;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_printServerMacAddress);
                this._j_printServerMacAddress = value;
            }
        }

        [DataMember()]
        public virtual bool j_overflowOccured
        {
            get
            {
                return this._j_overflowOccured;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_overflowOccured);
                this._j_overflowOccured = value;
            }
        }

        [DataMember()]
        public virtual byte j_exportedXAM
        {
            get
            {
                return this._j_exportedXAM;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_exportedXAM);
                this._j_exportedXAM = value;
            }
        }

        [DataMember()]
        public virtual Guid j_uniqueID
        {
            get
            {
                return this._j_uniqueID;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_uniqueID);
                this._j_uniqueID = value;
            }
        }

        [DataMember()]
        public virtual byte j_deviceCreated
        {
            get
            {
                return this._j_deviceCreated;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_deviceCreated);
                this._j_deviceCreated = value;
            }
        }

        [DataMember()]
        public virtual int j_bwPageCount
        {
            get
            {
                return this._j_bwPageCount;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_bwPageCount);
                this._j_bwPageCount = value;
            }
        }

        [DataMember()]
        public virtual int j_colorPageCount
        {
            get
            {
                return this._j_colorPageCount;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_colorPageCount);
                this._j_colorPageCount = value;
            }
        }

        [DataMember()]
        public virtual byte j_jobType
        {
            get
            {
                return this._j_jobType;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_jobType);
                this._j_jobType = value;
            }
        }

        [DataMember()]
        public virtual string j_jobAcctSource
        {
            get
            {
                return this._j_jobAcctSource;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_jobAcctSource);
                this._j_jobAcctSource = value;
            }
        }

        [DataMember()]
        public virtual DateTime j_devJobCompletionTime
        {
            get
            {
                return this._j_devJobCompletionTime;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_devJobCompletionTime);
                this._j_devJobCompletionTime = value;
            }
        }

        [DataMember()]
        public virtual string j_userID
        {
            get
            {
                return this._j_userID;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_userID);
                this._j_userID = value;
            }
        }

        [DataMember()]
        public virtual string j_userAccountID
        {
            get
            {
                return this._j_userAccountID;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_userAccountID);
                this._j_userAccountID = value;
            }
        }

        [DataMember()]
        public virtual string j_deviceDnsName
        {
            get
            {
                return this._j_deviceDnsName;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_deviceDnsName);
                this._j_deviceDnsName = value;
            }
        }

        [DataMember()]
        public virtual string j_deviceSerialNumber
        {
            get
            {
                return this._j_deviceSerialNumber;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_deviceSerialNumber);
                this._j_deviceSerialNumber = value;
            }
        }

        [DataMember()]
        public virtual Guid j_jobUniqueID
        {
            get
            {
                return this._j_jobUniqueID;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_jobUniqueID);
                this._j_jobUniqueID = value;
            }
        }

        [DataMember()]
        public virtual int j_nUp
        {
            get
            {
                return this._j_nUp;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_nUp);
                this._j_nUp = value;
            }
        }

        [DataMember()]
        public virtual string j_inputTrayIndex
        {
            get
            {
                return this._j_inputTrayIndex;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !string.Equals(value, this._j_inputTrayIndex);
                this._j_inputTrayIndex = value;
            }
        }

        [DataMember()]
        public virtual decimal? j_chargebackPrice
        {
            get
            {
                return this._j_chargebackPrice;
            }
            set
            {
                // For decimal?, Equals on a null value returns whether the stored value is also
                // null, so assigning null does not throw here.
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_chargebackPrice);
                this._j_chargebackPrice = value;
            }
        }

        [DataMember()]
        public virtual int j_colorMode
        {
            get
            {
                return this._j_colorMode;
            }
            set
            {
                _Changed =
                _Changed ?
                 _Changed : !value.Equals(this._j_colorMode);
                this._j_colorMode = value;
            }
        }

        #endregion End of Properties

        /// <summary>
        /// Loads the properties from the database.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // This copies every field from a fresh lookup by _j_jobUniqueID, including _IsNew. If
            // no row matches, GetByIdentity returns a blank Job carrying only the ID, and its
            // defaults overwrite the fields here. _Changed is left untouched.
            Job loadObj = Job.GetByIdentity(this._j_jobUniqueID);
            this._IsNew = loadObj.IsNew;
            this._j_clientMachineName = loadObj.j_clientMachineName;
            this._j_colorPrint = loadObj.j_colorPrint;
            this._j_contentSize = loadObj.j_contentSize;
            this._j_copiesPrinted = loadObj.j_copiesPrinted;
            this._j_deviceIP = loadObj.j_deviceIP;
            this._j_deviceMACAddress = loadObj.j_deviceMACAddress;
            this._j_deviceModel = loadObj.j_deviceModel;
            this._j_documentName = loadObj.j_documentName;
            this._j_documentTypeID = loadObj.j_documentTypeID;
            this._j_duplexPrint = loadObj.j_duplexPrint;
            this._j_jobCompletionTime = loadObj.j_jobCompletionTime;
            this._j_jobID = loadObj.j_jobID;
            this._j_jobPK = loadObj.j_jobPK;
            this._j_jobSubmissionTime = loadObj.j_jobSubmissionTime;
            this._j_mediaSize = loadObj.j_mediaSize;
            this._j_mediaType = loadObj.j_mediaType;
            this._j_ownerUser = loadObj.j_ownerUser;
            this._j_pageCount = loadObj.j_pageCount;
            this._j_printServerName = loadObj.j_printServerName;
            this._j_queueName = loadObj.j_queueName;
            this._j_portName = loadObj.j_portName;
            this._j_printServerMacAddress = loadObj.j_printServerMacAddress;
            this._j_overflowOccured = loadObj.j_overflowOccured;
            this._j_exportedXAM = loadObj.j_exportedXAM;
            this._j_uniqueID = loadObj.j_uniqueID;
            this._j_deviceCreated = loadObj.j_deviceCreated;
            this._j_bwPageCount = loadObj.j_bwPageCount;
            this._j_colorPageCount = loadObj.j_colorPageCount;
            this._j_jobType = loadObj.j_jobType;
            this._j_jobAcctSource = loadObj.j_jobAcctSource;
            this._j_devJobCompletionTime = loadObj.j_devJobCompletionTime;
            this._j_userID = loadObj.j_userID;
            this._j_userAccountID = loadObj.j_userAccountID;
            this._j_deviceDnsName = loadObj.j_deviceDnsName;
            this._j_deviceSerialNumber = loadObj.j_deviceSerialNumber;
            this._j_jobUniqueID = loadObj.j_jobUniqueID;
            this._j_nUp = loadObj.j_nUp;
            this._j_inputTrayIndex = loadObj.j_inputTrayIndex;
            this._j_chargebackPrice = loadObj.j_chargebackPrice;
            this._j_colorMode = loadObj.j_colorMode;
        }

        /// <summary>
        /// Internal constructor to help load the object data from data reader.
        /// Creates the object from a IDataReader instance.
        /// </summary>
        /// <param name="dr">Data reader [IDataReader].</param>
        protected internal static Job SetFromDataReader(IDataReader dr)
        {
            // The new object has _IsNew and _Changed both false. Callers that load rows set _IsNew
            // themselves.
            Job outObj = new Job();
            // Fields whose column is DBNull keep their default value, such as null, 0, false,
            // Guid.Empty or DateTime.MinValue. The direct casts require each column's provider
            // type to match exactly, for example long for j_contentSize and byte for
            // j_exportedXAM, otherwise an InvalidCastException is thrown.
            if (dr["j_clientMachineName"] != DBNull.Value)
            {
                outObj._j_clientMachineName = dr["j_clientMachineName"].ToString();
            }
            if (dr["j_colorPrint"] != DBNull.Value)
            {
                outObj._j_colorPrint = (bool)dr["j_colorPrint"];
            }
            if (dr["j_contentSize"] != DBNull.Value)
            {
                outObj._j_contentSize = (long)dr["j_contentSize"];
            }
            if (dr["j_copiesPrinted"] != DBNull.Value)
            {
                outObj._j_copiesPrinted = (int)dr["j_copiesPrinted"];
            }
            if (dr["j_deviceIP"] != DBNull.Value)
            {
                outObj._j_deviceIP = dr["j_deviceIP"].ToString();
            }
            if (dr["j_deviceMACAddress"] != DBNull.Value)
            {
                outObj._j_deviceMACAddress = dr["j_deviceMACAddress"].ToString();
            }
            if (dr["j_deviceModel"] != DBNull.Value)
            {
                outObj._j_deviceModel = dr["j_deviceModel"].ToString();
            }
            if (dr["j_documentName"] != DBNull.Value)
            {
                outObj._j_documentName = dr["j_documentName"].ToString();
            }
            if (dr["j_documentTypeID"] != DBNull.Value)
            {
                outObj._j_documentTypeID = (int)dr["j_documentTypeID"];
            }
            if (dr["j_duplexPrint"] != DBNull.Value)
            {
                outObj._j_duplexPrint = (bool)dr["j_duplexPrint"];
            }
            if (dr["j_jobCompletionTime"] != DBNull.Value)
            {
                outObj._j_jobCompletionTime = (DateTime)dr["j_jobCompletionTime"];
            }
            if (dr["j_jobID"] != DBNull.Value)
            {
                outObj._j_jobID = (long)dr["j_jobID"];
            }
            if (dr["j_jobPK"] != DBNull.Value)
            {
                outObj._j_jobPK = (long)dr["j_jobPK"];
            }
            if (dr["j_jobSubmissionTime"] != DBNull.Value)
            {
                outObj._j_jobSubmissionTime = (DateTime)dr["j_jobSubmissionTime"];
            }
            if (dr["j_mediaSize"] != DBNull.Value)
            {
                outObj._j_mediaSize = dr["j_mediaSize"].ToString();
            }
            if (dr["j_mediaType"] != DBNull.Value)
            {
                outObj._j_mediaType = dr["j_mediaType"].ToString();
            }
            if (dr["j_ownerUser"] != DBNull.Value)
            {
                outObj._j_ownerUser = dr["j_ownerUser"].ToString();
            }
            if (dr["j_pageCount"] != DBNull.Value)
            {
                outObj._j_pageCount = (int)dr["j_pageCount"];
            }
            if (dr["j_printServerName"] != DBNull.Value)
            {
                outObj._j_printServerName = dr["j_printServerName"].ToString();
            }
            if (dr["j_queueName"] != DBNull.Value)
            {
                outObj._j_queueName = dr["j_queueName"].ToString();
            }
            if (dr["j_portName"] != DBNull.Value)
            {
                outObj._j_portName = dr["j_portName"].ToString();
            }
            if (dr["j_printServerMacAddress"] != DBNull.Value)
            {
                outObj._j_printServerMacAddress = dr["j_printServerMacAddress"].ToString();
            }
            if (dr["j_overflowOccured"] != DBNull.Value)
            {
                outObj._j_overflowOccured = (bool)dr["j_overflowOccured"];
            }
            if (dr["j_exportedXAM"] != DBNull.Value)
            {
                outObj._j_exportedXAM = (byte)dr["j_exportedXAM"];
            }
            if (dr["j_uniqueID"] != DBNull.Value)
            {
                outObj._j_uniqueID = (Guid)dr["j_uniqueID"];
            }
            if (dr["j_deviceCreated"] != DBNull.Value)
            {
                outObj._j_deviceCreated = (byte)dr["j_deviceCreated"];
            }
            if (dr["j_bwPageCount"] != DBNull.Value)
            {
                outObj._j_bwPageCount = (int)dr["j_bwPageCount"];
            }
            if (dr["j_colorPageCount"] != DBNull.Value)
            {
                outObj._j_colorPageCount = (int)dr["j_colorPageCount"];
            }
            if (dr["j_jobType"] != DBNull.Value)
            {
                outObj._j_jobType = (byte)dr["j_jobType"];
            }
            if (dr["j_jobAcctSource"] != DBNull.Value)
            {
                outObj._j_jobAcctSource = dr["j_jobAcctSource"].ToString();
            }
            if (dr["j_devJobCompletionTime"] != DBNull.Value)
            {
                outObj._j_devJobCompletionTime = (DateTime)dr["j_devJobCompletionTime"];
            }
            if (dr["j_userID"] != DBNull.Value)
            {
                outObj._j_userID = dr["j_userID"].ToString();
            }
            if (dr["j_userAccountID"] != DBNull.Value)
            {
                outObj._j_userAccountID = dr["j_userAccountID"].ToString();
            }
            if (dr["j_deviceDnsName"] != DBNull.Value)
            {
                outObj._j_deviceDnsName = dr["j_deviceDnsName"].ToString();
            }
            if (dr["j_deviceSerialNumber"] != DBNull.Value)
            {
                outObj._j_deviceSerialNumber = dr["j_deviceSerialNumber"].ToString();
            }
            if (dr["j_jobUniqueID"] != DBNull.Value)
            {
                outObj._j_jobUniqueID = (Guid)dr["j_jobUniqueID"];
            }
            if (dr["j_nUp"] != DBNull.Value)
            {
                outObj._j_nUp = (int)dr["j_nUp"];
            }
            if (dr["j_inputTrayIndex"] != DBNull.Value)
            {
                outObj._j_inputTrayIndex = dr["j_inputTrayIndex"].ToString();
            }
            if (dr["j_chargebackPrice"] != DBNull.Value)
            {
                outObj._j_chargebackPrice = (decimal)dr["j_chargebackPrice"];
            }
            if (dr["j_colorMode"] != DBNull.Value)
            {
                outObj._j_colorMode = (int)dr["j_colorMode"];
            }
            return outObj;
        }

        /// <summary>
        /// Save object information in the database.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
            {
                Job.SaveToDB(this);
            }
        }

        /// <summary>
        /// This function runs an insert or Update Stored Procedure for
        /// this object.
        /// </summary>
        /// <param name="job">Job object</param>
        protected internal static void SaveToDB(Job job)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            bool isExist = false;

            // SQL Server Compact is detected by comparing the factory's type name as a string.
            // Only this provider gets a separate COUNT query before the save, and the result
            // decides whether the insert or the update text alone is sent. The same string test is
            // repeated further down, so both places must be kept in step if the provider check
            // changes.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection con1 = factory.CreateConnection())
                {
                    con1.ConnectionString = connectionString;
                    using (IDbCommand cmd1 = con1.CreateCommand())
                    {
                        // The count is read from its own connection, which is closed before the
                        // save command opens another. Nothing locks the row between the two, so
                        // the insert-or-update decision reflects the table as it was when the
                        // count ran.
                        cmd1.CommandText = @"select COUNT(j_jobUniqueID) As CNT from [Job] where j_jobUniqueID = @j_jobUniqueID";
                        cmd1.CommandType = CommandType.Text;

                        IDbDataParameter param1 = cmd1.CreateParameter();
                        param1.ParameterName = "@j_jobUniqueID";
                        param1.Value = job.j_jobUniqueID;
                        cmd1.Parameters.Add(param1);

                        cmd1.Connection.Open();
                        using (IDataReader dr = cmd1.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // COUNT returns a single row, so this loop body runs once. Any
                                // count above zero marks the row as existing and selects the
                                // UPDATE text.
                                if (Convert.ToInt32(dr["CNT"]) > 0)
                                {
                                    isExist = true;
                                }
                            }
                        }
                        cmd1.Connection.Close();
                    }
                }
            }

            StringBuilder sqlInsert = new StringBuilder();
            StringBuilder sqlUpdate = new StringBuilder();
            StringBuilder sql = new StringBuilder();

            sqlInsert.AppendLine(@"INSERT INTO [Job] (");
            sqlInsert.AppendLine(@"j_clientMachineName,");
            sqlInsert.AppendLine(@"j_colorPrint,");
            sqlInsert.AppendLine(@"j_contentSize,");
            sqlInsert.AppendLine(@"j_copiesPrinted,");
            sqlInsert.AppendLine(@"j_deviceIP,");
            sqlInsert.AppendLine(@"j_deviceMACAddress,");
            sqlInsert.AppendLine(@"j_deviceModel,");
            sqlInsert.AppendLine(@"j_documentName,");
            sqlInsert.AppendLine(@"j_documentTypeID,");
            sqlInsert.AppendLine(@"j_duplexPrint,");
            // j_jobPK is left out of the INSERT and UPDATE column lists and gets no parameter.
            // SetFromDataReader still reads it back, so its value comes only from the database.
            sqlInsert.AppendLine(@"j_jobCompletionTime,");
            sqlInsert.AppendLine(@"j_jobID,");
            sqlInsert.AppendLine(@"j_jobSubmissionTime,");
            sqlInsert.AppendLine(@"j_mediaSize,");
            sqlInsert.AppendLine(@"j_mediaType,");
            sqlInsert.AppendLine(@"j_ownerUser,");
            sqlInsert.AppendLine(@"j_pageCount,");
            sqlInsert.AppendLine(@"j_printServerName,");
            sqlInsert.AppendLine(@"j_queueName,");
            sqlInsert.AppendLine(@"j_portName,");
            sqlInsert.AppendLine(@"j_printServerMacAddress,");
            sqlInsert.AppendLine(@"j_overflowOccured,");
            sqlInsert.AppendLine(@"j_exportedXAM,");
            sqlInsert.AppendLine(@"j_uniqueID,");
            sqlInsert.AppendLine(@"j_deviceCreated,");
            sqlInsert.AppendLine(@"j_bwPageCount,");
            sqlInsert.AppendLine(@"j_colorPageCount,");
            sqlInsert.AppendLine(@"j_jobType,");
            sqlInsert.AppendLine(@"j_jobAcctSource,");
            sqlInsert.AppendLine(@"j_devJobCompletionTime,");
            sqlInsert.AppendLine(@"j_userID,");
            sqlInsert.AppendLine(@"j_userAccountID,");
            sqlInsert.AppendLine(@"j_deviceDnsName,");
            sqlInsert.AppendLine(@"j_deviceSerialNumber,");
            sqlInsert.AppendLine(@"j_jobUniqueID,");
            sqlInsert.AppendLine(@"j_nUp,");
            sqlInsert.AppendLine(@"j_inputTrayIndex,");
            sqlInsert.AppendLine(@"j_chargebackPrice,");
            sqlInsert.AppendLine(@"j_colorMode");
            sqlInsert.AppendLine(@") values (");
            sqlInsert.AppendLine(@"@j_clientMachineName,");
            sqlInsert.AppendLine(@"@j_colorPrint,");
            sqlInsert.AppendLine(@"@j_contentSize,");
            sqlInsert.AppendLine(@"@j_copiesPrinted,");
            sqlInsert.AppendLine(@"@j_deviceIP,");
            sqlInsert.AppendLine(@"@j_deviceMACAddress,");
            sqlInsert.AppendLine(@"@j_deviceModel,");
            sqlInsert.AppendLine(@"@j_documentName,");
            sqlInsert.AppendLine(@"@j_documentTypeID,");
            sqlInsert.AppendLine(@"@j_duplexPrint,");
            sqlInsert.AppendLine(@"@j_jobCompletionTime,");
            sqlInsert.AppendLine(@"@j_jobID,");
            sqlInsert.AppendLine(@"@j_jobSubmissionTime,");
            sqlInsert.AppendLine(@"@j_mediaSize,");
            sqlInsert.AppendLine(@"@j_mediaType,");
            sqlInsert.AppendLine(@"@j_ownerUser,");
            sqlInsert.AppendLine(@"@j_pageCount,");
            sqlInsert.AppendLine(@"@j_printServerName,");
            sqlInsert.AppendLine(@"@j_queueName,");
            sqlInsert.AppendLine(@"@j_portName,");
            sqlInsert.AppendLine(@"@j_printServerMacAddress,");
            sqlInsert.AppendLine(@"@j_overflowOccured,");
            sqlInsert.AppendLine(@"@j_exportedXAM,");
            sqlInsert.AppendLine(@"@j_uniqueID,");
            sqlInsert.AppendLine(@"@j_deviceCreated,");
            sqlInsert.AppendLine(@"@j_bwPageCount,");
            sqlInsert.AppendLine(@"@j_colorPageCount,");
            sqlInsert.AppendLine(@"@j_jobType,");
            sqlInsert.AppendLine(@"@j_jobAcctSource,");
            sqlInsert.AppendLine(@"@j_devJobCompletionTime,");
            sqlInsert.AppendLine(@"@j_userID,");
            sqlInsert.AppendLine(@"@j_userAccountID,");
            sqlInsert.AppendLine(@"@j_deviceDnsName,");
            sqlInsert.AppendLine(@"@j_deviceSerialNumber,");
            sqlInsert.AppendLine(@"@j_jobUniqueID,");
            sqlInsert.AppendLine(@"@j_nUp,");
            sqlInsert.AppendLine(@"@j_inputTrayIndex,");
            sqlInsert.AppendLine(@"@j_chargebackPrice,");
            sqlInsert.AppendLine(@"@j_colorMode");
            sqlInsert.AppendLine(@")");

            sqlUpdate.AppendLine(@"UPDATE [Job] SET ");
            sqlUpdate.AppendLine(@"j_clientMachineName = @j_clientMachineName,");
            sqlUpdate.AppendLine(@"j_colorPrint = @j_colorPrint,");
            sqlUpdate.AppendLine(@"j_contentSize = @j_contentSize,");
            sqlUpdate.AppendLine(@"j_copiesPrinted = @j_copiesPrinted,");
            sqlUpdate.AppendLine(@"j_deviceIP = @j_deviceIP,");
            sqlUpdate.AppendLine(@"j_deviceMACAddress = @j_deviceMACAddress,");
            sqlUpdate.AppendLine(@"j_deviceModel = @j_deviceModel,");
            sqlUpdate.AppendLine(@"j_documentName = @j_documentName,");
            sqlUpdate.AppendLine(@"j_documentTypeID = @j_documentTypeID,");
            sqlUpdate.AppendLine(@"j_duplexPrint = @j_duplexPrint,");
            sqlUpdate.AppendLine(@"j_jobCompletionTime = @j_jobCompletionTime,");
            sqlUpdate.AppendLine(@"j_jobID = @j_jobID,");
            sqlUpdate.AppendLine(@"j_jobSubmissionTime = @j_jobSubmissionTime,");
            sqlUpdate.AppendLine(@"j_mediaSize = @j_mediaSize,");
            sqlUpdate.AppendLine(@"j_mediaType = @j_mediaType,");
            sqlUpdate.AppendLine(@"j_ownerUser = @j_ownerUser,");
            sqlUpdate.AppendLine(@"j_pageCount = @j_pageCount,");
            sqlUpdate.AppendLine(@"j_printServerName = @j_printServerName,");
            sqlUpdate.AppendLine(@"j_queueName = @j_queueName,");
            sqlUpdate.AppendLine(@"j_portName = @j_portName,");
            sqlUpdate.AppendLine(@"j_printServerMacAddress = @j_printServerMacAddress,");
            sqlUpdate.AppendLine(@"j_overflowOccured = @j_overflowOccured,");
            sqlUpdate.AppendLine(@"j_exportedXAM = @j_exportedXAM,");
            sqlUpdate.AppendLine(@"j_uniqueID = @j_uniqueID,");
            sqlUpdate.AppendLine(@"j_deviceCreated = @j_deviceCreated,");
            sqlUpdate.AppendLine(@"j_bwPageCount = @j_bwPageCount,");
            sqlUpdate.AppendLine(@"j_colorPageCount = @j_colorPageCount,");
            sqlUpdate.AppendLine(@"j_jobType = @j_jobType,");
            sqlUpdate.AppendLine(@"j_jobAcctSource = @j_jobAcctSource,");
            sqlUpdate.AppendLine(@"j_devJobCompletionTime = @j_devJobCompletionTime,");
            sqlUpdate.AppendLine(@"j_userID = @j_userID,");
            sqlUpdate.AppendLine(@"j_userAccountID = @j_userAccountID,");
            sqlUpdate.AppendLine(@"j_deviceDnsName = @j_deviceDnsName,");
            sqlUpdate.AppendLine(@"j_deviceSerialNumber = @j_deviceSerialNumber,");
            sqlUpdate.AppendLine(@"j_jobUniqueID = @j_jobUniqueID,");
            sqlUpdate.AppendLine(@"j_nUp = @j_nUp,");
            sqlUpdate.AppendLine(@"j_inputTrayIndex = @j_inputTrayIndex,");
            sqlUpdate.AppendLine(@"j_chargebackPrice = @j_chargebackPrice,");
            sqlUpdate.AppendLine(@"j_colorMode = @j_colorMode");
            sqlUpdate.AppendLine(@"WHERE");
            // The row is matched on j_jobUniqueID, and the same column is also in the SET list.
            // Because both take the same parameter value, the key written is the key matched.
            sqlUpdate.AppendLine(@"j_jobUniqueID = @j_jobUniqueID");

            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (isExist)
                {
                    sql.AppendLine(sqlUpdate.ToString());
                }
                else
                {
                    sql.AppendLine(sqlInsert.ToString());
                }
            }
            else
            {
                // On providers other than SQL Server Compact, the insert-or-update choice is made
                // inside one batch by an if not exists test on j_jobUniqueID. Both branches are
                // kept in the text and the server picks one, so no separate existence query is
                // sent first.
                sql.AppendLine(@"if not exists(select j_jobUniqueID from [Job] where j_jobUniqueID = @j_jobUniqueID)");
                sql.AppendLine(@"BEGIN");
                sql.AppendLine(sqlInsert.ToString());
                sql.AppendLine(@"END");
                sql.AppendLine(@"ELSE");
                sql.AppendLine(@"BEGIN");
                sql.AppendLine(sqlUpdate.ToString());
                sql.AppendLine(@"END");
            }
            string queryString = "";
            // The finished SQL goes through SecurityCommonDMData.FormatString before it is used as
            // the command text, so what runs is that method's output rather than the raw builder
            // text. Any change to the statement text should be checked against what that
            // formatting does to it.
            SecurityCommonDMData.FormatString(out queryString, sql.ToString(), true);
            using (IDbConnection con = factory.CreateConnection())
            {
                con.ConnectionString = connectionString;
                using (IDbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = queryString;
                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter param_j_clientMachineName = cmd.CreateParameter();
                    param_j_clientMachineName.ParameterName = "@j_clientMachineName";
                    param_j_clientMachineName.Value = job.j_clientMachineName;
                    cmd.Parameters.Add(param_j_clientMachineName);

                    IDbDataParameter param_j_colorPrint = cmd.CreateParameter();
                    param_j_colorPrint.ParameterName = "@j_colorPrint";
                    param_j_colorPrint.Value = job.j_colorPrint;
                    cmd.Parameters.Add(param_j_colorPrint);

                    IDbDataParameter param_j_contentSize = cmd.CreateParameter();
                    param_j_contentSize.ParameterName = "@j_contentSize";
                    param_j_contentSize.Value = job.j_contentSize;
                    cmd.Parameters.Add(param_j_contentSize);

                    IDbDataParameter param_j_copiesPrinted = cmd.CreateParameter();
                    param_j_copiesPrinted.ParameterName = "@j_copiesPrinted";
                    param_j_copiesPrinted.Value = job.j_copiesPrinted;
                    cmd.Parameters.Add(param_j_copiesPrinted);

                    IDbDataParameter param_j_deviceIP = cmd.CreateParameter();
                    param_j_deviceIP.ParameterName = "@j_deviceIP";
                    param_j_deviceIP.Value = job.j_deviceIP;
                    cmd.Parameters.Add(param_j_deviceIP);

                    IDbDataParameter param_j_deviceMACAddress = cmd.CreateParameter();
                    param_j_deviceMACAddress.ParameterName = "@j_deviceMACAddress";
                    param_j_deviceMACAddress.Value = job.j_deviceMACAddress;
                    cmd.Parameters.Add(param_j_deviceMACAddress);

                    IDbDataParameter param_j_deviceModel = cmd.CreateParameter();
                    param_j_deviceModel.ParameterName = "@j_deviceModel";
                    param_j_deviceModel.Value = job.j_deviceModel;
                    cmd.Parameters.Add(param_j_deviceModel);

                    IDbDataParameter param_j_documentName = cmd.CreateParameter();
                    param_j_documentName.ParameterName = "@j_documentName";
                    param_j_documentName.Value = job.j_documentName;
                    cmd.Parameters.Add(param_j_documentName);

                    IDbDataParameter param_j_documentTypeID = cmd.CreateParameter();
                    param_j_documentTypeID.ParameterName = "@j_documentTypeID";
                    param_j_documentTypeID.Value = job.j_documentTypeID;
                    cmd.Parameters.Add(param_j_documentTypeID);

                    IDbDataParameter param_j_duplexPrint = cmd.CreateParameter();
                    param_j_duplexPrint.ParameterName = "@j_duplexPrint";
                    param_j_duplexPrint.Value = job.j_duplexPrint;
                    cmd.Parameters.Add(param_j_duplexPrint);

                    IDbDataParameter param_j_jobCompletionTime = cmd.CreateParameter();
                    param_j_jobCompletionTime.ParameterName = "@j_jobCompletionTime";
                    // DateTime values at or below SqlDateTime.MinValue are raised to that minimum
                    // before being sent. This includes an unset field holding default(DateTime),
                    // which is earlier than what the SQL datetime type can hold. The same clamp is
                    // applied to the submission and device completion times.
                    param_j_jobCompletionTime.Value = job.j_jobCompletionTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? job.j_jobCompletionTime : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    cmd.Parameters.Add(param_j_jobCompletionTime);

                    IDbDataParameter param_j_jobID = cmd.CreateParameter();
                    param_j_jobID.ParameterName = "@j_jobID";
                    param_j_jobID.Value = job.j_jobID;
                    cmd.Parameters.Add(param_j_jobID);

                    IDbDataParameter param_j_jobSubmissionTime = cmd.CreateParameter();
                    param_j_jobSubmissionTime.ParameterName = "@j_jobSubmissionTime";
                    param_j_jobSubmissionTime.Value = job.j_jobSubmissionTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? job.j_jobSubmissionTime : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    cmd.Parameters.Add(param_j_jobSubmissionTime);

                    IDbDataParameter param_j_mediaSize = cmd.CreateParameter();
                    param_j_mediaSize.ParameterName = "@j_mediaSize";
                    param_j_mediaSize.Value = job.j_mediaSize;
                    cmd.Parameters.Add(param_j_mediaSize);

                    IDbDataParameter param_j_mediaType = cmd.CreateParameter();
                    param_j_mediaType.ParameterName = "@j_mediaType";
                    param_j_mediaType.Value = job.j_mediaType;
                    cmd.Parameters.Add(param_j_mediaType);

                    IDbDataParameter param_j_ownerUser = cmd.CreateParameter();
                    param_j_ownerUser.ParameterName = "@j_ownerUser";
                    param_j_ownerUser.Value = job.j_ownerUser;
                    cmd.Parameters.Add(param_j_ownerUser);

                    IDbDataParameter param_j_pageCount = cmd.CreateParameter();
                    param_j_pageCount.ParameterName = "@j_pageCount";
                    param_j_pageCount.Value = job.j_pageCount;
                    cmd.Parameters.Add(param_j_pageCount);

                    IDbDataParameter param_j_printServerName = cmd.CreateParameter();
                    param_j_printServerName.ParameterName = "@j_printServerName";
                    param_j_printServerName.Value = job.j_printServerName;
                    cmd.Parameters.Add(param_j_printServerName);

                    IDbDataParameter param_j_queueName = cmd.CreateParameter();
                    param_j_queueName.ParameterName = "@j_queueName";
                    param_j_queueName.Value = job.j_queueName;
                    cmd.Parameters.Add(param_j_queueName);

                    IDbDataParameter param_j_portName = cmd.CreateParameter();
                    param_j_portName.ParameterName = "@j_portName";
                    param_j_portName.Value = job.j_portName;
                    cmd.Parameters.Add(param_j_portName);

                    IDbDataParameter param_j_printServerMacAddress = cmd.CreateParameter();
                    param_j_printServerMacAddress.ParameterName = "@j_printServerMacAddress";
                    param_j_printServerMacAddress.Value = job.j_printServerMacAddress;
                    cmd.Parameters.Add(param_j_printServerMacAddress);

                    IDbDataParameter param_j_overflowOccured = cmd.CreateParameter();
                    param_j_overflowOccured.ParameterName = "@j_overflowOccured";
                    param_j_overflowOccured.Value = job.j_overflowOccured;
                    cmd.Parameters.Add(param_j_overflowOccured);

                    IDbDataParameter param_j_exportedXAM = cmd.CreateParameter();
                    param_j_exportedXAM.ParameterName = "@j_exportedXAM";
                    param_j_exportedXAM.Value = job.j_exportedXAM;
                    cmd.Parameters.Add(param_j_exportedXAM);

                    IDbDataParameter param_j_uniqueID = cmd.CreateParameter();
                    param_j_uniqueID.ParameterName = "@j_uniqueID";
                    param_j_uniqueID.Value = job.j_uniqueID;
                    cmd.Parameters.Add(param_j_uniqueID);

                    IDbDataParameter param_j_deviceCreated = cmd.CreateParameter();
                    param_j_deviceCreated.ParameterName = "@j_deviceCreated";
                    param_j_deviceCreated.Value = job.j_deviceCreated;
                    cmd.Parameters.Add(param_j_deviceCreated);

                    IDbDataParameter param_j_bwPageCount = cmd.CreateParameter();
                    param_j_bwPageCount.ParameterName = "@j_bwPageCount";
                    param_j_bwPageCount.Value = job.j_bwPageCount;
                    cmd.Parameters.Add(param_j_bwPageCount);

                    IDbDataParameter param_j_colorPageCount = cmd.CreateParameter();
                    param_j_colorPageCount.ParameterName = "@j_colorPageCount";
                    param_j_colorPageCount.Value = job.j_colorPageCount;
                    cmd.Parameters.Add(param_j_colorPageCount);

                    IDbDataParameter param_j_jobType = cmd.CreateParameter();
                    param_j_jobType.ParameterName = "@j_jobType";
                    param_j_jobType.Value = job.j_jobType;
                    cmd.Parameters.Add(param_j_jobType);

                    IDbDataParameter param_j_jobAcctSource = cmd.CreateParameter();
                    param_j_jobAcctSource.ParameterName = "@j_jobAcctSource";
                    param_j_jobAcctSource.Value = job.j_jobAcctSource;
                    cmd.Parameters.Add(param_j_jobAcctSource);

                    IDbDataParameter param_j_devJobCompletionTime = cmd.CreateParameter();
                    param_j_devJobCompletionTime.ParameterName = "@j_devJobCompletionTime";
                    param_j_devJobCompletionTime.Value = job.j_devJobCompletionTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? job.j_devJobCompletionTime : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    cmd.Parameters.Add(param_j_devJobCompletionTime);

                    IDbDataParameter param_j_userID = cmd.CreateParameter();
                    param_j_userID.ParameterName = "@j_userID";
                    param_j_userID.Value = job.j_userID;
                    cmd.Parameters.Add(param_j_userID);

                    IDbDataParameter param_j_userAccountID = cmd.CreateParameter();
                    param_j_userAccountID.ParameterName = "@j_userAccountID";
                    param_j_userAccountID.Value = job.j_userAccountID;
                    cmd.Parameters.Add(param_j_userAccountID);

                    IDbDataParameter param_j_deviceDnsName = cmd.CreateParameter();
                    param_j_deviceDnsName.ParameterName = "@j_deviceDnsName";
                    param_j_deviceDnsName.Value = job.j_deviceDnsName;
                    cmd.Parameters.Add(param_j_deviceDnsName);

                    IDbDataParameter param_j_deviceSerialNumber = cmd.CreateParameter();
                    param_j_deviceSerialNumber.ParameterName = "@j_deviceSerialNumber";
                    param_j_deviceSerialNumber.Value = job.j_deviceSerialNumber;
                    cmd.Parameters.Add(param_j_deviceSerialNumber);

                    IDbDataParameter param_j_jobUniqueID = cmd.CreateParameter();
                    param_j_jobUniqueID.ParameterName = "@j_jobUniqueID";
                    param_j_jobUniqueID.Value = job.j_jobUniqueID;
                    cmd.Parameters.Add(param_j_jobUniqueID);

                    IDbDataParameter param_j_nUp = cmd.CreateParameter();
                    param_j_nUp.ParameterName = "@j_nUp";
                    param_j_nUp.Value = job.j_nUp;
                    cmd.Parameters.Add(param_j_nUp);

                    IDbDataParameter param_j_inputTrayIndex = cmd.CreateParameter();
                    param_j_inputTrayIndex.ParameterName = "@j_inputTrayIndex";
                    param_j_inputTrayIndex.Value = job.j_inputTrayIndex;
                    cmd.Parameters.Add(param_j_inputTrayIndex);

                    IDbDataParameter param_j_chargebackPrice = cmd.CreateParameter();
                    param_j_chargebackPrice.ParameterName = "@j_chargebackPrice";
                    // A null price is sent as SqlInt32.Null, and a non-null price as the plain
                    // decimal. This is the only field with a null branch. Null strings in the
                    // other fields are passed through as they are.
                    if (job.j_chargebackPrice != null) { param_j_chargebackPrice.Value = job.j_chargebackPrice.Value; }
                    else { param_j_chargebackPrice.Value = System.Data.SqlTypes.SqlInt32.Null; }
                    cmd.Parameters.Add(param_j_chargebackPrice);

                    IDbDataParameter param_j_colorMode = cmd.CreateParameter();
                    param_j_colorMode.ParameterName = "@j_colorMode";
                    param_j_colorMode.Value = job.j_colorMode;
                    cmd.Parameters.Add(param_j_colorMode);

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Lists all database entries as a list of Job objects.
        /// </summary>
        /// <returns>
        /// List of Job objects.
        /// </returns>
        public static List<Job> ListAll()
        {
            List<Job> outList = new List<Job>();

            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            using (IDbConnection con = factory.CreateConnection())
            {
                con.ConnectionString = connectionString;
                using (IDbCommand cmd = con.CreateCommand())
                {
                    // This returns every row with no filter or paging, and builds one Job per row
                    // in reader order. An empty table gives an empty list.
                    cmd.CommandText = @"select * from [Job]";
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            Job obj = SetFromDataReader(dr);
                            // Every row read from the table is marked as not new.
                            obj._IsNew = false;
                            outList.Add(obj);
                        }
                    }
                    cmd.Connection.Close();
                }
            }

            return outList;
        }

        /// <summary>
        /// Load Job object from the database based on the identity.
        /// </summary>
        public static Job GetByIdentity(Guid j_jobuniqueid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            // If no row matches, the returned object is a fresh Job with only j_jobUniqueID set.
            // Its _IsNew stays false, and _Changed becomes true whenever the given ID differs from
            // Guid.Empty, because the ID is assigned through the property setter.
            Job obj = new Job();
            obj.j_jobUniqueID = j_jobuniqueid;
            using (IDbConnection con = factory.CreateConnection())
            {
                con.ConnectionString = connectionString;
                using (IDbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = @"select * from [Job] where j_jobUniqueID= @j_jobUniqueID";
                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter param_j_jobUniqueID = cmd.CreateParameter();
                    param_j_jobUniqueID.ParameterName = "@j_jobUniqueID";
                    param_j_jobUniqueID.Value = j_jobuniqueid;
                    cmd.Parameters.Add(param_j_jobUniqueID);

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        // If more than one row shares the ID, the last row read wins.
                        while (dr.Read())
                        {
                            obj = SetFromDataReader(dr);
                            obj._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }

            return obj;
        }
    }
}
