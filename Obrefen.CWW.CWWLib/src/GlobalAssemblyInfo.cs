using System.Resources;
using System.Reflection;
using System.Security;

[assembly: AssemblyCompany("Obrefen Corporation")]
[assembly: AssemblyProduct("CentreWare Web")]

[assembly:AssemblyVersion("1.*")]

//Signing assemblies
[assembly:AssemblyDelaySign(true)]
[assembly:AssemblyKeyFile(@"..\..\Official_Dispatcher_Public.snk")]
