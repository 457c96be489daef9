using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;

namespace Obrefen.Infra.Snmp
{
	/// <summary>
	/// Socket communication that sends requests to all devices asynchronously and collects their replies.
	/// </summary>	
	public class ASyncSocketCommunication : SocketCommunication
	{
		private const int IPXSOCKETPROTOCOL = 1004;
		private const int UDPSENDBUFFERSIZE = 17073424;
		private int m_TotalLaunchedThreadCnt = 0;
		private int m_TotalFinishedThreadCount = 0;
		private AutoResetEvent m_AutoReset = new AutoResetEvent(false);
		private ManualResetEvent m_SendToManualReset = new ManualResetEvent(false);
		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public ASyncSocketCommunication() {}
		
		/// <summary>
		/// Creates the socket for a single device
		/// </summary>
		/// <returns></returns>
		private Socket CreateSocketForSingleDevice()
		{
			Socket sock = null;
			try
			{
				Log.WriteEntry("SocketCommunication: Inside function CreateSocket()", EventLogEntryType.Information);
				switch(AddressType)
				{
					case ADDRESSTYPE.ipv4				:
						sock = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
						break;
					case ADDRESSTYPE.ipx				:
						sock = new Socket(System.Net.Sockets.AddressFamily.NS, System.Net.Sockets.SocketType.Dgram, (System.Net.Sockets.ProtocolType)IPXSOCKETPROTOCOL);
						break;
				}
				if(sock!=null)
				{
					//enlarging sockets send buffer
					sock.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.SendBuffer, UDPSENDBUFFERSIZE);
					// timeOut is given in seconds, and the socket options take milliseconds. For
					// example, 5 becomes 5000.
					sock.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReceiveTimeout, timeOut * 1000);
					sock.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.SendTimeout, timeOut * 1000);
					if(COMMUNICATIONTYPE.broadCast == CommunicationType)
					{
						sock.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.Broadcast, 1);
					}				
				}
				Log.WriteEntry("SocketCommunication: Outside function CreateSocket()", EventLogEntryType.Information);
			}
			catch(SocketException socketExp)	
			{
				System.Diagnostics.StackTrace stack = new StackTrace(true);
				Log.WriteEntry(socketExp.Message + stack.ToString() +"Error code:  " + socketExp.ErrorCode,EventLogEntryType.Warning);					
			}
			catch(System.ObjectDisposedException objDispExp)
			{
				System.Diagnostics.StackTrace stack = new StackTrace(true);
				Log.WriteEntry(objDispExp.Message + stack.ToString(),EventLogEntryType.Warning);					
			}
			// This can return null if creation fails or the address type is neither ipv4 nor ipx.
			return sock;
		}
		
		/// <summary>
		/// Recreates the input oid collections to send another query for getting the next values from the device
		/// </summary>
		/// <param name="outputOidColl">
		/// Output oid collection received from device
		/// OidCollection class
		/// </param>
		/// <param name="inputOidObj">
		/// input oid collection to create OidCollection
		/// OidCollection class
		/// </param>
		/// <returns></returns>
		private bool ReCreateInputOidCollectionForGetTable(IOidCollection outputOidColl,ref IOidCollection inputOidObj)
		{
			bool bResult = true;
			
			if((null == inputOidObj) || (null == outputOidColl))
			{
				return false;
			}
			
			//logic for finding out the next oid to be pass for fetching next values
			string firstOutputKey = "";
			string secondOutputKey = "";
			string nextInputKey = "";

			// This scans the reply. The first two intermediate keys are the roots still to walk.
			// The key of the oid marked LastOid becomes the next request, and that oid is
			// re-marked intermediate so the next pass treats it as part of the walk.
			IDictionaryEnumerator enumerator = outputOidColl.UnderLineCollection.GetEnumerator();
			while(enumerator.MoveNext())
			{
				_OidValue oidValObj = (_OidValue)enumerator.Value;
				if(null != oidValObj)
				{
					if(OIDTYPE.interMediateOid == oidValObj.OidType)
					{
						if("" == firstOutputKey)
						{
							firstOutputKey = (string)enumerator.Key;
						}
						else if("" == secondOutputKey)
						{
							secondOutputKey = (string)enumerator.Key;
						}
					}
					else if(OIDTYPE.LastOid == oidValObj.OidType)
					{
						nextInputKey = (string)enumerator.Key;
						//setting this oids type to intermediate so that this oid gets included in the next iteration
						oidValObj.OidType = OIDTYPE.interMediateOid;
					}
				}
			}

			//if nextinputkey is empty then operation is complete
			if(("" == nextInputKey)||(("" == firstOutputKey )&& ("" == secondOutputKey )))
			{
				inputOidObj.OperationStatus = OPERATION_STATUS.OperationCompleted;
				bResult = false;
			}
			else
			{
				inputOidObj.Clear();
				//if the last oid still belongs to the first oid, continue operation with the last oid
				if(("" != firstOutputKey) && nextInputKey.StartsWith(firstOutputKey + "."))
				{
					_OidValue oidValObj = new _OidValue();
					oidValObj.OidType = OIDTYPE.interMediateOid;
					inputOidObj.UnderLineCollection.Add(nextInputKey,oidValObj);
					// Retries are counted per request, so each new request in the walk starts from
					// zero.
					inputOidObj.TotalRetriesByDevice = 0;
					if(null != inputOidObj.SnmpV3Settings)
					{
						// Engine boots, boot time and context engine id are copied from the reply,
						// so the next v3 request carries values the agent will accept.
						inputOidObj.SnmpV3Settings.SnmpEngineBoot = outputOidColl.SnmpV3Settings.SnmpEngineBoot;
						inputOidObj.SnmpV3Settings.SnmpEngineBootTime = outputOidColl.SnmpV3Settings.SnmpEngineBootTime;
						inputOidObj.SnmpV3Settings.ContextEngineId = new byte[outputOidColl.SnmpV3Settings.ContextEngineId.Length];
						Buffer.BlockCopy(outputOidColl.SnmpV3Settings.ContextEngineId,0,inputOidObj.SnmpV3Settings.ContextEngineId,0,outputOidColl.SnmpV3Settings.ContextEngineId.Length);
					}
				}
				else
				{
					// The out-of-subtree oid and the finished root are dropped from the output, so
					// the next pass picks up the following root as its first key.
					outputOidColl.Remove(nextInputKey);
					outputOidColl.Remove(firstOutputKey);
					if("" == secondOutputKey)
					{
						inputOidObj.OperationStatus = OPERATION_STATUS.OperationCompleted;
						bResult = false;
					}
					else
					{
						//create more input oids
						_OidValue oidValObj = new _OidValue();
						oidValObj.OidType = OIDTYPE.interMediateOid;
						inputOidObj.UnderLineCollection.Add(secondOutputKey,oidValObj);
						inputOidObj.TotalRetriesByDevice = 0;
						if(null != inputOidObj.SnmpV3Settings)
						{
							inputOidObj.SnmpV3Settings.SnmpEngineBoot = outputOidColl.SnmpV3Settings.SnmpEngineBoot;
							inputOidObj.SnmpV3Settings.SnmpEngineBootTime = outputOidColl.SnmpV3Settings.SnmpEngineBootTime;
							inputOidObj.SnmpV3Settings.ContextEngineId = new byte[outputOidColl.SnmpV3Settings.ContextEngineId.Length];
							Buffer.BlockCopy(outputOidColl.SnmpV3Settings.ContextEngineId,0,inputOidObj.SnmpV3Settings.ContextEngineId,0,outputOidColl.SnmpV3Settings.ContextEngineId.Length);
						}
					}
				}
			}
			return bResult;
		}
		
		/// <summary>
		/// Communicates with the single dev.
		/// </summary>
		/// <param name="paramsObj">
		/// keeps sending params such as IP address, socket object , output device collection buffer etc.
		/// </param>		
		/// <param name="numerOfAttemts">
		/// totoals number of attempts to commuinicate with single device
		/// </param>
		/// <param name="inputOidObj">
		/// oid co0llection used for forming snmp request packet
		/// </param>
		/// <returns>
		/// true: communication with device success
		/// flase: communication failure
		/// </returns>
		private bool CommunicateWithSingleDevice(SendToParams paramsObj,int numerOfAttemts,IOidCollection inputOidObj, ref IOidCollection outputOidColl)
		{
			bool bResult = false;
			// The retry count starts from zero for every call, so TotalRetriesByDevice holds only
			// the failures of this call.
			inputOidObj.TotalRetriesByDevice = 0;
			
			Socket sock = paramsObj.sock;
			EndPoint localEndPoint = paramsObj.localEndPoint;
			EndPoint rmtEndPoint = paramsObj.rmtEndPoint;
			// The loop makes at most numerOfAttemts send and receive rounds, each bounded by the
			// socket timeout. It stops at the first non-empty reply or when sending is stopped.
			for(int index =0 ; index < numerOfAttemts; index++)
			{
				try
				{
					if ( m_StopSend )	break ;
					
					byte[] byteArr = inputOidObj.EnCodeOidCollection();
					if( ( null != byteArr) && (sock.SendTo(byteArr,rmtEndPoint) >0))
					{
						Byte[] recieveBuffer = new Byte[SocketCommunication.RECIVEBUFFSIZE];
						int retval = sock.ReceiveFrom(recieveBuffer, ref localEndPoint);
						if(retval >0)
						{
							if(null == outputOidColl)
							{
								outputOidColl	= OidCollection.OidCollectionFactory();
							}

							outputOidColl.DecodeOidCollection(recieveBuffer,retval,inputOidObj,SaveReceivedBytes);
							bResult = true;
							break;
						}						
					}
				}
				catch(SocketException socketExp)	
				{
					//receivefrom fails with 10054 for udp if port is not available on destination machine
					//receivefrom fails with 10060 if connection timeout , connection timeout can happen even ip address is invalid
					//receivefrom fails with 1234	no such device on network 
					if(socketExp.ErrorCode != 1234 && socketExp.ErrorCode != 10054 && socketExp.ErrorCode != 10060)
					{
						Log.WriteEntry(socketExp.Message + "\nCurrent Stack Trace:" + socketExp.StackTrace +"Error code:  " + socketExp.ErrorCode,EventLogEntryType.Warning);
					}
					inputOidObj.TotalRetriesByDevice++;
				}
				catch(System.ObjectDisposedException objDispExp)
				{
					Log.WriteEntry("Address: " + paramsObj.address + " " + objDispExp.ToString() + "\nCurrent Stack Trace:" + objDispExp.StackTrace, EventLogEntryType.Warning);
					inputOidObj.TotalRetriesByDevice++;
				}
				catch(System.ArgumentException argExp)
				{
					Log.WriteEntry("Address: " + paramsObj.address + " " +argExp.ToString() + "\nCurrent Stack Trace:" + argExp.StackTrace, EventLogEntryType.Warning);
					inputOidObj.TotalRetriesByDevice++;
				}
				catch(System.Security.SecurityException securityExp)
				{
					Log.WriteEntry("Address: " + paramsObj.address + " " +securityExp.ToString() + "\nCurrent Stack Trace:" + securityExp.StackTrace, EventLogEntryType.Warning);
					inputOidObj.TotalRetriesByDevice++;
				}
			}
			return bResult;
		}
		
		private SNMPV3ERROR GetSnmpV3ErrorMessage(IOidCollection outPutOidColl)
		{
			SNMPV3ERROR snmpError = SNMPV3ERROR.Snmp_NoError;
			// This returns the first report error found among the reply keys and stores it in the
			// output collection. If every key is free of errors, the result is Snmp_NoError.
			for(int index = 0; index < outPutOidColl.Count; index++)
			{
				string reportKey = outPutOidColl.get_Key(index);
				snmpError = getErrorStringForreportPDU(reportKey);
				if(SNMPV3ERROR.Snmp_NoError != snmpError)
				{
					outPutOidColl.SnmpErrorStatOrNonRepeaters = (int)snmpError;
					break;
				}
			}
			return snmpError;
		}
		
		private void CopyV3SettingsFromOutputCollToInputColl(IOidCollection outPutOidColl,ref IOidCollection inputOidColl)
		{
			if(null != outPutOidColl.SnmpV3Settings)
			{
				inputOidColl.SnmpV3Settings.SnmpEngineBoot = outPutOidColl.SnmpV3Settings.SnmpEngineBoot;
				inputOidColl.SnmpV3Settings.SnmpEngineBootTime = outPutOidColl.SnmpV3Settings.SnmpEngineBootTime;
				inputOidColl.SnmpV3Settings.ContextEngineId = new byte[outPutOidColl.SnmpV3Settings.ContextEngineId.Length];
				Buffer.BlockCopy(outPutOidColl.SnmpV3Settings.ContextEngineId,0,inputOidColl.SnmpV3Settings.ContextEngineId,0,outPutOidColl.SnmpV3Settings.ContextEngineId.Length);
			}
		}
		
		private bool PerformSnmpV3Communication(SendToParams paramsObj,int numerOfAttemts,IOidCollection inputOidObj, ref IOidCollection outputOidColl)
		{
			bool bRes = true;
			//get report PDU
			SNMPV3ERROR snmpError = GetSnmpV3ErrorMessage(outputOidColl);
			// An unknown engine id report is the agent's answer to discovery. The first retry
			// sends using the settings learned from that report. If the agent then reports that
			// the request was outside its time window, one more retry is made with the corrected
			// boots and time.
			if(SNMPV3ERROR.USM_UnknownEngineID == snmpError)
			{
				//clear output collection so that it will sheiw only the error pdu
				outputOidColl.Clear();
				
				CopyV3SettingsFromOutputCollToInputColl(outputOidColl,ref inputOidObj);
				bRes = CommunicateWithSingleDevice(paramsObj,numerOfAttemts,inputOidObj,	ref outputOidColl);
				if(bRes)
				{
					snmpError = GetSnmpV3ErrorMessage(outputOidColl);
					//clear output collection so that it will sheiw only the error pdu
					if(SNMPV3ERROR.USM_notInTimeWindow == snmpError)
					{
						outputOidColl.Clear();
						CopyV3SettingsFromOutputCollToInputColl(outputOidColl,ref inputOidObj);
						bRes = CommunicateWithSingleDevice(paramsObj,numerOfAttemts,inputOidObj,	ref outputOidColl);
						snmpError = GetSnmpV3ErrorMessage(outputOidColl);
					}
				}
			}
			bool bTotalRes = false;
			if(bRes)
			{
				// Any report error left after these retries clears the output, and the device is
				// treated as failed.
				if(SNMPV3ERROR.Snmp_NoError != snmpError)
				{
					outputOidColl.Clear();
				}
				else
				{
					//copy SnmpV3Settings from output collection to input collection
					CopyV3SettingsFromOutputCollToInputColl(outputOidColl,ref inputOidObj);
					bTotalRes = true;
				}
			}
			return bTotalRes;
		}
		
		
		/// <summary>
		/// Receive sfrom Device asynchronously
		/// </summary>
		/// <param name="ar">
		/// asynchronous results
		/// </param>
		private void SendToCallBack(IAsyncResult ar)
		{
			
			string strAdrress = null;
			try
			{
				SendToParams paramsObj = (SendToParams)ar.AsyncState;
				if(null != paramsObj.sock && null != paramsObj.localEndPoint && null != paramsObj.rmtEndPoint)
				{
					paramsObj.sock.EndSendTo(ar);
					
					Socket sock = paramsObj.sock;
					EndPoint localEndPoint = paramsObj.localEndPoint;
					
					strAdrress = paramsObj.address;
					bool bInputKeyExists = false;
					IOidCollection inputOid = null;
					IOidCollection outputOid = null;
					// In unicast each device has its own request. Otherwise every reply is decoded
					// against the single request held at index 0.
					lock (m_InDevCollUsedBySock)
					{
						if(COMMUNICATIONTYPE.uniCast == CommunicationType)
						{
							inputOid 	= m_InDevCollUsedBySock[strAdrress];
						}
						else
						{
							inputOid 	= m_InDevCollUsedBySock[0];
						}
					}
					bool bOutputKeyExists = true;
					lock(OutputDevCollection)
					{
						outputOid = OutputDevCollection[strAdrress];
						if(null == outputOid)
						{
							bOutputKeyExists = false;
						}
						else
						{
							bOutputKeyExists = true;
						}
					}
					if((null != inputOid) && (0 != inputOid.Count))
					{
						try
						{
							Byte[] recieveBuffer = new Byte[SocketCommunication.RECIVEBUFFSIZE];
							Log.WriteEntry("SocketCommunication: ReceiveFrom() started for address:" + strAdrress, EventLogEntryType.Information);
							int retval = sock.ReceiveFrom(recieveBuffer, 0, recieveBuffer.Length, System.Net.Sockets.SocketFlags.None, ref localEndPoint);
							if(retval >0)
							{
								Log.WriteEntry("SocketCommunication: ReceiveFrom(): Recieved: " + retval + "bytes from device : " + strAdrress, EventLogEntryType.Information);
								if(null == outputOid)
								{
									outputOid	= OidCollection.OidCollectionFactory();
								}
								outputOid.DecodeOidCollection(recieveBuffer,retval,inputOid,SaveReceivedBytes);
							}
							bInputKeyExists = true;
						}
						catch(SocketException socketExp)	
						{
							if(socketExp.ErrorCode != 1234 && socketExp.ErrorCode != 10054 && socketExp.ErrorCode != 10060)
							{
								Log.WriteEntry(socketExp.Message + "\nCurrent Stack Trace:" + socketExp.StackTrace +"Error code:  " + socketExp.ErrorCode,EventLogEntryType.Warning);
							}
							// error 10060 if time out
							if(socketExp.ErrorCode == 10060)
							{
								bInputKeyExists  = CommunicateWithSingleDevice(paramsObj,retries,inputOid,ref outputOid);
							}
						}
						if(bInputKeyExists)
						{
							// The output is added only if none existed under this address when the
							// callback started. A collection created during decoding is then kept.
							if(false == bOutputKeyExists)
							{
								lock(OutputDevCollection)
								{
									OutputDevCollection.Add(strAdrress,outputOid);
								}
							}
							//atrries with actual ip address
							int numOfAttemptsWithActualIp = retries+1;
							if(null != inputOid.SnmpV3Settings)
							{
								if(false == PerformSnmpV3Communication(paramsObj,numOfAttemptsWithActualIp,inputOid,ref outputOid))
								{
									bInputKeyExists = false;
								}
							}
							if(bInputKeyExists)
							{
								if((PDUTYPE.snmpGetTableV1 == inputOid.RequestType) || (PDUTYPE.SnmpBulk == inputOid.RequestType))
								{
									// Input oids still marked intermediate are copied into the
									// output. ReCreateInputOidCollectionForGetTable then sees the
									// root oids next to the returned ones and can tell when the
									// walk has left the requested subtree.
									IDictionaryEnumerator enumerator = inputOid.UnderLineCollection.GetEnumerator();
									while(enumerator.MoveNext())
									{
										_OidValue oidValObj = (_OidValue)enumerator.Value;
										if(OIDTYPE.interMediateOid == oidValObj.OidType)
										{
											outputOid.UnderLineCollection[(string)enumerator.Key] = oidValObj;
										}
									}
									// Each pass rebuilds the input as a single next oid taken from
									// the last reply. The table walk continues until that method
									// reports completion, a device stops answering, or sending is
									// stopped.
									while(ReCreateInputOidCollectionForGetTable(outputOid,ref inputOid))
									{
										//wait for inter packet delay msec
										System.Threading.Thread.Sleep(InterPacketDelay);

										bInputKeyExists = CommunicateWithSingleDevice(paramsObj,numOfAttemptsWithActualIp,inputOid,ref outputOid);
										if(false == bInputKeyExists || m_StopSend)
										{
											break;
										}
									}
								}
							}
						}
					}
					// The socket belongs to this callback and is closed here once all traffic with
					// the device is done.
					sock.Close();
				}
			}
			catch(System.Net.Sockets.SocketException socketExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ socketExp.ToString() + "\nCurrent Stack Trace:" + socketExp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.InvalidOperationException invalidOprtnExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ invalidOprtnExp.ToString() + "\nCurrent Stack Trace:" + invalidOprtnExp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.ArgumentException argExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ argExp.ToString() + "\nCurrent Stack Trace:" + argExp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.Security.SecurityException secExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ secExp.ToString() + "\nCurrent Stack Trace:" + secExp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.RankException RunktimeExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ RunktimeExp.ToString() + "\nCurrent Stack Trace:" + RunktimeExp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.ArrayTypeMismatchException TypeExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ TypeExp.ToString() + "\nCurrent Stack Trace:" + TypeExp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.InvalidCastException CastExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ CastExp.ToString() + "\nCurrent Stack Trace:" + CastExp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.NotSupportedException notSupecp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ notSupecp.ToString() + "\nCurrent Stack Trace:" + notSupecp.StackTrace, EventLogEntryType.Warning);
			}
			catch(System.OutOfMemoryException OutOfMemExp)
			{
				Log.WriteEntry("Address: " + strAdrress + " "+ OutOfMemExp.ToString() + "\nCurrent Stack Trace:" + OutOfMemExp.StackTrace, EventLogEntryType.Warning);
			}
			// Each callback waits until the sending loop has stopped launching, then counts itself
			// finished. Only after that can the count test below see the final launched total.
			// Without the wait, an early callback could find launched equal to finished and
			// release the main thread too soon.
			//wait for main thread to complete all sendto calls asynchronously
			m_SendToManualReset.WaitOne();
			// The finished count is raised and compared with the launched count under one lock. This
			// means exactly one callback, the last to finish, sets the event that SendIPsAsynchronously waits on.
			lock ( this )
			{
				Interlocked.Increment(ref m_TotalFinishedThreadCount);
				if(m_TotalLaunchedThreadCnt == m_TotalFinishedThreadCount )
				{
					m_AutoReset.Set();
				}
			}
		}
		
		/// <summary>
		/// sends request command to all addresses in the inputdev collection using async calls
		/// </summary>		
		private void SendIPsAsynchronously()
		{
			//uninitailze maual reset so that AsynchDevSearch can not wait till all read calls are outstanding
			m_SendToManualReset.Reset();
			m_TotalFinishedThreadCount = 0;
			m_TotalLaunchedThreadCnt = 0;
			for(int index =0; index < m_InDevCollUsedBySock.Count ;index++)
			{
				string strCurrentIp = null;
				try
				{
					if ( m_StopSend )	break ;
					IOidCollection inputOidObj = null;
					lock(m_InDevCollUsedBySock)
					{
						strCurrentIp = m_InDevCollUsedBySock.get_Key(index);
						inputOidObj  = m_InDevCollUsedBySock[index];
					}
					//recreate endpoints for received packet
					EndPoint rmtEndPoint= null;
					EndPoint localEndPoint = null;
					if(ADDRESSTYPE.ipv4 == AddressType)
					{
						rmtEndPoint	=  new IPEndPoint(IPAddress.Parse(strCurrentIp),m_SnmpPortForIp);
						localEndPoint =	new IPEndPoint(IPAddress.Any,0);
					}
					else
					{
						rmtEndPoint	=  new IPXEndPoint(IPXAddress.Parse(strCurrentIp),(short)m_SnmpPortForIpx);
						localEndPoint =	new IPXEndPoint(IPXAddress.Any,0);
					}
					byte[]	byteArr = inputOidObj.EnCodeOidCollection();
					if(null != byteArr)
					{
						Socket sock = CreateSocketForSingleDevice();
						if(null == sock)
						{
							continue;
						}
						// Binding to port 0 lets the system choose a free local port, so each
						// device gets its own socket and its replies are not mixed with those of
						// other devices.
						sock.Bind(localEndPoint);
						//store client parameters for passing it to async callback function
						SendToParams tmpSendToParams	= new SendToParams();
						tmpSendToParams.sock			= sock;
						tmpSendToParams.address			= strCurrentIp;
						tmpSendToParams.localEndPoint	= localEndPoint;
						tmpSendToParams.rmtEndPoint		= rmtEndPoint;
						//making async request to send data on udp socket asynchronusly
						sock.BeginSendTo(byteArr,0,byteArr.Length,System.Net.Sockets.SocketFlags.None,rmtEndPoint,new AsyncCallback(SendToCallBack),tmpSendToParams);
						// This is counted only after BeginSendTo returns. An exception thrown
						// before this point leaves the request uncounted, so the round can still
						// finish.
						m_TotalLaunchedThreadCnt = m_TotalLaunchedThreadCnt + 1;
					}
					//wait for inter packet delay in millisec
					System.Threading.Thread.Sleep(InterPacketDelay);
				}
				catch(SocketException socketExp)	
				{
					// An unreachable host is an expected result during a sweep and is not logged.
					// The loop moves on to the next address.
					if(socketExp.ErrorCode != (int)System.Net.Sockets.SocketError.HostUnreachable)
					{
						Log.WriteEntry("Address:   " + strCurrentIp + socketExp.Message + "\tError code:" + socketExp.ErrorCode,EventLogEntryType.Warning);
					}
				}
				catch(System.ArgumentException argExp)
				{
					Log.WriteEntry("Address: " + strCurrentIp + "  " + argExp.Message,EventLogEntryType.Warning);
				}
				catch(System.ObjectDisposedException objDispExp)
				{
					Log.WriteEntry("Address: " + strCurrentIp + "  " + objDispExp.Message,EventLogEntryType.Warning);
				}
				catch(System.Security.SecurityException secExp)
				{
					Log.WriteEntry("Address: " + strCurrentIp + "  " + secExp.Message,EventLogEntryType.Warning);
				}
				catch(System.FormatException formatExp)
				{
					Log.WriteEntry("Address: " + strCurrentIp + "  " + formatExp.Message,EventLogEntryType.Warning);
				}
			}
			// If no request was launched, there is no callback to set m_AutoReset, so waiting here
			// would block forever. The manual event is set only after the loop, so every waiting
			// callback sees the final launched count.
			if(m_TotalLaunchedThreadCnt > 0 )
			{
				//signalling chiled threads that all sendto calls are successfull and can terminate
				m_SendToManualReset.Set();
				//wait till all child threads complete their processing
				m_AutoReset.WaitOne();
			}
		}
		#region Public Functions
		/// <summary>
		/// This method builds the SNMP PDU based on SNMP GETTABLE (SNMPv1) PDU operation and places 
		/// the request on the network.  
		/// </summary>
		/// <returns>1 as Asynchronous operation</returns>		
		public override int SnmpGetTable()
		{
			Log.WriteEntry("SocketCommunication: Inside function SnmpGetTableAsynchronous()", EventLogEntryType.Information);
			
			CheckComponentPropertiesAreSet();
			PresetOutputDeviceCollection();

			//creating copy of input collection to make sure that input collection remains intact
			m_InDevCollUsedBySock = SocketCommunication.CopyDeviceCollection(InputDevCollection,PDUTYPE.snmpGetTableV1);
			//call asynchronous search and populate outdevcollection
			SendIPsAsynchronously();
			
			Log.WriteEntry("SocketCommunication: Outside function SnmpGetTableAsynchronous()", EventLogEntryType.Information);			
			// This returns only after every launched callback has finished, so the output
			// collection is complete when it returns.
			return 1;
		}
		
		/// <summary>
		/// This method builds the SNMP PDU based on SNMP GET PDU operation and communicate with all devices
		/// </summary>
		/// <returns>1</returns>
		public override int SnmpGet()
		{
			Log.WriteEntry("SocketCommunication: Inside function SnmpGetASynchronous(). Total IPs in input collection are: " + InputDevCollection.Count, EventLogEntryType.Information);
			CheckComponentPropertiesAreSet();
			PresetOutputDeviceCollection();

			//creating copy of input collection
			m_InDevCollUsedBySock = SocketCommunication.CopyDeviceCollection(InputDevCollection,PDUTYPE.SnmpGet);

			//call asynchronous search and populate outdevcollection
			SendIPsAsynchronously();

			Log.WriteEntry("SocketCommunication: Outside function SnmpGetASynchronous()", EventLogEntryType.Information);
			return 1;
		}
		#endregion
	}
}	
