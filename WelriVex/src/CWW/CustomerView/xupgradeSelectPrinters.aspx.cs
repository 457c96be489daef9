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
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Collections.Generic;

namespace Obrefen.CWW.CustomerView
{
	public class xupgradeSelectPrinters : CustomerViewCwwBasePage
	{
		protected MasterPage  MasterPage;
		protected StyledLabel lbl_directions;
		protected uc_userPass userPass;
		protected TableControl fileList;
		protected StyledButton btn_Continue;
		protected StyledButton btn_Cancel;
		protected CustomValidator noSelection;

		private string tabName = "";

		public xupgradeSelectPrinters()
		{
			Page.Init += new System.EventHandler(Page_Init);
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		#region Web Form Designer generated code
		private void InitializeComponent()
		{

		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			PrinterUpgradeFileDB puFDB = new PrinterUpgradeFileDB(Dsn);
			GroupDB groupdb = new GroupDB(Dsn);
			if (Request.Params["tab"] != null)
			{
				tabName = Request.Params["tab"];
			}

			string printerIdList = null;
			if (SecurityCommon.GetFromSessionContainer<System.Collections.ArrayList>(Session["PrinterIDList"]) != null)
			{
				printerIdList = System.Convert.ToString(SessionGetObject("PrinterIDList"));
			}
			if (tabName == "devices")
			{
				this.MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR2").Replace("{0}", groupdb.getGroupNameByID(Int32.Parse(Request.Params["groupId"])));
				this.fileList.SelectAllChecked = true;
				this.fileList.SelectedItems = printerIdList;
			}
			else
			{
				this.MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR").Replace("{0}", groupdb.getGroupNameByID(Int32.Parse(Request.Params["groupId"])));
			}

			fileList.AdditionalRequiredColumns = "p_firmware";

			string sqlAddition = "";
			// get a safe int value only
			int upgradeFileId;
			if (Int32.TryParse(Request.Params["fileId"], out upgradeFileId) == true)
			{
				sqlAddition = upgradeFileId.ToString();
			}
			else
			{
				throw new Exception("CustomerView_Upgrade_xupgradeSelectPrinter.Page_Load: Invalid file id - " + Request.Params["fileId"]);
			}

			if (sqlAddition != null && sqlAddition.Length > 0)
			{
				int mfgId = puFDB.isExactModel(Int32.Parse(Request.Params["fileId"]));
				int manufacturerId = puFDB.getManufacturerByPufID(Request.Params["fileId"]);
				switch (mfgId)
				{

					case 0 :
						if (tabName == "devices")
						{
							fileList.AdditionalSql = " p_sysObjectID LIKE ( SELECT top 1 pum_sysObjectID from printerUpgradeModel inner join printerUpgradeFile on puf_pumID = pum_id " +
								"where puf_id = " + sqlAddition + " ) + '%'" + " AND p_printerID IN (" + getSafePrinterIdList() + ")";
						}
						else
						{
							fileList.AdditionalSql = " p_sysObjectID LIKE ( SELECT top 1 pum_sysObjectID from printerUpgradeModel inner join printerUpgradeFile on puf_pumID = pum_id " + 
								"where puf_id = " + sqlAddition + " ) + '%'";
						}
						break;

					case 1:

						if (manufacturerId == 253)
						{
							if(tabName == "devices")
							{
								fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeModel on p_sysObjectID LIKE pum_sysObjectID + '%'" +
									" AND pum_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + sqlAddition + " AND p_printerID IN (" + getSafePrinterIdList() + ") ) +'%')";
							}
							else
							{
								fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeModel on p_sysObjectID LIKE pum_sysObjectID + '%'" +
									" AND pum_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + sqlAddition + ") +'%')";
							}
						}
						else
						{
							if(tabName == "devices")
							{
								fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeFile on p_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + sqlAddition + " AND p_printerID IN (" + getSafePrinterIdList() + ") ) +'%')";
							}
							else
							{
								fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeFile on p_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + sqlAddition + ") +'%')";
							}
						}

