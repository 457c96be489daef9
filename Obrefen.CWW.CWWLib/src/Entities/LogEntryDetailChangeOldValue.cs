using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Entities {

   /// <summary>
   /// The old value in a detail change.  This is stored in the LogEntryDetailChangeOldValues table.
   /// </summary>
   public class LogEntryDetailChangeOldValue {

      #region Public Constructors

      public LogEntryDetailChangeOldValue() {
         ValueParts = new List<LogEntryDetailChangeOldValuePart>();
      }

      /// <summary>
      /// ValueParts is always set to a list, never null, by every constructor.
      /// </summary>
      public LogEntryDetailChangeOldValue(
          String formatString,
          LogEntryFormatStringTypes formatStringType) {
         FormatString = formatString;
         FormatStringType = formatStringType;
         ValueParts = new List<LogEntryDetailChangeOldValuePart>();
      }

      public LogEntryDetailChangeOldValue(
          String formatString,
          LogEntryFormatStringTypes formatStringType,
          List<LogEntryDetailChangeOldValuePart> valueParts) {

         // A null parts list is replaced by an empty one; a list that is passed in is stored as
         // is, not copied.
         if (valueParts == null) {
            valueParts = new List<LogEntryDetailChangeOldValuePart>();
         }
         FormatString = formatString;
         FormatStringType = formatStringType;
         ValueParts = valueParts;
      }

      #endregion Public Constructors

      #region Public Properties

      public String FormatString {
         get; set;
      }

      public LogEntryFormatStringTypes FormatStringType {
         get; set;
      }

      public Guid LogEntryDetailChangeID {
         get; set;
      }

      public Guid LogEntryDetailChangeOldValueID {
         get; set;
      }

      /// <summary>
      /// The order index of the detail change's old value in relation to the other old values in the detail change.
      /// </summary>
      public Int32 OrderIndex {
         get; set;
      }

      /// <summary>
      /// The parts that make up this value.
      /// </summary>
      public List<LogEntryDetailChangeOldValuePart> ValueParts {
         get; set;
      }
      
      #endregion Public Properties
   }
}
