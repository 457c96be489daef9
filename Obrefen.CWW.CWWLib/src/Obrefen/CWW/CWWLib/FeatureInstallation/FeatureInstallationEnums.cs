namespace Obrefen.CWW.CWWLib.FeatureInstallation
{
    class FeatureInstallationEnums : Base
    {
        public FeatureInstallationEnums()
        { 
        }

        public enum PrinterFeatureInstallationSendStatus
	    {
        	Pending,
            Sent
	    }

        /// <summary>
        /// Values are the TCP port numbers themselves and are cast straight to int for sending.
        /// </summary>
        public enum PrinterPort
        {	
	        Port9100 = 9100,
	        Port2000 = 2000,
	        Port2501 = 2501,
	        Port80 = 80,
            LPR = 515
        }

        /// <summary>
        /// Values are stored as ints, so reordering the members changes the stored meaning.
        /// </summary>
        public enum TaskStatus
	    {	
        	Pending,
	        Running,
	        Completed	
	    }
    }
}
