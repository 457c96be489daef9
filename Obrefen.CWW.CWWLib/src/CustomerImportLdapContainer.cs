using System;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    public class CustomerImportLdapContainer
    {
        public string ContainerName { get; set; }
        public string ContainerPath {get; set;}
        public DateTime? LastImportDate { get; set; }

        /// <summary>
        /// Equality ignores case and LastImportDate, so the same container imported at different
        /// times still compares equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Check for null values and compare run-time types.
            if (obj == null)
                return false;

            CustomerImportLdapContainer p = obj as CustomerImportLdapContainer;
            if (p == null)
                return false;

            // Throws NullReferenceException when this instance's name or path is null.
            return ContainerName.Equals(p.ContainerName, StringComparison.InvariantCultureIgnoreCase) && 
                ContainerPath.Equals(p.ContainerPath, StringComparison.InvariantCultureIgnoreCase);

        }
        public override int GetHashCode()
        {
            // Uses case-insensitive hashes to match Equals, so equal objects that differ
            // in case hash the same in sets and dictionaries.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(ContainerName) +
                StringComparer.InvariantCultureIgnoreCase.GetHashCode(ContainerPath);
        }
    }    
}
