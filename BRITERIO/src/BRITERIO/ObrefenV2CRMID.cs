/*
 * Version-2 CRM record storing a time-based TimeID and three bytes of a machine-name hash.
 * RegBinder saves it under the fixed RegName set in the constructor, which is the record GetCRMID
 * looks up first.
 */
using System;
using Support;
using System.Runtime.Serialization;


namespace BRITERIO
{
    [Serializable]
    [DataContract]
    public class ObrefenV2CRMID : RegBinder
    {
        [DataMember]
        public DateTime DateCreated;
        [DataMember] 
        public int TimeID;
        [DataMember]
        public byte MachineHash1;
        [DataMember]
        public byte MachineHash2;
        [DataMember]
        public byte MachineHash3;

        public ObrefenV2CRMID(HardwareID tMachine) : base(tMachine)
        {
            RegName = "421E6D0077774b20B396BF92688A38";
            DateCreated = DateTime.Now;
        }

    }
}
