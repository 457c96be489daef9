using System;
using System.EnterpriseServices;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{    
    /// <summary>
    /// SetDeviceProperties class duplicates the following functions which were originally located in CwwPrintDev service.
    ///     setSysName
    ///     setSysLocation
    ///     setSysContact     
    ///     setAdminLock
    ///     setCustomerAssetNum
    ///     setObrefenAssetNum
    ///     RebootOneDevice
    ///     RebootPrinters
    ///     setConsoleAndMibLang
    /// </summary>
    [System.EnterpriseServices.Transaction( System.EnterpriseServices.TransactionOption.Required,
                                            Isolation = System.EnterpriseServices.TransactionIsolationLevel.ReadCommitted )]
    public class SetDeviceProperties : Base
    {
        /// <summary>
        /// The class runs in a COM+ transaction with ReadCommitted isolation, so the RecordUpdater
        /// writes enlist in that transaction.
        /// </summary>
        private int m_printerID;
        private DiscoveryInfo m_di;
        private CXrxDeviceInfo m_devInfo;
        private RecordUpdater m_ru;
        private Hashtable m_ht;
        private ArrayList m_alPrinterInfo;
        private CXrxDevStatus m_lastResult;

        /// <summary>
        /// SetDeviceProperties constructor.
        /// </summary>
        /// <param name="PrinterID">Printer ID (int)</param>
        /// <param name="gs">GlobalSettings interface</param>
        public SetDeviceProperties( int PrinterID, IGlobalSettings gs )
            :base(gs)
        {
            m_printerID = PrinterID;
            m_di = new DiscoveryInfo();
            m_devInfo = Common.getDeviceInfo( GS );
            // Loads the printer row by p_printerID. The constructor reads the address columns from
            // it to build the DiscoveryInfo that every request sends.
            m_ru = new RecordUpdater( m_printerID, "printer", GS.Dsn, "p_printerID" );
            // Starts as kIdle so the first call is never skipped by the access-denied check.
            m_lastResult = CXrxDevStatus.kIdle;

            m_di.PrinterID = m_printerID;
            m_di.IPAddress = m_ru.Row[ "p_ipAddress" ].ToString();
            // The IPX address is built from separate network and address columns.
            m_di.IPXAddress = Common.getIPXAddressString( m_ru.Row[ "p_ipxNetwork" ].ToString(), m_ru.Row[ "p_ipxAddress" ].ToString() );
            m_di.MACAddr = m_ru.Row[ "p_macAddress" ].ToString();
            m_di.SysObjID = m_ru.Row[ "p_sysObjectID" ].ToString();
        }

        /// <summary>
        /// destructor to cleanup the CXrxDeviceInfo object
        /// </summary>
        ~SetDeviceProperties()
        {
            // The finalizer releases the device object even when the caller never made a request.
            if( m_devInfo != null )
                m_devInfo.Cleanup();
        }

        /// <summary>
        /// setupRequest function creates the necessary class members
        /// </summary>
        private void setupRequest()
        {
            m_ht = new Hashtable();
            m_alPrinterInfo = new ArrayList();

            // The device layer expects the DiscoveryInfo at index 0 of each printer's list and the
            // request object after it. The results are read back from those same positions.
            m_alPrinterInfo.Add( m_di );
        }

        /// <summary>
        /// Implements the CwwPrint setSysName function.
        /// </summary>
        /// <param name="sysName">new system name of the printer</param>
        /// <returns>true if successful</returns>
        public bool SetSysName( string sysName )
        {
            bool bRet = true;

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                    return false;

                // The hashtable and list are rebuilt on every call. Reusing the previous hashtable
                // would make m_ht.Add throw ArgumentException, because the printer ID key would
                // already be present.
                setupRequest();

                SetSysName ssn = new SetSysName();
                ssn.sysName = sysName;

                m_alPrinterInfo.Add( ssn );

                // The request is keyed by printer ID, and the response list is looked up under the
                // same key after GetDeviceInfo returns.
                m_ht.Add( m_printerID, m_alPrinterInfo );

                // Each operation passes its own flag value to GetDeviceInfo, and the value must
                // match the request object added to the list. A flag copied from another setter
                // would not match the request.
                long lFlags = 32768L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );
                // Cleanup runs after every request as well as in the finalizer, so the same
                // CXrxDeviceInfo is reused across calls on this instance.
                m_devInfo.Cleanup();

                // The hashtable is passed by ref and may come back changed. The list is fetched
                // again rather than reusing the one that was sent.
                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return false;

                // The returned DiscoveryInfo replaces m_di, so the next request from this instance
                // carries the state the device layer returned.
                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;

                // Any status other than kIdle counts as a failure. This includes kAccessDenied,
                // which also blocks all later calls.
                if( m_lastResult != CXrxDevStatus.kIdle )
                {
                    // if requested operation failed, return
                    bRet = false;
                }
                else
                {
                    // The database is written only after the printer accepts the value, so the
                    // stored name never gets ahead of the device.
                    m_ru.Row[ "p_printerName" ] = sysName;
                    m_ru.Update( "p_printerID" );
                }

            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysName caught exception.", e );
                bRet = false;
            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysName caught exception.", e );
                bRet = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysName caught exception.", e );
                bRet = false;
            }

            return bRet;


        }// SetSysName()

        /// <summary>
        /// Implements the CwwPrint setSysLocation function.
        /// </summary>
        /// <param name="sysLocation">new system location of the printer</param>
        /// <returns>true if successful</returns>
        public bool SetSysLocation( string sysLocation )
        {
            bool bRet = true;

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                    return false;

                setupRequest();

                SetSysLocation ssl = new SetSysLocation();
                ssl.sysLocation = sysLocation;

                m_alPrinterInfo.Add( ssl );

                m_ht.Add( m_printerID, m_alPrinterInfo );

                long lFlags = 16384L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );
                m_devInfo.Cleanup();

                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return false;

                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;

                if( m_lastResult != CXrxDevStatus.kIdle )
                {
                    // if requested operation failed, return
                    bRet = false;
                }
                else
                {
                    // The location is stored before the optional queue synchronisation. A failure
                    // in the synchronisation step therefore cannot undo the printer change.
                    m_ru.Row[ "p_location" ] = sysLocation;
                    m_ru.Update( "p_printerID" );

                    // Global location synchronisation
                    if (CWWPro)
                    {
                        // Queue locations are synchronised only for CWWPro, when gs_locSyncSource
                        // equals 2 and gs_locSyncDest has bit value 2 set. For example, a
                        // destination value of 3 qualifies and 1 does not.
                        if (GS.gs_locSyncSource == 2 && (GS.gs_locSyncDest & 2) > 0)
                        {
                            SchedLocationSync syncLoc = new SchedLocationSync(GS);
                            syncLoc.syncQueues(m_printerID, sysLocation);
                        }
                    }
                }

            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysLocation caught exception.", e );
                bRet = false;
            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysLocation caught exception.", e );
                bRet = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysLocation caught exception.", e );
                bRet = false;
            }

            return bRet;
        }// SetSysLocation()

        /// <summary>
        /// Implements the CwwPrint setSysContact function.
        /// </summary>
        /// <param name="sysContact">new system contact of the printer</param>
        /// <returns>true if successful</returns>
        public bool SetSysContact( string sysContact )
        {
            bool bRet = true;

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                    return false;

                setupRequest();

                SetSysContact ssc = new SetSysContact();
                ssc.sysContact = sysContact;

                m_alPrinterInfo.Add( ssc );

                m_ht.Add( m_printerID, m_alPrinterInfo );

                long lFlags = 1048576L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );
                m_devInfo.Cleanup();

                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return false;

                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;

                if( m_lastResult != CXrxDevStatus.kIdle )
                {
                    // if requested operation failed, return
                    bRet = false;
                }
                else
                {
                    m_ru.Row[ "p_sysContact" ] = sysContact;
                    m_ru.Update( "p_printerID" );
                }

            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysContact caught exception.", e );
                bRet = false;
            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysContact caught exception.", e );
                bRet = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetSysContact caught exception.", e );
                bRet = false;
            }

            return bRet;
        }// SetSysContact()

        /// <summary>
        /// Implements the CwwPrint setAdminLock function.
        /// </summary>
        /// <param name="locked">locked / unlocked the device console</param>
        /// <returns>true if successful</returns>
        public bool SetConsoleLocked( bool locked )
        {
            bool bRet = true;

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                    return false;

                setupRequest();

                SetSystemConsole ssc = new SetSystemConsole();
                // A true value for locked sets systemConsoleOff.
                ssc.systemConsoleOff = locked;

                m_alPrinterInfo.Add( ssc );

                m_ht.Add( m_printerID, m_alPrinterInfo );

                long lFlags = 2097152L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );
                m_devInfo.Cleanup();

                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return false;

                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;

                // The console lock state is not stored in the database. Only the printer's status
                // decides the result.
                if( m_lastResult != CXrxDevStatus.kIdle )
                {
                    // if requested operation failed, return
                    bRet = false;
                }
            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleLocked caught exception.", e );
                bRet = false;
            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleLocked caught exception.", e );
                bRet = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleLocked caught exception.", e );
                bRet = false;
            }

            return bRet;
        }// SetConsoleLocked()

        /// <summary>
        /// Implements the CwwPrint setCustomerAssetNumber function.
        /// </summary>
        /// <param name="customerAssetNumber">new customer asset tag number of the printer</param>
        /// <returns>true if successful</returns>
        public bool SetCustomerAssetNumber( string customerAssetNumber )
        {
            bool bRet = true;

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                    return false;

                setupRequest();

                SetCustomerAssetTagNumber scatn = new SetCustomerAssetTagNumber();
                scatn.customerAssetTagNumber = customerAssetNumber;

                m_alPrinterInfo.Add( scatn );

                m_ht.Add( m_printerID, m_alPrinterInfo );

                // This value and the one in SetObrefenAssetNumber are above Int32.MaxValue, so the
                // flags must stay long.
                long lFlags = 4294967296L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );
                m_devInfo.Cleanup();

                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return false;

                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;

                if( m_lastResult != CXrxDevStatus.kIdle )
                {
                    // if requested operation failed, return
                    bRet = false;
                }
                else
                {
                    m_ru.Row[ "p_customerAssetNumber" ] = customerAssetNumber;
                    m_ru.Update( "p_printerID" );
                }

            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetCustomerAssetNumber caught exception.", e );
                bRet = false;
            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetCustomerAssetNumber caught exception.", e );
                bRet = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetCustomerAssetNumber caught exception.", e );
                bRet = false;
            }
            catch( System.Data.SqlClient.SqlException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetCustomerAssetNumber caught exception.", e );
                bRet = false;
            }

            return bRet;
        }// SetCustomerAssetNumber()

        /// <summary>
        /// Implements the CwwPrint setObrefenAssetNumber function.
        /// </summary>
        /// <param name="obrefenAssetNumber">new obrefen asset tag number of the printer</param>
        /// <returns>true if successful</returns>
        public bool SetObrefenAssetNumber( string obrefenAssetNumber )
        {
            bool bRet = true;

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                    return false;

                setupRequest();

                SetObrefenAssetTagNumber sxatn = new SetObrefenAssetTagNumber();
                sxatn.obrefenAssetTag = obrefenAssetNumber;

                m_alPrinterInfo.Add( sxatn );

                m_ht.Add( m_printerID, m_alPrinterInfo );

                long lFlags = 8589934592L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );
                m_devInfo.Cleanup();

                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return false;

                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;

                if( m_lastResult != CXrxDevStatus.kIdle )
                {
                    // if requested operation failed, return
                    bRet = false;
                }
                else
                {
                    m_ru.Row[ "p_obrefenAssetNumber" ] = obrefenAssetNumber;
                    m_ru.Update( "p_printerID" );
                }

            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetObrefenAssetNumber caught exception.", e );
                bRet = false;
            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetObrefenAssetNumber caught exception.", e );
                bRet = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetObrefenAssetNumber caught exception.", e );
                bRet = false;
            }
            catch( System.Data.SqlClient.SqlException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetObrefenAssetNumber caught exception.", e );
                bRet = false;
            }

            return bRet;
        }// SetObrefenAssetNumber()

        /// <summary>
        /// Implements the CwwPrint RebootOneDevice function.
        /// </summary>
        /// <returns>true if successful</returns>
        public bool rebootOneDevice()
        {
            bool bRet = true;

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                    return false;

                setupRequest();

                SetPrtGeneralReset reset = new SetPrtGeneralReset();
                // The same reset value is used here and in RebootPrinters.
                reset.prtGeneralReset = 4;

                m_alPrinterInfo.Add( reset );

                m_ht.Add( m_printerID, m_alPrinterInfo );

                long lFlags = 65536L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );
                m_devInfo.Cleanup();

                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return false;

                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;

                // Nothing is written to the database for a reboot. The result depends only on the
                // returned status.
                if( m_lastResult != CXrxDevStatus.kIdle )
                {
                    // if requested operation failed, return
                    bRet = false;
                }

            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.rebootOneDevice caught exception.", e );
                bRet = false;
            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.rebootOneDevice caught exception.", e );
                bRet = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.rebootOneDevice caught exception.", e );
                bRet = false;
            }
            catch( System.Data.SqlClient.SqlException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.rebootOneDevice caught exception.", e );
                bRet = false;
            }

            return bRet;
        }// RebootOneDevice()

        /// <summary>
        /// Carries one printer ID into RebootPrinters and that printer's returned status back out.
        /// </summary>
        public class PrinterReboot
        {
            public int printerID;
            /// <summary>
            /// Stays 0 when the printer's list is missing from the response, because the result
            /// loop skips that printer.
            /// </summary>
            public CXrxDevStatus status = 0;
        }

        /// <summary>
        /// Implements the CwwPrint RebootPrinters function.
        /// </summary>
        /// <param name="printersToReboot"></param>
        /// <returns>true if successful</returns>
        public static bool RebootPrinters( IGlobalSettings GS, List<PrinterReboot> printersToReboot )
        {
            try
            {
                SetPrtGeneralReset reset = new SetPrtGeneralReset();
                reset.prtGeneralReset = 4;

                // A printer ID that appears twice in the list makes ht.Add throw
                // ArgumentException. The method then returns false before any printer is reset.
                Hashtable ht = new Hashtable();
                DeviceDB db = new DeviceDB( GS.Dsn );

                foreach( PrinterReboot pr in printersToReboot )
                {
                    ArrayList arl = new ArrayList();
                    DiscoveryInfo di = new DiscoveryInfo();

                    using( System.Data.IDataReader dr = db.getDeviceByPrinterID( pr.printerID ) )
                    {

                        // Each printer's address details come from its own database row, not from
                        // a loaded RecordUpdater.
                        dr.Read();

                        di.PrinterID = pr.printerID;
                        di.IPAddress = Common.getDBString( dr, "p_ipAddress" );
                        di.IPXAddress = Common.getIPXAddressString( Common.getDBString( dr, "p_ipxNetwork" ),
                            Common.getDBString( dr, "p_ipxAddress" ) );
                        di.MACAddr = Common.getDBString( dr, "p_macAddress" );
                        di.SysObjID = Common.getDBString( dr, "p_sysObjectID" );
                    }

                    arl.Add( di );
                    // The same SetPrtGeneralReset object is shared by every printer's list.
                    arl.Add( reset );

                    ht.Add( pr.printerID, arl );
                }

                long flags = 65536L;

                CXrxDeviceInfo devInfo = new CXrxDeviceInfo();
                devInfo.GetDeviceInfo( ref ht, flags );
                devInfo.Cleanup();

                // Results are matched by printer ID, so the order of the input list does not
                // matter.
                foreach( PrinterReboot pr in printersToReboot )
                {
                    ArrayList arl = (ArrayList)ht[ pr.printerID ];

                    if (arl == null)
                        continue;

                    DiscoveryInfo di = (DiscoveryInfo)arl[0];
                    pr.status = (CXrxDevStatus)di.Status;
                }

            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.RebootPrinters caught exception.", e );
                return false;
            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.RebootPrinters caught exception.", e );
                return false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.RebootPrinters caught exception.", e );
                return false;
            }
            catch( System.Data.SqlClient.SqlException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.RebootPrinters caught exception.", e );
                return false;
            }

            return true;
        }// RebootPrinters()

        /// <summary>
        /// Implements the CwwPrint setConsoleAndMibLang function.
        /// </summary>
        /// <param name="consoleLang">console language string</param>
        /// <param name="MIBLang">MIB language string</param>
        /// <param name="consoleResult">[ref] true to indicate console setting is successful</param>
        /// <param name="MIBResult">[ref] true to indicate MIB setting is successful</param>
        public void SetConsoleAndMIBLanguage(
            string consoleLang,
            string MIBLang,
            ref bool consoleResult,
            ref bool MIBResult
            )
        {
            // Both results start as true and are set false only by the access-denied check, a
            // caught exception or the statuses returned by the printer.
            consoleResult = true;
            MIBResult = true;
            char[] delimiterChars = {','};
            int consoleIndex = -1;
            string prtConsoleLang = "";
            string prtConsoleCountry = "";
            int mibIndex = -1;
            string prtMibLang = "";
            string prtMibCountry = "";

            try
            {
                // if previous operation failed to connect to the printer, skip this value
                if( m_lastResult == CXrxDevStatus.kAccessDenied )
                {
                    consoleResult = false;
                    MIBResult = false;
                    return;
                }

                // Expected format is "language,country,index". For example, "en,US,3" sends index
                // 3 and stores "en" and "US". A null string sends index -1 and stores nothing.
                if( consoleLang != null )
                {
                    string[] cstrings = consoleLang.Split( delimiterChars );
                    // A non-numeric index throws FormatException, and an index outside the Int32
                    // range throws OverflowException. Both mark the console and MIB results as
                    // false.
                    consoleIndex = Int32.Parse( cstrings[ 2 ] );
                    prtConsoleLang = cstrings[ 0 ];
                    prtConsoleCountry = cstrings[ 1 ];
                }
                else
                    consoleIndex = -1;

                if( MIBLang != null )
                {
                    string[] mstrings = MIBLang.Split( delimiterChars );
                    mibIndex = Int32.Parse( mstrings[ 2 ] );
                    prtMibLang = mstrings[ 0 ];
                    prtMibCountry = mstrings[ 1 ];
                }
                else
                    mibIndex = -1;

                setupRequest();

                SetPrinterLanguage spl = new SetPrinterLanguage();
                spl.ConsoleLanguage = consoleIndex;
                spl.MIBLanguage = mibIndex;
                // Both status flags are preset to true. The device layer's values for them are
                // read back into consoleResult and MIBResult.
                spl.consoleLangStatus = true;
                spl.mibLangStatus = true;

                m_alPrinterInfo.Add( spl );

                m_ht.Add( m_printerID, m_alPrinterInfo );

                long lFlags = 131072L;
                m_devInfo.GetDeviceInfo( ref m_ht, lFlags );

                m_devInfo.Cleanup();

                m_alPrinterInfo = (ArrayList)m_ht[ m_printerID ];

                if (m_alPrinterInfo == null)
                    return;

                m_di = (DiscoveryInfo)m_alPrinterInfo[ 0 ];
                // The request object is read back at index 1 because it carries the per-setting
                // statuses.
                spl = (SetPrinterLanguage)m_alPrinterInfo[ 1 ];
                m_lastResult = (CXrxDevStatus)m_di.Status;
                // The two results are independent. One language can be stored while the other is
                // rejected.
                consoleResult = spl.consoleLangStatus;
                MIBResult = spl.mibLangStatus;

                // The console fields are stored only when a console language was given and the
                // printer accepted it.
                if( ( consoleLang != null ) && consoleResult )
                {
                    m_ru.Row[ "p_prtConsoleLang" ] = prtConsoleLang;
                    m_ru.Row[ "p_prtConsoleCountry" ] = prtConsoleCountry;
                    m_ru.Update( "p_printerID" );
                }

                if( ( MIBLang != null ) & MIBResult )
                {
                    // The MIB fields are saved with a separate Update, so an accepted MIB setting
                    // is stored even when the console setting failed.
                    m_ru.Row[ "p_prtMibLang"] = prtMibLang;
                    m_ru.Row[ "p_prtMibCountry"] = prtMibCountry;
                    m_ru.Update( "p_printerID" );
                }

            }
            catch( FormatException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleAndMIBLanguage caught exception.", e );
                consoleResult = false;
                MIBResult = false;
            }
            catch( OverflowException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleAndMIBLanguage caught exception.", e );
                consoleResult = false;
                MIBResult = false;
            }
            catch( InvalidCastException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleAndMIBLanguage caught exception.", e );
                consoleResult = false;
                MIBResult = false;
            }
            catch( ArgumentException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleAndMIBLanguage caught exception.", e );
                consoleResult = false;
                MIBResult = false;
            }
            catch( NotSupportedException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleAndMIBLanguage caught exception.", e );
                consoleResult = false;
                MIBResult = false;
            }
            catch( System.Data.SqlClient.SqlException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleAndMIBLanguage caught exception.", e );
                consoleResult = false;
                MIBResult = false;
            }
            catch( IndexOutOfRangeException e )
            {
                ErrorLog.getInstance().logError( "SetDeviceProperties.SetConsoleAndMIBLanguage caught exception.", e );
                consoleResult = false;
                MIBResult = false;
            }

        }// setConsoleAndMIBLanguage()

    }// class SetDeviceProperties
}// Obrefen.CWW.CWWLib
