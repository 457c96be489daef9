using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The list of entities the providers load and save. Removing an entity that exists in the
	/// database keeps it in <see cref="DeletedItems"/>, marked to delete, until the changes are accepted.
	/// </summary>
	[Serializable]
	public class TList<T> : ListBase<T> where T : IEntity, new()
	{
		private List<T> deletedItems = new List<T>();

		public TList()
		{
		}

		public TList(IList<T> existingList)
		{
			if (existingList != null)
				AddRange(existingList);
		}

		/// <summary>The entities removed from the list that still have to be deleted.</summary>
		public List<T> DeletedItems
		{
			get { return deletedItems; }
		}

		public int IsDeletedCount
		{
			get { return deletedItems.Count; }
		}

		/// <summary>True when an entity in the list has changed or one was removed.</summary>
		public bool IsDirty
		{
			get
			{
				if (deletedItems.Count > 0)
					return true;
				foreach (T item in Items)
				{
					if (item.IsDirty)
						return true;
				}
				return false;
			}
		}

		/// <summary>True when every entity in the list is valid.</summary>
		public bool IsValid
		{
			get
			{
				foreach (T item in Items)
				{
					if (!item.IsValid)
						return false;
				}
				return true;
			}
		}

		protected override void InsertItem(int index, T item)
		{
			item.ParentCollection = this;
			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			T item = Items[index];
			// An entity read from the database is deleted when the list is saved.
			if (item.EntityState != EntityState.Added)
			{
				item.MarkToDelete();
				deletedItems.Add(item);
			}
			item.ParentCollection = null;
			base.RemoveItem(index);
		}

		protected override object AddNewCore()
		{
			T item = new T();
			Add(item);
			return item;
		}

		/// <summary>Removes an entity without keeping it for deletion.</summary>
		public void RemoveEntity(T item)
		{
			int index = IndexOf(item);
			if (index < 0)
				return;
			item.ParentCollection = null;
			base.RemoveItem(index);
		}

		/// <summary>Called by an entity of the list when one of its values changed.</summary>
		public void EntityChanged(T item)
		{
			int index = IndexOf(item);
			if (index >= 0 && RaiseListChangedEvents)
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		/// <summary>Accepts every entity's changes and forgets the deleted ones.</summary>
		public void AcceptChanges()
		{
			foreach (T item in Items)
				item.AcceptChanges();
			deletedItems.Clear();
		}

		/// <summary>The first entity whose column holds <paramref name="value"/>; text compared ignoring case.</summary>
		public T Find(Enum column, object value)
		{
			return Find(column, value, true);
		}

		/// <summary>The first entity whose column holds <paramref name="value"/>.</summary>
		public T Find(Enum column, object value, bool ignoreCase)
		{
			System.Reflection.PropertyInfo property = PropertyOf(column);
			return Find(delegate(T item) { return ValueEquals(property.GetValue(item, null), value, ignoreCase); });
		}

		/// <summary>Every entity whose column holds <paramref name="value"/>.</summary>
		public TList<T> FindAll(Enum column, object value)
		{
			System.Reflection.PropertyInfo property = PropertyOf(column);
			return FindAll(delegate(T item) { return ValueEquals(property.GetValue(item, null), value, true); });
		}

		/// <summary>Every entity that matches.</summary>
		public TList<T> FindAll(Predicate<T> match)
		{
			TList<T> result = new TList<T>();
			foreach (T item in Items)
			{
				if (match(item))
					result.Items.Add(item);
			}
			return result;
		}

		/// <summary>A shallow copy of the list: the same entities in a new list.</summary>
		public TList<T> Copy()
		{
			TList<T> copy = new TList<T>();
			foreach (T item in Items)
				copy.Items.Add(item);
			return copy;
		}

		public TList<T> GetRange(int index, int count)
		{
			TList<T> range = new TList<T>();
			for (int i = index; i < index + count; i++)
				range.Items.Add(Items[i]);
			return range;
		}

		private static System.Reflection.PropertyInfo PropertyOf(Enum column)
		{
			string name = column.ToString();
			System.Reflection.PropertyInfo property = typeof(T).GetProperty(name);
			if (property == null)
			{
				string text = EnumTextValueAttribute.GetText(column);
				property = typeof(T).GetProperty(text);
			}
			if (property == null)
				throw new ArgumentException(string.Format("{0} has no property for column {1}.", typeof(T).Name, name), "column");
			return property;
		}

		private static bool ValueEquals(object actual, object value, bool ignoreCase)
		{
			if (actual == null || value == null)
				return actual == null && value == null;
			if (actual is string && value is string)
				return string.Equals((string)actual, (string)value, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
			if (actual.GetType() != value.GetType())
			{
				try
				{
					value = EntityUtil.ChangeType(value, actual.GetType());
				}
				catch (FormatException)
				{
					return false;
				}
				catch (InvalidCastException)
				{
					return false;
				}
			}
			return actual.Equals(value);
		}
	}
}
