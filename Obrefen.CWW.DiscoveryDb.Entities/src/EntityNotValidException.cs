using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An entity (or list) refused by a service method because it breaks its validation rules.
	/// </summary>
	[Serializable]
	public class EntityNotValidException : Exception
	{
		private readonly object entity;
		private readonly string method;

		public EntityNotValidException(object entity, string method)
			: this(entity, method, null)
		{
		}

		public EntityNotValidException(object entity, string method, string errors)
			: base(string.Format("{0} refused: the entity is not valid.{1}{2}", method, Environment.NewLine, errors))
		{
			this.entity = entity;
			this.method = method;
		}

		/// <summary>The entity or list refused.</summary>
		public object Entity
		{
			get { return entity; }
		}

		/// <summary>The service method that refused it.</summary>
		public string Method
		{
			get { return method; }
		}
	}
}
