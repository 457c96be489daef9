using System;
using System.Collections.Specialized;

using System.Xml;
using System.Xml.XPath;

namespace IxteLor {
	// Class to hold a CustomerGroup.
	// A customer can belong to one of many customer groups.
	internal class CustomerGroup: RulesEngineConstants, System.IComparable {

		private string m_Id;
		private StringCollection m_CustomerIds;

		// Constructors

		public CustomerGroup(string customerGroupId) {

			// This constructor leaves the customer id list null; only the XPath constructor fills
			// it.
			m_Id	= customerGroupId;
		}

		/// <summary>
		/// Expects iter positioned on a customer group element. The id is kept as written, while
		/// customer names are lowercased.
		/// </summary>
		public CustomerGroup(System.Xml.XPath.XPathNodeIterator iter) {

			m_Id	= iter.Current.GetAttribute(customerGroupIdAttribute, String.Empty);

			InitializeCustomerIds(iter);
		}

		// Methods

		public void AddToXmlWriter(ref System.Xml.XmlWriter writer) {

			writer.WriteStartElement(customerGroupTag);

			writer.WriteAttributeString(customerGroupIdAttribute,	m_Id);

			writer.WriteStartElement(customerGroupAllCustomersTag);

			foreach (string customerId in m_CustomerIds) {

				writer.WriteStartElement(customerGroupCustomerTag);

				writer.WriteAttributeString(customerGroupCustomerNetworkNameAttribute, customerId);

				writer.WriteEndElement();
			}

			writer.WriteEndElement();

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes only the customers also found in customerCollection. StringCollection.Contains is
		/// case-sensitive and stored ids are lowercase, so requested names must be lowercase to
		/// match. An empty collection yields an empty AllCustomers element.
		/// </summary>
		public void AddToXmlWriter(StringCollection customerCollection, ref System.Xml.XmlWriter writer) {

			writer.WriteStartElement(customerGroupTag);

			writer.WriteAttributeString(customerGroupIdAttribute, m_Id);

			writer.WriteStartElement(customerGroupAllCustomersTag);

			foreach (string customerId in m_CustomerIds) {

				// Filter out any customers NOT requested.
				if (customerCollection.Contains(customerId)) {

					writer.WriteStartElement(customerGroupCustomerTag);

					writer.WriteAttributeString(customerGroupCustomerNetworkNameAttribute, customerId);

					writer.WriteEndElement();
				}
			}

			writer.WriteEndElement();

			writer.WriteEndElement();
		}

		#region System.IComparable Members

		public int CompareTo(object obj)	
		{
			CustomerGroup	cGroup	= obj as CustomerGroup;

			if (cGroup != null) {

				return (m_Id.CompareTo(cGroup.m_Id));
			}

			throw new ArgumentException("Object is not a CustomerGroup");
		}

		#endregion

		public StringCollection GetCustomerIds() {

			// Returns the live collection, not a copy, so changes made by the caller show up in
			// later writes.
			return(m_CustomerIds);
		}

		private void InitializeCustomerIds(XPathNodeIterator iter) {

			m_CustomerIds = new StringCollection();

			if (iter != null) {

				XPathNavigator navigator	= iter.Current;

				string customersPath = "AllCustomers/Customer";

				XPathNodeIterator	customerIter	= navigator.Select(customersPath);

				// Count is taken up front and MoveNext is called once per item, so each pass reads
				// the next Customer element.
				for (int i = 0; i < customerIter.Count; i++) {

					customerIter.MoveNext();

					m_CustomerIds.Add(customerIter.Current.GetAttribute(customerGroupCustomerNetworkNameAttribute, String.Empty).ToLower());

				}
			}
		}

		// Properties

		public string Id {

			get { return m_Id; }
		}
	}
}
