using System;

namespace Obrefen.CWW.CWWLib.Entities {
   /// <summary>
   /// An operation that was performed to an object referenced by a log entry.  This is stored in the 
   /// LogEntryDetailOperations table.
   /// </summary>
   public class LogEntryDetailOperation {

      #region Public Constructors

      public LogEntryDetailOperation() { }

      #endregion Public Constructors

      #region Public Properties

      /// <summary>
      /// The detail's identifier.  This is the primary key for the LogEntryDetailOperations table.
      /// </summary>
      public Guid LogEntryDetailOperationID {
         get; set;
      }

      /// <summary>
      /// The identifier of the log entry to which this detail belongs.
      /// </summary>
      public Guid LogEntryID {
         get; set;
      }

      /// <summary>
      /// The status of the operation when it was completed (succeeded/failed).
      /// </summary>
      public String StatusLocalizationEnum {
         get; set;
      }

      /// <summary>
      /// The data and time that the operation was started.
      /// </summary>
      public DateTime Started {
         get; set;
      }

      /// <summary>
      /// The data and time that the operation was ended.
      /// </summary>
      public DateTime Stopped {
         get; set;
      }

      /// <summary>
      /// The message containing more information about the operation's results.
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
