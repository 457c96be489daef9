using System;
using System.Text;
using System.Data.SqlClient;
using CaldaNex.Process;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;
using CaldaNex.ConstantsLib;
using RemoteDeviceManagement = Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Schedule event that calls into XSM
    /// to get a list of Customers and Chargeback Codes
    /// and then saves this data locally for display in
    /// XDM list boxes.
    /// </summary>

    public class SchedCustomerChargebackSync : SchedulerEvent
    {
        /// <summary>
        /// Also passed as the event name literal in the GlobalSettings constructor below.
        /// </summary>
        public const string SchedCustomerChargebackSyncEventName = "CustomerChargebackSync";

        #region Constructors

        /// <summary>
        /// The handler is registered only when syncing with XSM is enabled. Otherwise a wake-up has
        /// no effect.
        /// </summary>
        public SchedCustomerChargebackSync() : 
            base(false)
        {
            // only construct an scheduler sync type if the appropriate setting is enabled.  
            // otherwise, then don't bother
            if (GS.gs_SynchCustomersAndChargebackCodesWithXSM)
            {
                this.EventName = SchedCustomerChargebackSyncEventName;
                WakeUpEvent += new wakeUpDelegate(WakeUpEventHandler);
            }
        }//end Constructor

       /// <summary>
       /// Registers the handler regardless of the setting.
       /// </summary>
       public SchedCustomerChargebackSync(GlobalSettings GS) : 
            base(GS, "CustomerChargebackSync", false)
        {
            WakeUpEvent += new wakeUpDelegate(WakeUpEventHandler);
        }//end Constructor


        #endregion

        #region Public Methods (WakeUp and PerformSync)

        private void WakeUpEventHandler(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
          bool isSynced = false;
          success = false;
          devicesAttempted = devicesAnswered = 0;

          success = PerformSync();
        }//end WakeUpEventHandler


        /// <summary>
        /// Replaces all customer and chargeback data inside one transaction. Any failure rolls
        /// back, leaving the old data. Returns false on failure, since every exception is caught.
        /// </summary>
        public bool PerformSync()
        {
            bool syncSuccess = false;  //created to hold a function result


          SchedCustomerChargebackSyncDB chgCodeSyncDB = new SchedCustomerChargebackSyncDB(Dsn);  //Dsn, comes from base scheduler object exposed through SchedulerEvent
          RemoteDeviceManagement.GetCustomerDataCommandType getCustomerCommand = null;

          try
          {
            
//Begin a transaction ... 
            chgCodeSyncDB.BeginTransaction();

            //Get to a clean slate before updating the table with new data.
            syncSuccess = chgCodeSyncDB.Purge();
            // Throwing here lets the catch roll back and cancel the command.
            if(!syncSuccess) throw new System.InvalidOperationException("Purge of existing Customer and Chargeback Code data failed.");

            //Create the command request.
            getCustomerCommand = new RemoteDeviceManagement.GetCustomerDataCommandType();
            RemoteDeviceManagement.CommandType[] aCommands = new RemoteDeviceManagement.CommandType[] {getCustomerCommand};
            
            getCustomerCommand.id = System.Guid.NewGuid().ToString();
            getCustomerCommand.version = "1.0";
            getCustomerCommand.includeChargebackData = true;  //get data on first call only.
            // Page size comes from settings, and every page requests that size.
            getCustomerCommand.pageSize = Convert.ToString(GS.gs_SynchCustomersAndChargebackCodes_ChunkSize);

            //STORE THE COMMAND IN A TABLE...
            CommandInterpreterDB.AddCommandToQueue(getCustomerCommand, ActionLogConstants.ActionSource.Remote, "GetCustomerDataCommandType", "");
            // The command is queued as in progress before any data is requested.
            CommandInterpreterDB.UpdateCommandStatus(getCustomerCommand.id, RemoteDeviceManagement.CommandStatusDesc.InProgress); 


            //Send and receive the data...
            RemoteDeviceManagement.CommandPkgType pkgToSend = new RemoteDeviceManagement.CommandPkgType();

            pkgToSend.id = System.Guid.NewGuid().ToString();
            pkgToSend.version = "1.0";
            pkgToSend.sendDate = System.DateTime.Now;
            pkgToSend.command = aCommands;


            bool moreData = false;
            int pageCounter = 1;
            do 
            {
              //request the next page of data (incrementing the page count for each iteration)
                getCustomerCommand.pageNumber = pageCounter.ToString();
                // Chargeback data is requested only with page 1.
                getCustomerCommand.includeChargebackData = (pageCounter==1);

                string cmd = XMLSerializerUtils.SerializeObject(pkgToSend);
                byte[] sendBuffer = System.Text.Encoding.UTF8.GetBytes(cmd);

                // Verify that our XSM data came back.
                byte[][] _data = CommunicationManager.Instance().PollForData("GALDELOR_XDM_CustomerDataImport", sendBuffer);

                // A null reply aborts the whole sync and rolls it back. No partial data is kept.
                if (_data == null || _data[0] == null)
                    throw new System.Exception("Return value was null.");
                else
                {
                    //Load the Chargeback and Customer Data from Serialized XML Transport Document...
                    string strXML = System.Text.Encoding.UTF8.GetString(_data[0]);  

                    // An empty reply ends paging. Otherwise Load returns whether more pages
                    // remain.
                    if (string.IsNullOrEmpty(strXML))
                        moreData=false;
                    else
                        moreData = chgCodeSyncDB.Load(strXML);



                  pageCounter++;
                }//else
            } while (moreData);

//Commit a transaction ... 
            chgCodeSyncDB.CommitTransaction();
            // syncSuccess is still the Purge result here, so this records Complete.
            CommandInterpreterDB.UpdateCommandStatus(getCustomerCommand.id, syncSuccess ? RemoteDeviceManagement.CommandStatusDesc.Complete : RemoteDeviceManagement.CommandStatusDesc.Error); 


          }//try cmd result
          catch(SqlException sqlEx)
          {  
            // Each handler rolls back and cancels the command. The command is null only if the
            // failure came before it was created.
            chgCodeSyncDB.RollbackTransaction();
            if(getCustomerCommand!=null)
              CommandInterpreterDB.UpdateCommandStatus(getCustomerCommand.id, RemoteDeviceManagement.CommandStatusDesc.CommandCanceled); 
                    
            ErrorLog.getInstance().logError("Error synchronizing Customer and Chargeback data with XSM:", sqlEx);
            syncSuccess = false;
          }
          catch(System.Net.WebException webEx)
          {
            chgCodeSyncDB.RollbackTransaction();
            if (getCustomerCommand!=null)
              CommandInterpreterDB.UpdateCommandStatus(getCustomerCommand.id, RemoteDeviceManagement.CommandStatusDesc.CommandCanceled); 
            ErrorLog.getInstance().logError("Error synchronizing Customer and Chargeback data with XSM:", webEx);
            syncSuccess = false;
          }
          catch(System.InvalidOperationException InvOpnEx)
          {
            chgCodeSyncDB.RollbackTransaction();
            if (getCustomerCommand != null)
              CommandInterpreterDB.UpdateCommandStatus(getCustomerCommand.id, RemoteDeviceManagement.CommandStatusDesc.CommandCanceled);
            ErrorLog.getInstance().logError("Error synchronizing Customer and Chargeback data with XSM:", InvOpnEx);
            syncSuccess = false;
          }
          catch(System.ArgumentException ArgEx)
          {
            chgCodeSyncDB.RollbackTransaction();
            if (getCustomerCommand != null)
              CommandInterpreterDB.UpdateCommandStatus(getCustomerCommand.id, RemoteDeviceManagement.CommandStatusDesc.CommandCanceled);
            ErrorLog.getInstance().logError("Error synchronizing Customer and Chargeback data with XSM:", ArgEx);
            syncSuccess = false;
          }
            catch ( Exception ex )
            {
                chgCodeSyncDB.RollbackTransaction();
                if (getCustomerCommand != null)
                    CommandInterpreterDB.UpdateCommandStatus(getCustomerCommand.id, RemoteDeviceManagement.CommandStatusDesc.CommandCanceled);
                ErrorLog.getInstance().logError("Error synchronizing Customer and Chargeback data with XSM:", ex);
                syncSuccess = false;
            }

            return syncSuccess;
        } // PerformSync()

#endregion
    }
}
