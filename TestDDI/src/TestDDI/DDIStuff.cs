/*
 * Runs SNMP Get and Set passes over a list of devices in batches, then renders what came back as
 * XML, plain text or a tree view. A caller fills m_DevList with DBItem records, sets
 * m_OperationsBitmask and m_BulkSize, and calls GetStuff or SetStuff. Each pass builds one result
 * list per device in htResults, hands the batch to myDevInfo.GetDeviceInfo, merges the lists into
 * htCumulativeResults and raises AmtComplete with progress counts and elapsed time.
 * AddDeviceInfoToHash puts each device's DiscoveryInfo first in its list, and the XML and tree
 * outputs rely on that position when they later dispatch on each result object's runtime type
 * name. GetVersionInfo separately reports the file versions of the executable and two libraries.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
namespace TestDDI
{
	/// <summary>
	/// Signature of the AmtComplete event. Handlers receive this DDIStuff instance as sender and an
	/// AmtCompleteArg whose m_MaxCount, m_CurrCount and ElapsedTime fields are set after each batch
	/// of a Get or Set pass.
	/// </summary>
	public delegate void AmtCompleteEventHandler(object sender, AmtCompleteArg e);
	
	/// <summary>
	/// Runs batched SNMP queries and set operations over m_DevList. It collects each device's
	/// result list, keyed by printer ID, and renders the collected results as XML, text or a tree
	/// view.
	/// </summary>
	public class DDIStuff
	{
		/// <summary>
		/// Does the actual querying: GetStuff and SetStuff pass it each batch through
		/// GetDeviceInfo, and GetStuff and Cleanup call its Cleanup. RecreateDevInfoRef replaces it
		/// with a new instance but leaves the old one as it was, and does not call Cleanup on it
		/// first.
		/// </summary>
		public Obrefen.CWW.Discovery.CTalriraDeviceInfo myDevInfo;
		/// <summary>
		/// Selects both the data groups to query and the set operations. The set bits that
		/// AddSetValueToHash tests range from 16384 (bit 14) to 8589934592 (bit 33), so the field
		/// must be a long.
		/// </summary>
		public long m_OperationsBitmask;
		/// <summary>
		/// Number of devices sent to GetDeviceInfo per call. This must be at least 1; with 0 or
		/// less the batch loop adds nothing and counter never advances.
		/// </summary>
		public int m_BulkSize;
		/// <summary>
		/// Holds the DBItem records for the next pass. Each element is cast to DBItem in the batch
		/// loops, so an element of any other type makes the cast throw. Both GetStuff and SetStuff
		/// empty the list when they finish, so the caller refills it for every pass.
		/// </summary>
		public ArrayList m_DevList;
		/// <summary>
		/// Holds one batch only. It is cleared after each batch has been copied into
		/// htCumulativeResults.
		/// </summary>
		private Hashtable htResults;
		/// <summary>
		/// Holds all batches of the last Get or Set run, and is what the three output methods read.
		/// </summary>
		private Hashtable htCumulativeResults;
		/// <summary>
		/// Filled only by ProcessDevInfo, with DevInfo values keyed by IP address or, failing that,
		/// by IPX address. It is public, so callers can read it after a Get pass in which
		/// m_ProcessDevInfo was true.
		/// </summary>
		public Hashtable htDevInfo;				// hashtable of device information
		/// <summary>
		/// Accumulates the per-batch durations across one pass. Each AmtComplete event therefore
		/// reports the running total up to and including that batch, not the time of the last batch
		/// alone.
		/// </summary>
		private System.TimeSpan tsElapsedTime_Total;
		/// <summary>
		/// When true, AddDeviceInfoToHash skips devices whose IPX address equals the empty string
		/// and nulls the IP address on the DiscoveryInfo of the devices it keeps.
		/// </summary>
		public bool m_ForceIPX;
		/// <summary>
		/// Read only inside GetStuff; SetStuff never calls ProcessDevInfo, whatever this flag
		/// holds.
		/// </summary>
		public bool m_ProcessDevInfo;	// indicates whether the discovery info should get flattened out into htDevInfo
		/// <summary>
		/// Raised once per batch through OnAmtCompleteChanged, synchronously on the thread that
		/// called GetStuff or SetStuff. The pass does not continue until every handler has
		/// returned, so a slow handler delays the next batch.
		/// </summary>
		public event AmtCompleteEventHandler AmtComplete;
		/// <summary>
		/// The six set objects below are created once in the constructor and shared by every
		/// device. AddSetValueToHash appends the same instances to each selected device's list, so
		/// their values must be set before SetStuff is called and apply to all devices of that
		/// pass.
		/// </summary>
		public Obrefen.CWW.Discovery.SetSysLocation ssl;
		public Obrefen.CWW.Discovery.SetSysName ssn;
		public Obrefen.CWW.Discovery.SetPrtGeneralReset spgr;
		public Obrefen.CWW.Discovery.SetPrinterLanguage spl;
		public Obrefen.CWW.Discovery.SetObrefenAssetTagNumber sTalriraTagNum;
		public Obrefen.CWW.Discovery.SetCustomerAssetTagNumber sCustTagNum;

		/// <summary>
		/// Raises AmtComplete only when a handler is attached.
		/// </summary>
		protected virtual void OnAmtCompleteChanged(AmtCompleteArg e)
		{
			// AmtComplete is null when no handler is subscribed, and invoking a null delegate
			// throws NullReferenceException, so it is tested before the call.
			if (AmtComplete != null)
			{
				AmtComplete(this, e);
			}
		}

		/// <summary>
		/// Timing of the most recent GetDeviceInfo call. dtStart is taken from DateTime.Now just
		/// before the call, and the difference is taken just after it, so both values follow the
		/// wall clock.
		/// </summary>
		System.TimeSpan tsElapsedTime_Iteration;
		System.DateTime dtStart;

		/// <summary>
		/// Creates every table, the device list, the query object and all six set objects up front.
		/// No field is left null before the first pass, and the output methods can run on empty
		/// tables.
		/// </summary>
		public DDIStuff()
		{
			myDevInfo = new Obrefen.CWW.Discovery.CTalriraDeviceInfo();
			htResults = new Hashtable();
			htDevInfo = new Hashtable();
			htCumulativeResults = new Hashtable();
			m_DevList = new ArrayList();
			ssl = new Obrefen.CWW.Discovery.SetSysLocation();
			ssn = new Obrefen.CWW.Discovery.SetSysName();
			spgr = new Obrefen.CWW.Discovery.SetPrtGeneralReset();
			spl = new Obrefen.CWW.Discovery.SetPrinterLanguage();
			sTalriraTagNum = new Obrefen.CWW.Discovery.SetObrefenAssetTagNumber();
			sCustTagNum = new Obrefen.CWW.Discovery.SetCustomerAssetTagNumber();
		}

		/// <summary>
		/// Replaces the device-info object with a fresh one. The connection string argument is not
		/// read.
		/// </summary>
		public void RecreateDevInfoRef(string connStr)
		{
			// Only the query object is replaced. The results already held in htResults,
			// htCumulativeResults and htDevInfo, and the device list, are kept as they are.
			myDevInfo = new Obrefen.CWW.Discovery.CTalriraDeviceInfo();
		}

		// this method will iterate through the stuff in the htResults hashtable (one
		//	for each group of values that were requested over SNMP
		//	then publish it to htCumulativeResults.  This lets us keep
		//	all of the accrued info at the same time.
		public void GetStuff()
		{
			// A Get pass starts by calling Cleanup on the query object. SetStuff does not make
			// this call before it starts.
			myDevInfo.Cleanup();
			// Resets the running total, so the ElapsedTime in this pass's events does not include
			// time from an earlier pass.
			tsElapsedTime_Total = new System.TimeSpan(0);
			// counter indexes m_DevList across all batches, and tmpCounter is the number of
			// devices handed over when a batch closes. For example, with 5 devices and m_BulkSize
			// 2, the batches cover indexes 0-1, 2-3 and 4, and the events report 2, 4 and 5.
			int counter = 0;
			int tmpCounter = 0;
			// One AmtCompleteArg is reused for every batch of the pass. A handler that keeps the
			// reference will see its fields overwritten by later batches, so it should copy any
			// value it needs to keep.
			AmtCompleteArg a = new AmtCompleteArg();
			// Results from an earlier run are dropped, so the outputs show only this run.
			htCumulativeResults.Clear();
			
			// foreach dev in devList, insert into hashtable so we can get back the ArrayLists (not one at a time)
			while (counter < m_DevList.Count)
			{
				// Takes up to m_BulkSize devices into htResults. The enclosing while stops once
				// counter reaches the end of the list, so an empty m_DevList makes no query,
				// raises no event and only clears the cumulative table.
				for (int i = 0; i<m_BulkSize; i++)
				{
					// The last batch can be short. tmpCounter then holds the number of devices
					// handed over so far, which is reported as progress.
					if (counter == (m_DevList.Count))
					{
						tmpCounter = counter;
						break;
					}
					tmpCounter = counter+1;
					// Devices with no usable address, or without IPX when IPX is forced, are not
					// added. They are still counted in the progress figures.
					AddDeviceInfoToHash((DBItem)m_DevList[counter]);
					counter++;
				}
				// Timing starts only after the batch is built. ElapsedTime therefore covers time
				// spent inside GetDeviceInfo and excludes AddDeviceInfoToHash, ProcessDevInfo, the
				// merge and the event handlers.
				dtStart = System.DateTime.Now;
				// htResults is passed by reference, so the device-info object can replace the
				// table as well as fill it.
				myDevInfo.GetDeviceInfo(ref htResults, m_OperationsBitmask);
				tsElapsedTime_Iteration = System.DateTime.Now.Subtract(dtStart);
				tsElapsedTime_Total = tsElapsedTime_Total.Add(tsElapsedTime_Iteration);

				// m_MaxCount is the full list length, including devices that AddDeviceInfoToHash
				// left out. So m_CurrCount equals m_MaxCount on the final batch even when some
				// devices were never queried.
				a.m_MaxCount = m_DevList.Count;
				a.m_CurrCount = tmpCounter;
				a.ElapsedTime = tsElapsedTime_Total;
				// Must run before htResults is cleared below, because ProcessDevInfo reads only
				// the current batch. htDevInfo is rebuilt for each batch, so after the run it
				// describes only the last batch.
				if (m_ProcessDevInfo)
				{
					ProcessDevInfo();
				}
				// Each value copied is the same ArrayList reference that htResults held.
				// Hashtable.Clear below removes only the table's entries, so these lists stay
				// intact inside htCumulativeResults.
				IDictionaryEnumerator n = htResults.GetEnumerator();
				while (n.MoveNext())
				{
					// Hashtable.Add throws on a duplicate key. The same printer ID must not appear
					// in two batches of one run.
					htCumulativeResults.Add(n.Key, n.Value);
				}
				// Raised after the batch has been merged, so a handler can already read its
				// results.
				OnAmtCompleteChanged(a);
				// Empties the batch table, so the next batch's AddDeviceInfoToHash calls start
				// with no keys. A key left over from this batch would make the next Add throw.
				htResults.Clear();
			}
			// The device list is consumed by a run. Callers must fill it again before the next Get
			// or Set.
			m_DevList.Clear();
		}

		// this method will iterate through the stuff in the htResults hashtable (one
		//	for each group of values that were requested over SNMP
		//	then publish it to htCumulativeResults.  This lets us keep
		//	all of the accrued info at the same time.

		// The devInfo is not processed here, since this SETs stuff, and seeing as it
		//			doesn't happen all that often, it isn't worth it.
		public void SetStuff()
		{
			// A Set pass uses the same batching, timing and progress reporting as GetStuff. It
			// does not call myDevInfo.Cleanup first.
			tsElapsedTime_Total = new System.TimeSpan(0);
			int counter = 0;
			int tmpCounter = 0;
			AmtCompleteArg a = new AmtCompleteArg();
			// Earlier results are dropped, so the outputs after a Set pass show only the responses
			// gathered by this pass.
			htCumulativeResults.Clear();
			
			// foreach dev in devList, insert into hashtable so we can get back the ArrayLists (not one at a time)
			while (counter < m_DevList.Count)
			{
				// Same batch arithmetic as GetStuff: m_BulkSize devices per GetDeviceInfo call,
				// with a shorter final batch when the list length is not a multiple of it.
				for (int i = 0; i<m_BulkSize; i++)
				{
					if (counter == (m_DevList.Count))
					{
						tmpCounter = counter;
						break;
					}
					tmpCounter = counter+1;
					AddDeviceInfoToHash((DBItem)m_DevList[counter]);
					// Must follow AddDeviceInfoToHash, because it appends to the list that call
					// just put into htResults under the same printer ID.
					AddSetValueToHash((DBItem)m_DevList[counter]);
					counter++;
				}
				dtStart = System.DateTime.Now;
				// The same bitmask travels to GetDeviceInfo, while AddSetValueToHash has already
				// used it to choose the set objects placed in each list.
				myDevInfo.GetDeviceInfo(ref htResults, m_OperationsBitmask);
				tsElapsedTime_Iteration = System.DateTime.Now.Subtract(dtStart);
				tsElapsedTime_Total = tsElapsedTime_Total.Add(tsElapsedTime_Iteration);

				a.m_MaxCount = m_DevList.Count;
				a.m_CurrCount = tmpCounter;
				a.ElapsedTime = tsElapsedTime_Total;


				IDictionaryEnumerator n = htResults.GetEnumerator();
				while (n.MoveNext())
				{
					htCumulativeResults.Add(n.Key, n.Value);
				}
				// As in GetStuff, the event follows the merge. A handler can therefore call the
				// output methods and already see the responses of the batch just finished.
				OnAmtCompleteChanged(a);
				htResults.Clear();
			}
			// The list is emptied at the end, exactly as after a Get pass.
			m_DevList.Clear();
		}
		
		/// <summary>
		/// Passes straight through to the query object's Cleanup. htResults, htCumulativeResults
		/// and htDevInfo are left intact, so the outputs still work afterwards.
		/// </summary>
		public void Cleanup()
		{
			myDevInfo.Cleanup();
		}
		/// <summary>
		/// Writes the cumulative results as indented XML, with one Addr_..._Results element per
		/// hashtable entry. ArgumentException and InvalidOperationException from the writer are
		/// logged to the event log, not thrown. A file written up to that point is still closed by
		/// the finally block.
		/// </summary>
		public void ProcessResultsToXML(string filename)
		{
			// Declared outside the try, so the finally block can close whatever writer was
			// actually opened, including one opened just before an exception.
			XmlTextWriter xtw = null;
			try
			{
				// With a null encoding, XmlTextWriter writes UTF-8 and leaves the encoding
				// attribute out of the XML declaration. A file already at this path is
				// overwritten.
				xtw = new XmlTextWriter(filename, null);
				xtw.Formatting = Formatting.Indented;
				xtw.WriteStartDocument();
				// The DOCTYPE carries only a name, with no public, system or internal subset. The
				// first element written after it is Body, with DeviceResults inside.
				xtw.WriteDocType("SNMPSupportResultDump", null, null, null);
				xtw.WriteComment("This file contains the results from devices queried via SNMPSupport.");
				xtw.WriteStartElement("Body");
				xtw.WriteStartElement("DeviceResults");
				// The field is assigned only in the constructor, so this test holds. An empty
				// table still produces a Body element wrapping an empty DeviceResults element.
				if (htCumulativeResults != null)
				{
					ArrayList deviceResults;
					IDictionaryEnumerator n = htCumulativeResults.GetEnumerator();
					int responders, nonResponders;
					responders = nonResponders = 0;
					while (n.MoveNext())
					{
						// Each value is the ArrayList built for one device by AddDeviceInfoToHash
						// and possibly extended by GetDeviceInfo. Its objects are written in list
						// order, each as a child of the device element.
						deviceResults = (ArrayList)n.Value;
						if (deviceResults.Count > 0)
						{
							for (int i=0; i<deviceResults.Count; i++)
							{
								// Dispatch is on GetType().Name, the class name without its
								// namespace. Each case casts to the matching discovery type, and
								// objects of a type with no case write nothing.
								string currName = deviceResults[i].GetType().Name;
								switch (currName)
								{
									case "DiscoveryInfo":
										Obrefen.CWW.Discovery.DiscoveryInfo diTemp = (Obrefen.CWW.Discovery.DiscoveryInfo)deviceResults[i];
										// The element name embeds the address with each dot turned
										// into an underscore, so an address a.b.c.d gives
										// Addr_a_b_c_d_Results. The IPX address is used whenever
										// the IP address is null or empty.
										if ((diTemp.IPAddress != null) && (diTemp.IPAddress != ""))
											xtw.WriteStartElement("Addr_" + diTemp.IPAddress.Replace('.', '_') + "_Results");
										else
											xtw.WriteStartElement("Addr_" + diTemp.IPXAddress.Replace('.', '_') + "_Results");
										// The per-device element opened above is closed only after
										// all of this entry's objects have been written. Each list
										// must therefore start with DiscoveryInfo so that the
										// start and end tags pair up.
										xtw.WriteStartElement("DiscoveryInfo");
										// WriteAttributeString writes an attribute with empty text
										// when the value is null, so missing addresses or
										// community strings still appear, with empty values.
										xtw.WriteAttributeString("IPAddress", diTemp.IPAddress);
										xtw.WriteAttributeString("IPXAddress", diTemp.IPXAddress);
										xtw.WriteAttributeString("MACAddress", diTemp.MACAddr);
										xtw.WriteAttributeString("GETCommStr", diTemp.GET_CommStr);
										xtw.WriteAttributeString("SETCommStr", diTemp.SET_CommStr);
										xtw.WriteAttributeString("Status", diTemp.Status.ToString());
										xtw.WriteEndElement();
										if (diTemp.Status == Obrefen.CWW.Discovery.CTalriraDevStatus.DEVICE_STATUS_OK)
											responders++;
										else
											nonResponders++;
										break;
									// Every interface becomes one NetworkInterfaceEntries child,
									// holding the description, speed and MAC address as text
									// attributes inside a single NetworkInterfaceTable element.
									case "NetworkInterfaceTable":
										Obrefen.CWW.Discovery.NetworkInterfaceTable NetIFTable = (Obrefen.CWW.Discovery.NetworkInterfaceTable)deviceResults[i];
										xtw.WriteStartElement("NetworkInterfaceTable");
										for (int ii = 0; ii<NetIFTable.NetworkInterfaces.Count; ii++)
										{
											Obrefen.CWW.Discovery.NetworkInterfaceEntries nie = NetIFTable.NetworkInterfaces[ii];
											xtw.WriteStartElement("NetworkInterfaceEntries");
											xtw.WriteAttributeString("ifDescription", nie.ifDescription.ToString());
											xtw.WriteAttributeString("ifSpeed", nie.ifSpeed.ToString());
											xtw.WriteAttributeString("macAddress", nie.macAddress.ToString());
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "PrinterAlertTable":
										// Each alert becomes one AlertEntry element with its
										// index, time, levels, group, location, code and
										// description. The XML leaves out prtAlertTimeTicks, which
										// the text and tree outputs both show.
										Obrefen.CWW.Discovery.PrinterAlertTable paTemp = (Obrefen.CWW.Discovery.PrinterAlertTable)deviceResults[i];
										xtw.WriteStartElement("AlertTable");
										for (int ii = 0; ii<paTemp.PrinterAlerts.Count; ii++)
										{
											Obrefen.CWW.Discovery.PrinterAlertEntry entry = paTemp.PrinterAlerts[ii];
											xtw.WriteStartElement("AlertEntry");
											xtw.WriteAttributeString("prtAlertIndex", entry.prtAlertIndex.ToString());
											xtw.WriteAttributeString("prtAlertDateTime", entry.prtAlertDateTime.ToString());
											xtw.WriteAttributeString("prtAlertSeverityLevel", entry.prtAlertSeverityLevel.ToString());
											xtw.WriteAttributeString("prtAlertTrainingLevel", entry.prtAlertTrainingLevel.ToString());
											xtw.WriteAttributeString("prtAlertGroup", entry.prtAlertGroup.ToString());
											xtw.WriteAttributeString("prtAlertGroupIndex", entry.prtAlertGroupIndex.ToString());
											xtw.WriteAttributeString("prtAlertLocation", entry.prtAlertLocation.ToString());
											xtw.WriteAttributeString("prtAlertCode", entry.prtAlertCode.ToString());
											xtw.WriteAttributeString("prtAlertDescription", entry.prtAlertDescription);
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "SysDescriptionTable":
										// sysUpTime is written here as the raw tick count. Only
										// the text and tree outputs convert it into an estimated
										// power-on time.
										Obrefen.CWW.Discovery.SysDescriptionTable sdesTemp = (Obrefen.CWW.Discovery.SysDescriptionTable)deviceResults[i];
										xtw.WriteStartElement("SysDescriptionTable");
										xtw.WriteAttributeString("sysContact", sdesTemp.sysContact);
										xtw.WriteAttributeString("sysDesc", sdesTemp.sysDescr);
										xtw.WriteAttributeString("sysLoc", sdesTemp.sysLocation);
										xtw.WriteAttributeString("sysName", sdesTemp.sysName);
										xtw.WriteAttributeString("sysObjID", sdesTemp.sysObjectID);
										xtw.WriteAttributeString("sysServ", sdesTemp.sysServices);
										xtw.WriteAttributeString("sysUpTime", sdesTemp.sysUpTime.ToString());
										xtw.WriteEndElement();
										break;
									case "BasicStatus":
										Obrefen.CWW.Discovery.BasicStatus bsTemp = (Obrefen.CWW.Discovery.BasicStatus)deviceResults[i];
										xtw.WriteStartElement("BasicStatus");
										xtw.WriteAttributeString("hrDeviceStatus", bsTemp.hrDeviceStatus.ToString());
										xtw.WriteAttributeString("hrPrinterDetectedErrorState", bsTemp.hrPrinterDetectedErrorState.ToString());
										xtw.WriteAttributeString("hrPrinterStatus", bsTemp.hrPrinterStatus.ToString());
										xtw.WriteEndElement();
										// Types with no case here, such as port, finisher or fax
										// data, are left out of the XML.
										break;
									case "BasicVolumeAndUsage":
										// Unlike the text output, the XML also writes
										// TotalImpressions and its unit alongside the marker life
										// count and the N-threshold counter.
										Obrefen.CWW.Discovery.BasicVolumeAndUsage bvuTemp = (Obrefen.CWW.Discovery.BasicVolumeAndUsage)deviceResults[i];
										xtw.WriteStartElement("BasicVolumeAndUsage");
										xtw.WriteAttributeString("prtMarkerLifeCount", bvuTemp.prtMarkerLifeCount.ToString());
										xtw.WriteAttributeString("prtMarkerCounterUnit", bvuTemp.prtMarkerCounterUnit.ToString());
										xtw.WriteAttributeString("TotalImpressions", bvuTemp.TotalImpressions.ToString());
										xtw.WriteAttributeString("TotalImpressionsUnit", bvuTemp.TotalImpressionsUnit.ToString());
										xtw.WriteAttributeString("ImpressionsBelowAndEqualToSetNumberNDescription", bvuTemp.ImpressionsBelowAndEqualToSetNumberNDescription);
										xtw.WriteAttributeString("ImpressionsBelowAndEqualToSetNumberN", bvuTemp.ImpressionsBelowAndEqualToSetNumberN.ToString());
										xtw.WriteAttributeString("ImpressionsBelowAndEqualToSetNumberNUnits", bvuTemp.ImpressionsBelowAndEqualToSetNumberNUnits.ToString());
										xtw.WriteEndElement();
										break;
									case "DetailedVolumeAndUsage":
										Obrefen.CWW.Discovery.DetailedVolumeAndUsage dvuTemp = (Obrefen.CWW.Discovery.DetailedVolumeAndUsage)deviceResults[i];
										// UsedForUIDisplay changes only the element name. The
										// attributes written are the same in both cases.
										if (dvuTemp.UsedForUIDisplay)
											xtw.WriteStartElement("DetailedVolumeAndUsageForUI");
										else
											xtw.WriteStartElement("DetailedVolumeAndUsage");
										xtw.WriteAttributeString("ComputedTotalCopies", dvuTemp.ComputedTotalCopies.ToString());
										xtw.WriteAttributeString("ComputedTotalCopiesUnit", dvuTemp.ComputedTotalCopiesUnit.ToString());
										xtw.WriteAttributeString("ComputedTotalPrints", dvuTemp.ComputedTotalPrints.ToString());
										xtw.WriteAttributeString("ComputedTotalPrintsUnit", dvuTemp.ComputedTotalPrintsUnit.ToString());
										xtw.WriteAttributeString("ComputedTotalFaxes", dvuTemp.ComputedTotalFaxes.ToString());
										xtw.WriteAttributeString("ComputedTotalFaxesUnit", dvuTemp.ComputedTotalFaxesUnit.ToString());
										xtw.WriteAttributeString("TotalMarkedPrints_Mono", dvuTemp.TotalMarkedPrints_Mono.ToString());
										xtw.WriteAttributeString("TotalMarkedPrints_MonoUnit", dvuTemp.TotalMarkedPrints_MonoUnit.ToString());
										xtw.WriteAttributeString("TotalMarkedPrints_Color", dvuTemp.TotalMarkedPrints_Color.ToString());
										xtw.WriteAttributeString("TotalMarkedPrints_ColorUnit", dvuTemp.TotalMarkedPrints_ColorUnit.ToString());
										xtw.WriteAttributeString("TotalMarkedCopies_Mono", dvuTemp.TotalMarkedCopies_Mono.ToString());
										xtw.WriteAttributeString("TotalMarkedCopies_MonoUnit", dvuTemp.TotalMarkedCopies_MonoUnit.ToString());
										xtw.WriteAttributeString("TotalMarkedCopies_Color", dvuTemp.TotalMarkedCopies_Color.ToString());
										xtw.WriteAttributeString("TotalMarkedCopies_ColorUnit", dvuTemp.TotalMarkedCopies_ColorUnit.ToString());
										xtw.WriteAttributeString("TotalMarkedColorImages", dvuTemp.TotalMarkedColorImages.ToString());
										xtw.WriteAttributeString("TotalMarkedColorImagesUnit", dvuTemp.TotalMarkedColorImagesUnit.ToString());
										xtw.WriteAttributeString("TotalMarkedMonoImages", dvuTemp.TotalMarkedMonoImages.ToString());
										xtw.WriteAttributeString("TotalMarkedMonoImagesUnit", dvuTemp.TotalMarkedMonoImagesUnit.ToString());
										xtw.WriteAttributeString("ScansToFile", dvuTemp.ScansToFile.ToString());
										xtw.WriteAttributeString("ScansToFileUnit", dvuTemp.ScansToFileUnit.ToString());
										xtw.WriteAttributeString("ScansToEmail", dvuTemp.ScansToEmail.ToString());
										xtw.WriteAttributeString("ScansToEmailUnit", dvuTemp.ScansToEmailUnit.ToString());
										// Some attribute names differ from their source
										// properties. FaxPagesSent holds AnalogFaxPagesSent, and
										// FaxPagesRecv holds EmbeddedFaxImpressions with its unit.
										xtw.WriteAttributeString("FaxPagesSent", dvuTemp.AnalogFaxPagesSent.ToString());
										xtw.WriteAttributeString("AnalogFaxPagesSentUnit", dvuTemp.AnalogFaxPagesSentUnit.ToString());
										xtw.WriteAttributeString("FaxPagesRecv", dvuTemp.EmbeddedFaxImpressions.ToString());
										xtw.WriteAttributeString("AnalogFaxPagesRecvUnit", dvuTemp.EmbeddedFaxImpressionsUnit.ToString());
										xtw.WriteAttributeString("FaxImageXferToNet", dvuTemp.FaxImageXferToNet.ToString());
										xtw.WriteAttributeString("FaxImageXferToNetUnit", dvuTemp.FaxImageXferToNetUnit.ToString());
										xtw.WriteAttributeString("TotalInternetFaxImageXferToNet", dvuTemp.TotalInternetFaxImageXferToNet.ToString());
										xtw.WriteAttributeString("TotalInternetFaxImageXferToNetUnit", dvuTemp.TotalInternetFaxImageXferToNetUnit.ToString());
										xtw.WriteAttributeString("TotalMarkerFaxImages", dvuTemp.TotalMarkerFaxImages.ToString());
										xtw.WriteAttributeString("TotalMarkerFaxImagesUnit", dvuTemp.TotalMarkerFaxImagesUnit.ToString());
										xtw.WriteAttributeString("FX Meter1", dvuTemp.Meter1.ToString());
										xtw.WriteAttributeString("FX Meter1Unit", dvuTemp.Meter1Unit.ToString());
										xtw.WriteAttributeString("FX Meter2", dvuTemp.Meter2.ToString());
										xtw.WriteAttributeString("FX Meter2Unit", dvuTemp.Meter2Unit.ToString());
										xtw.WriteAttributeString("FX Meter3", dvuTemp.Meter3.ToString());
										xtw.WriteAttributeString("FX Meter3Unit", dvuTemp.Meter3Unit.ToString());
										xtw.WriteAttributeString("FX Meter4", dvuTemp.Meter4.ToString());
										xtw.WriteAttributeString("FX Meter4Unit", dvuTemp.Meter4Unit.ToString());
										xtw.WriteAttributeString("ThreeTieredBlackPlusColorLevel1Impressions",dvuTemp.ThreeTieredBlackPlusColorLevel1Impressions.ToString());
										xtw.WriteAttributeString("ThreeTieredBlackPlusColorLevel1ImpressionsUnit",dvuTemp.ThreeTieredBlackPlusColorLevel1ImpressionsUnit.ToString());
										xtw.WriteAttributeString("ThreeTieredColorLevel2Impressions",dvuTemp.ThreeTieredColorLevel2Impressions.ToString());
										xtw.WriteAttributeString("ThreeTieredColorLevel2ImpressionsUnit",dvuTemp.ThreeTieredColorLevel2ImpressionsUnit.ToString());
										xtw.WriteAttributeString("ThreeTieredColorLevel3Impressions",dvuTemp.ThreeTieredColorLevel3Impressions.ToString());
										xtw.WriteAttributeString("ThreeTieredColorLevel3ImpressionsUnit",dvuTemp.ThreeTieredColorLevel3ImpressionsUnit.ToString());
										xtw.WriteAttributeString("ThreeTieredLevel1Impression",dvuTemp.ThreeTieredLevel1Impression.ToString());
										xtw.WriteAttributeString("ThreeTieredLevel1ImpressionUnit",dvuTemp.ThreeTieredLevel1ImpressionUnit.ToString());
										xtw.WriteAttributeString("ThreeTieredLevel2Impression",dvuTemp.ThreeTieredLevel2Impression.ToString());
										xtw.WriteAttributeString("ThreeTieredLevel2ImpressionUnit",dvuTemp.ThreeTieredLevel2ImpressionUnit.ToString());
										xtw.WriteAttributeString("ThreeTieredLevel3Impression",dvuTemp.ThreeTieredLevel3Impression.ToString());
										xtw.WriteAttributeString("ThreeTieredLevel3ImpressionUnit",dvuTemp.ThreeTieredLevel3ImpressionUnit.ToString());
										xtw.WriteEndElement();
										break;
									case "DetailedVolumeAndUsageTable":
										Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable dvutTemp = (Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable)deviceResults[i];
										// The element name again depends on UsedForUIDisplay. Each
										// dvtEntries item is cast to DetailedUsagecounterEntry and
										// written as one entry element with its key, value and
										// unit.
										if (dvutTemp.UsedForUIDisplay)
											xtw.WriteStartElement("DetailedVolumeAndUsageTableForUI");
										else
											xtw.WriteStartElement("DetailedVolumeAndUsageTable");
										for (int ii = 0; ii<dvutTemp.dvtEntries.Count; ii++)
										{
											Obrefen.CWW.Discovery.DetailedUsagecounterEntry entry = (Obrefen.CWW.Discovery.DetailedUsagecounterEntry)dvutTemp.dvtEntries[ii];
											xtw.WriteStartElement("DetailedVolumeAndUsageEntry");
											xtw.WriteAttributeString("DetailedVolume_Key", entry.key);
											xtw.WriteAttributeString("DetailedVolume_Val", entry.val.ToString());
											xtw.WriteAttributeString("DetailedVolume_Unit", entry.unit.ToString());
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "DeviceTable":
										// One DeviceEntry child per row, carrying status,
										// description, error count, ID, index and type. The status
										// and error fields appear only in the XML, not in the text
										// output.
										Obrefen.CWW.Discovery.DeviceTable devTable = (Obrefen.CWW.Discovery.DeviceTable)deviceResults[i];
										xtw.WriteStartElement("DeviceTable");
										for (int ii = 0; ii<devTable.DeviceEntries.Count; ii++)
										{
											Obrefen.CWW.Discovery.DeviceEntry de = (Obrefen.CWW.Discovery.DeviceEntry)devTable.DeviceEntries[ii];
											xtw.WriteStartElement("DeviceEntry");
											xtw.WriteAttributeString("hrDevicCTalriraDevStatus", de.hrDevicCXrxDevStatus.ToString());
											xtw.WriteAttributeString("hrDeviceDescription",de.hrDeviceDescription);
											xtw.WriteAttributeString("hrDeviceErrors", de.hrDeviceErrors.ToString());
											xtw.WriteAttributeString("hrDeviceID", de.hrDeviceID);
											xtw.WriteAttributeString("hrDeviceIndex", de.hrDeviceIndex.ToString());
											xtw.WriteAttributeString("hrDeviceType", de.hrDeviceType);
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "ConsoleDisplayBuffer":
										Obrefen.CWW.Discovery.ConsoleDisplayBuffer cdbTemp = (Obrefen.CWW.Discovery.ConsoleDisplayBuffer)deviceResults[i];
										xtw.WriteStartElement("ConsoleDisplayBuffer");
										xtw.WriteAttributeString("prtConsoleLocalization", cdbTemp.prtConsoleLocalization.ToString());
										xtw.WriteAttributeString("prtConsoleNumberOfDisplayLines", cdbTemp.prtConsoleNumberOfDisplayLines.ToString());
										xtw.WriteAttributeString("prtConsoleNumberOfDisplayChars", cdbTemp.prtConsoleNumberOfDisplayChars.ToString());
										// A null display buffer omits the ConsoleDump child.
										// Otherwise every console line becomes an attribute named
										// Line_0, Line_1 and so on, all on one ConsoleDump
										// element.
										if (cdbTemp.prtConsoleDisplayBuffer != null)
										{
											xtw.WriteStartElement("ConsoleDump");
											for (int ii = 0; ii<cdbTemp.prtConsoleDisplayBuffer.Length; ii++)
												xtw.WriteAttributeString("Line_" + ii, cdbTemp.prtConsoleDisplayBuffer[ii]);
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "MarkerSuppliesTable":
										// Each supply becomes one MarkerSuppliesEntry element.
										// prtMarkerSuppliesType and the lifetime usage list are
										// shown only in the tree output, not here.
										Obrefen.CWW.Discovery.MarkerSuppliesTable mstTemp = (Obrefen.CWW.Discovery.MarkerSuppliesTable)deviceResults[i];
										xtw.WriteStartElement("MarkerSuppliesTable");
										for (int ii = 0; ii<mstTemp.MarkerEntries.Count; ii++)
										{
											Obrefen.CWW.Discovery.MarkerSuppliesEntry mse = (Obrefen.CWW.Discovery.MarkerSuppliesEntry)mstTemp.MarkerEntries[ii];
											xtw.WriteStartElement("MarkerSuppliesEntry");
											xtw.WriteAttributeString("prtMarkersSuppliesClass", mse.prtMarkersSuppliesClass.ToString());
											xtw.WriteAttributeString("prtMarkersSuppliesDescription",mse.prtMarkersSuppliesDescription);
											xtw.WriteAttributeString("prtMarkersSuppliesLevel", mse.prtMarkersSuppliesLevel.ToString());
											xtw.WriteAttributeString("prtMarkersSuppliesMaxCapacity", mse.prtMarkersSuppliesMaxCapacity.ToString());
											xtw.WriteAttributeString("prtMarkersSuppliesSupplyUnit", mse.prtMarkersSuppliesSupplyUnit.ToString());
											xtw.WriteAttributeString("NormalizedColorantIndex", mse.NormalizedColorantIndex.ToString());
											xtw.WriteAttributeString("TonerSerialNumber", mse.TonerSerialNumber.ToString());
											xtw.WriteAttributeString("PrtMarkerColorantValue", mse.PrtMarkerColorantValue);
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "PrinterInputTable":
										// PaperTypeLoaded is written by its ToString name even
										// when it is Unknown. The custom width-by-height text that
										// the tree output builds is not produced here.
										Obrefen.CWW.Discovery.PrinterInputTable pInTable = (Obrefen.CWW.Discovery.PrinterInputTable)deviceResults[i];
										xtw.WriteStartElement("PrinterInputTable");
										for (int ii = 0; ii<pInTable.InputEntries.Count; ii++)
										{
											Obrefen.CWW.Discovery.PrinterInputEntry entry = pInTable.InputEntries[ii];
											xtw.WriteStartElement("PrinterInputEntry");
											xtw.WriteAttributeString("PaperLevel", entry.PaperLevel.ToString());
											xtw.WriteAttributeString("PaperTypeLoaded", entry.PaperTypeLoaded.ToString());
											xtw.WriteAttributeString("prtInputCapacityUnit", entry.prtInputCapacityUnit.ToString());
											xtw.WriteAttributeString("prtInputCurrentLevel", entry.prtInputCurrentLevel.ToString());
											xtw.WriteAttributeString("prtInputDescription", entry.prtInputDescription);
											xtw.WriteAttributeString("prtInputMaxCapacity", entry.prtInputMaxCapacity.ToString());
											xtw.WriteAttributeString("prtInputMediaType", entry.prtInputMediaType);
											xtw.WriteAttributeString("prtInputName", entry.prtInputName);
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "PrinterOutputTable":
										Obrefen.CWW.Discovery.PrinterOutputTable pOutTable = (Obrefen.CWW.Discovery.PrinterOutputTable)deviceResults[i];
										xtw.WriteStartElement("PrinterOutputTable");
										for (int ii=0; ii<pOutTable.OutputEntries.Count; ii++)
										{
											xtw.WriteStartElement("PrinterOutputEntry");
											Obrefen.CWW.Discovery.PrinterOutputEntry entry = pOutTable.OutputEntries[ii];
											xtw.WriteAttributeString("PaperLevel", entry.PaperLevel.ToString());
											xtw.WriteAttributeString("prtOutputCapacityUnit", entry.prtOutputCapacityUnit.ToString());
											xtw.WriteAttributeString("prtOutputDescription", entry.prtOutputDescription);
											xtw.WriteAttributeString("prtOutputMaxCapacity", entry.prtOutputMaxCapacity.ToString());
											xtw.WriteAttributeString("prtOutputRemainingCapacity", entry.prtOutputRemainingCapacity.ToString());
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "PrinterChannelTable":
										Obrefen.CWW.Discovery.PrinterChannelTable pChanTable = (Obrefen.CWW.Discovery.PrinterChannelTable)deviceResults[i];
										xtw.WriteStartElement("PrinterOutputEntry");
										for (int ii = 0; ii<pChanTable.ChannelEntries.Count; ii++)
										{
											Obrefen.CWW.Discovery.PrinterChannelEntry entry = pChanTable.ChannelEntries[ii];
											xtw.WriteStartElement("PrinterOutputEntry");
											xtw.WriteAttributeString("prtChannelProtocolVersion", entry.prtChannelProtocolVersion);
											xtw.WriteAttributeString("prtChannelState", entry.prtChannelState.ToString());
											xtw.WriteAttributeString("prtChannelType", entry.prtChannelType.ToString());
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "PrinterLocalizationTable":
										Obrefen.CWW.Discovery.PrinterLocalizationTable plTable = (Obrefen.CWW.Discovery.PrinterLocalizationTable)deviceResults[i];
										// The console and current localizations become attributes
										// of the table element itself, and each supported language
										// becomes a PrinterLocalizationEntry child.
										xtw.WriteStartElement("PrinterLocalizationTable");
										xtw.WriteAttributeString("prtConsoleLocalization", plTable.prtConsoleLocalization.ToString());
										xtw.WriteAttributeString("prtGeneralCurrentLocalization", plTable.prtGeneralCurrentLocalization.ToString());
										for (int ii = 0; ii<plTable.LocalizationEntries.Count; ii++)
										{
											Obrefen.CWW.Discovery.PrinterLocalizationEntry entry = (Obrefen.CWW.Discovery.PrinterLocalizationEntry)plTable.LocalizationEntries[ii];
											xtw.WriteStartElement("PrinterLocalizationEntry");
											xtw.WriteAttributeString("prtLocalizationIndex", entry.prtLocalizationIndex.ToString());
											xtw.WriteAttributeString("prtLocalizationLanguage", entry.prtLocalizationLanguage);
											xtw.WriteAttributeString("prtLocalizationCountry", entry.prtLocalizationCountry);
											xtw.WriteAttributeString("prtLocalizationCharacterSet", entry.prtLocalizationCharacterSet.ToString());
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
									case "PrinterServiceTable":
										Obrefen.CWW.Discovery.PrinterServiceTable psTable = (Obrefen.CWW.Discovery.PrinterServiceTable)deviceResults[i];
										xtw.WriteStartElement("PrinterServiceTable");
										// Only the name and status of each service are written.
										// The detailed status flags that the tree output decodes
										// through GetDetailedStatus do not appear in the XML.
										for (int ii = 0; ii<psTable.ServiceEntries.Count; ii++)
										{
											Obrefen.CWW.Discovery.PrinterServiceEntry entry = psTable.ServiceEntries[ii];
											xtw.WriteStartElement("PrinterServiceEntry");
											xtw.WriteAttributeString("xcmSvcMonServiceName", entry.xcmSvcMonServiceName.ToString());
											xtw.WriteAttributeString("xcmSvcMonServiceStatus", entry.xcmSvcMonServiceStatus.ToString());
											xtw.WriteEndElement();
										}
										xtw.WriteEndElement();
										break;
								}
							}
						}
						// Closes the element opened for this entry by the DiscoveryInfo case.
						xtw.WriteEndElement();
					}
				}
				xtw.WriteEndElement();
				xtw.WriteEndElement();
				// Only the two outer elements are closed explicitly. Closing the writer in finally
				// completes the document.
				xtw.Flush();
			}
			catch(System.ArgumentException ae)
			{
				// Each failure creates its own event-log helper and logs the exception's full
				// ToString text, stack trace included, at Error level.
				Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog evLog = new Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog();
				 evLog.Log(ae.ToString(), EventLogEntryType.Error);
			}
			catch(System.InvalidOperationException ioe)
			{
				Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog evLog = new Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog();
				 evLog.Log(ioe.ToString(), EventLogEntryType.Error);
			}
			finally
			{
				if (xtw != null)
					xtw.Close();
			}
		}

		/// <summary>
		/// Renders the cumulative results as plain text, with a banner line for each result group
		/// and response totals at the end. Types with no case are skipped.
		/// </summary>
		public string ProcessResultsToString()
		{
			// The initial capacity only sizes the first buffer; longer output still grows.
			StringBuilder retVal = new StringBuilder(32768);
			ArrayList deviceResults;
			IDictionaryEnumerator n = htCumulativeResults.GetEnumerator();
			int responders, nonResponders;
			// The two counters feed the statistics block at the end. Each DiscoveryInfo object
			// adds one to exactly one of them, depending on whether its status is OK.
			responders = nonResponders = 0;
			while (n.MoveNext())
			{
				deviceResults = (ArrayList)n.Value;
				if (deviceResults.Count > 0)
				{
					for (int i=0; i<deviceResults.Count; i++)
					{
						// NetworkInterfaceTable has a case in the XML writer but none here, so
						// network interfaces never appear in the text report.
						string currName = deviceResults[i].GetType().Name;
						switch (currName)
						{
							case "DiscoveryInfo":
								Obrefen.CWW.Discovery.DiscoveryInfo diTemp = (Obrefen.CWW.Discovery.DiscoveryInfo)deviceResults[i];
								retVal.Append("DiscoInfo********************************\r\n");
								// Null addresses and community strings concatenate as empty text,
								// so these lines still print, with blank fields.
								retVal.Append("IP: " + diTemp.IPAddress + " IPX: " + diTemp.IPXAddress + " MAC: " + diTemp.MACAddr + "\r\n");
								retVal.Append("GETCommStr: " + diTemp.GET_CommStr + " SETCommStr: " + diTemp.SET_CommStr + "\r\n");
								retVal.Append(diTemp.Status.ToString() + "\r\n");
								if ((diTemp.Status == Obrefen.CWW.Discovery.CTalriraDevStatus.DEVICE_STATUS_OK))
									responders++;
								else
									nonResponders++;
								break;
							case "PrinterAlertTable":
								retVal.Append("AlertInfo********************************\r\n");
								Obrefen.CWW.Discovery.PrinterAlertTable paTemp = (Obrefen.CWW.Discovery.PrinterAlertTable)deviceResults[i];
								for (int ii = 0; ii<paTemp.PrinterAlerts.Count; ii++)
								{
									Obrefen.CWW.Discovery.PrinterAlertEntry entry = paTemp.PrinterAlerts[ii];
									// Each alert takes eight lines: a heading with index, date and
									// ticks, then one labelled line each for severity, training
									// level, group, group index, location, code and description.
									retVal.Append("Alert " + entry.prtAlertIndex + " generated on " + entry.prtAlertDateTime + " (Timeticks: " + entry.prtAlertTimeTicks + " )\r\n");
									retVal.Append("Sev. Lvl : " + entry.prtAlertSeverityLevel + "\r\n");
									retVal.Append("Tra. Lvl : " + entry.prtAlertTrainingLevel + "\r\n");
									retVal.Append("Group    : " + entry.prtAlertGroup + "\r\n");
									retVal.Append("Grp. Idx : " + entry.prtAlertGroupIndex + "\r\n");
									retVal.Append("Location : " + entry.prtAlertLocation + "\r\n");
									retVal.Append("Code     : " + entry.prtAlertCode + "\r\n");
									retVal.Append("Descript : " + entry.prtAlertDescription + "\r\n");
								}
								break;
							case "SysDescriptionTable":
								retVal.Append("SysDescInfo********************************\r\n");
								Obrefen.CWW.Discovery.SysDescriptionTable sdesTemp = (Obrefen.CWW.Discovery.SysDescriptionTable)deviceResults[i];
								retVal.Append("sysContact: " + sdesTemp.sysContact + "\r\n");
								retVal.Append("sysDesc   : " + sdesTemp.sysDescr + "\r\n");
								retVal.Append("sysLoc    : " + sdesTemp.sysLocation + "\r\n");
								retVal.Append("sysName   : " + sdesTemp.sysName + "\r\n");
								retVal.Append("sysObjID  : " + sdesTemp.sysObjectID + "\r\n");
								retVal.Append("sysServ   : " + sdesTemp.sysServices + "\r\n");
								// TimeTicks are hundredths of a second, so multiplying by 10 gives
								// milliseconds. The power-on time is estimated from the local
								// clock at the time of output.
								System.TimeSpan ts = System.TimeSpan.FromMilliseconds(sdesTemp.sysUpTime * 10);
								retVal.Append("sysUpTime : " + sdesTemp.sysUpTime + " (Power-On date: " + System.DateTime.Now.Subtract(ts) + " )\r\n");
								break;
							case "BasicStatus":
								retVal.Append("BasicStatus********************************\r\n");
								Obrefen.CWW.Discovery.BasicStatus bsTemp = (Obrefen.CWW.Discovery.BasicStatus)deviceResults[i];
								retVal.Append("hrDeviceStatus             : " + bsTemp.hrDeviceStatus + "\r\n");
								retVal.Append("hrPrinterDetectedErrorState: " + bsTemp.hrPrinterDetectedErrorState + "\r\n");
								retVal.Append("hrPrinterStatus            : " + bsTemp.hrPrinterStatus + "\r\n");
								break;
							case "BasicVolumeAndUsage":
								retVal.Append("BasicVol********************************\r\n");
								Obrefen.CWW.Discovery.BasicVolumeAndUsage bvuTemp = (Obrefen.CWW.Discovery.BasicVolumeAndUsage)deviceResults[i];
								// These three lines carry no labels: the life count with its unit,
								// then the N-threshold description, then the N count with its
								// units.
								retVal.Append(bvuTemp.prtMarkerLifeCount + " " + bvuTemp.prtMarkerCounterUnit + "\r\n");
								retVal.Append(bvuTemp.ImpressionsBelowAndEqualToSetNumberNDescription + "\r\n");
								retVal.Append((bvuTemp.ImpressionsBelowAndEqualToSetNumberN).ToString() + " " + bvuTemp.ImpressionsBelowAndEqualToSetNumberNUnits.ToString() + "\r\n");
								break;
							case "DetailedVolumeAndUsage":
								Obrefen.CWW.Discovery.DetailedVolumeAndUsage dvuTemp = (Obrefen.CWW.Discovery.DetailedVolumeAndUsage)deviceResults[i];
								if (dvuTemp.UsedForUIDisplay)
									retVal.Append("DetailedCounters For UI Display********************************\r\n");
								else
									retVal.Append("DetailedCounters********************************\r\n");
								retVal.Append("Total Copies: " + dvuTemp.ComputedTotalCopies + " " + dvuTemp.ComputedTotalCopiesUnit + "\r\n");
								retVal.Append("Total Prints: " + dvuTemp.ComputedTotalPrints + " " + dvuTemp.ComputedTotalPrintsUnit + "\r\n");
								retVal.Append("Total Faxes : " + dvuTemp.ComputedTotalFaxes + " " + dvuTemp.ComputedTotalFaxesUnit + "\r\n");
								// The line labelled Total Scans takes its value from ImagesSent
								// and its unit.
								retVal.Append("Total Scans : " + dvuTemp.ImagesSent + " " + dvuTemp.ImagesSentUnit + "\r\n");
								retVal.Append("TotalMarkedPrints_Mono : " + dvuTemp.TotalMarkedPrints_Mono + " " + dvuTemp.TotalMarkedPrints_MonoUnit + "\r\n");
								retVal.Append("TotalMarkedPrints_Color: " + dvuTemp.TotalMarkedPrints_Color + " " + dvuTemp.TotalMarkedPrints_ColorUnit + "\r\n");
								retVal.Append("TotalMarkedCopies_Mono : " + dvuTemp.TotalMarkedCopies_Mono + " " + dvuTemp.TotalMarkedCopies_MonoUnit + "\r\n");
								retVal.Append("TotalMarkedCopies_Color: " + dvuTemp.TotalMarkedCopies_Color + " " + dvuTemp.TotalMarkedCopies_ColorUnit + "\r\n");
								retVal.Append("TotalMarkedColorImages: " + dvuTemp.TotalMarkedColorImages + " " + dvuTemp.TotalMarkedColorImagesUnit + "\r\n");
								retVal.Append("TotalMarkedMonoImages : " + dvuTemp.TotalMarkedMonoImages + " " + dvuTemp.TotalMarkedMonoImagesUnit + "\r\n");
								retVal.Append("ScansToFile : " + dvuTemp.ScansToFile + " " + dvuTemp.ScansToFileUnit + "\r\n");
								retVal.Append("ScansToEmail: " + dvuTemp.ScansToEmail + " " + dvuTemp.ScansToEmailUnit + "\r\n");
								retVal.Append("FaxPagesSent: " + dvuTemp.AnalogFaxPagesSent + " " + dvuTemp.AnalogFaxPagesSentUnit + "\r\n");
								// In the text report, FaxPagesRecv comes from
								// EmbeddedFaxImagesReceived and its unit.
								retVal.Append("FaxPagesRecv: " + dvuTemp.EmbeddedFaxImagesReceived + " " + dvuTemp.EmbeddedFaxImagesReceivedUnit + "\r\n");
								retVal.Append("FaxImageXferToNet: " + dvuTemp.FaxImageXferToNet + " " + dvuTemp.FaxImageXferToNetUnit + "\r\n");
								retVal.Append("TotalInternetFaxImageXferToNet: " + dvuTemp.TotalInternetFaxImageXferToNet + " " + dvuTemp.TotalInternetFaxImageXferToNetUnit + "\r\n");
								retVal.Append("TotalMarkerFaxImages: " + dvuTemp.TotalMarkerFaxImages + " " + dvuTemp.TotalMarkerFaxImagesUnit + "\r\n");
								/*
								 * Meter 1-4, computed possum copies..., etc
								 */
								retVal.AppendLine("FX Meter1: " + dvuTemp.Meter1 + " " + dvuTemp.Meter1Unit);
								retVal.AppendLine("FX Meter2: " + dvuTemp.Meter2 + " " + dvuTemp.Meter2Unit);
								retVal.AppendLine("FX Meter3: " + dvuTemp.Meter3 + " " + dvuTemp.Meter3Unit);
								retVal.AppendLine("FX Meter4: " + dvuTemp.Meter4 + " " + dvuTemp.Meter4Unit);

								// AppendLine ends each line with Environment.NewLine, which is the
								// same \r\n used by the explicit Append calls above when running
								// on Windows.
								retVal.AppendLine("ThreeTieredBlackPlusColorLevel1Impressions  " + dvuTemp.ThreeTieredBlackPlusColorLevel1Impressions
									+ " " + dvuTemp.ThreeTieredBlackPlusColorLevel1ImpressionsUnit);
								retVal.AppendLine("ThreeTieredColorLevel2Impressions  " + dvuTemp.ThreeTieredColorLevel2Impressions
									+ " " + dvuTemp.ThreeTieredColorLevel2ImpressionsUnit);
								retVal.AppendLine("ThreeTieredColorLevel3Impressions  " + dvuTemp.ThreeTieredColorLevel3Impressions
									+ " " + dvuTemp.ThreeTieredColorLevel3ImpressionsUnit);

								retVal.AppendLine("ThreeTieredLevel1Impression  " + dvuTemp.ThreeTieredLevel1Impression
									+ " " + dvuTemp.ThreeTieredLevel1ImpressionUnit);
								retVal.AppendLine("ThreeTieredLevel2Impression  " + dvuTemp.ThreeTieredLevel2Impression
									+ " " + dvuTemp.ThreeTieredLevel2ImpressionUnit);
								retVal.AppendLine("ThreeTieredLevel3Impression  " + dvuTemp.ThreeTieredLevel3Impression
									+" " + dvuTemp.ThreeTieredLevel3ImpressionUnit);

								break;
							case "DetailedVolumeAndUsageTable":
								Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable dvutTemp = (Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable)deviceResults[i];
								if (dvutTemp.UsedForUIDisplay)
									retVal.Append("DetailedCounters(DUMP) For UI********************************\r\n");
								else
									retVal.Append("DetailedCounters(DUMP)********************************\r\n");
								// Each dump entry takes two lines: first the key, then the value
								// followed by its unit.
								for (int ii = 0; ii<dvutTemp.dvtEntries.Count; ii++)
								{
									Obrefen.CWW.Discovery.DetailedUsagecounterEntry entry = (Obrefen.CWW.Discovery.DetailedUsagecounterEntry)dvutTemp.dvtEntries[ii];
									retVal.Append(entry.key + "\r\n");
									retVal.Append(entry.val + " " + entry.unit + "\r\n");
								}
								break;
							case "DeviceTable":
								retVal.Append("DeviceTable********************************\r\n");
								Obrefen.CWW.Discovery.DeviceTable devTable = (Obrefen.CWW.Discovery.DeviceTable)deviceResults[i];
								for (int ii = 0; ii<devTable.DeviceEntries.Count; ii++)
								{
									Obrefen.CWW.Discovery.DeviceEntry de = (Obrefen.CWW.Discovery.DeviceEntry)devTable.DeviceEntries[ii];
									// One line per device entry, giving its index, type and
									// description. The status and error fields written to the XML
									// are left out here.
									retVal.Append(de.hrDeviceIndex + ") " + de.hrDeviceType + " " + de.hrDeviceDescription + "\r\n");
								}
								break;
							case "ConsoleDisplayBuffer":
								retVal.Append("ConsoleDisplayBuffer********************************\r\n");
								Obrefen.CWW.Discovery.ConsoleDisplayBuffer cdbTemp = (Obrefen.CWW.Discovery.ConsoleDisplayBuffer)deviceResults[i];
								retVal.Append("Lang : " + cdbTemp.prtConsoleLocalization + "\r\n");
								retVal.Append("Lines: " + cdbTemp.prtConsoleNumberOfDisplayLines + "\r\n");
								retVal.Append("Chars: " + cdbTemp.prtConsoleNumberOfDisplayChars + "\r\n");
								if (cdbTemp.prtConsoleDisplayBuffer != null)
								{
									// Console lines are numbered from 0 and printed only when the
									// buffer is not null. The three header lines above are printed
									// in either case.
									for (int ii = 0; ii<cdbTemp.prtConsoleDisplayBuffer.Length; ii++)
										retVal.Append(ii + ") " + cdbTemp.prtConsoleDisplayBuffer[ii] + "\r\n");
								}
								break;
							case "MarkerSuppliesTable":
								retVal.Append("MarkerSupplyTable********************************\r\n");
								Obrefen.CWW.Discovery.MarkerSuppliesTable mstTemp = (Obrefen.CWW.Discovery.MarkerSuppliesTable)deviceResults[i];
								for (int ii = 0; ii<mstTemp.MarkerEntries.Count; ii++)
								{
									// Each supply opens with its own banner, then prints the
									// class, level over capacity with unit, description, toner
									// serial number and colorant value, one per line.
									retVal.Append("MarkerSupplyEntry********************************\r\n");
									Obrefen.CWW.Discovery.MarkerSuppliesEntry mse = (Obrefen.CWW.Discovery.MarkerSuppliesEntry)mstTemp.MarkerEntries[ii];
									retVal.Append(mse.prtMarkersSuppliesClass + "\r\n");
									retVal.Append(mse.prtMarkersSuppliesLevel + " / " + mse.prtMarkersSuppliesMaxCapacity + " " + mse.prtMarkersSuppliesSupplyUnit + "\r\n");
									retVal.Append(mse.prtMarkersSuppliesDescription + "\r\n");
									retVal.Append(mse.TonerSerialNumber + "\r\n");
									retVal.Append(mse.PrtMarkerColorantValue + "\r\n");
								}
								break;
							case "PrinterInputTable":
								retVal.Append("PrinterInputTable********************************\r\n");
								Obrefen.CWW.Discovery.PrinterInputTable pInTable = (Obrefen.CWW.Discovery.PrinterInputTable)deviceResults[i];
								for (int ii = 0; ii<pInTable.InputEntries.Count; ii++)
								{
									retVal.Append("PrinterInputEntry********************************\r\n");
									Obrefen.CWW.Discovery.PrinterInputEntry entry = pInTable.InputEntries[ii];
									retVal.Append(entry.prtInputName + "\r\n");
									retVal.Append(entry.PaperTypeLoaded.ToString() + "\r\n");
									// Current level is printed before the maximum, then the
									// capacity unit. For example, a tray holding 250 of 500 prints
									// 250 / 500 followed by the unit.
									retVal.Append(entry.prtInputCurrentLevel + " / " + entry.prtInputMaxCapacity + " " + entry.prtInputCapacityUnit + "\r\n");
									retVal.Append(entry.PaperLevel.ToString() + "\r\n");
									retVal.Append(entry.prtInputDescription + "\r\n");
								}
								break;
							case "PrinterOutputTable":
								retVal.Append("PrinterOutputTable********************************\r\n");
								Obrefen.CWW.Discovery.PrinterOutputTable pOutTable = (Obrefen.CWW.Discovery.PrinterOutputTable)deviceResults[i];
								for (int ii=0; ii<pOutTable.OutputEntries.Count; ii++)
								{
									retVal.Append("PrinterOutputEntry********************************\r\n");
									Obrefen.CWW.Discovery.PrinterOutputEntry entry = pOutTable.OutputEntries[ii];
									retVal.Append(entry.prtOutputRemainingCapacity + " / " + entry.prtOutputMaxCapacity + " " + entry.prtOutputCapacityUnit + "\r\n");
									retVal.Append(entry.PaperLevel.ToString() + "\r\n");
									retVal.Append(entry.prtOutputDescription + "\r\n");
								}
								break;
							case "PrinterChannelTable":
								retVal.Append("PrinterChannelTable********************************\r\n");
								Obrefen.CWW.Discovery.PrinterChannelTable pChanTable = (Obrefen.CWW.Discovery.PrinterChannelTable)deviceResults[i];
								for (int ii = 0; ii<pChanTable.ChannelEntries.Count; ii++)
								{
									retVal.Append("PrinterChannelEntry********************************\r\n");
									Obrefen.CWW.Discovery.PrinterChannelEntry entry = pChanTable.ChannelEntries[ii];
									retVal.Append("Protocol Ver: " + entry.prtChannelProtocolVersion + "\r\n");
									retVal.Append("Chan State  : " + entry.prtChannelState + "\r\n");
									retVal.Append("Chan Type   : " + entry.prtChannelType + "\r\n");
								}
								break;
							case "PrinterLocalizationTable":
								retVal.Append("PrinterLocalizationTable********************************\r\n");
								Obrefen.CWW.Discovery.PrinterLocalizationTable plTable = (Obrefen.CWW.Discovery.PrinterLocalizationTable)deviceResults[i];
								retVal.Append("Console Language: " + plTable.prtConsoleLocalization + "\r\n");
								retVal.Append("MIB Language    : " + plTable.prtGeneralCurrentLocalization + "\r\n");
								retVal.Append("PrinterLocalizationEntry********************************\r\n");
								retVal.Append("Index | Lang | Cntry | Char Set\r\n");
								for (int ii = 0; ii<plTable.LocalizationEntries.Count; ii++)
								{
									Obrefen.CWW.Discovery.PrinterLocalizationEntry entry = (Obrefen.CWW.Discovery.PrinterLocalizationEntry)plTable.LocalizationEntries[ii];
									// The entries form a loose table under the header line above:
									// index, language, country and character set, separated by
									// runs of spaces.
									retVal.Append(entry.prtLocalizationIndex + "    " + entry.prtLocalizationLanguage + "   " + entry.prtLocalizationCountry + "   " + entry.prtLocalizationCharacterSet + "\r\n");
								}
								break;
							case "PrinterServiceTable":
								retVal.Append("PrinterServiceTable********************************\r\n");
								Obrefen.CWW.Discovery.PrinterServiceTable psTable = (Obrefen.CWW.Discovery.PrinterServiceTable)deviceResults[i];
								for (int ii = 0; ii<psTable.ServiceEntries.Count; ii++)
								{
									Obrefen.CWW.Discovery.PrinterServiceEntry entry = psTable.ServiceEntries[ii];
									// Service entries are joined on one line, separated by spaces,
									// with no line break after the last one.
									retVal.Append(entry.xcmSvcMonServiceName + " ) " + entry.xcmSvcMonServiceStatus + " ");
								}
								break;
						}
					}
				}
			}
			// total counts the DiscoveryInfo objects seen. With two devices responding and one
			// not, the block reports 2, 1 and 3.
			int total = responders+nonResponders;
			retVal.Append("InterestingAndUslessStatistics*************\r\n");
			retVal.Append("Responding Devices: " + responders + "\r\n");
			retVal.Append("AWOL Devices      : " + nonResponders + "\r\n");
			retVal.Append("Total Devices     : " + total + "\r\n");
			// One extra line break ends the whole report.
			return retVal.ToString() + "\r\n";
		}

		/// <summary>
		/// Flattens the current batch into htDevInfo, keyed by IP address or, when there is none,
		/// by IPX address. Two devices with the same key make Hashtable.Add throw.
		/// </summary>
		public void ProcessDevInfo()
		{
			// When called outside GetStuff, this reads whatever htResults holds at that moment.
			// That table is empty between passes because each batch clears it.
			htDevInfo.Clear();
			ArrayList deviceResults;
			IDictionaryEnumerator n = htResults.GetEnumerator();
			while (n.MoveNext())
			{
				deviceResults = (ArrayList)n.Value;
				if (deviceResults.Count > 0)
				{
					// One DevInfo is made per device and filled from that device's result objects,
					// in list order.
					DevInfo di = new DevInfo();
					for (int i=0; i<deviceResults.Count; i++)
					{
						string currName = deviceResults[i].GetType().Name;
						switch (currName)
						{
							case "DiscoveryInfo":
								Obrefen.CWW.Discovery.DiscoveryInfo diTemp = (Obrefen.CWW.Discovery.DiscoveryInfo)deviceResults[i];
								// Only the addressing and community fields are copied from
								// DiscoveryInfo. Its Status is not carried into DevInfo.
								di.IPAddress = diTemp.IPAddress;
								di.IPXAddress = diTemp.IPXAddress;
								di.MACAddr = diTemp.MACAddr;
								di.GET_CommStr = diTemp.GET_CommStr;
								di.SET_CommStr = diTemp.SET_CommStr;

								break;
							case "SysDescriptionTable":
								Obrefen.CWW.Discovery.SysDescriptionTable sdTemp = (Obrefen.CWW.Discovery.SysDescriptionTable)deviceResults[i];
								// SysObjID comes from the queried system table. The value
								// AddDeviceInfoToHash copied into DiscoveryInfo from the database
								// record is not used here.
								di.SysObjID = sdTemp.sysObjectID;
								break;
							case "BasicStatus":
								Obrefen.CWW.Discovery.BasicStatus staTemp = (Obrefen.CWW.Discovery.BasicStatus)deviceResults[i];
								// prtGeneralReset is taken from BasicStatus, the only status data
								// this method copies.
								di.prtGeneralReset = staTemp.prtGeneralReset;
								break;
							case "NetworkInterfaceTable":
								Obrefen.CWW.Discovery.NetworkInterfaceTable nit = (Obrefen.CWW.Discovery.NetworkInterfaceTable)deviceResults[i];
								// Only the first interface is used; the break leaves the loop
								// after one pass. Its MAC replaces the one taken from
								// DiscoveryInfo when this table comes later in the list.
								foreach (Obrefen.CWW.Discovery.NetworkInterfaceEntries nie in nit.NetworkInterfaces)
								{
									di.MACAddr = nie.macAddress;
									break;
								}
								break;
						}
					}
					// When both the IP and IPX addresses are null, the key is null, and
					// Hashtable.Add throws ArgumentNullException.
					if ((di.IPAddress != null) && (di.IPAddress != ""))
						htDevInfo.Add(di.IPAddress, di);
					else
						htDevInfo.Add(di.IPXAddress, di);
				}
			}
		}


		// these should probably be moved to another class...
		private string GetDetailedStatus(Obrefen.CWW.Discovery.eServiceDetailStatus detailedStat)
		{
			// Starts as null, so the result is null when no test passes, and otherwise it begins
			// with a comma. If only the MediaJam and Paused tests pass, the result is
			// ",MediaJam,Paused", in the order of these tests rather than numeric order.
			string retVal = null;
			// A flag counts as set when its AND with the value is greater than zero. A flag
			// defined as zero can never pass this test.
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.ChargeMod) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.ChargeMod;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.CoverInter) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.CoverInter;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Down) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Down;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.InputTrayMissing) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.InputTrayMissing;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.MarkerSupplyEmpty) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.MarkerSupplyEmpty;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.MarkerSupplyLow) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.MarkerSupplyLow;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.MediaEmpty) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.MediaEmpty;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.MediaJam) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.MediaJam;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.None) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.None;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Other) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Other;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.OutputFull) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.OutputFull;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.OutputNearFull) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.OutputNearFull;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Paused) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Paused;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Pending) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Pending;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Ready) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Ready;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.ScanBusy) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.ScanBusy;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Standby) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Standby;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.UnknownDetailStatus) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.UnknownDetailStatus;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Warming) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Warming;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.Warmup) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.Warmup;
			if ((detailedStat & Obrefen.CWW.Discovery.eServiceDetailStatus.FaxJam) > 0)
				retVal += "," + Obrefen.CWW.Discovery.eServiceDetailStatus.FaxJam;
			return retVal;
		}
		/// <summary>
		/// Builds one top-level node per hashtable entry, adding them in enumeration order. Each
		/// later result object is attached to tv.Nodes[counter], so this works only if the tree
		/// starts out empty. It also depends on every entry's list starting with a DiscoveryInfo,
		/// which creates that top-level node. The three statistics nodes are appended after all the
		/// device nodes.
		/// </summary>
		public void ProcessResultsToTreeView(TreeView tv)
		{
			ArrayList deviceResults;
			// counter is the index of the current device's top-level node. With three entries,
			// their nodes are tv.Nodes[0], [1] and [2], and the statistics nodes land at [3] to
			// [5].
			int counter = 0;
			ArrayList plack = new ArrayList();
			IDictionaryEnumerator n = htCumulativeResults.GetEnumerator();
			int responders, nonResponders;
			responders = nonResponders = 0;
			while (n.MoveNext())
			{
				deviceResults = (ArrayList)n.Value;
				if (deviceResults.Count > 0)
				{
					for (int i=0; i<deviceResults.Count; i++)
					{
						// Each case assigns a fresh array. The j loops create a TreeNode in every
						// slot before any text is set, so every array handed to the TreeNode
						// constructor holds only real nodes, which become that node's children.
						TreeNode[] nodes;
						string currName = deviceResults[i].GetType().Name;
						switch (currName)
						{
							case "DiscoveryInfo":
								Obrefen.CWW.Discovery.DiscoveryInfo diTemp = (Obrefen.CWW.Discovery.DiscoveryInfo)deviceResults[i];
								// Six children in a fixed order: IP, IPX, MAC, GET string, SET
								// string and status. Null or empty addresses show a placeholder.
								// The community strings get a placeholder only when they are null.
								nodes = new TreeNode[6];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								if (diTemp.IPAddress == null || diTemp.IPAddress == "")
									nodes[0].Text = "IP Address: <none or unknown>";
								else
									nodes[0].Text = "IP Address: " + diTemp.IPAddress;
								if (diTemp.IPXAddress == null || diTemp.IPXAddress == "")
									nodes[1].Text = "IPX Address: <none or unknown>";
								else
									nodes[1].Text = "IPX Address: " + diTemp.IPXAddress;
								if (diTemp.MACAddr == null || diTemp.MACAddr == "")
									nodes[2].Text = "MAC Address: <none or unknown>";
								else
									nodes[2].Text = "MAC Address: " + diTemp.MACAddr;
								if (diTemp.GET_CommStr == null)
									nodes[3].Text = "GETCommStr: <unknown>";
								else
									nodes[3].Text = "GETCommStr: " + diTemp.GET_CommStr;
								if (diTemp.SET_CommStr == null)
									nodes[4].Text = "SETCommStr: <unknown>";
								else
									nodes[4].Text = "SETCommStr: " + diTemp.SET_CommStr;
								// The status child shows only the status's ToString text, with no
								// label, unlike the other five children.
								nodes[5].Text = diTemp.Status.ToString();
								// The root is labelled by IP address when there is one, otherwise
								// by IPX address. This is the same choice ProcessDevInfo and the
								// XML writer make.
								if (diTemp.IPAddress != null && diTemp.IPAddress != "")
									tv.Nodes.Add(new TreeNode("Results for " + diTemp.IPAddress, nodes));
								else	// IPX result
									tv.Nodes.Add(new TreeNode("Results for " + diTemp.IPXAddress, nodes));
								// Green counts as a responder. Red for no response and yellow for
								// any other status both count as non-responders, so the total
								// always equals the number of DiscoveryInfo objects seen.
								if (diTemp.Status == Obrefen.CWW.Discovery.CTalriraDevStatus.DEVICE_STATUS_OK)
								{
									// The node just added is always the last one, so Count - 1
									// addresses it without relying on counter.
									tv.Nodes[tv.Nodes.Count - 1].BackColor = System.Drawing.Color.LawnGreen;
									responders++;
								}
								else if (diTemp.Status == Obrefen.CWW.Discovery.CTalriraDevStatus.DEVICE_NO_RESPONSE)
								{
									tv.Nodes[tv.Nodes.Count - 1].BackColor = System.Drawing.Color.Crimson;
									nonResponders++;
								}
								else
								{
									tv.Nodes[tv.Nodes.Count - 1].BackColor = System.Drawing.Color.Yellow;
									nonResponders++;
								}
								break;
							case "PrinterAlertTable":
								Obrefen.CWW.Discovery.PrinterAlertTable paTemp = (Obrefen.CWW.Discovery.PrinterAlertTable)deviceResults[i];
								// Adds the header node first. The loop below then reaches it as
								// the last child of the device node (Nodes.Count - 1). The same
								// header-then-children pattern is used by every table case below.
								tv.Nodes[counter].Nodes.Add("AlertTable ( " + paTemp.PrinterAlerts.Count + " alerts )");
								// Each alert node is labelled with its index, date and ticks, and
								// its seven children hold severity, training level, group, group
								// index, location, code and description.
								for (int ii = 0; ii<paTemp.PrinterAlerts.Count; ii++)
								{
									nodes = new TreeNode[7];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();
									Obrefen.CWW.Discovery.PrinterAlertEntry entry = paTemp.PrinterAlerts[ii];
									nodes[0].Text = "Severity Level: " + entry.prtAlertSeverityLevel;
									nodes[1].Text = "Training Level: " + entry.prtAlertTrainingLevel;
									nodes[2].Text = "Group: " + entry.prtAlertGroup;
									nodes[3].Text = "Group Index: " + entry.prtAlertGroupIndex;
									nodes[4].Text = "Location: " +  entry.prtAlertLocation;
									nodes[5].Text = "Code: " + entry.prtAlertCode;
									nodes[6].Text = "Description: " + entry.prtAlertDescription;
									// tv.Nodes[counter].Nodes.Count - 1 is the AlertTable header
									// added just above, because nothing else is added directly
									// under the device node while this loop runs.
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode("Alert " + entry.prtAlertIndex + " generated on " + entry.prtAlertDateTime + " (Timeticks: " + entry.prtAlertTimeTicks + " )", nodes));
								}
								break;
							case "SysDescriptionTable":
								nodes = new TreeNode[7];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.SysDescriptionTable sdesTemp = (Obrefen.CWW.Discovery.SysDescriptionTable)deviceResults[i];
								nodes[0].Text = "sysContact: " + sdesTemp.sysContact;
								nodes[1].Text = "sysDescription: " + sdesTemp.sysDescr;
								nodes[2].Text = "sysLocation: " + sdesTemp.sysLocation;
								nodes[3].Text = "sysName: " + sdesTemp.sysName;
								nodes[4].Text = "sysObjID: " + sdesTemp.sysObjectID;
								nodes[5].Text = "sysServ: " + sdesTemp.sysServices;
								// sysUpTime is in SNMP TimeTicks, hundredths of a second, so it is
								// multiplied by 10 to get milliseconds. For example, 360000 ticks
								// is 3,600,000 ms, or one hour, and the power-on time shown is the
								// current time minus one hour.
								System.TimeSpan ts = System.TimeSpan.FromMilliseconds(sdesTemp.sysUpTime * 10);
								nodes[6].Text = "sysUpTime: " + sdesTemp.sysUpTime + " (Power-On date: " + System.DateTime.Now.Subtract(ts) + " )";

								tv.Nodes[counter].Nodes.Add(new TreeNode("SystemTable", nodes));
								break;
							case "BasicStatus":
								nodes = new TreeNode[3];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.BasicStatus bsTemp = (Obrefen.CWW.Discovery.BasicStatus)deviceResults[i];
								nodes[0].Text = "hrDeviceStatus             : " + bsTemp.hrDeviceStatus;
								nodes[1].Text = "hrPrinterDetectedErrorState: " + bsTemp.hrPrinterDetectedErrorState;
								nodes[2].Text = "hrPrinterStatus            : " + bsTemp.hrPrinterStatus;
								tv.Nodes[counter].Nodes.Add(new TreeNode("BasicStatus", nodes));
								break;
							case "BasicVolumeAndUsage":
								Obrefen.CWW.Discovery.BasicVolumeAndUsage bvuTemp = (Obrefen.CWW.Discovery.BasicVolumeAndUsage)deviceResults[i];
								// The array size must match the number of filled nodes. The third
								// node exists only when a description is present, and the later
								// test uses the same null-or-empty condition.
								if (!String.IsNullOrEmpty(bvuTemp.ImpressionsBelowAndEqualToSetNumberNDescription))
									nodes = new TreeNode[3];
								else
									nodes = new TreeNode[2];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								// Node 0 shows the life count and unit without a label. Node 1
								// adds TotalImpressions, which the text output does not show.
								nodes[0].Text = bvuTemp.prtMarkerLifeCount + " " + bvuTemp.prtMarkerCounterUnit ;
								nodes[1].Text = "Total Impression= " + bvuTemp.TotalImpressions + " " + bvuTemp.TotalImpressionsUnit;
								
								if(bvuTemp.ImpressionsBelowAndEqualToSetNumberNDescription != "" && bvuTemp.ImpressionsBelowAndEqualToSetNumberNDescription != null)
									nodes[2].Text = bvuTemp.ImpressionsBelowAndEqualToSetNumberNDescription + "=" + bvuTemp.ImpressionsBelowAndEqualToSetNumberN + " " + bvuTemp.ImpressionsBelowAndEqualToSetNumberNUnits;
								
								tv.Nodes[counter].Nodes.Add(new TreeNode("BasicVolume", nodes));
								break;
							case "DetailedVolumeAndUsage":
								// Only these two counters are tested against -2. Every other
								// counter is displayed whatever its value.
								Obrefen.CWW.Discovery.DetailedVolumeAndUsage dvuTemp = (Obrefen.CWW.Discovery.DetailedVolumeAndUsage)deviceResults[i];
								
								//  is skipped if !(SNMP_AR_MONOCOPR.., MONOPRT.. ,  and COLORCOPY.. COLOPRINT.)
								if (dvuTemp.TotalMarkedPrints_Mono == -2 || dvuTemp.ComputedTotalCopies==-2)
								{
									// continue moves on to the next object of the same device; it
									// does not leave the device.
									continue;
								}

								// Exactly 45 slots, indexes 0 to 44. Adding a counter means
								// raising this size as well, or an index beyond it throws.
								nodes = new TreeNode[45];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								// Nodes 0-16 carry the same counters, in the same order, as the
								// first seventeen lines of the text output. Nodes 17-19 are duplex
								// totals, 20-27 large-sheet counts, 28-29 total impressions and
								// images sent, 30-33 the four meters, 34-39 tiered impressions,
								// and 40-44 per-mode duplex and power-on counts.
								nodes[0].Text = "Total Copies: " + dvuTemp.ComputedTotalCopies + " " + dvuTemp.ComputedTotalCopiesUnit;
								nodes[1].Text = "Total Prints: " + dvuTemp.ComputedTotalPrints + " " + dvuTemp.ComputedTotalPrintsUnit;
								nodes[2].Text = "Total Faxes : " + dvuTemp.ComputedTotalFaxes + " " + dvuTemp.ComputedTotalFaxesUnit;
								nodes[3].Text = "Total Scans : " + dvuTemp.ImagesSent + " " + dvuTemp.ImagesSentUnit;
								nodes[4].Text = "TotalMarkedPrints_Mono : " + dvuTemp.TotalMarkedPrints_Mono + " " + dvuTemp.TotalMarkedPrints_MonoUnit;
								nodes[5].Text = "TotalMarkedPrints_Color: " + dvuTemp.TotalMarkedPrints_Color + " " + dvuTemp.TotalMarkedPrints_ColorUnit;
								nodes[6].Text = "TotalMarkedCopies_Mono : " + dvuTemp.TotalMarkedCopies_Mono + " " + dvuTemp.TotalMarkedCopies_MonoUnit;
								nodes[7].Text = "TotalMarkedCopies_Color: " + dvuTemp.TotalMarkedCopies_Color + " " + dvuTemp.TotalMarkedCopies_ColorUnit;
								nodes[8].Text = "TotalMarkedColorImages: " + dvuTemp.TotalMarkedColorImages + " " + dvuTemp.TotalMarkedColorImagesUnit;
								nodes[9].Text = "TotalMarkedMonoImages : " + dvuTemp.TotalMarkedMonoImages + " " + dvuTemp.TotalMarkedMonoImagesUnit;
								nodes[10].Text = "ScansToFile : " + dvuTemp.ScansToFile + " " + dvuTemp.ScansToFileUnit;
								nodes[11].Text = "ScansToEmail: " + dvuTemp.ScansToEmail + " " + dvuTemp.ScansToEmailUnit;
								nodes[12].Text = "FaxPagesSent: " + dvuTemp.AnalogFaxPagesSent + " " + dvuTemp.AnalogFaxPagesSentUnit;
								nodes[13].Text = "FaxPagesRecv: " + dvuTemp.EmbeddedFaxImagesReceived + " " + dvuTemp.EmbeddedFaxImagesReceivedUnit;
								nodes[14].Text = "FaxImageXferToNet: " + dvuTemp.FaxImageXferToNet + " " + dvuTemp.FaxImageXferToNetUnit;
								nodes[15].Text = "TotalInternetFaxImageXferToNet: " + dvuTemp.TotalInternetFaxImageXferToNet  + " " + dvuTemp.TotalInternetFaxImageXferToNetUnit;
								nodes[16].Text = "TotalMarkerFaxImages: " + dvuTemp.TotalMarkerFaxImages  + " " + dvuTemp.TotalMarkerFaxImagesUnit;
								nodes[17].Text = "Total duplex copies count " + dvuTemp.ComputedTotalDuplexCopies  + " " + dvuTemp.ComputedTotalDuplexCopiesUnit;
								nodes[18].Text = "Total duplex print count " + dvuTemp.ComputedTotalDuplexPrints + " " + dvuTemp.ComputedTotalDuplexPrintsUnit;
								nodes[19].Text = "Total duplex Page count " + dvuTemp.TotalMarkedDuplexImages + " " + dvuTemp.TotalMarkedDuplexImagesUnit;

								nodes[20].Text = "Total Black Copied Large Sheets " + dvuTemp.TotalMarkedLargeCopies_Mono  + " " +  dvuTemp.TotalMarkedLargeCopies_MonoUnit;
								nodes[21].Text = "Total Color Copied Large Sheets " + dvuTemp.TotalMarkedLargeCopies_Color  + " " +  dvuTemp.TotalMarkedLargeCopies_ColorUnit;
								nodes[22].Text = "Total Black Printed Large Sheets " + dvuTemp.TotalMarkedLargePrints_Mono  + " " +  dvuTemp.TotalMarkedLargePrints_MonoUnit;
								nodes[23].Text = "Total Color printed Large Sheets " + dvuTemp.TotalMarkedLargePrints_Color  + " " +  dvuTemp.TotalMarkedLargePrints_ColorUnit;
                                nodes[24].Text = "Total Black Large Sheets counts " + dvuTemp.TotalMarkedLargeMonoImages  + " " +  dvuTemp.TotalMarkedLargeMonoImagesUnit;
                                nodes[25].Text = "Total color Large Sheets counts " + dvuTemp.TotalMarkedLargeColorImages  + " " +  dvuTemp.TotalMarkedLargeColorImagesUnit;
                                nodes[26].Text = "Total Large impression count " + dvuTemp.TotalMarkedLargeTotalImages  + " " +  dvuTemp.TotalMarkedLargeTotalImagesUnit;
                                nodes[27].Text = "Embedded Fax Large Sheets  " + dvuTemp.EmbeddedFaxLargeSheets  + " " +  dvuTemp.EmbeddedFaxLargeSheetsUnit;

								nodes[28].Text = "Total Impressions( which should be equal to total page count)  " + dvuTemp.TotalImpressions + " " + dvuTemp.TotalImpressionsUnit;

								nodes[29].Text = "Images Sent  " + dvuTemp.ImagesSent + " " + dvuTemp.ImagesSentUnit;
								/*
								 * Meter 1-4, computed possum copies..., etc
								 */
								nodes[30].Text = "FX Meter1  " + dvuTemp.Meter1 + " " + dvuTemp.Meter1Unit;
								nodes[31].Text = "FX Meter2  " + dvuTemp.Meter2 + " " + dvuTemp.Meter2Unit;
								nodes[32].Text = "FX Meter3  " + dvuTemp.Meter3 + " " + dvuTemp.Meter3Unit;
								nodes[33].Text = "FX Meter4  " + dvuTemp.Meter4 + " " + dvuTemp.Meter4Unit;

								nodes[34].Text = "ThreeTieredBlackPlusColorLevel1Impressions  " + dvuTemp.ThreeTieredBlackPlusColorLevel1Impressions
									+ " " + dvuTemp.ThreeTieredBlackPlusColorLevel1ImpressionsUnit;
								nodes[35].Text = "ThreeTieredColorLevel2Impressions  " + dvuTemp.ThreeTieredColorLevel2Impressions
									+ " " + dvuTemp.ThreeTieredColorLevel2ImpressionsUnit;
								nodes[36].Text = "ThreeTieredColorLevel3Impressions  " + dvuTemp.ThreeTieredColorLevel3Impressions
									+ " " + dvuTemp.ThreeTieredColorLevel3ImpressionsUnit;

								nodes[37].Text = "ThreeTieredLevel1Impression  " + dvuTemp.ThreeTieredLevel1Impression
									+ " " + dvuTemp.ThreeTieredLevel1ImpressionUnit;
								nodes[38].Text = "ThreeTieredLevel2Impression  " + dvuTemp.ThreeTieredLevel2Impression
									+ " " + dvuTemp.ThreeTieredLevel2ImpressionUnit;
								nodes[39].Text = "ThreeTieredLevel3Impression  " + dvuTemp.ThreeTieredLevel3Impression
									+" " + dvuTemp.ThreeTieredLevel3ImpressionUnit;

								nodes[40].Text = "Duplex Mono Copy Count  " + dvuTemp.CopiesMonoDuplexCount + " " + dvuTemp.CopiesMonoDuplexCountUnit;
								nodes[41].Text = "Duplex Color Copy Count  " + dvuTemp.CopiesColorDuplexCount + " " + dvuTemp.CopiesColorDuplexCountUnit;
								nodes[42].Text = "Duplex Mono Print Count  " + dvuTemp.PrintsMonoDuplexCount + " " + dvuTemp.PrintsMonoDuplexCountUnit;
								nodes[43].Text = "Duplex Color Print Count  " + dvuTemp.PrintsColorDuplexCount + " " + dvuTemp.PrintsColorDuplexCountUnit;
                                nodes[44].Text = "Power On Count  " + dvuTemp.PowerOnPageCount + " " + dvuTemp.PowerOnPageCountUnit;

								// UsedForUIDisplay changes only the label of the node added. The
								// 45 children are the same in both cases.
								if (dvuTemp.UsedForUIDisplay)
									tv.Nodes[counter].Nodes.Add(new TreeNode("DetailedCountersForUI", nodes));
								else
									tv.Nodes[counter].Nodes.Add(new TreeNode("DetailedCounters", nodes));
								break;
							case "DetailedVolumeAndUsageTable":
								Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable dvutTemp = (Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable)deviceResults[i];
								// The header is added without children. The loop then hangs one
								// node per entry beneath it, labelled by key, with the value and
								// unit as its only child.
								if (dvutTemp.UsedForUIDisplay)
									tv.Nodes[counter].Nodes.Add(new TreeNode("DetailedVolumeAndUsageTableForUI"));
								else
									tv.Nodes[counter].Nodes.Add(new TreeNode("DetailedVolumeAndUsageTable"));
								for (int ii = 0; ii<dvutTemp.dvtEntries.Count; ii++)
								{
									nodes = new TreeNode[1];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.DetailedUsagecounterEntry entry = (Obrefen.CWW.Discovery.DetailedUsagecounterEntry)dvutTemp.dvtEntries[ii];
									nodes[0].Text = entry.val + " " + entry.unit;
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(entry.key, nodes));
								}
								break;
							case "DeviceTable":
								// Device entries hang under this header, each labelled by its
								// description, with index, type and description as children.
								tv.Nodes[counter].Nodes.Add(new TreeNode("DeviceTable"));
								Obrefen.CWW.Discovery.DeviceTable devTable = (Obrefen.CWW.Discovery.DeviceTable)deviceResults[i];
								for (int ii = 0; ii<devTable.DeviceEntries.Count; ii++)
								{
									nodes = new TreeNode[3];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.DeviceEntry de = (Obrefen.CWW.Discovery.DeviceEntry)devTable.DeviceEntries[ii];
									nodes[0].Text = "Index: " + de.hrDeviceIndex;
									nodes[1].Text = "Type : " + de.hrDeviceType;
									nodes[2].Text = "Desc : " + de.hrDeviceDescription;
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(de.hrDeviceDescription, nodes));
								}
								break;
							case "ConsoleDisplayBuffer":
								nodes = new TreeNode[3];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();

								Obrefen.CWW.Discovery.ConsoleDisplayBuffer cdbTemp = (Obrefen.CWW.Discovery.ConsoleDisplayBuffer)deviceResults[i];
								nodes[0].Text = "Lang : " + cdbTemp.prtConsoleLocalization;
								nodes[1].Text = "Lines: " + cdbTemp.prtConsoleNumberOfDisplayLines;
								nodes[2].Text = "Chars: " + cdbTemp.prtConsoleNumberOfDisplayChars;
								// Adding this node first makes it the last child of the device
								// node, so the Console Dump node below attaches beneath it rather
								// than beside it.
								tv.Nodes[counter].Nodes.Add(new TreeNode("ConsoleDisplayBuffer", nodes));
								if (cdbTemp.prtConsoleDisplayBuffer != null)
								{
									// One node per console line, numbered from 0.
									nodes = new TreeNode[cdbTemp.prtConsoleDisplayBuffer.Length];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();
									for (int ii = 0; ii<cdbTemp.prtConsoleDisplayBuffer.Length; ii++)
										nodes[ii].Text = ii + ") " + cdbTemp.prtConsoleDisplayBuffer[ii];
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode("Console Dump:", nodes));
								}
								break;
							case "MarkerSuppliesTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("MarkerSupplyTable"));
								Obrefen.CWW.Discovery.MarkerSuppliesTable mstTemp = (Obrefen.CWW.Discovery.MarkerSuppliesTable)deviceResults[i];
								for (int ii = 0; ii<mstTemp.MarkerEntries.Count; ii++)
								{
									nodes = new TreeNode[8];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.MarkerSuppliesEntry mse = (Obrefen.CWW.Discovery.MarkerSuppliesEntry)mstTemp.MarkerEntries[ii];
									nodes[0].Text = "PrtMarkersSuppliesClass:" + mse.prtMarkersSuppliesClass.ToString();
									// The supply unit is cast to the counter-unit enum only for
									// display, so its name is shown instead of a raw number.
									nodes[1].Text = "Life remaining (Current / Max): " + mse.prtMarkersSuppliesLevel + " / " + mse.prtMarkersSuppliesMaxCapacity + " " + (Obrefen.CWW.Discovery.eMarkerCounterUnit)mse.prtMarkersSuppliesSupplyUnit;
									nodes[2].Text = "NormalizedColorantIndex: " + mse.NormalizedColorantIndex.ToString();
									nodes[3].Text = "PrtMarkerSuppliesType: " + mse.prtMarkerSuppliesType.ToString();
									// Node 4 carries only a label here. The lifetime usage entries
									// become its children below, one Entry Number node each with
									// six detail fields.
									nodes[4].Text = "suppliesLifTimeUsage: ";
									nodes[5].Text = "TonerSerialNumber: " + mse.TonerSerialNumber.ToString();
									nodes[6].Text = "PrtMarkerColorantValue: " + mse.PrtMarkerColorantValue;
									nodes[7].Text = "prtMarkersSuppliesDescription: " +  mse.prtMarkersSuppliesDescription;
									// A null usage list leaves node 4 with its label and no
									// children.
									if((mse.suppliesLifTimeUsage != null))
									{
										for (int count = 0 ; count < mse.suppliesLifTimeUsage.Count;count++)
										{
											TreeNode[] multiNodes = new TreeNode[6];
									
											for (int j=0; j<multiNodes.Length; j++)
												multiNodes[j] = new TreeNode();

									
											multiNodes[0].Text = "suppliesLifTimeUsage:xcmHrDetailType: "  + mse.suppliesLifTimeUsage[count].xcmHrDetailType;
											multiNodes[1].Text = "suppliesLifTimeUsage:xcmHrDetailUnits: "  + mse.suppliesLifTimeUsage[count].xcmHrDetailUnits;
											multiNodes[2].Text = "suppliesLifTimeUsage:xcmHrDetailUnitsClass: "  + mse.suppliesLifTimeUsage[count].xcmHrDetailUnitsClass;
											multiNodes[3].Text = "suppliesLifTimeUsage:xcmHrDetailValueInteger: "  + mse.suppliesLifTimeUsage[count].xcmHrDetailValueInteger;
											multiNodes[4].Text = "suppliesLifTimeUsage:xcmHrDetailValueString: "  + mse.suppliesLifTimeUsage[count].xcmHrDetailValueString;
											multiNodes[5].Text = "suppliesLifTimeUsage:xcmHrDetailDescription: "  + mse.suppliesLifTimeUsage[count].xcmHrDetailDescription;
											nodes[4].Nodes.Add(new TreeNode("Entry Number: " + count, multiNodes));

										}
									}
									// Each supply is labelled by its description and carries the
									// eight nodes built above, including any usage entries already
									// attached to node 4.
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(mse.prtMarkersSuppliesDescription, nodes));
								}
								break;

							// This case and XcmHrDetailTable render alike: class, level over
							// maximum capacity and type as children of a node labelled by the
							// entry description.
							case "XcmHrDevDetailTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("XcmHrDevDetailTable"));
								Obrefen.CWW.Discovery.XcmHrDevDetailTable xcmHrDevDetailTemp = (Obrefen.CWW.Discovery.XcmHrDevDetailTable)deviceResults[i];
								for (int ii = 0; ii<xcmHrDevDetailTemp.XcmHrDevDetailEntries.Count; ii++)
								{
									nodes = new TreeNode[3];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.XcmHrDevDetailEntry xcmHrDevDetail = (Obrefen.CWW.Discovery.XcmHrDevDetailEntry)xcmHrDevDetailTemp.XcmHrDevDetailEntries[ii];
									nodes[0].Text = xcmHrDevDetail.prtXcmHrDevDetailClass.ToString();
									nodes[1].Text = "Life remaining (Current / Max): " + xcmHrDevDetail.prtXcmHrDevDetailLevel + " / " + xcmHrDevDetail.prtXcmHrDevDetailMaxCapacity;
									nodes[2].Text = "Device Type: " + xcmHrDevDetail.prtXcmHrDevDetailType.ToString();
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(xcmHrDevDetail.prtXcmHrDevDetailDescription, nodes));
								}
								break;
							case "XcmHrDetailTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("XcmHrDetailTable"));
								Obrefen.CWW.Discovery.XcmHrDetailTable xcmHrDetailTemp = (Obrefen.CWW.Discovery.XcmHrDetailTable)deviceResults[i];
								for (int ii = 0; ii<xcmHrDetailTemp.XcmHrDetailEntries.Count; ii++)
								{
									nodes = new TreeNode[3];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.XcmHrDetailEntry xcmHrDetail = (Obrefen.CWW.Discovery.XcmHrDetailEntry)xcmHrDetailTemp.XcmHrDetailEntries[ii];
									nodes[0].Text = xcmHrDetail.prtXcmHrDetailClass.ToString();
									nodes[1].Text = "Life remaining (Current / Max): " + xcmHrDetail.prtXcmHrDetailLevel + " / " + xcmHrDetail.prtXcmHrDetailMaxCapacity;
									nodes[2].Text = "Device Type: " + xcmHrDetail.prtXcmHrDetailType.ToString();
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(xcmHrDetail.prtXcmHrDetailDescription, nodes));
								}
								break;

							case "FinisherSuppliesTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("FinisherSuppliesTable"));
								// Finisher supplies show class and level over capacity. The supply
								// unit prints through its own ToString, without the enum cast used
								// for marker supplies.
								Obrefen.CWW.Discovery.FinisherSuppliesTable finTemp = (Obrefen.CWW.Discovery.FinisherSuppliesTable)deviceResults[i];
								for (int ii = 0; ii<finTemp.finSuppliesTable.Count; ii++)
								{
									nodes = new TreeNode[2];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.FinishingDeviceSupplyEntry finTable = (Obrefen.CWW.Discovery.FinishingDeviceSupplyEntry)finTemp.finSuppliesTable[ii];
									nodes[0].Text = finTable.finisherSuppliesClass.ToString();
									nodes[1].Text = "Life remaining (Current / Max): " + finTable.finisherSuppliesSuppliesLevel + " / " + finTable.finisherSuppliesMaxCapacity + " " + finTable.finisherSuppliesSupplyUnit.ToString();
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(finTable.finisherSuppliesType + ":" + finTable.finisherSuppliesDescription, nodes));
								}
								break;
							case "PrinterInputTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("PrinterInputTable"));
								Obrefen.CWW.Discovery.PrinterInputTable pInTable = (Obrefen.CWW.Discovery.PrinterInputTable)deviceResults[i];
								for (int ii = 0; ii<pInTable.InputEntries.Count; ii++)
								{
									nodes = new TreeNode[4];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.PrinterInputEntry entry = pInTable.InputEntries[ii];
										// A known paper type is shown by name. An unknown type
										// with custom dimensions is shown as width X height from
										// the first two elements. With neither, node 0 keeps empty
										// text.
										if ((entry.PaperTypeLoaded != Obrefen.CWW.Discovery.ePaperTypes.Unknown))
										{
											nodes[0].Text = "Paper type loaded: " + entry.PaperTypeLoaded.ToString();
										}else if(entry.customPaperLoaded!=null)
										{
										    // customPaperLoaded is read at indexes 0 and 1, so a
										    // non-null array needs at least two elements. For a
										    // 210 by 297 entry the text ends in Custom(210X297).
										    nodes[0].Text = "Paper type loaded: Custom(" + entry.customPaperLoaded[0] +  "X" + entry.customPaperLoaded[1]  + ")";
										}
									// Numeric capacity shows current level over maximum with its
									// unit, and node 2 gives the text form of the paper level.
									nodes[1].Text = "Current capacity (numeric): " + entry.prtInputCurrentLevel + " / " + entry.prtInputMaxCapacity + " " + entry.prtInputCapacityUnit;
									nodes[2].Text = "Current capacity (text): " + entry.PaperLevel.ToString();
									nodes[3].Text = "Description: " + entry.prtInputDescription;
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(entry.prtInputDescription, nodes));
								}
								break;
							case "PrinterOutputTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("PrinterOutputTable"));
								Obrefen.CWW.Discovery.PrinterOutputTable pOutTable = (Obrefen.CWW.Discovery.PrinterOutputTable)deviceResults[i];
								for (int ii=0; ii<pOutTable.OutputEntries.Count; ii++)
								{
									nodes = new TreeNode[2];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();

									Obrefen.CWW.Discovery.PrinterOutputEntry entry = pOutTable.OutputEntries[ii];
									// Output bins print remaining capacity before maximum
									// capacity, then the unit, and node 1 gives the text form of
									// the paper level.
									nodes[0].Text = "Current capacity (numeric): " + entry.prtOutputRemainingCapacity + " / " + entry.prtOutputMaxCapacity + " " + entry.prtOutputCapacityUnit;
									nodes[1].Text = "Current capacity (text): " + entry.PaperLevel.ToString();
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(entry.prtOutputDescription, nodes));
								}
								break;
							// One node with four children: console language, country, character
							// code and the console lock value.
							case "PrinterConsoleLocalizationAndLockConsole":
								nodes = new TreeNode[4];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.PrinterConsoleLocalizationAndLockConsole ppCdbTemp = (Obrefen.CWW.Discovery.PrinterConsoleLocalizationAndLockConsole)deviceResults[i];
								nodes[0].Text = "Console Language(text): " + ppCdbTemp.consoleLanguage;
								nodes[1].Text = "Language Country(text): " + ppCdbTemp.consoleCountry;
								nodes[2].Text = "Language Charter code(text): " + ppCdbTemp.charCode;
								nodes[3].Text = "Console Lock status(boolean): " + ppCdbTemp.lckVal;
								tv.Nodes[counter].Nodes.Add(new TreeNode("Printer Console:", nodes));
								break;
							case "NetworkInterfaceTable":
								Obrefen.CWW.Discovery.NetworkInterfaceTable netIfTable = (Obrefen.CWW.Discovery.NetworkInterfaceTable)deviceResults[i];
								// Each interface gets its own "Network Interfaces" node directly
								// under the device, not a shared header.
								foreach (object netIfObj in netIfTable.NetworkInterfaces)
								{
									nodes = new TreeNode[3];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();
									Obrefen.CWW.Discovery.NetworkInterfaceEntries netIf = (Obrefen.CWW.Discovery.NetworkInterfaceEntries)netIfObj;
									nodes[0].Text = "Network Interface description(text): " + netIf.ifDescription;
									nodes[1].Text = "Interface Speed(numeric): " + netIf.ifSpeed.ToString() + " MB/sec";
									nodes[2].Text = "Interface address(text): " + netIf.macAddress;
									tv.Nodes[counter].Nodes.Add(new TreeNode("Network Interfaces", nodes));
								}
								break;
							case "PortsTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("Ports used by Printer"));
								Obrefen.CWW.Discovery.PortsTable portsTable = (Obrefen.CWW.Discovery.PortsTable)deviceResults[i];
								foreach (object port in portsTable.PortEntries)
								{
									nodes = new TreeNode[2];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();
									// Ports are told apart by runtime type name. Any other entry
									// type is skipped without adding a node.
									if (port.GetType().Name == "TcpPortEntry")
									{
										Obrefen.CWW.Discovery.TcpPortEntry tcpPort = (Obrefen.CWW.Discovery.TcpPortEntry)port;
										nodes[0].Text = "Tcp Port Number(numeric): " + tcpPort.localPort.ToString();
										nodes[1].Text = "Tcp Port Description (text): " + tcpPort.localPortName;
										tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode("TCP", nodes));
									}
									else if (port.GetType().Name == "UdpPortEntry")
									{
										Obrefen.CWW.Discovery.UdpPortEntry udpPort = (Obrefen.CWW.Discovery.UdpPortEntry)port;
										nodes[0].Text = "Udp Port Number(numeric): " + udpPort.localPort.ToString();
										nodes[1].Text = "Udp Port Description (text): " + udpPort.localPortName;
										tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode("UDP", nodes));
									}
								}
								break;
							case "PrinterChannelTable":
								// Regular channels are labelled by their channel information text,
								// with protocol version, state and type as children.
								tv.Nodes[counter].Nodes.Add(new TreeNode("Print Protocol ChannelTable"));
								Obrefen.CWW.Discovery.PrinterChannelTable pChanTable = (Obrefen.CWW.Discovery.PrinterChannelTable)deviceResults[i];
								for (int ii = 0; ii<pChanTable.ChannelEntries.Count; ii++)
								{
									nodes = new TreeNode[3];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();
									Obrefen.CWW.Discovery.PrinterChannelEntry entry = pChanTable.ChannelEntries[ii];
									nodes[0].Text = "Protocol Version: " + entry.prtChannelProtocolVersion;
									nodes[1].Text = "Protocol Channel State  : " + entry.prtChannelState;
									nodes[2].Text = "Protocol Channel Type   : " + entry.prtChannelType;
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(entry.prtChannelInformation, nodes));
								}

								// Hardware channels follow the regular ones under the same header
								// and are marked with an "HW " prefix.
								for (int ii = 0; ii < pChanTable.ChannelEntriesHW.Count; ii++)
								{
									nodes = new TreeNode[3];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();
									Obrefen.CWW.Discovery.PrinterChannelEntry chanEntry = pChanTable.ChannelEntriesHW[ii];

									nodes[0].Text = "Protocol Version: " + chanEntry.prtChannelProtocolVersion;
									nodes[1].Text = "Protocol Channel State  : " + chanEntry.prtChannelState;
									nodes[2].Text = "Protocol Channel Type   : " + chanEntry.prtChannelType;
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode("HW " + chanEntry.prtChannelInformation, nodes));
								}
								break;

							case "PrinterLocalizationTable":
								nodes = new TreeNode[2];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.PrinterLocalizationTable plTable = (Obrefen.CWW.Discovery.PrinterLocalizationTable)deviceResults[i];
								nodes[0].Text = "Console Language: " + plTable.prtConsoleLocalization;
								nodes[1].Text = "MIB Language    : " + plTable.prtGeneralCurrentLocalization;
								tv.Nodes[counter].Nodes.Add(new TreeNode("PrinterLocalizationTable", nodes));
								// A second node array, sized to the number of entries, is attached
								// under the localization node that was just added.
								nodes = new TreeNode[plTable.LocalizationEntries.Count];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								
								// Entry ii fills slot ii, so the array size equals the entry
								// count. An empty table gives a Languages Supported node with no
								// children.
								for (int ii = 0; ii<plTable.LocalizationEntries.Count; ii++)
								{
									Obrefen.CWW.Discovery.PrinterLocalizationEntry entry = (Obrefen.CWW.Discovery.PrinterLocalizationEntry)plTable.LocalizationEntries[ii];
									nodes[ii].Text = entry.prtLocalizationIndex + ") " + entry.prtLocalizationLanguage + "  " + entry.prtLocalizationCountry + "  " + entry.prtLocalizationCharacterSet;
								}
								tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode("Languages Supported:", nodes));
								break;
							case "PrinterServiceTable":
								Obrefen.CWW.Discovery.PrinterServiceTable psTable = (Obrefen.CWW.Discovery.PrinterServiceTable)deviceResults[i];
								// One extra slot holds the column header at index 0, so entry ii
								// goes into slot ii + 1.
								nodes = new TreeNode[psTable.ServiceEntries.Count+1];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								nodes[0].Text = "ServiceName------Service Status------ServieDetailStatus";
								for (int ii = 0; ii<psTable.ServiceEntries.Count; ii++)
								{
									Obrefen.CWW.Discovery.PrinterServiceEntry entry = psTable.ServiceEntries[ii];
									// A service named A with status B whose decoded flags are X
									// and Y shows as A------B------,X,Y. When no flag test passes,
									// GetDetailedStatus returns null and the line ends with the
									// separator.
									nodes[ii+1].Text = entry.xcmSvcMonServiceName + "------" + entry.xcmSvcMonServiceStatus + "------" + GetDetailedStatus(entry.xcmSvcMonServiceStatusNew);
								}
								tv.Nodes[counter].Nodes.Add(new TreeNode("PrinterServiceTable", nodes));
								break;

								// IP gateway and subnet address
							case "GateWayAndSunNetMask":

								nodes = new TreeNode[2];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.GateWayAndSunNetMask gateWayAddressTable = (Obrefen.CWW.Discovery.GateWayAndSunNetMask)deviceResults[i];
								nodes[0].Text = "Printer GateWay Address: " + gateWayAddressTable.GateWayAddress;
								nodes[1].Text = "Printer Subnet Mask: " + gateWayAddressTable.subNetMask;
								tv.Nodes[counter].Nodes.Add(new TreeNode("GateAddress And Subnet Mask:", nodes));
								break;


								// COLOR PPM
							case "ColorRatedPPM":

								nodes = new TreeNode[1];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.ColorRatedPPM ppmTable = (Obrefen.CWW.Discovery.ColorRatedPPM)deviceResults[i];
								nodes[0].Text = "PPM: " + ppmTable.colorPPM;
								tv.Nodes[counter].Nodes.Add(new TreeNode("Color Pages Per Minute(PPM):", nodes));

								break;


							// Finishing Devices
							case "FinshingDeviceList":
								Obrefen.CWW.Discovery.FinshingDeviceList fidList = (Obrefen.CWW.Discovery.FinshingDeviceList)deviceResults[i];
								// Each finishing device becomes one child showing its type and
								// presence as type=value. An empty list gives a
								// FinshingDeviceTable node with no children.
								nodes = new TreeNode[fidList.finDevList.Count];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								for(int ii=0;ii < fidList.finDevList.Count; ii++)
								{
									Obrefen.CWW.Discovery.FinshingDeviceEntry fid = (Obrefen.CWW.Discovery.FinshingDeviceEntry)fidList.finDevList[ii];
									nodes[ii].Text = fid.finDevType.ToString() + "=" + fid.presentOnOff.ToString();

								}
								tv.Nodes[counter].Nodes.Add(new TreeNode("FinshingDeviceTable", nodes));


								break;



								// Fax Status and fax description
							case "FaxAndScannerStatus":
								nodes = new TreeNode[2];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.FaxAndScannerStatus faxStat = (Obrefen.CWW.Discovery.FaxAndScannerStatus)deviceResults[i];
								nodes[0].Text = "Fax Status is: " + faxStat.faxStatus;
								nodes[1].Text = "Scanner Status is: " + faxStat.scannerStatus;
								tv.Nodes[counter].Nodes.Add(new TreeNode("Fax and Scanner Status:" , nodes));
								break;


							case "FaxAndScannerDescriptionAndPhoneNUmber":
								nodes = new TreeNode[3];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								Obrefen.CWW.Discovery.FaxAndScannerDescriptionAndPhoneNUmber faxStatus = (Obrefen.CWW.Discovery.FaxAndScannerDescriptionAndPhoneNUmber)deviceResults[i];
								nodes[0].Text = "Fax Phone number is: " + faxStatus.faxPhoneNumber;
								nodes[1].Text = "Fax Description is: " + faxStatus.faxDescription;
								nodes[2].Text = "Scanner Description is: " + faxStatus.scannerDesciption;
								tv.Nodes[counter].Nodes.Add(new TreeNode("Fax and Scanner Description:" , nodes));
								break;


							case "PrinterInterpreterTable":
								tv.Nodes[counter].Nodes.Add(new TreeNode("Print InterPreter Table "));
								// Each interpreter entry is labelled by its description, with
								// language family, language level, language version and
								// interpreter version as children under the shared header.
								Obrefen.CWW.Discovery.PrinterInterpreterTable printerInterpreter = (Obrefen.CWW.Discovery.PrinterInterpreterTable)deviceResults[i];
								for(int ii =0 ; ii < printerInterpreter.printerInterpreterEntries.Count;ii++)
								{
									nodes = new TreeNode[4];
									for (int j=0; j<nodes.Length; j++)
										nodes[j] = new TreeNode();
									Obrefen.CWW.Discovery.PrinterInterpreterEntry entry = printerInterpreter.printerInterpreterEntries[ii];
								

									nodes[0].Text = "Printer Language Family: " + entry.prtInterpreterLangFamily;
									nodes[1].Text = "Printer Interpreter Language Level  : " + entry.prtInterpreterLangLevel;
									nodes[2].Text = "Printer Interpreter Language Version  : " + entry.prtInterpreterLangVersion;
									nodes[3].Text = "Printer Interpreter  Version  : " + entry.prtInterpreterVersion;
									tv.Nodes[counter].Nodes[tv.Nodes[counter].Nodes.Count - 1].Nodes.Add(new TreeNode(entry.prtInterpreterDescription, nodes));
								}
								break;


								// Asset tags
							case "CustomeAssetNumber":
								// This adds an empty header node, and the filled node is added
								// after it as a separate sibling.
								tv.Nodes[counter].Nodes.Add(new TreeNode("Obrefen and Customer Asset tag "));
								Obrefen.CWW.Discovery.CustomeAssetNumber assetTag = (Obrefen.CWW.Discovery.CustomeAssetNumber)deviceResults[i];
								nodes = new TreeNode[2];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								nodes[0].Text = "Customer Asset Tag Number: " + assetTag.customerAssetNum;
								nodes[1].Text = "Obrefen Asset Tag Number: " + assetTag.obrefenAssetTag;
								tv.Nodes[counter].Nodes.Add(new TreeNode("Obrefen and customer Asset Tag:" , nodes));
								break;
							case "DeviceIPAddressSource": // IP address source
								nodes = new TreeNode[1];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();

								Obrefen.CWW.Discovery.DeviceIPAddressSource deviceIP = (Obrefen.CWW.Discovery.DeviceIPAddressSource)deviceResults[i];
								// The address source shows through its ToString text as the only
								// child of this node.
								nodes[0].Text = deviceIP.DeviceAddressSource.ToString();
								tv.Nodes[counter].Nodes.Add(new TreeNode("Device IP address source:" , nodes));
                                break;
							// For types with no case of their own, the node shows the type's full
							// name and its ToString text.
							default:
								object otherResult = deviceResults[i];
								nodes = new TreeNode[1];
								for (int j=0; j<nodes.Length; j++)
									nodes[j] = new TreeNode();
								nodes[0].Text = otherResult.ToString();
								tv.Nodes[counter].Nodes.Add(new TreeNode(otherResult.GetType().ToString(), nodes));
								break;

							
						}
					}
				}
				// Advances once per hashtable entry, including entries with an empty list. Such an
				// entry adds no top-level node, so counter and tv.Nodes stay aligned only while
				// every list is non-empty.
				counter++;
			}
			// The three statistics nodes are added after all device nodes, so they are the last
			// three top-level entries in the tree.
			int total = responders+nonResponders;
			tv.Nodes.Add(new TreeNode("Responding Devices: " + responders));
			tv.Nodes.Add(new TreeNode("AWOL Devices      : " + nonResponders));
			tv.Nodes.Add(new TreeNode("Total Devices     : " + total));
		}


		/// <summary>
		/// Adds a one-item list holding the device's discovery entry to htResults, keyed by printer
		/// ID. A device is left out when it has no IP or IPX address, or when IPX is forced and its
		/// IPX address is blank. A printer ID already present makes Hashtable.Add throw.
		/// </summary>
		public void AddDeviceInfoToHash(DBItem device)
		{
			// A new DiscoveryInfo and a new list are made on every call. Nothing is stored for a
			// device that the address checks below turn away.
			Obrefen.CWW.Discovery.DiscoveryInfo di = new Obrefen.CWW.Discovery.DiscoveryInfo();
			ArrayList diList = new ArrayList();
			// PrinterID becomes the htResults key. AddSetValueToHash looks the list up again by
			// the same PrtID, and the cumulative table is keyed by it too.
			di.PrinterID = device.PrtID;
			di.IPAddress = device.IPAddress;
			di.IPXAddress = device.IPXAddress;
			di.MACAddr = device.MACAddress;
			di.SysObjID = device.SysObjID;
			// The IP address takes precedence for the query address, and IPX is used only when
			// there is no IP.
			if (!String.IsNullOrEmpty(device.IPAddress))
				di.ITalriraAddress = new Obrefen.Net.Address.TalriraAddress(device.IPAddress);
			else if (!String.IsNullOrEmpty(device.IPXAddress))
				di.ITalriraAddress = new Obrefen.Net.Address.TalriraAddress(device.IPXAddress);
			else
				return;	// can't query a device with NO address?
			// Forcing IPX clears the IP address on the discovery entry. The query address chosen
			// above is not changed.
			if (m_ForceIPX)
			{
				// The test compares only with the empty string. A null IPX address passes it, and
				// the IP address is still cleared.
				if (di.IPXAddress == "")	// we needed an IPX address
					return;					// return without adding to hash (this device won't be "queried")
				else
					di.IPAddress = null;
			}
			diList.Add(di);
			htResults.Add(di.PrinterID, diList);
		}
		/// <summary>
		/// Appends the set objects selected by the bitmask to the list made by AddDeviceInfoToHash.
		/// The same shared instances are added to every device, so all devices in a run receive the
		/// same values.
		/// </summary>
		public void AddSetValueToHash(DBItem device)
		{
			// Set objects are appended after the DiscoveryInfo, so each list keeps DiscoveryInfo
			// at index 0, as the XML and tree outputs expect.
			ArrayList diList = (ArrayList)htResults[device.PrtID];
			// Each bit adds one set object, several may be set together, and objects are appended
			// in the order of these tests. For example, a mask of 16384 + 65536 = 81920 appends
			// ssl and then spgr.
			if ((m_OperationsBitmask & 16384L) != 0) 	// setting sysLocation
			{
				diList.Add(ssl);
			}
			if ((m_OperationsBitmask & 32768L) != 0) 	// setting sysName
			{
				diList.Add(ssn);
			}
			if ((m_OperationsBitmask & 65536L) != 0) 	// setting prtGeneralReset
			{
				diList.Add(spgr);
			}
			if ((m_OperationsBitmask & 131072L) != 0) 	// setting printer language
			{
                diList.Add(spl);
			}
			// 8589934592 is 2^33 and 4294967296 is 2^32. Both lie beyond the range of int and need
			// the long mask.
			if ((m_OperationsBitmask & 8589934592L) != 0) 	// setting Obrefen asset tag number
			{
				// The tests run 2^33 before 2^32, so when both bits are set, sTalriraTagNum lands
				// in the list before sCustTagNum.
				diList.Add(sTalriraTagNum);
			}

			if ((m_OperationsBitmask & 4294967296L) != 0) 	// setting customer asset tag number
			{
				diList.Add(sCustTagNum);
			}
		}
		/// <summary>
		/// Fills three version strings that start as 0.0.0.0. Each library is looked up first in
		/// the install bin folder and then beside the running executable.
		/// </summary>
		public static void GetVersionInfo(out string SNMPSupportVer, out string TalriraDiscoveryVer, out string SNMPCOLLECTIONLibVer)
		{
			string rootDir = Obrefen.CWW.TalriraDiscoveryConst.RegistryAccess.GetStringFromRegistry(
				@"Software\Obrefen\CentreWare Web 3.0", 
				"InstallDir", string.Empty);
			
			SNMPSupportVer = "0.0.0.0";
			TalriraDiscoveryVer = "0.0.0.0";
			SNMPCOLLECTIONLibVer = "0.0.0.0";
			// All three defaults stay in place when the registry lookup returns null. In that case
			// not even this executable's own version is read.
			if (rootDir != null)
			{
				// Appending \bin gives the folder tried first for both libraries. The executable's
				// own version is read from the startup path instead.
				rootDir += @"\bin";
				// The executable's own version is read from the startup directory, not from the
				// install directory.
				SNMPSupportVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.StartupPath + @"\SNMPSupport.exe").FileVersion;
				try
				{
				TalriraDiscoveryVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(rootDir + @"\Obrefen.CWW.Discovery.TalriraDiscovery.dll").FileVersion;
				}
				catch (System.IO.FileNotFoundException fnfe)
				{
					// Second attempt beside the running executable. Only FileNotFoundException is
					// caught here; any other exception leaves the method.
					try
					{
						TalriraDiscoveryVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.StartupPath + @"\Obrefen.CWW.Discovery.TalriraDiscovery.dll").FileVersion;
					}
					catch (System.IO.FileNotFoundException fnfe2)
					{
						 Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog evLog = new Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog();
						 evLog.Log(fnfe2.ToString(), EventLogEntryType.Error);
					}
				}
				try
				{
					// Same two-place lookup as for the discovery library: the install bin folder
					// first, then the startup path on FileNotFoundException.
					SNMPCOLLECTIONLibVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(rootDir + @"\SnmpCollection.dll").FileVersion;
				}
				catch (System.IO.FileNotFoundException fnfe)
				{
					// Same two-place lookup as above, for the collection library.
					try
					{
						SNMPCOLLECTIONLibVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.StartupPath + @"\SnmpCollection.dll").FileVersion;
					}
					catch (System.IO.FileNotFoundException fnfe2)
					{
						 Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog evLog = new Obrefen.CWW.Discovery.IxdeLix.TalriraEventLog();
						 evLog.Log(fnfe2.ToString(), EventLogEntryType.Error);
					}
				}

			}
		}
	}
}
