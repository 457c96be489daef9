using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.DotNetLib.Net;
using ICMPPing = Obrefen.CWW.CWWLib.ICMPPing;
using Queue = Obrefen.CWW.CWWLib.Queue;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Runs the ping and queue tests one printer per request, then shows the device ping, server
	/// ping and queue status of each queue.
	/// </summary>
	public class Devices_CustomerView_TroubleShootCtrl : Obrefen.CWW.CWWBaseControl
	{
		protected Table Table5;
		protected StyledLabel StyledLabel22;
		protected StyledLabel slPrinterNameTitle;
		protected StyledLabel slPrinterModelTitle;
		protected TextBox startIDClient;
		protected TextBox devPingResult;
		protected TextBox srvPingResult;
		protected TextBox queueStatus;
		protected Label selectedPrinterList;
		protected BoundBox boxProgressBar;
		protected BoundBox_Head BoundBox_Head2;
		protected BoundBox_Body BoundBox_Body2;
		protected Table Table1;
		protected StyledLabel StyledLabel1;
		protected ProgressIndicator barProgress;
		protected BoundBox boxResults;
		protected BoundBox_Head BoundBox_Head3;
		protected BoundBox_Body BoundBox_Body3;
		protected StyledLabel StyledLabel2;
		protected StyledLabel StyledLabel3;
		protected StyledLabel StyledLabel4;
		protected StyledLabel StyledLabel5;
		protected StyledLabel slComputerColumnName;
		protected StyledLabel StyledLabel6;
		protected Repeater resultRepeater;
		protected Table tblButton;
		protected StyledButton btnBack;

		#region Fields

		private DeviceDB objDeviceDB;
		private QueueDB objQueueDB;
		private const string PID = "PID";
		private const string QID = "QID";
		protected string rePost;
		protected int curPercent;

		#endregion Fields 

		#region Methods

		private System.Data.DataTable createResultTable()
		{
			System.Data.DataTable VDataTable = new System.Data.DataTable("printerResult");

			// define table columns
			for (int i=0;i<13;i++)
			{
				System.Data.DataColumn VDataColumn = new System.Data.DataColumn();
				VDataColumn.DataType = System.Type.GetType("System.String");
				switch(i)
				{
					case 0:
						VDataColumn.ColumnName = "printerID";
						break;
					case 1:
						VDataColumn.ColumnName = "icon";
						break;
					case 2:
						VDataColumn.ColumnName = "printerName";
						break;
					case 3:
						VDataColumn.ColumnName = "ipAddress";
						break;
					case 4:
						VDataColumn.ColumnName = "model";
						break;
					case 5:
						VDataColumn.ColumnName = "serverName";
						break;
					case 6:
						VDataColumn.ColumnName = "queueName";
						break;
					case 7:
						VDataColumn.ColumnName = "devPingResult";
						break;
					case 8:
						VDataColumn.ColumnName = "devStatus";
						break;
					case 9:
						VDataColumn.ColumnName = "srvPingResult";
						break;
					case 10:
						VDataColumn.ColumnName = "queueStatus";
						break;
					case 11:
						VDataColumn.ColumnName = "queueExists";
						break;
					case 12:
						VDataColumn.ColumnName = "extendedWarnings";
						break;
				}
				VDataTable.Columns.Add(VDataColumn);
			}
			return VDataTable;
		}

		private void fillTable()
		{
			// Only the current printer is processed here, even though the loop can handle several
			// IDs.
			string[] VPrinterID = { PrinterID.ToString() };
			DataTable VDataTable = createResultTable();

			// 'now' to work on each printer
			for (int i=0;i<VPrinterID.Length;i++)
			{
				this.troubleShootPrinter(Convert.ToInt32(VPrinterID[i]));
				// for the ping result of a printer
				string VContent = devPingResult.Text.ToString();
				int VPrinterIDInt = Convert.ToInt32(VPrinterID[i]);
				string VPIDIndex = PID + VPrinterID[i];
				using(IDataReader VDataReader = objDeviceDB.getDeviceByPrinterID(VPrinterIDInt))
				{
					if(VDataReader.Read())
					{
						string VStatus = errorCode.genStatus( (PrinterType) getDBInt32(VDataReader, "p_type"),
							(PrinterStatusIDType) getDBInt64(VDataReader, "p_statusID"), LangObject, LangID, GS);

						ExtendedStatusMasks masks = new ExtendedStatusMasks();
						masks.SuppliesMask = (ExtendedSuppliesStatus)getDBInt64(VDataReader, "p2_suppliesStatusMask");
						string VExtendedWarnings = errorCode.genExtendedWarnings((PrinterType) getDBInt32(VDataReader, "p_type"),
																				 (PrinterStatusIDType) getDBInt64(VDataReader, "p_statusID"), 
																				 masks, LangObject, LangID, GS);
						// A printer with several queues shows the same device result on every row.
						string VDevPingResult = getTestResult(VPIDIndex, VContent);

						using(IDataReader VQueueDataReader = objQueueDB.getByPrinterID(VPrinterIDInt))
						{
							bool hQueue = VQueueDataReader.Read();
							if(hQueue)
							{
								while(hQueue)
								{
									// The key for a queue, for example "PID12QID5", must match the
									// format troubleShootPrinter writes.
									string VQIDIndex = VPIDIndex + QID + getDBInt32(VQueueDataReader, "q_queueID").ToString();
									// nromal case  fill the device and queue info
									DataRow VDataRow =  VDataTable.NewRow();
									VDataRow["printerID"] = VPrinterID[i];
									VDataRow["icon"] = getDBString(VDataReader, "p_icon");
									VDataRow["printerName"] = Server.HtmlEncode(getDBString(VDataReader, "p_printerName"));
									VDataRow["ipAddress"] = getDBString(VDataReader, "p_ipAddress");
									VDataRow["model"] = Server.HtmlEncode(getDBString(VDataReader, "p_model"));
									VDataRow["devStatus"] = VStatus;
									VDataRow["extendedWarnings"] = VExtendedWarnings;
									VDataRow["devPingResult"] = VDevPingResult;
									VDataRow["serverName"] = Server.HtmlEncode(getDBString(VQueueDataReader, "c_Name"));
									VDataRow["queueName"] = Server.HtmlEncode(getDBString(VQueueDataReader, "q_queueName"));

									// fill server ping result and queue status for queue 
									VDataRow["srvPingResult"] = getTestResult(VQIDIndex, srvPingResult.Text);
									string VQueueStatus = getTestResult(VQIDIndex, queueStatus.Text);
									// check if the long can be converted to int or not
									try
									{
										// An empty or non-numeric status throws FormatException
										// and falls back to status 0.
										VDataRow["queueStatus"] = errorCode.genQueueStatus((long)Convert.ToInt32(VQueueStatus),
											                                               LangObject, LangID);
									}
									catch(System.ArgumentException)
									{
										VDataRow["queueStatus"] = errorCode.genQueueStatus(0L, LangObject, LangID);
									}
									catch(System.FormatException)
									{
										VDataRow["queueStatus"] = errorCode.genQueueStatus(0L, LangObject, LangID);
									}
									VDataRow["queueExists"] = "True";
									VDataTable.Rows.Add(VDataRow);
									hQueue = VQueueDataReader.Read();
								}
							}
							else
							{
								// There is no service configurable for this printer.  still need update the device ping result to print
								DataRow VDataRow =  VDataTable.NewRow();
								VDataRow["printerID"] = VPrinterID[i];
								VDataRow["icon"] = getDBString(VDataReader, "p_icon");
								// This column name differs in case from the one used in the queue
								// branch above.
								VDataRow["printerName"] = Server.HtmlEncode(getDBString(VDataReader, "p_printerNAme"));
								VDataRow["ipAddress"] = getDBString(VDataReader, "p_ipAddress");
								VDataRow["model"] = Server.HtmlEncode(getDBString(VDataReader, "p_model"));
								VDataRow["devStatus"] = VStatus;
								VDataRow["extendedWarnings"] = VExtendedWarnings;
								VDataRow["devPingResult"] = VDevPingResult;
								VDataRow["queueExists"] = "False";
								VDataTable.Rows.Add(VDataRow);
							}
							VQueueDataReader.Close();
						}
					}
				}
			}
			// match data to repeater
			resultRepeater.DataSource = VDataTable;
			resultRepeater.DataBind();
		}

		private void Handle_Progress()
		{
			// The list is split on '+' into IDs, so an empty list still gives one (empty) entry
			// and a count of 1.
			string[] VIDInProcess = (selectedPrinterList.Text).Split('+');
			int VCount = VIDInProcess.Length;

			// The first request only sets the counter to 0; testing starts on the next postback.
			if( startIDClient.Text!=null && startIDClient.Text.Length>0 )
			{
				int sStartID = Convert.ToInt32(startIDClient.Text);
				if(sStartID < VCount)
				{
					// A single printer's ping and queue updates can outlast the default timeout.
					Server.ScriptTimeout = 3 * 60; // increase the server time out to 3 minutes
					troubleShootPrinter(Convert.ToInt32(VIDInProcess[sStartID]));
					sStartID++;
					// The counter has already moved past the printer just tested, for example 2 of
					// 4 done gives 50.
					curPercent = (sStartID * 100 / VCount);

					// rePost tells the page whether to post back again for the next printer.
					rePost = "true";
					barProgress.PercentComplete = curPercent;
				}
				else
				{
					rePost = "false";
				}
				startIDClient.Text = sStartID.ToString();
			}
			else
			{
				startIDClient.Text = "0"; // firstly, set value into it.
			}
		}

		private string getTestResult(string indexString, string content)
		{
			int VStartPos;
			int VEndPos;
			string VSubStr = "";
			// The key is found by IndexOf, so "PID1" also matches inside "PID12"; entries earlier
			// in the string win.
			if(content.IndexOf(indexString) >= 0)
			{
				//  find out the substring begin from the idex string, from the DeviceResult
				content = content.Substring(content.IndexOf(indexString));
				//  find out the substring before the next '+' or the end.
				VStartPos = content.IndexOf("=") + 1;
				VEndPos =  content.IndexOf("+");
				// If the next '+' sits before the '=', or there is none, the value runs to the end
				// of the string.
				if(VEndPos > VStartPos)
					VSubStr = content.Substring(VStartPos, (VEndPos-VStartPos));
				else
					VSubStr = content.Substring(VStartPos);
			}
			return VSubStr;
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			resultRepeater.ItemDataBound +=new RepeaterItemEventHandler(resultRepeater_ItemDataBound);
			objDeviceDB = new DeviceDB(GS.Dsn);
			objQueueDB = new QueueDB(GS.Dsn);
		}

		private void resultRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			StyledButton btnTest = e.Item.FindControl("btnTest") as StyledButton;  
			
			if(btnTest != null)
			{
				btnTest.Action = Obrefen.Gardetra.WidgetsServerControls.ButtonAction.Link;
				// Every row links to the current GroupID and PrinterID, not to the printer ID of
				// that row.
				string VURL = string.Format(Page.ResolveUrl("~/Devices/CustomerView/TShootDetail.aspx?groupID={0}&printerID={1}"), GroupID.ToString(), PrinterID.ToString());
				btnTest.NavigateUrl = VURL;
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (this.Page.IsPostBack == false)
			{
				Printer VPrinterDB = new Printer(PrinterID);
				
				slPrinterNameTitle.Text = Server.HtmlEncode(VPrinterDB.p_printerName);
				string VIconPath =  "~/images/" + VPrinterDB.p_icon.Trim() + ".gif";
				slPrinterNameTitle.Text += "&nbsp;<img src=\"" + Page.ResolveUrl(VIconPath) + "\" width=\"16\" height\"16\">";
				slPrinterModelTitle.Text = Server.HtmlEncode(VPrinterDB.p_model);
				// display the progress bar first.
				Handle_Progress();
				fillTable();
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// set the back url to device detail page with correct groupID and printerID for back button.
			string VRedirectUrl = string.Format(Page.ResolveUrl("~/Devices/CustomerView/DisplayDevice.aspx?groupID={0}&printerID={1}"), GroupID.ToString(), PrinterID.ToString());
			btnBack.NavigateUrl = VRedirectUrl;
			base.OnPreRender(e);
		}

		private void troubleShootPrinter(int printerID)
		{
			string rePingResult = "";
			TShoot troubleShootInstance = new TShoot(GS);
			troubleShootInstance.GS = GS;
			Queue VQueue = new Queue(GS);
			Device VDevice = new Device(GS);
			PrinterType VPrinterType = VDevice.getPrinterType(printerID);
			bool blResult = troubleShootInstance.tShootOneDevice(printerID, mCommunicationSystem);
			
			// SNMP print queues get "not applicable" instead of a ping verdict, although
			// tShootOneDevice still runs above.
			if(VPrinterType!=PrinterType.SnmpPrintQueue) // not snmp print queue
			{
				if(blResult == true)
				{
					rePingResult = LangObject.getString(LangID, "SDE_PASSED");
				}
				else
				{
					rePingResult = string.Format("{0} {1}{2}", getString("SDE_FAILED"), getString("SDE_ERROR_TYPE1"),
						getString(troubleShootInstance.PingStatus));
				}
			}
			else
			{
				rePingResult = getString("SDE_NOT_APPLICABLE");
			}

			if(devPingResult.Text.Length > 0)
			{
				// Results are appended with '+' separators, so each test adds to the results kept
				// in the text boxes.
				devPingResult.Text += "+"+PID+printerID + "=" + rePingResult;
			}
			else
			{
				devPingResult.Text = PID+printerID + "=" + rePingResult;
			}

			using(IDataReader VDataReader = objQueueDB.getByPrinterID(printerID))
			{
				// snmp printer queues don't need this test
				if(VPrinterType == PrinterType.SnmpPrintQueue)
				{
					// and no services are set from DM
					return;
				}
				else
				{
					while(VDataReader.Read())
					{
						int VQueueID = getDBInt32(VDataReader, "q_queueID");
						rePingResult = "&nbsp;";
						ICMPPing testPing = new ICMPPing();
						// Each server gets a ping with 200 as its second argument.
						if(testPing.Send(troubleShootInstance.getServerIPAddress(VQueueID), 200))
						{
							rePingResult = LangObject.getString(LangID, "SDE_PASSED");
						}
						else
						{
							rePingResult = string.Format("{0} {1}{2}", getString("SDE_FAILED"), getString("SDE_ERROR_TYPE1"), 
								getString(testPing.StatusEnum));
						}

						if(srvPingResult.Text.Length > 0)
						{
							srvPingResult.Text += "+" + PID + printerID + QID + VQueueID + "=" + rePingResult;
						}
						else
						{
							srvPingResult.Text = PID + printerID + QID + VQueueID + "=" + rePingResult;
						}

						// fill queue status directly
						long hStatus = VQueue.updateQueueStatusNow(VQueueID);
						if(queueStatus.Text.Length > 0)
						{
							queueStatus.Text += "+" + PID + printerID + QID + VQueueID + "=" + hStatus.ToString();
						}
						else
						{
							queueStatus.Text = PID + printerID + QID + VQueueID + "=" + hStatus.ToString();  
						}
					}
				}
				VDataReader.Close();
			}
			// map the new queue back to queue
			VQueue.mapQueuesToPrinters(false, -1, XrxDiscoveryConst.E_DiscoveryType.WebTestPrinter);
		}

		protected string CreatePrinterTestJavaScript(object oPrinterID)
		{
			// Both values are JavaScript-encoded because they sit inside single-quoted script
			// literals.
			string VRedirectUrl = "testPrinter('" + HttpUtility.JavaScriptStringEncode(oPrinterID.ToString()) + "', '" +
				HttpUtility.JavaScriptStringEncode(Request.QueryString.ToString()) + "');";
			return VRedirectUrl;
		}

		#endregion Methods 
	}
}
