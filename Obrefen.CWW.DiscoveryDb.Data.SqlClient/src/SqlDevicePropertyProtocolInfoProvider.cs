using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities.Utility;
using MimeZo.Discovery.CommunicationProtocol.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// This class is used to get printer properties map information
    /// </summary>
    public class SqlDevicePropertyProtocolInfoProvider : DevicePropertyProtocolInfoProviderBase
    {
        /// <summary>
        /// Database Connection String
        /// </summary>
        private string _connectionString = null;

        #region Constructors
        /// <summary>
        /// SqlDevicePropertyProtocolInfoProvider Constructor
        /// </summary>
        /// <param name="connectionString">connectionString</param>
        public SqlDevicePropertyProtocolInfoProvider(string connectionString)
        {
            _connectionString = connectionString;
        }
        #endregion

        #region GetDevicePropertyProtocolInfo
        /// <summary>
        /// Get DevicePropertyProtocol Map information
        /// </summary>
        /// <param name="modelUniqueID">Device Model Unique ID</param>
        /// <param name="featureGroup">Feature Group</param>
        /// <returns>Device Protocol map object</returns>
        public override List<DevicePropertyHTTPProtocolMap> GetDevicePropertyProtocolInfo(string modelUniqueID, string featureGroup)
        {
            // Each call builds its own database object from the stored connection string, so no
            // connection state is shared between calls.
            SqlDatabase db = new SqlDatabase(_connectionString);
            DbCommand cmd = base.StoredProcedureProvider.GetCommandWrapper(db, StoredNames.GET_DEVICEPROPERTY_PROTOCOLINFO, true);
            db.AddInParameter(cmd, "DeviceModelUniqueID", DbType.AnsiString, modelUniqueID);
            db.AddInParameter(cmd, "FeatureGroup", DbType.AnsiString, featureGroup);
            // The protocol mode is always passed as 3 here, whatever the caller asks for.
            db.AddInParameter(cmd, "ProtocolMode", DbType.Int16, 3);

            List<DevicePropertyHTTPProtocolMap> list = null;
            using (IDataReader reader = Utility.ExecuteReader(db, cmd))
            {
                // The list is created before any row is read, so no matching rows yields an empty
                // list rather than null.
                list = new List<DevicePropertyHTTPProtocolMap>();
                while (reader.Read())
                {
                    DevicePropertyHTTPProtocolMap item = new DevicePropertyHTTPProtocolMap();
                    item.DevicePropertyID = (int)reader[ColumnNames.DEVICEPROPERTY_ID];
                    // Each text column keeps SQL NULL as null and trims other values, so padded
                    // values arrive without surrounding spaces.
                    item.FeatureGroup = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.FEATURE_LOCALIZATION_ENUM)) ? null : ((string)reader[ColumnNames.FEATURE_LOCALIZATION_ENUM]).Trim());
                    item.SubFeatureGroup = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.SUBFEATURE_LOCALIZATION_ENUM)) ? null : ((string)reader[ColumnNames.SUBFEATURE_LOCALIZATION_ENUM]).Trim());
                    
                    HTTPProtocol httpProtocol = new HTTPProtocol();
                    httpProtocol.HTTPProtocolProperties = new HTTPProperties();
                    httpProtocol.HTTPProtocolProperties.ControlName_Set = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.CONTROLNAME_SET)) ? null : ((string)reader[ColumnNames.CONTROLNAME_SET]).Trim());
                    // A NULL parsing type maps to HTMLParsingType.None; a non-null value is cast
                    // straight to the enum, so the column's stored type must match the enum's
                    // underlying type or the unboxing cast throws.
                    httpProtocol.HTTPProtocolProperties.ParsingType = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.PARSINGTYPE_ID)) ? HTMLParsingType.None : (HTMLParsingType)reader[ColumnNames.PARSINGTYPE_ID]);
                    httpProtocol.HTTPProtocolProperties.ParserInfo1 = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.PARSER_INFO1)) ? null : ((string)reader[ColumnNames.PARSER_INFO1]).Trim());
                    httpProtocol.HTTPProtocolProperties.ParserInfo2 = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.PARSER_INFO2)) ? null : ((string)reader[ColumnNames.PARSER_INFO2]).Trim());
                    httpProtocol.HTTPProtocolProperties.ParserInfo3 = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.PARSER_INFO3)) ? null : ((string)reader[ColumnNames.PARSER_INFO3]).Trim());
                    httpProtocol.HTTPProtocolProperties.ParserInfo4 = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.PARSER_INFO4)) ? null : ((string)reader[ColumnNames.PARSER_INFO4]).Trim());
                    httpProtocol.HTTPProtocolProperties.ParserInfo5 = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.PARSER_INFO5)) ? null : ((string)reader[ColumnNames.PARSER_INFO5]).Trim());
                    httpProtocol.HTTPProtocolProperties.DevicePropertyEnumMapping = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.DEVICEPROPERTY_ENUM_MAPPING)) ? null : ((string)reader[ColumnNames.DEVICEPROPERTY_ENUM_MAPPING]).Trim());
                    // A NULL data type defaults to DevicePropertyDataTypes.StringFreeform, so rows
                    // without a declared type are handled as free text.
                    httpProtocol.HTTPProtocolProperties.DevicePropertyDataType = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.DEVICEPROPERTY_Data_TYPE)) ? DevicePropertyDataTypes.StringFreeform : (DevicePropertyDataTypes)reader[ColumnNames.DEVICEPROPERTY_Data_TYPE]);

                    httpProtocol.HTTPProtocolProperties.GetURL = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.GET_URL)) ? null : ((string)reader[ColumnNames.GET_URL]).Trim());
                    httpProtocol.HTTPProtocolProperties.PostURL = (reader.IsDBNull(reader.GetOrdinal(ColumnNames.POST_URL)) ? null : ((string)reader[ColumnNames.POST_URL]).Trim());

                    item.HTTPProtocolMap = httpProtocol;
                    
                    list.Add(item);
                }

                return list;
            }
        }
        #endregion

        #region DeviceIsProtocolSupported
        /// <summary>
        /// Check whether the given protocol mode is supported by the device
        /// </summary>
        /// <param name="ipAddress">IPAddress of device</param>
        /// <param name="mode">Device Protocol Mode </param>
        /// <returns>true if the protocol is supported</returns>
        public override bool DeviceIsProtocolSupported(string ipAddress, DeviceCommunicationProtocolMode mode)
        {
            SqlDatabase db = new SqlDatabase(_connectionString);
            // This procedure name is written inline rather than taken from StoredNames.
            DbCommand cmd = base.StoredProcedureProvider.GetCommandWrapper(db, "[dbo].[Get_DeviceIsProtocolSupported]", true);
            bool result = false;

            // The IP address is sent as the DeviceID parameter, typed as Unicode, unlike the ANSI
            // parameters used elsewhere in this class.
            db.AddInParameter(cmd, "DeviceID", DbType.String, ipAddress);
            // The mode enum is cast to int for an Int16 parameter, so its values must fit in 16
            // bits.
            db.AddInParameter(cmd, "ProtocolMode", DbType.Int16, (int) mode);
            
            object data = Utility.ExecuteScalar(db, cmd);
            // Only a boxed int counts; a NULL or DBNull result, no row at all, or a value of
            // another numeric type such as bit, smallint or bigint leaves the result false.
            if(data is int)
            {
                // Only exactly 1 means supported; 0, 2 or any other integer gives false.
                result = Convert.ToInt32(data) == 1 ? true : false;
            }
            return result;
        }
        #endregion

        #region GetDeviceHttpAuthInfo
        /// <summary>
        /// Get Authentication info for HTTP Protocol Communication.
        /// </summary>        
        /// <param name="modelUniqueID">unique model id for device</param>
        /// <returns>HTTPAuthInfo Object</returns>
        public override HTTPAuthInfo GetDeviceHttpAuthInfo(string modelUniqueID)
        {
            SqlDatabase db = new SqlDatabase(_connectionString);
            DbCommand cmd = base.StoredProcedureProvider.GetCommandWrapper(db, StoredNames.GET_HTTPAUTH_INFO, true);
            db.AddInParameter(cmd, "ModelUniqueID", DbType.AnsiString, modelUniqueID);
                                  
            HTTPAuthInfo httpAuth = null;
            using (IDataReader reader = Utility.ExecuteReader(db, cmd))
            {
                // The object is created before reading, so a model with no settings row still gets
                // a non-null HTTPAuthInfo with default field values, never null.
                httpAuth = new HTTPAuthInfo();
                // Only the first row is read; any further rows are ignored.
                if(reader.Read())
                {
                    // A NULL authentication type defaults to WWWAuthentication, while a NULL mode
                    // defaults to Unknown.
                    httpAuth.AuthenticationType = reader.IsDBNull(reader.GetOrdinal(ColumnNames.AUTHENTICATION_TYPE)) ? HTTPAuthType.WWWAuthentication : (HTTPAuthType)reader[ColumnNames.AUTHENTICATION_TYPE];
                    httpAuth.AuthenticationMode = reader.IsDBNull(reader.GetOrdinal(ColumnNames.AUTHENTICATION_MODE)) ? HTTPAuthMode.Unknown : (HTTPAuthMode)reader[ColumnNames.AUTHENTICATION_MODE];
                    httpAuth.HeaderAttributes = reader.IsDBNull(reader.GetOrdinal(ColumnNames.HEADER_ATTRIBUTES)) ? null : ((string)reader[ColumnNames.HEADER_ATTRIBUTES]).Trim();
                    httpAuth.CookieHeader = reader.IsDBNull(reader.GetOrdinal(ColumnNames.COOKIE_HEADER)) ? null : ((string)reader[ColumnNames.COOKIE_HEADER]).Trim();
                }
            }
            
            return httpAuth;
        }
        #endregion
    }
}
