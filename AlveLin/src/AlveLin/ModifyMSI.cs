using System;
using System.Runtime.ConstrainedExecution;
using Microsoft.Win32.SafeHandles;


namespace AlveLin
{
    /// <summary>
    /// Late-bound wrapper over MSIConfig.ModifyMSI, so this program has no compile-time reference
    /// to that assembly.
    /// </summary>
    public class ModifyMSI
    {
        private ReflectObject modifyMSI;

        public ModifyMSI()
        {


            modifyMSI = new ReflectObject("MSIConfig", "MSIConfig.ModifyMSI");
        }
        
        public bool GetJTMSI(string MSIPath, out object JtaInstallProperties, out string error)
        {
            object[] paramArr = new object[3];
            paramArr[0] = MSIPath;
            paramArr[1] = CreateJtaInstallProperties();
            paramArr[2]  = "";

            // Parameter types are not checked, so the method is found by name alone. Values
            // written back by the callee are read from the same array afterwards.
            bool retVal = (bool)modifyMSI.InvokeMethod("GetJTMSI", false, paramArr);
            JtaInstallProperties = paramArr[1];
            error = (string)paramArr[2];
            return retVal;
        }

        public bool ModifyJTMSI(string MSIPath, object JtaInstallProperties, out string error)
        {
            object[] paramArr = new object[3];
            paramArr[0] = MSIPath;
            paramArr[1] = JtaInstallProperties;
            paramArr[2] = "";

            bool retVal = (bool)modifyMSI.InvokeMethod("ModifyJTMSI", false, paramArr);
            error = (string)paramArr[2];
            return retVal;
        }

        public bool SetMSIProperty(string MSIPath, string propName, string propValue)
        {

            // Parameter types are checked here, so the lookup needs an overload taking three
            // strings.
            return (bool)modifyMSI.InvokeMethod("SetMSIProperty", true, MSIPath, propName, propValue);
        }


        /// <summary>
        /// The property object is created from the MSIConfig assembly so its type matches what
        /// GetJTMSI expects.
        /// </summary>
        public object CreateJtaInstallProperties()
        {
            return System.Activator.CreateInstance("MSIConfig",
               "MSIConfig.JtaInstallProperties").Unwrap();
        }

    }
}
