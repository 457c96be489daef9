/*
 * A scheduled task that refreshes device data for in-scope printers through a connection created
 * once in the constructor. Each wake-up loads the in-scope list and calls UpdateXSMDeviceData for
 * every printer. A non-empty parameter first narrows the list to the printer whose association ID
 * matches it.
 */
namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Web.Services.Protocols;
    using Obrefen.CWW.Discovery;
    using CaldaNex.Process.CommunicationProxy;
    using CaldaNex.Utilities;
    using System.Xml.Serialization;
    using System.IO.Compression;

    public class SchedXSMDeviceDataAsync : SchedXSMDeviceData
    {
        /// <summary>
        /// The same _connection is reused by every later wake-up of this instance.
        /// </summary>
        public SchedXSMDeviceDataAsync()
            : base()
        {

            WakeUpEvent += new wakeUpDelegate(SchedXSMDeviceDataAsync_WakeUpEvent);
            _connection = XSMController.XDMConnection.CreateConnection();
        }

        /// <summary>
        /// The attempted and answered counts are always 0. success turns true only if every printer
        /// is processed without an exception.
        /// </summary>
        public void SchedXSMDeviceDataAsync_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            if (this.Verbose)
            {
                ErrorLog.getInstance().logInfo(string.Format("Beginning SchedXSMDeviceDataAsync task.  strPara = {0}", string.IsNullOrEmpty(strParam) ? "Null" : strParam));
            }
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            try
            {
                DeviceDB deviceDB = new DeviceDB(this.GS.Dsn);
                List<InscopePrinter> printers = null;

                //getinscope
                printers = GetInscopePrinters(deviceDB);

                // The match uses string.Equals, which is ordinal and case-sensitive.
                if (!string.IsNullOrEmpty(strParam))
                {
                    if (printers != null)
                    {
                        InscopePrinter myPrinter = printers.Find(x => x.associationID.Equals(strParam));
                        printers.Clear();
                        if (printers != null)
                            printers.Add(myPrinter);
                    }

                }
                if (printers != null)
                {
                    foreach (InscopePrinter p in printers)
                    {
                        // Printers are updated one at a time, in list order; an exception stops
                        // the remaining updates and is logged below.
                        SchedXSMDeviceData.UpdateXSMDeviceData(p.printerID, p.associationID, this._connection, deviceDB, true, false);
                    }

                }


                if (this.Verbose)
                {
                    ErrorLog.getInstance().logInfo("SchedXSMDeviceDataAsync task Completed");
                }

                success = true;
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.ToString());
            }
            catch (SoapException se)
            {
                ErrorLog.getInstance().logError(se.ToString());
            }
            catch (ArgumentException ae)
            {
                ErrorLog.getInstance().logError(ae.ToString());
            }
            catch (InvalidCastException ice)
            {
                ErrorLog.getInstance().logError(ice.ToString());
            }
            catch (InvalidOperationException ioe)
            {
                ErrorLog.getInstance().logError(ioe.ToString());
            }
            catch (FormatException fe)
            {
                ErrorLog.getInstance().logError(fe.ToString());
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logError(e.ToString());
            }
        }
    }
}
