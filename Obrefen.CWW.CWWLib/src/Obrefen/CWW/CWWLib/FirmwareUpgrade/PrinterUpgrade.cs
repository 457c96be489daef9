using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Management;

using TypeDef = Obrefen.CWW.Discovery.XrxDiscovery;
using Obrefen.CWW.Discovery.Firmware;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    // Implementation by subclasses
    public abstract class PrinterUpgrade : FirmwareUpgradeBase
    {
        protected PrinterUpgradeDataAccess m_puda = null;

        protected int m_printerId = -1; // printer id
        protected int m_printerUpgradeId = -1; // geezer row in the driver table
        protected Task m_parentTask = null; // copy of the parent task
        protected bool m_finished = false; // represents the ending case
        protected int m_attempts = 0; // how many times has this row tried

        private FirmwareUpgradeEnums.PrinterUpgradeStatus m_operationStatus;

        protected string m_deviceUserName = String.Empty;
        protected string m_deviceCodeword = String.Empty;

        protected bool m_firmwarePatchEnabled = false;

        /// <summary>
        /// Constructor with DB id and object hook
        /// </summary>
        /// <param name="id">DB id</param>
        public PrinterUpgrade(int printerUpgradeId, int printerId)
        {
            // A placeholder Task is created only when the platform family is not the default
            // value; otherwise Parent stays null until set, and PollCountMaximum would fail on it.
            if (ApplicationEntitlement.getInstance().PlatformFamily != default(FamilyType))
            {
                m_parentTask = new Task(); // pretend parent
            }

            m_printerUpgradeId = printerUpgradeId; // hook to the printerupgrade row in the database
            m_printerId = printerId;

            m_puda = new PrinterUpgradeDataAccess(printerUpgradeId, printerId);
            m_operationStatus = m_puda.OperationStatus;
        }

        //
        // Members
        //
        /// <summary>
        /// Singular operation, so that any task can from serialization can plug in a unique logic.
        /// 
        /// Note:   :)    This is now abstract to disable the default behaviour without 
        ///              lots of documentation.  
        /// </summary>
        public abstract void upgrade();

        /// <summary>
        /// Gets the parent task for this action
        /// </summary>
        public Task Parent
        {
            get { return m_parentTask; }
            set { m_parentTask = value; }
        }

        public FirmwareUpgradeEnums.PrinterUpgradeStatus OperationStatus
        {
            get
            {
                return m_operationStatus;
            }
            // The setter writes through to the data access object so the stored status always
            // matches the in-memory one.
            set
            {
                m_operationStatus = value;

                m_puda.OperationStatus = m_operationStatus;
            }
        }

        /// <summary>
        /// Pre printer upgrade process status
        /// </summary>
        public FirmwareUpgradeEnums.PrinterUpgradePreStatus PreStatus
        {
            set { m_puda.PreStatus = value; }
        }

        /// <summary>
        /// Get Printer Upgrade Post Status by checkEveryTotal
        /// </summary>
        /// <param name="checkEveryTotal"></param>
        /// <returns></returns>
        public FirmwareUpgradeEnums.PrinterUpgradePostStatus GetPrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal)
        {
            return m_puda.GetPrinterUpgradePostStatusByCheckEveryTotal(checkEveryTotal);
        }

        /// <summary>
        /// Update Printer Upgrade Post Status for each check every total
        /// </summary>
        /// <param name="checkEveryTotal"></param>
        /// <param name="postStatus"></param>
        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal, FirmwareUpgradeEnums.PrinterUpgradePostStatus postStatus)
        {
            m_puda.UpdatePrinterUpgradePostStatusByCheckEveryTotal(checkEveryTotal, postStatus);
        }

        /// <summary>
        /// Get Printer Upgrade Post Statuses
        /// </summary>
        /// <returns></returns>
        public DataTable GetPrinterUpgradePostStatuses()
        {
            return m_puda.GetPrinterUpgradePostStatuses();
        }

        /// <summary>
        /// Get Final Printer Upgrade Post Statuses
        /// </summary>
        /// <returns></returns>
        public DataTable GetFinalPrinterUpgradePostStatuses()
        {
            return m_puda.GetFinalPrinterUpgradePostStatuses();
        }

        public FirmwareUpgradeEnums.PrinterUpgradeSendStatus SendStatus
        {
            get { return m_puda.SendStatus; }
            set { m_puda.SendStatus = value; }
        }

        public string IPAddress
        {
            get { return m_puda.IPAddress; }
        }


        public string DeviceUserName
        {
            get { return m_deviceUserName; }
            set { m_deviceUserName = value; }
        }

        public string DeviceCodeWord
        {
            get { return m_deviceCodeword; }
            set { m_deviceCodeword = value; }
        }

        public DateTime PollDate
        {
            get { return m_puda.PollDate; }
            set { m_puda.PollDate = value; }
        }

        public int PollCount
        {
            get { return m_puda.PollCount; }
            set
            {
                m_puda.PollCount = value;
                // Finished is set once the new count reaches the maximum.
                if (value >= PollCountMaximum)
                {
                    Finished = true;
                }
            }
        }

        /// <summary>
        /// Integer division of the parent task's CheckForUpTo by CheckEvery, e.g. 60 and 15 give 4;
        /// a zero CheckEvery throws DivideByZeroException.
        /// </summary>
        public int PollCountMaximum
        {
            get
            {
                return (m_parentTask.CheckForUpTo) / m_parentTask.CheckEvery;
            }
        }

        public bool isOnline { get { return m_puda.isOnline(); } }

        /// <summary>
        /// Is the task finished
        /// </summary>
        public bool Finished
        {
            get { return m_finished; }
            set { m_finished = value; }
        }

        /// <summary>
        /// How many times has the upgrade task tried
        /// </summary>
        public int Attempts
        {
            get { return m_puda.Attempts; }
            set { m_puda.Attempts = value; }
        }

        public int PrinterId
        {
            get { return m_printerId; }
        }
        public int PrinterUpgradeId
        {
            get { return m_printerUpgradeId; }
        }

        public bool DeviceCommunicating
        {
            get { return m_puda.DeviceCommunicating; }
        }

        public string OriginalFirmware
        {
            get
            {
                return m_puda.OriginalFirmware;
            }
        }
        public string FinalFirmware
        {
            get
            {
                return m_puda.FinalFirmware;
            }
        }

        public void SetOriginalFirmware()
        {
            m_puda.SetOriginalFirmware();
        }

        public void SetFinalFirmware()
        {
            m_puda.SetFinalFirmware();
        }

        public bool FirmwarePatchEnabled
        {
            get { return m_firmwarePatchEnabled; }
            set { m_firmwarePatchEnabled = value; }
        }

    } // End PrinterUpgrade class

    /// <summary>
    /// Plain list type used to pass batches of upgrades to polling.
    /// </summary>
    public class PrinterUpgradeCollection : List<PrinterUpgrade>
    {
        public PrinterUpgradeCollection()
            : base()
        {
        }
    } // End PrinterTaskUpgradeCollection class

    /// <summary>
    /// Runs one printer's upgrade on a thread pool thread and retries it until it completes or the
    /// retry limit is reached.
    /// </summary>
    public class UpgradePrinterThread
    {
        private PrinterUpgrade _printer;
        public UpgradePrinterThread(PrinterUpgrade printer)
        {
            this._printer = printer;
        }
        public void ThreadPoolCallback(object threadContext)
        {
            // The context must be a boxed int or the cast throws InvalidCastException; the index
            // itself is not used further.
            int ThreadIndex = (int)threadContext;

            // wrap upgrade on the object, provide updates and checks
            do
            {
                try
                {
                    // wrap upgrade on the object, provide updates and checks
                    this._printer.upgrade();
                }
                catch (ObjectDisposedException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (System.Net.ProtocolViolationException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (InvalidOperationException ioe) // InvalidOperation
                {
                    // The exception message may name a send status; it is parsed
                    // case-insensitively, and if parsing fails GeneralError is kept.
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError; // called GeneralError to indicate unknown code, not general error.
                    if (ioe.Message != null && ioe.Message.Length > 0)
                    {
                        try
                        {
                            // Any enum name or numeric string in the message is accepted, so an
                            // unrelated message that happens to match sets that status.
                            sendStatus = (FirmwareUpgradeEnums.PrinterUpgradeSendStatus)Enum.Parse(typeof(FirmwareUpgradeEnums.PrinterUpgradeSendStatus), ioe.Message, true); // this is loose.  You could potentially set the status to the worst.
                        }
                        catch (ArgumentNullException ane)
                        {
                            ErrorLog.getInstance().logWarning("Firmware upgrade unable to parse error. ex2=" + ane.ToString() + "\n ex=" + ioe.ToString());
                        }
                        catch (ArgumentException ae)
                        {
                            ErrorLog.getInstance().logWarning("Firmware upgrade unable to parse error. ex2=" + ae.ToString() + "\n ex=" + ioe.ToString());
                        }
                        catch (OverflowException oe)
                        {
                            ErrorLog.getInstance().logWarning("Firmware upgrade unable to parse error. ex2=" + oe.ToString() + "\n ex=" + ioe.ToString());
                        }
                    }
                    this._printer.SendStatus = sendStatus;
                }
                catch (ArgumentNullException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (ArgumentOutOfRangeException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (ArgumentException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (NotSupportedException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (FileNotFoundException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (DirectoryNotFoundException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (PathTooLongException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (IOException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (System.Security.SecurityException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                catch (UnauthorizedAccessException)
                {
                    FirmwareUpgradeEnums.PrinterUpgradeSendStatus sendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    this._printer.SendStatus = sendStatus;
                }
                finally
                {
                    // we always track that a printer was up.
                    this._printer.Attempts++;
                }
            }
            while ((_printer.SendStatus != FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Completed) && _printer.Attempts < FirmwareUpgradeGlobals.PrinterUpgradeRetry + 1);
        }
    }

}
