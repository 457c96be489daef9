using System;
using System.Data.SqlClient;
using System.Data;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.XrxDiscoveryConst;


namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Summary description for DiscoDB.
	/// </summary>
	class DiscoDB : BaseDB, IDiscoDB
	{
		DiscoveryDataDisc discoveryDataDisc = new DiscoveryDataDisc();
		MethodSettingsDisc	methodSettingsDisc = new MethodSettingsDisc();
        OpenPortsService openPortsService = new OpenPortsService();
        PortTypeEnumService portTypeEnumService = new PortTypeEnumService();
        IANAPortInfoService IANAPortInfoService = new IANAPortInfoService();
        TrapSubscribersService trapSubscribersService = new TrapSubscribersService();
        ProtocolTypeEnumService protocolTypeEnumService = new ProtocolTypeEnumService();

		public DiscoDB(String discoDsn) : base (discoDsn)
		{
		}

        /// <summary>
        /// The caller owns the returned reader and must close or dispose it, because closing the
        /// reader is what closes the connection.
        /// </summary>
        public virtual IDataReader getOneComputer(string strWindowsName)
        {
            string strSql;
            SqlConnection sqlConn = new SqlConnection(this.Dsn);

            // The join is inner, so a computer whose co_DomNameCurrent matches no ComputerDomains
            // row is never returned, and rows already marked imported are skipped.
            strSql = "select do_DomName,* from DiscoveryComputers with(nolock) inner join ComputerDomains on co_DomNameCurrent = do_DomRowID where co_HasBeenImported = 0 and co_CompNameCurrent = @strWindowsName";
            SqlCommand sqlSelectCommand = new SqlCommand(strSql, sqlConn);

            sqlSelectCommand.Parameters.AddWithValue("@strWindowsName", strWindowsName);
            sqlSelectCommand.CommandTimeout = 60;
            sqlSelectCommand.CommandType = CommandType.Text;
            sqlSelectCommand.Connection.Open();
            //only close connection when reader is closed;
            return sqlSelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns every computer not yet imported, joined to its domain name, and the caller must
        /// close the reader to release the connection.
        /// </summary>
        public virtual IDataReader getLatestComputers()
        {
            string strSql;
            SqlConnection SqlConn = new SqlConnection(this.Dsn);

            strSql = "select do_DomName,* from DiscoveryComputers with(nolock) inner join ComputerDomains on co_DomNameCurrent = do_DomRowID where co_HasBeenImported = 0";
            SqlCommand sqlSelectCommand = new SqlCommand(strSql, SqlConn);
            sqlSelectCommand.CommandTimeout = 60;
            sqlSelectCommand.CommandType = CommandType.Text;
            sqlSelectCommand.Connection.Open();
            //only close the connection when the reader is closed;
            return sqlSelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Always returns true, even when no row matches the id, because the affected-row count is
        /// not checked.
        /// </summary>
        public virtual bool markComputerImported(int iCompRowID)
        {
            string strSql;


            using (SqlConnection SqlConn = new SqlConnection(this.Dsn))
            {
                strSql = "update DiscoveryComputers set co_HasBeenImported = 1 where co_CompRowID = @iCompRowID";
                SqlCommand sqlUpdateCommand = new SqlCommand(strSql, SqlConn);
                sqlUpdateCommand.Parameters.AddWithValue("@iCompRowID", iCompRowID);
                sqlUpdateCommand.CommandTimeout = 30;
                sqlUpdateCommand.CommandType = CommandType.Text;
                sqlUpdateCommand.Connection.Open();
                sqlUpdateCommand.ExecuteNonQuery();
                sqlUpdateCommand.Connection.Close();
            }
            return true;
        }

		public DiscoveryData getDiscoveryDataByIPDecimal(string strIPAddressDecimal)   
		{
			return discoveryDataDisc.GetByIpAddressDecimal(strIPAddressDecimal);
        
		}

		/// <summary>
		/// Only strIPXAddress is used in the lookup, and strIPXNetwork has no effect on the result.
		/// </summary>
		public DiscoveryData getDiscoveryDataByIPXAddress(string strIPXAddress, string strIPXNetwork)  
		{
			return discoveryDataDisc.GetByIpxMacAddress(strIPXAddress);
		}

		/// <summary>
		/// Returns false when no record has this key or when the update fails. ImportReason is
		/// reset to 0 together with the imported flag.
		/// </summary>
		public bool markDeviceImported(int intPrimKey)  
		{
			DiscoveryData _discoDetail = discoveryDataDisc.GetByPrimKey(intPrimKey);
			if (_discoDetail == null)
			{
				return false;
			}
			_discoDetail.HasBeenImported = true;
			_discoDetail.ImportReason    = 0;
	
			if (discoveryDataDisc.Update(_discoDetail) == false)
			{			
				return false;
			}

			return true;		
		}

		/// <summary>
		/// A MAC address with no matching record passes null to Delete.
		/// </summary>
		public bool deletePrinter (string strMACAddress)
		{
			DiscoveryData _discoDetail = discoveryDataDisc.GetByMACAddress(strMACAddress);
			return discoveryDataDisc.Delete(_discoDetail);
		}

		//ipExists - provided to search for ip addresses that are not supposed to be duplicated
		public bool ipExists(string ipAddress)
		{
			DiscoveryData _discoDetail = discoveryDataDisc.GetByIpAddressDecimal(ipAddress);
			if (_discoDetail != null)
				return true;

			return false;
		}


	
        public string getMethodName(int methodPK)
        {
            MethodSettings _methodSettings = methodSettingsDisc.GetByPrimKey(methodPK);
            if (_methodSettings != null)
                return _methodSettings.MethodName;

            return String.Empty;
        }


        /// <summary>
        /// Every method-settings row of the given type gets the same name, and the whole list is
        /// saved in one Update call.
        /// </summary>
        public void UpdgradeMethodName(int MethodType, string MethodName)
        {
            TList<MethodSettings> _methodSettings = methodSettingsDisc.GetByType((XrxDiscoveryConst.E_DiscoveryType)MethodType);
            foreach (MethodSettings method in _methodSettings)
            {
                method.MethodName = MethodName;
            }
            methodSettingsDisc.Update(_methodSettings);

        }


        //methodExists - provided to search collisions of Name field of network settings that are not supposed to be co
		public bool MethodExists(string MethodName)
		{
			MethodSettings _methodSettings = methodSettingsDisc.GetByName(MethodName);
			if (_methodSettings != null)
				return true;

			return false;
		}

	

		public int getMethodPKByName(string methodName)
		{		
			MethodSettings _methodSettings = methodSettingsDisc.GetByName(methodName);
			if (_methodSettings != null)
                return _methodSettings.PrimKey;

            return -1;
		}

		/// <summary>
		/// Returns the key of the first row of the given type, or -1 when there is none, so with
		/// several rows of a type the others are ignored.
		/// </summary>
		public int getMethodSettingsContains(int methodType)
		{
			TList<MethodSettings> _methodSettings = methodSettingsDisc.GetByType((XrxDiscoveryConst.E_DiscoveryType)methodType);
			if ((_methodSettings != null) && (_methodSettings.Count > 0))
				return _methodSettings[0].PrimKey;

			return -1;
		}

        public int getMethodSettingsTypeByKey(int methodPK)
        {
            MethodSettings _methodSettings = methodSettingsDisc.GetByPrimKey(methodPK);
            if (_methodSettings != null)
                return _methodSettings.MethodType;

            return -1;
        }

        /// <summary>
        /// The port type is matched by name. An unknown name makes Find return nothing, and
        /// dereferencing its PortTypeID then throws before any query runs.
        /// </summary>
        public TList<OpenPorts> GetOpenPorts(int primKey, string portType)
        {
            OpenPortsParameterBuilder openPortBuilder = new OpenPortsParameterBuilder();
            openPortBuilder.AppendEquals(OpenPortsColumn.DiscoveryDataID, primKey.ToString());
            openPortBuilder.AppendEquals(OpenPortsColumn.PortTypeEnumID,
                portTypeEnumService.PortTypeEnumList.Find(PortTypeEnumColumn.Name, portType).PortTypeID.ToString());
            SqlFilterParameterCollection openPortCollection = openPortBuilder.GetParameters();
            return openPortsService.Find(openPortCollection);
        }

        /// <summary>
        /// Returns an empty string, not null, when the port number has no IANA entry.
        /// </summary>
        public String GetPortDescription(int portNumber)
        {
            IANAPortInfo ianaPortInfo = IANAPortInfoService.PortInfoList.Find(IANAPortInfoColumn.PortNumber, portNumber);
            if (ianaPortInfo != null)
                return ianaPortInfo.PortDescription;
            else
                return "";
        }

        public TList<TrapSubscribers> GetTrapSubscribers(int primKey)
        {
            return trapSubscribersService.GetByDiscoveryDataID(primKey);
        }

        /// <summary>
        /// An unknown protocol id gives an empty string rather than null.
        /// </summary>
        public String GetProtocolName(int ProtocolTypeEnumID)
        {
            ProtocolTypeEnum protocolTypeEnum = protocolTypeEnumService.ProtocolTypeEnumList.Find(ProtocolTypeEnumColumn.ProtocolTypeEnumID, ProtocolTypeEnumID);
            if (protocolTypeEnum == null)
                return "";
            else 
                return protocolTypeEnum.Name;
            
        }
        
    }
}	
