using Obrefen.CWW.CWWLib;
using MimeZo.Models;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using MimeZo.Core;

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// One localized string: a key, its text and the culture it belongs to.
    /// </summary>
    public class Resource
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Virtual, so a derived type can override how the culture is reached.
        /// </summary>
        public virtual Culture Culture { get; set; }
    }
}
