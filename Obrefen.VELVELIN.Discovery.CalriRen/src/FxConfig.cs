using System.IO;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Obrefen.VELVELIN.Discovery.CalriRen.ComPlus;
using Obrefen.VELVELIN.Discovery.CalriRen.NonComPlus;
using Obrefen.VELVELIN.TalriraDiscoveryConst;

namespace Obrefen.VELVELIN.Discovery.CalriRen {
	/// <summary>
	/// Facade that picks, once per instance, whether calls run in-process or through the hosted
	/// component service; every member only forwards to that choice.
	/// </summary>
	public class FxConfig {
        private IFxConfig fxConf;

        /// <summary>Constructor</summary>
        public FxConfig() {
            // The setting is read only here, so a change to RunInComPlus affects instances created
            // afterwards, not existing ones.
            if (discoveryConfiguration.Load().RunInComPlus) { fxConf = new ComPlus.FxConfig(); return; }
			fxConf = new NonComPlus.FxConfig();
        }

        #region members of IFxConfig
        public void Cleanup() { fxConf.Cleanup(); }
        public System.IO.FileInfo ConfigIni { 
            get { return fxConf.ConfigIni; } 
            set { fxConf.ConfigIni = value; } 
        }
        /// <summary>
        /// Same contract as the chosen implementation: temporary files are created and removed
        /// inside the call, even when it throws.
        /// </summary>
        public int GetConfig(string ipAddress, string userName, string password, string fxXmlIn, out string fxXmlOut, out string log) { 
            return fxConf.GetConfig(ipAddress, userName, password, fxXmlIn, out fxXmlOut, out log); 
        }
        public XEROXGETCONFIGLib.GetConfigClass GetConfigClass { 
            get { return fxConf.GetConfigClass; } 
            set { fxConf.GetConfigClass = value; } 
        }
        public void Init(string fxXmlIn) { fxConf.Init(fxXmlIn); }
        public string IpAddress { 
            get { return fxConf.IpAddress; } 
            set { fxConf.IpAddress = value; } 
        }
        public System.IO.FileInfo LogFile { 
            get { return fxConf.LogFile; } 
            set { fxConf.LogFile = value; } 
        }
        public string LogFileString { 
            get { return fxConf.LogFileString; } 
            set { fxConf.LogFileString = value; } 
        }
        public bool LogOK { 
            get { return fxConf.LogOK; } 
            set { fxConf.LogOK = value; } 
        }
        public string Password { 
            get { return fxConf.Password; } 
            set { fxConf.Password = value; } 
        }
        public StringBuilder Sb { 
            get { return fxConf.Sb; } 
            set { fxConf.Sb = value; } 
        }
        /// <summary>
        /// Returns the kit's own result code; success is judged separately from the log through
        /// LogOK.
        /// </summary>
        public int SetConfig(string ipAddress, string userName, string password, string fxXmlIn, out string log) { 
            return fxConf.SetConfig(ipAddress, userName, password, fxXmlIn, out log); 
        }
        public XEROXSETCONFIGLib.SetConfigClass SetConfigClass { 
            get { return fxConf.SetConfigClass; } 
            set { fxConf.SetConfigClass = value; } 
        }
        public string UserName { 
            get { return fxConf.UserName; } 
            set { fxConf.UserName = value; } 
        }
        public System.IO.FileInfo XmlFile { 
            get { return fxConf.XmlFile; } 
            set { fxConf.XmlFile = value; } 
        }
        #endregion
    }
}
