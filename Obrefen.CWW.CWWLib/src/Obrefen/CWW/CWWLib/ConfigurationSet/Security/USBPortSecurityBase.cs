using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;
using System.Xml;
using System.Text;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Settings set for the USB ports of one device. Each port has an Enabled flag and a Value
    /// flag, loaded and saved by record Guid or by policy, and written through the base Save.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataUSBPortSecurityBase")]
    [XmlRoot("USBPortSecurityBase")]
    public class USBPortSecurityBase:ConfigSetBase
    {
        /// <summary>
        /// Set true by any setter that receives a new value and never reset by this class, so Save
        /// writes only after a real change.
        /// </summary>
        protected bool _Changed;
        protected Guid _USBPortSecurity_ID;
        protected bool _FrontUSBPortEnabled = false;
        protected bool _FrontUSBPortValue = false;
        protected bool _RearUSBPortEnabled = false;
        protected bool _RearUSBPortValue = false;
        protected bool _Rear1USBPortEnabled = false;
        /// <summary>
        /// The numbered rear ports and the front main and auxiliary ports default their Value to
        /// true, while the plain front and rear ports default to false. A missing or null column
        /// leaves these defaults in place.
        /// </summary>
        protected bool _Rear1USBPortValue = true;
        protected bool _Rear2USBPortEnabled = false;
        protected bool _Rear2USBPortValue = true;
        protected bool _FrontMainUSBPortEnabled = false;
        protected bool _FrontMainUSBPortValue = true;
        protected bool _FrontAuxiliaryUSBPortEnabled = false;
        protected bool _FrontAuxiliaryUSBPortValue = true;

        public USBPortSecurityBase()
        {

        }
        /// <summary>
        /// Als deze constructor wordt gebruikt wordt het object gevuld met gegevens uit de database.
        /// </summary>
        /// <param name="id">Guid van het record in de database.</param>
        public USBPortSecurityBase(Guid id)
        {
            // The id must be set before LoadFromDB, because the non-policy query reads it. Setting
            // it through the property marks the object changed when the id differs from
            // Guid.Empty.
            USBPortSecurityID = id;
            LoadFromDB();
        }

        /// <summary>
        ///  Create from PolicyID
        /// </summary>
        /// <param name="policyId"></param>
        public USBPortSecurityBase(int policyId)
        {
            // With a PolicyID above zero, LoadFromDB uses the policy stored procedure instead of
            // the record id.
            PolicyID = policyId;
            LoadFromDB();
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual Guid USBPortSecurityID
        {
            get { return _USBPortSecurity_ID; }
            set
            {
                // Once _Changed is true it stays true. Setting the same value again never clears
                // it, so A to B and back to A still counts as changed.
                _Changed = (!_Changed) ? (!value.Equals(_USBPortSecurity_ID)) : _Changed;
                _USBPortSecurity_ID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool FrontUSBPortEnabled
        {
            get { return _FrontUSBPortEnabled; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_FrontUSBPortEnabled)) : _Changed;
                _FrontUSBPortEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool FrontUSBPortValue
        {
            get { return _FrontUSBPortValue; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_FrontUSBPortValue)) : _Changed;
                _FrontUSBPortValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool RearUSBPortEnabled
        {
            get { return _RearUSBPortEnabled; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_RearUSBPortEnabled)) : _Changed;
                _RearUSBPortEnabled = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool RearUSBPortValue
        {
            get { return _RearUSBPortValue; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_RearUSBPortValue)) : _Changed;
                _RearUSBPortValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool Rear1USBPortEnabled
        {
            get { return _Rear1USBPortEnabled; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_Rear1USBPortEnabled)) : _Changed;
                _Rear1USBPortEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool Rear1USBPortValue
        {
            get { return _Rear1USBPortValue; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_Rear1USBPortValue)) : _Changed;
                _Rear1USBPortValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool Rear2USBPortEnabled
        {
            get { return _Rear2USBPortEnabled; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_Rear2USBPortEnabled)) : _Changed;
                _Rear2USBPortEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool Rear2USBPortValue
        {
            get { return _Rear2USBPortValue; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_Rear2USBPortValue)) : _Changed;
                _Rear2USBPortValue = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool FrontMainUSBPortEnabled
        {
            get { return _FrontMainUSBPortEnabled; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_FrontMainUSBPortEnabled)) : _Changed;
                _FrontMainUSBPortEnabled = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool FrontMainUSBPortValue
        {
            get { return _FrontMainUSBPortValue; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_FrontMainUSBPortValue)) : _Changed;
                _FrontMainUSBPortValue = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool FrontAuxiliaryUSBportEnabled
        {
            get { return _FrontAuxiliaryUSBPortEnabled; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_FrontAuxiliaryUSBPortEnabled)) : _Changed;
                _FrontAuxiliaryUSBPortEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlAttribute]
        public virtual bool FrontAuxiliaryUSBportValue
        {
            get { return _FrontAuxiliaryUSBPortValue; }
            set
            {
                _Changed = (!_Changed) ? (!value.Equals(_FrontAuxiliaryUSBPortValue)) : _Changed;
                _FrontAuxiliaryUSBPortValue = value;
            }
        }

        #region protected functions

        /// <summary>
        /// Does nothing unless a setter changed a value. A printer-bound set goes to the device and
        /// any other set goes to the database, never both.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB();
            }
        }

        /// <summary>
        /// Fills the fields from the first row only. When no row matches, every field keeps its
        /// default, including the Guid, and no error is raised.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // A PolicyID above zero takes precedence. For example, PolicyID 5 loads through the
            // stored procedure and the record id is ignored, while PolicyID 0 loads by
            // USBPortSecurity_ID.
            using (SqlCommand sqlCommand = new SqlCommand((PolicyID > 0 ? "Policy_Get_NewCSSecurityUSBPortSecurityByPolicyID" :
                "SELECT * FROM NewCSSecurityUSBPortSecurity WHERE USBPortSecurity_ID = @USBPortSecurity_ID"),
                new SqlConnection(Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    sqlCommand.CommandType = CommandType.Text;
                    // This reads the field directly, so a caller must set the id before the call.
                    sqlCommand.Parameters.Add("@USBPortSecurity_ID", SqlDbType.UniqueIdentifier).Value = _USBPortSecurity_ID;
                }
                sqlCommand.Connection.Open();
                using (SqlDataReader dataReader = sqlCommand.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        // Columns are read by name, so the stored procedure must return the same
                        // column names as the table. A missing column throws
                        // IndexOutOfRangeException, and a DBNull leaves the field at its default.
                        if (dataReader["USBPortSecurity_ID"] != System.DBNull.Value)
                            _USBPortSecurity_ID = (Guid)dataReader["USBPortSecurity_ID"];

                        if (dataReader["FrontUSBPortEnabled"] != System.DBNull.Value)
                            _FrontUSBPortEnabled = (bool)dataReader["FrontUSBPortEnabled"];

                        if (dataReader["FrontUSBPortValue"] != System.DBNull.Value)
                            _FrontUSBPortValue = (bool)dataReader["FrontUSBPortValue"];

                        if (dataReader["RearUSBPortEnabled"] != System.DBNull.Value)
                            _RearUSBPortEnabled = (bool)dataReader["RearUSBPortEnabled"];

                        if (dataReader["RearUSBPortValue"] != System.DBNull.Value)
                            _RearUSBPortValue = (bool)dataReader["RearUSBPortValue"];

                        // The column names put the number after "Port" (RearUSBPort1Enabled) while
                        // the fields put it before (Rear1USBPortEnabled). Keep that mapping when
                        // adding ports.
                        if (dataReader["RearUSBPort1Enabled"] != System.DBNull.Value)
                            _Rear1USBPortEnabled = (bool)dataReader["RearUSBPort1Enabled"];

                        if (dataReader["RearUSBPort1Value"] != System.DBNull.Value)
                            _Rear1USBPortValue = (bool)dataReader["RearUSBPort1Value"];

                        if (dataReader["RearUSBPort2Enabled"] != System.DBNull.Value)
                            _Rear2USBPortEnabled = (bool)dataReader["RearUSBPort2Enabled"];

                        if (dataReader["RearUSBPort2Value"] != System.DBNull.Value)
                            _Rear2USBPortValue = (bool)dataReader["RearUSBPort2Value"];

                        if (dataReader["FrontMainUSBPortEnabled"] != System.DBNull.Value)
                            _FrontMainUSBPortEnabled = (bool)dataReader["FrontMainUSBPortEnabled"];

                        if (dataReader["FrontMainUSBPortValue"] != System.DBNull.Value)
                            _FrontMainUSBPortValue = (bool)dataReader["FrontMainUSBPortValue"];

                        if (dataReader["FrontAuxiliaryUSBPortEnabled"] != System.DBNull.Value)
                            _FrontAuxiliaryUSBPortEnabled = (bool)dataReader["FrontAuxiliaryUSBPortEnabled"];

                        if (dataReader["FrontAuxiliaryUSBPortValue"] != System.DBNull.Value)
                            _FrontAuxiliaryUSBPortValue = (bool)dataReader["FrontAuxiliaryUSBPortValue"];
                    }
                }
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Performs an upsert keyed on USBPortSecurity_ID. It inserts when no row has that id and
        /// otherwise overwrites every column of that row.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder updateString = new StringBuilder();
            // The existence check and the insert run in one batch but with no lock or transaction
            // shown. Two saves with the same new id at once could both take the insert branch.
            updateString.AppendLine("IF NOT EXISTS(SELECT USBPortSecurity_ID FROM dbo.NewCSSecurityUSBPortSecurity WHERE USBPortSecurity_ID = @USBPortSecurity_ID)");
            updateString.AppendLine("BEGIN");
            updateString.AppendLine(" INSERT INTO dbo.NewCSSecurityUSBPortSecurity (");
            updateString.AppendLine("USBPortSecurity_ID,");
            updateString.AppendLine("FrontUSBPortEnabled,");
            updateString.AppendLine("FrontUSBPortValue,");
            updateString.AppendLine("RearUSBPortEnabled,");
            updateString.AppendLine("RearUSBPortValue,");
            updateString.AppendLine("RearUSBPort1Enabled,");
            updateString.AppendLine("RearUSBPort1Value,");
            updateString.AppendLine("RearUSBPort2Enabled,");
            updateString.AppendLine("RearUSBPort2Value,");
            updateString.AppendLine("FrontMainUSBPortEnabled,");
            updateString.AppendLine("FrontMainUSBPortValue,");
            updateString.AppendLine("FrontAuxiliaryUSBPortEnabled,");
            updateString.AppendLine("FrontAuxiliaryUSBPortValue");
            updateString.AppendLine(") VALUES (");
            updateString.AppendLine("@USBPortSecurity_ID,");
            updateString.AppendLine("@FrontUSBPortEnabled,");
            updateString.AppendLine("@FrontUSBPortValue,");
            updateString.AppendLine("@RearUSBPortEnabled,");
            updateString.AppendLine("@RearUSBPortValue,");
            updateString.AppendLine("@RearUSBPort1Enabled,");
            updateString.AppendLine("@RearUSBPort1Value,");
            updateString.AppendLine("@RearUSBPort2Enabled,");
            updateString.AppendLine("@RearUSBPort2Value,");
            updateString.AppendLine("@FrontMainUSBPortEnabled,");
            updateString.AppendLine("@FrontMainUSBPortValue,");
            updateString.AppendLine("@FrontAuxiliaryUSBPortEnabled,");
            updateString.AppendLine("@FrontAuxiliaryUSBPortValue");
            updateString.AppendLine(")");
            updateString.AppendLine("END");
            updateString.AppendLine("ELSE");
            updateString.AppendLine("BEGIN");
            updateString.AppendLine("UPDATE dbo.NewCSSecurityUSBPortSecurity SET ");
            // This sets the key column to its own value, so the row id never changes here.
            updateString.AppendLine("USBPortSecurity_ID = @USBPortSecurity_ID,");
            updateString.AppendLine("FrontUSBPortEnabled = @FrontUSBPortEnabled,");
            updateString.AppendLine("FrontUSBPortValue = @FrontUSBPortValue,");
            updateString.AppendLine("RearUSBPortEnabled = @RearUSBPortEnabled,");
            updateString.AppendLine("RearUSBPortValue = @RearUSBPortValue,");
            updateString.AppendLine("RearUSBPort1Enabled= @RearUSBPort1Enabled,");
            updateString.AppendLine("RearUSBPort1Value = @RearUSBPort1Value,");
            updateString.AppendLine("RearUSBPort2Enabled = @RearUSBPort2Enabled ,");
            updateString.AppendLine("RearUSBPort2Value = @RearUSBPort2Value ,");
            updateString.AppendLine("FrontMainUSBPortEnabled = @FrontMainUSBPortEnabled ,");
            updateString.AppendLine("FrontMainUSBPortValue = @FrontMainUSBPortValue , ");
            updateString.AppendLine("FrontAuxiliaryUSBPortEnabled = @FrontAuxiliaryUSBPortEnabled ,");
            updateString.AppendLine("FrontAuxiliaryUSBPortValue = @FrontAuxiliaryUSBPortValue");
            updateString.AppendLine("WHERE");
            updateString.AppendLine(" USBPortSecurity_ID = @USBPortSecurity_ID");
            updateString.AppendLine("END");
            // The result of SELECT @@Identity is discarded, because ExecuteNonQuery returns only
            // the affected row count.
            updateString.AppendLine("SELECT @@Identity");
            string SqlString = "";
            // The SQL text is passed through SecurityCommonDb.FormatString before execution, and
            // only its output is sent to the server.
            SecurityCommonDb.FormatString(out SqlString, updateString.ToString(), true);

            using (SqlCommand sqlCommand = new SqlCommand(SqlString, new SqlConnection(Common.getDSN())))
            {
                sqlCommand.CommandType = CommandType.Text;
                // Every column parameter is added, so the insert and the update always write all
                // twelve port flags together.
                sqlCommand.Parameters.Add("@USBPortSecurity_ID", SqlDbType.UniqueIdentifier).Value = _USBPortSecurity_ID;
                sqlCommand.Parameters.Add("@FrontUSBPortEnabled", SqlDbType.Bit).Value = _FrontUSBPortEnabled;
                sqlCommand.Parameters.Add("@FrontUSBPortValue", SqlDbType.Bit).Value = _FrontUSBPortValue;
                sqlCommand.Parameters.Add("@RearUSBPortEnabled", SqlDbType.Bit).Value = _RearUSBPortEnabled;
                sqlCommand.Parameters.Add("@RearUSBPortValue", SqlDbType.Bit).Value = _RearUSBPortValue;
                sqlCommand.Parameters.Add("@RearUSBPort1Enabled", SqlDbType.Bit).Value = _Rear1USBPortEnabled;
                sqlCommand.Parameters.Add("@RearUSBPort1Value", SqlDbType.Bit).Value = _Rear1USBPortValue;
                sqlCommand.Parameters.Add("@RearUSBPort2Enabled", SqlDbType.Bit).Value = _Rear2USBPortEnabled;
                sqlCommand.Parameters.Add("@RearUSBPort2Value", SqlDbType.Bit).Value = _Rear2USBPortValue;
                sqlCommand.Parameters.Add("@FrontMainUSBPortEnabled", SqlDbType.Bit).Value = _FrontMainUSBPortEnabled;
                sqlCommand.Parameters.Add("@FrontMainUSBPortValue", SqlDbType.Bit).Value = _FrontMainUSBPortValue;
                sqlCommand.Parameters.Add("@FrontAuxiliaryUSBPortEnabled", SqlDbType.Bit).Value = _FrontAuxiliaryUSBPortEnabled;
                sqlCommand.Parameters.Add("@FrontAuxiliaryUSBPortValue", SqlDbType.Bit).Value = _FrontAuxiliaryUSBPortValue;
                sqlCommand.Connection.Open();
                sqlCommand.ExecuteNonQuery();
                sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Empty here. A subclass that supports devices must override this together with
        /// SaveToDevice, or Save on a printer writes nothing anywhere.
        /// </summary>
        protected virtual void LoadFromDevice()
        {

        }
        protected virtual void SaveToDevice()
        {

        }
        #endregion
    }
}
