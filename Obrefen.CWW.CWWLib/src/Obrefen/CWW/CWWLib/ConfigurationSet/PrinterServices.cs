using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Holds one PrinterServices row for a single printer, keyed by ps_PrinterId. Every field
    /// starts at a placeholder: -1 for numbers, false for flags, an empty string, or the default
    /// DateTime. A printer with no row in the table therefore reads back as these placeholders.
    /// </summary>
    public class PrinterServices : ConfigSetBase
    {
        /// <summary>
        /// Dirty flag that Save checks. Only the property setters raise it; field writes in
        /// LoadFromDB bypass it. A freshly loaded record therefore counts as unchanged until a
        /// property is given a different value.
        /// </summary>
        protected bool _Changed;
        /// <summary>
        /// Builds an empty record with ps_PrinterId still -1 and nothing read from the database.
        /// Set ps_PrinterId before Save so the row is keyed to a real printer.
        /// </summary>
        public PrinterServices()
        {
        }

        /// <summary>
        /// Loads the row for printer id at once. If no row exists, every field except the id keeps
        /// its placeholder and _Changed stays false. Save then writes nothing until some property
        /// changes.
        /// </summary>
        public PrinterServices(int id)
        {
            // The id must be set before LoadFromDB, because the query filters on this field.
            _ps_PrinterId = id;
            LoadFromDB();
        }

        /// <summary>
        /// -1 marks an id that has not been assigned yet.
        /// </summary>
        protected int _ps_PrinterId = -1;
        protected bool _ps_InGroup = false;
        protected int _ps_RegistrationStatus = -1;
        protected System.DateTime _ps_MetersLastReadDate = new System.DateTime();
        protected bool _ps_AMREnabled = false;
        protected System.DateTime _ps_AMRRequestedDate = new System.DateTime();
        protected bool _ps_AMRMetersDue = false;
        protected System.DateTime _ps_AMRMetersDueDate = new System.DateTime();
        protected string _ps_AMRSrcSysID = "";
        /// <summary>
        /// Counts default to -1 rather than 0, so that "never sent" stays distinct from a real
        /// count of zero.
        /// </summary>
        protected long _ps_AMRTotalMeterSentCount = -1;
        protected System.DateTime _ps_AMRTotalMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_AMRTotalMeterLastSentAttempt = new System.DateTime();
        protected long _ps_AMRBlackMeterSentCount = -1;
        protected System.DateTime _ps_AMRBlackMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_AMRBlackMeterLastSentAttempt = new System.DateTime();
        protected long _ps_AMRColorMeterSentCount = -1;
        protected System.DateTime _ps_AMRColorMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_AMRColorMeterLastSentAttempt = new System.DateTime();
        protected bool _ps_ASREnabled = false;
        protected System.DateTime _ps_ASRMarkersLastReadAttempt = new System.DateTime();
        protected System.DateTime _ps_ASRMarkersLastRead = new System.DateTime();
        protected System.DateTime _ps_ASRLastPublishDate = new System.DateTime();
        protected System.DateTime _ps_ASRLastPublishAttemptDate = new System.DateTime();
        protected int _ps_ASREdgeCollectionInterval = -1;
        protected int _ps_ASREdgePublishInterval = -1;
        protected int _ps_ASRCollectionintervalHrs = -1;
        protected int _ps_ASRPublishIntervalHrs = -1;
        protected long _ps_ASRTotalMeterSentCount = -1;
        protected System.DateTime _ps_ASRTotalMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_ASRTotalMeterLastSentAttempt = new System.DateTime();
        protected long _ps_ASRBlackMeterSentCount = -1;
        protected System.DateTime _ps_ASRBlackMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_ASRBlackMeterLastSentAttempt = new System.DateTime();
        protected long _ps_ASRColorMeterSentCount = -1;
        protected System.DateTime _ps_ASRColorMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_ASRColorMeterLastSentAttempt = new System.DateTime();
        protected bool _ps_RMRDEnabled = false;
        protected System.DateTime _ps_RMRDLastPublishDate = new System.DateTime();
        protected System.DateTime _ps_RMRDLastPublishAttemptDate = new System.DateTime();
        protected int _ps_RMRDEdgePublishInterval = -1;
        protected int _ps_RMRDPublishIntervalHrs = -1;
        protected System.DateTime _ps_RMRDDateOfLastFault = new System.DateTime();
        protected int _ps_RMRDPublishedFaultCounter = -1;
        protected long _ps_AMRLargeBlackMeterSentCount = -1;
        protected long _ps_AMRLargeColorMeterSentCount = -1;
        protected long _ps_AMRTotalLargeMeterSentCount = -1;
        protected long _ps_ASRLargeBlackMeterSentCount = -1;
        protected long _ps_ASRLargeColorMeterSentCount = -1;
        protected System.DateTime _ps_AMRLargeBlackMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_AMRLargeBlackMeterLastSentAttempt = new System.DateTime();
        protected System.DateTime _ps_ASRLargeBlackMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_ASRLargeBlackMeterLastSentAttempt = new System.DateTime();
        protected System.DateTime _ps_AMRLargeColorMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_AMRLargeColorMeterLastSentAttempt = new System.DateTime();
        protected System.DateTime _ps_ASRLargeColorMeterSentDate = new System.DateTime();
        protected System.DateTime _ps_ASRLargeColorMeterLastSentAttempt = new System.DateTime();
        protected bool _ps_XSMExportCompleted = false;
        protected bool _ps_ForceXSMExport = false;

        /// <summary>
        /// Each setter raises _Changed only when the new value differs from the stored one, and
        /// never lowers it again. For example, if 5 is stored, setting 5 leaves the flag as it was,
        /// while setting 6 raises it. Setting 5 again afterwards does not clear it. Changing the id
        /// through this property also marks the record dirty, and the next save is keyed to the new
        /// id.
        /// </summary>
        public virtual int ps_PrinterId { get { return _ps_PrinterId; } set { _Changed = (!_Changed ? !value.Equals(_ps_PrinterId) : _Changed); _ps_PrinterId = value; } }
        public virtual bool ps_InGroup { get { return _ps_InGroup; } set { _Changed = (!_Changed ? !value.Equals(_ps_InGroup) : _Changed); _ps_InGroup = value; } }
        public virtual int ps_RegistrationStatus { get { return _ps_RegistrationStatus; } set { _Changed = (!_Changed ? !value.Equals(_ps_RegistrationStatus) : _Changed); _ps_RegistrationStatus = value; } }
        public virtual System.DateTime ps_MetersLastReadDate { get { return _ps_MetersLastReadDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_MetersLastReadDate) : _Changed); _ps_MetersLastReadDate = value; } }
        public virtual bool ps_AMREnabled { get { return _ps_AMREnabled; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMREnabled) : _Changed); _ps_AMREnabled = value; } }
        public virtual System.DateTime ps_AMRRequestedDate { get { return _ps_AMRRequestedDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRRequestedDate) : _Changed); _ps_AMRRequestedDate = value; } }
        public virtual bool ps_AMRMetersDue { get { return _ps_AMRMetersDue; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRMetersDue) : _Changed); _ps_AMRMetersDue = value; } }
        public virtual System.DateTime ps_AMRMetersDueDate { get { return _ps_AMRMetersDueDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRMetersDueDate) : _Changed); _ps_AMRMetersDueDate = value; } }
        /// <summary>
        /// value.Equals is called on the incoming string, so assigning null throws
        /// NullReferenceException instead of storing it.
        /// </summary>
        public virtual string ps_AMRSrcSysID { get { return _ps_AMRSrcSysID; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRSrcSysID) : _Changed); _ps_AMRSrcSysID = value; } }
        public virtual long ps_AMRTotalMeterSentCount { get { return _ps_AMRTotalMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRTotalMeterSentCount) : _Changed); _ps_AMRTotalMeterSentCount = value; } }
        public virtual System.DateTime ps_AMRTotalMeterSentDate { get { return _ps_AMRTotalMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRTotalMeterSentDate) : _Changed); _ps_AMRTotalMeterSentDate = value; } }
        public virtual System.DateTime ps_AMRTotalMeterLastSentAttempt { get { return _ps_AMRTotalMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRTotalMeterLastSentAttempt) : _Changed); _ps_AMRTotalMeterLastSentAttempt = value; } }
        public virtual long ps_AMRBlackMeterSentCount { get { return _ps_AMRBlackMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRBlackMeterSentCount) : _Changed); _ps_AMRBlackMeterSentCount = value; } }
        public virtual System.DateTime ps_AMRBlackMeterSentDate { get { return _ps_AMRBlackMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRBlackMeterSentDate) : _Changed); _ps_AMRBlackMeterSentDate = value; } }
        public virtual System.DateTime ps_AMRBlackMeterLastSentAttempt { get { return _ps_AMRBlackMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRBlackMeterLastSentAttempt) : _Changed); _ps_AMRBlackMeterLastSentAttempt = value; } }
        public virtual long ps_AMRColorMeterSentCount { get { return _ps_AMRColorMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRColorMeterSentCount) : _Changed); _ps_AMRColorMeterSentCount = value; } }
        public virtual System.DateTime ps_AMRColorMeterSentDate { get { return _ps_AMRColorMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRColorMeterSentDate) : _Changed); _ps_AMRColorMeterSentDate = value; } }
        public virtual System.DateTime ps_AMRColorMeterLastSentAttempt { get { return _ps_AMRColorMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRColorMeterLastSentAttempt) : _Changed); _ps_AMRColorMeterLastSentAttempt = value; } }
        public virtual bool ps_ASREnabled { get { return _ps_ASREnabled; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASREnabled) : _Changed); _ps_ASREnabled = value; } }
        public virtual System.DateTime ps_ASRMarkersLastReadAttempt { get { return _ps_ASRMarkersLastReadAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRMarkersLastReadAttempt) : _Changed); _ps_ASRMarkersLastReadAttempt = value; } }
        public virtual System.DateTime ps_ASRMarkersLastRead { get { return _ps_ASRMarkersLastRead; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRMarkersLastRead) : _Changed); _ps_ASRMarkersLastRead = value; } }
        public virtual System.DateTime ps_ASRLastPublishDate { get { return _ps_ASRLastPublishDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLastPublishDate) : _Changed); _ps_ASRLastPublishDate = value; } }
        public virtual System.DateTime ps_ASRLastPublishAttemptDate { get { return _ps_ASRLastPublishAttemptDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLastPublishAttemptDate) : _Changed); _ps_ASRLastPublishAttemptDate = value; } }
        public virtual int ps_ASREdgeCollectionInterval { get { return _ps_ASREdgeCollectionInterval; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASREdgeCollectionInterval) : _Changed); _ps_ASREdgeCollectionInterval = value; } }
        public virtual int ps_ASREdgePublishInterval { get { return _ps_ASREdgePublishInterval; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASREdgePublishInterval) : _Changed); _ps_ASREdgePublishInterval = value; } }
        public virtual int ps_ASRCollectionintervalHrs { get { return _ps_ASRCollectionintervalHrs; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRCollectionintervalHrs) : _Changed); _ps_ASRCollectionintervalHrs = value; } }
        public virtual int ps_ASRPublishIntervalHrs { get { return _ps_ASRPublishIntervalHrs; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRPublishIntervalHrs) : _Changed); _ps_ASRPublishIntervalHrs = value; } }
        public virtual long ps_ASRTotalMeterSentCount { get { return _ps_ASRTotalMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRTotalMeterSentCount) : _Changed); _ps_ASRTotalMeterSentCount = value; } }
        public virtual System.DateTime ps_ASRTotalMeterSentDate { get { return _ps_ASRTotalMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRTotalMeterSentDate) : _Changed); _ps_ASRTotalMeterSentDate = value; } }
        public virtual System.DateTime ps_ASRTotalMeterLastSentAttempt { get { return _ps_ASRTotalMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRTotalMeterLastSentAttempt) : _Changed); _ps_ASRTotalMeterLastSentAttempt = value; } }
        public virtual long ps_ASRBlackMeterSentCount { get { return _ps_ASRBlackMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRBlackMeterSentCount) : _Changed); _ps_ASRBlackMeterSentCount = value; } }
        public virtual System.DateTime ps_ASRBlackMeterSentDate { get { return _ps_ASRBlackMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRBlackMeterSentDate) : _Changed); _ps_ASRBlackMeterSentDate = value; } }
        public virtual System.DateTime ps_ASRBlackMeterLastSentAttempt { get { return _ps_ASRBlackMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRBlackMeterLastSentAttempt) : _Changed); _ps_ASRBlackMeterLastSentAttempt = value; } }
        public virtual long ps_ASRColorMeterSentCount { get { return _ps_ASRColorMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRColorMeterSentCount) : _Changed); _ps_ASRColorMeterSentCount = value; } }
        public virtual System.DateTime ps_ASRColorMeterSentDate { get { return _ps_ASRColorMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRColorMeterSentDate) : _Changed); _ps_ASRColorMeterSentDate = value; } }
        public virtual System.DateTime ps_ASRColorMeterLastSentAttempt { get { return _ps_ASRColorMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRColorMeterLastSentAttempt) : _Changed); _ps_ASRColorMeterLastSentAttempt = value; } }
        public virtual bool ps_RMRDEnabled { get { return _ps_RMRDEnabled; } set { _Changed = (!_Changed ? !value.Equals(_ps_RMRDEnabled) : _Changed); _ps_RMRDEnabled = value; } }
        public virtual System.DateTime ps_RMRDLastPublishDate { get { return _ps_RMRDLastPublishDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_RMRDLastPublishDate) : _Changed); _ps_RMRDLastPublishDate = value; } }
        public virtual System.DateTime ps_RMRDLastPublishAttemptDate { get { return _ps_RMRDLastPublishAttemptDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_RMRDLastPublishAttemptDate) : _Changed); _ps_RMRDLastPublishAttemptDate = value; } }
        public virtual int ps_RMRDEdgePublishInterval { get { return _ps_RMRDEdgePublishInterval; } set { _Changed = (!_Changed ? !value.Equals(_ps_RMRDEdgePublishInterval) : _Changed); _ps_RMRDEdgePublishInterval = value; } }
        public virtual int ps_RMRDPublishIntervalHrs { get { return _ps_RMRDPublishIntervalHrs; } set { _Changed = (!_Changed ? !value.Equals(_ps_RMRDPublishIntervalHrs) : _Changed); _ps_RMRDPublishIntervalHrs = value; } }
        public virtual System.DateTime ps_RMRDDateOfLastFault { get { return _ps_RMRDDateOfLastFault; } set { _Changed = (!_Changed ? !value.Equals(_ps_RMRDDateOfLastFault) : _Changed); _ps_RMRDDateOfLastFault = value; } }
        public virtual int ps_RMRDPublishedFaultCounter { get { return _ps_RMRDPublishedFaultCounter; } set { _Changed = (!_Changed ? !value.Equals(_ps_RMRDPublishedFaultCounter) : _Changed); _ps_RMRDPublishedFaultCounter = value; } }
        public virtual long ps_AMRLargeBlackMeterSentCount { get { return _ps_AMRLargeBlackMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRLargeBlackMeterSentCount) : _Changed); _ps_AMRLargeBlackMeterSentCount = value; } }
        public virtual long ps_AMRLargeColorMeterSentCount { get { return _ps_AMRLargeColorMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRLargeColorMeterSentCount) : _Changed); _ps_AMRLargeColorMeterSentCount = value; } }
        public virtual long ps_AMRTotalLargeMeterSentCount { get { return _ps_AMRTotalLargeMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRTotalLargeMeterSentCount) : _Changed); _ps_AMRTotalLargeMeterSentCount = value; } }
        public virtual long ps_ASRLargeBlackMeterSentCount { get { return _ps_ASRLargeBlackMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLargeBlackMeterSentCount) : _Changed); _ps_ASRLargeBlackMeterSentCount = value; } }
        public virtual long ps_ASRLargeColorMeterSentCount { get { return _ps_ASRLargeColorMeterSentCount; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLargeColorMeterSentCount) : _Changed); _ps_ASRLargeColorMeterSentCount = value; } }
        public virtual System.DateTime ps_AMRLargeBlackMeterSentDate { get { return _ps_AMRLargeBlackMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRLargeBlackMeterSentDate) : _Changed); _ps_AMRLargeBlackMeterSentDate = value; } }
        public virtual System.DateTime ps_AMRLargeBlackMeterLastSentAttempt { get { return _ps_AMRLargeBlackMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRLargeBlackMeterLastSentAttempt) : _Changed); _ps_AMRLargeBlackMeterLastSentAttempt = value; } }
        public virtual System.DateTime ps_ASRLargeBlackMeterSentDate { get { return _ps_ASRLargeBlackMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLargeBlackMeterSentDate) : _Changed); _ps_ASRLargeBlackMeterSentDate = value; } }
        public virtual System.DateTime ps_ASRLargeBlackMeterLastSentAttempt { get { return _ps_ASRLargeBlackMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLargeBlackMeterLastSentAttempt) : _Changed); _ps_ASRLargeBlackMeterLastSentAttempt = value; } }
        public virtual System.DateTime ps_AMRLargeColorMeterSentDate { get { return _ps_AMRLargeColorMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRLargeColorMeterSentDate) : _Changed); _ps_AMRLargeColorMeterSentDate = value; } }
        public virtual System.DateTime ps_AMRLargeColorMeterLastSentAttempt { get { return _ps_AMRLargeColorMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_AMRLargeColorMeterLastSentAttempt) : _Changed); _ps_AMRLargeColorMeterLastSentAttempt = value; } }
        public virtual System.DateTime ps_ASRLargeColorMeterSentDate { get { return _ps_ASRLargeColorMeterSentDate; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLargeColorMeterSentDate) : _Changed); _ps_ASRLargeColorMeterSentDate = value; } }
        public virtual System.DateTime ps_ASRLargeColorMeterLastSentAttempt { get { return _ps_ASRLargeColorMeterLastSentAttempt; } set { _Changed = (!_Changed ? !value.Equals(_ps_ASRLargeColorMeterLastSentAttempt) : _Changed); _ps_ASRLargeColorMeterLastSentAttempt = value; } }
        public virtual bool ps_XSMExportCompleted { get { return _ps_XSMExportCompleted; } set { _Changed = (!_Changed ? !value.Equals(_ps_XSMExportCompleted) : _Changed); _ps_XSMExportCompleted = value; } }
        public virtual bool ps_ForceXSMExport { get { return _ps_ForceXSMExport; } set { _Changed = (!_Changed ? !value.Equals(_ps_ForceXSMExport) : _Changed); _ps_ForceXSMExport = value; } }
        /// <summary>
        /// Writes to the database only when at least one property has changed since construction. A
        /// record that has only been loaded costs no round trip.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                SaveToDB();
            }
        }

        /// <summary>
        /// Reads at most one row by _ps_PrinterId and copies its columns straight into the fields.
        /// Columns that are NULL leave the current field value untouched. If there is no matching
        /// row, nothing is assigned.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            using (SqlConnection dsn = new SqlConnection(Common.getDSN()))
            {
                using (var sql = new SqlCommand(@"select * from PrinterServices where ps_PrinterId = @ps_PrinterId", dsn))
                {
                    sql.CommandType = CommandType.Text;
                    // The id travels as a typed parameter rather than being built into the query
                    // text.
                    sql.Parameters.Add("@ps_PrinterId", SqlDbType.Int).Value = _ps_PrinterId;

                    sql.Connection.Open();

                    using (var dr = sql.ExecuteReader())
                    {
                        // Only the first row is read; any further rows with the same id are
                        // ignored.
                        if (dr.Read())
                        {
                            // The unboxing casts need the exact CLR type of each column: int for
                            // int, long for bigint, bool for bit and DateTime for datetime. A
                            // column of any other type throws InvalidCastException here.
                            if (dr["ps_PrinterId"] != DBNull.Value) _ps_PrinterId = (int)dr["ps_PrinterId"];
                            if (dr["ps_InGroup"] != DBNull.Value) _ps_InGroup = (bool)dr["ps_InGroup"];
                            if (dr["ps_RegistrationStatus"] != DBNull.Value) _ps_RegistrationStatus = (int)dr["ps_RegistrationStatus"];
                            if (dr["ps_MetersLastReadDate"] != DBNull.Value) _ps_MetersLastReadDate = (System.DateTime)dr["ps_MetersLastReadDate"];
                            if (dr["ps_AMREnabled"] != DBNull.Value) _ps_AMREnabled = (bool)dr["ps_AMREnabled"];
                            if (dr["ps_AMRRequestedDate"] != DBNull.Value) _ps_AMRRequestedDate = (System.DateTime)dr["ps_AMRRequestedDate"];
                            if (dr["ps_AMRMetersDue"] != DBNull.Value) _ps_AMRMetersDue = (bool)dr["ps_AMRMetersDue"];
                            if (dr["ps_AMRMetersDueDate"] != DBNull.Value) _ps_AMRMetersDueDate = (System.DateTime)dr["ps_AMRMetersDueDate"];
                            // ToString is used instead of a cast, so this column may be any type
                            // that converts to text.
                            if (dr["ps_AMRSrcSysID"] != DBNull.Value) _ps_AMRSrcSysID = (dr["ps_AMRSrcSysID"]).ToString();
                            if (dr["ps_AMRTotalMeterSentCount"] != DBNull.Value) _ps_AMRTotalMeterSentCount = (long)dr["ps_AMRTotalMeterSentCount"];
                            if (dr["ps_AMRTotalMeterSentDate"] != DBNull.Value) _ps_AMRTotalMeterSentDate = (System.DateTime)dr["ps_AMRTotalMeterSentDate"];
                            if (dr["ps_AMRTotalMeterLastSentAttempt"] != DBNull.Value) _ps_AMRTotalMeterLastSentAttempt = (System.DateTime)dr["ps_AMRTotalMeterLastSentAttempt"];
                            if (dr["ps_AMRBlackMeterSentCount"] != DBNull.Value) _ps_AMRBlackMeterSentCount = (long)dr["ps_AMRBlackMeterSentCount"];
                            if (dr["ps_AMRBlackMeterSentDate"] != DBNull.Value) _ps_AMRBlackMeterSentDate = (System.DateTime)dr["ps_AMRBlackMeterSentDate"];
                            if (dr["ps_AMRBlackMeterLastSentAttempt"] != DBNull.Value) _ps_AMRBlackMeterLastSentAttempt = (System.DateTime)dr["ps_AMRBlackMeterLastSentAttempt"];
                            if (dr["ps_AMRColorMeterSentCount"] != DBNull.Value) _ps_AMRColorMeterSentCount = (long)dr["ps_AMRColorMeterSentCount"];
                            if (dr["ps_AMRColorMeterSentDate"] != DBNull.Value) _ps_AMRColorMeterSentDate = (System.DateTime)dr["ps_AMRColorMeterSentDate"];
                            if (dr["ps_AMRColorMeterLastSentAttempt"] != DBNull.Value) _ps_AMRColorMeterLastSentAttempt = (System.DateTime)dr["ps_AMRColorMeterLastSentAttempt"];
                            if (dr["ps_ASREnabled"] != DBNull.Value) _ps_ASREnabled = (bool)dr["ps_ASREnabled"];
                            if (dr["ps_ASRMarkersLastReadAttempt"] != DBNull.Value) _ps_ASRMarkersLastReadAttempt = (System.DateTime)dr["ps_ASRMarkersLastReadAttempt"];
                            if (dr["ps_ASRMarkersLastRead"] != DBNull.Value) _ps_ASRMarkersLastRead = (System.DateTime)dr["ps_ASRMarkersLastRead"];
                            if (dr["ps_ASRLastPublishDate"] != DBNull.Value) _ps_ASRLastPublishDate = (System.DateTime)dr["ps_ASRLastPublishDate"];
                            if (dr["ps_ASRLastPublishAttemptDate"] != DBNull.Value) _ps_ASRLastPublishAttemptDate = (System.DateTime)dr["ps_ASRLastPublishAttemptDate"];
                            if (dr["ps_ASREdgeCollectionInterval"] != DBNull.Value) _ps_ASREdgeCollectionInterval = (int)dr["ps_ASREdgeCollectionInterval"];
                            if (dr["ps_ASREdgePublishInterval"] != DBNull.Value) _ps_ASREdgePublishInterval = (int)dr["ps_ASREdgePublishInterval"];
                            if (dr["ps_ASRCollectionintervalHrs"] != DBNull.Value) _ps_ASRCollectionintervalHrs = (int)dr["ps_ASRCollectionintervalHrs"];
                            if (dr["ps_ASRPublishIntervalHrs"] != DBNull.Value) _ps_ASRPublishIntervalHrs = (int)dr["ps_ASRPublishIntervalHrs"];
                            if (dr["ps_ASRTotalMeterSentCount"] != DBNull.Value) _ps_ASRTotalMeterSentCount = (long)dr["ps_ASRTotalMeterSentCount"];
                            if (dr["ps_ASRTotalMeterSentDate"] != DBNull.Value) _ps_ASRTotalMeterSentDate = (System.DateTime)dr["ps_ASRTotalMeterSentDate"];
                            if (dr["ps_ASRTotalMeterLastSentAttempt"] != DBNull.Value) _ps_ASRTotalMeterLastSentAttempt = (System.DateTime)dr["ps_ASRTotalMeterLastSentAttempt"];
                            if (dr["ps_ASRBlackMeterSentCount"] != DBNull.Value) _ps_ASRBlackMeterSentCount = (long)dr["ps_ASRBlackMeterSentCount"];
                            if (dr["ps_ASRBlackMeterSentDate"] != DBNull.Value) _ps_ASRBlackMeterSentDate = (System.DateTime)dr["ps_ASRBlackMeterSentDate"];
                            if (dr["ps_ASRBlackMeterLastSentAttempt"] != DBNull.Value) _ps_ASRBlackMeterLastSentAttempt = (System.DateTime)dr["ps_ASRBlackMeterLastSentAttempt"];
                            if (dr["ps_ASRColorMeterSentCount"] != DBNull.Value) _ps_ASRColorMeterSentCount = (long)dr["ps_ASRColorMeterSentCount"];
                            if (dr["ps_ASRColorMeterSentDate"] != DBNull.Value) _ps_ASRColorMeterSentDate = (System.DateTime)dr["ps_ASRColorMeterSentDate"];
                            if (dr["ps_ASRColorMeterLastSentAttempt"] != DBNull.Value) _ps_ASRColorMeterLastSentAttempt = (System.DateTime)dr["ps_ASRColorMeterLastSentAttempt"];
                            if (dr["ps_RMRDEnabled"] != DBNull.Value) _ps_RMRDEnabled = (bool)dr["ps_RMRDEnabled"];
                            if (dr["ps_RMRDLastPublishDate"] != DBNull.Value) _ps_RMRDLastPublishDate = (System.DateTime)dr["ps_RMRDLastPublishDate"];
                            if (dr["ps_RMRDLastPublishAttemptDate"] != DBNull.Value) _ps_RMRDLastPublishAttemptDate = (System.DateTime)dr["ps_RMRDLastPublishAttemptDate"];
                            if (dr["ps_RMRDEdgePublishInterval"] != DBNull.Value) _ps_RMRDEdgePublishInterval = (int)dr["ps_RMRDEdgePublishInterval"];
                            if (dr["ps_RMRDPublishIntervalHrs"] != DBNull.Value) _ps_RMRDPublishIntervalHrs = (int)dr["ps_RMRDPublishIntervalHrs"];
                            if (dr["ps_RMRDDateOfLastFault"] != DBNull.Value) _ps_RMRDDateOfLastFault = (System.DateTime)dr["ps_RMRDDateOfLastFault"];
                            if (dr["ps_RMRDPublishedFaultCounter"] != DBNull.Value) _ps_RMRDPublishedFaultCounter = (int)dr["ps_RMRDPublishedFaultCounter"];
                            if (dr["ps_AMRLargeBlackMeterSentCount"] != DBNull.Value) _ps_AMRLargeBlackMeterSentCount = (long)dr["ps_AMRLargeBlackMeterSentCount"];
                            if (dr["ps_AMRLargeColorMeterSentCount"] != DBNull.Value) _ps_AMRLargeColorMeterSentCount = (long)dr["ps_AMRLargeColorMeterSentCount"];
                            if (dr["ps_AMRTotalLargeMeterSentCount"] != DBNull.Value) _ps_AMRTotalLargeMeterSentCount = (long)dr["ps_AMRTotalLargeMeterSentCount"];
                            if (dr["ps_ASRLargeBlackMeterSentCount"] != DBNull.Value) _ps_ASRLargeBlackMeterSentCount = (long)dr["ps_ASRLargeBlackMeterSentCount"];
                            if (dr["ps_ASRLargeColorMeterSentCount"] != DBNull.Value) _ps_ASRLargeColorMeterSentCount = (long)dr["ps_ASRLargeColorMeterSentCount"];
                            if (dr["ps_AMRLargeBlackMeterSentDate"] != DBNull.Value) _ps_AMRLargeBlackMeterSentDate = (System.DateTime)dr["ps_AMRLargeBlackMeterSentDate"];
                            if (dr["ps_AMRLargeBlackMeterLastSentAttempt"] != DBNull.Value) _ps_AMRLargeBlackMeterLastSentAttempt = (System.DateTime)dr["ps_AMRLargeBlackMeterLastSentAttempt"];
                            if (dr["ps_ASRLargeBlackMeterSentDate"] != DBNull.Value) _ps_ASRLargeBlackMeterSentDate = (System.DateTime)dr["ps_ASRLargeBlackMeterSentDate"];
                            if (dr["ps_ASRLargeBlackMeterLastSentAttempt"] != DBNull.Value) _ps_ASRLargeBlackMeterLastSentAttempt = (System.DateTime)dr["ps_ASRLargeBlackMeterLastSentAttempt"];
                            if (dr["ps_AMRLargeColorMeterSentDate"] != DBNull.Value) _ps_AMRLargeColorMeterSentDate = (System.DateTime)dr["ps_AMRLargeColorMeterSentDate"];
                            if (dr["ps_AMRLargeColorMeterLastSentAttempt"] != DBNull.Value) _ps_AMRLargeColorMeterLastSentAttempt = (System.DateTime)dr["ps_AMRLargeColorMeterLastSentAttempt"];
                            if (dr["ps_ASRLargeColorMeterSentDate"] != DBNull.Value) _ps_ASRLargeColorMeterSentDate = (System.DateTime)dr["ps_ASRLargeColorMeterSentDate"];
                            if (dr["ps_ASRLargeColorMeterLastSentAttempt"] != DBNull.Value) _ps_ASRLargeColorMeterLastSentAttempt = (System.DateTime)dr["ps_ASRLargeColorMeterLastSentAttempt"];
                            if (dr["ps_XSMExportCompleted"] != DBNull.Value) _ps_XSMExportCompleted = (bool)dr["ps_XSMExportCompleted"];
                            if (dr["ps_ForceXSMExport"] != DBNull.Value) _ps_ForceXSMExport = (bool)dr["ps_ForceXSMExport"];
                        }
                    }//using (var dr = sql.ExecuteReader())
                    // The using blocks would close the connection anyway; this explicit Close just
                    // does it earlier.
                    sql.Connection.Close();
                }//using (var sql = new SqlCommand(@"select * from PrinterServices where ps_PrinterId = @ps_PrinterId", dsn))
            }//using (SqlConnection dsn = new SqlConnection(Common.getDSN()))
        }

        protected virtual void SaveToDB()
        {
            System.Text.StringBuilder cSQL = new System.Text.StringBuilder();

            // The existence test and the write run as separate statements inside one batch.
            cSQL.AppendLine("if not exists(select ps_PrinterId from dbo.PrinterServices where ps_PrinterId = @ps_PrinterId)");
            cSQL.AppendLine("BEGIN");
            cSQL.AppendLine("  INSERT INTO dbo.PrinterServices (");
            cSQL.AppendLine("ps_PrinterId,");
            cSQL.AppendLine("ps_InGroup,");
            cSQL.AppendLine("ps_RegistrationStatus,");
            cSQL.AppendLine("ps_MetersLastReadDate,");
            cSQL.AppendLine("ps_AMREnabled,");
            cSQL.AppendLine("ps_AMRRequestedDate,");
            cSQL.AppendLine("ps_AMRMetersDue,");
            cSQL.AppendLine("ps_AMRMetersDueDate,");
            cSQL.AppendLine("ps_AMRSrcSysID,");
            cSQL.AppendLine("ps_AMRTotalMeterSentCount,");
            cSQL.AppendLine("ps_AMRTotalMeterSentDate,");
            cSQL.AppendLine("ps_AMRTotalMeterLastSentAttempt,");
            cSQL.AppendLine("ps_AMRBlackMeterSentCount,");
            cSQL.AppendLine("ps_AMRBlackMeterSentDate,");
            cSQL.AppendLine("ps_AMRBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_AMRColorMeterSentCount,");
            cSQL.AppendLine("ps_AMRColorMeterSentDate,");
            cSQL.AppendLine("ps_AMRColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASREnabled,");
            cSQL.AppendLine("ps_ASRMarkersLastReadAttempt,");
            cSQL.AppendLine("ps_ASRMarkersLastRead,");
            cSQL.AppendLine("ps_ASRLastPublishDate,");
            cSQL.AppendLine("ps_ASRLastPublishAttemptDate,");
            cSQL.AppendLine("ps_ASREdgeCollectionInterval,");
            cSQL.AppendLine("ps_ASREdgePublishInterval,");
            cSQL.AppendLine("ps_ASRCollectionintervalHrs,");
            cSQL.AppendLine("ps_ASRPublishIntervalHrs,");
            cSQL.AppendLine("ps_ASRTotalMeterSentCount,");
            cSQL.AppendLine("ps_ASRTotalMeterSentDate,");
            cSQL.AppendLine("ps_ASRTotalMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRBlackMeterSentCount,");
            cSQL.AppendLine("ps_ASRBlackMeterSentDate,");
            cSQL.AppendLine("ps_ASRBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRColorMeterSentCount,");
            cSQL.AppendLine("ps_ASRColorMeterSentDate,");
            cSQL.AppendLine("ps_ASRColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_RMRDEnabled,");
            cSQL.AppendLine("ps_RMRDLastPublishDate,");
            cSQL.AppendLine("ps_RMRDLastPublishAttemptDate,");
            cSQL.AppendLine("ps_RMRDEdgePublishInterval,");
            cSQL.AppendLine("ps_RMRDPublishIntervalHrs,");
            cSQL.AppendLine("ps_RMRDDateOfLastFault,");
            cSQL.AppendLine("ps_RMRDPublishedFaultCounter,");
            cSQL.AppendLine("ps_AMRLargeBlackMeterSentCount,");
            cSQL.AppendLine("ps_AMRLargeColorMeterSentCount,");
            cSQL.AppendLine("ps_AMRTotalLargeMeterSentCount,");
            cSQL.AppendLine("ps_ASRLargeBlackMeterSentCount,");
            cSQL.AppendLine("ps_ASRLargeColorMeterSentCount,");
            cSQL.AppendLine("ps_AMRLargeBlackMeterSentDate,");
            cSQL.AppendLine("ps_AMRLargeBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRLargeBlackMeterSentDate,");
            cSQL.AppendLine("ps_ASRLargeBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_AMRLargeColorMeterSentDate,");
            cSQL.AppendLine("ps_AMRLargeColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRLargeColorMeterSentDate,");
            cSQL.AppendLine("ps_ASRLargeColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_XSMExportCompleted,");
            cSQL.AppendLine("ps_ForceXSMExport");
            cSQL.AppendLine(") values (");
            cSQL.AppendLine("@ps_PrinterId,");
            cSQL.AppendLine("@ps_InGroup,");
            cSQL.AppendLine("@ps_RegistrationStatus,");
            cSQL.AppendLine("@ps_MetersLastReadDate,");
            cSQL.AppendLine("@ps_AMREnabled,");
            cSQL.AppendLine("@ps_AMRRequestedDate,");
            cSQL.AppendLine("@ps_AMRMetersDue,");
            cSQL.AppendLine("@ps_AMRMetersDueDate,");
            cSQL.AppendLine("@ps_AMRSrcSysID,");
            cSQL.AppendLine("@ps_AMRTotalMeterSentCount,");
            cSQL.AppendLine("@ps_AMRTotalMeterSentDate,");
            cSQL.AppendLine("@ps_AMRTotalMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_AMRBlackMeterSentCount,");
            cSQL.AppendLine("@ps_AMRBlackMeterSentDate,");
            cSQL.AppendLine("@ps_AMRBlackMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_AMRColorMeterSentCount,");
            cSQL.AppendLine("@ps_AMRColorMeterSentDate,");
            cSQL.AppendLine("@ps_AMRColorMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_ASREnabled,");
            cSQL.AppendLine("@ps_ASRMarkersLastReadAttempt,");
            cSQL.AppendLine("@ps_ASRMarkersLastRead,");
            cSQL.AppendLine("@ps_ASRLastPublishDate,");
            cSQL.AppendLine("@ps_ASRLastPublishAttemptDate,");
            cSQL.AppendLine("@ps_ASREdgeCollectionInterval,");
            cSQL.AppendLine("@ps_ASREdgePublishInterval,");
            cSQL.AppendLine("@ps_ASRCollectionintervalHrs,");
            cSQL.AppendLine("@ps_ASRPublishIntervalHrs,");
            cSQL.AppendLine("@ps_ASRTotalMeterSentCount,");
            cSQL.AppendLine("@ps_ASRTotalMeterSentDate,");
            cSQL.AppendLine("@ps_ASRTotalMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_ASRBlackMeterSentCount,");
            cSQL.AppendLine("@ps_ASRBlackMeterSentDate,");
            cSQL.AppendLine("@ps_ASRBlackMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_ASRColorMeterSentCount,");
            cSQL.AppendLine("@ps_ASRColorMeterSentDate,");
            cSQL.AppendLine("@ps_ASRColorMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_RMRDEnabled,");
            cSQL.AppendLine("@ps_RMRDLastPublishDate,");
            cSQL.AppendLine("@ps_RMRDLastPublishAttemptDate,");
            cSQL.AppendLine("@ps_RMRDEdgePublishInterval,");
            cSQL.AppendLine("@ps_RMRDPublishIntervalHrs,");
            cSQL.AppendLine("@ps_RMRDDateOfLastFault,");
            cSQL.AppendLine("@ps_RMRDPublishedFaultCounter,");
            cSQL.AppendLine("@ps_AMRLargeBlackMeterSentCount,");
            cSQL.AppendLine("@ps_AMRLargeColorMeterSentCount,");
            cSQL.AppendLine("@ps_AMRTotalLargeMeterSentCount,");
            cSQL.AppendLine("@ps_ASRLargeBlackMeterSentCount,");
            cSQL.AppendLine("@ps_ASRLargeColorMeterSentCount,");
            cSQL.AppendLine("@ps_AMRLargeBlackMeterSentDate,");
            cSQL.AppendLine("@ps_AMRLargeBlackMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_ASRLargeBlackMeterSentDate,");
            cSQL.AppendLine("@ps_ASRLargeBlackMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_AMRLargeColorMeterSentDate,");
            cSQL.AppendLine("@ps_AMRLargeColorMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_ASRLargeColorMeterSentDate,");
            cSQL.AppendLine("@ps_ASRLargeColorMeterLastSentAttempt,");
            cSQL.AppendLine("@ps_XSMExportCompleted,");
            cSQL.AppendLine("@ps_ForceXSMExport");
            cSQL.AppendLine(")");
            cSQL.AppendLine("END");
            cSQL.AppendLine("ELSE");
            cSQL.AppendLine("BEGIN");
            cSQL.AppendLine("UPDATE dbo.PrinterServices SET ");
            // Assigning the key to itself leaves the id unchanged; the WHERE clause already pins
            // the row.
            cSQL.AppendLine("ps_PrinterId = @ps_PrinterId,");
            cSQL.AppendLine("ps_InGroup = @ps_InGroup,");
            cSQL.AppendLine("ps_RegistrationStatus = @ps_RegistrationStatus,");
            cSQL.AppendLine("ps_MetersLastReadDate = @ps_MetersLastReadDate,");
            cSQL.AppendLine("ps_AMREnabled = @ps_AMREnabled,");
            cSQL.AppendLine("ps_AMRRequestedDate = @ps_AMRRequestedDate,");
            cSQL.AppendLine("ps_AMRMetersDue = @ps_AMRMetersDue,");
            cSQL.AppendLine("ps_AMRMetersDueDate = @ps_AMRMetersDueDate,");
            cSQL.AppendLine("ps_AMRSrcSysID = @ps_AMRSrcSysID,");
            cSQL.AppendLine("ps_AMRTotalMeterSentCount = @ps_AMRTotalMeterSentCount,");
            cSQL.AppendLine("ps_AMRTotalMeterSentDate = @ps_AMRTotalMeterSentDate,");
            cSQL.AppendLine("ps_AMRTotalMeterLastSentAttempt = @ps_AMRTotalMeterLastSentAttempt,");
            cSQL.AppendLine("ps_AMRBlackMeterSentCount = @ps_AMRBlackMeterSentCount,");
            cSQL.AppendLine("ps_AMRBlackMeterSentDate = @ps_AMRBlackMeterSentDate,");
            cSQL.AppendLine("ps_AMRBlackMeterLastSentAttempt = @ps_AMRBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_AMRColorMeterSentCount = @ps_AMRColorMeterSentCount,");
            cSQL.AppendLine("ps_AMRColorMeterSentDate = @ps_AMRColorMeterSentDate,");
            cSQL.AppendLine("ps_AMRColorMeterLastSentAttempt = @ps_AMRColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASREnabled = @ps_ASREnabled,");
            cSQL.AppendLine("ps_ASRMarkersLastReadAttempt = @ps_ASRMarkersLastReadAttempt,");
            cSQL.AppendLine("ps_ASRMarkersLastRead = @ps_ASRMarkersLastRead,");
            cSQL.AppendLine("ps_ASRLastPublishDate = @ps_ASRLastPublishDate,");
            cSQL.AppendLine("ps_ASRLastPublishAttemptDate = @ps_ASRLastPublishAttemptDate,");
            cSQL.AppendLine("ps_ASREdgeCollectionInterval = @ps_ASREdgeCollectionInterval,");
            cSQL.AppendLine("ps_ASREdgePublishInterval = @ps_ASREdgePublishInterval,");
            cSQL.AppendLine("ps_ASRCollectionintervalHrs = @ps_ASRCollectionintervalHrs,");
            cSQL.AppendLine("ps_ASRPublishIntervalHrs = @ps_ASRPublishIntervalHrs,");
            cSQL.AppendLine("ps_ASRTotalMeterSentCount = @ps_ASRTotalMeterSentCount,");
            cSQL.AppendLine("ps_ASRTotalMeterSentDate = @ps_ASRTotalMeterSentDate,");
            cSQL.AppendLine("ps_ASRTotalMeterLastSentAttempt = @ps_ASRTotalMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRBlackMeterSentCount = @ps_ASRBlackMeterSentCount,");
            cSQL.AppendLine("ps_ASRBlackMeterSentDate = @ps_ASRBlackMeterSentDate,");
            cSQL.AppendLine("ps_ASRBlackMeterLastSentAttempt = @ps_ASRBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRColorMeterSentCount = @ps_ASRColorMeterSentCount,");
            cSQL.AppendLine("ps_ASRColorMeterSentDate = @ps_ASRColorMeterSentDate,");
            cSQL.AppendLine("ps_ASRColorMeterLastSentAttempt = @ps_ASRColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_RMRDEnabled = @ps_RMRDEnabled,");
            cSQL.AppendLine("ps_RMRDLastPublishDate = @ps_RMRDLastPublishDate,");
            cSQL.AppendLine("ps_RMRDLastPublishAttemptDate = @ps_RMRDLastPublishAttemptDate,");
            cSQL.AppendLine("ps_RMRDEdgePublishInterval = @ps_RMRDEdgePublishInterval,");
            cSQL.AppendLine("ps_RMRDPublishIntervalHrs = @ps_RMRDPublishIntervalHrs,");
            cSQL.AppendLine("ps_RMRDDateOfLastFault = @ps_RMRDDateOfLastFault,");
            cSQL.AppendLine("ps_RMRDPublishedFaultCounter = @ps_RMRDPublishedFaultCounter,");
            cSQL.AppendLine("ps_AMRLargeBlackMeterSentCount = @ps_AMRLargeBlackMeterSentCount,");
            cSQL.AppendLine("ps_AMRLargeColorMeterSentCount = @ps_AMRLargeColorMeterSentCount,");
            cSQL.AppendLine("ps_AMRTotalLargeMeterSentCount = @ps_AMRTotalLargeMeterSentCount,");
            cSQL.AppendLine("ps_ASRLargeBlackMeterSentCount = @ps_ASRLargeBlackMeterSentCount,");
            cSQL.AppendLine("ps_ASRLargeColorMeterSentCount = @ps_ASRLargeColorMeterSentCount,");
            cSQL.AppendLine("ps_AMRLargeBlackMeterSentDate = @ps_AMRLargeBlackMeterSentDate,");
            cSQL.AppendLine("ps_AMRLargeBlackMeterLastSentAttempt = @ps_AMRLargeBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRLargeBlackMeterSentDate = @ps_ASRLargeBlackMeterSentDate,");
            cSQL.AppendLine("ps_ASRLargeBlackMeterLastSentAttempt = @ps_ASRLargeBlackMeterLastSentAttempt,");
            cSQL.AppendLine("ps_AMRLargeColorMeterSentDate = @ps_AMRLargeColorMeterSentDate,");
            cSQL.AppendLine("ps_AMRLargeColorMeterLastSentAttempt = @ps_AMRLargeColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_ASRLargeColorMeterSentDate = @ps_ASRLargeColorMeterSentDate,");
            cSQL.AppendLine("ps_ASRLargeColorMeterLastSentAttempt = @ps_ASRLargeColorMeterLastSentAttempt,");
            cSQL.AppendLine("ps_XSMExportCompleted = @ps_XSMExportCompleted,");
            cSQL.AppendLine("ps_ForceXSMExport = @ps_ForceXSMExport");
            cSQL.AppendLine("WHERE");
            cSQL.AppendLine("	ps_PrinterId = @ps_PrinterId");
            cSQL.AppendLine("END");
            cSQL.AppendLine("Select @@Identity");

            string sqlCmd = "";
            // The finished command text comes from this call's output, not from cSQL directly.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out sqlCmd, cSQL.ToString(), true);

            using (SqlConnection dsn = new SqlConnection(Common.getDSN()))
            {
                using (var sql = new SqlCommand(sqlCmd, dsn))
                {
                    sql.CommandType = CommandType.Text;
                    sql.Parameters.Add("@ps_PrinterId", SqlDbType.Int).Value = _ps_PrinterId;
                    sql.Parameters.Add("@ps_InGroup", SqlDbType.Bit).Value = _ps_InGroup;
                    sql.Parameters.Add("@ps_RegistrationStatus", SqlDbType.Int).Value = _ps_RegistrationStatus;
                    // SQL Server datetime cannot hold dates before SqlDateTime.MinValue
                    // (1753-01-01). Any earlier value, including the default DateTime of
                    // 0001-01-01, is raised to that minimum so the parameter stays in range. As a
                    // result, an unset date is stored as 1753-01-01. Loading it back yields
                    // 1753-01-01 rather than the default DateTime, so an equality test against new
                    // DateTime() no longer matches after a round trip.
                    sql.Parameters.Add("@ps_MetersLastReadDate", SqlDbType.DateTime).Value = (_ps_MetersLastReadDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_MetersLastReadDate);
                    sql.Parameters.Add("@ps_AMREnabled", SqlDbType.Bit).Value = _ps_AMREnabled;
                    sql.Parameters.Add("@ps_AMRRequestedDate", SqlDbType.DateTime).Value = (_ps_AMRRequestedDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRRequestedDate);
                    sql.Parameters.Add("@ps_AMRMetersDue", SqlDbType.Bit).Value = _ps_AMRMetersDue;
                    sql.Parameters.Add("@ps_AMRMetersDueDate", SqlDbType.DateTime).Value = (_ps_AMRMetersDueDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRMetersDueDate);
                    // The string is passed as is. An empty string is stored as empty text, not as
                    // NULL.
                    sql.Parameters.Add("@ps_AMRSrcSysID", SqlDbType.NVarChar).Value = _ps_AMRSrcSysID;
                    // Counts are written even while still -1, so a row inserted before any send
                    // stores -1 rather than NULL.
                    sql.Parameters.Add("@ps_AMRTotalMeterSentCount", SqlDbType.BigInt).Value = _ps_AMRTotalMeterSentCount;
                    sql.Parameters.Add("@ps_AMRTotalMeterSentDate", SqlDbType.DateTime).Value = (_ps_AMRTotalMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRTotalMeterSentDate);
                    sql.Parameters.Add("@ps_AMRTotalMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_AMRTotalMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRTotalMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_AMRBlackMeterSentCount", SqlDbType.BigInt).Value = _ps_AMRBlackMeterSentCount;
                    sql.Parameters.Add("@ps_AMRBlackMeterSentDate", SqlDbType.DateTime).Value = (_ps_AMRBlackMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRBlackMeterSentDate);
                    sql.Parameters.Add("@ps_AMRBlackMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_AMRBlackMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRBlackMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_AMRColorMeterSentCount", SqlDbType.BigInt).Value = _ps_AMRColorMeterSentCount;
                    sql.Parameters.Add("@ps_AMRColorMeterSentDate", SqlDbType.DateTime).Value = (_ps_AMRColorMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRColorMeterSentDate);
                    sql.Parameters.Add("@ps_AMRColorMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_AMRColorMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRColorMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_ASREnabled", SqlDbType.Bit).Value = _ps_ASREnabled;
                    sql.Parameters.Add("@ps_ASRMarkersLastReadAttempt", SqlDbType.DateTime).Value = (_ps_ASRMarkersLastReadAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRMarkersLastReadAttempt);
                    sql.Parameters.Add("@ps_ASRMarkersLastRead", SqlDbType.DateTime).Value = (_ps_ASRMarkersLastRead <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRMarkersLastRead);
                    sql.Parameters.Add("@ps_ASRLastPublishDate", SqlDbType.DateTime).Value = (_ps_ASRLastPublishDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRLastPublishDate);
                    sql.Parameters.Add("@ps_ASRLastPublishAttemptDate", SqlDbType.DateTime).Value = (_ps_ASRLastPublishAttemptDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRLastPublishAttemptDate);
                    sql.Parameters.Add("@ps_ASREdgeCollectionInterval", SqlDbType.Int).Value = _ps_ASREdgeCollectionInterval;
                    sql.Parameters.Add("@ps_ASREdgePublishInterval", SqlDbType.Int).Value = _ps_ASREdgePublishInterval;
                    sql.Parameters.Add("@ps_ASRCollectionintervalHrs", SqlDbType.Int).Value = _ps_ASRCollectionintervalHrs;
                    sql.Parameters.Add("@ps_ASRPublishIntervalHrs", SqlDbType.Int).Value = _ps_ASRPublishIntervalHrs;
                    sql.Parameters.Add("@ps_ASRTotalMeterSentCount", SqlDbType.BigInt).Value = _ps_ASRTotalMeterSentCount;
                    sql.Parameters.Add("@ps_ASRTotalMeterSentDate", SqlDbType.DateTime).Value = (_ps_ASRTotalMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRTotalMeterSentDate);
                    sql.Parameters.Add("@ps_ASRTotalMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_ASRTotalMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRTotalMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_ASRBlackMeterSentCount", SqlDbType.BigInt).Value = _ps_ASRBlackMeterSentCount;
                    sql.Parameters.Add("@ps_ASRBlackMeterSentDate", SqlDbType.DateTime).Value = (_ps_ASRBlackMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRBlackMeterSentDate);
                    sql.Parameters.Add("@ps_ASRBlackMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_ASRBlackMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRBlackMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_ASRColorMeterSentCount", SqlDbType.BigInt).Value = _ps_ASRColorMeterSentCount;
                    sql.Parameters.Add("@ps_ASRColorMeterSentDate", SqlDbType.DateTime).Value = (_ps_ASRColorMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRColorMeterSentDate);
                    sql.Parameters.Add("@ps_ASRColorMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_ASRColorMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRColorMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_RMRDEnabled", SqlDbType.Bit).Value = _ps_RMRDEnabled;
                    sql.Parameters.Add("@ps_RMRDLastPublishDate", SqlDbType.DateTime).Value = (_ps_RMRDLastPublishDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_RMRDLastPublishDate);
                    sql.Parameters.Add("@ps_RMRDLastPublishAttemptDate", SqlDbType.DateTime).Value = (_ps_RMRDLastPublishAttemptDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_RMRDLastPublishAttemptDate);
                    sql.Parameters.Add("@ps_RMRDEdgePublishInterval", SqlDbType.Int).Value = _ps_RMRDEdgePublishInterval;
                    sql.Parameters.Add("@ps_RMRDPublishIntervalHrs", SqlDbType.Int).Value = _ps_RMRDPublishIntervalHrs;
                    sql.Parameters.Add("@ps_RMRDDateOfLastFault", SqlDbType.DateTime).Value = (_ps_RMRDDateOfLastFault <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_RMRDDateOfLastFault);
                    sql.Parameters.Add("@ps_RMRDPublishedFaultCounter", SqlDbType.Int).Value = _ps_RMRDPublishedFaultCounter;
                    sql.Parameters.Add("@ps_AMRLargeBlackMeterSentCount", SqlDbType.BigInt).Value = _ps_AMRLargeBlackMeterSentCount;
                    sql.Parameters.Add("@ps_AMRLargeColorMeterSentCount", SqlDbType.BigInt).Value = _ps_AMRLargeColorMeterSentCount;
                    sql.Parameters.Add("@ps_AMRTotalLargeMeterSentCount", SqlDbType.BigInt).Value = _ps_AMRTotalLargeMeterSentCount;
                    sql.Parameters.Add("@ps_ASRLargeBlackMeterSentCount", SqlDbType.BigInt).Value = _ps_ASRLargeBlackMeterSentCount;
                    sql.Parameters.Add("@ps_ASRLargeColorMeterSentCount", SqlDbType.BigInt).Value = _ps_ASRLargeColorMeterSentCount;
                    sql.Parameters.Add("@ps_AMRLargeBlackMeterSentDate", SqlDbType.DateTime).Value = (_ps_AMRLargeBlackMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRLargeBlackMeterSentDate);
                    sql.Parameters.Add("@ps_AMRLargeBlackMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_AMRLargeBlackMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRLargeBlackMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_ASRLargeBlackMeterSentDate", SqlDbType.DateTime).Value = (_ps_ASRLargeBlackMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRLargeBlackMeterSentDate);
                    sql.Parameters.Add("@ps_ASRLargeBlackMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_ASRLargeBlackMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRLargeBlackMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_AMRLargeColorMeterSentDate", SqlDbType.DateTime).Value = (_ps_AMRLargeColorMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRLargeColorMeterSentDate);
                    sql.Parameters.Add("@ps_AMRLargeColorMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_AMRLargeColorMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_AMRLargeColorMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_ASRLargeColorMeterSentDate", SqlDbType.DateTime).Value = (_ps_ASRLargeColorMeterSentDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRLargeColorMeterSentDate);
                    sql.Parameters.Add("@ps_ASRLargeColorMeterLastSentAttempt", SqlDbType.DateTime).Value = (_ps_ASRLargeColorMeterLastSentAttempt <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : _ps_ASRLargeColorMeterLastSentAttempt);
                    sql.Parameters.Add("@ps_XSMExportCompleted", SqlDbType.Bit).Value = _ps_XSMExportCompleted;
                    sql.Parameters.Add("@ps_ForceXSMExport", SqlDbType.Bit).Value = _ps_ForceXSMExport;

                    sql.Connection.Open();

                    // The batch's result set is not read; the row is written either way.
                    // Exceptions from opening the connection or executing the batch reach the
                    // caller, and _Changed keeps its value.
                    sql.ExecuteNonQuery();
                    sql.Connection.Close();
                }//using (var sql = new SqlCommand(sqlCmd, dsn))
            }//using (SqlConnection dsn = new SqlConnection(Common.getDSN()))
        }

        /// <summary>
        /// Empty hook that subclasses may override.
        /// </summary>
        protected virtual void LoadFromDevice()
        {

        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
