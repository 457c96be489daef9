using System;
using System.Data;
using System.Web;
using Microsoft.Practices.Unity;
using Unity;
using System.Collections;

using Obrefen.Net.Address;
using Obrefen.Scheduler;
using Obrefen.GARDETRA;
using Obrefen.CWW.CWWLib.Entities;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for Metering.
    /// </summary>
    public class Metering : Base
    {
        //////////////////////////////////////////////////////////////////////////////////////////
        // Function:Metering()
        // Purpose:	The constructor
        // Input:   none
        // Output:  none
        //////////////////////////////////////////////////////////////////////////////////////////
		 [Obsolete("Don't use Metering(); use Metering( GlobalSettings GS ) instead")]
        public Metering ()
        {

        }//endconstructor

        //////////////////////////////////////////////////////////////////////////////////////////
        // Function:Metering()
        // Purpose:	The constructor
        // Input:   GS the global settings
        // Output:  none
        //////////////////////////////////////////////////////////////////////////////////////////
        public Metering (IGlobalSettings GS) : base(GS)
        {
            LangID = GS.gs_EmailAlertLangID;
        }//endconstructor
        
        //////////////////////////////////////////////////////////////////////////////////////////
        // Function:isMeteringEnabled
        // Purpose:	returns true if metering is enabled (mode is not off) and if
		// the proxy server is registered
        // Input:   none
        // Output:  none
        //////////////////////////////////////////////////////////////////////////////////////////
        public bool IsMeteringEnabled()
        {
            // Metering counts as enabled only when the metering mode is not 3 and the billing
            // server registration status is exactly 2. Any other registration status gives false,
            // even when the mode is on.
            bool returnvalu = (GS.gs_automaticMeteringMode != 3) && 
                (2 == GS.gs_BillingSvrRegStatus);
            return returnvalu;
        }//endisMeteringEnabled

        //////////////////////////////////////////////////////////////////////////////////////////
        // Function:RemovePrnFromAMRGroup
        // Purpose: removes the printer from the automatic meter reads group 
		// and deletes the associated transcap and resets registration status to 'Not Registered'
        // Input:   strPrinterIDList the string of printerIDs for printers that should be removed from group
		//			blInsertIntoDeregTable
        // Output:  bool - true/false indicating success or failure during processing of update proc
        //////////////////////////////////////////////////////////////////////////////////////////
        public bool RemovePrnFromAMRGroup(string strPrinterIDList, bool blInsertIntoDeregTable, 
			string strRemoteUserAddress, string strRemoteUserID)
        {
			// The list is comma separated if it holds a comma, otherwise plus separated
			char	cDelim = '+';
			// A single ID holds no comma, so it is split on '+'. That gives a one-element array. A
			// list mixing ',' and '+' is split on ',' only, so its pieces still contain '+' and
			// int.Parse in the overload will throw on them.
			if (-1 != strPrinterIDList.IndexOf(','))
				cDelim = ',';

			AMRTransaction amrtrans = RemovePrnFromAMRGroup(strPrinterIDList.Split(cDelim), 
					blInsertIntoDeregTable, strRemoteUserAddress, strRemoteUserID); 

			// A null transaction means no ID matched a device row, so no printer was removed. That
			// counts as success here.
			return (amrtrans == null || amrtrans.Success); 
		}


        //////////////////////////////////////////////////////////////////////////////////////////
        // Function:RemovePrnFromAMRGroup
        // Purpose: removes the printer from the automatic meter reads group 
		// and deletes the associated transcap and resets registration status to 'Not Registered'
        // Input:   strSplitPrinterIDList the IDs of printers to be removed from group and have database
		// values updated and set to default
        // Output:  AMRTransaction - the transaction of the last removed printer, or null
        //////////////////////////////////////////////////////////////////////////////////////////
        public AMRTransaction RemovePrnFromAMRGroup(string[] strSplitPrinterIDList, bool blInsertIntoDeregTable, 
			string strRemoteUserAddress, string strRemoteUserID)
        {
            // This is overwritten for each printer that is found. The caller therefore sees only
            // the transaction of the last removed printer, or null when none was found.
            AMRTransaction	amrtrans = null;
			int				i;

			// Our message will be emailed to the MeterAlertEmailAddresses if we have deleted devices
			// from the device registry
			TransactionLog.Category		myCategory;
			myCategory = TransactionLog.Category.DeviceDeRegister;
			TransactionLog.Severity		mySeverity;
			mySeverity = TransactionLog.Severity.Information;

			DeviceDB					deviceDB = new DeviceDB(GS.Dsn);
			PrinterServicesDB			pssDB = new PrinterServicesDB(GS.Dsn);
			SuppliesDB					supplyDB = new SuppliesDB(GS.Dsn);
            string                      strSerNum, strDNS, strIPAddress, strModel, strLocation, strIPXNet, strIPXAddress;
            int                         iRegStat;
	  		deRegisterPrinterListDB		deRegDB = new deRegisterPrinterListDB(GS.Dsn); 
			int							intPrintersRemoved;

			intPrintersRemoved = 0;
			string						strErrDetails;
			strErrDetails = "\r\n\r\n" + LangObject.getString( LangID, "SDE_FOLLOWING_PRINTERS_WERE") + "\r\n";

			// Each ID must parse as an int. An empty or non-numeric entry throws FormatException,
			// and printers already processed stay updated.
			for (i = 0; i < strSplitPrinterIDList.Length; i++)
			{
				int	iPrinterID;
				iPrinterID = int.Parse(strSplitPrinterIDList[i]);

				using( IDataReader printerReader = deviceDB.getDeviceByPrinterID(iPrinterID) ) {
				if (printerReader != null)
				{
					if (printerReader.Read() == true)
					{
						// Only printers actually found in the database are counted. The count
						// controls whether the alert email is sent at all.
						intPrintersRemoved++;

						strSerNum = Common.getDBStringEmpty(printerReader, "p_serialNumber");
						strDNS = Common.getDBStringEmpty(printerReader, "p_dnsName");
						strIPAddress = Common.getDBStringEmpty(printerReader, "p_ipAddress");
						strModel =  Common.getDBStringEmpty(printerReader, "p_model");
						strLocation = Common.getDBStringEmpty(printerReader, "p_location");
						strIPXNet = Common.getDBStringEmpty(printerReader, "p_ipxNetwork");
						strIPXAddress = Common.getDBStringEmpty(printerReader, "p_ipxAddress");
						iRegStat = Common.getDBInt32(printerReader, "ps_RegistrationStatus");
						Boolean blAMRRegistered = Common.getDBBit(printerReader, "ps_AMREnabled");
						Boolean blASRRegistered = Common.getDBBit(printerReader, "ps_ASREnabled");
						Boolean blRMRDRegistered = Common.getDBBit(printerReader, "ps_RMRDEnabled");

						//Printer was registered to a service
						Boolean blWasRegistered = 
							3 == iRegStat ||
							2 == iRegStat;

						// Only printers in status 2 or 3 had service data. With
						// blInsertIntoDeregTable set, their state is saved so it can be restored
						// if the printer is added back. Otherwise the meter, supply and service
						// data are wiped.
						if (blWasRegistered)
						{
							if (blInsertIntoDeregTable)
							{
								//Insert the printer info into the deregistration SQL table that will send profile force packets later on
								deRegDB.insertBySerialNum( strSerNum, iRegStat, blAMRRegistered, blASRRegistered, blRMRDRegistered);
							}
							else
							{
								//Delete meter info from database
								pssDB.AMRClearMeterDatesAndCounts(strSerNum);
								pssDB.ASRClearMeterDatesAndCounts(strSerNum);
								pssDB.RMRDClearDB(strSerNum);

								//Also delete any supplies info for this printer
								supplyDB.DeleteByPrinterID(iPrinterID);
							}
						}

						//Change the status in the database
						pssDB.updateInGroupStatusByPrinterID(iPrinterID, false);
						// Status 1 is the not-registered state. CheckDeRegTableForAddedPrinter and
						// SubmitPrintersForRegistration both rely on it.
						pssDB.updateRegistrationStatusByPrinterID(iPrinterID, 1);
						pssDB.updateServiceBitsByPrinterID(iPrinterID, false, false, false);

						// Create a notification in the transaction log
						amrtrans = new AMRTransaction(	
							GS,
							LangID,
							mySeverity,
							myCategory,
							"SDE_PRINTER_REMOVED_FROM",
							null,
							strRemoteUserAddress,
							strRemoteUserID,
							strSerNum, strDNS, strIPAddress, 
							strIPXNet, strIPXAddress,
							strModel, strLocation);
							
						// The requesting user is appended only to the emailed location text. The
						// transaction above was already built with the plain location.
						string strUserText = "";
					
						if (strRemoteUserAddress != null && strRemoteUserAddress.Length != 0)
						{
							strUserText += strRemoteUserAddress;
						}

						if (strRemoteUserID != null && strRemoteUserID.Length != 0)
						{
							strUserText += " " + strRemoteUserID;
						}
							
						if (strUserText.Length != 0)
						{
							strLocation = strLocation + "\r\n [" + strUserText + "]";
						}

						strErrDetails += "\r\n" + 
							string.Format( LangObject.getString( LangID, "SDE_SERIAL_NUMBER_FMTSTRPCTDNS"),
								strSerNum,
								strDNS,
								strIPAddress, strIPXNet, strIPXAddress,
								strModel, strLocation);
					}
				}
				} // using dataReader
			}//forloop of printers


			//Send (not sms alert) email if email messages are enabled
			if (intPrintersRemoved > 0 &&
				GS.gs_meterAlertAMRDevicesDeletedEmail &&
				GS.gs_emailAlertsEnabled)
			{
				SendEmailAlert(
					GS.gs_meterAlertEmailAddresses,
					myCategory,
					strErrDetails,
					true);
			}

            return amrtrans;
        }//endRemovePrnFromAMRGroup
		//////////////////////////////////////////////////////////////////////////////////////////
        
        
        public void CheckDeRegTableForAddedPrinter(int iPrinterID)
        {
			DeviceDB				deviceDB = new DeviceDB(GS.Dsn);
			PrinterServicesDB		pssDB = new PrinterServicesDB(GS.Dsn);
			deRegisterPrinterListDB deRegDB = new deRegisterPrinterListDB(GS.Dsn);

			// The printer is marked in group before the lookup. This happens even when it has no
			// serial number or no saved deregistration state.
			pssDB.updateInGroupStatusByPrinterID(iPrinterID, true);

			string strSerNum = deviceDB.getDeviceSerNumByID(iPrinterID);
			if (strSerNum != null && strSerNum.Length != 0)
			{
				using ( IDataReader supdevUR = deRegDB.getBySerialNumber(strSerNum)  )
				{
					if (supdevUR != null)
					{
						// -1 marks "no saved row". Without a row, the registration status set
						// elsewhere is left unchanged.
						int iRegStatus = -1;
						Boolean blAMREnabled = false; 
						Boolean blASREnabled = false;
						Boolean blRMRDEnabled = false; 

						if (supdevUR.Read())
						{
							iRegStatus = Common.getDBInt32(supdevUR, "dpl_meteringRegistrationStatus");
							blAMREnabled = Common.getDBBit(supdevUR, "dpl_AMREnabled");
							blASREnabled = Common.getDBBit(supdevUR, "dpl_ASREnabled");
							blRMRDEnabled = Common.getDBBit(supdevUR, "dpl_RMRDEnabled");
						}
						supdevUR.Close();

						if (-1 != iRegStatus)
						{
							deRegDB.deletePrintersBySerialNumber(strSerNum);
							
							pssDB.updateRegistrationStatusByPrinterID(iPrinterID, iRegStatus);
							pssDB.updateServiceBitsByPrinterID(iPrinterID, blAMREnabled, blASREnabled, blRMRDEnabled);
						}
					}
				}
			}
		}//endCheckDeRegTableForAddedPrinter

        //////////////////////////////////////////////////////////////////////////////////////////
        // Function:DeRegisterProxyAndDevices
        // Purpose: de-registers the proxy server and any devices registered with it
		//			creates a transaction log entry
        // Input:   strRemoteUserAddress, strRemoteUserID the requesting user
        // Output:  AMRTransaction - the failed proxy de-registration, otherwise null
        //////////////////////////////////////////////////////////////////////////////////////////
        public AMRTransaction DeRegisterProxyAndDevices(string strRemoteUserAddress, string strRemoteUserID)
        {
			// Status 1 means the proxy is not registered, so there is nothing to deregister.
			if ( 1 == GS.gs_BillingSvrRegStatus)
				return null;

			BradaVia		schd = getScheduler();

            SchedMetering		schedMeter = new SchedMetering(GS);
            // This is a long-running call. On failure the method returns early, so the devices and
            // the group stay as they were and the data is kept for a retry.
            AMRTransaction      amrtrans = schedMeter.deRegisterProxyAsync(strRemoteUserAddress, strRemoteUserID);
            // Calls long running task

            //If de-registering from the billing server failed, keep the data
			if (amrtrans != null && !amrtrans.Success)
				return amrtrans;


			// Builds the event name "12-GroupStatus". The 12 must match the group ID used in
			// deleteGroupDevice below.
			string				strDRGroupPollEvtName = 12.ToString() + "-GroupStatus";

			// Delete any status polling events that exist with ID = 12
			if (schd.EventExists(strDRGroupPollEvtName) == true)
			{
				schd.DeleteEvent(strDRGroupPollEvtName);
			}

            //Reset the schedule for the BillingServerPoll to happen immediately
            schd.SetScheduleForEvent("AMRBillSvrPoll", IntervalEnum.Seconds, 1, DateTime.Now, "");
			

			PrinterServicesDB	pssDB = new PrinterServicesDB(GS.Dsn);
			GroupDB				groupDB = new GroupDB(GS.Dsn);
			deRegisterPrinterListDB	deRegDB = new deRegisterPrinterListDB(GS.Dsn);

			//Get all the devices that are a member of an automatic group and remove them
			string	strPrinterIDList = "";
			int	iPrinterID;
			using ( IDataReader deviceReader = pssDB.getInGroupPrinterIDs() )
			{
				if (deviceReader != null)
				{
					while (deviceReader.Read() == true)
					{
						iPrinterID = getDBInt32(deviceReader, "ps_printerID");
						// IDs are joined with '+'. The trailing '+' is cut off below, before the
						// list goes to the string overload.
						strPrinterIDList = strPrinterIDList + iPrinterID.ToString() + "+";

						//Set each printer to out of the group
						groupDB.deleteGroupDevice(12, iPrinterID);
					}
				}
			}

			if (strPrinterIDList.Length > 0)
			{
				strPrinterIDList = strPrinterIDList.Substring(0, strPrinterIDList.Length - 1);
				// Passing false wipes the meter data instead of saving it to the deregistration
				// table. The table is emptied right after anyway.
				RemovePrnFromAMRGroup(strPrinterIDList, false, strRemoteUserAddress, strRemoteUserID); 
			}

			deRegDB.deleteAllDevices();
			return null;
        }//endDeRegisterProxyAndDevices



		/// <summary>
		/// Returns true only when meters are flagged as due, and either the due date has passed or
		/// the last read is not older than the request. If no row is found for the serial number,
		/// the result is false.
		/// </summary>
		public bool verifyDatesToSendMeters(string strSerialNumber)
		{
			
			bool	blSendMeters = false;
			bool	blAMRMetersDue = false;
			DateTime	amrMetersDueDate = DateTime.Now;
			DateTime	metersLastReadDate = DateTime.Now;
			DateTime	amrRequestedDate = DateTime.Now; 

			PrinterServicesDB printerServicesDB = new PrinterServicesDB(GS.Dsn);
			using ( IDataReader idr =  printerServicesDB.getPrinterBySerialNumber(strSerialNumber) )
			{
				// An unknown serial number leaves every flag false, so no meters are sent.
				if( idr.Read() )
				{				
					blAMRMetersDue = idr.GetBoolean( idr.GetOrdinal("ps_AMRMetersDue") );
					amrMetersDueDate = getDBDateTime(idr, "ps_AMRMetersDueDate");
					metersLastReadDate = getDBDateTime(idr, "ps_MetersLastReadDate");
					amrRequestedDate = getDBDateTime(idr, "ps_AMRRequestedDate"); 
			
					// Converting to the short date string and back drops the time of day. For
					// example, 14:30 on a day becomes midnight of that day, so the comparisons
					// below are by calendar day. DateTime.Now still carries its time, so a due
					// date of today already counts as past.
					amrMetersDueDate = Convert.ToDateTime( amrMetersDueDate.ToShortDateString() );
					metersLastReadDate = Convert.ToDateTime(metersLastReadDate.ToShortDateString());
					amrRequestedDate = Convert.ToDateTime(amrRequestedDate.ToShortDateString()); 
				}
			}
			
			if (blAMRMetersDue)  //the meters are in a group that need to be sent
			{
				if (amrMetersDueDate < DateTime.Now) //The meter read has been hung up in there for more than a day so resend
				{
					blSendMeters = true;  //we can send meters now if they're past due.
				}
				else
				{
					if (metersLastReadDate >= amrRequestedDate) //the read is not older than the request, send it
					{
						blSendMeters = true;
					} 
					else
					{
						string strLoggingInfo = "Meters not sent for " + strSerialNumber + ".  " +
							"The meters request date is newer than the meters read date." +
							"  Please try polling the Obrefen Communication Server in a few hours.";
						ErrorLog.getInstance().logInfo(strLoggingInfo);
					}
				}
			} 
			return blSendMeters;
		}//endverifyDatesToSendMeters

		/// <summary>
		/// A printer qualifies only if all five tests pass. A missing device row, or a serial
		/// number shared by two or more rows, makes it fail.
		/// </summary>
		public bool PrinterPassesADRRequirements(int iPrinterID)
		{
			bool		blRet = true;

			// The printer may be registered if it is made by Obrefen, is a network printer,
			// has a serial number that is unique in the database and has a product id.
			bool									blIsObrefen = false;
			bool									blIsConnectable = false;
			bool									blIsValidSerial = false; 
			bool									blNotDuplicateSerial = false;
			bool									blValidProdID = false;
			string									strSerialNumber = "";
			string									strProdID = "";
			string									strIPAddress = "";
			string									strModel = "";
			int										iManuID = 0;
			int										iPrinterCount = 0;
			PrinterType					printerType = PrinterType.Unknown;

			DeviceDB								dd = new DeviceDB( GS.Dsn );

			using( IDataReader dr = dd.getDeviceByPrinterID( iPrinterID ) )
			{
				// Are we in SNMP Info
				bool blSNMPInfo = false;

				if ( dr.Read() )
				{
					// Get the manufacturer ID for logging

					blSNMPInfo = true;
					iManuID = Common.getDBInt32( dr, "p_manufacturerID" );
					printerType = (PrinterType)Common.getDBInt32( dr, "p_type" );
					strSerialNumber = Common.getDBStringEmpty(dr, "p_serialNumber");
					strIPAddress = Common.getDBStringEmpty(dr, "p_ipAddress");
					strModel = Common.getDBStringEmpty( dr, "p_model" );
					strProdID = Common.getDBStringEmpty( dr, "p_sysObjectID" );

					// A printer counts as Obrefen only when its manufacturer ID is 253 or 297.
					blIsObrefen = ( iManuID == 253 || iManuID == 297 );
					blIsConnectable = (printerType == PrinterType.Network);
					blIsValidSerial = strSerialNumber.Length > 0;
					blValidProdID = (strProdID.Length > 0);
				}

				if ( !blSNMPInfo )
				{
					// the device doesn't even exist.
				}
				else
				{
					// check the db for unique SERIAL
					iPrinterCount = dd.getCountBySerialnumber( strSerialNumber );
					// A count of 0 can only happen if the row vanished between the two queries.
					// That case also fails the test.
					if ( iPrinterCount > 1 )
					{
						// This device had an non-unique SERIAL number.
					}
					else if ( iPrinterCount == 1 )
					{
						blNotDuplicateSerial = true;
					}
					else
					{
						// This printer is not in the database.  Should not happen.
					}
				}
			}

			blRet = ( blIsObrefen && blIsConnectable && blIsValidSerial && blNotDuplicateSerial && blValidProdID);

			// The reason for a failure is written to the log only in verbose mode.
			if (!blRet && GS.Verbose)
			{
				string				strTraceLine = "Printer failed requirements: PrinterID={0} SN={1} SNCount={2} PType={3} Manf={4} IPAddress={5} Model={6} SysObjID={7}";
				ErrorLog.getInstance().logInfo( String.Format( strTraceLine,
					iPrinterID.ToString(), strSerialNumber, iPrinterCount.ToString(), printerType, iManuID.ToString(),
					strIPAddress, strModel, strProdID));
			}

			return blRet;
		}//endPrinterPassesADRRequirements


		public AsyncWorkerObject.TaskStatus LaunchSubmitPrintersForRegistrationAsync(string[] straPrinterIDs, 
			string strRemoteUserAddress, string strRemoteUserID, 
			ref int iTaskID, string strTaskName)
		{
			// iTaskID stays 0 when the task could not be started. Callers use 0 to tell that
			// nothing was launched.
			iTaskID = 0;			//iTaskID == 0, indicates didn't launch async task
			AsyncWorkerObject.TaskStatus	tStatus = AsyncWorkerObject.TaskStatus.OK;

			//launch task in async object
			AsyncWorkerObject		awo = GS.asyncWorkerObject;
			AsyncTaskInfo			ati = new AsyncTaskInfo(strTaskName, LangID, "", true); 

			// The order of these entries must match the leading parameters of
			// SubmitPrintersForRegistrationAsync, which the worker calls by name through
			// reflection.
			object[]		oParams = new object[5];
			oParams[0] = straPrinterIDs; 
			oParams[1] = strRemoteUserAddress;
            oParams[2] = strRemoteUserID;
            oParams[3] = this.GS;
			oParams[4] = LangObject;
			tStatus = awo.StartNewAsyncTask("Obrefen.CWW.CWWLib", "Metering", "SubmitPrintersForRegistrationAsync", ati, ref iTaskID, oParams);

			return tStatus; 
		}

		public void SubmitPrintersForRegistrationAsync(string[] straPrinterIDs, 
			string strRemoteUserAddress, string strRemoteUserID, GlobalSettings gs, LanguageDictionary langObject, int iTaskID, AsyncWorkerObject awoObj)
		{
			// Support old style non asynchronous call.  If awoObj is null we can just call the synchronous method
			SchedMetering		schedMeter;
			// A null awoObj means a direct, blocking call. In that case the instance's own
			// settings are used, and no task is marked complete.
			if (awoObj != null)
			{
				GS = gs;
				LangObject = langObject;

				AsyncTaskInfo	taskInfo = awoObj.GetTaskInfo(iTaskID);
				string				langID = taskInfo.LangID;

			}

 
			//Setup metering object
			schedMeter = new SchedMetering(GS);
			AMRTransaction proxyRegistration = schedMeter.registerProxy(strRemoteUserAddress, strRemoteUserID);
	
			// A null transaction counts as success, so devices are submitted unless registerProxy
			// reports a failure.
			if (proxyRegistration == null || (proxyRegistration != null && proxyRegistration.Success))
			{
                // If the proxy has been registered, add the device 
			    SubmitPrintersForRegistration(straPrinterIDs, strRemoteUserAddress, strRemoteUserID); 
            }

			// If awoObj == null, this must be a blocking call, so we don't need to mark the task as complete
			if (awoObj != null)
			{
				awoObj.MarkTaskComplete(iTaskID);
			}
		}

		public AMRTransaction SubmitPrintersForRegistration(string[] straPrinterIDs, 
			string strRemoteUserAddress, string strRemoteUserID)
		{
			AMRTransaction					amrtrans = null;
            TransactionLog.Category			myCategory;
            myCategory = TransactionLog.Category.DeviceRegister; 

            ArrayList						pdiaRegisterOnList = new ArrayList();
            PhysicalDeviceInfo				xdevInfo = null;
			ArrayList	                    invalidPrinterIDList	= new ArrayList();

			DeviceDB						deviceDB = new DeviceDB(GS.Dsn);
			PrinterServicesDB				pssDB = new PrinterServicesDB(GS.Dsn);

            int								iPID, iRegStatus;
            string							strSerialNumber, strProductID;

			bool							blIsSingleSubmit;

			// An empty or null list means "all in-group printers in status 1". A given list is
			// checked whatever its current registration status, and each ID must parse as an int.
			if (straPrinterIDs == null ||
				straPrinterIDs.Length == 0)
			{
				blIsSingleSubmit = false;

				// Go look in database for list of non-registered printers for list of printer ids
				using( IDataReader deviceReader = pssDB.getInGroupDevices() )
				{
					if (deviceReader != null)
					{
						while (deviceReader.Read() == true)
						{
							iPID = Common.getDBInt32(deviceReader, "p_printerID");
							iRegStatus = Common.getDBInt32(deviceReader, "ps_RegistrationStatus");
    						strSerialNumber = Common.getDBStringEmpty(deviceReader, "p_serialNumber");
							strProductID = Common.getDBStringEmpty(deviceReader, "p_sysObjectID");

							if (iRegStatus == 1)
							{
								Boolean		blMetCriteria = PrinterPassesADRRequirements(iPID);
								if (blMetCriteria == true)
								{
									xdevInfo = new PhysicalDeviceInfo();
									xdevInfo.deviceSerialNumber = strSerialNumber;
									xdevInfo.productId = strProductID;
									pdiaRegisterOnList.Add(xdevInfo);
								}
								else
								{
									invalidPrinterIDList.Add(iPID);
								}
							}
						}
					}
				}
			}
			else
			{
				blIsSingleSubmit = true;

				for (int	i = 0; i < straPrinterIDs.Length; i++)
				{
					
					iPID = Convert.ToInt32(straPrinterIDs[i]);

					using( IDataReader supdevUR = deviceDB.getDeviceByPrinterID( iPID ) )
					{
						if(supdevUR != null)
						{
							if (supdevUR.Read() == true)
							{
								iRegStatus = Common.getDBInt32(supdevUR, "ps_RegistrationStatus");
								strSerialNumber = Common.getDBStringEmpty(supdevUR, "p_serialNumber");
								strProductID = Common.getDBStringEmpty(supdevUR, "p_sysObjectID");

								Boolean		blMetCriteria = PrinterPassesADRRequirements(iPID);
								if (blMetCriteria == true)
								{
									xdevInfo = new PhysicalDeviceInfo();
									xdevInfo.deviceSerialNumber = strSerialNumber;
									xdevInfo.productId = strProductID;
									pdiaRegisterOnList.Add(xdevInfo);
								}
								else
								{
									invalidPrinterIDList.Add(iPID);
								}
							}
						}
					}
				}
			}

			// Invalid printers are passed on too, so registerProxyDevice is called even when no
			// printer qualifies.
			if (pdiaRegisterOnList.Count > 0 ||
				invalidPrinterIDList.Count > 0)
			{
				SchedMetering		schedMeter = new SchedMetering(GS);
				amrtrans = schedMeter.registerProxyDevice(pdiaRegisterOnList,
					 invalidPrinterIDList, strRemoteUserAddress, strRemoteUserID,
					blIsSingleSubmit);
			}

			return amrtrans;
		}// endSubmitPrintersForRegistration

		public SendMailError SendEmailAlert(string strRecipients, TransactionLog.Category catForSubject, string strBody, bool blIncludeCWWBasicInfoOnly)
		{
			// Identifies this server as "name (IP)". It is used in both the subject and the body.
			string			strSN = string.Format("{0} ({1})", Environment.GetEnvironmentVariable("COMPUTERNAME"), GS.gs_localServerIPAddress);

			string			strAbout = LangObject.getString(LangID, "SDE_PRODNAME_SERVER_INFORMATION") + "\r\n\r\n";
			strAbout = strAbout + LangObject.getString(LangID, "SDE_SITE_NAME") + ": " + GS.gs_siteName + "\r\n";
			strAbout = strAbout + LangObject.getString(LangID, "SDE_ACCOUNT") + ": " + GS.gs_companyName + "\r\n";
			strAbout = strAbout + LangObject.getString(LangID, "SDE_NAME") + ": " + strSN + "\r\n";
			strAbout = strAbout + LangObject.getString(LangID, "SDE_DNS_NAME") + ": " + GS.gs_localServerDNSName + "\r\n";

			// The restricted server information is only included when the caller
			// does not ask for the basic information only
			if (!blIncludeCWWBasicInfoOnly)
			{
				strAbout = strAbout + LangObject.getString(LangID, "SDE_MAC_ADDRESS") + ": " + GS.gs_localServerMACAddress + "\r\n";
				strAbout = strAbout + LangObject.getString(LangID, "SDE_SOFTWARE_VERSION") + ": " + GS.gs_version + "\r\n";
				strAbout = strAbout + LangObject.getString(LangID, "SDE_OPERATING_SYSTEM") + ": " + Common.GetOSName() + "\r\n";
				// The number shown is one less than the configured poll retries. For example, 3
				// retries show as 2.
				int			iMinusOneRetriesMade =  GS.gs_amrPollRetries - 1;
				strAbout = strAbout + LangObject.getString(LangID, "SDE_NUMBER_RETRIES") + ": " + iMinusOneRetriesMade.ToString() + "\r\n";
			}

			strBody = strBody + "\r\n\r\n" + strAbout;

			string		strSubject;
			strSubject = Common.getAMRStringForCategory( LangObject, LangID,(int)catForSubject  ) + " [";
			strSubject += Common.getProductName(GS, GS.gs_smtpMsgEncoding);
            strSubject = strSubject + ": " + strSN + "]";

            return SendEmailAlert(strRecipients, strSubject, strBody);
        }// endSendEmailAlert

        private SendMailError SendEmailAlert(string strRecipients, string strSubject, string strBody)
        {
			if (isBlackout() == false)
			{
				// Recipients may be given with commas. They are normalised to semicolons before
				// sending.
				strRecipients = strRecipients.Replace(",", ";"); 

				strSubject = LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READ") + ": " + strSubject;
				strBody = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT") + "\r\n\r\n" + strBody;
                
                IMail mail = Common.UnityContainer.Resolve<IMail>();
				mail.LangID = LangID;
                SendMailError serr = mail.SendMail(strRecipients, strSubject, strBody, null, false, LogEntryCategories.Metering, LogEntrySubCategories.AMRSEND, LogEntrySubSubCategories.EMAIL); 

				// A missing argument, such as no mail server being set, is recorded as a
				// general-failure transaction. Its constructor presumably logs it, since the
				// object is not used afterwards.
				if (SendMailError.MissingArgument == serr)
				{
					AMRTransaction amrtrans = new AMRTransaction(
							GS,
							LangID,
							TransactionLog.Severity.Warning,
							TransactionLog.Category.GeneralFailures,
							"SDE_OUTGOING_MAIL_SERVER1",
							null,
							null,
							null,
							null
							);
				}
				return serr;
			}//endifisBlackout == false

			// During a blackout no mail is sent, and the method reports OK.
			return SendMailError.OK; //during a blackout no mail is sent, but nobody is made to fail
		}//endSendEmailAlert

	}//endMeteringCls
}//endnamespace
