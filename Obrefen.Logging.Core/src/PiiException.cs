/*
 * Exception type that either wraps an inner exception under a fixed PII message or carries a given
 * message.
 */
using System;

namespace Obrefen.Logging.Core
{
   internal class PiiException : Exception
   {
      public PiiException(Exception inner)
         : base("PII found in exception message", inner)
      {
      }
      public PiiException(String message) : base(message)
      {
      }
   }
}
