/*
 * Guards customer-view pages: each check either returns quietly or sends the browser to the
 * customer-view DisplayGroup page. IsCustomerViewableAndNotSpecialGroup runs the group check first
 * and then rejects low group IDs, while the IsManagedPrinter overloads narrow a separated ID list
 * down to single integer IDs that are each looked up in the database. GroupID, Dsn, GS and
 * getDBBit come from the base page. Response.Redirect with only a URL ends the request, so a
 * failed check stops the page and later checks run only once earlier ones pass.
 */
using System;
using System.Data;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CustomerView
{
    /// <summary>
    ///This is the base page that all pages in the CustomerView directory derive from. All custom logic goes here
    /// </summary>
    public class CustomerViewCwwBasePage : CWWBasePage
    {
        /// <summary>
        /// Every page deriving from this class has the base page's checkForFrames flag turned off.
        /// </summary>
        public CustomerViewCwwBasePage()
        {
            checkForFrames = false;
        }

        /// <summary>
        /// Passes only when the group is customer viewable and its ID is above 24; for example,
        /// GroupID "30" on a viewable group passes, while "24" redirects even when viewable.
        /// </summary>
        protected void IsCustomerViewableAndNotSpecialGroup()
        {
            IsCustomerViewableGroup();

            //Check to see if this is a special group
            int intGroupID = -1;
            if (!Int32.TryParse(GroupID, out intGroupID))
            {
                RedirectToDisplayGroupPage();
            }
            if (intGroupID <= 24)
            {
                RedirectToDisplayGroupPage();
            }
        }

        /// <summary>
        /// Parses GroupID and rejects negative values, then reads the group row. A missing row, or
        /// a group whose g_IsCustomerViewable bit is off, redirects. Group 3 is the exception: it
        /// throws instead, because its message says that group must always be viewable.
        /// </summary>
        protected void IsCustomerViewableGroup()
        {
            int intGroupID = -1;
            if (!Int32.TryParse(GroupID, out intGroupID))
            {
                RedirectToDisplayGroupPage();
            }
            if (intGroupID < 0)
            {
                RedirectToDisplayGroupPage();
            }

            using (IDataReader drGroup = new GroupDB(Dsn).getGroupByGroupID(intGroupID))
            {                
                if (drGroup.Read())
                {
                    //important Group has to be customer viewable
                    if (!getDBBit(drGroup, "g_IsCustomerViewable"))
                    {
                        //Now check to see if it is the global group
                        if (intGroupID == 3)
                        {
                            throw new Exception("The group All is not currently customer viewable.  The group All is required to be viewable in the Customer View.");
                        }
                        else
                        {
                            RedirectToDisplayGroupPage(); //User might have url hacked / or just has a old cookie of an old group.
                        }
                    }
                }
                else
                {
                    RedirectToDisplayGroupPage();
                }
            }
        }

        /// <summary>
        /// Splits the list on the one separator and checks each piece; for example, "5,7" with ','
        /// checks 5 and then 7, while "5,,7" yields an empty piece that redirects. A null or empty
        /// list redirects before the unmanaged-display setting is consulted.
        /// </summary>
        protected void IsManagedPrinter(string printerIDs, char separater)
        {
            if (printerIDs == null || printerIDs.Length <= 0)
                RedirectToDisplayGroupPage();


            IsManagedPrinter(printerIDs.Split(new char[] { separater }) );
        }

        protected void IsManagedPrinter(string[] printerIDs)
        {
            //Since it is a string array we need to count the elements.
            if (GS.gs_CustomerViewDisplayUnmanaged)
            {
                return;
            }

            if (printerIDs == null || printerIDs.Length == 0)
            {
                RedirectToDisplayGroupPage();
            }

            for (int i = 0; i < printerIDs.Length; i++)
            {
                IsManagedPrinter(printerIDs[i]);
            }
        }

        protected void IsManagedPrinter(string printerID)
        {
            if (printerID == null || printerID.Length <= 0)
                RedirectToDisplayGroupPage();

            int printerIDvalue = 0;
            if (!Int32.TryParse(printerID, out printerIDvalue))
            {
                RedirectToDisplayGroupPage();
            }

            IsManagedPrinter(printerIDvalue);
        }

        /// <summary>
        /// Zero and negative IDs redirect without touching the database; otherwise the device row
        /// must exist and its p_managed bit must be set.
        /// </summary>
        protected void IsManagedPrinter(int printerID)
        {
            if (printerID <= 0)
            {
                RedirectToDisplayGroupPage();
            }

            using (IDataReader drDevice = new DeviceDB(Dsn).GetDeviceByPrinterID(printerID))
            {
                if (!drDevice.Read())
                {
                    RedirectToDisplayGroupPage();
                }

                if (!getDBBit(drDevice, "p_managed"))
                {
                    RedirectToDisplayGroupPage();
                }
            }
        }

        /// <summary>
        /// A null or empty ID leaves the query string off; otherwise the text is appended exactly
        /// as given.
        /// </summary>
        protected void RedirectToDisplayGroupPage(string groupID)
        {
            string strGroupID = "";
            if (groupID != null && groupID.Length > 0)
            {
                strGroupID = "?groupID=" + groupID;
            }

            Response.Redirect("~/Devices/CustomerView/DisplayGroup.aspx" + strGroupID);
        }

        /// <summary>
        /// Only positive IDs become a query string: 12 gives DisplayGroup.aspx?groupID=12, while 0
        /// or -1 gives the bare page.
        /// </summary>
        protected void RedirectToDisplayGroupPage(int groupID)
        {
            string strGroupID = "";
            if (groupID > 0)
            {
                strGroupID = "?groupID=" + groupID.ToString();
            }
            
            Response.Redirect("~/Devices/CustomerView/DisplayGroup.aspx" + strGroupID);
        }

        protected void RedirectToDisplayGroupPage()
        {
            Response.Redirect("~/Devices/CustomerView/DisplayGroup.aspx");
        }
    }
}
