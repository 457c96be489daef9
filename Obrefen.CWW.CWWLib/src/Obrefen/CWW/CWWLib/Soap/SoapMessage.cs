using System;
using System.Net;
using Obrefen.CWW.CWWLib.Interfaces;

namespace Obrefen.CWW.CWWLib.Soap
{
    /// <summary>
    /// Soap Message
    /// </summary>
    public class SoapMessage : ISoapMessage
    {
        /// <summary>
        /// Gets or sets the type of the content.
        /// </summary>
        /// <value>The type of the content.</value>
        public string ContentType { get; set; }

        /// <summary>
        /// Gets or sets the content XML.
        /// </summary>
        /// <value>The content XML.</value>
        public string ContentXml { get; set; }

        /// <summary>
        /// Gets or sets the credentials.
        /// </summary>
        /// <value>The credentials.</value>
        public ICredentials Credentials { get; set; }

        /// <summary>
        /// Gets or sets the method.
        /// </summary>
        /// <value>The method.</value>
        public string Method { get; set; }

        /// <summary>
        /// Gets or sets the soap action.
        /// </summary>
        /// <value>The soap action.</value>
        public string SoapAction { get; set; }

        /// <summary>
        /// Gets or sets the URI.
        /// </summary>
        /// <value>The URI.</value>
        public string Uri { get; set; }
    }
}
