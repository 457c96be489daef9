using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// An embedded app in a configuration set, adding an action code, a canned-app id, a checksum
    /// and native/hosted flags to the stored base fields.
    /// </summary>
    public class EIPApplication : EIPApplicationBase
    {
        /// <summary>
        /// Starts at 3 until a caller sets it; the value is held here only and is not written by
        /// the base SaveToDB.
        /// </summary>
        private int _EipAction = 3;
        private int _EipCannedAppID;
        /// <summary>
        /// -1 until a caller assigns a checksum.
        /// </summary>
        private int _CheckSum = -1;
        private bool _IsNative = false;
        public bool HostedApp { get; set; }

        public int CheckSum
        {
            get { return _CheckSum; }
            set { _CheckSum = value; }
        }
        public bool IsNative
        {
            get { return _IsNative; }
            set { _IsNative = value; }
        }

        /// <summary>
        /// Loads nothing; every base field keeps its default until set or read from a row.
        /// </summary>
        public EIPApplication(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// The base constructor loads the row for this id before the communication system is
        /// assigned here.
        /// </summary>
        public EIPApplication(Guid eipApplicationID, CommunicationSystem comm)
            : base(eipApplicationID)
        {
            mCommunicationSystem = comm;
        }

        public int EipAction
        {
            get { return _EipAction; }
            set { _EipAction = value; }
        }
        public int EipCannedAppID
        {
            get { return _EipCannedAppID; }
            set { _EipCannedAppID = value; }
        }
        /// <summary>
        /// Writes straight to the table, bypassing the change flag and Save; an id with no row
        /// updates nothing and raises no error.
        /// </summary>
        public static void EnableApplication(Guid eipAppID, bool enable)
        {
            using (SqlCommand cmd = new SqlCommand("UPDATE dbo.NewCSAssetEIPApplication SET Enabled = @Enabled WHERE EIPAppID = @EIPAppID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@EIPAppID", SqlDbType.UniqueIdentifier).Value = eipAppID;
                cmd.Parameters.Add("@Enabled", SqlDbType.Bit).Value = enable;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Deletes by id only; an id with no row is not an error.
        /// </summary>
        public static void DeleteApplication(Guid eipAppID)
        {
            using (SqlCommand cmd = new SqlCommand("DELETE FROM dbo.NewCSAssetEIPApplication WHERE EIPAppID = @EIPAppID", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@EIPAppID", SqlDbType.UniqueIdentifier).Value = eipAppID;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// True reads the tagged list procedure, the same one GetTaggedWebletsList calls. A NULL
        /// column leaves that property at its default: 0, null or false.
        /// </summary>
        public static List<EIPWebletsList> GetWebletsList(bool getTaggedWebletList = false)
        {
            string storedProcName = getTaggedWebletList ? "dbo.[EIPApplications_GetTaggedList]" : "dbo.[EIPApplications_GetList]";

            List<EIPWebletsList> webletsList = new List<EIPWebletsList>();
            using (SqlCommand cmd = new SqlCommand(storedProcName, new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        EIPWebletsList w = new EIPWebletsList();
                        if (dr["ApplicationID"] != DBNull.Value)
                            w.ApplicationID = (int)dr["ApplicationID"];

                        if (dr["ApplicationName"] != DBNull.Value)
                            w.ApplicationName = dr["ApplicationName"].ToString();

                        if (dr["IsWeblet"] != DBNull.Value)
                            w.IsWeblet = (bool)dr["IsWeblet"];

                        webletsList.Add(w);
                    }
                }
                cmd.Connection.Close();
            }
            return webletsList;
        }

        /// <summary>
        /// Every row is stamped with the config set id so the session keys of EIPWebletsList are
        /// scoped to this set.
        /// </summary>
        public static List<EIPWebletsList> GetWebletsListByConfigSet(Guid configSetId)
        {
            List<EIPWebletsList> webletsList = new List<EIPWebletsList>();
            using (SqlCommand cmd = new SqlCommand("dbo.[EIPApplications_GetListByConfigSet]", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@EntityID", SqlDbType.UniqueIdentifier).Value = configSetId;

                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        EIPWebletsList w = new EIPWebletsList();
                        w.EntityID = configSetId;

                        if (dr["ApplicationID"] != DBNull.Value)
                            w.ApplicationID = (int)dr["ApplicationID"];

                        if (dr["ApplicationName"] != DBNull.Value)
                            w.ApplicationName = dr["ApplicationName"].ToString();

                        if (dr["IsWeblet"] != DBNull.Value)
                            w.IsWeblet = (bool)dr["IsWeblet"];

                        webletsList.Add(w);
                    }
                }
                cmd.Connection.Close();
            }
            return webletsList;
        }
        /// <summary>
        /// ActionMode is passed through to the procedure unchanged; rows carry the config set id
        /// like GetWebletsListByConfigSet.
        /// </summary>
        public static List<EIPWebletsList> GetWebletsListfromWebletsSavedList(Guid configSetId, int ActionMode)
        {
            List<EIPWebletsList> webletsList = new List<EIPWebletsList>();
            using (SqlCommand cmd = new SqlCommand("dbo.[EIPApplications_FromNewCSEIPWeblets]", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@EntityID", SqlDbType.UniqueIdentifier).Value = configSetId;
                cmd.Parameters.Add("@ActionMode", SqlDbType.Int).Value = ActionMode;
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        EIPWebletsList w = new EIPWebletsList();
                        w.EntityID = configSetId;

                        if (dr["ApplicationID"] != DBNull.Value)
                            w.ApplicationID = (int)dr["ApplicationID"];

                        if (dr["ApplicationName"] != DBNull.Value)
                            w.ApplicationName = dr["ApplicationName"].ToString();

                        if (dr["IsWeblet"] != DBNull.Value)
                            w.IsWeblet = (bool)dr["IsWeblet"];

                        webletsList.Add(w);
                    }
                }
                cmd.Connection.Close();
            }
            return webletsList;
        }

        /// <summary>
        /// Returns the same rows as GetWebletsList(true).
        /// </summary>
        public static List<EIPWebletsList> GetTaggedWebletsList()
        {
            {
                List<EIPWebletsList> webletsList = new List<EIPWebletsList>();
                using (SqlCommand cmd = new SqlCommand("dbo.[EIPApplications_GetTaggedList]", new SqlConnection(Common.getDSN())))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            EIPWebletsList w = new EIPWebletsList();
                            if (dr["ApplicationID"] != DBNull.Value)
                                w.ApplicationID = (int)dr["ApplicationID"];

                            if (dr["IsWeblet"] != DBNull.Value)
                                w.IsWeblet = (bool)dr["IsWeblet"];

                            if (dr["ApplicationName"] != DBNull.Value)
                                w.ApplicationName = dr["ApplicationName"].ToString();
                            webletsList.Add(w);
                        }
                    }
                    cmd.Connection.Close();
                }
                return webletsList;
            }
        }
        /// <summary>
        /// Goes through a stored procedure keyed by the integer application id, not the Guid used
        /// by EnableApplication.
        /// </summary>
        public static void SetApplicationTagForEnable(int applicationId, bool isDisabled)
        {
            using (SqlCommand cmd = new SqlCommand("dbo.[EIPApplications_UpdateApplicationIsEnabled]", new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@ApplicationId", SqlDbType.Int).Value = applicationId;
                cmd.Parameters.Add("@IsDisabled", SqlDbType.Bit).Value = isDisabled;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Reloads the whole untagged list on each call. When no entry has this id, Find returns
        /// null and reading ApplicationName throws NullReferenceException.
        /// </summary>
        public static string GetWebletName(int webletID)
        {
            string appName = GetWebletsList().Find(x => x.ApplicationID == webletID).ApplicationName;
            return appName;
        }

        /// <summary>
        /// A fresh Guid is assigned before the base copy, so a later save inserts a new row instead
        /// of updating the source. The setter also marks the object changed.
        /// </summary>
        public override void Copy()
        {
            base.EIPAppID = System.Guid.NewGuid();
            base.Copy();
        }
    }
    /// <summary>
    /// One weblet row. The flags below live in the ASP.NET session, keyed
    /// "&lt;Flag&gt;-&lt;EntityID&gt;-&lt;ApplicationID&gt;", so they only work inside a request
    /// with session state and differ per user.
    /// </summary>
    public class EIPWebletsList
    {
        #region Public Properties

        public Guid EntityID { get; set; }

        public int ApplicationID { get; set; }

        public string ApplicationName { get; set; }

        /// <summary>
        /// Starts from the stored tag (mode 3); a value set in this session takes precedence over
        /// it.
        /// </summary>
        public bool TaggedForRemoval
        {
            get
            {
                bool value = EIPWeblets.GetWebletTagForRemovebyNameAndMode(this.ApplicationName, this.EntityID, 3);
                // Example key: for entity E and application 12 it is "TaggedForRemoval-E-12".
                if (System.Web.HttpContext.Current.Session["TaggedForRemoval-" + this.EntityID + "-" + this.ApplicationID] != null)
                {
                    value = SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["TaggedForRemoval-" + this.EntityID + "-" + this.ApplicationID]);
                }

                return value;

            }

            set
            {

                System.Web.HttpContext.Current.Session["TaggedForRemoval-" + this.EntityID + "-" + this.ApplicationID] = SecurityCommon.SaveToSessionContainer(value);
            }
        }

        /// <summary>
        /// Only the session value counts; the stored lookup (mode 4) is called but its result is
        /// ignored, so this is false until set in this session.
        /// </summary>
        public bool IsDisabled
        {

            get
            {
                EIPWeblets.GetWebletIsEnabledbyNameAndMode(this.ApplicationName, this.EntityID, 4);
                bool value = false;
                if (System.Web.HttpContext.Current.Session["IsDisabled-" + this.EntityID + "-" + this.ApplicationID] != null)
                {
                    value = SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["IsDisabled-" + this.EntityID + "-" + this.ApplicationID]);
                }

                return value;
            }
            set
            {

                System.Web.HttpContext.Current.Session["IsDisabled-" + this.EntityID + "-" + this.ApplicationID] = SecurityCommon.SaveToSessionContainer(value);
            }

        }



        /// <summary>
        /// False until set in this session; nothing stored is consulted.
        /// </summary>
        public bool IsDeletedForRemoveWeblet
        {
            get
            {
                bool value = false;
                if (System.Web.HttpContext.Current.Session["IsDeletedForRemoveWeblet-" + this.EntityID + "-" + this.ApplicationID] != null)
                {
                    value = SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["IsDeletedForRemoveWeblet-" + this.EntityID + "-" + this.ApplicationID]);
                }

                return value;

            }

            set
            {

                System.Web.HttpContext.Current.Session["IsDeletedForRemoveWeblet-" + this.EntityID + "-" + this.ApplicationID] = SecurityCommon.SaveToSessionContainer(value);
            }
        }

        /// <summary>
        /// False until set in this session; nothing stored is consulted.
        /// </summary>
        public bool IsDeletedForEnableDisable
        {
            get
            {
                bool value = false;
                if (System.Web.HttpContext.Current.Session["IsDeletedForEnableDisable-" + this.EntityID + "-" + this.ApplicationID] != null)
                {
                    value = SecurityCommon.GetFromSessionContainer<bool>(System.Web.HttpContext.Current.Session["IsDeletedForEnableDisable-" + this.EntityID + "-" + this.ApplicationID]);
                }

                return value;

            }

            set
            {

                System.Web.HttpContext.Current.Session["IsDeletedForEnableDisable-" + this.EntityID + "-" + this.ApplicationID] = SecurityCommon.SaveToSessionContainer(value);
            }
        }


        public bool IsWeblet { get; set; }
        #endregion
    }
}
