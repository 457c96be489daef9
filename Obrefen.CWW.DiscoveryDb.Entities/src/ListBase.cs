using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// A bindable list that sorts by property and filters, either by a predicate or by a filter
	/// text of the form <c>Property = value [AND|OR Property = value ...]</c> (operators =, &lt;&gt;,
	/// &lt;, &lt;=, &gt;, &gt;=, LIKE with * or % as the wildcard). A filtered list shows only the
	/// matching items; <see cref="RemoveFilter"/> brings the others back.
	/// </summary>
	[Serializable]
	public abstract class ListBase<T> : BindingList<T>, IBindingListView
	{
		private bool isSorted;
		[NonSerialized]
		private PropertyDescriptor sortProperty;
		private ListSortDirection sortDirection = ListSortDirection.Ascending;
		private string filterString;
		private List<T> unfilteredItems;

		protected ListBase()
		{
		}

		#region Sorting

		protected override bool SupportsSortingCore
		{
			get { return true; }
		}

		protected override bool IsSortedCore
		{
			get { return isSorted; }
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get { return sortProperty; }
		}

		protected override ListSortDirection SortDirectionCore
		{
			get { return sortDirection; }
		}

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			List<T> items = new List<T>(Items);
			items.Sort(new PropertyComparer(prop, direction).Compare);
			Replace(items);
			sortProperty = prop;
			sortDirection = direction;
			isSorted = true;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void RemoveSortCore()
		{
			isSorted = false;
			sortProperty = null;
		}

		/// <summary>Sorts by a property in the given direction.</summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			ApplySortCore(property, direction);
		}

		/// <summary>Sorts by a property: "Name" or "Name DESC".</summary>
		public virtual void Sort(string sortExpression)
		{
			if (string.IsNullOrEmpty(sortExpression))
				return;
			string[] parts = sortExpression.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			ListSortDirection direction = parts.Length > 1 && parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)
				? ListSortDirection.Descending : ListSortDirection.Ascending;
			PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T)).Find(parts[0], true);
			if (prop == null)
				throw new ArgumentException(string.Format("{0} has no property {1}.", typeof(T).Name, parts[0]), "sortExpression");
			ApplySortCore(prop, direction);
		}

		/// <summary>Sorts with a comparer.</summary>
		public virtual void Sort(IComparer<T> comparer)
		{
			List<T> items = new List<T>(Items);
			items.Sort(comparer);
			Replace(items);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>Sorts with a comparison.</summary>
		public virtual void Sort(Comparison<T> comparison)
		{
			Sort(Comparer<T>.Create(comparison));
		}

		public void ApplySort(ListSortDescriptionCollection sorts)
		{
			if (sorts == null || sorts.Count == 0)
				return;
			List<T> items = new List<T>(Items);
			List<PropertyComparer> comparers = new List<PropertyComparer>();
			foreach (ListSortDescription sort in sorts)
				comparers.Add(new PropertyComparer(sort.PropertyDescriptor, sort.SortDirection));
			items.Sort(delegate(T x, T y)
			{
				foreach (PropertyComparer comparer in comparers)
				{
					int result = comparer.Compare(x, y);
					if (result != 0)
						return result;
				}
				return 0;
			});
			Replace(items);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		ListSortDescriptionCollection IBindingListView.SortDescriptions
		{
			get { return new ListSortDescriptionCollection(); }
		}

		bool IBindingListView.SupportsAdvancedSorting
		{
			get { return true; }
		}

		private void Replace(List<T> items)
		{
			bool raise = RaiseListChangedEvents;
			RaiseListChangedEvents = false;
			try
			{
				Items.Clear();
				foreach (T item in items)
					Items.Add(item);
			}
			finally
			{
				RaiseListChangedEvents = raise;
			}
		}

		private class PropertyComparer
		{
			private readonly PropertyDescriptor prop;
			private readonly ListSortDirection direction;

			public PropertyComparer(PropertyDescriptor prop, ListSortDirection direction)
			{
				this.prop = prop;
				this.direction = direction;
			}

			public int Compare(T x, T y)
			{
				int result = Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y));
				return direction == ListSortDirection.Ascending ? result : -result;
			}
		}

		#endregion

		#region Filtering

		bool IBindingListView.SupportsFiltering
		{
			get { return true; }
		}

		/// <summary>The filter text in force; setting it filters the list, null or empty removes the filter.</summary>
		public string Filter
		{
			get { return filterString; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					RemoveFilter();
					return;
				}
				Predicate<T> match = ParseFilter(value);
				filterString = value;
				ApplyFilter(match);
			}
		}

		/// <summary>Keeps only the items that match; the others come back with <see cref="RemoveFilter"/>.</summary>
		public virtual void ApplyFilter(Predicate<T> match)
		{
			if (unfilteredItems == null)
				unfilteredItems = new List<T>(Items);
			List<T> kept = unfilteredItems.FindAll(match);
			Replace(kept);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>Shows every item again.</summary>
		public virtual void RemoveFilter()
		{
			filterString = null;
			if (unfilteredItems == null)
				return;
			List<T> all = unfilteredItems;
			unfilteredItems = null;
			Replace(all);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>Whether a filter is in force.</summary>
		public bool IsFiltering
		{
			get { return unfilteredItems != null; }
		}

		private static Predicate<T> ParseFilter(string filter)
		{
			// OR binds looser than AND: "a AND b OR c" is "(a AND b) OR c".
			string[] orParts = SplitKeyword(filter, "OR");
			List<List<Predicate<T>>> groups = new List<List<Predicate<T>>>();
			foreach (string orPart in orParts)
			{
				List<Predicate<T>> group = new List<Predicate<T>>();
				foreach (string condition in SplitKeyword(orPart, "AND"))
					group.Add(ParseCondition(condition.Trim()));
				groups.Add(group);
			}
			return delegate(T item)
			{
				foreach (List<Predicate<T>> group in groups)
				{
					if (group.TrueForAll(delegate(Predicate<T> p) { return p(item); }))
						return true;
				}
				return false;
			};
		}

		private static string[] SplitKeyword(string text, string keyword)
		{
			List<string> parts = new List<string>();
			int start = 0;
			bool quoted = false;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\'')
					quoted = !quoted;
				else if (!quoted && i > 0 && char.IsWhiteSpace(text[i - 1])
					&& string.Compare(text, i, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) == 0
					&& i + keyword.Length < text.Length && char.IsWhiteSpace(text[i + keyword.Length]))
				{
					parts.Add(text.Substring(start, i - start));
					start = i + keyword.Length;
				}
			}
			parts.Add(text.Substring(start));
			return parts.ToArray();
		}

		private static readonly string[] operators = { "<>", "<=", ">=", "=", "<", ">", " LIKE " };

		private static Predicate<T> ParseCondition(string condition)
		{
			foreach (string op in operators)
			{
				int index = condition.IndexOf(op, StringComparison.OrdinalIgnoreCase);
				if (index <= 0)
					continue;
				string name = condition.Substring(0, index).Trim();
				string text = condition.Substring(index + op.Length).Trim();
				if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'')
					text = text.Substring(1, text.Length - 2).Replace("''", "'");
				PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T)).Find(name, true);
				if (prop == null)
					throw new ArgumentException(string.Format("{0} has no property {1}.", typeof(T).Name, name), "filter");
				string oper = op.Trim().ToUpperInvariant();
				bool isNull = text.Equals("NULL", StringComparison.OrdinalIgnoreCase);
				object value = isNull ? null : ConvertValue(text, prop.PropertyType);
				return delegate(T item)
				{
					object actual = prop.GetValue(item);
					if (oper == "LIKE")
						return actual != null && Like(actual.ToString(), text);
					int result = Comparer.Default.Compare(actual, value);
					switch (oper)
					{
						case "=": return result == 0;
						case "<>": return result != 0;
						case "<": return result < 0;
						case "<=": return result <= 0;
						case ">": return result > 0;
						default: return result >= 0;
					}
				};
			}
			throw new ArgumentException("Filter condition not understood: " + condition, "filter");
		}

		private static object ConvertValue(string text, Type type)
		{
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target == typeof(string))
				return text;
			if (target == typeof(Guid))
				return new Guid(text);
			if (target.IsEnum)
				return Enum.Parse(target, text, true);
			return Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
		}

		private static bool Like(string value, string pattern)
		{
			string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("%", ".*") + "$";
			return System.Text.RegularExpressions.Regex.IsMatch(value, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

		#endregion

		#region List helpers

		public T Find(Predicate<T> match)
		{
			foreach (T item in Items)
			{
				if (match(item))
					return item;
			}
			return default(T);
		}

		public int FindIndex(Predicate<T> match)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (match(Items[i]))
					return i;
			}
			return -1;
		}

		public bool Exists(Predicate<T> match)
		{
			return FindIndex(match) >= 0;
		}

		public void ForEach(Action<T> action)
		{
			foreach (T item in new List<T>(Items))
				action(item);
		}

		public T[] ToArray()
		{
			T[] array = new T[Items.Count];
			Items.CopyTo(array, 0);
			return array;
		}

		public List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
		{
			List<TOutput> result = new List<TOutput>(Items.Count);
			foreach (T item in Items)
				result.Add(converter(item));
			return result;
		}

		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items)
				Add(item);
		}

		#endregion
	}
}

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Compares two entities by the value of one of their properties, named by its column; null
	/// sorts first.
	/// </summary>
	public class EntityPropertyComparer : IComparer
	{
		private readonly string propertyName;

		public EntityPropertyComparer(string propertyName)
		{
			this.propertyName = propertyName;
		}

		public int Compare(object x, object y)
		{
			if (x == null || y == null)
				return x == null ? (y == null ? 0 : -1) : 1;
			PropertyDescriptor prop = TypeDescriptor.GetProperties(x).Find(propertyName, false);
			if (prop == null)
				throw new ArgumentException(string.Format("{0} has no property {1}.", x.GetType().Name, propertyName));
			return Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y));
		}
	}
}