						break;

					case 2 :

						if(tabName == "devices")
						{
							fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerNetworkInterfaceCard on printer.p_printerID = printerNetworkInterfaceCard.nic_printerID " +
								"AND printerNetworkInterfaceCard.nic_Model LIKE '%' + (select top 1 puf_nicModel from printerUpgradeFile where puf_id = " + sqlAddition + " AND p_printerID IN (" + getSafePrinterIdList() + ") ) +'%')";
						}
						else
						{
							fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerNetworkInterfaceCard on printer.p_printerID = printerNetworkInterfaceCard.nic_printerID " +
								"AND printerNetworkInterfaceCard.nic_Model LIKE '%' + (select top 1 puf_nicModel from printerUpgradeFile where puf_id = " + sqlAddition + ") +'%')";
						}
						break;
				}

                showHideUserPasswordControl();
			}
			fileList.ReturnURL = this.Page.ResolveUrl("~/Devices/CustomerView/Upgrade/xupgradeSelectPrinters.aspx?fileId=" + sqlAddition + "&groupId=" + this.GroupID);

			if (Request.QueryString["Tab"] != null)
			{
				fileList.ReturnURL =  fileList.ReturnURL + "&Tab=" + Request.QueryString["Tab"];
			}
			fileList.SubPageURLQueryString = "Tab=wizards";




		}

		#region control events
		protected void btnAddDelete_Click(object sender, System.EventArgs e)
		{
			//set breadcrumbs
			Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeAddDelete.aspx?returnURL=~/Devices/CustomerView/Upgrade/xupgradeSelectFile.aspx&tab=" + Request.Params["tab"]);
		}

		protected void btnContinue_Click(object sender, System.EventArgs e)
		{
			if (fileList.SelectedItems.Length > 0)
			{
				if (userPass.Visible == true)
				{
                    Session["PrinterIDList"] = SecurityCommon.SaveToSessionContainer(fileList.SelectedItems);
                    Session["userName"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedUserName);
                    Session["password"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedPassword);
					Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeAddTask.aspx?fileId=" + Request.Params["fileId"] + "&printerIds=" + fileList.SelectedItems + "&groupId=" + Request.Params["groupId"] + "&tab=" + Request.Params["tab"]);
				}
				else
				{
					string[] printerIDs = fileList.SelectedItems.Split(new char[]{','});
					List<string> safePrinterIds = new List<string>();
					foreach (string candidateID in printerIDs)
					{
						int candidateParsed;
						if (!Int32.TryParse(candidateID, out candidateParsed))
						{
							throw new ArgumentException("Attempt to sql injection in xupgradeSelectFile-btnContinue_Click filter");
						}
						safePrinterIds.Add(candidateParsed.ToString());
					}
                    DeviceDB printerDB = new DeviceDB(Dsn);
					foreach (string printerID in printerIDs)
					{
						int parsedPrinterId;
						if (!Int32.TryParse(printerID, out parsedPrinterId))
						{
							throw new ArgumentException("Attempt to sql injection in xupgradeSelectFile-btnContinue_Click filter");
						}

						string sysObjectId = null;
						using (IDataReader reader = printerDB.GetSysObjectIDByPrinterID(int.Parse(printerID)) as IDataReader)
						{
							while (reader.Read())
							{
								sysObjectId = reader.GetString(0);
							}

							reader.Close();
						}

						if (sysObjectId != null && printerDB.IsUpgradeSupportedAthenticatedHttp(sysObjectId))
						{
							userPass.Visible = true;

							fileList.SelectAllChecked = true;
							fileList.AdditionalSql = "p_printerID in (" + String.Join(",", safePrinterIds.ToArray()) + ")";
							break;
						}
					}

					lbl_directions.Text = LangObject.getString(LangID, "SDE_PLEASE_SUPPLY_USERNAME");

					if (userPass.Visible == false)
					{
                        Session["PrinterIDList"] = SecurityCommon.SaveToSessionContainer(fileList.SelectedItems);
                        Session["userName"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedUserName);
                        Session["password"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedPassword);
						Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeAddTask.aspx?fileId=" + Request.Params["fileId"] + "&printerIds=" + fileList.SelectedItems + "&groupId=" + Request.Params["groupId"] + "&tab=" + Request.Params["tab"]);
					}
				}
			}
			else
			{
				this.noSelection.ErrorMessage = this.genErrorText(LangObject.getString(LangID, "SDE_NO_DEVICE_SELECTED"));
				this.noSelection.IsValid = false;
			}
		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			string tab = Request.Params["tab"];
			string returnUrl = Request.Params["returnUrl"];
			if(tab == null)
			{
				tab = "wizards";
			}
			if(returnUrl == null || !isLocalRedirectUrl(returnUrl))
			{
				returnUrl = "~/Devices/CustomerView/Upgrade/xupgradeStart.aspx";
			}
			if(tab == "devices")
			{
				Response.Redirect(returnUrl + "?" + "groupId=" + GroupID + "&tab=" + tab);
			}
			else
			{
				Response.Redirect(returnUrl + "?" + "tab=" + tab);
			}
		}

		#endregion

		private static bool isLocalRedirectUrl(string url)
		{
			if (String.IsNullOrEmpty(url) || url.IndexOf('\\') >= 0 || Char.IsWhiteSpace(url[0]) || Char.IsControl(url[0]))
			{
				return false;
			}
			string path = url.StartsWith("~/") ? url.Substring(1) : url;
			if (path.StartsWith("//"))
			{
				return false;
			}
			Uri parsed;
			return Uri.TryCreate(path, UriKind.Relative, out parsed);
		}

		private string getSafePrinterIdList()
		{
			string printerIds = Convert.ToString(SessionGetObject("PrinterIDList"));
			List<string> safeIds = new List<string>();
			foreach (string prtId in printerIds.Split(new char[]{','}))
			{
				int parsedId;
				if (Int32.TryParse(prtId, out parsedId))
				{
					safeIds.Add(parsedId.ToString());
				}
			}
			return String.Join(",", safeIds.ToArray());
		}

		private void showHideUserPasswordControl()
		{
			DeviceDB printerDB = new DeviceDB(Dsn);

			if(tabName == "devices")
			{
				string printerIds = Convert.ToString(SessionGetObject("PrinterIDList"));
				if (printerIds.Length > 0)
				{
					string[] pIdList = printerIds.Split(new char[]{','});
					foreach (string prtId in pIdList)
					{
						string sysObjectId = null;
						using (IDataReader reader = printerDB.GetSysObjectIDByPrinterID(int.Parse(prtId)) as IDataReader)
						{
							while (reader.Read())
							{
								sysObjectId = reader.GetString(0);
							}

							if (sysObjectId != null && printerDB.IsUpgradeSupportedHttp(sysObjectId))
							{
								userPass.Visible = true;
                                return;
							}
						}
					}
				}
				else
				{
					this.noSelection.ErrorMessage = this.genErrorText(LangObject.getString(LangID, "SDE_NO_DEVICE_SELECTED"));
					this.noSelection.IsValid = false;
				}
			}
			else
			{
				string upgradFileId = Request.Params["fileId"];
				using (IDataReader reader = printerDB.GetPrintersUpgradeableByUpgradeFile(Int32.Parse(upgradFileId)) as IDataReader)
				{
					while (reader.Read())
					{
                        FirmwareUpgradeEnums.PrinterUpgradeType putId = (FirmwareUpgradeEnums.PrinterUpgradeType)Common.getDBInt32(reader, "pum_putID");
                        Common.getDBInt32(reader, "p_printerID");

						if (putId == FirmwareUpgradeEnums.PrinterUpgradeType.FileTransfer || putId == FirmwareUpgradeEnums.PrinterUpgradeType.FTPFileTransfer)
						{
							userPass.Visible = true;
                            return;
						}
					}
				}
			}


		}
	}
}
