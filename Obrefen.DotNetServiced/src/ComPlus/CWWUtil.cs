using System;
using System.EnterpriseServices;
using Microsoft.Win32;

namespace Obrefen.DotNetServiced.ComPlus
{
    /// <summary>File and registry helpers hosted as a COM+ serviced component.</summary>
    [Transaction(TransactionOption.Disabled)]
    public class CWWUtil : ServicedComponent, ICWWUtil
    {
        private readonly NonComPlus.CWWUtil util = new NonComPlus.CWWUtil();

        public bool CopyFile(string sourceFullFilePath, string destinationFullFilePath) { return util.CopyFile(sourceFullFilePath, destinationFullFilePath); }
        public int SetRegValue(string keyPath, string valueName, object value, RegistryValueKind valueKind) { return util.SetRegValue(keyPath, valueName, value, valueKind); }
        public int GetIntFromRegistry(string regKeyPath, string valueName, ref int regValue) { return util.GetIntFromRegistry(regKeyPath, valueName, ref regValue); }
        public int getRemoteRegValue(string strServerUNC, RegistryHive hive, string keyPath, string keyName, ref object keyValue) { return util.getRemoteRegValue(strServerUNC, hive, keyPath, keyName, ref keyValue); }
        public int getRemoteRegValueNames(string strServerUNC, RegistryHive hive, string keyPath, ref string[] valueNames) { return util.getRemoteRegValueNames(strServerUNC, hive, keyPath, ref valueNames); }
        public bool IfFileExistsDeleteIt(string fullFilePath) { return util.IfFileExistsDeleteIt(fullFilePath); }
        public bool MarkFileReadOnlyAttribute(string fullFilePath) { return util.MarkFileReadOnlyAttribute(fullFilePath); }
        public void TestFileAccess(String location) { util.TestFileAccess(location); }
    }
}
