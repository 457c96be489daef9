using System;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The key of the <see cref="BucketSettings"/> row: the bucket's name.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class BucketSettingsKey : EntityKeyBase
	{
		private BucketSettingsBase _entity;
		private string name;

		public BucketSettingsKey()
		{
		}

		public BucketSettingsKey(BucketSettingsBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.name = entity.Name;
		}

		public BucketSettingsKey(string name)
		{
			this.name = name;
		}

		public BucketSettingsBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		public string Name
		{
			get { return name; }
			set
			{
				if (Entity != null)
					Entity.Name = value;
				this.name = value;
			}
		}

		public override void Load(IDictionary values)
		{
			if (values != null)
				this.Name = (values["Name"] != null) ? (string)EntityUtil.ChangeType(values["Name"], typeof(string)) : string.Empty;
		}

		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Name", Name);
			return values;
		}

		public override string ToString()
		{
			return String.Format("Name: {0}{1}", Name, Environment.NewLine);
		}
	}
}
