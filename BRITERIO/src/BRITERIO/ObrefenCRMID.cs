/*
 * Legacy CRM record holding one integer Value, stored through RegBinder under a fixed RegName that
 * GetCRMID reads when no version-2 record loads.
 */
using System;
using Support;
using System.Runtime.Serialization;


namespace BRITERIO
{
    [Serializable]
    [DataContract]
    public class ObrefenCRMID : RegBinder
    {
        [DataMember] 
        public DateTime DateCreated;
        [DataMember]
        public int Value;

        public ObrefenCRMID(HardwareID tMachine) : base(tMachine)
        {
            RegName = "21EFE3D1923D41919EE7001161D8F1";
            DateCreated = DateTime.Now;
        }

    }
}
