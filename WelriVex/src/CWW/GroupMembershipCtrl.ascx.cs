using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /**
    <summary>
    This class is part of the Display Device Groups page.
    </summary>
    */
    public partial class Devices_DisplayDevice_Group_GroupMembershipCtrl : CWWConfigSetBaseCtrl
    {
        /**
        <summary>
            Called to initialize the base control class.
        </summary>
        */
        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit so the base control runs with communication errors ignored.
            IgnoreCommunicationError = true;
            base.OnInit(e);
        }

        /**
        <summary>
        OnPreRender function for this control.
        </summary>
        */
        protected override void OnPreRender(EventArgs e)
        {
            // The group table is bound after the base pre-render.
            base.OnPreRender(e);
            Group gpObj = new Group(GS);
            gpObj.LangObject = LangObject;
            // Each listed exception is only logged and the repeater stays unbound, so the control
            // renders without rows; exception types not listed here still propagate.
            try
            {
                groupMemberRepeater.DataSource = gpObj.GetGroupMembershipTable(PrinterID, LangID);
                groupMemberRepeater.DataBind();
            }
            catch (ArgumentException ae)
            {
                ErrorLog.getInstance().logInfo(ae.Message);
            }
            catch (DuplicateNameException dne)
            {
                ErrorLog.getInstance().logInfo(dne.Message);
            }
            catch (InvalidExpressionException iee)
            {
                ErrorLog.getInstance().logInfo(iee.Message);
            }
            catch (NoNullAllowedException noe)
            {
                ErrorLog.getInstance().logInfo(noe.Message);
            }
            catch (ConstraintException ce)
            {
                ErrorLog.getInstance().logInfo(ce.Message);
            }
            catch (OverflowException oe)
            {
                ErrorLog.getInstance().logInfo(oe.Message);
            }
            catch (FormatException fex)
            {
                ErrorLog.getInstance().logInfo(fex.Message);
            }
            catch (System.Data.SqlClient.SqlException sex)
            {
                ErrorLog.getInstance().logInfo(sex.Message);
            }
            catch (NotSupportedException nsoex)
            {
                ErrorLog.getInstance().logInfo(nsoex.Message);
            }
            catch (System.Reflection.TargetInvocationException dte)
            {
                ErrorLog.getInstance().logInfo(dte.Message);
            }
            catch (MethodAccessException ma)
            {
                ErrorLog.getInstance().logInfo(ma.Message);
            }
            catch (MemberAccessException mae)
            {
                ErrorLog.getInstance().logInfo(mae.Message);
            }
            catch (TypeLoadException tle)
            {
                ErrorLog.getInstance().logInfo(tle.Message);
            }
            catch (System.Runtime.InteropServices.COMException ce)
            {
                ErrorLog.getInstance().logInfo(ce.Message);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException ioe)
            {
                ErrorLog.getInstance().logInfo(ioe.Message);
            }
        }
    }
}
