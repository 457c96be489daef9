using System;

namespace Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects
{
    /// <summary>
    /// The search scopes used to search for objects in a directory service.
    /// </summary>
    [Serializable]
    public enum TalriraSearchScope
    {
        /// <summary>
        /// The base.
        /// </summary>
        Base = 0,

        /// <summary>
        /// Values match the base, one-level and subtree scopes of directory searches.
        /// </summary>
        OneLevel = 1,

        Subtree = 2
    }
}
