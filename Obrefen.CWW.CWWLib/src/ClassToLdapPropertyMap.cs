using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Maps class property names to LDAP property names
	/// </summary>
	[Serializable]
	public class ClassToLdapPropertyMap : Dictionary<string, string>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ClassToLdapPropertyMap()
		{
		}

		/// <summary>
		/// Adds a mapping from a class property to an LDAP property
		/// </summary>
		/// <param name="classPropertyName">class property name</param>
		/// <param name="ldapPropertyName">LDAP property name</param>
		public void AddMapping(string classPropertyName, string ldapPropertyName)
		{
			// Dictionary.Add throws ArgumentException on a duplicate class property name and
			// ArgumentNullException on a null one.
			Add(classPropertyName, ldapPropertyName);
		}

		/// <summary>
		/// All mapped class property names
		/// </summary>
		public string[] ClassPropertyNames
		{
			get
			{
				// A copy is returned, so changing the array does not change the map; key order is
				// not guaranteed by Dictionary.
				string[] names = new string[Keys.Count];
				Keys.CopyTo(names, 0);
				return names;
			}
		}

		/// <summary>
		/// All mapped LDAP property names
		/// </summary>
		public string[] LdapPropertyNames
		{
			get
			{
				// The values come out in the same enumeration order as ClassPropertyNames, so
				// equal indexes pair up while the map is unchanged.
				string[] names = new string[Values.Count];
				Values.CopyTo(names, 0);
				return names;
			}
		}
	}
}
