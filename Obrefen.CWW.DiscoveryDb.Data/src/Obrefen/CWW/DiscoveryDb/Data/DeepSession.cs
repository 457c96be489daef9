using System;
using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Data
{
	/// <summary>Whether a deep load/save takes only the named child types or all but them.</summary>
	public enum DeepLoadType
	{
		IncludeChildren,
		ExcludeChildren,
		/// <summary>The same as IncludeChildren.</summary>
		Include = IncludeChildren,
		/// <summary>The same as ExcludeChildren.</summary>
		Excludes = ExcludeChildren,
		/// <summary>No relation is loaded.</summary>
		Flat
	}

	/// <summary>Whether a deep save takes only the named child types or all but them.</summary>
	public enum DeepSaveType
	{
		IncludeChildren,
		ExcludeChildren,
		/// <summary>The same as ExcludeChildren.</summary>
		Excludes = ExcludeChildren
	}

	/// <summary>
	/// One deep load or save: the child types asked for, and the properties already taken, so a
	/// relation met twice along the graph (parent to child and back) is followed once.
	/// </summary>
	public class DeepSession
	{
		private readonly HashSet<string> done = new HashSet<string>();
		private readonly Type[] childTypes;

		public DeepSession()
			: this(null)
		{
		}

		public DeepSession(Type[] childTypes)
		{
			this.childTypes = childTypes ?? Type.EmptyTypes;
		}

		/// <summary>The child types named by the caller.</summary>
		public Type[] ChildTypes
		{
			get { return childTypes; }
		}

		/// <summary>True the first time a key is seen; false after.</summary>
		public bool Add(string key)
		{
			return done.Add(key);
		}

		public bool Contains(string key)
		{
			return done.Contains(key);
		}

		/// <summary>Set while a parent row is loaded for its child, so the parent's own children are not.</summary>
		public bool SkipChildren { get; set; }
	}
}
