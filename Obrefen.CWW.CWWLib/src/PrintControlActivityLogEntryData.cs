/*
 * Holds one print-control activity log record. Plain settable properties record who printed what,
 * where, when and at what price. Read-only properties classify the entry from MessageType alone.
 * RuleBehaviorType, WasJobPrinted, NotificationErrorType, CustomerNotifiedType and DidTimeoutOccur
 * each test MessageType directly. WasCustomerNotified builds on NotificationErrorType, and
 * ActionType combines RuleBehaviorType with WasJobPrinted. Nothing is cached, so a new MessageType
 * changes every derived result at the next read. GenerateActivityLogGUID hashes the times, user,
 * printer, server and job into a Guid, which the caller must store in
 * PrintControlActivityLogEntryID, because the method does not set that property.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Linq;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// One activity log record. The derived properties below compute their outcome from MessageType
    /// alone.
    /// </summary>
    public class PrintControlActivityLogEntryData
    {
        /// <summary>
        /// NUM_MESSAGE_TYPES (7) sits in the middle, and values 8 to 15 follow it, so it is not an
        /// upper bound. DEFAULT is an alias of REJECT_CANCELLED (0). Keep the numbers fixed,
        /// because code matches on them.
        /// </summary>
        public enum PrintControlActivityLogEntryMessageType
        {
            /// <summary>
            /// WasJobPrinted, RuleBehaviorType and CustomerNotifiedType throw for -1, while
            /// NotificationErrorType returns NONE and DidTimeoutOccur returns false for it.
            /// </summary>
            UNDEFINED_MESSAGE_TYPE = -1,
            REJECT_CANCELLED = 0,
            CONFIRM_CANCELLED = 1,
            CONFIRM_ACCEPTED = 2,
            CONFIRM_TIMED_OUT = 3,
            CONFIRM_COMMUNICATION_ERROR = 4,
            REJECT_COMMUNICATION_ERROR = 5,
            LOG_ONLY_ACCEPTED = 6,
            NUM_MESSAGE_TYPES = 7,
            REJECT_ACCEPTED_MODIFIED = 8,
            CONFIRM_ACCEPTED_MODIFIED = 9,
            LOG_ONLY_CANCELLED = 10,
            LOG_ONLY_COMMUNICATION_ERROR = 11,
            NOTIFY_ACCEPTED = 12,
            NOTIFY_CANCELLED = 13, 
            NOTIFY_COMMUNICATION_ERROR = 14,
            SUPPRESSED = 15,
            DEFAULT_MESSAGE_TYPE = REJECT_CANCELLED,
            // the same message types under the names the activity log entry and the print agent's log use
            RejectedNotPrinted = REJECT_CANCELLED,
            /// <summary>
            /// Several names share each value, so ToString or Enum.GetName on such a value may
            /// return any of those names. Compare values, not name strings.
            /// </summary>
            ConfirmedNotPrinted = CONFIRM_CANCELLED,
            ConfirmedPrinted = CONFIRM_ACCEPTED,
            NotConfirmedNotPrinted = CONFIRM_TIMED_OUT,
            ConfirmedPrintedCommFail = CONFIRM_COMMUNICATION_ERROR,
            RejectedNotPrintedCommFail = REJECT_COMMUNICATION_ERROR,
            ModifiedRejectedNotPrintedYes = REJECT_ACCEPTED_MODIFIED,
            ModifiedConfirmedPrintedYes = CONFIRM_ACCEPTED_MODIFIED,
            LogCancelNotNotified = LOG_ONLY_CANCELLED,
            NotifyPrintedYes = NOTIFY_ACCEPTED,
            NotifyCancelledYes = NOTIFY_CANCELLED,
            NotifyPrintedCommFail = NOTIFY_COMMUNICATION_ERROR,
            SuppressedConfirmation = SUPPRESSED,
            REJECTED = REJECT_CANCELLED,
            CONFIRM_TIMEOUT = CONFIRM_TIMED_OUT,
            REJECTED_COMMUNICATION_ERROR = REJECT_COMMUNICATION_ERROR,
            LOG_ONLY = LOG_ONLY_ACCEPTED,
        }

        /// <summary>
        /// ActionType returns one of the four values from 0 to 3, and NUM_ACTION_TYPES (4) counts
        /// exactly those four.
        /// </summary>
        public enum ActionTypes
        {
            UNDEFINED_ACTION_TYPE = -1,
            REJECT_CANCELLED = 0,
            CONFIRM_CANCELLED = 1,
            CONFIRM_PRINTED = 2,
            LOG_ONLY_PRINTED = 3,
            NUM_ACTION_TYPES = 4,
            // the same actions under the names the display strings use (in the same order: reject-cancelled,
            // confirm-cancelled, confirm-printed, log-only-printed)
            ConfirmCancelled = REJECT_CANCELLED,
            /// <summary>
            /// Each alias takes its number from the name it is set to. ConfirmCancelled therefore
            /// holds 0, the same as REJECT_CANCELLED, and ConfirmConfirmed holds 1, the same as
            /// CONFIRM_CANCELLED.
            /// </summary>
            ConfirmConfirmed = CONFIRM_CANCELLED,
            ConfirmPrinted = CONFIRM_PRINTED,
            Printed = LOG_ONLY_PRINTED
        }

        /// <summary>
        /// Three outcomes, 0 to 2, which NUM_ACTION_TYPES (3) counts. Each upper-case name has a
        /// mixed-case alias with the same number.
        /// </summary>
        public enum ActionTypesNew
        {
            UNDEFINED_ACTION_TYPE = -1,
            CANCELLED = 0,
            PRINTED = 1,
            PRINTED_MODIFIED = 2,
            NUM_ACTION_TYPES = 3,
            Cancelled = CANCELLED,
            Printed = PRINTED,
            Printed_Modified = PRINTED_MODIFIED
        }

        /// <summary>
        /// SUPPRESSED (5) lies above NUM_CUSTOMER_NOTIFIED_TYPES (4), so a loop bounded by the NUM
        /// value never reaches it. CustomerNotifiedType returns it for the SUPPRESSED message type.
        /// </summary>
        public enum CustomerNotifiedTypes
        {
            UNDEFINED_CUSTOMER_NOTIFIED_TYPE = -1,
            YES = 0,
            YES_TIMEOUT = 1,
            NO_COMMUNICATION_FAILURE = 2,
            NO = 3,
            NUM_CUSTOMER_NOTIFIED_TYPES = 4,
            SUPPRESSED = 5,
            Yes = YES,
            YesTimeout = YES_TIMEOUT,
            NoCommFailure = NO_COMMUNICATION_FAILURE,
            No = NO,
            Suppressed = SUPPRESSED
        }

        /// <summary>
        /// NotificationErrorType only ever returns NONE or COMMUNICATION_FAILURE. UNDEFINED and NUM
        /// are never produced by this class.
        /// </summary>
        public enum NotificationErrorTypes
        {
            UNDEFINED_NOTIFICATION_ERROR_TYPE = -1,
            NONE = 0,
            COMMUNICATION_FAILURE = 1,
            NUM_NOTIFICATION_ERROR_TYPES = 2 
        }

        /// <summary>
        /// Starts empty rather than null. It is the third part of the key that
        /// GenerateActivityLogGUID hashes.
        /// </summary>
        string m_UserName = "";
        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue plus 1900 years is 1 January 1901. This serves as the not-set time.
        /// </summary>
        DateTime m_ResponseTime = DateTime.MinValue.AddYears( 1900 );
        /// <summary>
        /// Its Ticks are the first part of the ID key, so an entry whose time was never set still
        /// adds the ticks of 1 January 1901.
        /// </summary>
        public DateTime ResponseTime
        {
            get
            {
                return m_ResponseTime;
            }
            set
            {
                m_ResponseTime = value;
            }
        }

        /// <summary>
        /// A new entry starts at REJECT_CANCELLED (0), so it reads as rejected and not printed. The
        /// setter accepts any value, including -1, 7, SUPPRESSED or an out-of-range cast. A bad
        /// value only surfaces when a derived property is read.
        /// </summary>
        PrintControlActivityLogEntryMessageType m_MessageType = PrintControlActivityLogEntryMessageType.DEFAULT_MESSAGE_TYPE;
        public PrintControlActivityLogEntryMessageType MessageType
        {
            get
            {
                return m_MessageType;
            }
            set
            {
                m_MessageType = value;
            }
        }


		/// <summary>
		/// These auto-properties start as null, unlike the string fields above, which start as "".
		/// ServerName and JobID are parts of the ID key.
		/// </summary>
		public string Action { get; set; }

		public string JobID { get; set; }

		public string ClientMachine { get; set; }

		public string ServerName { get; set; }

		public string MessageBehavior { get; set; }

		public string ClientNotification { get; set; }


        /// <summary>
        /// Uses the same 1901 not-set time as ResponseTime.
        /// </summary>
        DateTime mSubmitTime = DateTime.MinValue.AddYears(1900);
        /// <summary>
        /// Its Ticks are the second part of the ID key, after ResponseTime.
        /// </summary>
        public DateTime SubmitTime
        {
            get
            {
                return mSubmitTime;
            }
            set
            {
                mSubmitTime = value;
            }
        }

        string m_DocumentName = "";
        public string DocumentName
        {
            get
            {
                return m_DocumentName;
            }
            set
            {
                m_DocumentName = value;
            }
        }

        /// <summary>
        /// The fourth part of the ID key, between UserName and ServerName.
        /// </summary>
        string m_PrinterName = "";
        public string PrinterName
        {
            get
            {
                return m_PrinterName;
            }
            set
            {
                m_PrinterName = value;
            }
        }

        /// <summary>
        /// This flag is kept separately from the prices below. Setting a price does not set it.
        /// </summary>
        bool m_ChargebackPriceSet = false;
        public bool ChargebackPriceSet
        {
            get
            {
                return m_ChargebackPriceSet;
            }
            set
            {
                m_ChargebackPriceSet = value;
            }
        }

        /// <summary>
        /// -1 marks a price that has not been set, here and in the black and colour prices.
        /// </summary>
        double m_ChargebackPrice = -1;
        public double ChargebackPrice
        {
            get
            {
                return m_ChargebackPrice;
            }
            set
            {
                m_ChargebackPrice = value;
            }
        }

        double _chargebackPriceBlack = -1;
        public double ChargebackPriceBlack
        {
            get { return this._chargebackPriceBlack; }
            set { this._chargebackPriceBlack = value; }
        }

        double _chargebackPriceColor = -1;
        public double ChargebackPriceColor
        {
            get { return this._chargebackPriceColor; }
            set { this._chargebackPriceColor = value; }
        }

        /// <summary>
        /// Starts at 0, and the setter stores any int, negative values included.
        /// </summary>
        int m_Impressions = 0;
        public int Impressions
        {
            get
            {
                return m_Impressions;
            }
            set
            {
                m_Impressions = value;
            }
        }

        /// <summary>
        /// No initializer, so the field holds the enum's 0 value until the setter runs. That
        /// starting value never passes through the range check below.
        /// </summary>
        PrintControlRuleColorData.PrintControlRuleColorMode m_ColorMode;
        public PrintControlRuleColorData.PrintControlRuleColorMode ColorMode
        {
            get
            {
                return m_ColorMode;
            }
            set
            {
                // Rejects UNDEFINED_COLOR_MODE and anything at or above NUM_COLOR_MODES. Only values
                // strictly between them are stored.
                if ((value <= PrintControlRuleColorData.PrintControlRuleColorMode.UNDEFINED_COLOR_MODE) ||
                        (value >= PrintControlRuleColorData.PrintControlRuleColorMode.NUM_COLOR_MODES))
                {
                    // The throw comes before the assignment, so a rejected value leaves the
                    // previous colour mode in place.
                    throw new DMException("Attempt to set PrintControlActivityLogEntryData.ColorMode to an invalid value.");
                }

                m_ColorMode = value;
            }
        }

        /// <summary>
        /// A new entry counts as one-sided until it is set otherwise.
        /// </summary>
        bool m_OneSided = true;
        public bool OneSided
        {
            get
            {
                return m_OneSided;
            }
            set
            {
                m_OneSided = value;
            }
        }

        string m_Message = "";
        public string Message
        {
            get
            {
                return m_Message;
            }
            set
            {
                m_Message = value;
            }
        }

        string m_PrintPolicyPlan = "";
        public string PrintPolicyPlan
        {
            get
            {
                return m_PrintPolicyPlan;
            }
            set
            {
                m_PrintPolicyPlan = value;
            }
        }

        string m_PrintControlRules = "";
        public string PrintControlRules
        {
            get
            {
                return m_PrintControlRules;
            }
            set
            {
                m_PrintControlRules = value;
            }
        }

        /// <summary>
        /// True for accepted, modified, timed-out and most communication-error types.
        /// REJECT_COMMUNICATION_ERROR counts as not printed. SUPPRESSED, UNDEFINED and NUM values
        /// throw.
        /// </summary>
        public bool WasJobPrinted
        {
            get
            {
                // This starting false is never returned as such. Every case below either assigns
                // result or throws.
                bool result = false;

                switch( this.MessageType )
                {
                    // Timed-out and communication-error confirmations count as printed. So does
                    // REJECT_ACCEPTED_MODIFIED, even though RuleBehaviorType groups it under
                    // REJECT. For example, CONFIRM_TIMED_OUT (3) lands here and gives true.
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_ACCEPTED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_TIMED_OUT ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_ACCEPTED ):
                    case ( PrintControlActivityLogEntryMessageType.REJECT_ACCEPTED_MODIFIED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_ACCEPTED_MODIFIED ):
                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_ACCEPTED ):
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_COMMUNICATION_ERROR ):
                        {
                            result = true;
                            break;
                        }

                    // REJECT_CANCELLED is also DEFAULT_MESSAGE_TYPE, so a new entry returns false
                    // here.
                    case (PrintControlActivityLogEntryMessageType.REJECT_CANCELLED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_CANCELLED ):
                    case ( PrintControlActivityLogEntryMessageType.REJECT_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_CANCELLED ):
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_CANCELLED ):
                        {
                            result = false;
                            break;
                        }
                    // Catches UNDEFINED_MESSAGE_TYPE (-1), NUM_MESSAGE_TYPES (7), SUPPRESSED (15)
                    // and any integer cast to the enum outside its names. This throws a plain
                    // Exception, not DMException.
                    default:
                        {
                            throw new Exception("Undefined message type encountered in "
                                    + "PrintControlActivityLogEntryData.WasJobPrinted");
                        }

                }

                return result;
            }
        }

        /// <summary>
        /// NotificationErrorType has no throwing branch, so this property never throws. It returns
        /// true for SUPPRESSED and UNDEFINED_MESSAGE_TYPE, even though WasJobPrinted and
        /// RuleBehaviorType throw for them.
        /// </summary>
        public bool WasCustomerNotified
        {
            get
            {
                // Only the CONFIRM and REJECT communication errors count as a failure. LOG_ONLY_
                // and NOTIFY_COMMUNICATION_ERROR still report NONE.
                return ( this.NotificationErrorType == NotificationErrorTypes.NONE );
            }
        }

        public NotificationErrorTypes NotificationErrorType
        {
            get
            {
                // Every message type other than the two tested below, including -1, 7 and
                // out-of-range values, keeps this NONE.
                NotificationErrorTypes result = NotificationErrorTypes.NONE;

                if( ( this.MessageType == PrintControlActivityLogEntryMessageType.CONFIRM_COMMUNICATION_ERROR )
                    || ( this.MessageType == PrintControlActivityLogEntryMessageType.REJECT_COMMUNICATION_ERROR ) )
                {
                    result = NotificationErrorTypes.COMMUNICATION_FAILURE;
                }

                return result;
            }
        }

        public bool DidTimeoutOccur
        {
            get
            {
                bool result = false;

                // Only CONFIRM_TIMED_OUT (3) yields true. CustomerNotifiedType maps the same value
                // to YES_TIMEOUT.
                if( this.MessageType == PrintControlActivityLogEntryMessageType.CONFIRM_TIMED_OUT )
                {
                    result = true;
                }

                return result;
            }
        }

        /// <summary>
        /// This reads RuleBehaviorType, so it throws for SUPPRESSED. A NOTIFY behaviour reaches the
        /// final else and throws. LOG_ONLY always maps to printed, whatever WasJobPrinted says.
        /// </summary>
        public ActionTypes ActionType
        {
            get
            {
                // This initial value is always overwritten or replaced by a throw.
                ActionTypes result = ActionTypes.CONFIRM_CANCELLED;

                // RuleBehaviorType reruns its switch on each of up to three reads, and throws on
                // the first one for SUPPRESSED or undefined types. Worked case: CONFIRM_TIMED_OUT
                // gives CONFIRM, WasJobPrinted gives true, and so the result is CONFIRM_PRINTED.
                if( this.RuleBehaviorType == PrintControlRuleData.PrintControlRuleBehaviorType.CONFIRM )
                {
                    if( this.WasJobPrinted )
                    {
                        result = ActionTypes.CONFIRM_PRINTED;
                    }
                    else
                    {
                        result = ActionTypes.CONFIRM_CANCELLED;
                    }
                }
                else if( this.RuleBehaviorType == PrintControlRuleData.PrintControlRuleBehaviorType.REJECT )
                {
                    // WasJobPrinted is not consulted here. REJECT_ACCEPTED_MODIFIED, which
                    // WasJobPrinted counts as printed, still maps to REJECT_CANCELLED.
                    result = ActionTypes.REJECT_CANCELLED;
                }
                else if( this.RuleBehaviorType == PrintControlRuleData.PrintControlRuleBehaviorType.LOG_ONLY )
                {
                    // Covers LOG_ONLY_CANCELLED too. WasJobPrinted is false for it, yet the result
                    // is LOG_ONLY_PRINTED.
                    result = ActionTypes.LOG_ONLY_PRINTED;
                }
                else
                {
                    throw new Exception("Unexpected PrintControlRuleData.PrintControlRuleBehaviorType encountered in "
                                        + "PrintControlActivityLogEntryData.ActionType");
                }

                return result;
            }
        }

        /// <summary>
        /// SUPPRESSED maps to a value here, even though RuleBehaviorType and WasJobPrinted throw
        /// for it.
        /// </summary>
        public CustomerNotifiedTypes CustomerNotifiedType
        {
            get
            {
                // This starting NO is never returned as such. The LOG_ONLY case sets NO
                // explicitly, and every other path assigns result or throws.
                CustomerNotifiedTypes result = CustomerNotifiedTypes.NO;

                switch (this.MessageType)
                {
                    // YES includes the cancelled and rejected types, so notified does not imply
                    // printed. For example, REJECT_CANCELLED (0) gives YES here while
                    // WasJobPrinted is false.
                    case ( PrintControlActivityLogEntryMessageType.REJECT_CANCELLED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_CANCELLED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_ACCEPTED ):
                    case ( PrintControlActivityLogEntryMessageType.REJECT_ACCEPTED_MODIFIED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_ACCEPTED_MODIFIED ):
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_ACCEPTED ):
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_CANCELLED ):
                        {
                            result = CustomerNotifiedTypes.YES;
                            break;
                        }

                    // All four communication-error types map here, although NotificationErrorType
                    // flags only the CONFIRM and REJECT ones. The two properties therefore
                    // disagree for LOG_ONLY_ and NOTIFY_COMMUNICATION_ERROR.
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.REJECT_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_COMMUNICATION_ERROR):
                        {
                            result = CustomerNotifiedTypes.NO_COMMUNICATION_FAILURE;
                            break;
                        }

                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_TIMED_OUT ):
                        {
                            result = CustomerNotifiedTypes.YES_TIMEOUT;
                            break;
                        }

                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_ACCEPTED ):
                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_CANCELLED ):
                        {
                            result = CustomerNotifiedTypes.NO;
                            break;
                        }

                    case ( PrintControlActivityLogEntryMessageType.SUPPRESSED ):
                        {
                            result = CustomerNotifiedTypes.SUPPRESSED;
                            break;
                        }

                    // Reached by -1, 7 and any out-of-range cast. SUPPRESSED does not reach this
                    // branch, because it has its own case above.
                    default:
                        {
                            throw new Exception("Unexpected PrintControlActivityLogEntryMessageType encountered in "
                                    + "PrintControlActivityLogEntryData.CustomerNotifiedType");
                        }
                }

                return result;
            }
        }

        /// <summary>
        /// Groups message types by rule behaviour. SUPPRESSED, UNDEFINED and NUM values throw.
        /// </summary>
        public PrintControlRuleData.PrintControlRuleBehaviorType RuleBehaviorType
        {
            get
            {
                // UNDEFINED_BEHAVIOR_TYPE is never returned. Every case assigns a real behaviour,
                // and the default throws.
                PrintControlRuleData.PrintControlRuleBehaviorType result = PrintControlRuleData.PrintControlRuleBehaviorType.UNDEFINED_BEHAVIOR_TYPE;

                switch (this.MessageType)
                {
                    // Groups follow the name prefix of each message type. For example,
                    // REJECT_ACCEPTED_MODIFIED (8) goes to REJECT, and NOTIFY_ACCEPTED (12) goes
                    // to NOTIFY.
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_CANCELLED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_ACCEPTED ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_TIMED_OUT ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.CONFIRM_ACCEPTED_MODIFIED ):
                        {
                            result = PrintControlRuleData.PrintControlRuleBehaviorType.CONFIRM;
                            break;
                        }

                    case ( PrintControlActivityLogEntryMessageType.REJECT_CANCELLED ):
                    case ( PrintControlActivityLogEntryMessageType.REJECT_COMMUNICATION_ERROR ):
                    case ( PrintControlActivityLogEntryMessageType.REJECT_ACCEPTED_MODIFIED ):
                        {
                            result = PrintControlRuleData.PrintControlRuleBehaviorType.REJECT;
                            break;
                        }

                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_ACCEPTED ) :
                    case (PrintControlActivityLogEntryMessageType.LOG_ONLY_CANCELLED ) :
                    case ( PrintControlActivityLogEntryMessageType.LOG_ONLY_COMMUNICATION_ERROR ):
                        {
                            result = PrintControlRuleData.PrintControlRuleBehaviorType.LOG_ONLY;
                            break;
                        }

                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_ACCEPTED ) :
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_CANCELLED ) :
                    case ( PrintControlActivityLogEntryMessageType.NOTIFY_COMMUNICATION_ERROR ):
                        {
                            result = PrintControlRuleData.PrintControlRuleBehaviorType.NOTIFY;
                            break;
                        }

                    default:
                        {
                            throw new Exception("Undefined message type encountered in "
                                    + "PrintControlActivityLogEntryData.RuleBehaviorType");
                        }
                }

                return result;
            }
        }

        /// <summary>
        /// Stays Guid.Empty until a caller sets it, for instance from GenerateActivityLogGUID.
        /// </summary>
        Guid mPrintControlActivityLogEntryID = Guid.Empty;
        public Guid PrintControlActivityLogEntryID
        {
            get
            {
                return mPrintControlActivityLogEntryID;
            }

            set
            {
                mPrintControlActivityLogEntryID = value;
            }
        }

		/// <summary>
		/// This produces a deterministic ID: the same times, user, printer, server and job always
		/// give the same Guid. Fields are joined without separators, so ticks "12"+"3" and "1"+"23"
		/// give the same key. Null strings add nothing to the key.
		/// </summary>
		public Guid GenerateActivityLogGUID()
		{
			// The empty starting value is overwritten at once by the concatenation below.
			string key = "";
			// Example: with both times unset, user "ann", printer "P1", a null server and job "7",
			// the key is the 1901 ticks twice followed by "annP17".
			key = ResponseTime.Ticks.ToString() + SubmitTime.Ticks.ToString() + UserName + PrinterName + ServerName + JobID;

			// Each call builds and clears its own hasher, so concurrent calls share no hashing
			// state.
			SHA1 hasher = new SHA1CryptoServiceProvider();

			// ASCII encoding turns each non-ASCII character into '?', so names that differ only in
			// such characters hash alike.
			byte[] hash = hasher.ComputeHash(Encoding.ASCII.GetBytes(key));
			// Clear releases the hasher's resources. The hash array has already been returned and
			// stays usable.
			hasher.Clear();

			// SHA-1 gives 20 bytes. The first 16 form the Guid and the last 4 are dropped.
			return new Guid(hash.Take(16).ToArray());
		}


        /// <summary>
        /// Does nothing. Every default comes from the field initializers above, and the
        /// auto-properties start as null.
        /// </summary>
        public PrintControlActivityLogEntryData()
        {
        }
    }
}
