using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	///The Base Service layer class for <see cref='ComputerOSTypesService'/> for the <see cref='DiscoveryDb'/> database.
	///</summary>
    [DataObject]
	[CLSCompliant(true)]
	public class ComputerOSTypesServiceBase : ServiceBase<ComputerOSTypes, ComputerOSTypesKey>
	{		
		#region Statics
		///<summary>
		/// Serves as a place to set auditing context information, etc.
		/// If it is not initialized at the time of service construction,
		/// a new one of the proper type will be constructed then, and it will be assigned to the Current connection scope.
		///</summary>		
		public static SecurityContext<ComputerOSTypes> SecurityContext
		{
			// One static context is shared by every instance and thread of this service, so
			// settings on it affect all callers.
			get { return securityContext; }
		 }
 		
		#endregion Statics
		
		#region Constructor
		///<summary>
		/// Creates a new <see cref="ComputerOSTypesServiceBase"/> class.
		///</summary>
		public ComputerOSTypesServiceBase() : base()
		{}
		#endregion Constructor
		#region Factory Methods
		
		///<summary>
		/// A convenient Factory method that sets the properties specified.
		/// This method does not persist the data store, so use Save() method to persist.
		///</summary>
		///<returns>An instance of the <see cref="ComputerOSTypes"/> Entity.</returns>
		public static ComputerOSTypes CreateComputerOSTypes(int os_OSTypeID, string os_OSTypeStr)
		{
			// Only builds the entity in memory; nothing is written until Save or Insert is called.
			ComputerOSTypes newComputerOSTypes = new ComputerOSTypes();
			newComputerOSTypes.Os_OSTypeID = os_OSTypeID;
			newComputerOSTypes.Os_OSTypeStr = os_OSTypeStr;
			return newComputerOSTypes;
		}
		
		#endregion
		
		#region Get By Foreign Key Methods
			
		#region Get By Primary Key Methods
		
		///<summary>
		/// Gets a record from the ComputerOSTypes table through a ComputerOSTypesKey key
		///</summary>
		/// <param name="key">The ComputerOSTypesKey key to retrieve a record.</param>
		/// <returns>A <see cref="ComputerOSTypes"/> from the database if a match was found; otherwise a null reference.</returns>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override ComputerOSTypes Get(ComputerOSTypesKey key)
		{
			// Only the id is taken from the key. A null key throws NullReferenceException before
			// authorization is checked.
			return GetByOs_OSTypeID(key.Os_OSTypeID);
		}
		
		///<summary>
		/// Gets rows from the ComputerOSTypes table through the ComputerOSTypes_OSTypeID Index.
		///</summary>
		///<returns>A <see cref="ComputerOSTypes"/> from the database using the supplied key values.</returns>
		/// <param name="os_OSTypeID">The os_OSTypeID.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual ComputerOSTypes GetByOs_OSTypeID(int os_OSTypeID)
		{
			int count = -1;
			// Returns at most defaultMaxRecords rows; totalCount is discarded. Since this looks up
			// by the primary key, a single row is expected.
			return GetByOs_OSTypeID(os_OSTypeID, 0,defaultMaxRecords, out count);
	
		}
		/// <summary>
		/// 	Gets rows from the ComputerOSTypes table through the ComputerOSTypes_OSTypeID Index.
		/// </summary>
		/// <remarks>
		///<code>
		///bool moreRows = true;
		///int start = 0;
		///
		/// // chunk through result set by 1000 records
		///int totalCount = -1;
		///while (moreRows)
		///{
		///    TList&lt;ComputerOSTypes&gt; results = ComputerOSTypesService.GetByOs_OSTypeID(os_OSTypeID, start, start + 1000, out totalCount);
		///    // do something with results

		///    foreach (ComputerOSTypes entity in results) 
		///    {
		///        // do something
		///    }
		///    moreRows = results.Count > (start + 1000);
		///    start += 1000;
		///}
		///</code>
		/// </remarks>
		/// <returns>A <see cref="ComputerOSTypes"/> from the database using the supplied key values with supporting paging values.</returns>
		/// <param name="os_OSTypeID">The os_OSTypeID.</param>
		/// <param name="start">A <see cref="System.Int32"/> for the 0-based row start index.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> to indicate the number of rows requested.</param>
		/// <param name='totalCount'>An <see cref="System.Int32"/> for the total rows that match the query.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual ComputerOSTypes GetByOs_OSTypeID(int os_OSTypeID, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked per method name, so each overload that reaches the data
			// layer needs its own permission entry.
			SecurityContext.IsAuthorized("GetByOs_OSTypeID");
			// -1 is what the caller sees when an exception is swallowed before the provider sets
			// the count.
			totalCount = -1;
			ComputerOSTypes retValue = null;
			TransactionManager transactionManager = null;
			try
			{
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // Reads pass the same transaction manager as writes, so a lookup inside a caller's
                // open transaction sees that transaction's uncommitted rows. This method never
                // commits, so a transaction it opens is left to the connection scope.
                retValue = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.GetByOs_OSTypeID(transactionManager, os_OSTypeID, start, pageLength, out totalCount);
			}
			catch (Exception err)
			{
				// Rollback runs before the policy decides whether to rethrow, so the transaction
				// is undone even when the error is swallowed. Because the scope is shared, this
				// also rolls back work a parent caller did in the same transaction.
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				// When the exception policy says not to rethrow, the error is swallowed and the
				// caller gets the null set above, the same result as "no match". Callers cannot
				// tell a failed lookup from a missing row.
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return retValue;
		}
			
		#endregion Get By Index Methods
		
		#endregion "Get By Foreign Key Methods"
		
		#region Get Methods

		/// <summary>
		/// Gets all rows from the ComputerOSTypes table.
		/// </summary>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public override TList<ComputerOSTypes> GetAll()
		{
			int count = -1;
			// Unpaged GetAll is capped at defaultMaxRecords (10000) rows. With 12000 rows, only
			// the first 10000 come back and the rest need paging.
			return GetAll(0, defaultMaxRecords,out count);
		}
		
		/// <summary>
		/// Gets all rows from the ComputerOSTypes table optionally sorting the result set.
		/// </summary>
		/// <remarks>		
		/// Use the SRP version of this method(e.g. GetAllpaged) in situations where dealing with large data sets.
		///</remarks>
		/// <param name="start">A <see cref="System.Int32"/> for the 0-based row start index.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> to indicate the number of rows requested.</param>
		/// <param name='totalCount'>An <see cref="System.Int32"/> for the total rows that match the query.</param>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public virtual TList<ComputerOSTypes> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<ComputerOSTypes> retValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                retValue = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			
			return retValue;
		}
		
		/// <summary>
		/// Gets all rows from the ComputerOSTypes table optionally sorting the result set.
		/// </summary>
		/// <remarks>		
		/// Use this SRP along with the totalCount member for paging through large data sets.
		///</remarks>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public virtual TList<ComputerOSTypes> GetPaged(out int totalCount)
		{
			// A null where clause and null order mean every row in the provider's default order,
			// capped at 10000.
			return GetPaged(null,null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets all rows from the ComputerOSTypes table optionally sorting the result set.
		/// </summary>
		/// <remarks>		
		/// Use this SRP along with the totalCount member for paging through large data sets.
		///</remarks>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		/// <param name="start">A <see cref="System.Int32"/> for the 0-based row start index.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> to indicate the number of rows requested.</param>
		/// <param name='totalCount'>An <see cref="System.Int32"/> for the total rows that match the query.</param>
		public virtual TList<ComputerOSTypes> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
				
		/// <summary>
		/// Gets all rows from the ComputerOSTypes table optionally sorting the result set.
		/// </summary>
		/// <remarks>		
		/// Use this SRP along with the totalCount member for paging through large data sets.
		///</remarks>
		/// <param name="orderBy">SQL sort expression used to control the sorting of results.</param>
		/// <param name="start">A <see cref="System.Int32"/> for the 0-based row start index.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> to indicate the number of rows requested.</param>
		/// <param name='totalCount'>An <see cref="System.Int32"/> for the total rows that match the query.</param>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public override TList<ComputerOSTypes> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged"); 
			TList<ComputerOSTypes> retValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // whereClause and orderBy are passed to the provider as raw SQL text, so they must
                // never contain unchecked user input.
                retValue = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return retValue;
		}
		
		/// <summary>
		/// Gets the total number of items in the underlying datasource.
		/// </summary>
		/// <param name="whereClause">An expression of predicate conditions that are joined by logical operators, such as AND, OR, and/or NOT.</param>
		/// <param name="totalCount">The total number of items in the underlying datasource.</param>
		/// <returns>The total number of items in the underlying datasource.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches up to 10000 rows only to read the total count; the count covers every
			// matching row, not just those fetched.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// Returns the same value written to totalCount, or -1 if an error was swallowed.
			return totalCount;
		}
		
		#region Find By Filter Methods
		
		/// <summary>
		/// Finds rows in the ComputerOSTypes table that match the criteria of the supplied SQL predicate expression.
		/// </summary>
		/// <remarks>
		/// Examples of predicate expression include:		
		/// "columName1= 'SomeString' AND columName2 = 32" (some search criteria using equal sign, AND operator)
		/// "columName1= 'SomeString' OR columName2 = 32"  (some search criteria using equal sign, OR operator)
		/// "columName1= 'SomeString' OR columName2 != 'SomeOtherString'"  (some search criteria using not equal operator)
		/// </remarks>
		/// <param name="whereClause">An expression of predicate conditions that are joined by logical operators, such as AND, OR, and/or NOT.</param>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public virtual TList<ComputerOSTypes> Find(string whereClause)
		{
			int count = -1;
			// The page count is thrown away; the result holds at most 10000 matches even if more
			// exist.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Finds rows in the ComputerOSTypes table that match the criteria of the supplied SQL predicate expression.
		/// </summary>
		/// <remarks>
		/// Examples of predicate expression include:				
		/// "columName1= 'SomeString' AND columName2 = 32" (some search criteria using equal sign, AND operator)
		/// "columName1= 'SomeString' OR columName2 = 32"  (some search criteria using equal sign, OR operator)
		/// "columName1= 'SomeString' OR columName2 != 'SomeOtherString'"  (some search criteria using not equal operator)
		/// 
		/// Use this SRP along with the totalCount member for paging through large data sets.
		/// </remarks>
		/// <param name="start">A <see cref="System.Int32"/> for the 0-based row start index.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> to indicate the number of rows requested.</param>
		/// <param name='totalCount'>An <see cref="System.Int32"/> for the total rows that match the query.</param>
		/// <param name="whereClause">An expression of predicate conditions that are joined by logical operators, such as AND, OR, and/or NOT.</param>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public override TList<ComputerOSTypes> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find"); 
			TList<ComputerOSTypes> retValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // The where clause text is passed through unchanged, so its syntax and the column
                // names must suit the table.
                retValue = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			
			return retValue;	
		}

		/// <summary>
		/// Finds rows in the ComputerOSTypes table that match the criteria of the supplied SQL predicate expression.
		/// </summary>
		/// <remarks>
		/// Examples of predicate expression include:		
		/// "columName1= 'SomeString' AND columName2 = 32" (some search criteria using equal sign, AND operator)
		/// "columName1= 'SomeString' OR columName2 = 32"  (some search criteria using equal sign, OR operator)
		/// "columName1= 'SomeString' OR columName2 != 'SomeOtherString'"  (some search criteria using not equal operator)
		/// </remarks>
		/// <param name="parameters">The parameters.</param>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public virtual TList<ComputerOSTypes> Find(SqlFilterParameterCollection parameters)
		{
			// The cast picks the orderBy overload instead of an ambiguous null argument.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Finds rows in the ComputerOSTypes table that match the criteria of the supplied SQL predicate expression.
		/// </summary>
		/// <remarks>
		/// Examples of predicate expression include:		
		/// "columName1= 'SomeString' AND columName2 = 32" (some search criteria using equal sign, AND operator)
		/// "columName1= 'SomeString' OR columName2 = 32"  (some search criteria using equal sign, OR operator)
		/// "columName1= 'SomeString' OR columName2 != 'SomeOtherString'"  (some search criteria using not equal operator)
		/// 
		/// Use this overload to sort results based upon a named expression.
		/// </remarks>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">SQL sort expression used to control the sorting of results.</param>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public virtual TList<ComputerOSTypes> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 unlike the other wrappers, but the out value is overwritten with -1 and
			// then by the provider, so the start value does not matter.
			int count = 0;
            
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Finds rows in the ComputerOSTypes table that match the criteria of the supplied SQL predicate expression.
		/// </summary>
		/// <remarks>
		/// Examples of predicate expression include:
        /// "columName1= 'SomeString' AND columName2 = 32"  (some search criteria using equal sign, AND operator)
        /// "columName1= 'SomeString' OR columName2 = 32"   (some search criteria using equal sign, OR operator)
        /// "columName1= 'SomeString' OR columName2 != 'SomeOtherString'"  (some search criteria using not equal operator)
		/// 
		/// 
		/// Use this overload to sort results based upon a named expression.
		/// Use this SRP along with the totalCount member for paging through large data sets.
		/// </remarks>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">SQL sort expression used to control the sorting of results.</param>
		/// <param name="start">A <see cref="System.Int32"/> for the 0-based row start index.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> to indicate the number of rows requested.</param>
		/// <param name='count'>An <see cref="System.Int32"/> for the total rows that match the query.</param>
		/// <returns>A <see cref="TList{ComputerOSTypes}"/> class.</returns>
		public virtual TList<ComputerOSTypes> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find"); 
			
			TransactionManager transactionManager = null;
			TList<ComputerOSTypes> retValue = null;
			count = -1;
			try
			{
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // Filter parameters go to the provider as a collection, unlike the raw string
                // overload above.
                retValue = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
	
			return retValue;
		}
		
		#endregion "Find By Filter Methods"
		#endregion "Get Methods"
		
		#region Save and Delete methods

		#region Insert methods
				
		/// <summary>
		/// 	Inserts a <see cref="ComputerOSTypes"/> object overriden to Security Context for Auditing.
		/// </summary>
		/// <remarks>Inserts a new row in the ComputerOSTypes table.</remarks>
		/// <param name="entity">Entity to insert. The Entity does not have its properties reset after this operation.</param>
		/// <returns>Returns true if operation is successful.</returns>	
        [DataObjectMethodAttribute(DataObjectMethodType.Insert, false)]
		public override bool Insert(ComputerOSTypes entity)
		{
			// The authorization check comes first and sits outside the try block, so whatever it
			// throws skips the rollback and exception policy below.
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened. An invalid entity throws here and
			// never reaches the database or the rollback path.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			TransactionManager transactionManager = null;
			bool retVal = false;
			try
			{				
                // The flag must be read before ValidateOrCreateTransaction, because afterwards the
                // scope always has a transaction. Reading it later would make every call look
                // nested, and nothing would ever commit.
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                retVal = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Insert(transactionManager, entity);
				
                // Commit only when this call opened the transaction. When a parent transaction
                // exists, the parent owns the commit, so several inserts can succeed or fail
                // together.
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
					    transactionManager.Commit();
			}
			catch (Exception err)
			{
				// A failed insert rolls back the whole shared transaction, including a parent
				// caller's earlier work, not just this row.
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				// If the policy swallows the error, retVal stays false, so false means either a
				// failed insert or a handled exception.
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return retVal;
		}
		
		/// <summary>
		/// 	Inserts a <see cref="ComputerOSTypes"/> object.
		/// </summary>
		/// <remarks>
		/// 	Inserts a list of <see cref="ComputerOSTypes"/> objects.
		/// </remarks>
		/// <param name="entityCollection">A list of <see cref="ComputerOSTypes"/> to insert.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Insert, false)]
		public virtual TList<ComputerOSTypes> Insert(TList<ComputerOSTypes> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole list is checked before any row is written. One invalid entity rejects the
			// batch, and the message combines the errors of every entity.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ComputerOSTypes>(entityCollection));
			TransactionManager transactionManager = null;
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // All rows go through one transaction manager, so with no parent transaction the
                // batch commits once at the end, or rolls back as a unit on error.
                ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Insert(transactionManager, entityCollection);
				
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
                        transactionManager.Commit();
			} 
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			// The same list instance is returned, including when a swallowed error left it only
			// partly written or not written at all.
			return entityCollection;
		}
		
		#endregion

		#region Update methods
		
		/// <summary>
		/// 	Updates changes in a <see cref="ComputerOSTypes"/> object and persists the changes.
		/// </summary>
		/// <remarks>
		/// 	To roll back the update, call 'Update' with the 'entity' parameter as the original version passed in.
		/// </remarks>
		/// <param name="entity">A <see cref="ComputerOSTypes"/> object with updated property values.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool Update(ComputerOSTypes entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			TransactionManager transactionManager = null;
			
			bool retVal = false;
			try
			{
                // Captured before the transaction is created, for the same reason as in Insert:
                // otherwise a nested call could not be told apart from a top-level call.
                bool hasTransaction = ConnectionScope.Current.HasTransaction;		
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // The result of the provider update is passed straight through; false comes from
                // the provider or from a swallowed exception.
                retVal = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Update(transactionManager, entity);

	            //Commit if called Non-Transactionally ie. (no parent Tx started)
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
                        transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
	                transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return retVal;
		}
		
		/// <summary>
		/// 	Updates changes in a <see cref="ComputerOSTypes"/> object and persists the changes.
		/// </summary>
		/// <remarks>
		/// 	Updates changes in each <see cref="ComputerOSTypes"/> object and persists the changes.
		/// </remarks>
        [DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public virtual TList<ComputerOSTypes> Update(TList<ComputerOSTypes> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ComputerOSTypes>(entityCollection));
			TransactionManager transactionManager = null;
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // The provider's result for the list is discarded. Only an exception signals a
                // failure, and a swallowed one leaves no trace in the return value.
                ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Update(transactionManager, entityCollection);
				
                //Commit if called Non-Transactionally ie. (no parent Tx started)
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
					    transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion
		
		#region Save methods

		/// <summary>
		/// 	Saves a <see cref="ComputerOSTypes"/> object depending if the primary key is defined or not
		///     <see cref="ComputerOSTypes"/> keys are typically identifies, 
		///     therefore if a record is new a new row is created, when the primary key
		///     already exists it will be updated.
		///     
		///     When saving non-composite key <see cref="Entity"/> objects that are new, 
		///     that is where there are no primary-keys set in the <see cref="ComputerOSTypes"/>, 
		///     the non-composite key will always be updated with the database generated key.
        /// </summary>
		/// <remarks>
		/// 	To roll back the update, call 'Update' with the 'entity' parameter as the original version passed in.
		/// </remarks>
		/// <param name="entity">A <see cref="ComputerOSTypes"/> object with updated property values.</param>	
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]		
		public override ComputerOSTypes Save(ComputerOSTypes entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			TransactionManager transactionManager = null;
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // The provider decides between insert and update, and it may write a generated key
                // back into this entity. That is why the same instance is returned rather than a
                // fresh one.
                ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Save(transactionManager, entity);
				
                //Commit if called Non-Transactionally ie. (no parent Tx started)
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
                        transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			// Returned whether or not the save succeeded when the policy swallows the error; the
			// entity is then in whatever state the provider left it.
			return entity;
		}
		
		///<summary>
		/// Saves a list of <see cref="ComputerOSTypes"/> objects.
		///</summary>
		///<param name="entityCollection">List of <see cref="ComputerOSTypes"/>.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public virtual TList<ComputerOSTypes> Save(TList<ComputerOSTypes> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ComputerOSTypes>(entityCollection));
			TransactionManager transactionManager = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // One transaction covers every entity in the list, so a failure part way through
                // rolls back the earlier rows when this call owns the transaction.
                ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Save(transactionManager, entityCollection);

                //Commit if called Non-Transactionally ie. (no parent Tx started)
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
                        transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		#endregion

		#region Delete Methods

		///<summary>
		/// Deletes a <see cref="ComputerOSTypes"/> object from the datasource.
		///</summary>
		/// <param name="entity">The entity object to be deleted in the datasource.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public override bool Delete(ComputerOSTypes entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires a valid entity, so an entity that fails validation cannot be
			// deleted through this overload even though only its key is needed. Use Delete(int)
			// instead.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			TransactionManager transactionManager = null;
			bool retVal = false;
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // retVal reflects the provider's report for this entity; false can also mean the
                // error was handled and swallowed.
                retVal = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Delete(transactionManager, entity);

                //Commit if called Non-Transactionally ie. (no parent Tx started)
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
                        transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return retVal;
		}
		
		///<summary>
		/// Deletes a list of <see cref="ComputerOSTypes"/> objects from the datasource.
		///</summary>
		/// <param name="entityCollection">List of entity <see cref="ComputerOSTypes"/> to be deleted from the datasource.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public virtual TList<ComputerOSTypes> Delete(TList<ComputerOSTypes> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// The entire list must pass validation before any row is deleted.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ComputerOSTypes>(entityCollection));
			TransactionManager transactionManager = null;
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Delete(transactionManager, entityCollection);
                //Commit if called Non-Transactionally ie. (no parent Tx started)
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
                        transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion Delete methods
		
		#region Delete By Primary Key Methods
		
		/// <summary>
		/// Deletes a row from the ComputerOSTypes table by its primary key 
		/// <see cref="Os_OSTypeID"/>
		/// </summary>
        /// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public bool Delete(ComputerOSTypesKey key)
		{
			// Delegates to the int overload, so authorization and transaction handling happen
			// there exactly once.
			return Delete(key.Os_OSTypeID);
		}

		/// <summary>
		/// Deletes a row from the ComputerOSTypes table by its primary key 
		/// <see cref="Os_OSTypeID"/>
		/// </summary>
		/// <param name="os_OSTypeID">A <see cref="System.Int32"/> primary key value.</param>		
        [DataObjectMethodAttribute(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int os_OSTypeID)
		{
			// No entity validation here; only the key value is sent to the provider. Zero or a
			// negative id goes through as is.
			SecurityContext.IsAuthorized("Delete");
			bool retVal = false;
            TransactionManager transactionManager = null;
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                retVal = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.Delete(transactionManager, os_OSTypeID);

                //Commit if called Non-Transactionally ie. (no parent Tx started)
                if (!hasTransaction)
                    if (transactionManager!=null && transactionManager.IsOpen)
                        transactionManager.Commit();
            }
            catch (Exception err)
            {
                if (transactionManager!=null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                    
                if (DomainUtil.HandleException(err, layerExceptionPolicy))
                    throw;
            }
            return retVal;
		}
        #endregion
		#endregion Save and Delete methods
		
		#region DeepLoad methods
		
		/// <summary>
		/// Deep Loads by Key.
		/// </summary>
		/// <param name="os_OSTypeID">.</param>
		/// <param name="deep"><c>True</c> to deep load, <c>False</c> to shallow load object.</param>
		/// <param name="deepLoadType">Type of deep load method to use</param>
		/// <param name="childTypes">Type array of child types to deep load</param>
		/// <returns>Returns the entity with the less relevant TList property loaded.</returns>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual ComputerOSTypes DeepLoadByOs_OSTypeID(int os_OSTypeID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByOs_OSTypeID");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByOs_OSTypeID opens its own read transaction and checks "GetByOs_OSTypeID"
			// permission too, so the caller needs both that and "DeepLoadByOs_OSTypeID".
			ComputerOSTypes retVal = GetByOs_OSTypeID(os_OSTypeID);

			// A missing row returns null and skips the child load, so callers must null-check the
			// result.
			if (retVal != null)
				DeepLoad(retVal, deep, deepLoadType, childTypes);
			return retVal;
		}

		/// <summary>
		/// DeepLoad an entity.
		/// </summary>
		/// <param name="entity">Entity to deep load on.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ComputerOSTypes entity)
		{
			// Defaults are not deep, include children, and an empty type list; what an empty list
			// loads is decided by the provider.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads an entity and its child objects type of child objects.
		/// </summary>
		/// <param name="entity">Entity to deep load on.</param>
		/// <param name="deep"><c>True</c> to deep load, <c>False</c> to shallow load object.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ComputerOSTypes entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads an entity and its child objects.
		/// </summary>
		/// <param name="entity">Entity to deep load on.</param>
		/// <param name="deep"><c>True</c> to deep load, <c>False</c> to shallow load object.</param>
		/// <param name="deepLoadType">Deep load method to use.</param>
		/// <param name="childTypes">Type array of child objects to deep load.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ComputerOSTypes entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			try
			{
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // Children are loaded into the passed entity in place; nothing new is returned. A
                // swallowed error can leave the entity partly loaded.
                ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
		}
		
		///<summary>
		/// Deep Loads an <see cref="TList{ComputerOSTypes}"/> object.
		///</summary>
		///<param name="entityCollection">List of <see cref="ComputerOSTypes"/> to deep load.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ComputerOSTypes> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads an <see cref="TList{ComputerOSTypes}"/> object.
		///</summary>
		///<param name="entityCollection">List of <see cref="ComputerOSTypes"/> to deep load.</param>
		///<param name="deep">If <c>true</c> then load all the second level child property objects, otherwise we only go 1 level deep</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ComputerOSTypes> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads an <see cref="TList{ComputerOSTypes}"/> object.
		/// </summary>
		///<param name="entityCollection">List of <see cref="ComputerOSTypes"/> to deep load.</param>
		///<param name="deep"><c>True</c> to deep load, <c>False</c> to shallow load object.</param>
		/// <param name="deepLoadType">Type of deep load method to use</param>
		///<param name="childTypes">Type array of child objects to deep load.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ComputerOSTypes> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
            	transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // The whole list is loaded in one provider call under one transaction manager.
                ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion
		#region DeepSave methods
		
		/// <summary>
        /// Deep Save an entity.
		/// </summary>
		/// <param name="entity">Entity to deep save on.</param>		
        [DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ComputerOSTypes entity)
		{
			// Passing no child types leaves the choice of which relations to save to the provider
			// and deepSaveType.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
        /// Deep Save an entity.
		/// </summary>
		/// <param name="entity">Entity to deep save on</param>
		/// <param name="deepSaveType">Deep save method to use</param>
		/// <param name="childTypes">Type array of child objects to deep save.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ComputerOSTypes entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, no error text is passed here, so the exception carries the entity only.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			bool retVal = false;
			TransactionManager transactionManager = null;
		
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // DeepSave writes the entity and the selected children in one transaction. With no
                // parent transaction, they commit together or roll back together.
                retVal = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				//Commit if called Non-Transactionally ie. (no parent Tx started)
				if (!hasTransaction)
				    if (transactionManager!=null && transactionManager.IsOpen)
					    transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return retVal;
		}
		
		///<summary>
        /// Deep Saves an <see cref="TList{ComputerOSTypes}"/> object.
		///</summary>
		///<param name="entityCollection">List of <see cref="ComputerOSTypes"/> to deep save.</param>		
        [DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<ComputerOSTypes> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
        /// Deep Saves an <see cref="TList{ComputerOSTypes}"/> object.
		///</summary>
		///<param name="entityCollection">List of <see cref="ComputerOSTypes"/> to deep save.</param>
		/// <param name="deepSaveType">Deep save method to use</param>
		///<param name="childTypes">Type array of child objects to deep save.</param>
        [DataObjectMethodAttribute(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<ComputerOSTypes> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The list is validated as a whole; child entities are not checked here, only the
			// top-level list.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool retVal = false;
			TransactionManager transactionManager = null;
		
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // retVal is the provider's combined result for the entire graph; a swallowed
                // exception leaves it false.
                retVal = ConnectionScope.Current.DataProvider.ComputerOSTypesProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				//Commit if called Non-Transactionally ie. (no parent Tx started)
				if (!hasTransaction)
				    if (transactionManager!=null && transactionManager.IsOpen)
					    transactionManager.Commit();
			}
			catch (Exception err)
			{
				if (transactionManager!=null && transactionManager.IsOpen)
					transactionManager.Rollback();
					
				if (DomainUtil.HandleException(err, layerExceptionPolicy))
					throw;
			}
			return retVal;
		}
		#endregion
	
		#region Private Members

		/// <summary>
		/// Security context  for all methods in this class.
		/// </summary>
		private static SecurityContext<ComputerOSTypes> securityContext = new SecurityContext<ComputerOSTypes>();
		#endregion

		#region Exception Policy
		///<summary>
		/// The Exception policy name to use when handling exceptions. 
		/// This is set to "NoneExceptionPolicy".
		///</summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		#endregion
		#region Transaction options
		/// <summary>
		/// Whether this class uses TransactionScope by default.
		/// We set false as default("Required"), because we manage transactions on our own.
		/// As well the ConnectionScope infrastructure is not IDTC compatible.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		#endregion Transaction options
		#region maximums		
		/// <summary>
		/// The default length to use when an overridden GetAll, GetPaged, or Find is used that has no pageLength argument supplied. 
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
	}
}
