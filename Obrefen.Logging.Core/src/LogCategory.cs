/*
 * Category strings for logging calls; LoggerImplementation falls back to General when no category
 * is passed.
 */
using System;

namespace Obrefen.Logging.Core
{
   public class LogCategory
   {
      // ReSharper disable InconsistentNaming
      public const String General = "General";
      public const String Polling = "Polling";
      public const String PendingInvestigation = "PendingInvestigation";
      // ReSharper restore InconsistentNaming
   }
}
