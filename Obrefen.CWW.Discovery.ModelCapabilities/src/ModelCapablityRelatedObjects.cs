using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Holds the full replacement content for each table; every list is inserted as-is, so all must
    /// be non-null and mutually consistent.
    /// </summary>
    public class ModelCapablityRelatedObjects
    {
        public TList<TypeEnum> TypeEnumList;
        public TList<Model> ModelList;
        public TList<ModelCapability> ModelCapabilityList;
        public TList<ModelCapabilityXref> ModelCapabilityXrefList;
        public TList<ModelCapabilityDataXfer> ModelCapabilityDataXferList;
        public TList<ModelCapabilityData> ModelCapabilityDataList;
    }//end public class ModelCapablityRelatedObjects
}
