using System;

namespace Obrefen.CWW.CWWLib.Entities { 
   /// <summary>
   /// An email that was sent to a user as a detail of a 
   /// log entry.  This is stored in the LogEntryDetailEmails table.
   /// </summary>
   public class LogEntryDetailEmail {

      #region Public Constructors

      public LogEntryDetailEmail() { }

      #endregion Public Constructors

      #region Public Properties

      /// <summary>
      /// The detail's identifier.  This is the primary key for the LogEntryDetailEmails table.
      /// </summary>
      public Guid LogEntryDetailEmailID {
         get; set;
      }

      /// <summary>
      /// The identifier of the log entry to which this detail belongs.
      /// </summary>
      public Guid LogEntryID {
         get; set;
      }

      /// <summary>
      /// The name (and email address) of the sender of the email.
      /// </summary>
      public String HeaderFrom {
         get; set;
      }

      /// <summary>
      /// The names of the recipients who are going to get the email.
      /// </summary>
      public String HeaderTo {
         get; set;
      }

      /// <summary>
      /// The names of the recipients who are getting the email.
      /// </summary>
      public String HeaderCarbonCopy {
         get; set;
      }

      /// <summary>
      /// The names of the recipients who are blind CC'ed in the email.
      /// </summary>
      public String HeaderBlindCarbonCopy {
         get; set;
      }

      /// <summary>
      /// The subject of the email message.
      /// </summary>
      public String HeaderSubject {
         get; set;
      }

      /// <summary>
      /// The body of the email message.
      /// </summary>
      public String Body {
         get; set;
      }

      /// <summary>
      /// The type of the body of the email message as defined in the LogEntryDetailEmailBodyTypes class in the data 
      /// manager's CWWLibDb.
      /// </summary>
      public LogEntryDetailEmailBodyTypes BodyType {
         get; set;
      }

      /// <summary>
      /// The names of the attachments that were sent with this email.  
      /// </summary>
      public String AttachmentNames {
         get; set;
      }

      #endregion Public Properties
   }
}
