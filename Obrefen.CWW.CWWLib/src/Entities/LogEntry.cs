using System;

namespace Obrefen.CWW.CWWLib.Entities {

   /// <summary>
   /// An activity that occurred in the system.  This is stored in the LogEntries table.
   /// </summary>
   public class LogEntry {

      #region Public Constructors

      public LogEntry() { }

      #endregion Public Constructors

      #region Public Properties

      /// <summary>
      /// The entry's identifier.  This is the primary key for the LogEntries table.
      /// </summary>
      public Guid LogEntryID {
         get; set;
      }

      /// <summary>
      /// The type of the log entry as defined by the LogEntryTypes class in CWWLibDb.
      /// </summary>
      public LogEntryType LogEntryType {
         get; set;
      }

      /// <summary>
      /// The priority of the log entry as defined by the LogEntryPriorities class in CWWLibDb.
      /// </summary>
      public LogEntryPriority LogEntryPriority {
         get; set;
      }

      /// <summary>
      /// The source of the log entry as defined by the LogEntrySources class in CWWLibDb.
      /// </summary>
      public LogEntrySource LogEntrySource {
         get; set;
      }

      /// <summary>
      /// The category of the log entry as defined by the LogEntryCategories class in CWWLibDb.
      /// </summary>
      public LogEntryCategory LogEntryCategory {
         get; set;
      }

      /// <summary>
      /// The subcategory of the log entry as defined by the LogEntrySubCategories class in CWWLibDb.
      /// </summary>
      public LogEntrySubCategory LogEntrySubCategory {
         get; set;
      }

      /// <summary>
      /// The subsubcategory of the log entry as defined by the LogEntrySubSubCategories class in CWWLibDb.
      /// </summary>
      public LogEntrySubSubCategory LogEntrySubSubCategory {
         get; set;
      }

      /// <summary>
      /// The name of the log entry as defined by the LogEntryLiteralNames class in CWWLibDb.
      /// Can be null if there is no name defined for an entry.
      /// </summary>
      public String LogEntryLiteralName {
         get; set;
      }

      /// <summary>
      /// The utc date the log entry was written (created) in the log.
      /// </summary>
      public DateTime? Created {
         // Nullable: null means no creation time has been set.
         get; set;
      }

      /// <summary>
      /// The windows user name of the user who caused this log entry to occur.  This could be either
      /// the explicitly provided user name if the log was written through webservice calls, or can be the name the
      /// user that Data Manager runs as if the log entry was written from jobs that run within the context of the
      /// Data Manager.
      /// </summary>
      public String Username {
         get; set;
      }

      /// <summary>
      /// The source address (computer name or IP) of the user that caused the log entry to be written.  This could be
      /// the source/origin address of a service call, or can be the address of the computer Data Manager is running on.
      /// </summary>
      public String SourceAddress {
         get; set;
      }

      /// <summary>
      /// The untranslated english representation of the log entry.  This can be used if you have other code 
      /// that can handle translations.
      /// </summary>
      public String Description {
         get; set;
      }

      /// <summary>
      /// All of the localized/translated strings that comprise the translated representation of the log entry.  These 
      /// are stored in a concatenated manner.  All separators are NUL (zero) characters except when a semicolon
      /// is used to represent an interval in a resource name.
      /// </summary>
      public String DescriptionLocalized {
         get; set;
      }

      /// <summary>
      /// The ID of the event that Data Manager will write to the system event log if the log entry is created
      /// through a call from an event log aware job.  This is an int16 to keep the table small as system events
      /// are a restricted range of numbers.
      /// </summary>
      public Int16 EventID {
         // Int16 limits event IDs to the range -32768 to 32767.
         get; set;
      }

      #endregion Public Properties
   }
}
