using System;

namespace BRITERIO.DB
{
    /// <summary>
    /// The update server's answer to "has the offering changed" for the product's current
    /// offering version.
    /// </summary>
    [Serializable]
    public class ReturnCheckForOfferingChange : ISerialized
    {
    }
}
