using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Permissions;

using System.Configuration.Provider;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region DiscoveryDataProviderBaseCore
	
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryDataProviderBase"/> implementation.
	/// It exposes methods used to manage the following tables:
	///		'DiscoveryData'
	///	</summary>
	public abstract class DiscoveryDataProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataKey>
	{
		#region Delete Methods
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);

		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataKey key)
		{
			// The key wrapper is reduced to its PrimKey, so every delete path ends in the abstract
			// Int32 overload.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 primKey)
		{
			// A null transaction manager is passed on, and the implementation decides how to run
			// the call without a shared transaction.
			return Delete(null, primKey);
		}
		#endregion Delete Methods
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DC_Manufacture_DiscoveryData key.
		///		FK_DiscoveryData_CM_Manufacture Description: 
		/// </summary>
		/// <param name="manufacturer"> A <see cref="System.Nullable`1"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> instance.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByManufacturer(System.Nullable<System.Int32> manufacturer)
		{
			int count = -1;
			// The count result is thrown away. The -1 start value only satisfies definite
			// assignment, because the out call always sets it.
			return GetByManufacturer(manufacturer, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DC_Manufacture_DiscoveryData key.
		///		FK_DiscoveryData_CM_Manufacture Description: 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="manufacturer"> A <see cref="System.Nullable`1"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> instance.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByManufacturer(TransactionManager transactionManager, System.Nullable<System.Int32> manufacturer)
		{
			int count = -1;
			return GetByManufacturer(transactionManager, manufacturer, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DC_Manufacture_DiscoveryData key.
		///		FK_DiscoveryData_CM_Manufacture Description: 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> instance.</param>
		/// <param name="manufacturer"> A <see cref="System.Nullable`1"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> instance.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByManufacturer(TransactionManager transactionManager, System.Nullable<System.Int32> manufacturer, int start, int pageLength)
		{
			int count = -1;
			return GetByManufacturer(transactionManager, manufacturer, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DC_Manufacture_DiscoveryData key.
		///		FK_DiscoveryData_CM_Manufacture Description: 
		/// </summary>
		/// <param name="manufacturer"> A <see cref="System.Nullable`1"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> instance.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByManufacturer(System.Nullable<System.Int32> manufacturer, int start, int pageLength)
		{
			int count =  -1;
			return GetByManufacturer(null, manufacturer, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DC_Manufacture_DiscoveryData key.
		///		FK_DiscoveryData_CM_Manufacture Description: 
		/// </summary>
		/// <param name="manufacturer"> A <see cref="System.Nullable`1"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> instance.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByManufacturer(System.Nullable<System.Int32> manufacturer, int start, int pageLength, out int count)
		{
			return GetByManufacturer(null, manufacturer, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DC_Manufacture_DiscoveryData key.
		///		FK_DiscoveryData_CM_Manufacture Description: 
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="manufacturer"> A <see cref="System.Nullable`1"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> instance.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByManufacturer(TransactionManager transactionManager, System.Nullable<System.Int32> manufacturer, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="key"> <see cref="DiscoveryDataKey"/> key</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataKey key, int start, int pageLength)
		{
			// Start and pageLength are passed on unchanged, although a primary key matches at most
			// one row.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressInt index.
		/// </summary>
		/// <param name="ipAddressInt"> A <see cref="System.Byte"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressInt(System.Byte[] ipAddressInt)
		{
			int count = -1;
			// Overloads without a transaction manager pass null, and those without paging pass 0
			// and int.MaxValue. Every variant ends in the abstract method.
			return GetByIpAddressInt(null, ipAddressInt, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressInt index.
		/// </summary>
		/// <param name="ipAddressInt"> A <see cref="System.Byte"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressInt(System.Byte[] ipAddressInt, int start, int pageLength)
		{
			int count = -1;
			return GetByIpAddressInt(null, ipAddressInt, start, pageLength, out count);			
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressInt index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="ipAddressInt"> A <see cref="System.Byte"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressInt(TransactionManager transactionManager, System.Byte[] ipAddressInt)
		{
			int count = -1;
			return GetByIpAddressInt(transactionManager, ipAddressInt, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressInt index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="ipAddressInt"> A <see cref="System.Byte"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressInt(TransactionManager transactionManager, System.Byte[] ipAddressInt, int start, int pageLength)
		{
			int count = -1;
			return GetByIpAddressInt(transactionManager, ipAddressInt, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressInt index.
		/// </summary>
		/// <param name="ipAddressInt"> A <see cref="System.Byte"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressInt(System.Byte[] ipAddressInt, int start, int pageLength, out int count)
		{
			return GetByIpAddressInt(null, ipAddressInt, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressInt index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="ipAddressInt"> A <see cref="System.Byte"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressInt(TransactionManager transactionManager, System.Byte[] ipAddressInt, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressDecimal index.
		/// </summary>
		/// <param name="ipAddressDecimal"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressDecimal(System.String ipAddressDecimal)
		{
			int count = -1;
			return GetByIpAddressDecimal(null, ipAddressDecimal, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressDecimal index.
		/// </summary>
		/// <param name="ipAddressDecimal"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressDecimal(System.String ipAddressDecimal, int start, int pageLength)
		{
			int count = -1;
			return GetByIpAddressDecimal(null, ipAddressDecimal, start, pageLength, out count);			
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressDecimal index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="ipAddressDecimal"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressDecimal(TransactionManager transactionManager, System.String ipAddressDecimal)
		{
			int count = -1;
			return GetByIpAddressDecimal(transactionManager, ipAddressDecimal, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressDecimal index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="ipAddressDecimal"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressDecimal(TransactionManager transactionManager, System.String ipAddressDecimal, int start, int pageLength)
		{
			int count = -1;
			return GetByIpAddressDecimal(transactionManager, ipAddressDecimal, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressDecimal index.
		/// </summary>
		/// <param name="ipAddressDecimal"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressDecimal(System.String ipAddressDecimal, int start, int pageLength, out int count)
		{
			return GetByIpAddressDecimal(null, ipAddressDecimal, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_ipAddressDecimal index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="ipAddressDecimal"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIpAddressDecimal(TransactionManager transactionManager, System.String ipAddressDecimal, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv4 index.
		/// </summary>
		/// <param name="iPv4"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv4(System.String iPv4)
		{
			int count = -1;
			return GetByIPv4(null, iPv4, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv4 index.
		/// </summary>
		/// <param name="iPv4"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv4(System.String iPv4, int start, int pageLength)
		{
			int count = -1;
			return GetByIPv4(null, iPv4, start, pageLength, out count);			
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv4 index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPv4"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv4(TransactionManager transactionManager, System.String iPv4)
		{
			int count = -1;
			return GetByIPv4(transactionManager, iPv4, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv4 index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPv4"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv4(TransactionManager transactionManager, System.String iPv4, int start, int pageLength)
		{
			int count = -1;
			return GetByIPv4(transactionManager, iPv4, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv4 index.
		/// </summary>
		/// <param name="iPv4"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv4(System.String iPv4, int start, int pageLength, out int count)
		{
			return GetByIPv4(null, iPv4, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv4 index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPv4"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv4(TransactionManager transactionManager, System.String iPv4, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv6 index.
		/// </summary>
		/// <param name="iPv6"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv6(System.String iPv6)
		{
			int count = -1;
			return GetByIPv6(null, iPv6, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv6 index.
		/// </summary>
		/// <param name="iPv6"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv6(System.String iPv6, int start, int pageLength)
		{
			int count = -1;
			return GetByIPv6(null, iPv6, start, pageLength, out count);			
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv6 index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPv6"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv6(TransactionManager transactionManager, System.String iPv6)
		{
			int count = -1;
			return GetByIPv6(transactionManager, iPv6, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv6 index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPv6"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv6(TransactionManager transactionManager, System.String iPv6, int start, int pageLength)
		{
			int count = -1;
			return GetByIPv6(transactionManager, iPv6, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv6 index.
		/// </summary>
		/// <param name="iPv6"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv6(System.String iPv6, int start, int pageLength, out int count)
		{
			return GetByIPv6(null, iPv6, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPv6 index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPv6"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPv6(TransactionManager transactionManager, System.String iPv6, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPXAddress index.
		/// </summary>
		/// <param name="iPXAddress"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPXAddress(System.String iPXAddress)
		{
			int count = -1;
			return GetByIPXAddress(null, iPXAddress, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPXAddress index.
		/// </summary>
		/// <param name="iPXAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPXAddress(System.String iPXAddress, int start, int pageLength)
		{
			int count = -1;
			return GetByIPXAddress(null, iPXAddress, start, pageLength, out count);			
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPXAddress index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPXAddress"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPXAddress(TransactionManager transactionManager, System.String iPXAddress)
		{
			int count = -1;
			return GetByIPXAddress(transactionManager, iPXAddress, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPXAddress index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPXAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPXAddress(TransactionManager transactionManager, System.String iPXAddress, int start, int pageLength)
		{
			int count = -1;
			return GetByIPXAddress(transactionManager, iPXAddress, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPXAddress index.
		/// </summary>
		/// <param name="iPXAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPXAddress(System.String iPXAddress, int start, int pageLength, out int count)
		{
			return GetByIPXAddress(null, iPXAddress, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_IPXAddress index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="iPXAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByIPXAddress(TransactionManager transactionManager, System.String iPXAddress, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_MACAddress index.
		/// </summary>
		/// <param name="mACAddress"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByMACAddress(System.String mACAddress)
		{
			int count = -1;
			return GetByMACAddress(null, mACAddress, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_MACAddress index.
		/// </summary>
		/// <param name="mACAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByMACAddress(System.String mACAddress, int start, int pageLength)
		{
			int count = -1;
			return GetByMACAddress(null, mACAddress, start, pageLength, out count);			
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_MACAddress index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="mACAddress"> A <see cref="System.String"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByMACAddress(TransactionManager transactionManager, System.String mACAddress)
		{
			int count = -1;
			return GetByMACAddress(transactionManager, mACAddress, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_MACAddress index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="mACAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByMACAddress(TransactionManager transactionManager, System.String mACAddress, int start, int pageLength)
		{
			int count = -1;
			return GetByMACAddress(transactionManager, mACAddress, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_MACAddress index.
		/// </summary>
		/// <param name="mACAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByMACAddress(System.String mACAddress, int start, int pageLength, out int count)
		{
			return GetByMACAddress(null, mACAddress, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_MACAddress index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="mACAddress"> A <see cref="System.String"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByMACAddress(TransactionManager transactionManager, System.String mACAddress, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_PrinterUID index.
		/// </summary>
		/// <param name="printerUID"> A <see cref="System.Guid"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByPrinterUID(System.Guid printerUID)
		{
			int count = -1;
			// PrinterUID is a non-nullable Guid, so this lookup can never search for a missing ID.
			return GetByPrinterUID(null, printerUID, 0, int.MaxValue, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_PrinterUID index.
		/// </summary>
		/// <param name="printerUID"> A <see cref="System.Guid"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByPrinterUID(System.Guid printerUID, int start, int pageLength)
		{
			int count = -1;
			return GetByPrinterUID(null, printerUID, start, pageLength, out count);			
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_PrinterUID index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="printerUID"> A <see cref="System.Guid"/> instance.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByPrinterUID(TransactionManager transactionManager, System.Guid printerUID)
		{
			int count = -1;
			return GetByPrinterUID(transactionManager, printerUID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_PrinterUID index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="printerUID"> A <see cref="System.Guid"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByPrinterUID(TransactionManager transactionManager, System.Guid printerUID, int start, int pageLength)
		{
			int count = -1;
			return GetByPrinterUID(transactionManager, printerUID, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_PrinterUID index.
		/// </summary>
		/// <param name="printerUID"> A <see cref="System.Guid"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByPrinterUID(System.Guid printerUID, int start, int pageLength, out int count)
		{
			return GetByPrinterUID(null, printerUID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveryData_PrinterUID index.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="printerUID"> A <see cref="System.Guid"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;DiscoveryData&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> GetByPrinterUID(TransactionManager transactionManager, System.Guid printerUID, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Primary Key Functions
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryData"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// Start 0 with int.MaxValue as page length means no paging, which the Fill loop bounds
			// by the rows actually returned.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the primary key key.		
		/// </summary>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryData"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
				
		/// <summary>
		///	Gets rows from the datasource based on the primary key key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryData"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryData"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
						
		/// <summary>
		///	Gets rows from the datasource based on the primary key key.
		/// </summary>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryData"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the primary key key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryData"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
						
		#endregion "Get By Primary Key functions"
		
		#region Fill Methods
		
		///<summary>
		/// Fill a TList&lt;DiscoveryData&gt; From a SqlDataReader.
		///</summary>
		/// <param name="reader">A <see cref="System.Data.SqlClient.SqlDataReader"/> instance.</param>
		/// <param name="rows">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscoveryData&gt;"/> to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscoveryData&gt;"/></returns>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> Fill(System.Data.IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryData> rows, int start, int pageLength)
		{
		
			// Paging is done on the client. The first start rows are read and thrown away, and if
			// the reader runs out first the list comes back without any new rows. With start 20
			// and pageLength 10, rows 21 to 30 are returned.
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			
			// The loop stops at pageLength rows or at the end of the reader, whichever comes
			// first. Callers that want everything pass int.MaxValue.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				
				DiscoveryData c = null;
				// With the entity factory on, the same PrimKey yields the same tracking key, so
				// EntityManager can hand back an instance that is already in memory instead of a
				// new object. A second read of row 42 returns the object keyed "DiscoveryData|42".
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a pipe, for
					// example "DiscoveryData|42". A null PrimKey becomes 0 here, but line 858
					// casts PrimKey without a null check, so such a row would fail there when it
					// is copied.
					key = new System.Text.StringBuilder("DiscoveryData")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))? 0 : (System.Int32)reader["PrimKey"]).ToString();
					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<DiscoveryData>(
					key.ToString(), // EntityTrackingKey
					"DiscoveryData",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking // Track this entity?
				);
				}
				else
				{
					c = new Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData();
				}
				
				// Rows are copied from the reader only when tracking is off, when the located
				// entity is new (Added), or when the load policy allows it: PreserveChanges
				// overwrites only Unchanged entities, and DiscardChanges also overwrites Changed
				// ones. Otherwise the tracked instance keeps its pending edits and is still added
				// to the result list.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added || 
					(DataRepository.Provider.EnableEntityTracking &&
					 (
					 		(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						 	||
							(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
						 )
					)
				)
				{
					// Events are suppressed while the columns are copied one by one, so listeners
					// never see a half-filled entity. They are switched back on only after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// Columns read with a plain cast and no IsDBNull check must never be NULL in
					// the result set. A NULL there makes the unboxing cast throw and stops the
					// fill partway through the page.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.IpAddressInt = (reader.IsDBNull(reader.GetOrdinal("ipAddressInt")))?null:(System.Byte[])reader["ipAddressInt"];
					c.IpAddressDecimal = (reader.IsDBNull(reader.GetOrdinal("ipAddressDecimal")))?null:(System.String)reader["ipAddressDecimal"];
					c.DeviceType = (System.Int32)reader["deviceType"];
					c.MACAddress = (reader.IsDBNull(reader.GetOrdinal("MACAddress")))?null:(System.String)reader["MACAddress"];
					c.SysDescr = (reader.IsDBNull(reader.GetOrdinal("sysDescr")))?null:(System.String)reader["sysDescr"];
					c.SysObjectID = (reader.IsDBNull(reader.GetOrdinal("sysObjectID")))?null:(System.String)reader["sysObjectID"];
					c.SysName = (reader.IsDBNull(reader.GetOrdinal("sysName")))?null:(System.String)reader["sysName"];
					c.SysLocation = (reader.IsDBNull(reader.GetOrdinal("sysLocation")))?null:(System.String)reader["sysLocation"];
					c.SysContact = (reader.IsDBNull(reader.GetOrdinal("sysContact")))?null:(System.String)reader["sysContact"];
					c.SysUptime = (reader.IsDBNull(reader.GetOrdinal("sysUptime")))?null:(System.DateTime?)reader["sysUptime"];
					c.HrDeviceStatus = (reader.IsDBNull(reader.GetOrdinal("hrDeviceStatus")))?null:(System.Int32?)reader["hrDeviceStatus"];
					c.HrPrinterStatus = (reader.IsDBNull(reader.GetOrdinal("hrPrinterStatus")))?null:(System.Int32?)reader["hrPrinterStatus"];
					c.HrPrinterDetectedErrorState = (reader.IsDBNull(reader.GetOrdinal("hrPrinterDetectedErrorState")))?null:(System.Int32?)reader["hrPrinterDetectedErrorState"];
					c.HrDeviceDescr = (reader.IsDBNull(reader.GetOrdinal("hrDeviceDescr")))?null:(System.String)reader["hrDeviceDescr"];
					c.HrDeviceIndex = (reader.IsDBNull(reader.GetOrdinal("hrDeviceIndex")))?null:(System.Int32?)reader["hrDeviceIndex"];
					c.HrMemSize = (System.Int32)reader["hrMemSize"];
					c.FixedDiskPresent = (System.Int32)reader["fixedDiskPresent"];
					c.FixedDiskSize = (System.Int64)reader["fixedDiskSize"];
					c.DiscoveryDate = (reader.IsDBNull(reader.GetOrdinal("discoveryDate")))?null:(System.DateTime?)reader["discoveryDate"];
					c.LastCommunication = (reader.IsDBNull(reader.GetOrdinal("lastCommunication")))?null:(System.DateTime?)reader["lastCommunication"];
					c.GetCommunityString = (reader.IsDBNull(reader.GetOrdinal("GetCommunityString")))?null:(System.String)reader["GetCommunityString"];
					c.SetCommunityString = (reader.IsDBNull(reader.GetOrdinal("SetCommunityString")))?null:(System.String)reader["SetCommunityString"];
					c.TrapCommunityString = (reader.IsDBNull(reader.GetOrdinal("TrapCommunityString")))?null:(System.String)reader["TrapCommunityString"];
					c.Subnet = (reader.IsDBNull(reader.GetOrdinal("Subnet")))?null:(System.String)reader["Subnet"];
					c.HasBeenImported = (System.Boolean)reader["HasBeenImported"];
					c.ImportReason = (System.Int32)reader["importReason"];
					c.PostProcessReason = (System.Int32)reader["postProcessReason"];
					c.ColorSupport = (System.Int32)reader["ColorSupport"];
					c.PPM = (System.Int32)reader["PPM"];
					c.PageCount = (System.Int64)reader["pageCount"];
					c.PageCountUnit = (System.Int32)reader["pageCountUnit"];
					c.Duplexsupport = (System.Int32)reader["Duplexsupport"];
					c.PrtMibLang = (reader.IsDBNull(reader.GetOrdinal("prtMibLang")))?null:(System.String)reader["prtMibLang"];
					c.PrtMibCountry = (reader.IsDBNull(reader.GetOrdinal("prtMibCountry")))?null:(System.String)reader["prtMibCountry"];
					c.PrtConsoleLang = (reader.IsDBNull(reader.GetOrdinal("prtConsoleLang")))?null:(System.String)reader["prtConsoleLang"];
					c.PrtConsoleCountry = (reader.IsDBNull(reader.GetOrdinal("prtConsoleCountry")))?null:(System.String)reader["prtConsoleCountry"];
					c.PrtPowerOnCnt = (System.Int64)reader["prtPowerOnCnt"];
					c.PrtMarkerMarkTech = (System.Int32)reader["prtMarkerMarkTech"];
					c.IfDescr = (reader.IsDBNull(reader.GetOrdinal("ifDescr")))?null:(System.String)reader["ifDescr"];
					c.IPXNetwork = (reader.IsDBNull(reader.GetOrdinal("IPXNetwork")))?null:(System.String)reader["IPXNetwork"];
					c.IPXAddress = (reader.IsDBNull(reader.GetOrdinal("IPXAddress")))?null:(System.String)reader["IPXAddress"];
					c.IPXServiceName = (reader.IsDBNull(reader.GetOrdinal("IPXServiceName")))?null:(System.String)reader["IPXServiceName"];
					c.Manufacturer = (reader.IsDBNull(reader.GetOrdinal("Manufacturer")))?null:(System.Int32?)reader["Manufacturer"];
					c.Model = (reader.IsDBNull(reader.GetOrdinal("Model")))?null:(System.String)reader["Model"];
					c.SerialNumber = (reader.IsDBNull(reader.GetOrdinal("SerialNumber")))?null:(System.String)reader["SerialNumber"];
					c.ServiceTag = (reader.IsDBNull(reader.GetOrdinal("ServiceTag")))?null:(System.String)reader["ServiceTag"];
					c.Firmware = (reader.IsDBNull(reader.GetOrdinal("Firmware")))?null:(System.String)reader["Firmware"];
					c.TimeZone = (reader.IsDBNull(reader.GetOrdinal("timeZone")))?null:(System.String)reader["timeZone"];
					c.DNSName = (reader.IsDBNull(reader.GetOrdinal("DNSName")))?null:(System.String)reader["DNSName"];
					c.WebEnabled = (System.Int32)reader["webEnabled"];
					c.HttpsEnabled = (System.Int32)reader["HttpsEnabled"];
					c.AdvFinisherInstalled = (System.Int32)reader["advFinisherInstalled"];
					c.AdvFinisherProperties = (reader.IsDBNull(reader.GetOrdinal("advFinisherProperties")))?null:(System.Int32?)reader["advFinisherProperties"];
					c.ScanInstalled = (System.Int32)reader["scanInstalled"];
					c.ScanFileCapable = (System.Int32)reader["scanFileCapable"];
					c.ScanEmailCapable = (System.Int32)reader["scanEmailCapable"];
					c.ScanLanFaxCapable = (System.Int32)reader["scanLanFaxCapable"];
					c.ScanIFaxCapable = (System.Int32)reader["scanIFaxCapable"];
					c.FaxInstalled = (System.Int32)reader["faxInstalled"];
					c.FaxCapable = (System.Int32)reader["faxCapable"];
					c.FaxDescr = (reader.IsDBNull(reader.GetOrdinal("faxDescr")))?null:(System.String)reader["faxDescr"];
					c.FaxPhoneNumber = (reader.IsDBNull(reader.GetOrdinal("faxPhoneNumber")))?null:(System.String)reader["faxPhoneNumber"];
					c.FaxStatus = (reader.IsDBNull(reader.GetOrdinal("faxStatus")))?null:(System.Int32?)reader["faxStatus"];
					c.TrapsInstalled = (System.Int32)reader["trapsInstalled"];
					c.TrapsCapable = (System.Int32)reader["trapsCapable"];
					c.TrapsErrorCode = (System.Int32)reader["trapsErrorCode"];
					c.DetailUsageCntSupported = (System.Int32)reader["detailUsageCntSupported"];
					c.LastDataRetrieval = (reader.IsDBNull(reader.GetOrdinal("lastDataRetrieval")))?null:(System.DateTime?)reader["lastDataRetrieval"];
					c.ColorPPM = (reader.IsDBNull(reader.GetOrdinal("ColorPPM")))?null:(System.Int32?)reader["ColorPPM"];
					c.SubnetMask = (reader.IsDBNull(reader.GetOrdinal("SubnetMask")))?null:(System.String)reader["SubnetMask"];
					c.SubnetMaskCalc = (reader.IsDBNull(reader.GetOrdinal("SubnetMaskCalc")))?null:(System.Boolean?)reader["SubnetMaskCalc"];
					c.GatewayAddress = (reader.IsDBNull(reader.GetOrdinal("GatewayAddress")))?null:(System.String)reader["GatewayAddress"];
					c.CustomerAssetNumber = (reader.IsDBNull(reader.GetOrdinal("CustomerAssetNumber")))?null:(System.String)reader["CustomerAssetNumber"];
					c.ObrefenAssetNumber = (reader.IsDBNull(reader.GetOrdinal("ObrefenAssetNumber")))?null:(System.String)reader["ObrefenAssetNumber"];
					c.UseSnmpV3 = (reader.IsDBNull(reader.GetOrdinal("UseSnmpV3")))?null:(System.Boolean?)reader["UseSnmpV3"];
					c.DiscoveryProtocol = (reader.IsDBNull(reader.GetOrdinal("DiscoveryProtocol")))?null:(System.Int32?)reader["DiscoveryProtocol"];
					c.ScanStatus = (reader.IsDBNull(reader.GetOrdinal("ScanStatus")))?null:(System.Int32?)reader["ScanStatus"];
					c.ScanDescr = (reader.IsDBNull(reader.GetOrdinal("ScanDescr")))?null:(System.String)reader["ScanDescr"];
					c.IpAddressSource = (System.Int32)reader["ipAddressSource"];
					// OldMacAddress, LastKnownIPv4, LastKnownIPv6 and IPv6NetworkAddress are cast
					// straight to string. A NULL arrives as DBNull, and that cast throws.
					c.OldMacAddress = (System.String)reader["OldMacAddress"];
					c.MacAddressChanged = (System.Boolean)reader["MacAddressChanged"];
					// PrinterUID must always be present, because DBNull cannot be unboxed to Guid.
					c.PrinterUID = (System.Guid)reader["PrinterUID"];
					c.JBAConfigured = (System.Int32)reader["JBAConfigured"];
					c.TimeOutCount = (System.Int64)reader["TimeOutCount"];
					c.NicFirmware = (reader.IsDBNull(reader.GetOrdinal("nicFirmware")))?null:(System.String)reader["nicFirmware"];
					c.NicModel = (reader.IsDBNull(reader.GetOrdinal("nicModel")))?null:(System.String)reader["nicModel"];
					c.ActingAsRouter = (reader.IsDBNull(reader.GetOrdinal("actingAsRouter")))?null:(System.Int32?)reader["actingAsRouter"];
					c.IPv4 = (reader.IsDBNull(reader.GetOrdinal("IPv4")))?null:(System.String)reader["IPv4"];
					c.LastKnownIPv4 = (System.String)reader["LastKnownIPv4"];
					c.IPv6 = (reader.IsDBNull(reader.GetOrdinal("IPv6")))?null:(System.String)reader["IPv6"];
					c.LastKnownIPv6 = (System.String)reader["LastKnownIPv6"];
					c.IPv6Prefix = (System.Int32)reader["IPv6Prefix"];
					c.IPv6NetworkAddress = (System.String)reader["IPv6NetworkAddress"];
					c.FirmWareUpgradeEnabled = (System.Int32)reader["FirmWareUpgradeEnabled"];
					c.BasicMeterReadDate = (reader.IsDBNull(reader.GetOrdinal("BasicMeterReadDate")))?null:(System.DateTime?)reader["BasicMeterReadDate"];
					c.PagePackPINCapable = (System.Int32)reader["pagePackPINCapable"];
					c.PagePackPINEnabled = (System.Int32)reader["pagePackPINEnabled"];
					c.PagePackPINService = (System.Int32)reader["pagePackPINService"];
					c.DnsReverseLookupSucceeded = (reader.IsDBNull(reader.GetOrdinal("DnsReverseLookupSucceeded")))?null:(System.Boolean?)reader["DnsReverseLookupSucceeded"];
					c.FaxPhoneNumber2 = (reader.IsDBNull(reader.GetOrdinal("faxPhoneNumber2")))?null:(System.String)reader["faxPhoneNumber2"];
					c.PrtLUIKeyboardLang = (reader.IsDBNull(reader.GetOrdinal("prtLUIKeyboardLang")))?null:(System.String)reader["prtLUIKeyboardLang"];
					// These four columns get -1 instead of null when the database value is NULL,
					// so their properties are never null and -1 stands for no value.
					c.PrtAllowFeatureInstallationFile = (reader.IsDBNull(reader.GetOrdinal("prtAllowFeatureInstallationFile")))?Convert.ToInt32(-1):(System.Int32)reader["prtAllowFeatureInstallationFile"];
					// Convert.ToInt32 accepts any numeric column type here. RefreshEntity uses a
					// direct Int32 cast for the same column, which throws if the column holds
					// another type.
					c.prtBillingConfiguration = (reader.IsDBNull(reader.GetOrdinal("prtBillingConfiguration")))?Convert.ToInt32(-1):Convert.ToInt32(reader["prtBillingConfiguration"]);
					c.prtBillingImpressions = (reader.IsDBNull(reader.GetOrdinal("prtBillingImpressions")))?Convert.ToInt32(-1):Convert.ToInt32(reader["prtBillingImpressions"]);
					c.RemoteConsolePanelValue = (reader.IsDBNull(reader.GetOrdinal("RemoteConsolePanelValue")))?Convert.ToInt32(-1):Convert.ToInt32(reader["RemoteConsolePanelValue"]);
					c.CloneFileEnabled = (System.Int32)reader["CloneFileEnabled"];
					c.FirmwarePatchVersion = (reader.IsDBNull(reader.GetOrdinal("FirmwarePatchVersion")))?null:(System.String)reader["FirmwarePatchVersion"];
					// The key is still null when the factory is off, so entities built by plain
					// construction carry no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the baseline, so the entity
					// reads as Unchanged and a later Save does not write them back.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the policy check skipped the copy, so the page
				// always has one element per row read.
				rows.Add(c);
			}
			
			return rows;
		}
		
		#endregion
		#region Refresh Methods
		
		///<summary>
		/// Refreshes the <see cref="DiscoveryData"/> object from the <see cref="SqlDataReader"/>.
		///</summary>
		/// <param name="reader">A <see cref="System.Data.SqlClient.SqlDataReader"/> instance.</param>
		/// <param name="entity">The <see cref="DiscoveryData"/> object to refresh.</param>
		public static void RefreshEntity(System.Data.IDataReader reader, DiscoveryData entity)
		{
			// Only the first row of the reader is used. An empty reader leaves the entity
			// untouched and does not call AcceptChanges.
			if (!reader.Read())
				return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.IpAddressInt = (reader.IsDBNull(reader.GetOrdinal("ipAddressInt")))?null:(System.Byte[])reader["ipAddressInt"];
			entity.IpAddressDecimal = (reader.IsDBNull(reader.GetOrdinal("ipAddressDecimal")))?null:(System.String)reader["ipAddressDecimal"];
			entity.DeviceType = (System.Int32)reader["deviceType"];
			entity.MACAddress = (reader.IsDBNull(reader.GetOrdinal("MACAddress")))?null:(System.String)reader["MACAddress"];
			entity.SysDescr = (reader.IsDBNull(reader.GetOrdinal("sysDescr")))?null:(System.String)reader["sysDescr"];
			entity.SysObjectID = (reader.IsDBNull(reader.GetOrdinal("sysObjectID")))?null:(System.String)reader["sysObjectID"];
			entity.SysName = (reader.IsDBNull(reader.GetOrdinal("sysName")))?null:(System.String)reader["sysName"];
			entity.SysLocation = (reader.IsDBNull(reader.GetOrdinal("sysLocation")))?null:(System.String)reader["sysLocation"];
			entity.SysContact = (reader.IsDBNull(reader.GetOrdinal("sysContact")))?null:(System.String)reader["sysContact"];
			entity.SysUptime = (reader.IsDBNull(reader.GetOrdinal("sysUptime")))?null:(System.DateTime?)reader["sysUptime"];
			entity.HrDeviceStatus = (reader.IsDBNull(reader.GetOrdinal("hrDeviceStatus")))?null:(System.Int32?)reader["hrDeviceStatus"];
			entity.HrPrinterStatus = (reader.IsDBNull(reader.GetOrdinal("hrPrinterStatus")))?null:(System.Int32?)reader["hrPrinterStatus"];
			entity.HrPrinterDetectedErrorState = (reader.IsDBNull(reader.GetOrdinal("hrPrinterDetectedErrorState")))?null:(System.Int32?)reader["hrPrinterDetectedErrorState"];
			entity.HrDeviceDescr = (reader.IsDBNull(reader.GetOrdinal("hrDeviceDescr")))?null:(System.String)reader["hrDeviceDescr"];
			entity.HrDeviceIndex = (reader.IsDBNull(reader.GetOrdinal("hrDeviceIndex")))?null:(System.Int32?)reader["hrDeviceIndex"];
			entity.HrMemSize = (System.Int32)reader["hrMemSize"];
			entity.FixedDiskPresent = (System.Int32)reader["fixedDiskPresent"];
			entity.FixedDiskSize = (System.Int64)reader["fixedDiskSize"];
			entity.DiscoveryDate = (reader.IsDBNull(reader.GetOrdinal("discoveryDate")))?null:(System.DateTime?)reader["discoveryDate"];
			entity.LastCommunication = (reader.IsDBNull(reader.GetOrdinal("lastCommunication")))?null:(System.DateTime?)reader["lastCommunication"];
			entity.GetCommunityString = (reader.IsDBNull(reader.GetOrdinal("GetCommunityString")))?null:(System.String)reader["GetCommunityString"];
			entity.SetCommunityString = (reader.IsDBNull(reader.GetOrdinal("SetCommunityString")))?null:(System.String)reader["SetCommunityString"];
			entity.TrapCommunityString = (reader.IsDBNull(reader.GetOrdinal("TrapCommunityString")))?null:(System.String)reader["TrapCommunityString"];
			entity.Subnet = (reader.IsDBNull(reader.GetOrdinal("Subnet")))?null:(System.String)reader["Subnet"];
			entity.HasBeenImported = (System.Boolean)reader["HasBeenImported"];
			entity.ImportReason = (System.Int32)reader["importReason"];
			entity.PostProcessReason = (System.Int32)reader["postProcessReason"];
			entity.ColorSupport = (System.Int32)reader["ColorSupport"];
			entity.PPM = (System.Int32)reader["PPM"];
			entity.PageCount = (System.Int64)reader["pageCount"];
			entity.PageCountUnit = (System.Int32)reader["pageCountUnit"];
			entity.Duplexsupport = (System.Int32)reader["Duplexsupport"];
			entity.PrtMibLang = (reader.IsDBNull(reader.GetOrdinal("prtMibLang")))?null:(System.String)reader["prtMibLang"];
			entity.PrtMibCountry = (reader.IsDBNull(reader.GetOrdinal("prtMibCountry")))?null:(System.String)reader["prtMibCountry"];
			entity.PrtConsoleLang = (reader.IsDBNull(reader.GetOrdinal("prtConsoleLang")))?null:(System.String)reader["prtConsoleLang"];
			entity.PrtConsoleCountry = (reader.IsDBNull(reader.GetOrdinal("prtConsoleCountry")))?null:(System.String)reader["prtConsoleCountry"];
			entity.PrtPowerOnCnt = (System.Int64)reader["prtPowerOnCnt"];
			entity.PrtMarkerMarkTech = (System.Int32)reader["prtMarkerMarkTech"];
			entity.IfDescr = (reader.IsDBNull(reader.GetOrdinal("ifDescr")))?null:(System.String)reader["ifDescr"];
			entity.IPXNetwork = (reader.IsDBNull(reader.GetOrdinal("IPXNetwork")))?null:(System.String)reader["IPXNetwork"];
			entity.IPXAddress = (reader.IsDBNull(reader.GetOrdinal("IPXAddress")))?null:(System.String)reader["IPXAddress"];
			entity.IPXServiceName = (reader.IsDBNull(reader.GetOrdinal("IPXServiceName")))?null:(System.String)reader["IPXServiceName"];
			entity.Manufacturer = (reader.IsDBNull(reader.GetOrdinal("Manufacturer")))?null:(System.Int32?)reader["Manufacturer"];
			entity.Model = (reader.IsDBNull(reader.GetOrdinal("Model")))?null:(System.String)reader["Model"];
			entity.SerialNumber = (reader.IsDBNull(reader.GetOrdinal("SerialNumber")))?null:(System.String)reader["SerialNumber"];
			entity.ServiceTag = (reader.IsDBNull(reader.GetOrdinal("ServiceTag")))?null:(System.String)reader["ServiceTag"];
			entity.Firmware = (reader.IsDBNull(reader.GetOrdinal("Firmware")))?null:(System.String)reader["Firmware"];
			entity.TimeZone = (reader.IsDBNull(reader.GetOrdinal("timeZone")))?null:(System.String)reader["timeZone"];
			entity.DNSName = (reader.IsDBNull(reader.GetOrdinal("DNSName")))?null:(System.String)reader["DNSName"];
			entity.WebEnabled = (System.Int32)reader["webEnabled"];
			entity.HttpsEnabled = (System.Int32)reader["HttpsEnabled"];
			entity.AdvFinisherInstalled = (System.Int32)reader["advFinisherInstalled"];
			entity.AdvFinisherProperties = (reader.IsDBNull(reader.GetOrdinal("advFinisherProperties")))?null:(System.Int32?)reader["advFinisherProperties"];
			entity.ScanInstalled = (System.Int32)reader["scanInstalled"];
			entity.ScanFileCapable = (System.Int32)reader["scanFileCapable"];
			entity.ScanEmailCapable = (System.Int32)reader["scanEmailCapable"];
			entity.ScanLanFaxCapable = (System.Int32)reader["scanLanFaxCapable"];
			entity.ScanIFaxCapable = (System.Int32)reader["scanIFaxCapable"];
			entity.FaxInstalled = (System.Int32)reader["faxInstalled"];
			entity.FaxCapable = (System.Int32)reader["faxCapable"];
			entity.FaxDescr = (reader.IsDBNull(reader.GetOrdinal("faxDescr")))?null:(System.String)reader["faxDescr"];
			entity.FaxPhoneNumber = (reader.IsDBNull(reader.GetOrdinal("faxPhoneNumber")))?null:(System.String)reader["faxPhoneNumber"];
			entity.FaxStatus = (reader.IsDBNull(reader.GetOrdinal("faxStatus")))?null:(System.Int32?)reader["faxStatus"];
			entity.TrapsInstalled = (System.Int32)reader["trapsInstalled"];
			entity.TrapsCapable = (System.Int32)reader["trapsCapable"];
			entity.TrapsErrorCode = (System.Int32)reader["trapsErrorCode"];
			entity.DetailUsageCntSupported = (System.Int32)reader["detailUsageCntSupported"];
			entity.LastDataRetrieval = (reader.IsDBNull(reader.GetOrdinal("lastDataRetrieval")))?null:(System.DateTime?)reader["lastDataRetrieval"];
			entity.ColorPPM = (reader.IsDBNull(reader.GetOrdinal("ColorPPM")))?null:(System.Int32?)reader["ColorPPM"];
			entity.SubnetMask = (reader.IsDBNull(reader.GetOrdinal("SubnetMask")))?null:(System.String)reader["SubnetMask"];
			entity.SubnetMaskCalc = (reader.IsDBNull(reader.GetOrdinal("SubnetMaskCalc")))?null:(System.Boolean?)reader["SubnetMaskCalc"];
			entity.GatewayAddress = (reader.IsDBNull(reader.GetOrdinal("GatewayAddress")))?null:(System.String)reader["GatewayAddress"];
			entity.CustomerAssetNumber = (reader.IsDBNull(reader.GetOrdinal("CustomerAssetNumber")))?null:(System.String)reader["CustomerAssetNumber"];
			entity.ObrefenAssetNumber = (reader.IsDBNull(reader.GetOrdinal("ObrefenAssetNumber")))?null:(System.String)reader["ObrefenAssetNumber"];
			entity.UseSnmpV3 = (reader.IsDBNull(reader.GetOrdinal("UseSnmpV3")))?null:(System.Boolean?)reader["UseSnmpV3"];
			entity.DiscoveryProtocol = (reader.IsDBNull(reader.GetOrdinal("DiscoveryProtocol")))?null:(System.Int32?)reader["DiscoveryProtocol"];
			entity.ScanStatus = (reader.IsDBNull(reader.GetOrdinal("ScanStatus")))?null:(System.Int32?)reader["ScanStatus"];
			entity.ScanDescr = (reader.IsDBNull(reader.GetOrdinal("ScanDescr")))?null:(System.String)reader["ScanDescr"];
			entity.IpAddressSource = (System.Int32)reader["ipAddressSource"];
			entity.OldMacAddress = (System.String)reader["OldMacAddress"];
			entity.MacAddressChanged = (System.Boolean)reader["MacAddressChanged"];
			entity.PrinterUID = (System.Guid)reader["PrinterUID"];
			entity.JBAConfigured = (System.Int32)reader["JBAConfigured"];
			entity.TimeOutCount = (System.Int64)reader["TimeOutCount"];
			entity.NicFirmware = (reader.IsDBNull(reader.GetOrdinal("nicFirmware")))?null:(System.String)reader["nicFirmware"];
			entity.NicModel = (reader.IsDBNull(reader.GetOrdinal("nicModel")))?null:(System.String)reader["nicModel"];
			entity.ActingAsRouter = (reader.IsDBNull(reader.GetOrdinal("actingAsRouter")))?null:(System.Int32?)reader["actingAsRouter"];
			entity.IPv4 = (reader.IsDBNull(reader.GetOrdinal("IPv4")))?null:(System.String)reader["IPv4"];
			entity.LastKnownIPv4 = (System.String)reader["LastKnownIPv4"];
			entity.IPv6 = (reader.IsDBNull(reader.GetOrdinal("IPv6")))?null:(System.String)reader["IPv6"];
			entity.LastKnownIPv6 = (System.String)reader["LastKnownIPv6"];
			entity.IPv6Prefix = (System.Int32)reader["IPv6Prefix"];
			entity.IPv6NetworkAddress = (System.String)reader["IPv6NetworkAddress"];
			entity.FirmWareUpgradeEnabled = (System.Int32)reader["FirmWareUpgradeEnabled"];
			entity.BasicMeterReadDate = (reader.IsDBNull(reader.GetOrdinal("BasicMeterReadDate")))?null:(System.DateTime?)reader["BasicMeterReadDate"];
			entity.PagePackPINCapable = (System.Int32)reader["pagePackPINCapable"];
			entity.PagePackPINEnabled = (System.Int32)reader["pagePackPINEnabled"];
			entity.PagePackPINService = (System.Int32)reader["pagePackPINService"];
			entity.DnsReverseLookupSucceeded = (reader.IsDBNull(reader.GetOrdinal("DnsReverseLookupSucceeded")))?null:(System.Boolean?)reader["DnsReverseLookupSucceeded"];
			entity.FaxPhoneNumber2 = (reader.IsDBNull(reader.GetOrdinal("faxPhoneNumber2")))?null:(System.String)reader["faxPhoneNumber2"];
			entity.PrtLUIKeyboardLang = (reader.IsDBNull(reader.GetOrdinal("prtLUIKeyboardLang")))?null:(System.String)reader["prtLUIKeyboardLang"];
			entity.PrtAllowFeatureInstallationFile = (reader.IsDBNull(reader.GetOrdinal("prtAllowFeatureInstallationFile")))?Convert.ToInt32(-1):(System.Int32)reader["prtAllowFeatureInstallationFile"];
			entity.prtBillingConfiguration = (reader.IsDBNull(reader.GetOrdinal("prtBillingConfiguration")))?Convert.ToInt32(-1):(System.Int32)reader["prtBillingConfiguration"];
			entity.prtBillingImpressions = (reader.IsDBNull(reader.GetOrdinal("prtBillingImpressions")))?Convert.ToInt32(-1):(System.Int32)reader["prtBillingImpressions"];
			entity.RemoteConsolePanelValue = (reader.IsDBNull(reader.GetOrdinal("RemoteConsolePanelValue")))?Convert.ToInt32(-1):(System.Int32)reader["RemoteConsolePanelValue"];
			entity.CloneFileEnabled = (System.Int32)reader["CloneFileEnabled"];
			entity.FirmwarePatchVersion = (reader.IsDBNull(reader.GetOrdinal("FirmwarePatchVersion")))?null:(System.String)reader["FirmwarePatchVersion"];
			// After a refresh the entity counts as Unchanged, so any edits made before the refresh
			// are dropped.
			entity.AcceptChanges();
		}
		
		///<summary>
		/// Refreshes the <see cref="DiscoveryData"/> object from the <see cref="DataSet"/>.
		///</summary>
		/// <param name="dataSet">A <see cref="System.Data.DataSet"/> instance.</param>
		/// <param name="entity">The <see cref="DiscoveryData"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, DiscoveryData entity)
		{
			// Only the first row of the first table is used. An empty table makes Rows[0] throw
			// rather than return.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			// In a DataRow a database NULL shows up as DBNull.Value, which Convert.IsDBNull
			// detects before the cast.
			entity.IpAddressInt = Convert.IsDBNull(dataRow["ipAddressInt"]) ? null : (System.Byte[])dataRow["ipAddressInt"];
			entity.IpAddressDecimal = Convert.IsDBNull(dataRow["ipAddressDecimal"]) ? null : (System.String)dataRow["ipAddressDecimal"];
			entity.DeviceType = (System.Int32)dataRow["deviceType"];
			entity.MACAddress = Convert.IsDBNull(dataRow["MACAddress"]) ? null : (System.String)dataRow["MACAddress"];
			entity.SysDescr = Convert.IsDBNull(dataRow["sysDescr"]) ? null : (System.String)dataRow["sysDescr"];
			entity.SysObjectID = Convert.IsDBNull(dataRow["sysObjectID"]) ? null : (System.String)dataRow["sysObjectID"];
			entity.SysName = Convert.IsDBNull(dataRow["sysName"]) ? null : (System.String)dataRow["sysName"];
			entity.SysLocation = Convert.IsDBNull(dataRow["sysLocation"]) ? null : (System.String)dataRow["sysLocation"];
			entity.SysContact = Convert.IsDBNull(dataRow["sysContact"]) ? null : (System.String)dataRow["sysContact"];
			entity.SysUptime = Convert.IsDBNull(dataRow["sysUptime"]) ? null : (System.DateTime?)dataRow["sysUptime"];
			entity.HrDeviceStatus = Convert.IsDBNull(dataRow["hrDeviceStatus"]) ? null : (System.Int32?)dataRow["hrDeviceStatus"];
			entity.HrPrinterStatus = Convert.IsDBNull(dataRow["hrPrinterStatus"]) ? null : (System.Int32?)dataRow["hrPrinterStatus"];
			entity.HrPrinterDetectedErrorState = Convert.IsDBNull(dataRow["hrPrinterDetectedErrorState"]) ? null : (System.Int32?)dataRow["hrPrinterDetectedErrorState"];
			entity.HrDeviceDescr = Convert.IsDBNull(dataRow["hrDeviceDescr"]) ? null : (System.String)dataRow["hrDeviceDescr"];
			entity.HrDeviceIndex = Convert.IsDBNull(dataRow["hrDeviceIndex"]) ? null : (System.Int32?)dataRow["hrDeviceIndex"];
			entity.HrMemSize = (System.Int32)dataRow["hrMemSize"];
			entity.FixedDiskPresent = (System.Int32)dataRow["fixedDiskPresent"];
			entity.FixedDiskSize = (System.Int64)dataRow["fixedDiskSize"];
			entity.DiscoveryDate = Convert.IsDBNull(dataRow["discoveryDate"]) ? null : (System.DateTime?)dataRow["discoveryDate"];
			entity.LastCommunication = Convert.IsDBNull(dataRow["lastCommunication"]) ? null : (System.DateTime?)dataRow["lastCommunication"];
			entity.GetCommunityString = Convert.IsDBNull(dataRow["GetCommunityString"]) ? null : (System.String)dataRow["GetCommunityString"];
			entity.SetCommunityString = Convert.IsDBNull(dataRow["SetCommunityString"]) ? null : (System.String)dataRow["SetCommunityString"];
			entity.TrapCommunityString = Convert.IsDBNull(dataRow["TrapCommunityString"]) ? null : (System.String)dataRow["TrapCommunityString"];
			entity.Subnet = Convert.IsDBNull(dataRow["Subnet"]) ? null : (System.String)dataRow["Subnet"];
			entity.HasBeenImported = (System.Boolean)dataRow["HasBeenImported"];
			entity.ImportReason = (System.Int32)dataRow["importReason"];
			entity.PostProcessReason = (System.Int32)dataRow["postProcessReason"];
			entity.ColorSupport = (System.Int32)dataRow["ColorSupport"];
			entity.PPM = (System.Int32)dataRow["PPM"];
			entity.PageCount = (System.Int64)dataRow["pageCount"];
			entity.PageCountUnit = (System.Int32)dataRow["pageCountUnit"];
			entity.Duplexsupport = (System.Int32)dataRow["Duplexsupport"];
			entity.PrtMibLang = Convert.IsDBNull(dataRow["prtMibLang"]) ? null : (System.String)dataRow["prtMibLang"];
			entity.PrtMibCountry = Convert.IsDBNull(dataRow["prtMibCountry"]) ? null : (System.String)dataRow["prtMibCountry"];
			entity.PrtConsoleLang = Convert.IsDBNull(dataRow["prtConsoleLang"]) ? null : (System.String)dataRow["prtConsoleLang"];
			entity.PrtConsoleCountry = Convert.IsDBNull(dataRow["prtConsoleCountry"]) ? null : (System.String)dataRow["prtConsoleCountry"];
			entity.PrtPowerOnCnt = (System.Int64)dataRow["prtPowerOnCnt"];
			entity.PrtMarkerMarkTech = (System.Int32)dataRow["prtMarkerMarkTech"];
			entity.IfDescr = Convert.IsDBNull(dataRow["ifDescr"]) ? null : (System.String)dataRow["ifDescr"];
			entity.IPXNetwork = Convert.IsDBNull(dataRow["IPXNetwork"]) ? null : (System.String)dataRow["IPXNetwork"];
			entity.IPXAddress = Convert.IsDBNull(dataRow["IPXAddress"]) ? null : (System.String)dataRow["IPXAddress"];
			entity.IPXServiceName = Convert.IsDBNull(dataRow["IPXServiceName"]) ? null : (System.String)dataRow["IPXServiceName"];
			entity.Manufacturer = Convert.IsDBNull(dataRow["Manufacturer"]) ? null : (System.Int32?)dataRow["Manufacturer"];
			entity.Model = Convert.IsDBNull(dataRow["Model"]) ? null : (System.String)dataRow["Model"];
			entity.SerialNumber = Convert.IsDBNull(dataRow["SerialNumber"]) ? null : (System.String)dataRow["SerialNumber"];
			entity.ServiceTag = Convert.IsDBNull(dataRow["ServiceTag"]) ? null : (System.String)dataRow["ServiceTag"];
			entity.Firmware = Convert.IsDBNull(dataRow["Firmware"]) ? null : (System.String)dataRow["Firmware"];
			entity.TimeZone = Convert.IsDBNull(dataRow["timeZone"]) ? null : (System.String)dataRow["timeZone"];
			entity.DNSName = Convert.IsDBNull(dataRow["DNSName"]) ? null : (System.String)dataRow["DNSName"];
			entity.WebEnabled = (System.Int32)dataRow["webEnabled"];
			entity.HttpsEnabled = (System.Int32)dataRow["HttpsEnabled"];
			entity.AdvFinisherInstalled = (System.Int32)dataRow["advFinisherInstalled"];
			entity.AdvFinisherProperties = Convert.IsDBNull(dataRow["advFinisherProperties"]) ? null : (System.Int32?)dataRow["advFinisherProperties"];
			entity.ScanInstalled = (System.Int32)dataRow["scanInstalled"];
			entity.ScanFileCapable = (System.Int32)dataRow["scanFileCapable"];
			entity.ScanEmailCapable = (System.Int32)dataRow["scanEmailCapable"];
			entity.ScanLanFaxCapable = (System.Int32)dataRow["scanLanFaxCapable"];
			entity.ScanIFaxCapable = (System.Int32)dataRow["scanIFaxCapable"];
			entity.FaxInstalled = (System.Int32)dataRow["faxInstalled"];
			entity.FaxCapable = (System.Int32)dataRow["faxCapable"];
			entity.FaxDescr = Convert.IsDBNull(dataRow["faxDescr"]) ? null : (System.String)dataRow["faxDescr"];
			entity.FaxPhoneNumber = Convert.IsDBNull(dataRow["faxPhoneNumber"]) ? null : (System.String)dataRow["faxPhoneNumber"];
			entity.FaxStatus = Convert.IsDBNull(dataRow["faxStatus"]) ? null : (System.Int32?)dataRow["faxStatus"];
			entity.TrapsInstalled = (System.Int32)dataRow["trapsInstalled"];
			entity.TrapsCapable = (System.Int32)dataRow["trapsCapable"];
			entity.TrapsErrorCode = (System.Int32)dataRow["trapsErrorCode"];
			entity.DetailUsageCntSupported = (System.Int32)dataRow["detailUsageCntSupported"];
			entity.LastDataRetrieval = Convert.IsDBNull(dataRow["lastDataRetrieval"]) ? null : (System.DateTime?)dataRow["lastDataRetrieval"];
			entity.ColorPPM = Convert.IsDBNull(dataRow["ColorPPM"]) ? null : (System.Int32?)dataRow["ColorPPM"];
			entity.SubnetMask = Convert.IsDBNull(dataRow["SubnetMask"]) ? null : (System.String)dataRow["SubnetMask"];
			entity.SubnetMaskCalc = Convert.IsDBNull(dataRow["SubnetMaskCalc"]) ? null : (System.Boolean?)dataRow["SubnetMaskCalc"];
			entity.GatewayAddress = Convert.IsDBNull(dataRow["GatewayAddress"]) ? null : (System.String)dataRow["GatewayAddress"];
			entity.CustomerAssetNumber = Convert.IsDBNull(dataRow["CustomerAssetNumber"]) ? null : (System.String)dataRow["CustomerAssetNumber"];
			entity.ObrefenAssetNumber = Convert.IsDBNull(dataRow["ObrefenAssetNumber"]) ? null : (System.String)dataRow["ObrefenAssetNumber"];
			entity.UseSnmpV3 = Convert.IsDBNull(dataRow["UseSnmpV3"]) ? null : (System.Boolean?)dataRow["UseSnmpV3"];
			entity.DiscoveryProtocol = Convert.IsDBNull(dataRow["DiscoveryProtocol"]) ? null : (System.Int32?)dataRow["DiscoveryProtocol"];
			entity.ScanStatus = Convert.IsDBNull(dataRow["ScanStatus"]) ? null : (System.Int32?)dataRow["ScanStatus"];
			entity.ScanDescr = Convert.IsDBNull(dataRow["ScanDescr"]) ? null : (System.String)dataRow["ScanDescr"];
			entity.IpAddressSource = (System.Int32)dataRow["ipAddressSource"];
			entity.OldMacAddress = (System.String)dataRow["OldMacAddress"];
			entity.MacAddressChanged = (System.Boolean)dataRow["MacAddressChanged"];
			entity.PrinterUID = (System.Guid)dataRow["PrinterUID"];
			entity.JBAConfigured = (System.Int32)dataRow["JBAConfigured"];
			entity.TimeOutCount = (System.Int64)dataRow["TimeOutCount"];
			entity.NicFirmware = Convert.IsDBNull(dataRow["nicFirmware"]) ? null : (System.String)dataRow["nicFirmware"];
			entity.NicModel = Convert.IsDBNull(dataRow["nicModel"]) ? null : (System.String)dataRow["nicModel"];
			entity.ActingAsRouter = Convert.IsDBNull(dataRow["actingAsRouter"]) ? null : (System.Int32?)dataRow["actingAsRouter"];
			entity.IPv4 = Convert.IsDBNull(dataRow["IPv4"]) ? null : (System.String)dataRow["IPv4"];
			entity.LastKnownIPv4 = (System.String)dataRow["LastKnownIPv4"];
			entity.IPv6 = Convert.IsDBNull(dataRow["IPv6"]) ? null : (System.String)dataRow["IPv6"];
			entity.LastKnownIPv6 = (System.String)dataRow["LastKnownIPv6"];
			entity.IPv6Prefix = (System.Int32)dataRow["IPv6Prefix"];
			entity.IPv6NetworkAddress = (System.String)dataRow["IPv6NetworkAddress"];
			entity.FirmWareUpgradeEnabled = (System.Int32)dataRow["FirmWareUpgradeEnabled"];
			entity.BasicMeterReadDate = Convert.IsDBNull(dataRow["BasicMeterReadDate"]) ? null : (System.DateTime?)dataRow["BasicMeterReadDate"];
			entity.PagePackPINCapable = (System.Int32)dataRow["pagePackPINCapable"];
			entity.PagePackPINEnabled = (System.Int32)dataRow["pagePackPINEnabled"];
			entity.PagePackPINService = (System.Int32)dataRow["pagePackPINService"];
			entity.DnsReverseLookupSucceeded = Convert.IsDBNull(dataRow["DnsReverseLookupSucceeded"]) ? null : (System.Boolean?)dataRow["DnsReverseLookupSucceeded"];
			entity.FaxPhoneNumber2 = Convert.IsDBNull(dataRow["faxPhoneNumber2"]) ? null : (System.String)dataRow["faxPhoneNumber2"];
			entity.PrtLUIKeyboardLang = Convert.IsDBNull(dataRow["prtLUIKeyboardLang"]) ? null : (System.String)dataRow["prtLUIKeyboardLang"];
			entity.PrtAllowFeatureInstallationFile = Convert.IsDBNull(dataRow["prtAllowFeatureInstallationFile"]) ? Convert.ToInt32(-1) : (System.Int32)dataRow["prtAllowFeatureInstallationFile"];
			entity.prtBillingConfiguration = Convert.IsDBNull(dataRow["prtBillingConfiguration"]) ? Convert.ToInt32(-1) : (System.Int32)dataRow["prtBillingConfiguration"];
			entity.prtBillingImpressions = Convert.IsDBNull(dataRow["prtBillingImpressions"]) ? Convert.ToInt32(-1) : (System.Int32)dataRow["prtBillingImpressions"];
			entity.RemoteConsolePanelValue = Convert.IsDBNull(dataRow["RemoteConsolePanelValue"]) ? Convert.ToInt32(-1) : (System.Int32)dataRow["RemoteConsolePanelValue"];
			entity.CloneFileEnabled = (System.Int32)dataRow["CloneFileEnabled"];
			entity.FirmwarePatchVersion = Convert.IsDBNull(dataRow["FirmwarePatchVersion"]) ? null : (System.String)dataRow["FirmwarePatchVersion"];
			// As with the reader overload, the refreshed values become the accepted baseline.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IDeepLoadable"/> object to the given <see cref="DeepLoadType"/> using <see cref="DataRepository"/>.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">The <see cref="DiscoveryData"/> object to load.</param>
		/// <param name="deep">Indicates if the entity should be deep loaded or shallow loaded</param>
		/// <param name="deepLoadType">Indicates the type of deep loading enumeration to use.</param>
		/// <param name="childTypes">Indicates the child Types to include or exclude from deep loading when using <see cref="DeepLoadType.IncludeChildren"/> or <see cref="DeepLoadType.ExcludeChildren"/> DeepLoad Type.</param>
		/// <param name="innerList">A collection of already loaded entities from parent objects - used to save db calls on 'ier saves and deep saves etc</param>
		/// <remarks>This method is used by DeepLoad. It gets all child property types one level deep only.</remarks>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns at once, so callers may pass an unresolved reference.
			if (entity == null)
				return;
			
			#region Manufacturer
			// The parent Manufacturer is loaded only when nothing is attached yet, so a
			// ManufacturerSource the caller has already set is never replaced.
			if (CanDeepLoad(entity, "Manufacturer|ManufacturerSource", deepLoadType, innerList) 
				&& entity.ManufacturerSource == null)
			{
				object[] pkItems = new object[1];
				// A null Manufacturer foreign key is looked up as 0, so a device with no
				// manufacturer resolves to whatever entity or row has key 0, or to none.
				pkItems[0] = entity.Manufacturer ?? default(System.Int32);
				// The entity store is checked first, and the database is queried only when the
				// manufacturer is not already tracked.
				Obrefen.CWW.DiscoveryDb.Entities.Manufacturer tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.Manufacturer>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.Manufacturer), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.ManufacturerSource = tmpEntity;
				else
					entity.ManufacturerSource = DataRepository.ManufacturerProvider.GetByM_manufacturerID(transactionManager, (entity.Manufacturer ?? default(System.Int32)));
				
				if (deep && entity.ManufacturerSource != null)
				{
					// SkipChildren is set only around the parent's deep load, so the manufacturer
					// does not load its own child collections, which could lead back to this
					// entity. It is reset right afterwards for the children below.
					innerList.SkipChildren = true;
					DataRepository.ManufacturerProvider.DeepLoad(transactionManager, entity.ManufacturerSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			// Each child is fetched now, but its own deep load is queued under the property name
			// and run only after every direct child is attached. Each name is added once, because
			// a duplicate key in Add would throw.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();
			
			#region PrinterAdminCollection
			if (CanDeepLoad(entity, "PrinterAdmin|PrinterAdmin", deepLoadType, innerList))
			{
				// PrinterAdmin is a one-to-one child fetched by this entity's primary key, so it
				// is queued only when a row exists.
				entity.PrinterAdmin = DataRepository.PrinterAdminProvider.GetByPrimaryKey(transactionManager, entity.PrimKey);
				if (deep && entity.PrinterAdmin != null)
				{
					deepHandles.Add("PrinterAdmin",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin>) DataRepository.PrinterAdminProvider.DeepLoad,
						new object[] { transactionManager, entity.PrinterAdmin, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region OpenPortsCollection
			if (CanDeepLoad(entity, "List<OpenPorts>|OpenPortsCollection", deepLoadType, innerList))
			{
				entity.OpenPortsCollection = DataRepository.OpenPortsProvider.GetByDiscoveryDataID(transactionManager, entity.PrimKey);
				// Collections are queued for deep loading only when they hold items. This also
				// assumes the Get call returns an empty list rather than null, or Count would
				// throw.
				if (deep && entity.OpenPortsCollection.Count > 0)
				{
					deepHandles.Add("OpenPortsCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.OpenPorts>) DataRepository.OpenPortsProvider.DeepLoad,
						new object[] { transactionManager, entity.OpenPortsCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region DiscoveredByCollection
			if (CanDeepLoad(entity, "List<DiscoveredBy>|DiscoveredByCollection", deepLoadType, innerList))
			{
				entity.DiscoveredByCollection = DataRepository.DiscoveredByProvider.GetByDeviceDataPK(transactionManager, entity.PrimKey);
				if (deep && entity.DiscoveredByCollection.Count > 0)
				{
					deepHandles.Add("DiscoveredByCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy>) DataRepository.DiscoveredByProvider.DeepLoad,
						new object[] { transactionManager, entity.DiscoveredByCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region XcmDetailTableCollection
			if (CanDeepLoad(entity, "List<XcmDetailTable>|XcmDetailTableCollection", deepLoadType, innerList))
			{
				entity.XcmDetailTableCollection = DataRepository.XcmDetailTableProvider.GetByDiscoveryDataFK(transactionManager, entity.PrimKey);
				if (deep && entity.XcmDetailTableCollection.Count > 0)
				{
					deepHandles.Add("XcmDetailTableCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable>) DataRepository.XcmDetailTableProvider.DeepLoad,
						new object[] { transactionManager, entity.XcmDetailTableCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region XcmDevDetailTableCollection
			if (CanDeepLoad(entity, "List<XcmDevDetailTable>|XcmDevDetailTableCollection", deepLoadType, innerList))
			{
				entity.XcmDevDetailTableCollection = DataRepository.XcmDevDetailTableProvider.GetByDiscoveryDataFK(transactionManager, entity.PrimKey);
				if (deep && entity.XcmDevDetailTableCollection.Count > 0)
				{
					deepHandles.Add("XcmDevDetailTableCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable>) DataRepository.XcmDevDetailTableProvider.DeepLoad,
						new object[] { transactionManager, entity.XcmDevDetailTableCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region XcmSvcMonServiceTableCollection
			if (CanDeepLoad(entity, "List<XcmSvcMonServiceTable>|XcmSvcMonServiceTableCollection", deepLoadType, innerList))
			{
				entity.XcmSvcMonServiceTableCollection = DataRepository.XcmSvcMonServiceTableProvider.GetByDiscoveryDataFK(transactionManager, entity.PrimKey);
				if (deep && entity.XcmSvcMonServiceTableCollection.Count > 0)
				{
					deepHandles.Add("XcmSvcMonServiceTableCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable>) DataRepository.XcmSvcMonServiceTableProvider.DeepLoad,
						new object[] { transactionManager, entity.XcmSvcMonServiceTableCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region PrtMarkerColorantTableCollection
			if (CanDeepLoad(entity, "List<PrtMarkerColorantTable>|PrtMarkerColorantTableCollection", deepLoadType, innerList))
			{
				entity.PrtMarkerColorantTableCollection = DataRepository.PrtMarkerColorantTableProvider.GetByDiscoveryDataFK(transactionManager, entity.PrimKey);
				if (deep && entity.PrtMarkerColorantTableCollection.Count > 0)
				{
					deepHandles.Add("PrtMarkerColorantTableCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable>) DataRepository.PrtMarkerColorantTableProvider.DeepLoad,
						new object[] { transactionManager, entity.PrtMarkerColorantTableCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region TrapSubscribersCollection
			if (CanDeepLoad(entity, "List<TrapSubscribers>|TrapSubscribersCollection", deepLoadType, innerList))
			{
				entity.TrapSubscribersCollection = DataRepository.TrapSubscribersProvider.GetByDiscoveryDataID(transactionManager, entity.PrimKey);
				if (deep && entity.TrapSubscribersCollection.Count > 0)
				{
					deepHandles.Add("TrapSubscribersCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers>) DataRepository.TrapSubscribersProvider.DeepLoad,
						new object[] { transactionManager, entity.TrapSubscribersCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region SNMPv3Settings
			if (CanDeepLoad(entity, "SNMPv3Settings|SNMPv3Settings", deepLoadType, innerList))
			{
				// SNMPv3Settings shares this entity's primary key, like PrinterAdmin.
				entity.SNMPv3Settings = DataRepository.SNMPv3SettingsProvider.GetByPrimaryKey(transactionManager, entity.PrimKey);
				if (deep && entity.SNMPv3Settings != null)
				{
					deepHandles.Add("SNMPv3Settings",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<Obrefen.CWW.DiscoveryDb.Entities.SNMPv3Settings>) DataRepository.SNMPv3SettingsProvider.DeepLoad,
						new object[] { transactionManager, entity.SNMPv3Settings, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region MaintenanceAssistant
			if (CanDeepLoad(entity, "MaintenanceAssistant|MaintenanceAssistant", deepLoadType, innerList))
			{
				// MaintenanceAssistant is read as a single entity through its DiscoveryDataFK
				// column, not through a shared primary key.
				entity.MaintenanceAssistant = DataRepository.MaintenanceAssistantProvider.GetByDiscoveryDataFK(transactionManager, entity.PrimKey);
				if (deep && entity.MaintenanceAssistant != null)
				{
					deepHandles.Add("MaintenanceAssistant",
						new KeyValuePair<Delegate, object>((DeepLoadSingleHandle<Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant>) DataRepository.MaintenanceAssistantProvider.DeepLoad,
						new object[] { transactionManager, entity.MaintenanceAssistant, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			//Raise OnDeepLoad Event
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// The queued arrays line up with the parameters of each handle's DeepLoad
				// signature. DynamicInvoke binds them by position, so changing their order breaks
				// the call at run time.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		#endregion

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the DiscoveryData object with criteria based of the child 
		/// Type property array
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="IDeepSaveable"/> instance of the entity to save</param>
		/// <param name="deepSaveType">Type of deep save method to use</param>
		/// <param name="childTypes">Type array of child objects to save</param>
		/// <param name="innerList">A DeepSession instance to be able to know whether the object is already persisted when ManyToMany relationships are present</param>
		/// <returns>Returns true if operation succeeded</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false with nothing saved.
			if (entity == null)
				return false;
				
			#region Manufacturer
			
			// The parent is saved before this entity, so its generated M_manufacturerID can be
			// copied into the foreign key before the row is written.
			if (CanDeepSave(entity, "Manufacturer|ManufacturerSource", deepSaveType, innerList) 
				&& entity.ManufacturerSource != null)
			{
				DataRepository.ManufacturerProvider.Save(transactionManager, entity.ManufacturerSource);
				// The key is copied back because a manufacturer inserted just now only gets its ID
				// during Save.
				entity.Manufacturer = entity.ManufacturerSource.M_manufacturerID;
			}
			#endregion 
	
			// This entity must be saved before any child, because an insert is what assigns
			// PrimKey, and the children below copy it into their foreign keys.
			// A deleted parent is saved last instead, after its children.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
	
			//used for 'setting' delegates. Objects are only saved during
			//Business Rules (if autosave is true) or if user explicitly calls Save.
			//Reduces trips to the database. If N+1 (set through delegates), then try to grab the entity from the Entity store.
			// If all else fails then a call to the database is made.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate,object>();
			
			#region PrinterAdminCollection
			// Each one-to-one child takes the parent's key as its own primary key right before its
			// save, so it points at the row just written.
			if (CanDeepSave(entity.PrinterAdmin, "PrinterAdmin|PrinterAdmin", deepSaveType, innerList)
				&& entity.PrinterAdmin != null)
			{
				//update the Pk that may of been refreshed by inner list
 				entity.PrinterAdmin.PrimaryKey = entity.PrimKey;
 				
				DataRepository.PrinterAdminProvider.Save(transactionManager, entity.PrinterAdmin);
				deepHandles.Add(new DeepSaveSingleHandle<Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin>(DataRepository.PrinterAdminProvider.DeepSave),
					new object[] { transactionManager, entity.PrinterAdmin, deepSaveType, childTypes, innerList }
				);
			}
			#endregion 
			
			#region SNMPv3Settings
			if (CanDeepSave(entity.SNMPv3Settings, "SNMPv3Settings|SNMPv3Settings", deepSaveType, innerList)
				&& entity.SNMPv3Settings != null)
			{
				//update the Pk that may of been refreshed by inner list
 				entity.SNMPv3Settings.PrimaryKey = entity.PrimKey;
 				
				DataRepository.SNMPv3SettingsProvider.Save(transactionManager, entity.SNMPv3Settings);
				deepHandles.Add(new DeepSaveSingleHandle<Obrefen.CWW.DiscoveryDb.Entities.SNMPv3Settings>(DataRepository.SNMPv3SettingsProvider.DeepSave),
					new object[] { transactionManager, entity.SNMPv3Settings, deepSaveType, childTypes, innerList }
				);
			}
			#endregion 
			
			#region MaintenanceAssistant
			if (CanDeepSave(entity.MaintenanceAssistant, "MaintenanceAssistant|MaintenanceAssistant", deepSaveType, innerList)
				&& entity.MaintenanceAssistant != null)
			{
				//update the Pk that may of been refreshed by inner list
 				entity.MaintenanceAssistant.DiscoveryDataFK = entity.PrimKey;
 				
				// The MaintenanceAssistant is linked through DiscoveryDataFK rather than through
				// its primary key.
				DataRepository.MaintenanceAssistantProvider.Save(transactionManager, entity.MaintenanceAssistant);
				deepHandles.Add(new DeepSaveSingleHandle<Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant>(DataRepository.MaintenanceAssistantProvider.DeepSave),
					new object[] { transactionManager, entity.MaintenanceAssistant, deepSaveType, childTypes, innerList }
				);
			}
			#endregion 
			
			#region OpenPortsCollection
			if (CanDeepSave(entity.OpenPortsCollection, "List<OpenPorts>|OpenPortsCollection", deepSaveType, innerList))
			{
				//update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.OpenPorts child in entity.OpenPortsCollection)
				{
					// A child that references its own DiscoveryData object takes that object's
					// key. Otherwise it is bound to the entity being saved. This lets a child be
					// moved to another parent inside the same graph.
					if(child.DiscoveryDataIDSource != null)
					{
						child.DiscoveryDataID = child.DiscoveryDataIDSource.PrimKey;
					}
					else
					{
						child.DiscoveryDataID = entity.PrimKey;
					}
				}
				
				// The collection is saved whenever it has items or pending deletions, so removing
				// the last child still deletes its row.
				if (entity.OpenPortsCollection.Count > 0 || entity.OpenPortsCollection.DeletedItems.Count > 0)
				{
					DataRepository.OpenPortsProvider.Save(transactionManager, entity.OpenPortsCollection);
					
					// Deep saves of the children are queued and run only after every direct child
					// has been written, so grandchildren can rely on their parents' keys.
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.OpenPorts>(DataRepository.OpenPortsProvider.DeepSave),
						new object[] { transactionManager, entity.OpenPortsCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			#region DiscoveredByCollection
			if (CanDeepSave(entity.DiscoveredByCollection, "List<DiscoveredBy>|DiscoveredByCollection", deepSaveType, innerList))
			{
				//update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy child in entity.DiscoveredByCollection)
				{
					if(child.DeviceDataPKSource != null)
					{
						child.DeviceDataPK = child.DeviceDataPKSource.PrimKey;
					}
					else
					{
						child.DeviceDataPK = entity.PrimKey;
					}
				}
				
				if (entity.DiscoveredByCollection.Count > 0 || entity.DiscoveredByCollection.DeletedItems.Count > 0)
				{
					DataRepository.DiscoveredByProvider.Save(transactionManager, entity.DiscoveredByCollection);
					
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy>(DataRepository.DiscoveredByProvider.DeepSave),
						new object[] { transactionManager, entity.DiscoveredByCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			#region XcmDetailTableCollection
			if (CanDeepSave(entity.XcmDetailTableCollection, "List<XcmDetailTable>|XcmDetailTableCollection", deepSaveType, innerList))
			{
				//update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable child in entity.XcmDetailTableCollection)
				{
					if(child.DiscoveryDataFKSource != null)
					{
						child.DiscoveryDataFK = child.DiscoveryDataFKSource.PrimKey;
					}
					else
					{
						child.DiscoveryDataFK = entity.PrimKey;
					}
				}
				
				if (entity.XcmDetailTableCollection.Count > 0 || entity.XcmDetailTableCollection.DeletedItems.Count > 0)
				{
					DataRepository.XcmDetailTableProvider.Save(transactionManager, entity.XcmDetailTableCollection);
					
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable>(DataRepository.XcmDetailTableProvider.DeepSave),
						new object[] { transactionManager, entity.XcmDetailTableCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			#region XcmDevDetailTableCollection
			if (CanDeepSave(entity.XcmDevDetailTableCollection, "List<XcmDevDetailTable>|XcmDevDetailTableCollection", deepSaveType, innerList))
			{
				//update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable child in entity.XcmDevDetailTableCollection)
				{
					if(child.DiscoveryDataFKSource != null)
					{
						child.DiscoveryDataFK = child.DiscoveryDataFKSource.PrimKey;
					}
					else
					{
						child.DiscoveryDataFK = entity.PrimKey;
					}
				}
				
				if (entity.XcmDevDetailTableCollection.Count > 0 || entity.XcmDevDetailTableCollection.DeletedItems.Count > 0)
				{
					DataRepository.XcmDevDetailTableProvider.Save(transactionManager, entity.XcmDevDetailTableCollection);
					
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable>(DataRepository.XcmDevDetailTableProvider.DeepSave),
						new object[] { transactionManager, entity.XcmDevDetailTableCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			#region XcmSvcMonServiceTableCollection
			if (CanDeepSave(entity.XcmSvcMonServiceTableCollection, "List<XcmSvcMonServiceTable>|XcmSvcMonServiceTableCollection", deepSaveType, innerList))
			{
				//update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable child in entity.XcmSvcMonServiceTableCollection)
				{
					if(child.DiscoveryDataFKSource != null)
					{
						child.DiscoveryDataFK = child.DiscoveryDataFKSource.PrimKey;
					}
					else
					{
						child.DiscoveryDataFK = entity.PrimKey;
					}
				}
				
				if (entity.XcmSvcMonServiceTableCollection.Count > 0 || entity.XcmSvcMonServiceTableCollection.DeletedItems.Count > 0)
				{
					DataRepository.XcmSvcMonServiceTableProvider.Save(transactionManager, entity.XcmSvcMonServiceTableCollection);
					
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable>(DataRepository.XcmSvcMonServiceTableProvider.DeepSave),
						new object[] { transactionManager, entity.XcmSvcMonServiceTableCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			#region PrtMarkerColorantTableCollection
			if (CanDeepSave(entity.PrtMarkerColorantTableCollection, "List<PrtMarkerColorantTable>|PrtMarkerColorantTableCollection", deepSaveType, innerList))
			{
				//update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable child in entity.PrtMarkerColorantTableCollection)
				{
					if(child.DiscoveryDataFKSource != null)
					{
						child.DiscoveryDataFK = child.DiscoveryDataFKSource.PrimKey;
					}
					else
					{
						child.DiscoveryDataFK = entity.PrimKey;
					}
				}
				
				if (entity.PrtMarkerColorantTableCollection.Count > 0 || entity.PrtMarkerColorantTableCollection.DeletedItems.Count > 0)
				{
					DataRepository.PrtMarkerColorantTableProvider.Save(transactionManager, entity.PrtMarkerColorantTableCollection);
					
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable>(DataRepository.PrtMarkerColorantTableProvider.DeepSave),
						new object[] { transactionManager, entity.PrtMarkerColorantTableCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
			
			#region TrapSubscribersCollection
			if (CanDeepSave(entity.TrapSubscribersCollection, "List<TrapSubscribers>|TrapSubscribersCollection", deepSaveType, innerList))
			{
				//update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers child in entity.TrapSubscribersCollection)
				{
					if(child.DiscoveryDataIDSource != null)
					{
						child.DiscoveryDataID = child.DiscoveryDataIDSource.PrimKey;
					}
					else
					{
						child.DiscoveryDataID = entity.PrimKey;
					}
				}
				
				if (entity.TrapSubscribersCollection.Count > 0 || entity.TrapSubscribersCollection.DeletedItems.Count > 0)
				{
					DataRepository.TrapSubscribersProvider.Save(transactionManager, entity.TrapSubscribersCollection);
					
					deepHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers>(DataRepository.TrapSubscribersProvider.DeepSave),
						new object[] { transactionManager, entity.TrapSubscribersCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 
	
			//Raise the DeepSave Event
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				// Handles run in the order they were added, which is the order of the regions
				// above. The argument arrays must match each DeepSave signature, because
				// DynamicInvoke checks them only at run time.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			
			// True is returned once the loop finishes. A failure inside Save or a deep save comes
			// out as an exception, not as false.
			return true;
		}
		#endregion
	} // end class
	#endregion
} // end namespace
