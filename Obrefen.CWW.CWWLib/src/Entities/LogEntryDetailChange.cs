using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Entities {

   /// <summary>
   /// A detail about a change in a property of an object.  This is stored in the LogEntryDetailChanges table.
   /// </summary>
   public class LogEntryDetailChange {

      #region Public Constructors

      /// <summary>
      /// The three lists are not created here and stay null until set.
      /// </summary>
      public LogEntryDetailChange() { }

      #endregion Public Constructors

      #region Public Properties

      /// <summary>
      /// The detail change's identifier.  This is the primary key for the LogEntryDetailChanges table.
      /// </summary>
      public Guid LogEntryDetailChangeID {
         get; set;
      }

      /// <summary>
      /// The identifier of the log entry to which this detail change belongs.
      /// </summary>
      public Guid LogEntryID {
         get; set;
      }

      /// <summary>
      /// The format string used to build the parts of the format name.
      /// </summary>
      public String NameFormatStringLocalizationEnum {
         get; set;
      }

      /// <summary>
      /// The parts of the name of the change's format.
      /// </summary>
      public List<LogEntryDetailChangeName> LogEntryDetailChangeNames {
         get; set;
      }

      /// <summary>
      /// The old value of the change's parts.
      /// </summary>
      public List<LogEntryDetailChangeOldValue> LogEntryDetailChangeOldValues {
         get; set;
      }

      /// <summary>
      /// The new value of the change's parts.
      /// </summary>
      public List<LogEntryDetailChangeNewValue> LogEntryDetailChangeNewValues {
         get; set;
      }

      /// <summary>
      /// The order index of the detail change in relation to the other changes in its log entry.
      /// </summary>
      public Int32 OrderIndex {
         get; set;
      }

      #endregion Public Properties
   }
}
