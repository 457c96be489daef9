using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;



namespace Obrefen.CWW
{
    public class DevicePropertiesMetaDataDB : BaseDB
    {
        #region Constructors
        public DevicePropertiesMetaDataDB(string dsn)
            : base(dsn)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The caller owns the returned reader; closing it closes the connection through
        /// CommandBehavior.CloseConnection.
        /// </summary>
        public IDataReader GetMetadata(DevicePropertyMetadataType type)
        {
            string query;
            switch (type)
            {
                case DevicePropertyMetadataType.Tabs:
                    query = "SELECT * FROM UITab ORDER BY DisplayOrder";
                    break;
                case DevicePropertyMetadataType.SubTabs:
                    query = "SELECT * FROM UISubTab ORDER BY DisplayOrder";
                    break;
                case DevicePropertyMetadataType.Panels:
                    query = "SELECT * FROM UIPanel ORDER BY DisplayOrder";
                    break;
                case DevicePropertyMetadataType.Controls:
                    // Adds the enum name of each control's property as an extra DevicePropertyEnum
                    // column.
                    query = "SELECT *, dbo.DeviceProperty_IDToEnum(DevicePropertyID) AS DevicePropertyEnum FROM UIControl ORDER BY DisplayOrder";
                    break;
                // Any other value falls back to the tab query.
                default:
                    query = "SELECT * FROM UITab ORDER BY DisplayOrder";
                    break;
            }
            SqlConnection conn = new SqlConnection(this.Dsn);
            SqlCommand cmd = new SqlCommand(query, conn)
            {
                CommandTimeout = 30,
                CommandType = CommandType.Text
            };
            cmd.Connection.Open();

            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
           
        }

       

        #endregion


    }
}
