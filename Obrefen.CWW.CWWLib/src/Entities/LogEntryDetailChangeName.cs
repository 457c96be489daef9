using System;

namespace Obrefen.CWW.CWWLib.Entities {

   /// <summary>
   /// The name of a change.  This is stored in the LogEntryDetailChangeNames table.
   /// </summary>
   public class LogEntryDetailChangeName {

      #region Public Constructors

      public LogEntryDetailChangeName() { }

      /// <summary>
      /// OrderIndex and the IDs are not set here and start at 0 and Guid.Empty.
      /// </summary>
      public LogEntryDetailChangeName(String name, LogEntryValueTypes valueType) {
         this.Value = name;
         this.ValueType = valueType;
      }

      #endregion Public Constructors

      #region Public Properties

      /// <summary>
      /// The name's identifier. This is the primary key for the LogEntryDetailChangeNames table.
      /// </summary>
      public Guid LogEntryDetailChangeNameID {
         get; set;
      }

      /// <summary>
      /// The ID of the detail change to which this name belongs. 
      /// </summary>
      public Guid LogEntryDetailChangeID {
         get; set;
      }

      /// <summary>
      /// The order index of the name in relation to the other portions of the format name.
      /// </summary>
      public Int32 OrderIndex {
         get; set;
      }

      /// <summary>
      /// The type of the name's value as defined in the LogEntryValueTypes class 
      /// in CWWLibDb.
      /// </summary>
      public LogEntryValueTypes ValueType {
         get; set;
      }

      /// <summary>
      /// The value of the name.
      /// </summary>
      public String Value {
         get; set;
      }

      #endregion Public Properties
   }
}
