/*
 * Emails a warning about a print agent's status change to each configured alert recipient.
 * statusUpdate first checks that alerts apply and picks a localized agent label. It builds one
 * subject and one body, then sends them through a single IMail resolved from the Unity container,
 * logging each failed send.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.Practices.Unity;
using Unity;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Built to drive email notices (currently of only Agent state change)
	/// </summary>
	public class HandleAgentAlerts : Base
	{
    public HandleAgentAlerts(IGlobalSettings GS) : base(GS)
		{
		}

		public SendMailError statusUpdate( PrintAgentProperties props )
		{
      //get out right away if agent alerts not enabled, or agent not reporting to this server
      if ( !props.EmailAlertsEnabled || (GS.gs_trafficSwitches & 256) == 0 || !props.ReportingToThisServer ) return SendMailError.OK;
      
      //build mail
      string agentTxt = "";
      // A string comparison of ProductVersion against "6.1" picks the label: "5.2" sorts below it
      // and gets the MANAGER6 text key, while "6.1" itself gets MANAGER13.
      if ( props.ProductVersion.CompareTo("6.1") < 0 )
        agentTxt = LangObject.getString( LangID, "SDE_OBREFEN_DEVICE_MANAGER6" );
      else
        agentTxt = LangObject.getString( LangID, "SDE_OBREFEN_DEVICE_MANAGER13" );

      //establish recipients
      JTAEmailRecipients alerts = new JTAEmailRecipients(GS);
			ArrayList alertsEmails = alerts.GetEmailRecipients();
			// Having no recipients also counts as success.
			if (alertsEmails.Count==0) return SendMailError.OK;

			// Holds the error of the last failed send, so one failure among several recipients
			// still makes the result non-OK.
			SendMailError seError = SendMailError.OK;
			
			IEnumerator aenum = alertsEmails.GetEnumerator();
			string singleEmail;
			// The subject is the localized status in brackets, followed by the label, and is the
			// same for every recipient.
			string agentTxt2 = "[" + props.getStatusString(LangID) + "] " + agentTxt;
			string siteName = Common.emptyIfNull(GS.gs_siteName);
			string statusTxt = LangObject.getString(LangID, "SDE_PLEASE_DO_NOT") + "\r\n" + "\r\n";
			statusTxt += LangObject.getString(LangID, "SDE_OBREFEN_DEVICE_MANAGER6") + ":" + "\r\n";
			statusTxt += LangObject.getString(LangID, "SDE_SITE_NAME") + ":" + siteName + "\r\n";
      statusTxt += LangObject.getString(LangID, "SDE_COMPUTER_NAME") + ":" + props.ComputerName + "\r\n";
      statusTxt += LangObject.getString(LangID, "SDE_STATUS") + ":" + props.getStatusString(LangID) + "\r\n";
      IMail mailer = Common.UnityContainer.Resolve<IMail>();
      mailer.LangID = LangID;
      
			while (aenum.MoveNext())
			{
        //send email for each recipient
        singleEmail = aenum.Current.ToString();
        mailer.EntryType = EventLogEntryType.Warning;
        SendMailError sendEmailErr = mailer.SendMail(singleEmail, agentTxt2, statusTxt, null, false, LogEntryCategories.ApplicationNotification, LogEntrySubCategories.EmailAlert, LogEntrySubSubCategories.NoEmailCategory);
        
        //handle results
        if (sendEmailErr != SendMailError.OK)
				{
					seError = sendEmailErr;
					ErrorLog.getInstance().logWarning("HandleAgentAlerts::statusUpdate: sendSMTPMailCDO failed with error " + sendEmailErr);
				}
			}
			return seError;
		}
	}
}
