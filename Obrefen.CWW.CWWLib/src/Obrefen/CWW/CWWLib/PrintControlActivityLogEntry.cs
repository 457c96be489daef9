/*
 * Wraps one print control activity log record by its ID and loads its details from the database on
 * request. It also turns the record's enum and string fields into localized display text and
 * message types. The GetDisplayString overloads each map one enum to text built from
 * language-dictionary keys and throw for any value they do not list. ConvertToMessageType matches
 * the behavior, action and notification strings of loaded data against fixed combinations, and the
 * first match wins.
 */
using System;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Represents a single print control activity log event
	/// </summary>
	public class PrintControlActivityLogEntry
	{
		#region private members

		/// <summary>
		/// Stays Guid.Empty for an instance made through the parameterless constructor.
		/// </summary>
		private Guid m_ID = Guid.Empty;
		#endregion

		/// <summary>
		/// This private no-arg constructor is here to support
		/// serialization.  It is used by the generated proxy
		/// class.
		/// </summary>
		private PrintControlActivityLogEntry()
		{
		}

		internal PrintControlActivityLogEntry(Guid ID)
		{
			// Code outside this assembly cannot create an entry for a chosen ID.
			m_ID = ID;
		}

		internal Guid ID
		{
			get { return m_ID; }
		}

		public PrintControlActivityLogEntryData GetData()
		{
			// Each call opens a new database object on the global DSN and queries again, so
			// repeated calls always read the current stored data.
			PrintControlActivityLogDB DBObject = new PrintControlActivityLogDB( GlobalSettings.getInstance().Dsn );
			return DBObject.GetEntryData(m_ID);
		}

		/// <summary>
		/// Builds two localized parts joined by " - "; for example, ConfirmPrinted gives the
		/// confirm text, " - ", then the printed text. ConfirmCancelled and ConfirmConfirmed both
		/// end with the cancelled text and differ only in the first part.
		/// </summary>
		public static string GetDisplayString(PrintControlActivityLogEntryData.ActionTypes actionType, LanguageDictionary LangObject, string LangID)
		{
			System.Text.StringBuilder disp = new System.Text.StringBuilder();
			switch (actionType)
			{
				case (PrintControlActivityLogEntryData.ActionTypes.ConfirmCancelled):
					disp.Append(LangObject.getString(LangID, "SDE_REJECT"));
					disp.Append(" - ");
					disp.Append(LangObject.getString(LangID, "SDE_CANCELLED"));
					break;
				case (PrintControlActivityLogEntryData.ActionTypes.ConfirmConfirmed):
					disp.Append(LangObject.getString(LangID, "SDE_CONFIRM"));
					disp.Append(" - ");
					disp.Append(LangObject.getString(LangID, "SDE_CANCELLED"));
					break;
				case (PrintControlActivityLogEntryData.ActionTypes.ConfirmPrinted):
					disp.Append(LangObject.getString(LangID, "SDE_CONFIRM"));
					disp.Append(" - ");
					disp.Append(LangObject.getString(LangID, "SDE_PRINTED"));
					break;
				case (PrintControlActivityLogEntryData.ActionTypes.Printed):
					disp.Append(LangObject.getString(LangID, "SDE_LOG_ONLY"));
					disp.Append(" - ");
					disp.Append(LangObject.getString(LangID, "SDE_PRINTED"));
					break;
				default:
					// Any action type not listed above throws instead of returning empty text.
					throw new ArgumentOutOfRangeException("Unexpected PrintControlActivityLogEntryData.ActionTypes encountered in PrintControlActivityLogEntry.GetDisplayString");
			}
			return disp.ToString();
		}

		/// <summary>
		/// Single-part text, except Printed_Modified, which joins the printed and modified texts
		/// with "/".
		/// </summary>
		public static string GetDisplayString(PrintControlActivityLogEntryData.ActionTypesNew actionType, LanguageDictionary LangObject, string LangID)
		{
			System.Text.StringBuilder disp = new System.Text.StringBuilder();
			switch (actionType)
			{
				case (PrintControlActivityLogEntryData.ActionTypesNew.Cancelled):
					disp.Append(LangObject.getString(LangID, "SDE_CANCELLED"));
					break;

				case (PrintControlActivityLogEntryData.ActionTypesNew.Printed):
					disp.Append(LangObject.getString(LangID, "SDE_PRINTED"));
					break;

				case (PrintControlActivityLogEntryData.ActionTypesNew.Printed_Modified):
					disp.Append(LangObject.getString(LangID, "SDE_PRINTED"));
					disp.Append("/");
					disp.Append(LangObject.getString(LangID, "SDE_MODIFIED"));
					break;

				default:
					// Throws a plain Exception, so callers have to catch Exception to handle an
					// unlisted value.
					throw new Exception("Unexpected PrintControlActivityLogEntryData.ActionTypesNew encountered in PrintControlActivityLogEntry.GetDisplayString");
			}
			return disp.ToString();
		}

		/// <summary>
		/// YesTimeout and NoCommFailure add a reason in parentheses after the yes or no text, with
		/// a space before the opening parenthesis.
		/// </summary>
		public static string GetDisplayString(PrintControlActivityLogEntryData.CustomerNotifiedTypes customerNotifiedType, LanguageDictionary LangObject, string LangID)
		{
			System.Text.StringBuilder disp = new System.Text.StringBuilder();
			switch (customerNotifiedType)
			{
				case (PrintControlActivityLogEntryData.CustomerNotifiedTypes.Yes):
					disp.Append(LangObject.getString(LangID, "SDE_YES"));
					break;
				case (PrintControlActivityLogEntryData.CustomerNotifiedTypes.YesTimeout):
					disp.Append(LangObject.getString(LangID, "SDE_YES"));
					disp.Append(" (");
					disp.Append(LangObject.getString(LangID, "SDE_TIMEOUT"));
					disp.Append(")");
					break;
				case (PrintControlActivityLogEntryData.CustomerNotifiedTypes.NoCommFailure):
					disp.Append(LangObject.getString(LangID, "SDE_NO"));
					disp.Append(" (");
					disp.Append(LangObject.getString(LangID, "SDE_COMMUNICATION_FAILURE"));
					disp.Append(")");
					break;
				case (PrintControlActivityLogEntryData.CustomerNotifiedTypes.No):
					disp.Append(LangObject.getString(LangID, "SDE_NO"));
					break;
				case (PrintControlActivityLogEntryData.CustomerNotifiedTypes.Suppressed):
					disp.Append(LangObject.getString(LangID, "SDE_SUPPRESSED"));
					break;
				default:
					throw new Exception("Unexpected PrintControlActivityLogEntryData.CustomerNotifiedTypes encountered in PrintControlActivityLogEntry.GetDisplayString");
			}
			return disp.ToString();
		}

		/// <summary>
		/// Each rule behavior maps to exactly one dictionary key, and an unlisted behavior throws.
		/// </summary>
		public static string GetDisplayString(PrintControlRuleData.PrintControlRuleBehaviorType behaviorType, LanguageDictionary LangObject, string LangID)
		{
			System.Text.StringBuilder disp = new System.Text.StringBuilder();
			switch (behaviorType)
			{
				case PrintControlRuleData.PrintControlRuleBehaviorType.Confirm:
					disp.Append(LangObject.getString(LangID, "SDE_CONFIRM"));
					break;
				case PrintControlRuleData.PrintControlRuleBehaviorType.Log:
					disp.Append(LangObject.getString(LangID, "SDE_LOG"));
					break;
				case PrintControlRuleData.PrintControlRuleBehaviorType.Notify:
					disp.Append(LangObject.getString(LangID, "SDE_NOTIFY"));
					break;
				case PrintControlRuleData.PrintControlRuleBehaviorType.Reject:
					disp.Append(LangObject.getString(LangID, "SDE_REJECT"));
					break;
				default:
					throw new Exception("Unexpected PrintControlRuleData.PrintControlRuleBehaviorType encountered in PrintControlActivityLogEntry.GetDisplayString");
			}
			return disp.ToString();
		}

		/// <summary>
		/// All comparisons are exact, case-sensitive string matches on the record's fields. When no
		/// combination matches, the initial RejectedNotPrinted is returned.
		/// </summary>
		public static PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType ConvertToMessageType(PrintControlActivityLogEntryData data)
		{
			PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType	msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.RejectedNotPrinted;

			if (data.MessageBehavior == "Reject" && data.Action == "Cancelled" && data.ClientNotification == "Yes")
			{
				// This branch gives the same value as the default, so a Reject, Cancelled, Yes
				// record and an unmatched record are indistinguishable in the result.
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.RejectedNotPrinted;
			}
			else if (data.MessageBehavior == "Confirm" && data.Action == "Printed" && data.ClientNotification == "Yes")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.ConfirmedPrinted;
			}
			else if (data.MessageBehavior == "Confirm" && data.Action == "Cancelled" && data.ClientNotification == "Yes")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.ConfirmedNotPrinted;
			}
			else if (data.MessageBehavior == "Confirm" && data.Action == "Cancelled" && data.ClientNotification == "Yes_Timeout")
			{
				// For example, MessageBehavior "Confirm", Action "Cancelled" and
				// ClientNotification "Yes_Timeout" fail the earlier tests and land here as
				// NotConfirmedNotPrinted.
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.NotConfirmedNotPrinted;
			}
			else if (data.MessageBehavior == "Reject" && data.Action == "Cancelled" && data.ClientNotification == "No_Communication_Failure")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.RejectedNotPrintedCommFail;
			}
			else if (data.MessageBehavior == "Confirm" && data.Action == "Printed" && data.ClientNotification == "No_Communication_Failure")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.ConfirmedPrintedCommFail;
			}
            else if (data.MessageBehavior == "Log_Only" && data.Action == "Printed" && data.ClientNotification == "No")
			{
				// Shares its result with the Notify, Printed, Yes case below.
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.NotifyPrintedYes;
			}
            else if (data.MessageBehavior == "Notify" && data.Action == "Printed" && data.ClientNotification == "No_Communication_Failure")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.NotifyPrintedCommFail;
			}
            else if (data.MessageBehavior == "Log_Only" && data.Action == "Cancelled" && data.ClientNotification == "No")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.LogCancelNotNotified;
			}
			else if (data.MessageBehavior == "Confirm" && data.Action == "Printed_Modified" && data.ClientNotification == "Yes")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.ModifiedConfirmedPrintedYes;
			}
			else if (data.MessageBehavior == "Reject" && data.Action == "Printed_Modified" && data.ClientNotification == "Yes")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.ModifiedRejectedNotPrintedYes;
			}
            else if (data.MessageBehavior == "Notify" && data.Action == "Printed" && data.ClientNotification == "Yes")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.NotifyPrintedYes;
			}
            else if (data.MessageBehavior == "Notify" && data.Action == "Cancelled" && data.ClientNotification == "Yes")
			{
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.NotifyCancelledYes;
			}		
			else if (data.MessageBehavior == "Confirm" && data.ClientNotification == "Suppressed")
			{
				// This test ignores Action. None of the earlier branches accepts "Suppressed", so
				// any Confirm record with that notification ends here.
				msgType = PrintControlActivityLogEntryData.PrintControlActivityLogEntryMessageType.SuppressedConfirmation;
			}
			return msgType;
		}


	} // end of PrintControlActivityLogEntry
}
