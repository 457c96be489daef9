// Members of the generated base PrintBase that Print uses beyond what its interface declares
// (settings added to the device after the interface was generated), in the same generated form.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery;
using System.CodeDom.Compiler;
using CaldaNex.Utilities;
using System.ServiceModel;
using System.Security.Cryptography;
using MimeZo.Services.API.Client;
using System.Web.Services.Protocols;
using Newtonsoft.Json;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class PrintBase
    {
        protected bool _IPDirectP1BannerPageEachDocJobEnabled;
        protected object _IPDirectP1BannerPageEachDocJobValue;
        protected bool _IPDirectP1BannerPageEnabled;
        protected bool _IPDirectP1BannerPageJobContainPJLEnabled;
        protected object _IPDirectP1BannerPageJobContainPJLValue;
        protected object _IPDirectP1BannerPageValue;
        protected bool _IPDirectP2BannerPageEachDocJobEnabled;
        protected object _IPDirectP2BannerPageEachDocJobValue;
        protected bool _IPDirectP2BannerPageEnabled;
        protected bool _IPDirectP2BannerPageJobContainPJLEnabled;
        protected object _IPDirectP2BannerPageJobContainPJLValue;
        protected object _IPDirectP2BannerPageValue;
        protected bool _IPDirectP3BannerPageEachDocJobEnabled;
        protected object _IPDirectP3BannerPageEachDocJobValue;
        protected bool _IPDirectP3BannerPageEnabled;
        protected bool _IPDirectP3BannerPageJobContainPJLEnabled;
        protected object _IPDirectP3BannerPageJobContainPJLValue;
        protected object _IPDirectP3BannerPageValue;
    }
}
