/*
 * Converts objects derived from SerializableObject into SQL text and back by reflecting over their
 * public properties. Each method builds one of the Simple* statement objects and names the table
 * as m_TableNamePrefix plus MapClassNameWithTableName(). It appends the caller's condition strings
 * verbatim and passes the text to ExecuteSQLNonQuery or GetDataReader, which a derived class
 * supplies for a concrete database. Insert, update and select all take column names from
 * MapPropertyNameWithColumn and skip GetPropertiesToIgnore(), so every path uses the same
 * property-to-column mapping.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Obrefen.GARDETRA.XDM.Utils;
using System.Windows.Forms;
using System.Web;

namespace Obrefen.CWW.CWWLib.DynamicSqlGenerator
{
	/// <summary>
	/// Database object serializer that serializes objects derived from SerializableObject class
	/// This is a base class , inherit from this class and implement 
	/// GetDataReader, ExecuteSQLNonQuery() method that that is database dependent in inherited class.
	/// </summary>
	public abstract class DBObjectSerializer: BaseDB 
	{
		/// <summary>
		/// Connection string kept for derived classes; SQLObjectSerializer opens a new connection
		/// with it on every call.
		/// </summary>
		protected string m_dsn;

		/// <summary>
		/// Not assigned here, so it is null unless a derived class sets it; a null prefix
		/// concatenates as an empty string, giving just the mapped class name as the table.
		/// </summary>
		protected string m_TableNamePrefix;
		
		public DBObjectSerializer(string dbDSn) : base(dbDSn)
		{
		   	this.m_dsn=dbDSn;
		}

		// Derived classes should override this function to implement database specific behavoir
		// like if the database is SQLCE this function should be overriden to
		// excute query that do no return any result
		protected virtual int ExecuteSQLNonQuery(string sqlString)
		{
			// The base version executes nothing and reports 0, so DeleteFromDataBase still returns
			// true when a derived class does not override this.
			return 0;
		}

		// Derived classes should override this function to implement database specific behavoir
		protected virtual IDataReader GetDataReader(string sqlString)
		{
			// Every caller here calls Read on the returned reader, so a derived class must
			// override this to return a real reader.
			return null;
		}

		
		/// <summary>
		/// Selects only the column mapped from "PrimaryKey" under the given conditions and returns
		/// true as soon as one row exists; the row's content is never read.
		/// </summary>
		protected bool CheckTemplateIdExists( SerializableObject scanObj, params string[] sqlConditions )
		{
			bool returnVal=false;
			SimpleSelect sSelect=new SimpleSelect();
			string className = scanObj.MapClassNameWithTableName();
			sSelect.TableName=this.m_TableNamePrefix + className;
			sSelect.ColumnToSelect= scanObj.MapPropertyNameWithColumn("PrimaryKey");;

            IDataReader reader;
			foreach(string condition in sqlConditions)
			{
				// Conditions are concatenated with nothing in between, so callers must supply
				// their own AND, OR and spacing.
				sSelect.Condition+=condition;

			}

		    reader=GetDataReader(sSelect.ToString());

			// Disposing the reader here also closes its connection when the reader comes from
			// SQLObjectSerializer, which opens it with CommandBehavior.CloseConnection.
			using(reader)
			{
				if(reader.Read()==true)
				{
					returnVal=true;
				}
				else
				{
					returnVal=false;

				}
			}
			
			return returnVal;
		}

		/// <summary>
		/// Writes every non-ignored public property back as one UPDATE statement. With no
		/// conditions, Condition stays null and SimpleUpdate emits no where clause.
		/// </summary>
		internal void UpDateDatabase(SerializableObject scanObj, params string[] sqlConditions )
		{

			SimpleUpdate sUpdate=new SimpleUpdate();

			ArrayList columns=new ArrayList();
			ArrayList values=new ArrayList();
			string className=scanObj.MapClassNameWithTableName();
			sUpdate.TableName=this.m_TableNamePrefix + className;
			// get all the properties of the Object
			PropertyInfo[] propInfoArr=scanObj.GetType().GetProperties();
			ArrayList propertiesToIgnore= scanObj.GetPropertiesToIgnore();

			// loop through all the Properites and call MapPropertyNameWithColumn()
			// to get the mapping
			for(int i=0 ;i <propInfoArr.Length ;i++)
			{
				string propertyName=propInfoArr[i].Name;
				if(propertiesToIgnore !=null)
				{
					if(propertiesToIgnore.Contains(propertyName)==true)
						continue;
				}

				// Names and values are added in the same step, so the two lists keep equal length
				// and matching order, which SimpleUpdate.ToString checks before building SET
				// pairs.
				string colname=scanObj.MapPropertyNameWithColumn(propertyName);
				columns.Add(colname);
				// Read-only properties are included as well, because only the ignore list filters
				// here.
				values.Add(propInfoArr[i].GetValue(scanObj,null));
			}

			sUpdate.ColumnNames=columns;
			sUpdate.ColumnValues=values;

			if(sqlConditions !=null)
			{
				foreach(string condition in sqlConditions)
				{
					sUpdate.Condition+=condition;

				}
			}

			// call ExecuteSQLNonQuery to update
			ExecuteSQLNonQuery(sUpdate.ToString()); 
		}
		

		/// <summary>
		/// Inserts the given object into database
		/// </summary>
		/// <param name="scanObj"></param>
		protected void InsertIntoDatabase( SerializableObject scanObj  )
		{

			// Same collection loop as UpDateDatabase; the paired lists become the column list and
			// the Values list, e.g. A=1 and B="x" give (A,B)Values(1,'x').
			SimpleInsert sInsert=null;


			ArrayList columns=new ArrayList();
			ArrayList values=new ArrayList();
            
			string className=scanObj.MapClassNameWithTableName();

			// get all the properties of the Object
			PropertyInfo[] propInfoArr=scanObj.GetType().GetProperties();
			ArrayList propertiesToIgnore= scanObj.GetPropertiesToIgnore();

			sInsert=new SimpleInsert();
			sInsert.TableName=this.m_TableNamePrefix + className;

			// loop through all the Properites and call MapPropertyNameWithColumn()
			// to get the mapping
			for(int i=0 ;i <propInfoArr.Length ;i++)
			{
				string propertyName=propInfoArr[i].Name;
				if(propertiesToIgnore !=null)
				{
					if(propertiesToIgnore.Contains(propertyName)==true)
						continue;
				}
				string colname=scanObj.MapPropertyNameWithColumn(propertyName);
				columns.Add(colname);
				values.Add(propInfoArr[i].GetValue(scanObj,null));
			}

			sInsert.ColumnNames=columns;
			sInsert.ColumnValues=values;

			ExecuteSQLNonQuery(sInsert.ToString());

		}

		/// <summary>
		/// Reports true whenever the affected-row count is not negative, so deleting zero rows is
		/// still true. With no conditions, SimpleDelete yields a null statement;
		/// SQLObjectSerializer skips a null statement and returns 0, so the result is still true.
		/// </summary>
		protected bool DeleteFromDataBase( SerializableObject scanObj, params string[] sqlConditions )
		{
			SimpleDelete sdelete=new SimpleDelete();

			string className=scanObj.MapClassNameWithTableName();

			sdelete.TableName=this.m_TableNamePrefix + className;

			foreach(string condition in sqlConditions)
			{
				sdelete.Condition+=condition;
			}


			if(this.ExecuteSQLNonQuery(sdelete.ToString()) >= 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Differs from DeleteFromDataBase only in accepting a null condition array, which leaves
		/// Condition null and, as above, yields a null statement.
		/// </summary>
		protected bool DeleteFromDataBaseWithoutDefualtCondition( SerializableObject scanObj, params string[] sqlConditions )
		{
			SimpleDelete sdelete=new SimpleDelete();

			string className=scanObj.MapClassNameWithTableName();

			sdelete.TableName=m_TableNamePrefix + className;

			if(sqlConditions !=null)
			{
				foreach(string condition in sqlConditions)
				{
					sdelete.Condition+=condition;
				}
			}

			if(this.ExecuteSQLNonQuery(sdelete.ToString()) >= 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Uses the same ignore filter as the private DeSerialize and keeps only writable
		/// properties. Every column DeSerialize looks up with GetOrdinal is therefore present in
		/// the select list.
		/// </summary>
		private ArrayList GetColumnsToSelect (SerializableObject scanObj)
		{
			ArrayList columns=new ArrayList();

			//Order doesn't matter for columns to Select
			PropertyInfo[] propInfoArr=scanObj.GetType().GetProperties();
			ArrayList propertiesToIgnore= scanObj.GetPropertiesToIgnore();

			for(int i=0 ;i <propInfoArr.Length ;i++)
			{
				PropertyInfo propInfo=propInfoArr[i];
				string propertyName=propInfo.Name;
				if(propertiesToIgnore !=null)
				{
					if(propertiesToIgnore.Contains(propertyName)==true)
						continue;
				}
				if(propInfo.CanWrite)
					columns.Add(scanObj.MapPropertyNameWithColumn(propertyName));
			}

			return columns;
		}

		/// <summary>
		/// Reads every returned row into the same object, so with several matches the last row's
		/// values win. A DBNull column leaves that property unchanged rather than clearing it.
		/// </summary>
		private void DeSerialize( SerializableObject scanObj, SimpleSelect sSlect )
		{

			PropertyInfo[] propInfoarr=scanObj.GetType().GetProperties();		
			ArrayList propertiesToIgnore= scanObj.GetPropertiesToIgnore();
			

			using(IDataReader r=GetDataReader(sSlect.ToString()))
			{

				while(r.Read())
				{
					for(int i=0 ;i <propInfoarr.Length ;i++)
					{
						PropertyInfo propInfo=propInfoarr[i];
						string propertyName=propInfo.Name;
						if(propertiesToIgnore !=null)
						{
							if(propertiesToIgnore.Contains(propertyName)==true)
								continue;
						}
						if(propInfo.CanWrite)
						{
							string col=scanObj.MapPropertyNameWithColumn(propertyName);
							// GetOrdinal needs the mapped column in the result set;
							// GetColumnsToSelect or a "*" select provides it.
							if( !r.IsDBNull(r.GetOrdinal(col)))
							{
								object multipleTypeValue =r[col];
								// Handle All the Enums
								if(propInfo.PropertyType.IsEnum ==true)
									multipleTypeValue =scanObj.GetEnumeratedValue(propInfo.PropertyType.Name,multipleTypeValue);

								propInfoarr[i].SetValue(scanObj,multipleTypeValue,null);
							}
						}
					}

				}
				r.Close();
			}
		}

		/// <summary>
		/// With an empty condition list, Condition stays null, the select has no where clause and
		/// every row of the table is read, the last one ending up in scanObj.
		/// </summary>
		protected void DeSerialize( SerializableObject scanObj, params string[] sqlConditions )
		{
			SimpleSelect sSelect=new SimpleSelect();

			string className=scanObj.MapClassNameWithTableName();
			sSelect.TableName=this.m_TableNamePrefix + className;
			sSelect.ColumnsToSelect=GetColumnsToSelect(scanObj);

			foreach(string condition in sqlConditions)
			{
				sSelect.Condition+=condition;
			}

			this.DeSerialize(scanObj,sSelect);
		}

		/// <summary>
		/// Same as DeSerialize except that an explicitly null condition array throws DMException
		/// instead of reaching the foreach.
		/// </summary>
		protected void DeSerializeWithoutDefaultCondition( SerializableObject scanObj, params string[] sqlConditions )
		{
			SimpleSelect sSelect=new SimpleSelect();

			string className=scanObj.MapClassNameWithTableName();
			sSelect.TableName=m_TableNamePrefix + className;
			sSelect.ColumnsToSelect = GetColumnsToSelect(scanObj);
			
			if(sqlConditions !=null)
			{
				foreach(string condition in sqlConditions)
				{
					sSelect.Condition+=condition;
				}
			
			}
			else
			{
				throw new Obrefen.GARDETRA.XDM.Utils.DMException("This function can not be called with sqlConditions as null");
			}

			this.DeSerialize(scanObj,sSelect);
		}
		
		/// <summary>
		/// No columns are set, so SimpleSelect emits "*". The reader is returned open; the caller
		/// owns it and must dispose it to release the connection opened by SQLObjectSerializer.
		/// </summary>
		protected IDataReader DeSerialize1( SerializableObject scanObj, params string[] sqlConditions )
		{
			SimpleSelect sSelect=new SimpleSelect();
			string className=scanObj.MapClassNameWithTableName();
			sSelect.TableName=m_TableNamePrefix + className;
			foreach(string condition in sqlConditions)
			{
				sSelect.Condition+=condition;
			}
			
			return GetDataReader(sSelect.ToString());
		}

		internal void DeSerializeWithTopFirstRow( SerializableObject scanObj, params string[] sqlConditions )
		{
			SimpleSelect sSelect=new SimpleSelect();
			string className=scanObj.MapClassNameWithTableName();
			sSelect.TableName = m_TableNamePrefix + className;
			// The ColumnToSelect setter adds this text as the only list entry, giving "select  TOP
			// 1 *  from <table> where ...". At most one row is returned, and DeSerialize finds the
			// mapped columns by name among "*".
			sSelect.ColumnToSelect=" TOP 1 * ";
			if(sqlConditions !=null)
			{
				foreach(string condition in sqlConditions)
				{
					sSelect.Condition+=condition;
				}
			}
			DeSerialize(scanObj,sSelect);
		}
	    
	}
}
