using System;
using System.Globalization;
using System.ComponentModel;
using Obrefen.Net.Mdt.MdtClientInterfaces;
namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This structure contains log entry statistics about a method execution.
    /// </summary>
    public class MdtLogEntry : IMdtLogEntry
    {
        /// <summary>
        /// The Timestamp in UTC of the log message,
        /// </summary>
        public DateTime TimestampUtc { get; private set; }


        /// <summary>
        /// Log Message String
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// This initializes the structure with a log message.
        /// </summary>
        /// <param name="message"></param>
        public void Initialize([Localizable(false)]string message)
        {
            // The timestamp is taken at Initialize time, not at construction, so an entry has no
            // valid time until Initialize is called.
            Message = message;
            TimestampUtc = DateTime.UtcNow;
        }


        /// <summary>
        /// Overrides the ToString() method - useful for debugging.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Invariant culture keeps the output the same on any machine whatever its regional
            // settings.
            return string.Format(CultureInfo.InvariantCulture, "TimestampUtc = {0}; Message = {1}",
                                 TimestampUtc, Message);
        }
    }
}
