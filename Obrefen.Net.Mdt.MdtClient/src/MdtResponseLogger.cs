using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Obrefen.Net.Mdt.MdtClientInterfaces;
using Obrefen.Net.Mdt.MdtServiceProxy.MdtService;
using Obrefen.Net.Mdt.MdtServiceProxyInterfaces;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This class wraps the response object and provides a common way to log messages and standardize the client messages.
    /// </summary>
    internal class MdtResponseLogger
    {
        #region Ctor

        /// <summary>
        /// Initializes a new instance of the MdtResponseLogger class.
        /// </summary>
        /// <param name="response">The response ref class.</param>
        public MdtResponseLogger(IMdtResponse response)
        {
            // The response is required because every log call appends to its Log list.
            if (response == null)
            {
                throw new ArgumentNullException("response");
            }

            _response = response;
        }

        #endregion Ctor

        #region Properties

        /// <summary>
        /// Exposed so callers can test the trace level before building costly messages; this class
        /// does not check it itself.
        /// </summary>
        public TraceSwitch TraceSwitch
        {
            get { return _traceLevel; }
        }

        #endregion Properties

        #region Log

        /// <summary>
        /// This method logs the beginning of a message and sets the default for the message information to empty.
        /// </summary>
        /// <param name="messagePrefix">The message prefix is a grouping classification for messages.</param>
        public void LogBegin(string messagePrefix)
        {
            LogBegin(messagePrefix, string.Empty);
        }

        /// <summary>
        /// This method logs the beginning of a message and sets the message detail.
        /// </summary>
        /// <param name="messagePrefix">The message prefix is a grouping classification for messages.</param>
        /// <param name="message">The message detail.</param>
        /// <param name="args">The message detail arguments.</param>
        public void LogBegin(string messagePrefix, [Localizable(false)] string message, params object[] args)
        {
            // The detail is formatted before being wrapped, so braces in the message must be valid
            // format items even when args is empty.
            LogMessage(messagePrefix, string.Format(CultureInfo.InvariantCulture, "Begin. {0}", string.Format(CultureInfo.InvariantCulture, message, args)));
        }

        /// <summary>
        /// This method logs the end of a message and sets the default for the message information to empty.
        /// </summary>
        /// <param name="messagePrefix">The message prefix is a grouping classification for messages.</param>
        public void LogEnd(string messagePrefix)
        {
            LogEnd(messagePrefix, string.Empty);
        }

        /// <summary>
        /// This method logs the end of a message and sets the message detail.
        /// </summary>
        /// <param name="messagePrefix">The message prefix is a grouping classification for messages.</param>
        /// <param name="message">The message detail.</param>
        /// <param name="args">The message detail arguments.</param>
        public void LogEnd(string messagePrefix, [Localizable(false)] string message, params object[] args)
        {
            // With the single-argument overload the result reads "End. " with a trailing space,
            // because the detail is empty.
            LogMessage(messagePrefix, string.Format(CultureInfo.InvariantCulture, "End. {0}", string.Format(CultureInfo.InvariantCulture, message, args)));
        }

        /// <summary>
        /// This method logs the message details from a service response status.
        /// </summary>
        /// <param name="messagePrefix">The message prefix is a grouping classification for messages.</param>
        /// <param name="responseStatus">The response status information.</param>
        public void LogResponseStatus(string messagePrefix, IResponseStatus responseStatus)
        {
            // Throws on a null status, since its members are read without a check.
            LogMessage(messagePrefix,
                "Response Status: Code = {0}; Detail = {1}; Reason = {2}", 
                responseStatus.Code,
                responseStatus.Detail,
                responseStatus.Reason);
        }

        /// <summary>
        /// This method logs the message details from a service response status.
        /// </summary>
        /// <param name="messagePrefix">The message prefix is a grouping classification for messages.</param>
        /// <param name="responseStatus">The response status information</param>
        public void LogResponseStatus(string messagePrefix, MdtServiceProxy.MdtService.ResponseStatus responseStatus)
        {
            LogMessage(messagePrefix,
                "Response Status: Code = {0}; Detail = {1}; Reason = {2}",
                responseStatus.Code,
                responseStatus.Detail,
                responseStatus.Reason);
        }

        /// <summary>
        /// This method logs the lead in message which sets the message information from the lead in and message.
        /// </summary>
        /// <param name="messagePrefix">The message prefix is a grouping classification for messages.</param>
        /// <param name="message">The message detail.</param>
        /// <param name="args">The message detail arguments.</param>
        public void LogMessage(string messagePrefix, [Localizable(false)] string message, params object[] args)
        {
            IMdtLogEntry logEntry = new MdtLogEntry();
            // Entries read "prefix. detail"; for example prefix "Add" and detail "x" give "Add.
            // x".
            logEntry.Initialize(string.Format(CultureInfo.InvariantCulture, "{0}. {1}", messagePrefix,
                    string.Format(CultureInfo.InvariantCulture, message, args)));

            _response.Log.Add(logEntry);
        }

        #endregion Log

        #region Fields

        /// <summary>
        /// The switch is read from the config by name, so each logger instance reads the same
        /// setting.
        /// </summary>
        private readonly TraceSwitch _traceLevel = new TraceSwitch("MdtClientTraceSwitch", "Controls trace logging levels for Mdt");
        private readonly IMdtResponse _response;

        #endregion Fields
    }
}
