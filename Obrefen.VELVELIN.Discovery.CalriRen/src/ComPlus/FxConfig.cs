using System.IO;
using System.EnterpriseServices;
using System.Diagnostics.CodeAnalysis;
using Obrefen.VELVELIN.Discovery.CalriRen.NonComPlus;
using System.Text;
#region Using OBREFEN DDK libraries
#endregion

namespace Obrefen.VELVELIN.Discovery.CalriRen.ComPlus {
	/// <summary>
	/// Runs in the COM+ host without a transaction, since the work touches only files and the
	/// device.
	/// </summary>
	[Transaction(TransactionOption.Disabled)]
	public class FxConfig : ServicedComponent, IFxConfig {
		/// <summary>
		/// All state lives in this in-process instance; the serviced component only hosts it.
		/// </summary>
		private NonComPlus.FxConfig fxConf = new NonComPlus.FxConfig();

		#region implementation of IFxConfig
        /// <summary>
        /// The members below forward unchanged, so behaviour matches running in-process.
        /// </summary>
        public void Cleanup() { fxConf.Cleanup(); }
        public System.IO.FileInfo ConfigIni { 
            get { return fxConf.ConfigIni; } 
            set { fxConf.ConfigIni = value; } 
        }
        /// <summary>
        /// Out parameters cross the component boundary as returned values; the temporary files stay
        /// on the host machine.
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
