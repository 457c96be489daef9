using System;
using System.Data;
using System.Text;
using System.Net;
using System.Data.SqlClient;
using System.EnterpriseServices;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW.CWWLib
{
    public partial class Device : Obrefen.CWW.CWWLib.Base
    {
        /// <summary>
        /// Writes name, contact and location to the device without touching the database; returns
        /// false if the device entry comes back missing or its status is not ATR_FOUND.
        /// </summary>
        public bool doSNMPNameAndLocationSet(int printerID, string ipAddress, string ipxAddress, string macAddress, string sysObjectID, string sysName, string sysLocation, string sysContact)
        {
            bool retVal = true;

            System.Collections.Hashtable htDipid = new System.Collections.Hashtable();
            DiscoveryInfo di = new DiscoveryInfo();

            di.PrinterID = printerID;
            di.IPAddress = ipAddress;
            di.IPXAddress = ipxAddress;
            di.MACAddr = macAddress;
            di.SysObjID = sysObjectID;

            System.Collections.ArrayList al = new System.Collections.ArrayList();
            al.Add(di);

            SetSysName ssn = new SetSysName();
            ssn.sysName = sysName;
            al.Add(ssn);

            SetSysContact sc = new SetSysContact();
            sc.sysContact = sysContact;
            al.Add(sc);

            SetSysLocation ssl = new SetSysLocation();
            ssl.sysLocation = sysLocation;
            al.Add(ssl);

            // GetDeviceInfo looks entries up by printer ID, so the DiscoveryInfo must stay at
            // index 0 of the list and the set requests must follow it.
            htDipid.Add(printerID, al);

            // get all necessary info
            CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
            // The mask selects which queued set operations GetDeviceInfo performs; it must match
            // the SetSysName, SetSysContact and SetSysLocation entries queued in the list above,
            // or those values are not written.
            long attrsFound = 1097728L; // set sys name, contact and location

            // The hashtable is passed by ref, so the list read back below may be a different
            // object from the one built here.
            deviceInfo.GetDeviceInfo(ref htDipid, attrsFound);
            deviceInfo.Cleanup();

            // see if all values write...
            al = (System.Collections.ArrayList)htDipid[printerID];
            // A missing entry for this printer means the device produced no result, and that
            // counts as failure.
            if (al == null)
                return false;
            di = (DiscoveryInfo)al[0];

            // Only the status of the DiscoveryInfo is checked, so a single status covers all three
            // writes together.
            if ((CXrxDevStatus)di.Status != CXrxDevStatus.ATR_FOUND)
                retVal = false;

            return retVal;
        }

        /// <summary>
        /// Returns the stored DNS name if there is one; otherwise it resolves the IP address and
        /// stores the result. Returns an empty string when the printer row is not found or the
        /// lookup fails.
        /// </summary>
        public string getDeviceDNSName(int intPrinterID)
        {
            string dnsName = "";

            DeviceDB ddb = new DeviceDB(GS.Dsn);
            IDataReader dr = ddb.getDeviceByPrinterID(intPrinterID);

            try
            {
                if (dr.Read())
                {
                    //First check if we already have one.  If so, then use it.
                    if (!dr.IsDBNull(dr.GetOrdinal("p_dnsName")) && dr.GetString(dr.GetOrdinal("p_dnsName")).Length > 0)
                    {
                        dnsName = dr.GetString(dr.GetOrdinal("p_dnsName"));
                    }
                    else //Must look up via DNS
                    {
                        // GetString throws on a null IP column, and the inner catch handles that,
                        // so the result is an empty name.
                        string ipAddress = dr.GetString(dr.GetOrdinal("p_ipAddress"));
                        string ipDNSName = "";

                        try
                        {
                            System.Net.IPHostEntry ipHEResult;

                            //If this is an IP address, try to resolve it via DNS
                            if (Common.isIPAddress(ipAddress))
                            {
                                ipHEResult = System.Net.Dns.GetHostEntry( ipAddress );
                                ipDNSName = ipHEResult.HostName;
                                if ( ipDNSName.Length > 0 )
                                {
                                    // A resolver that echoes the IP back as the host name is not
                                    // treated as a DNS name, so the IP is not stored as one.
                                    if ( ipDNSName != dnsName && ipDNSName != ipAddress )
                                    {
                                        dnsName = ipDNSName;
                                        // The result of the update is ignored, so the returned
                                        // name may be one that was never stored.
                                        bool bOk = ddb.updateDeviceDNSName( intPrinterID, ipDNSName );
                                        // we don't care if it updates or not
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Hostname not found
                            ErrorLog.getInstance().logInfo(ex.Message);
                        }
                    }
                }
                else
                {
                    return "";
                }
            }
            finally
            {
                // Runs on every path, including the early return for a missing row.
                dr.Close();
                dr.Dispose();
            }

            return dnsName;
        }
    
        /// <summary>
        /// Collects one traps address for each printer that has one and sends them all in a single
        /// registration call. Printers with no row or no usable address are skipped without any
        /// error.
        /// </summary>
        public void registerTraps(System.Collections.ArrayList printerIDs, bool register, bool deRegisterAll)
        {
            System.Collections.ArrayList alIPTrapDest = new System.Collections.ArrayList();

            DeviceDB ddb = new DeviceDB(GS.Dsn);

            /* for every printer id */
            foreach (int intPID in printerIDs)
            {
                IDataReader dr = ddb.getDeviceByPrinterID(intPID);
                try
                {
                    if (dr.Read())
                    {
                        string trapsAddress = getTrapsAddressForDevice(dr);
                        if (trapsAddress.Length > 0)
                            alIPTrapDest.Add(trapsAddress);
                    }

                }
                finally
                {
                    if (dr != null)
                        dr.Dispose();
                }
            }//for
            IDiscovery disc = Common.getDiscovery();
            // This is called even when no address was collected, so Discovery may get an empty
            // list.
            disc.TrapRegistration(register, deRegisterAll, alIPTrapDest);
            return;
        }


        /// <summary>
        /// Get the IP, IPX, DNS or last known IP for a device, to be used for sending TRAPS commands.
        /// </summary>
        /// <param name="dr">an IDataReader object that is positioned on the record that is returned as as result from getDeviceByPrinterID</param>
        /// <returns>the address to use for traps, or an empty string if the device has none</returns>

        private string getTrapsAddressForDevice(IDataReader dr)
        {
            string ipAddress = getDBString(dr, "p_ipAddress");
            string ipxNetwork = getDBString(dr, "p_ipxNetwork");
            string ipxAddress = getDBString(dr, "p_ipxAddress");
            string dnsName = getDBString(dr, "p_dnsName");
            string lastKnownIP = getDBString(dr, "p_lastIPAddress");

            string trapsAddress = "";
            if (ipAddress != null && ipAddress.Length > 0)
            {
                trapsAddress = ipAddress;
            }
            else if (dnsName != null && dnsName.Length > 0)
            {
                trapsAddress = dnsName;
            }
            else if (ipxAddress != null && ipxAddress.Length > 0)
            {
                // The IPX network is only used together with an IPX address; a network with no
                // address does not select this branch.
                trapsAddress = Common.getIPXAddressString(ipxNetwork, ipxAddress);
            }
            else if (lastKnownIP != null && lastKnownIP.Length > 0)
            {
                trapsAddress = lastKnownIP;
            }

            return trapsAddress;
        }

        /// <summary>
        /// Registers Discovery or deregisters devices from Discovery's monitor list.
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <param name="register">true to register, false to deregister</param>
        /// <param name="deRegisterAll">true to deregister printers that are registered to other servers</param>
        /// <param name="clientList">IList of AppNotifyItems (for CWW only, pass null for DP and FM clients)</param>
        /// <returns>true on success</returns>		
        public bool registerTrapsSync(int printerID, bool register, bool deRegisterAll, System.Collections.ArrayList clientList)
        {
            bool boolInternalError = false;
            DEVICESTATUS deviceStatus = DEVICESTATUS.ACTIVE;

            // The ref error and status values are discarded here, so callers of this overload only
            // see the boolean.
            return registerTrapsSync(printerID, register, deRegisterAll, clientList, ref boolInternalError, ref deviceStatus);
        }

        /// <summary>
        /// Registers Discovery or deregisters devices from Discovery's monitor list.
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <param name="register">true to register, false to deregister</param>
        /// <param name="deRegisterAll">true to deregister printers that are registered to other servers</param>
        /// <param name="clientList">IList of AppNotifyItems (for CWW only, pass null for DP and FM clients)</param>
        /// <param name="boolInternalError">True, if an internal error occurred.</param>
        /// <param name="deviceStatus">Register or Deregister;
        ///               If Register: "Active" if the device is in Discovery's monitor list and heartbeats are being sent.
        ///               If Deregister: Success if the device was deregistered.</param>
        /// <returns>true on success</returns>		
        public bool registerTrapsSync(int printerID, bool register, bool deRegisterAll, System.Collections.ArrayList clientList, ref bool boolInternalError, ref DEVICESTATUS deviceStatus)
        {
            DeviceDB ddb = new DeviceDB(this.Dsn);
            bool boolVal = false;

            // Make sure these get initialized.
            boolInternalError = false;

            // The status starts at ACTIVE and is overwritten on every failure path below, so a
            // false result never leaves it at ACTIVE without a reason.
            deviceStatus = DEVICESTATUS.ACTIVE;

            using (IDataReader dr = ddb.getDeviceByPrinterID(printerID))
            {
                if (dr.Read())
                {
                    string trapsAddress = getTrapsAddressForDevice(dr);
                    // With no address of any kind the device cannot be contacted, so this is
                    // reported as an internal error with FAILED.
                    if (trapsAddress == null || !(trapsAddress.Length > 0))
                    {
                        boolInternalError = true;
                        boolVal = false;
                        deviceStatus = DEVICESTATUS.FAILED;
                    }
                    else
                    {
                        // The default is registration; deRegisterAll only matters when register is
                        // false.
                        E_DiscoveryType regOrDereg = E_DiscoveryType.DiscTrapReg;

                        if (register)
                        {
                            regOrDereg = E_DiscoveryType.DiscTrapReg;
                        }
                        else
                        {
                            if (deRegisterAll)
                            {
                                regOrDereg = E_DiscoveryType.DiscTrapDeregAll; /* Dereg with config clean up */
                            }
                            else
                            {
                                regOrDereg = E_DiscoveryType.DiscTrapDereg;
                            }
                        }

                        try
                        {
                            E_TRISTATE localHost = E_TRISTATE.UNKNOWN;
                            IDiscovery Dis = Common.getDiscovery();
                            deviceStatus = Dis.TrapRegistrationSyncSingleDevice(regOrDereg, trapsAddress, clientList, out localHost);
                            Dis = null;
                            boolVal = true;
                            // Success depends on the expected status: registration needs ACTIVE,
                            // and both kinds of deregistration need UNACTIVE.
                            if (regOrDereg == E_DiscoveryType.DiscTrapReg)
                            {
                                if (deviceStatus != DEVICESTATUS.ACTIVE)
                                {
                                    boolVal = false;
                                }
                            }
                            else if (regOrDereg == E_DiscoveryType.DiscTrapDereg)
                            {
                                if (deviceStatus != DEVICESTATUS.UNACTIVE)
                                {
                                    boolVal = false;
                                }
                            }
                            else if (regOrDereg == E_DiscoveryType.DiscTrapDeregAll)
                            {
                                if (deviceStatus != DEVICESTATUS.UNACTIVE)
                                {
                                    boolVal = false;
                                }
                            }

                            //Update traps installed field
                            // if there is a true value for local host, then we are registered.
                            if (localHost != E_TRISTATE.UNKNOWN)
                            {
                                bool boolTraps = false;

                                if (localHost == E_TRISTATE.TRUE)
                                {
                                    boolTraps = true;
                                }

                                RecordUpdater ru = new RecordUpdater(printerID, "printer", this.Dsn, "p_printerID");

                                ru.Row["p_trapsInstalled"] = boolTraps;

                                // This runs even when boolVal is false, so the stored flag follows
                                // what Discovery reports, not whether the call succeeded.
                                ru.Update("p_printerID");
                            }
                        }
                        catch (Exception e_ex)
                        {                            
                            ErrorLog.getInstance().logError(e_ex.Message, e_ex);
                            boolInternalError = true;
                            boolVal = false;
                            // A failed registration is reported as ATTNEEDED, and a failed
                            // deregistration as FAILED.
                            if (regOrDereg == E_DiscoveryType.DiscTrapReg)
                            {
                                deviceStatus = DEVICESTATUS.ATTNEEDED;
                            }
                            else if (regOrDereg == E_DiscoveryType.DiscTrapDereg)
                            {
                                deviceStatus = DEVICESTATUS.FAILED;
                            }
                            else if (regOrDereg == E_DiscoveryType.DiscTrapDeregAll)
                            {
                                deviceStatus = DEVICESTATUS.FAILED;
                            }
                        }//catch
                    }
                }
                else
                {
                    // An unknown printer ID is reported the same way as a device with no address.
                    boolInternalError = true;
                    boolVal = false;
                    deviceStatus = DEVICESTATUS.FAILED;
                }
            }

            return boolVal;
        }

        /// <summary>
        /// Deregisters every device that has traps registered to this server. If any fail, the
        /// failures are shown in a modal dialog, and the outcome is whatever the user chooses
        /// there.
        /// </summary>
        public bool unregisterAllTrapsForThisServer(string langId)
        {
            this.LangID = langId;
            bool bRetVal = false;
            // Neither strRows nor sbFailedIPs is used below.
            string strRows = "unknown";

            StringBuilder sbFailedIPs = new StringBuilder();
            string strIPs = "";

            bool boolInternalError;
            bool status;

            try
            {
                int privID;

                DeviceDB ddb = new DeviceDB(GS.Dsn);
                DataTable dtIPAddrs = ddb.getAllDevicesWithTrapsRegisteredTable();

                // Copy of the source table with the same columns, used to collect any failed devices
                DataTable dtFailedIPAddrs = dtIPAddrs.Clone();

                // For each device registered with this instance of Discovery...
                foreach (DataRow dr in dtIPAddrs.Rows)
                {
                    privID = (int)dr["p_printerID"];

                    // Try to dereg the printerID...
                    status = registerTrapsSync(privID, false, false, null);
                    // The deregistration is not DeregAll, so it only removes this server as a trap
                    // destination.
                    if (status == false)
                    {
                        // Create a new row with the same schema as the source table and copy each column value into it.
                        bRetVal = false;
                        // A row that belongs to dtIPAddrs cannot be added to another table, so a
                        // new row is built and its columns are copied.
                        DataRow newFailedRow = dtFailedIPAddrs.NewRow();

                        foreach (DataColumn dc in dtIPAddrs.Columns)
                            newFailedRow[dc.ColumnName] = dr[dc];

                        dtFailedIPAddrs.Rows.Add(newFailedRow);
                    }
                }

                if (dtFailedIPAddrs.Rows.Count > 0)
                {
                    strIPs = getStringForFailedTrapsTable(dtFailedIPAddrs);
                    ErrorLog.getInstance().logInfo("Failed IPs for Traps: " + strIPs);

                    TrapsFailedDereg trapsDialog = new TrapsFailedDereg(GS, this.LangObject, this.LangID, dtFailedIPAddrs);
                    // ShowDialog blocks until the user closes the dialog, so this method needs an
                    // interactive Windows Forms context.
                    DialogResult dlgresult = trapsDialog.ShowDialog();

                    if (dlgresult == System.Windows.Forms.DialogResult.OK)
                        bRetVal = true;
                    else
                        bRetVal = false;
                }
                else
                {
                    // Consider it a success if all devices are deregistered...
                    bRetVal = true;
                }
            }
            catch (Exception e_ex)
            {
                // Any exception leaves bRetVal false and is not logged or rethrown.
                string lastErrorInfo = e_ex.ToString();
            }

            return bRetVal;
        }

        // Format a DataTable to have columns be labels and then stuff it into a multiline string
        private string getStringForFailedTrapsTable(DataTable failedTable)
        {
            // This is the order they will be displayed (left to right)

            // First, setup the column names and their corresponding datatable names...
            NameValueCollection keyNVC = new NameValueCollection();
            // The insertion order here sets both the column order and the index into
            // colSpaceArray, so any new column must be added in the same place for both.
            keyNVC.Add("p_ipAddress", this.LangObject.getString(this.LangID, "SDE_IP_ADDRESS"));
            keyNVC.Add("p_ipxAddress", this.LangObject.getString(this.LangID, "SDE_IPX_ADDRESS"));
            keyNVC.Add("p_macAddress", this.LangObject.getString(this.LangID, "SDE_MAC_ADDRESS"));
            keyNVC.Add("p_lastIPAddress", this.LangObject.getString(this.LangID, "SDE_LAST_KNOWN_IP"));
            keyNVC.Add("p_model", this.LangObject.getString(this.LangID, "SDE_PRINTER_MODEL"));
            keyNVC.Add("p_dnsName", this.LangObject.getString(this.LangID, "SDE_DNS_NAME"));
            keyNVC.Add("p_printerName", this.LangObject.getString(this.LangID, "SDE_SYSTEM_NAME"));

            StringBuilder sbUserText = new StringBuilder();
            int[] colSpaceArray;

            // Second, setup the IPX address text..
            // Since failedTable is a weird table, we need to see if there is something in p_ipxNetwork and if so
            // then replace that table row text with the IPXN*A format we want
            foreach (DataRow row in failedTable.Rows)
            {
                // This changes the rows of the table passed in, which is the same table later
                // given to the dialog, so the dialog also sees the combined IPX form.
                row["p_ipxAddress"] = Common.getIPXAddressString(row["p_ipxNetwork"].ToString(), row["p_ipxAddress"].ToString());
            }

            // Third, find the maximum length of each column in the DataTable, this includes checking the column names too.
            colSpaceArray = new int[keyNVC.Count];
            for (int q = 0; q < keyNVC.Count; q++)
            {
                // Assign column name lengths
                colSpaceArray[q] = keyNVC[q].Length;
            }
            foreach (DataRow row in failedTable.Rows)
            {
                // We want to find the current maximum elemets
                for (int n = 0; n < keyNVC.Count; n++)
                {
                    if (row[keyNVC.AllKeys[n]].ToString().Length > colSpaceArray[n])
                        colSpaceArray[n] = row[keyNVC.AllKeys[n]].ToString().Length;
                }
            }

            // Fourth, format the display of the text data from failedTable and stuff it into sbUserText...
            sbUserText.Append('\n');

            // First setup the first row where the columns are the headings
            for (int q = 0; q < keyNVC.Count; q++)
            {
                // This formats the columns to be width+1 and left justified
                string strFormat;

                // The doubled braces leave a literal placeholder; for example, a width of 12 gives
                // "{0,-13:G}", which left-justifies the value in 13 characters.
                strFormat = string.Format("{{0,-{0}:G}}", colSpaceArray[q] + 1);
                sbUserText.AppendFormat(strFormat, keyNVC[q]);
            }
            // New line
            sbUserText.Append('\n');
            // Then all the remaining rows...
            foreach (DataRow row in failedTable.Rows)
            {
                for (int q = 0; q < keyNVC.Count; q++)
                {
                    // This formats the columns to be width+1 and left justified
                    string strFormat;

                    strFormat = string.Format("{{0,-{0}:G}}", colSpaceArray[q] + 1);
                    sbUserText.AppendFormat(strFormat, row[keyNVC.AllKeys[q]].ToString());
                }
                // New line
                sbUserText.Append('\n');
            }
            sbUserText.Append('\n');

            return sbUserText.ToString();
        }

        /// <summary>
        /// Returns true if at least one device is recorded with traps registered for this server.
        /// Database errors are logged and reported as false.
        /// </summary>
        public bool areTrapsRegisteredForThisServer()
        {
            bool bRetVal = false;

            try
            {

                DeviceDB ddb = new DeviceDB(GS.Dsn);
                IDataReader dr = ddb.getAllDevicesWithTrapsRegistered();

                try
                {
                    // if there is data to read, then we found some
                    if (dr.Read())
                        bRetVal = true;

                }
                finally
                {
                    if (dr != null)
                        dr.Dispose();
                }
            }
            catch (Exception e_ex)
            {
                ErrorLog.getInstance().logInfo(e_ex.Message);
            }

            return bRetVal;
        }

        /// <summary>
        /// Writes name, location and contact to the device and, on success, stores them in the database
        /// </summary>
        /// <param name="printerID">printer id</param>
        /// <param name="ipAddress">ip address</param>
        /// <param name="ipxAddress">ipx address</param>
        /// <param name="macAddress">mac address</param>
        /// <param name="sysObjectID">sys object id</param>
        /// <param name="sysName">name</param>
        /// <param name="sysLocation">location</param>
        /// <param name="sysContact">contact</param>
        /// <returns>true if success</returns>
        public bool writePropertiesToDevice(int printerID, string ipAddress, string ipxAddress, string macAddress, string sysObjectID, string sysName, string sysLocation, string sysContact)
        {
            bool retVal = true;

            // create hashtable and populate it with DiscoveryInfo structure
            System.Collections.Hashtable htDipid = new System.Collections.Hashtable();

            try
            {
                DiscoveryInfo di = new DiscoveryInfo();

                di.PrinterID = printerID;
                di.IPAddress = ipAddress;
                di.IPXAddress = ipxAddress;
                di.MACAddr = macAddress;
                di.SysObjID = sysObjectID;

                System.Collections.ArrayList al = new System.Collections.ArrayList();
                al.Add(di);

                SetSysName ssn = new SetSysName();
                ssn.sysName = sysName;
                al.Add(ssn);

                SetSysLocation ssl = new SetSysLocation();
                ssl.sysLocation = sysLocation;
                al.Add(ssl);

                SetSysContact sc = new SetSysContact();
                sc.sysContact = sysContact;
                al.Add(sc);

                htDipid.Add(printerID, al);

                // get all necessary info
                CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
                // The same mask as in doSNMPNameAndLocationSet; the order in which the set entries
                // are queued does not affect which attributes are selected.
                long attrsFound = 1097728L; // set sys name, location and contact

                deviceInfo.GetDeviceInfo(ref htDipid, attrsFound);
                deviceInfo.Cleanup();

                // see if all values write...
                al = (System.Collections.ArrayList)htDipid[printerID];
                if (al == null)
                    return false;
                di = (DiscoveryInfo)al[0];

                if ((CXrxDevStatus)di.Status != CXrxDevStatus.ATR_FOUND)
                    retVal = false;
                else
                {
                    // Update Database
                    RecordUpdater ru = new RecordUpdater(printerID, "printer", this.Dsn, "p_printerID");

                    DataRow printerRow = ru.Row;

                    printerRow["p_printerName"] = sysName;
                    printerRow["p_location"] = sysLocation;
                    printerRow["p_sysContact"] = sysContact;

                    // The database update and the queue sync run inside the try, so if either
                    // throws, the method returns false even though the device was already written.
                    ru.Update();

                    // Do Copy if enabled... (Pro only)
                    if (this.CWWPro)
                    {
                        // The queue location sync only runs when the sync source is 2 and bit 2 is
                        // set in the destination mask.
                        if ((GS.gs_locSyncSource == 2)
                        && ((GS.gs_locSyncDest & 2) > 0))
                        {
                            SchedLocationSync schedSync = new SchedLocationSync(GS);
                            schedSync.syncQueues(printerID, sysLocation);
                        };
                    }
                }
            }// try
            catch (Exception e_ex)
            {
                ErrorLog.getInstance().logError("Device.writePropertiesToDevice caught exception.",e_ex);
                retVal = false;
            }// catch

            return retVal;
        }//writePropertiesToDevice


        /// <summary>
        /// Retrieves the supported languages for a specific device as well as the lock val
        /// </summary>
        /// <param name="printerID">
        /// printer id
        /// </param>
        /// <param name="LangID">
        /// language id used for the display names
        /// </param>
        /// <param name="locked">
        /// true if the console is locked
        /// </param>
        /// <param name="supportedLanguages">
        /// list item collection
        /// </param>
        /// <returns>
        /// true for success
        /// </returns>
        public bool GetDeviceSupportedLanguagesAndConsoleLock(int printerID, string LangID,
               out bool locked, out ListItemCollection supportedLanguages, out int currentConsoleLanguage, out int currentPrinterLanguage)
        {
            supportedLanguages = new ListItemCollection();
            currentConsoleLanguage = -1;
            currentPrinterLanguage = -1; // Invalid values
            PrinterLocalizationTable localizationTable;

            // An empty localization table is treated as failure because there would be nothing to
            // choose from.
            if (!GetDeviceSupportedLanguagesAndConsoleLock(printerID,
                out locked, out localizationTable))
                return false;
            else if ((localizationTable.LocalizationEntries == null) || (localizationTable.LocalizationEntries.Count == 0))
                return false; // Nothing to set

            PrinterLocalizationEntry localizationEntry;
            for (int n = 0; n < localizationTable.LocalizationEntries.Count; n++)
            {
                localizationEntry = (PrinterLocalizationEntry)localizationTable.LocalizationEntries[n];
                // Entries without both a language and a country are skipped, so n indexes the
                // device table, not the list. The current-language indexes are taken from the
                // list itself.
                if ( ((object)localizationEntry.prtLocalizationLanguage != null) &&
                    ((object)localizationEntry.prtLocalizationCountry != null) &&
                    (localizationEntry.prtLocalizationLanguage.Length > 0) &&
                    (localizationEntry.prtLocalizationCountry.Length > 0) )
                {
                    string displayName = Common.getLanguageAndCountryForDevices
                        (localizationEntry.prtLocalizationLanguage, localizationEntry.prtLocalizationCountry, LangObject, LangID);
                    // The value has the form "language,country,index", and callers split it on
                    // commas to get the index they set later.
                    string listItemValue = string.Format("{0},{1},{2}", localizationEntry.prtLocalizationLanguage,
                        localizationEntry.prtLocalizationCountry, localizationEntry.prtLocalizationIndex);

                    supportedLanguages.Add(new ListItem(displayName, listItemValue));

                    // See if this is the current language
                    if (localizationEntry.prtLocalizationIndex == localizationTable.prtConsoleLocalization)
                        currentConsoleLanguage = supportedLanguages.Count - 1;
                    if (localizationEntry.prtLocalizationIndex == localizationTable.prtGeneralCurrentLocalization)
                        currentPrinterLanguage = supportedLanguages.Count - 1;
                };
            };

            return (supportedLanguages.Count > 0);
        }//GetDeviceSupportedLanguagesAndConsoleLock
        

        /// <summary>
        /// Retrieves the supported languages for a specific device as well as the lock val
        /// </summary>
        /// <param name="printerID">printer id</param>
        /// <param name="locked">true if the console is locked</param>
        /// <param name="localizationTable">localization table object</param>
        /// <returns>true for success</returns>
        private bool GetDeviceSupportedLanguagesAndConsoleLock(int printerID,
               out bool locked, out PrinterLocalizationTable localizationTable)
        {
            // create hashtable and populate it with DiscoveryInfo structure
            System.Collections.Hashtable htDipid = new System.Collections.Hashtable();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            DiscoveryInfo discoveryInfo = new DiscoveryInfo();
            CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);

            locked = false;
            localizationTable = new PrinterLocalizationTable();
            // The list is set up before anything can fail, so callers never see a null
            // LocalizationEntries on the early-return paths.
            localizationTable.LocalizationEntries = new System.Collections.ArrayList(); // Create an empty list

            // Get device info; per mib spec, we use the tmp language field to retrieve the supported languages (can still be reset if unsupported)
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            using (IDataReader dr = deviceDB.getDeviceByPrinterID(printerID))
            {
                if (!dr.Read())
                    return false;

                // Only network devices are queried; any other type returns false without
                // contacting the device.
                PrinterType deviceType = (PrinterType)getDBInt32(dr, "p_type");
                if (deviceType != PrinterType.Network)
                    return false; // Unsupported device type

                discoveryInfo.PrinterID = printerID;
                discoveryInfo.IPAddress = getDBString(dr, "p_ipAddress");
                discoveryInfo.IPXAddress = Common.getIPXAddressString(getDBString(dr, "p_ipxNetwork"), getDBString(dr, "p_ipxAddress"));
                discoveryInfo.MACAddr = getDBString(dr, "p_macAddress");
                discoveryInfo.SysObjID = getDBString(dr, "p_sysObjectID");
            }

            arrayList.Add(discoveryInfo);
            htDipid.Add(printerID, arrayList);

            // get all necessary info

            long attrsFound = 16785408L; // console localization value and supported languages

            deviceInfo.GetDeviceInfo(ref htDipid, attrsFound);
            deviceInfo.Cleanup();

            // see if all values write...
            arrayList = (System.Collections.ArrayList)htDipid[printerID];
            if (arrayList == null)
                return false;

            for (int n = 0; n < arrayList.Count; n++)
            {
                // The results are matched by runtime type name, so renaming either result class
                // silently stops it from being picked up.
                switch (arrayList[n].GetType().Name)
                { 
                    case "PrinterConsoleLocalizationAndLockConsole":
                        PrinterConsoleLocalizationAndLockConsole consoleInfo = (PrinterConsoleLocalizationAndLockConsole)arrayList[n];
                        lockConsole lockVal = consoleInfo.lckVal;
                        locked = (lockVal == lockConsole.OFFLINE_CONSOLE_LOCKED);
                        break;
                    case "PrinterLocalizationTable":
                        localizationTable = (PrinterLocalizationTable)arrayList[n];
                        break;
                }
            }

            return true; // success
        }//GetDeviceSupportedLanguagesAndConsoleLock()

        /// <summary>
        /// Builds the addressing info for network and unsupported devices only; any other type, or
        /// an unknown ID, gives null.
        /// </summary>
        public DiscoveryInfo GetDiscoveryInfo(int printerID)
        {
            DiscoveryInfo discoveryInfo = null;

            // Get device info
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            using (IDataReader dr = deviceDB.getDeviceByPrinterID(printerID))
            {
                if (!dr.Read())
                    return null;                

                PrinterType deviceType = (PrinterType)getDBInt32(dr, "p_type");
                if (deviceType != PrinterType.Network && deviceType != PrinterType.Unsupported)
                    return null;

                discoveryInfo = new DiscoveryInfo();
                discoveryInfo.PrinterID = printerID;
                discoveryInfo.IPAddress = getDBString(dr, "p_ipAddress");
                discoveryInfo.IPXAddress = Common.getIPXAddressString(getDBString(dr, "p_ipxNetwork"), getDBString(dr, "p_ipxAddress"));
                discoveryInfo.MACAddr = getDBString(dr, "p_macAddress");
                discoveryInfo.SysObjID = getDBString(dr, "p_sysObjectID");
            }

            return discoveryInfo;
        }

        /// <summary>
        /// Sets the console and mib language and lock console setting on the device
        /// </summary>
        /// <param name="printerID">printer id</param>
        /// <param name="locked">lock switch</param>
        /// <param name="consoleLanguageIndex">index of console language</param>
        /// <param name="consoleLanguage">console language</param>
        /// <param name="consoleCountry">console country</param>
        /// <param name="printerLanguageIndex">index of printer language</param>
        /// <param name="printerLanguage">printer language</param>
        /// <param name="printerCountry">printer country</param>
        /// <returns>true if success</returns>
        public bool SetDeviceLanguagesAndConsoleLock(int printerID, bool locked,
              int consoleLanguageIndex, string consoleLanguage, string consoleCountry,
              int printerLanguageIndex, string printerLanguage, string printerCountry)
        {
            // create hashtable and populate it with DiscoveryInfo structure
            System.Collections.Hashtable htDipid = new System.Collections.Hashtable();
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            DiscoveryInfo discoveryInfo = new DiscoveryInfo();
            CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);

            // Get device info
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            using (IDataReader dr = deviceDB.getDeviceByPrinterID(printerID))
            {
                if (!dr.Read())
                    return false;

                PrinterType deviceType = (PrinterType)getDBInt32(dr, "p_type");
                if (deviceType != PrinterType.Network)
                    return false; // Unsupported device type

                discoveryInfo.PrinterID = printerID;
                discoveryInfo.IPAddress = getDBString(dr, "p_ipAddress");
                discoveryInfo.IPXAddress = Common.getIPXAddressString(getDBString(dr, "p_ipxNetwork"), getDBString(dr, "p_ipxAddress"));
                discoveryInfo.MACAddr = getDBString(dr, "p_macAddress");
                discoveryInfo.SysObjID = getDBString(dr, "p_sysObjectID");

                arrayList.Add(discoveryInfo);
            }

            // get all necessary info
            long attrsFound = 2228224L; // locking console and setting language (console and 'mib')

            SetPrinterLanguage setPrinterLanguage = new SetPrinterLanguage();
            setPrinterLanguage.ConsoleLanguage = consoleLanguageIndex;
            setPrinterLanguage.MIBLanguage = printerLanguageIndex;
            arrayList.Add(setPrinterLanguage);

            SetSystemConsole setsystemconsole = new SetSystemConsole();
            setsystemconsole.systemConsoleOff = locked;
            arrayList.Add(setsystemconsole);

            htDipid.Add(printerID, arrayList);

            deviceInfo.GetDeviceInfo(ref htDipid, attrsFound);
            deviceInfo.Cleanup();

            // see if all values write...
            arrayList = (System.Collections.ArrayList)htDipid[printerID];
            if (arrayList == null)
                return false;

            discoveryInfo = (DiscoveryInfo)arrayList[0];
            if ((CXrxDevStatus)discoveryInfo.Status != CXrxDevStatus.ATR_FOUND)
                return false;

            // update database
            RecordUpdater ru = new RecordUpdater(printerID, "printer", Dsn, "p_printerID");
            DataRow drPrinterRow = ru.Row;
            // Only the language and country strings are stored; the lock state and the indexes are
            // not saved.
            drPrinterRow["p_prtMibLang"] = printerLanguage;
            drPrinterRow["p_prtMibCountry"] = printerCountry;
            drPrinterRow["p_prtConsoleLang"] = consoleLanguage;
            drPrinterRow["p_prtConsoleCountry"] = consoleCountry;
            ru.Update();
            return true;
        }//SetDeviceLanguagesAndConsoleLock()


        /// <summary>
        /// Chooses what label to show: the HTML-encoded name, then the IP address, then the IPX
        /// address, then a localized "unknown". IP and IPX values are returned unencoded.
        /// </summary>
        public static string getPrinterDisplayName(IDataReader dr, bool addIcon, LanguageDictionary LangObject, string LangID)
        {
            string displayName;
            string printerName = Common.getDBStringEmpty(dr, "p_printerName");
            string ipAddress = Common.getDBStringEmpty(dr, "p_ipAddress");
            string ipxNetwork = Common.getDBStringEmpty(dr, "p_ipxNetwork");
            string ipxAddress = Common.getDBStringEmpty(dr, "p_ipxAddress");
            string dnsName = Common.getDBStringEmpty(dr, "p_dnsName");

            // A name made only of whitespace counts as missing, but when a name is used it is used
            // without trimming.
            if (printerName.Trim().Length > 0)
            {
                displayName = MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(printerName);
            }
            else if (ipAddress.Length > 0)
            {
                displayName = ipAddress;
            }
            else if (ipxNetwork.Length > 0 && ipxAddress.Length > 0)
            {
                displayName = Common.getIPXAddressString(ipxNetwork, ipxAddress);
            }
            else
            {
                displayName = LangObject.getString(LangID, "SDE_UNKNOWN");
            }

            return displayName;
        }

        /// <summary>Deletes the printers at once, on this thread (no worker task to report progress to).</summary>
        public void deletePrinters(System.Collections.ArrayList printerIDs, IGlobalSettings gs, LanguageDictionary LangObject, string strRemoteUserAddress, string strRemoteUserID)
        {
            deletePrinters(printerIDs, gs, LangObject, strRemoteUserAddress, strRemoteUserID, 0, null);
        }

        /// <summary>
        /// Deletes printers from AMR groups, Discovery and the database, along with family-specific
        /// popup and configuration data, then remaps queues. When awo is given, progress is
        /// reported and the loop stops early if the task is cancelled.
        /// </summary>
        public void deletePrinters(System.Collections.ArrayList printerIDs, IGlobalSettings gs, LanguageDictionary LangObject, string strRemoteUserAddress, string strRemoteUserID, int taskID, AsyncWorkerObject awo)
        {
            string langId = "";

            if (awo != null)
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily != default(FamilyType))
                {
                    this.GS = gs;
                }
                langId = awo.GetTaskInfo(taskID).LangID;
            }


            int remainingItemsNum = 0;
            double remainingItemsPercent = 0;

            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            PrinterServicesDB psdb = new PrinterServicesDB(GS.Dsn);
            IDiscovery discovery = Common.getDiscovery();

            /* We need to call removeprinterfromamrgroup here because DeviceService.deletePrinters() calls Device.deletePrinters()
            * directly which removed the printers from all database but not in amr group... 
            */
            bool isPrinterInGroup;
            Metering metering = new Metering(GS);

            string printerIDs1 = "";
            foreach (int printerID in printerIDs)
            {
                isPrinterInGroup = psdb.getInGroupStatusByPrinterID(printerID);
                if (isPrinterInGroup)
                {
                    // The IDs are joined with '+'; for example, IDs 4 and 9 give "4+9+", and the
                    // trailing '+' is cut off below.
                    printerIDs1 = printerIDs1 + printerID.ToString() + '+';
                }
            }

            if (printerIDs1.Length > 0)
            {
                printerIDs1 = printerIDs1.Substring(0, printerIDs1.Length - 1);
                metering.RemovePrnFromAMRGroup(printerIDs1, true, strRemoteUserAddress, strRemoteUserID);
            }

            DEVICESTATUS deviceStatus = DEVICESTATUS.FAILED;
            E_TRISTATE ip_localHost = E_TRISTATE.UNKNOWN;

            PopupQueueDB popupQDB = new PopupQueueDB(GS.Dsn);
            int printerType = 0;

            foreach (int privID in printerIDs)
            {
                printerType = deviceDB.getPrinterType(privID);

                // we have to deregister the printer
                string ipAddress = deviceDB.getDeviceIPAddressByPrinterID(privID);
                // Pull-scan and fax-out entries are never sent to Discovery for deletion.
                if (printerType != (int)PrinterType.PullScan &&
                    printerType != (int)PrinterType.FaxOut)
                {
                    string macAddress = deviceDB.getMACAddressByPrinterID(privID);

                    // The Discovery status and local-host results are ignored; the database row is
                    // deleted whatever they say.
                    if (ipAddress.Length > 0 || macAddress.Length > 0)
                        discovery.DeleteDevice(macAddress, ipAddress, false, out deviceStatus, out ip_localHost);
                }
                // if we got here, we have issues deregistering IP... so ignore it for now..
                deviceDB.deleteDevice(privID);

                //To delete popup messages from popupqueue table

                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    // The IP address is read before deleteDevice because the popup rows are keyed
                    // by IP and the printer row is gone after that call.
                    popupQDB.Delete(ipAddress);
                }

                //To delete configuration set by printerid
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                {
                    // The Printer object is built here, after deleteDevice has already run for
                    // this ID.
                    Obrefen.CWW.CWWLib.ConfigurationSet.Printer printer = new Obrefen.CWW.CWWLib.ConfigurationSet.Printer(privID);

                    Obrefen.CWW.CWWLib.ConfigurationSet.ConfigurationSetDB.DeleteByConfSetUID(printer.p_uniqueID,this.GS.Dsn);
                }

                // if we are here, printer is deleted, we can set progress bar if necessary
                if (awo != null)
                {
                    if (awo.ContinueTask(taskID))
                    {
                        remainingItemsNum++;
                        // Progress is based on the full list; for example, 3 of 4 printers gives
                        // 75.
                        remainingItemsPercent = (((double)remainingItemsNum) / ((double)printerIDs.Count)) * 100.0;
                        // Cancelling is checked after each delete, so the printer just deleted
                        // stays deleted and the remaining printers are left alone.
                        awo.UpdateTaskStatus(taskID, System.Convert.ToInt32(remainingItemsPercent));
                    }
                    else
                    {
                        // Task aborted
                        break;
                    }
                }
            }//foreach

            // Need to run the printer/queue mapping to ensure any queues that were mapped 
            // to any deleted printers are placed back into discovery so they can look for another one..
            if (AppCapabilities.NeedQueuesFunctionality == true)
            {
                Queue queues = new Queue(this.GS);
                // The queues are remapped after the loop, even if it stopped early, so queues
                // pointing at deleted printers can be mapped again.
                queues.mapQueuesToPrinters(true, -1, E_DiscoveryType.DiscCEMMON);
                queues = null;
            }

            return;
        }//deletePrinters


        public string GetPrinterIPAddress(int printerID)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            return deviceDB.getDeviceIPAddressByPrinterID(printerID);
        }

        public Guid GetPrinterGUIDByPrinterID(int printerID)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            return deviceDB.GetPrinterGUIDByPrinterID(printerID);
        }


        /// <summary>
        /// Any database error, such as a missing printer, is reported as PrinterType.Unknown
        /// instead of throwing.
        /// </summary>
        public PrinterType getPrinterType(int intPrinterID)
        {
            PrinterType pt;

            try
            {
                DeviceDB db = new DeviceDB(GS.Dsn);
                pt = (PrinterType)(db.getPrinterType(intPrinterID));
            }
            catch (Exception)
            {
                pt = PrinterType.Unknown;
            }

            return pt;
        }
    }// class

}// namespace
