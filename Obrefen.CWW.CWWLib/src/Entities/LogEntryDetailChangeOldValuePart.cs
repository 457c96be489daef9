using System;

namespace Obrefen.CWW.CWWLib.Entities {

   /// <summary>
   /// A part of a detail change's old value.  This is stored in the LogEntryDetailChangeOldValueParts table.
   /// </summary>
   public class LogEntryDetailChangeOldValuePart {

      #region Public Constructors

      public LogEntryDetailChangeOldValuePart() { }

      /// <summary>
      /// OrderIndex and the IDs are not set here and start at 0 and Guid.Empty.
      /// </summary>
      public LogEntryDetailChangeOldValuePart(String oldValue, LogEntryValueTypes valueType) {
         this.Value = oldValue;
         this.ValueType = valueType;
      }

      #endregion Public Constructors

      #region Public Properties

      public Guid LogEntryDetailChangeOldValueID {
         get; set;
      }

      public Guid LogEntryDetailChangeOldValuePartID {
         get; set;
      }

      /// <summary>
      /// The order index of the old value part in relation to the other parts in this old value.
      /// </summary>
      public Int32 OrderIndex {
         get; set;
      }

      /// <summary>
      /// The value of the part.
      /// </summary>
      public String Value {
         get; set;
      }

      /// <summary>
      /// The type of the value. This comes from the data manager's document management LogEntryValueTypes class in 
      /// CWWLibDb.
      /// </summary>
      public LogEntryValueTypes ValueType {
         get; set;
      }

      #endregion Public Properties

   }
}
