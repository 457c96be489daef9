using System.Runtime.Serialization;

namespace Obrefen.CWW.CWWLib
{
    [DataContract]
    public class LanguageStringIDPair
    {
        [DataMember]
        public int stringID;

        [DataMember]
        public string languageCode;

        public LanguageStringIDPair(int strID, string lanCode)
        {
            stringID = strID;
            languageCode = lanCode;
        }

        public override bool Equals(object obj)
        {
            // An object of another type is not equal; null throws NullReferenceException.
            if (obj != null && !(obj is LanguageStringIDPair))
                return false;
            if (((LanguageStringIDPair)obj).languageCode == languageCode &&
              ((LanguageStringIDPair)obj).stringID == stringID)
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            // Throws when languageCode is null. Equal pairs always produce the same hash, which
            // keeps dictionary and set lookups consistent.
            return stringID.GetHashCode() + languageCode.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("stringID={0} and languageCode={1}",
              stringID, languageCode);
        }
    }
}
