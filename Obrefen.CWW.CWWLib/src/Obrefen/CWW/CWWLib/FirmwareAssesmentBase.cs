namespace Obrefen.CWW.CWWLib
{
    public class FirmwareAssesmentBase : Base
    {
        public FirmwareAssesmentBase()
            : base((IGlobalSettings)GlobalSettings.getInstance())
        {
        }
        /// <summary>
        /// Each read returns the process-wide global settings instance.
        /// </summary>
        protected static GlobalSettings GS
        {
            get
            {
                return GlobalSettings.getInstance();
            }
        }
    }   
}
