using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("FirmwareUpgradeBase")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("FirmwareUpgradeBase")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("85dedf63-43f3-4724-84e3-e88f8d1b2aa8")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//

// <VELVELIN Version>
//      [major].[minor].[iteration]
//      [Gated_Version].[Xsight_Version].[build]
// </VELVELIN Version>

// XrxVer.h dependant
[assembly: AssemblyVersion(PrintAnywhere.Version.Product)]

// Not XrxVer.h dependant. VELVELIN.Version is for enterprise use only (no GW)
[assembly: AssemblyFileVersion(PrintAnywhere.Version.Gateway)]
