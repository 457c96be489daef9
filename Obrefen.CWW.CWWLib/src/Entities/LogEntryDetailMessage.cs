using System;

namespace Obrefen.CWW.CWWLib.Entities {
   /// <summary>
   /// A message of detail about a log entry.  This is stored in the LogEntryDetailMessages table.
   /// </summary>
   public class LogEntryDetailMessage {

      #region Public Constructors

      public LogEntryDetailMessage() { }

      #endregion Public Constructors

      #region Public Properties

      /// <summary>
      /// The detail's identifier.  This is the primary key for the LogEntryDetailMessages table.
      /// </summary>
      public Guid LogEntryDetailMessageID {
         get; set;
      }

      /// <summary>
      /// The identifier of the log entry to which this detail belongs.
      /// </summary>
      public Guid LogEntryID {
         get; set;
      }

      /// <summary>
      /// The message that is a detail of the log entry.
      /// </summary>
      public String Message {
         get; set;
      }

      /// <summary>
      /// The localization enumeration of the message's format string.
      /// </summary>
      public String MessageFormatStringLocalizationEnum {
         get; set;
      }



      #endregion Public Properties
   }
}
