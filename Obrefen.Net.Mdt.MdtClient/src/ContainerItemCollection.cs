namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Collection of container items.
    /// </summary>
    public class ContainerItemCollection : Collection<ContainerItem>
    {
	        /// <summary>
	        /// Initializes a new instance of the <see cref="ContainerItemCollection" /> class.
	        /// </summary>
	        public ContainerItemCollection()
	        {
	        }

	        /// <summary>
	        /// Initializes a new instance of the <see cref="ContainerItemCollection" /> class.
	        /// </summary>
	        /// <param name="items"> A collection of items. </param>
	        public ContainerItemCollection(IList<ContainerItem> items)
	            : base(items)
	        {
	            // Base constructor wraps the given list rather than copying it, so the caller's
	            // ContainerItem objects are renamed in place.
	            this.SetUniqueNames();
	        }

	        /// <summary>
        /// Adds an item to a collection.
        /// </summary>
        /// <param name="item"> The item to add. </param>
        public new void Add(ContainerItem item)
        {
            // base.Add goes through InsertItem, which recomputes the names, so a clashing name gets
            // a numeric suffix, e.g. a second "EIP7_Capability.xml" becomes "EIP7_Capability1.xml".
            base.Add(item);
        }

        /// <summary>
        /// Adds a range of items to a collection.
        /// </summary>
        /// <param name="items"> A collection of items. </param>
        public void AddRange(IEnumerable<ContainerItem> items)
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
        public new void Insert(int index, ContainerItem item)
        {
            // base.Insert goes through InsertItem, which recomputes the names.
            base.Insert(index, item);
        }

        /// <summary>
        /// Inserts a range of items into a collection.
        /// </summary>
        /// <param name="index"> Starting index of where to insert the items into a collection. </param>
        /// <param name="items"> A collection of items. </param>
        public void InsertRange(int index, IEnumerable<ContainerItem> items)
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
        protected override void InsertItem(int index, ContainerItem item)
        {
            base.InsertItem(index, item);
            this.SetUniqueNames();
        }

        /// <summary>
        /// Replaces an item in the collection and keeps names unique.
        /// </summary>
        /// <param name="index"> The index of the item. </param>
        /// <param name="item"> The new item. </param>
        protected override void SetItem(int index, ContainerItem item)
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
            // later duplicates are renamed; this throws if any item has a null or empty name.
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
