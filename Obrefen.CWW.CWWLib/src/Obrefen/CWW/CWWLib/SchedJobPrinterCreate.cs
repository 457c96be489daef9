using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Print;

using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;

namespace Obrefen.CWW.CWWLib
{
    public class SchedJobPrinterCreate : Base
    {
        private Queue m_queue = null;
        private StringBuilder m_sb = new StringBuilder ();


        /// <summary>
        /// Initializes a new instance of the SchedJobPrinterCreate class
        /// </summary>
        [Obsolete("Don't use SchedJobPrinterCreate(); use SchedJobPrinterCreate( GlobalSettings GS ) instead")]
        public SchedJobPrinterCreate( ) : base( null )
        {
            Init();
        }
        public SchedJobPrinterCreate( GlobalSettings GS ) : base( GS )
        {
            Init();
        }

        private void Init()
        {
            m_queue = new Queue( GS );
        }

        public void wakeUp()
        {
            DateTime expirationDateTime = DateTime.Now;

            JobDB jobDB = new JobDB( GS.Dsn );
            DeviceDB deviceDB = new DeviceDB( GS.Dsn );

            DataSet ds = jobDB.GetNewJobs();
            Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
            // The outer loop re-reads the pending list until it comes back empty or an hour has
            // passed since the run began, so one wake-up cannot run without end.
            while( ( ds != null ) && ( ds.Tables != null ) && ( ds.Tables.Count > 0 ) && ( ds.Tables[0].Rows.Count > 0 ) && ( expirationDateTime > DateTime.Now.AddHours( -1 ) ) )
            {
                // Each job is handled on its own, so a failure in one row is logged and does not
                // stop the rest of the batch.
                foreach( DataRow row in ds.Tables[0].Rows )
                {
                    string jobUniqueID = row["j_jobUniqueID"].ToString();

                    try
                    {
                        string printServerName = row["j_printServername"].ToString();
                        string printServerMacAddress = row["j_printServerMacAddress"].ToString();
                        string portName = row["j_portName"].ToString();
                        // Only the MAC address is trimmed, because its length later decides
                        // whether a MAC lookup or a MAC-based GUID is tried.
                        string macAddress = row["j_deviceMACAddress"].ToString().Trim();
                        string ipAddress = row["j_deviceIP"].ToString();
                        string dnsName = row["j_deviceDnsName"].ToString();
                        string serialNumber = row["j_deviceSerialNumber"].ToString();
                        string queueName = row["j_queueName"].ToString();
                        string deviceModel = row["j_deviceModel"].ToString();
                        string accountingSource = row["j_jobAcctSource"].ToString();
                        string documentName = row["j_documentName"].ToString();

                        // Null page counts and a null color flag default to zero or false, so a
                        // partly filled row can still be linked to a printer.
                        bool colorPrint = false;
                        if( row["j_colorPrint"] != DBNull.Value )
                        {
                            colorPrint = Convert.ToBoolean( row["j_colorPrint"] );
                        }
                        int colorPages = 0;
                        if( row["j_colorPageCount"] != DBNull.Value )
                        {
                            colorPages = Convert.ToInt32( row["j_colorPageCount"] );
                        }
                        int blackPages = 0;
                        if( row["j_bwPageCount"] != DBNull.Value )
                        {
                            blackPages = Convert.ToInt32( row["j_bwPageCount"] );
                        }

                        if( m_traceLevel.TraceInfo )
                        {
                            m_sb.Length = 0;
                            m_sb.AppendLine( "SchedJobPrinterCreate WakeUp()" );
                            m_sb.AppendLine( "printServerName = " + printServerName );
                            m_sb.AppendLine( "printServerMacAddress = " + printServerMacAddress );
                            m_sb.AppendLine( "portName = " + portName );
                            m_sb.AppendLine( "macAddress = " + macAddress );
                            m_sb.AppendLine( "ipAddress = " + ipAddress );
                            m_sb.AppendLine( "dnsName = " + dnsName );
                            m_sb.AppendLine( "serialNumber = " + serialNumber );
                            m_sb.AppendLine( "queueName = " + queueName );
                            m_sb.AppendLine( "deviceModel = " + deviceModel );
                            m_sb.AppendLine( "accountingSource = " + accountingSource );
                            m_sb.AppendLine( "documentName = " + documentName );
                            m_sb.AppendLine( "colorPrint = " + colorPrint.ToString() );
                            m_sb.AppendLine( "colorPages = " + colorPages );
                            m_sb.AppendLine( "black_pages = " + blackPages );
                            Logger.logInfo( m_sb.ToString() );
                        }

                        int queueID = 0;
                        int printerID = 0;

                        // A server ID of zero means no print server is known, and then the queue
                        // lookup is skipped and queueID stays zero.
                        int serverID = 0;
                        if( printServerName.Length > 0 )
                        {
                            serverID = GetOrCreateComputer( printServerName, printServerMacAddress );

                            if( serverID > 0 )
                            {
                                if( m_traceLevel.TraceInfo )
                                {
                                    m_sb.Length = 0;
                                    m_sb.AppendLine( "GetOrCreateComputer found computer serverID=" + serverID );
                                    Logger.logInfo( m_sb.ToString() );
                                }

                                queueID = GetOrCreateQueue( serverID, queueName, deviceModel, portName, ipAddress );

                                if( m_traceLevel.TraceInfo )
                                {
                                    m_sb.Length = 0;
                                    m_sb.AppendLine( "GetOrCreateQueue returned queueID=" + queueID );
                                    Logger.logInfo( m_sb.ToString() );
                                }
                            }
                        }

                        // Printer lookup order is serial number first, then MAC address, then DNS
                        // name or IP, and finally a GUID built from MAC or from server and port.
                        if( serialNumber.Length > 0 )
                        {
                            printerID = deviceDB.getPrinterIDBySerialNumber( serialNumber );
                        }

                        if( ( printerID <= 0 ) && ( macAddress.Length > 0 ) )
                        {
                            printerID = deviceDB.GetPrinterIDByMACAddress( macAddress );
                        }

                        Guid uniqueID = Guid.Empty;
                        if( printerID <= 0 )
                        {
                            // Any network identity sends the job to network lookup or discovery,
                            // and only when that finds nothing does a MAC address fall back to a
                            // local or unknown printer.
                            if( ( ipAddress.Length > 0 ) || ( dnsName.Length > 0 ) || ( macAddress.Length > 0 ) )
                            {
                                printerID = GetOrCreateNetworkPrinter( dnsName, ipAddress, comm );

                                if( ( printerID <= 0 ) && ( macAddress.Length > 0 ) )
                                {
                                    uniqueID = Common.CreateNetworkPrinterGuid( macAddress );
                                    printerID = GetOrCreateLocalOrUnkownPrinter( uniqueID, queueID, portName, deviceModel, serialNumber );
                                }

                                if( printerID > 0 )
                                {
                                    uniqueID = deviceDB.GetUniqueID( printerID );
                                }
                            }
                            else if( ( printServerName.Length > 0 ) && ( portName.Length > 0 ) )
                            {
                                // The check runs before the GUID is built, so bad server, port or
                                // model data can stop this job here instead of creating a record
                                // under a wrong GUID.
                                Common.DirectPrinterGuidValidData( printServerName, portName, deviceModel );

                                uniqueID = Common.CreateDirectPrinterGuid( printServerName, portName, deviceModel );
                                printerID = GetOrCreateLocalOrUnkownPrinter( uniqueID, queueID, portName, deviceModel, serialNumber );
                            }
                        }
                        else
                        {
                            if( printerID > 0 )
                            {
                                uniqueID = deviceDB.GetUniqueID( printerID );
                            }
                        }

                        // The job is marked device-created even when no printer was found, with an
                        // empty GUID and a printer ID of zero or less.
                        JobAccountingMgr jobAccountingMgr = new JobAccountingMgr( GS );
                        jobAccountingMgr.MarkDeviceCreated( jobUniqueID, uniqueID, printerID );

                        if( String.Compare( accountingSource, "MobilePrint" ) == 0 )
                        {
                            jobAccountingMgr.UpdateDocumentType( jobUniqueID, DocumentTypeCacheManager.getInstance().GetDocIDFromFullDocName( documentName ) );
                        }

                        // Jobs from the mobile print queue are assigned the fixed printer ID 9,
                        // which is set after MarkDeviceCreated and so is used only for the queue
                        // link and the accounting check below.
                        if( JobAccountingMgr.IsJobPrintedFromMobilePrinterQueue( deviceModel, portName, null ) )
                        {
                            printerID = 9;
                        }

                        // Queue columns are refreshed from the job only when both a printer and a
                        // queue are known, and empty job values never overwrite stored ones.
                        if( ( printerID > 0 ) && ( queueID > 0 ) )
                        {
                            QueueDB queueDB = new QueueDB( GS.Dsn );
                            queueDB.updatePrinterID( queueID, printerID );
                            if( !String.IsNullOrEmpty( queueName ) )
                            {
                                queueDB.updateQueueNameByQueueID( queueID, queueName );
                            }

                            PortType portType = ( PortType )0;
                            if( !String.IsNullOrEmpty( portName ) )
                            {
                                queueDB.updatePortNameByQueueID( queueID, portName );
                                portType = PrintQueue.ParsePortType( portName );
                            }

                            // An IP address makes the port type IP even when the port name parsed
                            // to something else.
                            if( !String.IsNullOrEmpty( ipAddress ) )
                            {
                                queueDB.updateIpAddressByQueueID( queueID, ipAddress );

                                if( !String.IsNullOrEmpty( ipAddress ) ||
                                    !String.IsNullOrEmpty( dnsName ) )
                                {
                                    portType = ( PortType )PortType.ip;
                                }
                            }

                            // A port type of zero is treated as unknown and is never written back.
                            if( ( int )portType != 0 )
                            {
                                queueDB.updatePortTypeByQueueID( queueID, ( int )portType );
                            }
                        }

                        // For JTA and XPA jobs the job is removed from the pending list once its
                        // printer supports print accounting, and stays pending otherwise.
                        if( ( printerID > 0 ) && ( ( accountingSource == Job.AcctSourceJTA ) || ( accountingSource == Job.AcctSourceXPA ) ) )
                        {
                            DeviceAccountingConfDB deviceAccountingConfDB = new DeviceAccountingConfDB( this.Dsn );
                            DeviceAccountingConf deviceAccountingConf = deviceAccountingConfDB.GetDeviceAccountingConfByPrinterID( printerID );

                            if( deviceAccountingConf.PrintActype != DeviceAccountingConf.ePrintAccouningType.NotSupported )
                                jobDB.deleteByPK( jobUniqueID );
                        }
                    }
                    catch( System.FormatException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.OverflowException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.Data.SqlClient.SqlException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.InvalidCastException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.ArgumentException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.ObjectDisposedException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.IO.IOException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.InvalidOperationException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                    catch( System.Configuration.ConfigurationException ex )
                    {
                        Logger.logError( "SchedJobPrinterCreate caught exception on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );

                        MarkDeviceCreatedOnAnyException( jobDB, jobUniqueID );
                    }
                }

                // This re-read ends the loop only if every handled job has left the pending list,
                // either by being marked device-created or by being deleted.
                ds = jobDB.GetNewJobs();
            }
        }

        /// <summary>
        /// Failures here are only logged, so an error while recovering from one job never ends the
        /// whole run.
        /// </summary>
        private void MarkDeviceCreatedOnAnyException( JobDB jobDB, string jobUniqueID )
        {
            try
            {
                jobDB.MarkDeviceCreated( jobUniqueID );
            }
            catch( System.Data.SqlClient.SqlException ex )
            {
                Logger.logError( "SchedJobPrinterCreate caught exception marking device creation on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );
            }
            catch( System.InvalidCastException ex )
            {
                Logger.logError( "SchedJobPrinterCreate caught exception marking device creation on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );
            }
            catch( System.ArgumentException ex )
            {
                Logger.logError( "SchedJobPrinterCreate caught exception marking device creation on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );
            }
            catch( System.ObjectDisposedException ex )
            {
                Logger.logError( "SchedJobPrinterCreate caught exception marking device creation on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );
            }
            catch( System.IO.IOException ex )
            {
                Logger.logError( "SchedJobPrinterCreate caught exception marking device creation on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );
            }
            catch( System.InvalidOperationException ex )
            {
                Logger.logError( "SchedJobPrinterCreate caught exception marking device creation on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );
            }
            catch( System.Configuration.ConfigurationException ex )
            {
                Logger.logError( "SchedJobPrinterCreate caught exception marking device creation on jobUniqueID " + jobUniqueID + " ex: " + ex.ToString() );
            }
        }

        /// <summary>
        /// Returns the ID of a computer found by name, or of a newly created one, and returns zero
        /// for an empty name.
        /// </summary>
        private int GetOrCreateComputer( string servername, string macAddress )
        {
            int returnComputerID = 0;

            if( String.IsNullOrEmpty( servername ) )
            {
                return ( returnComputerID );
            }


            ComputersDB computersDB = new ComputersDB( GS.Dsn );
            // check if the name exists in the Computers table
            returnComputerID = computersDB.getComputerIDByName( servername );
            if( returnComputerID > 0 )
            {
                return ( returnComputerID );
            }


            Computers computers = new Computers( GS );
            // A name starting with the masked prefix is stored under the MAC address instead, so
            // masked servers with different MACs stay separate records.
            if( servername.IndexOf( "****" ) == 0 && macAddress.Length > 0 )
            {
                // hide computer case
                returnComputerID = computersDB.getComputerIDByName( macAddress );
                if( returnComputerID > 0 )
                {
                    return ( returnComputerID );
                }
                else
                {
                    PrintAgentProperties prop = new PrintAgentProperties();
                    prop.AgentInstalled = PrintAgentProperties.InstallType.Installed;
                    prop.ComputerName = macAddress;
                    // The reporting server is this machine's name in lower case.
                    prop.ReportingServer = Environment.MachineName.ToLower();

                    return computers.AddComputerDiscoveredByJTA( macAddress, prop, true );  // (*****) hidden computer created by JTA
                }
            }

            // create new computer if not found and add to list for this session:
            return ( computers.AddComputerDiscoveredByJTA( servername ) );
        }

        /// <summary>
        /// Returns zero when the queue name is empty, so no queue is ever created without a name.
        /// </summary>
        private int GetOrCreateQueue( int serverID, string queuename, string drivername, string portname, string ipAddress )
        {
            int returnQueueID = 0;

            if( String.IsNullOrEmpty( queuename ) )
            {
                return ( returnQueueID );
            }


            QueueDB queueDB = new QueueDB( GS.Dsn );
            returnQueueID = queueDB.getQueueIDByServerIDAndQueueName( serverID, queuename );

            if( m_traceLevel.TraceInfo )
            {
                m_sb.Length = 0;
                m_sb.Append( "queueDB.getQueueIDByServerIDAndQueueName returned queueID=" + returnQueueID );
                Logger.logInfo( m_sb.ToString() );
            }

            if( returnQueueID > 0 )
            {
                return ( returnQueueID );
            }


            QueueStatusType qStatus = QueueStatusType.Ready;
            TShoot tshoot = new TShoot( GS );
            int queueStatusType_StringID = tshoot.getQueueStatusStringID( ( int )qStatus );

            // An IP address takes priority over the parsed port name when choosing the port type
            // of a new queue.
            PortType portType = ( PortType )0;
            if( !String.IsNullOrEmpty( ipAddress ) )
            {
                portType = PortType.ip;
            }
            else if( !String.IsNullOrEmpty( portname ) )
            {
                portType = PrintQueue.ParsePortType( portname );
            }


            // create new queue if not found and add to list for this session:
            returnQueueID = m_queue.AddQueue(
                serverID, 0, queuename, null,
                false, false, ( int )qStatus, queueStatusType_StringID, null, null,
                drivername, portname, ( int )portType, null,
                null, null, System.DateTime.Now, System.DateTime.Now , true );

            if( m_traceLevel.TraceInfo )
            {
                m_sb.Length = 0;
                m_sb.Append( "m_queue.AddQueue returned queueID=" + returnQueueID );
                Logger.logInfo( m_sb.ToString() );
            }

            // The flag is set after AddQueue, so a queue created by this task can be told apart
            // from queues found in other ways.
            queueDB.updateAddedByJTA( returnQueueID, true );

            return ( returnQueueID );
        }

        /// <summary>
        /// Returns the printer ID found by DNS name or IP, or one created by discovery, and zero or
        /// less when neither works.
        /// </summary>
        private int GetOrCreateNetworkPrinter( string dnsName, string ipAddress, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm )
        {
            DeviceDB deviceDB = new DeviceDB( GS.Dsn );
            int returnPrinterID = 0;

            if( dnsName.Length > 0 )
            {
                // A DNS name shared by two or more printers is not used for lookup or for
                // resolving an IP, and the search then relies on the IP address alone.
                int dups = deviceDB.getCountOfPrintersByDnsName( dnsName );
                if( dups < 2 )
                {
                    returnPrinterID = deviceDB.getPrinterIDByDnsName( dnsName );
                    if( returnPrinterID > 0 )
                    {
                        return ( returnPrinterID );
                    }

                    if( ipAddress.Length == 0 )
                    {
                        ipAddress = Common.ResolveHostName( dnsName );
                    }
                }
            }

            if( ipAddress.Length > 0 )
            {
                returnPrinterID = deviceDB.getPrinterIDByIPAddress( ipAddress );
                if( returnPrinterID > 0 )
                {
                    return ( returnPrinterID );
                }

                // Printer not found in DB - try to discover & create
                Device device = new Device( GS );
                // Discovery runs only when an IP is known, either from the job or resolved from a
                // unique DNS name.
                device.DiscoverOneDevice( PrinterChangeSourceType.eFlowIntegration, 
                    null, ipAddress, null,
                    false, false, false, true, 
                    XrxDiscoveryConst.E_DiscoveryType.XDT_JA_ENUMERATOR, comm, out returnPrinterID );
            }

            return ( returnPrinterID );
        }

        /// <summary>
        /// Creates a printer only when its port type maps to a local or unknown printer; any other
        /// type returns zero and leaves the creation to network discovery.
        /// </summary>
        private int GetOrCreateLocalOrUnkownPrinter( Guid uniqueID, int queueID, string portname, string drivername, string serialNumber )
        {
            DeviceDB deviceDB = new DeviceDB( GS.Dsn );
            int returnPrinterID = deviceDB.getPrinterIDByGUID( uniqueID );

            if( returnPrinterID <= 0)
            {
                QueueDB queueDB = new QueueDB( GS.Dsn );

                int statusIconID;
                string statusString;
                PrinterType printerType = PrinterType.Unknown;
                PortType portType = ( PortType )0;
                PrinterStatusIDType printerStatusID = PrinterStatusIDType.Unspecified;
                string modelName = drivername;
                string location = "";

                // A known queue supplies the model, location, port type and status in place of the
                // job's own values.
                if( queueID > 0 )
                {
                    using( IDataReader qr = queueDB.getByQueueID( queueID ) )
                    {
                        if( qr.Read() )
                        {
                            modelName = Common.getDBString( qr, "q_driverName" );
                            location = Common.getDBString( qr, "q_location" );
                            portType = ( PortType )Common.getDBInt32( qr, "q_portType" );
                            printerStatusID = Common.MapQueueStatusToPrinterStatus( ( QueueStatusType )Common.getDBInt64( qr, "q_statusID" ) );
                        }
                    }
                }
                else
                {
                    if( !String.IsNullOrEmpty( portname ) )
                    {
                        portType = Obrefen.DotNetLib.Print.PrintQueue.ParsePortType( portname );
                    }
                }

                statusIconID = 0;
                statusString = "";
                printerType = Device.DeterminePrinterTypeBasedOnPortType( portType );
                if( ( printerType != PrinterType.LocalPrinter ) && ( printerType != PrinterType.Unknown ) )
                {
                    return 0;
                }

                Device device = new Device( GS );
                device.getIconAndStatusStringID( printerType, printerStatusID, ref statusIconID, ref statusString );

                int mfgID = Queue.GetMfgIdFromPrinterDriver( modelName );

                if( printerType == PrinterType.LocalPrinter )
                {
                    returnPrinterID = device.addDeviceLocal( modelName, ( long )printerStatusID, ( long )printerStatusID, statusIconID, statusString, location, uniqueID, XrxDiscoveryConst.E_DiscoveryType.XDT_JA_ENUMERATOR, mfgID );
                }
                else
                {
                    returnPrinterID = device.addDeviceUnknown( modelName, ( long )printerStatusID, ( long )printerStatusID, statusIconID, statusString, location, uniqueID, XrxDiscoveryConst.E_DiscoveryType.XDT_JA_ENUMERATOR, mfgID );
                }
            }

            // A missing serial number is filled in only for printer IDs above 99, and a stored
            // serial number is never overwritten.
            if( ( returnPrinterID > 99 ) && ( !String.IsNullOrEmpty( serialNumber ) ) )
            {
                RecordUpdater recordUpdater = new RecordUpdater( returnPrinterID, "printer", GS.Dsn, "p_printerID" );
                if( recordUpdater.Row != null )
                {
                    if( Common.getDBStringEmpty( recordUpdater.Row, "p_serialNumber" ).Length == 0 )
                    {
                        recordUpdater.Row["p_serialNumber"] = serialNumber;
                        recordUpdater.Update();
                    }
                }
            }

            return ( returnPrinterID );
        }

    }
}
