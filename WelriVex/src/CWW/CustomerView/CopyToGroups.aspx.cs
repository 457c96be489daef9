using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommonDb = MimeZo.SecurityProvider.SecurityCommonDb;
using Widgets = Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.CustomerView
{
	/// <summary>
	/// Copy To Group.
	/// </summary>
	public class CopyToGroups : CustomerViewCwwBasePage
	{
        protected MasterPage m;

        protected System.Web.UI.WebControls.TableRow trWarning;

        protected Widgets.StyledLabel ncWarnLit;

        protected Widgets.StyledLabel slPageInfo;

        protected twoListBoxJS dataFieldsControl;

        protected Widgets.StyledButton tbtnFinish;

        protected Widgets.StyledButton tbtnCancel;

        protected System.Web.UI.WebControls.CustomValidator validFinishButton;

		protected string nextStep;

		private char delimeter = '\t';

        protected enum enumOriginationPoint
        {
            NONE                = -1,
            displayDevice       = 0,
            displayGroup        = 1,
            displayServer       = 2,
            displayDirectory    = 3,
            wizards             = 4,
            addPrinter          = 5,
            addNonNetPrinter    = 6,
            // ReSharper disable once InconsistentNaming
            displayComputer     = 7
        }

		protected enumOriginationPoint enumOrigPoint;

		// ReSharper disable once InconsistentNaming
		protected int Setup_TwoListBoxCtrl()
		{
            int iNumRows = 0;
		    int iValidUrl = ValidURL();
            if( enumOrigPoint == enumOriginationPoint.displayGroup && -1 == iValidUrl )
            {
                Session.Contents.Remove("PrinterIDList");
                Response.Redirect(Page.ResolveUrl("~/Devices/CustomerView/DisplayGroup.aspx?groupID=") + Convert.ToString(3));
            }
			dataFieldsControl.haveRestore = "false";
			dataFieldsControl.haveSequence = "false";
            
			if( enumOrigPoint == enumOriginationPoint.addNonNetPrinter )
			    dataFieldsControl.displayLabel = getString("SDE_ADD_NEW_PRINTING");
			else
			    dataFieldsControl.displayLabel = getString("SDE_ADD_NEW_PRINTER");
			dataFieldsControl.leftLabel	   = getString("SDE_AVAILABLE_GROUPS");
			dataFieldsControl.rightLabel   = getString("SDE_SELECTED_GROUPS");
			dataFieldsControl.RightBoxValidatorString = "SDE_NO_GROUPS_SELECTED";

            var leftItemsText = new StringBuilder();
            var leftItemsValue = new StringBuilder();

            bool isMeteringSetup = GS.ADR && (GS.gs_automaticMeteringMode != (int)CWWLib.Common.eAutomaticMeteringMode.MISE);
            bool isCustomerView = iValidUrl == 12;
            bool isValidContext = (enumOrigPoint == enumOriginationPoint.displayGroup ||
                                   enumOrigPoint == enumOriginationPoint.addPrinter ||
                                   enumOrigPoint == enumOriginationPoint.addNonNetPrinter ||
                                   enumOrigPoint == enumOriginationPoint.displayServer ||
                                   enumOrigPoint == enumOriginationPoint.displayDirectory ||
                                   enumOrigPoint == enumOriginationPoint.displayComputer);

            if (isMeteringSetup && !isCustomerView && isValidContext)
            {
                leftItemsText.AppendFormat("{0}{1}", LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READ"), delimeter);
                leftItemsValue.AppendFormat("{0}{1}", 12.ToString(), delimeter);
                iNumRows++;
            }

            string groupNameStr;
            int groupId;
            var groupNames = new ArrayList();
            var groupIds = new ArrayList();
            int maxLen = 0;
            var groupDB = new GroupDB(Dsn);
            DataTable dt = groupDB.getAllCustomGroupsCustomerViewableDT();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["g_groupName"] != DBNull.Value)                
                {
                    if (SecurityCommonDb.ValidateDatabaseValue(out groupNameStr, dr["g_groupName"].ToString()))
                    {
                        groupNames.Add(groupNameStr);
                    }
                    else
                    {
                        throw new ArgumentException(string.Format("Attempt to read untrusted data - {0}", dr["g_groupName"].ToString()));
                    }
                    if (groupNameStr.Length > maxLen)
                        maxLen = groupNameStr.Length;
                }

                if (dr["g_groupID"] != DBNull.Value) 
                {
                    if (SecurityCommonDb.ValidateDatabaseValue(out groupId, dr["g_groupID"].ToString()))
                    {
                        groupIds.Add(groupId);
                    }
                    else
                    {
                        throw new ArgumentException(string.Format("Attempt to read untrusted data - {0}", dr["g_groupID"].ToString()));
                    }
                }
            }

            for (int i=0; i < groupNames.Count; i++) 
            {
                groupNameStr = (string)groupNames[i];
                groupId = (int)groupIds[i];
				if( enumOrigPoint == enumOriginationPoint.displayGroup )
                {
                    if( groupId != iValidUrl)
                    {
                        leftItemsText.AppendFormat("{0}{1}", groupNameStr, delimeter);
                        leftItemsValue.AppendFormat("{0}{1}", groupId.ToString(), delimeter);
                        iNumRows++;
                    }
                }
                else
                {
                    leftItemsText.AppendFormat("{0}{1}", groupNameStr, delimeter);
                    leftItemsValue.AppendFormat("{0}{1}", groupId.ToString(), delimeter);
                    iNumRows++;
                }
            }
            if (leftItemsValue.Length > 0)
            {
                leftItemsText.Remove(leftItemsText.Length - 1, 1);
                leftItemsValue.Remove(leftItemsValue.Length - 1, 1);
            }
			dataFieldsControl.leftItemsText  = leftItemsText.ToString();
			dataFieldsControl.leftItemsValue = leftItemsValue.ToString();

			dataFieldsControl.construct_listBoxes();

			return iNumRows;
		}


		protected void Page_Load(object sender, EventArgs e)
		{
            IsCustomerViewableGroup();

            IsManagedPrinter(GetPrinterIDs()) ;

			dataFieldsControl.delimiter = new[] { delimeter };

			enumOrigPoint = Setup_PageTitle();

			if(enumOrigPoint == enumOriginationPoint.addPrinter || enumOrigPoint == enumOriginationPoint.addNonNetPrinter)
				dataFieldsControl.bAllowNoneSelected = true;

			// to set up only on first round-trip, not post-backs
			if ( !Page.IsPostBack )
			{
				if ( Request.QueryString["NC"] != null )
				{
					trWarning.Visible = true;
					ncWarnLit.Text = genErrorText(getString("SDE_NOT_COMPLIANT_TARGET"),
								  Obrefen.CWW.CWWLib.IconType.WARNING);
				}
				if ( Setup_TwoListBoxCtrl() <= 0 )
				{
					dataFieldsControl.Enabled = false;
					tbtnFinish.Enabled = false;
				}
			}

            if (GS.gs_automaticMeteringMode != (int)CWWLib.Common.eAutomaticMeteringMode.MISE)
                dataFieldsControl.FootNote = "SDE_ONLY_PRINTERS_NETWORK";

            Page.DataBind();
            var doneCancelUrl = Request.QueryString["doneCancelUrl"];
            nextStep = (!string.IsNullOrEmpty(doneCancelUrl) && IsLocalUrl(doneCancelUrl))
                ? doneCancelUrl
                : "~/Devices/CustomerView/DisplayGroup.aspx?groupID=" + Convert.ToString(3);
        }

        private static bool IsLocalUrl(string url)
        {
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            string normalizedUrl = url.Trim().Replace('\\', '/');
            if (normalizedUrl.StartsWith("//"))
                return false;
            int colon = normalizedUrl.IndexOf(':');
            int end = normalizedUrl.IndexOfAny(new[] { '/', '?', '#' });
            return colon < 0 || (end >= 0 && colon > end);
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: より厳密に設計する場合でないかぎり、このメソッド呼び出しレイアウトを変更しないでくだサイ
            //
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
		{    
		}



        private enumOriginationPoint Setup_PageTitle()
		{
			enumOriginationPoint eop;
			var refr = Request.QueryString["originalReference"];

            var h = LangObject.getString(LangID, "SDE_COPY_GROUPS_FROM") + ": ";
			if(refr == "addNonNetPrn" || refr == "displayGroup")
			{
                h += Server.HtmlEncode(CompleteGroupName);
				eop = enumOriginationPoint.displayGroup;
                int iGroupID = ValidURL();
                if (-1 == iGroupID)
                {
                    Session.Contents.Remove("PrinterIDList");
                    Response.Redirect(Page.ResolveUrl("~/Devices/CustomerView/DisplayGroup.aspx?groupID=") + Convert.ToString(3));
                }
			}
			else
			{
				eop = enumOriginationPoint.NONE;
                Session.Contents.Remove("PrinterIDList");
                string url = "~/Devices/CustomerView/DisplayGroup.aspx?groupID=" + Convert.ToString(3);
                Response.Redirect(Page.ResolveUrl(url));
            }
			m.Title = h;
			return eop;
		}

		/// <summary>
		/// Cancel Button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void tbtnCancel_Click(object sender, EventArgs e)
		{
			dataFieldsControl.RightBoxEnabled = false;
			Response.Redirect(Page.ResolveUrl(nextStep));
		}

		
		protected int ValidURL()
		{
			int gid;
            var sgid = Request.QueryString["groupID"];
			if(sgid == null || sgid.Length == 0)			
				gid = -1;
			else
			{
				try
				{
					gid = Convert.ToInt32(sgid);
				}
				catch(FormatException)
				{
					gid = -1;
				}
                catch(OverflowException)
                {
                	gid = -1;
                }
                catch(InvalidCastException)
                {
                	gid = -1;
                }
			}
			return gid;
		}

		protected void tbtnFinish_Click(object sender, EventArgs e)
		{
			dataFieldsControl.RightBoxEnabled = true;
			// if not valid, server did not match client code
			if( ! Page.IsValid )
				return;

			if( enumOrigPoint == enumOriginationPoint.displayGroup && -1 == ValidURL() )
            {
                Session.Contents.Remove("PrinterIDList");
                Response.Redirect(Page.ResolveUrl("~/Devices/CustomerView/DisplayGroup.aspx?groupID=") + Convert.ToString(3));
            }

            string[] destGroupIds, destGroupNames;
			var group = new GroupDB(GS.Dsn);

            var printerIds = GetPrinterIDs();

            dataFieldsControl.getRightItems(out destGroupIds, out destGroupNames);

            var metering = new Metering(GS);

			validFinishButton.IsValid = true;

            bool isUniGroupSelected = false;
            for (int k = 0; k < destGroupIds.Length && !isUniGroupSelected; ++k)
            {
                if (Convert.ToInt32(destGroupIds[k]) == 12)
                    isUniGroupSelected = true;
            }

            var httpStatus = 0;
            new Group(GS).LaunchPerformCopyToGroups(printerIds, destGroupIds, -1, ref httpStatus, false, getRemoteUserAddress(), getRemoteUserID());
            Session.Contents.Remove("PrinterIDList");



            ActionLog.addActionLog(GS, "SDE_DEVICES",
                                   "SDE_GROUP",
                                   "SDE_COPY_GROUP_OPERATION",
                                   getRemoteUserID(), DateTime.Now,
                                   getRemoteUserAddress());

            Response.Redirect(Page.ResolveUrl(nextStep));
		}


		private string[] GetPrinterIDs()
		{
            var sPrinterIDs = Request.QueryString["txtPrinterIDList"];
            string[] printerIDs;
			if(sPrinterIDs != null && sPrinterIDs.Length != 0)
                printerIDs = sPrinterIDs.Split(new[] { '+', ' ' });
			else
			{
                sPrinterIDs = Convert.ToString(Session["PrinterIDList"]);
                printerIDs = sPrinterIDs.Split(new[] { '+' });
			}
			return printerIDs;
		}
	}
}
