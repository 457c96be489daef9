using System;

namespace Obrefen.CWW.CWWLib.Entities {

   /// <summary>
   /// A part of a detail change's new value.  This is stored in the data manager in the LogEntryDetailChangeNewValueParts 
   /// table.
   /// </summary>
   public class LogEntryDetailChangeNewValuePart {

      #region Public Constructors

      public LogEntryDetailChangeNewValuePart() { }

      /// <summary>
      /// OrderIndex and the IDs are not set here and start at 0 and Guid.Empty.
      /// </summary>
      public LogEntryDetailChangeNewValuePart(String newValue, LogEntryValueTypes valueType) {
         this.Value = newValue;
         this.ValueType = valueType;
      }

      #endregion Public Constructors

      #region Public Properties

      public Guid LogEntryDetailChangeNewValueID {
         get; set;
      }

      public Guid LogEntryDetailChangeNewValuePartID {
         get; set;
      }

      /// <summary>
      /// The order index of the new value part in relation to the other parts in this new value.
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
