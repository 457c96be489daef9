using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Entities {

   /// <summary>
   /// A new value in a detail change.  This is stored in the LogEntryDetailChangeNewValues database.
   /// </summary>
   public class LogEntryDetailChangeNewValue {

      #region Public Constructors

      public LogEntryDetailChangeNewValue() {
         ValueParts = new List<LogEntryDetailChangeNewValuePart>();
      }

      /// <summary>
      /// ValueParts is always set to a list, never null, by every constructor.
      /// </summary>
      public LogEntryDetailChangeNewValue(
          String formatString,
          LogEntryFormatStringTypes formatStringType) {
         FormatString = formatString;
         FormatStringType = formatStringType;
         ValueParts = new List<LogEntryDetailChangeNewValuePart>();
      }

      public LogEntryDetailChangeNewValue(
          String formatString,
          LogEntryFormatStringTypes formatStringType,
          List<LogEntryDetailChangeNewValuePart> valueParts) {

         // A null parts list is replaced by an empty one; a list that is passed in is stored as
         // is, not copied.
         if (valueParts == null) {
            valueParts = new List<LogEntryDetailChangeNewValuePart>();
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

      public Guid LogEntryDetailChangeNewValueID {
         get; set;
      }

      /// <summary>
      /// The order index of the detail change's new value in relation to the other new values in the detail change.
      /// </summary>
      public Int32 OrderIndex {
         get; set;
      }

      /// <summary>
      /// The parts that make up this value.
      /// </summary>
      public List<LogEntryDetailChangeNewValuePart> ValueParts {
         get; set;
      }

      #endregion Public Properties
   }
}
