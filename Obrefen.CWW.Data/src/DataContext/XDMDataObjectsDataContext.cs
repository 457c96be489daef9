using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Odbc;
using System.Linq.Expressions;
using System.Transactions;

namespace Obrefen.CWW.Data.DataContext
{
    ///<summary>
    /// <br/>Class Name: <b>XDMDataObjectsDataContext</b>
    /// </summary>
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "TalriraDBCWW")]
    public class XDMDataObjectsDataContext : global::System.Data.Linq.DataContext
    {
        /// <summary>
        /// One attribute-based mapping source is shared by every instance, so the table and column
        /// mapping is built from the entity attributes rather than from an external mapping file.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Uses the connection string from application settings; the other constructors let callers
        /// supply a different connection or mapping instead.
        /// </summary>
        public XDMDataObjectsDataContext() :
                base(global::Obrefen.CWW.Data.Properties.Settings.Default.XrxDBCWWConnectionString, mappingSource)
        {
        }

        /// <param name="connection"></param>
        public XDMDataObjectsDataContext(string connection) :
                base(connection, mappingSource)
        {
        }

        /// <param name="connection"></param>
        public XDMDataObjectsDataContext(global::System.Data.IDbConnection connection) :
                base(connection, mappingSource)
        {
        }

        /// <param name="connection"></param>
        /// <param name="mappingSource"></param>
        public XDMDataObjectsDataContext(string connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        /// <param name="connection"></param>
        /// <param name="mappingSource"></param>
        public XDMDataObjectsDataContext(global::System.Data.IDbConnection connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Each table property calls GetTable on every access, which returns the table bound to
        /// this context rather than a cached copy held by the property.
        /// </summary>
        public global::System.Data.Linq.Table<MethodSettingsSecurity> MethodSettingsSecurities
        {
            get
            {
                return this.GetTable<MethodSettingsSecurity>();
            }
        }

        public global::System.Data.Linq.Table<MethodSettingsSweepSetting> MethodSettingsSweepSettings
        {
            get
            {
                return this.GetTable<MethodSettingsSweepSetting>();
            }
        }

        /// <summary>
        /// Queries through this table run only when enumerated, so the context must still be open
        /// when results are read.
        /// </summary>
        public global::System.Data.Linq.Table<MethodSetting> MethodSettings
        {
            get
            {
                return this.GetTable<MethodSetting>();
            }
        }

        public global::System.Data.Linq.Table<SweepSetting> SweepSettings
        {
            get
            {
                return this.GetTable<SweepSetting>();
            }
        }
    }
}
