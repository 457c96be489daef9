using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Threading;
using CaldaNex.Utilities;
using Obrefen.Net.Address;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// report class represents a print copy job instance
    /// </summary>
    [Serializable]
    public class report : Base
    {
        #region "Initialize()"
        /// <summary>
        /// retrieve report from the db, using reportID as the key
        /// </summary>
        /// <returns></returns>
        private void Initialize()
        {
            // Zero passes this check; only negative IDs are rejected. When no row matches, the
            // else branch below resets the fields to defaults instead.
            if (this.reportID < 0)
                throw new ArgumentNullException();

            // The thread culture is set first and then replaced by a non-empty r_culture value.
            // Through the culture setter this also sets langId, which the name and comment lookups
            // below depend on, so this assignment must come before them.
            culture = Thread.CurrentThread.CurrentCulture.Name;
            ReportDB db = new ReportDB(GlobalSettings.getInstance().Dsn);
            using (IDataReader dr = db.Get(reportID))
            {
                if (dr.Read())
                {
                    string iCulture = Common.getDBString(dr, "r_culture");
                    if (iCulture != null && iCulture.Length > 0)
                        culture = iCulture;
                    reportName = Reports.getReportName(reportID, Common.getDBString(dr, "r_reportName"), GlobalSettings.getInstance().LangObject, langId);

                    // Defensive code added for Fortify items - GetSastDefenseResults
                    string tempReportComments = Reports.getReportComment(reportID, Common.getDBString(dr, "r_comment"), GlobalSettings.getInstance().LangObject,langId);
                    // If validation fails, comment is left unassigned and keeps whatever value it
                    // already held.
                    if (SecurityCommon.ValidateRequestData(tempReportComments, SecurityCommon.ObjectDataType.FreeText))
                    {
                        comment = tempReportComments;
                    }
                    iFormat = Common.getDBInt32(dr, "r_format");
                    columns = Common.getDBString(dr, "r_columns");
                    iType = Common.getDBInt32(dr, "r_type");
                    groups = Common.getDBString(dr, "r_groups");
                    groupByColumns = Common.getDBString(dr, "r_groupByColumns");
                    iPeriodType = Common.getDBInt32(dr, "r_periodType");
                    periodSize = Common.getDBInt32(dr, "r_periodSize");
                    startDate = Common.getDBDateTime(dr, "r_startDate");
                    endDate = Common.getDBDateTime(dr, "r_endDate");
                    emailSubjectType = Common.getDBInt32(dr, "r_emailSubjectType");
                    emailSubject = Common.getDBString(dr, "r_emailSubject");
                    emailNoteType = Common.getDBInt32(dr, "r_emailNoteType");
                    emailNote = Common.getDBString(dr, "r_emailNote");
                    apps = Common.getDBString(dr, "r_apps");
                }
                else
                {
                    // Only these fields are reset when no row exists. Dates, email settings and
                    // culture keep their prior values.
                    reportName = "";
                    comment = "";
                    iFormat = 0;
                    columns = "";
                    iType = 0;
                    groups = "";
                    groupByColumns = "";
                    iPeriodType = 0;
                    periodSize = 0;
                    apps = "";
               }
            }
            // Without the professional licence, the pro columns are stripped at load time, so a
            // later save() writes the reduced lists back to the database.
            if(!GlobalSettings.getInstance().CWWPro )
            {
                //exclude PRO columns & groups
                this.ExcludeProColumns();
                // Report type 6 is skipped here because of the note on this line. Every other type
                // has its pro group IDs removed.
                if(this.iType != 6 )// SLA excludes groups automatically
                {
                    this.ExcludeProGroups();
                }

            }


            ReportRecipDB rrdb = new ReportRecipDB(GlobalSettings.getInstance().Dsn);
            using (IDataReader dr = rrdb.Get(reportID))
            {
                // Recipients are appended to the existing list, which is not cleared first.
                while (dr.Read())
                {
                    recipients.Add(Common.getDBString(dr, "rr_emailAddress"));
                }
            }
        }
        #endregion
        #region "Public Property"
        /// <summary>
        ///  constructors, reportID should be set as public property to identify an instance of this class
        /// </summary>
        /// <param name="reportID"></param>
        public report(int reportID)
        {
            this.reportID = reportID;
        }

        private int m_reportID;
        /// <summary>
        /// private member reportID; property reportID
        /// </summary>
        public int reportID
        {
            get { return m_reportID; }
            // Assigning reportID always reloads every field from the database. The constructor,
            // and insert() after it gets the new ID, both trigger this reload.
            set
            {
                m_reportID = value;
                Initialize();
            }
        }

        private string m_reportName;
        /// <summary>
        ///  private member reportName; propert reportName
        /// </summary>
        public string reportName
        {
            // The stored name is passed through Reports.getReportName on every read, using the
            // current langId. The value read can therefore differ from the value set.
            get { return Reports.getReportName(reportID, m_reportName, GlobalSettings.getInstance().LangObject, langId); }
            set { m_reportName = value; }
        }

        /// <summary>
        ///  indicate whether it is one of the default reports or not
        /// </summary>
        public bool defaultReport
        {
            get
            {
                ReportType rt = ReportType.plugin;
                // Enum.Parse accepts any numeric string, including IDs with no named member. A
                // report counts as a default when its ID orders at or below the last built-in report type.
                rt = (ReportType)Enum.Parse(rt.GetType(), this.reportID.ToString());
                return (rt <= ReportType.CertificateManagementReport);
            }

        }

        private string m_comment;
        /// <summary>
        ///  private member comment; property comment
        /// </summary>
        public string comment
        {
            // Like reportName, the comment is translated through Reports.getReportComment each
            // time it is read.
            get { return Reports.getReportComment(reportID, m_comment, GlobalSettings.getInstance().LangObject, langId); }
            set { m_comment = value; }
        }

        private int m_iFormat;
        /// <summary>
        /// private member iFormat, meterCopy's format: pdf? excel? ... property iFormat
        /// </summary>
        public int iFormat
        {
            get { return m_iFormat; }
            set { m_iFormat = value; }
        }

        private string m_columns;
        /// <summary>
        /// private member column; property column
        /// </summary>
        public string columns
        {
            get { return m_columns; }
            set { m_columns = value; }
        }

        private int m_iType;
        /// <summary>
        /// private member report type; property report type
        /// </summary>
        public int iType
        {
            get { return m_iType; }
            set { m_iType = value; }
        }

        private string m_groups;
        /// <summary>
        /// private member groups; property groups
        /// </summary>
        public string groups
        {
            get
            {
                // A null value is replaced with an empty string, so callers such as Split in
                // ExcludeProGroups always get a string.
                if (m_groups == null)
                {
                    m_groups = string.Empty;
                }
                return m_groups;
            }
            set
            {
                // Empty entries are dropped when the list is stored, e.g. ",3,,5," becomes "3,5".
                // Null and empty values are stored unchanged.
                if (!string.IsNullOrEmpty(value))
                    m_groups = string.Join(",", value.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
                else
                    m_groups = value;
            }
        }

        private string m_apps;
        /// <summary>
        /// private member apps; property apps
        /// </summary>
        public string apps
        {
            get
            {
                if (m_apps == null)
                {
                    m_apps = string.Empty;
                }
                return m_apps;
            }
            set
            {
                // Uses the same normalisation as groups, e.g. "1,,2," becomes "1,2".
                if (!string.IsNullOrEmpty(value))
                    m_apps = string.Join(",", value.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
                else
                    m_apps = value;
            }
        }
        private string m_groupByColumns;
        /// <summary>
        /// private member groupByColumns; property groupByColumns
        /// </summary>
        public string groupByColumns
        {
            get { return m_groupByColumns; }
            set { m_groupByColumns = value; }
        }

        private int m_iPeriodType;
        /// <summary>
        /// private member periodType; property periodType
        /// </summary>
        public int iPeriodType
        {
            get { return m_iPeriodType; }
            set { m_iPeriodType = value; }
        }

        private int m_periodSize;
        /// <summary>
        /// private member periodSize; property periodSize
        /// </summary>
        public int periodSize
        {
            get { return m_periodSize; }
            set { m_periodSize = value; }
        }

        private DateTime m_startDate;
        /// <summary>
        /// private member startDate; property startDate
        /// </summary>
        public DateTime startDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        private DateTime m_endDate;
        /// <summary>
        /// private member endDate; property endDate
        /// </summary>
        public DateTime endDate
        {
            get { return m_endDate; }
            set { m_endDate = value; }
        }

        private int m_emailSubjectType;
        /// <summary>
        /// private member emailSubjectType; property emailSubjectType
        /// </summary>
        public int emailSubjectType
        {
            get { return m_emailSubjectType; }
            set { m_emailSubjectType = value; }
        }

        private string m_emailSubject;
        /// <summary>
        /// private member emailSubject; property emailSubject
        /// </summary>
        public string emailSubject
        {
            get { return m_emailSubject; }
            set { m_emailSubject = value; }
        }

        private int m_emailNoteType;
        /// <summary>
        /// private member emailNoteType; property emailNoteType
        /// </summary>
        public int emailNoteType
        {
            get { return m_emailNoteType; }
            set { m_emailNoteType = value; }
        }

        private string m_emailNote;
        /// <summary>
        /// private member emailNote; property emailNote
        /// </summary>
        public string emailNote
        {
            get { return m_emailNote; }
            set { m_emailNote = value; }
        }

        public string langId;
        private string m_culture;
        /// <summary>
        /// private member culture; property culture
        /// </summary>
        public string culture
        {
            get { return m_culture; }
            set
            {
                // Null and empty values are ignored, so an earlier culture is kept. A value of at
                // least two characters also sets langId to its first two, e.g. "de-DE" gives "de".
                if (value == null || value == "")
                    return;
                m_culture = value;
                if (value.Length >= 2)
                    langId = m_culture.Substring(0, 2);
            }
        }

        /// <summary>
        /// private member recipients; property recipients
        /// </summary>
        ArrayList m_recipients = new ArrayList();
        public ArrayList recipients
        {
            get { return m_recipients; }
            set { m_recipients = value; }
        }


        /// <summary>
        /// get arraylist of jobs contained in this report
        /// </summary>
        public ArrayList jobTypes
        {
            get
            {
                ArrayList jt = new ArrayList();
                // This reads the field directly rather than through the groups getter, so a
                // never-assigned m_groups is not defaulted here.
                if (m_groups.Length > 0)
                {
                    string[] groups = m_groups.Split(new char[] { ',' });
                    foreach (string group in groups)
                    {
                        // Each entry must parse as a byte (0 to 255). Anything else makes
                        // byte.Parse throw.
                        jt.Add(byte.Parse(group));
                    }
                }
                return jt;
            }
            // Joins the items with commas, e.g. [3, 7] gives "3,7". This writes the field
            // directly, bypassing the groups setter's normalisation.
            set
            {
                ArrayList groupsArr = (ArrayList)value;
                if (groupsArr.Count == 0)
                {
                    m_groups = "";
                }
                else
                {
                    m_groups = "";
                    for (int i = 0; i != groupsArr.Count; i++)
                    {
                        object groupObj = groupsArr[i];
                        m_groups += groupObj.ToString();
                        if (i != (groupsArr.Count - 1))
                            m_groups += ",";
                    }
                }
            }
        }
        /// <summary>
        /// get arraylist of jobs contained in this report
        /// </summary>
        public ArrayList XDMConfigReportTypes
        {
            // Reads and writes the same m_groups field as jobTypes.
            get
            {
                ArrayList jt = new ArrayList();
                if (m_groups.Length > 0)
                {
                    string[] groups = m_groups.Split(new char[] { ',' });
                    foreach (string group in groups)
                    {
                        jt.Add(byte.Parse(group));
                    }
                }
                return jt;
            }
            set
            {
                ArrayList groupsArr = (ArrayList)value;
                if (groupsArr.Count == 0)
                {
                    m_groups = "";
                }
                else
                {
                    m_groups = "";
                    for (int i = 0; i != groupsArr.Count; i++)
                    {
                        object groupObj = groupsArr[i];
                        m_groups += groupObj.ToString();
                        if (i != (groupsArr.Count - 1))
                            m_groups += ",";
                    }
                }
            }
        }

        /// <summary>
        /// column may contain pro columns, remove those before generate a SLA report
        /// </summary>
        private void ExcludeProColumns()
        {
            // Empty entries are not removed here, so an empty columns string yields one empty
            // entry. The trailing-comma trim below then turns it back into "".
            string[] arrColumns = this.columns.Split(new char[] { ',' });
            StringBuilder sb = new StringBuilder();
            foreach (string col in arrColumns)
            {
                // Any column in this list is dropped, e.g. "a,p_targetVolume,b" becomes "a,b".
                if (col != "p_ipAddressChanged" && col != "p_utilizationRate" &&
                    col != "p_targetVolume" && col != "pmh_targetVolume" && 
                    col != "pmh_utilizationRate" && col != "p_obrefenAssetNumber")
                    // This column was removed from cww properties but is added when saving a settings file
                    sb.AppendFormat("{0},", col);
            }

            //Remove last extra comma           
            if (sb.Length > 0)
                sb = sb.Remove(sb.Length - 1, 1);
            columns = sb.ToString();
        }
        /// <summary>
        /// groups may contain pro group ids (5-24), exclude pro columns for sla report
        /// </summary>
        public void ExcludeProGroups()
        {
            // Every non-empty entry must be an integer, or int.Parse throws.
            string[] arrGroups = this.groups.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder sb = new StringBuilder();
            foreach (string group in arrGroups)
            {
                int gid = int.Parse(group);
                // A group is kept when its ID lies outside the pro groups ObrefenServicesGroups..LastSpecial,
                // or when it is AutomaticMeterRead, which the standard edition has too.
                if (!(gid >= (int)GroupIDType.ObrefenServicesGroups && gid <= (int)GroupIDType.LastSpecial) || (gid == (int)GroupIDType.AutomaticMeterRead))
                {
                    sb.AppendFormat("{0},", group);
                }
            }

            //Remove last extra comma
            if (sb.Length > 0)
                sb = sb.Remove(sb.Length - 1, 1);
            groups = sb.ToString();
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// save this instance
        /// </summary>
        /// <returns></returns>
        public bool save()
        {
            bool bStatus = true;
            ReportDB db = new ReportDB(GlobalSettings.getInstance().Dsn);
            // groupByColumns is normalised from null to "" before being written.
            if (this.groupByColumns == null)
                this.groupByColumns = "";

            // bStatus takes the result of the row update. A recipient failure below can only turn
            // it false.
            bStatus = db.Update(this.reportID, this.reportName, this.comment, this.iFormat, this.columns, this.iType,
                this.groups, this.groupByColumns, this.iPeriodType, this.periodSize, this.startDate, this.endDate,
                this.emailSubjectType, this.emailSubject, this.emailNoteType, this.emailNote, this.culture, this.apps);

            ReportRecipDB rrdb = new ReportRecipDB(GlobalSettings.getInstance().Dsn);
            // Existing recipient rows are removed first and then rewritten from the list, so the
            // stored recipients end up matching this list.
            rrdb.Delete(this.reportID);
            if (this.recipients.Count > 0)
            {
                foreach (string emailAddress in this.recipients)
                {
                    // Stops at the first insert that returns -1. Addresses inserted before that
                    // stay saved, and the rest are skipped.
                    if (rrdb.Insert(this.reportID, emailAddress) == -1)
                    {
                        bStatus = false;
                        break;
                    }
                }
            }
           
            return bStatus;
        }

        /// <summary>
        ///  insert an instance of the report, recipients will also be generated
        /// </summary>
        /// <returns></returns>
        public bool insert()
        {
            bool bStatus = true; ;
            ReportDB db = new ReportDB(GlobalSettings.getInstance().Dsn);
            if (this.groupByColumns == null)
                this.groupByColumns = "";

            // Assigning the new ID runs Initialize, which reloads this instance from the stored
            // row before the recipients are written.
            this.reportID = db.Insert(this.reportName, this.comment, this.iFormat, this.columns, this.iType,
                this.groups, this.groupByColumns, this.iPeriodType, this.periodSize, this.startDate, this.endDate,
                this.emailSubjectType, this.emailSubject, this.emailNoteType, this.emailNote, this.culture, this.apps);

            ReportRecipDB rrdb = new ReportRecipDB(GlobalSettings.getInstance().Dsn);
            // This runs the same delete-then-rewrite of recipients as save(), keyed by the new ID.
            rrdb.Delete(this.reportID);
            if (this.recipients.Count > 0)
            {
                foreach (string emailAddress in this.recipients)
                {
                    if (rrdb.Insert(this.reportID, emailAddress) == -1)
                    {
                        bStatus = false;
                        break;
                    }
                }
            }
            return bStatus;
        }
        #endregion

        public int policyID { get; set; }

        public int taskID { get; set; }

        private double reportSize = 0;

        public double ReportSize
        {
            get { return reportSize; }
            set { reportSize = value; }
        }

        public bool fromReportUI = false;
    }
}
