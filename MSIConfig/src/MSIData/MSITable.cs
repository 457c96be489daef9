using Support;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.IO;
using System.Text;
using System.Collections;

namespace MSIData
{
	/// <summary>
	/// Summary description for MSITable.
	/// </summary>
	public class MSITable :System.Data.DataTable
	{
		public ArrayList MSI_FieldNames=new ArrayList();
		public ArrayList Custom_FieldNames=new ArrayList();
		/// <summary>
		/// The three header lines of the .idt file, kept so Export can write them back unchanged:
		/// column names, column types, then table name and keys.
		/// </summary>
		private String[] Header1;
		private String[] Header2;
		private String[] Header3;
		public String FilePath;
		public MSIDatabase msiDatabase;

		/// <summary>
		/// Exports the named table to the temp folder, loads the resulting .idt file and registers
		/// this table with the database.
		/// </summary>
		public MSITable(MSIDatabase msiDatabase,String tableName)
		{
			Log.CurrentLog.Output("tableName="+tableName.ToString());
			FilePath =msiDatabase.FilePath;
			try
			{
				this.msiDatabase=msiDatabase;
				this.msiDatabase.MSI_IO.Export(this.msiDatabase.TempOutputPath,tableName);
				this.ImportFile(this.msiDatabase.TempOutputPath + @"\" + tableName+".idt",tableName);
				this.msiDatabase.Tables.Add(this);
				this.TableName=tableName;

			}
			catch(Exception objException)
			{
				throw objException;
			}
		}

	    public MSITable()
		{

		}
		public MSITable(String tableName)
		{
			Log.CurrentLog.Output("tableName="+tableName.ToString());

			this.TableName=tableName;

		}
		
		public void Export()
		{
			Log.CurrentLog.Output("public void Export()");
			this.Export(FilePath);
		}
		
		public string FindByColumn(string FindColumnName,string pvValue,string ReturnColumnName)
		{
			Log.CurrentLog.Output("FindColumnName="+FindColumnName.ToString());
			Log.CurrentLog.Output("pvValue="+pvValue.ToString());
			Log.CurrentLog.Output("ReturnColumnName="+ReturnColumnName.ToString());
			// Single quotes are doubled so a value such as O'Neil stays inside the filter literal;
			// the column name goes in as given.
			string FindStr=FindColumnName+"='"+pvValue.Replace("'","''")+"'";
			System.Data.DataRow[] ResultRows=this.Select(FindStr);
			if (ResultRows==null || ResultRows.Length==0)
				return null;
			return ResultRows[0][ReturnColumnName].ToString();
		}
		
		public System.Data.DataRow FindByColumn(string FindColumnName,string pvValue)
		{
			Log.CurrentLog.Output("FindColumnName="+FindColumnName.ToString());
			Log.CurrentLog.Output("pvValue="+pvValue.ToString());
			string FindStr=FindColumnName+"='"+pvValue.Replace("'","''")+"'";
			System.Data.DataRow[] ResultRows=this.Select(FindStr);
			if (ResultRows==null || ResultRows.Length==0)
				return null;
			return ResultRows[0];
		}
		
		public DataColumn AddColumn(string columnName,String systemType,Boolean custom,object defaultValue)
		{
			Log.CurrentLog.Output("columnName="+columnName.ToString());
			Log.CurrentLog.Output("systemType="+systemType.ToString());
			Log.CurrentLog.Output("custom="+custom.ToString());
			// systemType must be a full type name such as "System.String"; Type.GetType returns
			// null for a name it cannot resolve.
			DataColumn col=new DataColumn(columnName,System.Type.GetType(systemType));
			if (defaultValue!=null)
			{
				col.DefaultValue=defaultValue;
				Log.CurrentLog.Output("defaultValue="+defaultValue.ToString());
			}
			this.Columns.Add(col);

			if (custom==true)
				this.Custom_FieldNames.Add(columnName);

			return col;
		}	
		
		public DataColumn AddColumn(string columnName,String systemType,Boolean custom)
		{
			Log.CurrentLog.Output("columnName="+columnName.ToString());
			Log.CurrentLog.Output("systemType="+systemType.ToString());

		
			return AddColumn(columnName,systemType,custom,null);
		}	

		
		/// <summary>
		/// Writes the table back in .idt form: the three stored header lines, then one
		/// tab-separated line per row, in code page 1252 to match ImportFile.
		/// </summary>
		public void Export(string PVPathFile)
		{
			Log.CurrentLog.Output("PVPathFile="+PVPathFile.ToString());

			FileStream tFileStream = new FileStream	(PVPathFile,FileMode.Create);
			StreamWriter tStreamWriter=new StreamWriter (tFileStream,System.Text.Encoding.GetEncoding(1252));

			// All cells but the last get a trailing tab, and the last is written with a line
			// break, so no line ends with a tab.
			for(int i=Header1.GetLowerBound(0);i<=Header1.GetUpperBound(0)-1;i++)
			{
				tStreamWriter.Write(this.Header1[i].ToString()+"\t");
			}
			tStreamWriter.WriteLine(this.Header1[this.Header1.GetUpperBound(0)].ToString());
			for(int i=Header2.GetLowerBound(0);i<=Header2.GetUpperBound(0)-1;i++)
			{
				tStreamWriter.Write(this.Header2[i].ToString()+"\t");
			}
			tStreamWriter.WriteLine(this.Header2[this.Header2.GetUpperBound(0)].ToString());
			for(int i=Header3.GetLowerBound(0);i<=Header3.GetUpperBound(0)-1;i++)
			{
				tStreamWriter.Write(this.Header3[i].ToString()+"\t");
			}
			tStreamWriter.WriteLine(this.Header3[this.Header3.GetUpperBound(0)].ToString());

			foreach (System.Data.DataRow tRow in this.Rows)
			{
				String tLine="";
				for(int i=0;i<this.Columns.Count;i++)
				{
					// Only columns named in the first header line are written, so RecordID and
					// other custom columns never reach the file.
					if (i<Header1.Length)
					{
						if (this.MSI_FieldNames.Contains(this.Header1[i].ToString()))
						{
							tLine+=tRow[i].ToString()+"\t";
						}
					}

				}
				// Drops the tab left after the last written cell; a row that produced no cells
				// would make this an empty-string Substring with length -1.
				tLine=tLine.Substring	(0,tLine.Length-1);
				Log.CurrentLog.Output("tLine="+tLine.Replace("\t","\\t"));
				tStreamWriter.WriteLine(tLine);
			}
			tStreamWriter.Flush();
			tStreamWriter.Close();

		}

		public MSITable ImportFile()
		{
			Log.CurrentLog.Output("this.msiDatabase.FilePath="+msiDatabase.FilePath.ToString());
			Log.CurrentLog.Output("this.TableName="+this.TableName.ToString());
			return this.ImportFile(msiDatabase.FilePath, this.TableName);
		}

		/// <summary>
		/// Reads the whole file into string arrays, builds one column per name in the first header
		/// line, then loads every line after the third as a row.
		/// </summary>
		public MSITable ImportFile(String PVPath, String PVTableName)
		{
			Log.CurrentLog.Output("PVPath="+PVPath.ToString());
			Log.CurrentLog.Output("PVTableName="+PVTableName.ToString());
			MSITable msiTable=this;
			this.TableName=PVTableName;
			this.FilePath=PVPath;
			// Open the text file using a stream reader.
			FileStream fs_PVPath = new FileStream(PVPath,FileMode.Open);
			StreamReader sr_PVPath = new StreamReader(fs_PVPath, System.Text.Encoding.GetEncoding(1252));
			ArrayList HeaderList=new ArrayList();

			while (true)
			{
				String line = sr_PVPath.ReadLine();
				if (line==null)
					break;
				// Splits on tab only; empty cells remain as empty strings, so each row keeps one
				// entry per column.
				String[] HeaderRow=line.Split("\t".ToCharArray()[0]);
				HeaderList.Add(HeaderRow);
			}
			fs_PVPath.Close();
			Header1=(String[])HeaderList[0];
			Header2=(String[])HeaderList[1];
			Header3=(String[])HeaderList[2];

			int Header1_Length=((String[])HeaderList[0]).GetUpperBound(0);
			int Header1_LowerBound=((String[])HeaderList[0]).GetLowerBound(0);
			for(int i=Header1_LowerBound;i<=Header1_Length;i++)
			{
				String tCell="";
				MSI_FieldNames.Add(((String[])HeaderList[0])[i].ToString());
				
				tCell=((String[])HeaderList[1])[i].ToString();
				String tFieldType="";
				int tFieldMaxValue=0;
				// Installer type codes: "s72" becomes a string column with MaxLength 72, "i2"/"i4"
				// an Int32, "l" and "v0" strings capped at 255. "s0" leaves MaxLength unset.
				if (tCell.StartsWith("s") || tCell.StartsWith("S"))
				{
					tFieldType="System.String";
					tFieldMaxValue=Convert.ToInt32(tCell.Replace("s","").Replace("S",""));
				}
				else
				{
					if (tCell.StartsWith("I4") || tCell.StartsWith("I2") || tCell.StartsWith("i4") || tCell.StartsWith("i2"))
					{
						tFieldType="System.Int32";
					}
					else
					{
						if (tCell.StartsWith("L") || tCell.StartsWith("l"))
						{
							tFieldType="System.String";
							tFieldMaxValue=255;
						}
						else
						{
							if (tCell.StartsWith("v0") || tCell.StartsWith("V0"))
							{
								tFieldType="System.String";
								tFieldMaxValue=255;
							}
						}
					}
				}
				// Any other type code leaves tFieldType empty.
				this.AddColumn(((String[])HeaderList[0])[i].ToString(),tFieldType,false).AllowDBNull=true;
				if (tFieldMaxValue>0)
					msiTable.Columns[((String[])HeaderList[0])[i].ToString()].MaxLength=tFieldMaxValue;


			}	
			// RecordID numbers rows from 0 in file order and is marked custom so Export skips it.
			this.AddColumn("RecordID",System.Type.GetType("System.Int32").ToString(),true).AllowDBNull=true;
			System.Data.DataRow tRow;
							
			int RecordID=0;
			for(int i=3;i<HeaderList.Count;i++)
			{
				String[] pvRow=(String[])HeaderList[i];
				tRow =msiTable.NewRow();
				for(int j=pvRow.GetLowerBound(0);j<=pvRow.GetUpperBound(0);j++)
				{
					String FieldName=((String[])HeaderList[0])[j].ToString();
					// Empty cells are skipped so the column stays DBNull instead of holding an
					// empty string.
					if (pvRow[j].Length>0)
					{
						tRow[FieldName]=pvRow[j];
					}

				}
				tRow["RecordID"]=RecordID;RecordID++;
				msiTable.Rows.Add(tRow);

			}
			return msiTable;


		}

		/// <summary>
		/// Creates a SQL Server table named after PVTable and inserts every row; strings go as
		/// parameters, numbers as literals, and DBNull as null.
		/// </summary>
		public void ISDExportToSQL(System.Data.SqlClient.SqlConnection PVSQLConnection, System.Data.DataTable PVTable)
		{
			System.Data.SqlClient.SqlCommand tSQLCommand= new SqlCommand();
			tSQLCommand.Connection =PVSQLConnection;

			String tCreateSQL="CREATE TABLE "+PVTable.TableName+" ( ";
			
			foreach (System.Data.DataColumn tColumn in PVTable.Columns)
			{
				tCreateSQL+=tColumn.ColumnName+"  ";
				if (tColumn.DataType==System.Type.GetType("System.String"))
				{
					// A string column with no MaxLength (-1, type s0) becomes varchar(max).
					tCreateSQL+="varchar("+(tColumn.MaxLength>0 ? tColumn.MaxLength.ToString() : "max")+")   NULL,";;

				}
				if (tColumn.DataType==System.Type.GetType("System.Int32"))
				{
					tCreateSQL+="int   NULL,";;

				}
			}
			// Removes the comma after the last column definition.
			tCreateSQL=tCreateSQL.TrimEnd(',');
			tCreateSQL+=" )";
			tSQLCommand.CommandText =tCreateSQL;
			tSQLCommand.ExecuteNonQuery();
			

			String tInsertString="INSERT INTO "+PVTable.TableName+" VALUES ( ";
			
			foreach (System.Data.DataRow tRow in PVTable.Rows)
			{
				tCreateSQL=tInsertString;
				tSQLCommand.Parameters.Clear();
				foreach (System.Data.DataColumn tColumn in PVTable.Columns)
				{

					if (tRow[tColumn.ColumnName]==System.DBNull.Value)
					{
						tCreateSQL += "null,";
					}
						
					else

					{
						if (tColumn.DataType==System.Type.GetType("System.String"))
						{
							// Parameter names follow the count already added to this row: @p0, @p1
							// and so on.
							String tParamName="@p"+tSQLCommand.Parameters.Count.ToString();
							tCreateSQL+=tParamName+",";
							tSQLCommand.Parameters.AddWithValue(tParamName,tRow[tColumn.ColumnName].ToString());
						}

						if (tColumn.DataType==System.Type.GetType("System.Int32"))
						{
							if (tRow[tColumn.ColumnName].ToString().Length>0)
							{
								tCreateSQL+=tRow[tColumn.ColumnName].ToString()+",";
							}
							else
							{
								tCreateSQL+=tRow[tColumn.ColumnName].ToString()+"'',";

							}
						}

					}
				}
				tCreateSQL=tCreateSQL.TrimEnd(',');
				tCreateSQL+=" )";
				tSQLCommand.CommandText =tCreateSQL;
				tSQLCommand.ExecuteNonQuery();

			}
			
			

			
		}
	}
}
