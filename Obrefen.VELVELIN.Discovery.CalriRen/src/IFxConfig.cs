using System.Diagnostics.CodeAnalysis;
using System;
using System.IO;
using System.Text;

namespace Obrefen.VELVELIN.Discovery.CalriRen {
    /// <summary>Help to interoperate with the new DDK by Obrefen</summary>
    public interface IFxConfig {
        /// <summary>Cleanup data</summary>
        void Cleanup();
        /// <summary>File for config.ini</summary>
        System.IO.FileInfo ConfigIni { get; set; }
        /// <summary>Device at IP-address name of XML SDK 4.1</summary>
        int GetConfig(String ipAddress, String userName, String password, String fxXmlIn, out String fxXmlOut, out String log);
        /// <summary>
        /// The kit object that performs device reads; replaceable, for example to supply another
        /// instance.
        /// </summary>
        XEROXGETCONFIGLib.GetConfigClass GetConfigClass { get; set; }
        /// <summary>
        /// Creates the temporary log and XML files and writes fxXmlIn; call Cleanup afterwards.
        /// </summary>
        void Init(String fxXmlIn);
        /// <summary>Ip address of device</summary>
        string IpAddress { get; set; }
        /// <summary>File for results of request</summary>
        System.IO.FileInfo LogFile { get; set; }
        /// <summary>
        /// Text of the last log read, filled by GetConfig and SetConfig.
        /// </summary>
        String LogFileString { get; set; }
        /// <summary>Result of the operation</summary>
        bool LogOK { get; set; }
        /// <summary>password</summary>
        String Password { get; set; }
        /// <summary>
        /// Buffer reused by each log read and cleared at its start.
        /// </summary>
        System.Text.StringBuilder Sb { get; set; }
        /// <summary>Device at IP-address name of XML SDK 4.1</summary>
        int SetConfig(String ipAddress, String userName, String password, String fxXmlIn, out String log);
        /// <summary>
        /// The kit object that performs device writes.
        /// </summary>
        XEROXSETCONFIGLib.SetConfigClass SetConfigClass { get; set; }
        /// <summary>user name</summary>
        String UserName { get; set; }
        /// <summary>
        /// Temporary file holding request XML before a call and, for GetConfig, the result
        /// afterwards.
        /// </summary>
        System.IO.FileInfo XmlFile { get; set; }
    }
}
