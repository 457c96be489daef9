namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Collection of containers.
    /// </summary>
    public class ContainerCollection : Collection<Container>
	    {
	        /// <summary>
	        /// Initializes a new instance of the <see cref="ContainerCollection" /> class.
	        /// </summary>
	        public ContainerCollection()
	        {
	        }

	        /// <summary>
	        /// Initializes a new instance of the <see cref="ContainerCollection" /> class.
	        /// </summary>
	        /// <param name="items"> A collection of items. </param>
	        public ContainerCollection(IList<Container> items)
	            : base(items)
	        {
	            // Base constructor wraps the given list rather than copying it, so renaming here
	            // changes the names of the caller's Container objects as well.
	            this.SetUniqueNames();
	        }

	        /// <summary>
        /// Adds an item to a collection.
        /// </summary>
        /// <param name="item"> The item to add. </param>
        public new void Add(Container item)
        {
            // base.Add goes through InsertItem, which recomputes every name, so a new item whose
            // name clashes with an earlier one gets a numeric suffix, e.g. a second "A.xml" becomes
            // "A1.xml".
            base.Add(item);
        }

        /// <summary>
        /// Adds a range of items to a collection.
        /// </summary>
        /// <param name="items"> A collection of items. </param>
        public void AddRange(IEnumerable<Container> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            foreach (var item in items)
            {
                // Items go through base.InsertItem so names are rebuilt once after the whole range
                // instead of once per item.
                base.InsertItem(this.Count, item);
            }

            this.SetUniqueNames();
        }

        /// <summary>
        /// Inserts an item into a collection.
        /// </summary>
        /// <param name="index"> The index for the item. </param>
        /// <param name="item"> The item to insert. </param>
        public new void Insert(int index, Container item)
        {
            // base.Insert goes through InsertItem, which recomputes the names.
            base.Insert(index, item);
        }

        /// <summary>
        /// Inserts a range of items into a collection.
        /// </summary>
        /// <param name="index"> Starting index of where to insert the items into a collection. </param>
        /// <param name="items"> A collection of items. </param>
        public void InsertRange(int index, IEnumerable<Container> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            foreach (var item in items)
            {
                // The index is advanced per item so the range keeps its source order starting at
                // the requested position.
                base.InsertItem(index++, item);
            }

            this.SetUniqueNames();
        }

        /// <summary>
        /// Inserts an item into the collection and keeps names unique.
        /// </summary>
        /// <param name="index"> The index for the item. </param>
        /// <param name="item"> The item to insert. </param>
        protected override void InsertItem(int index, Container item)
        {
            base.InsertItem(index, item);
            this.SetUniqueNames();
        }

        /// <summary>
        /// Replaces an item in the collection and keeps names unique.
        /// </summary>
        /// <param name="index"> The index of the item. </param>
        /// <param name="item"> The new item. </param>
        protected override void SetItem(int index, Container item)
        {
            base.SetItem(index, item);
            this.SetUniqueNames();
        }

        /// <summary>
        /// Ensures each item in the collection has a unique name.
        /// </summary>
        private void SetUniqueNames()
        {
            // Names are claimed in collection order, so earlier items keep their names and only
            // later duplicates are renamed; a rename can shift when items are inserted before
            // them.
            var all = new List<string>();
            foreach (var item in this)
            {
                var unique = GetUniqueFileName.Get(item.Name, all);
                item.Name = unique;
                all.Add(unique);
            }
        }
    }
}
