namespace Obrefen.Net.Mdt.MdtClient
{
    using System.Collections.Generic;
    using System.Linq;
    using MdtClientInterfaces;

    /// <summary>
    /// Use to creat instances of data to send.
    /// </summary>
    public class DataToSend : IDataToSend
    {
        private IEnumerable<IDataToSendItem> _items = new List<IDataToSendItem>();
        private string _id = string.Empty;

		  /// <summary>
        /// Gets a collection of data items to send.
        /// </summary>
        public IEnumerable<IDataToSendItem> Items
        {
            get
            {
                return _items;
            }
        }

        /// <summary>
        /// Gets the identifier associated with this data to send instance.
        /// </summary>
        public string Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Initializes the DataToSend object.
        /// </summary>
        /// <param name="id"> The id used when the PSP sends the data to the master data exchange server. </param>
        /// <param name="item"> An item to send. </param>
        public void Initialize(string id, IDataToSendItem item)
        {
            if (item == null)
            {
                throw new System.ArgumentNullException("item");
            }

            // The id is not validated and may be null or empty.
            _id = id;
            // Replaces any items from an earlier call rather than appending to them.
            _items = new List<IDataToSendItem>() { item };
        }

        /// <summary>
        /// Initializes the DataToSend object.
        /// </summary>
        /// <param name="id"> The id used when the PSP sends the data to the master data exchange server. </param>
        /// <param name="items"> A collection of items. </param>
        public void Initialize(string id, IEnumerable<IDataToSendItem> items)
        {
            if (items == null)
            {
                throw new System.ArgumentNullException("items");
            }

            // Materialized once so the checks and the stored list do not enumerate a lazy sequence
            // several times.
            var itemList = items as IList<IDataToSendItem> ?? items.ToList();
            if (!itemList.Any())
            {
                throw new System.ArgumentException("Zero data items were provided.", "items");
            }

            if (itemList.Any(item => item == null))
            {
                throw new System.ArgumentException("Null data items were provided.", "items");
            }

            _id = id;
            // The list is stored as given, so if the caller passed an IList, later changes to it
            // are seen here.
            _items = itemList;
        }
    }
}
