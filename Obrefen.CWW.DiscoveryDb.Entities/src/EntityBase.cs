using System;
using System.ComponentModel.Design;
using System.Xml.Serialization;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// 	 Base class for All Entities.
	/// </summary>
	[Serializable]
	public abstract class EntityBase : EntityBaseCore
	{
	}
}
