using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.DotNetLib.Print;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib.FeatureInstallation
{
    /// <summary>
    /// Sends one feature-installation file straight to every printer listed for a task and records
    /// a status per printer.
    /// </summary>
    public class FeatureInstallationTask
    {
        protected static GlobalSettings GS
        {
            get
            {
                return GlobalSettings.getInstance();
            }
        }

        private String m_strFileName = string.Empty;
        private String m_filepath = string.Empty;
        private int m_taskstatus = 0;
        int fiTaskID = 0;
        private DeviceDB m_deviceDB = null;
        private FeatureInstallationSettingsDB m_fInstallationDB = null;
        private FeatureInstallationPrintersDB m_fInstallationPrinterDB = null;
        Obrefen.DotNetLib.Print.PrintDirect printDirect = null;

        public FeatureInstallationTask() { }

        public FeatureInstallationTask(String taskId)
        {
            this.fiTaskID = Convert.ToInt32(taskId);
            this.m_fInstallationDB = new FeatureInstallationSettingsDB(FeatureInstallationTask.GS.Dsn);
            // Only the first row is read. If no row exists, the indexer throws; a DBNull value
            // fails the string cast.
            using (IDataReader ir = this.m_fInstallationDB.getFeatureInstallationSettingById(Convert.ToInt32(taskId)))
            {
                ir.Read();
                this.m_strFileName = ((string)ir["fis_fileName"]);
                this.m_filepath = ((string)ir["fis_filePath"]);
            }
            this.printDirect = new PrintDirect();
        }

        public string FileName
        {
            set { this.m_strFileName = value; }
            get { return m_strFileName; }
        }

        public string FilePath
        {
            set { this.m_filepath = value; }
            get { return m_filepath; }
        }

        public int TaskStatus
        {
            get
            {
                return this.m_taskstatus;
            }
            set
            {
                this.m_taskstatus = value;
            }
        }

        /// <summary>
        /// The per-printer status is 2 when the send succeeded and 1 otherwise. The task is left
        /// marked Running, not Completed.
        /// </summary>
        public void start()
        {
            this.m_fInstallationPrinterDB = new FeatureInstallationPrintersDB(FeatureInstallationTask.GS.Dsn);
            List<Int32> ids = this.m_fInstallationPrinterDB.getPrinterListById(this.fiTaskID);
            this.m_deviceDB = new DeviceDB(FeatureInstallationTask.GS.Dsn);
            for (int i = 0; i < ids.Count; i++)
            {
                PrintDirectError pErr = DirectPrinterFeatureInstallation(this.m_deviceDB.getDeviceIPAddressByPrinterID(ids[i]), this.m_filepath);
                this.m_fInstallationPrinterDB.setPrinterStatus(this.fiTaskID, ids[i], (pErr == PrintDirectError.NO_ERROR) ? 2 : 1);
            }
            this.TaskStatus = (int)FeatureInstallationEnums.TaskStatus.Running;
        }

        /// <summary>
        /// Raw port 9100 is tried first, and LPR on port 515 only if that fails. The result is
        /// INVALID_ARGUMENTS when one of the caught exceptions is thrown.
        /// </summary>
        public Obrefen.DotNetLib.Print.PrintDirectError DirectPrinterFeatureInstallation(string ipAddress, string pathAndFileName)
        {
            PrintDirectError retval = PrintDirectError.INVALID_ARGUMENTS;

            try
            {
                retval = this.printDirect.sendFileRaw(ipAddress, pathAndFileName, (int)FeatureInstallationEnums.PrinterPort.Port9100);

                if (retval != PrintDirectError.NO_ERROR)
                {
                    retval = this.printDirect.sendFileRaw(ipAddress, pathAndFileName, (int)FeatureInstallationEnums.PrinterPort.LPR);
                }
            }
            catch (ArgumentException eae)
            {
                ErrorLog.getInstance().logInfo(eae.Message);
            }
            catch (NotSupportedException ens)
            {
                ErrorLog.getInstance().logInfo(ens.Message);
            }
            catch (System.IO.IOException eio)
            {
                ErrorLog.getInstance().logInfo(eio.Message);
            }
            catch (System.Security.SecurityException es)
            {
                ErrorLog.getInstance().logInfo(es.Message);
            }
            catch (UnauthorizedAccessException eue)
            {
                ErrorLog.getInstance().logInfo(eue.Message);
            }

            return retval;
        }
    }
}
