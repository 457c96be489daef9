using System;

namespace SettingsHolder
{
    public class SettingsHolder : System.EnterpriseServices.ServicedComponent
    {
        public SettingsHolder()
        {
        }

        public string Version()
        { 
            // Reads the assembly version of the runtime type's assembly, not the file version.
            return this.GetType().Assembly.GetName().Version.ToString(); 
        }
    }
}
