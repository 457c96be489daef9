using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.CWW.CWWLib
{
    [DataContract]
    public class LanguageData
    {
        [DataMember]
        public Hashtable LanguageSet;

        [DataMember]
        public Dictionary<string, List<LanguageStringIDPair>> KeySet;

        public LanguageData()
        {
        }
    }
}
