using System;
using System.Data;                 // Needed for the DataSet class.
using System.ComponentModel;       // Needed for the Describe attribute to add icons in the Dataset
using System.IO;
using MSIData;
using System.Collections;
using Support;


namespace MSIData
{
   public class MSIDatabase : DataSet, IDisposable
   {
      /// <summary>
      /// The MSI file opened by this instance.
      /// </summary>
      public string FilePath;						// Filename and Path of msi database.
      /// <summary>
      /// Number of distinct table names in _Validation. It is set only when buildTableIndexes is
      /// true.
      /// </summary>
      public int TableCount;						// Number of tables in the msi we will be working with.
      public string TempOutputPath;					// Temp directory for the output of the msi database tables.
      /// <summary>
      /// Filled only when indexes are built. The index methods throw otherwise.
      /// </summary>
      private ArrayList TableIndex = new ArrayList();		// Index of the MSITables accessible by index number instead of table name.
      public MSI MSI_IO;								// Windows Installer automation.

      public MSIDatabase(string filePath)
      {
         Support.Log.CurrentLog.Output("filePath=" + filePath);
         // This constructor opens the package read-write without building table indexes, so
         // MSITable(int) and MSITableName cannot be used.
         string tempOutputPath = Environment.CurrentDirectory;
         Support.Log.CurrentLog.Output("tempOutputPath=" + tempOutputPath);
         MSIDatabaseCreate(filePath, tempOutputPath, false, false);
      }
      // #####################################################################################################################

      // ****************************************************************************************************************************
      // LogLevel 4
      // This is The MSIDatabase constructor with the necessary components to insert into the Dataset.Tables collection.
      // You specify the local database file path, a temporary path you can write/read to for processing, if you want the database
      // to be opened read only so that you may read, but not create source data from it, or skip building table indexes, which
      // speeds things up if you don't read any tables from it.
      public MSIDatabase(string filePath, string tempOutputPath, bool readOnly, bool buildTableIndexes)
      {
         // Constructor with the component to insert into the Dataset.Tables collection.

         Support.Log.CurrentLog.Output("Creates and instance of an interface to a MSIDatabase specifed by the filePath.");
         Support.Log.CurrentLog.Output("tempOutputPath=" + tempOutputPath);
         Support.Log.CurrentLog.Output("filePath=" + filePath);

         MSIDatabaseCreate(filePath, tempOutputPath, readOnly, buildTableIndexes);
      }
      // ---------------------------------------------------------------------------------------------------------------------------


      // ****************************************************************************************************************************
      // LogLevel 4
      // This is the common part of the constructor for the MSIDatabase class.  You use this if you want to pass in one of your own
      // tables, or if you call the constructor without one passed in.
      private void MSIDatabaseCreate(string filePath, string tempOutputPath, bool readOnly, bool buildTableIndexes)
      {
         Support.Log.CurrentLog.Output("Private Method");
         Support.Log.CurrentLog.Output("tempOutputPath=" + tempOutputPath);
         Support.Log.CurrentLog.Output("filePath=" + filePath);

         // Open the msi database
         MSI_IO = new MSI();
         MSI_IO.Open(filePath, readOnly);

         // Get the random guid and use it as a directory for this instance of the msi and any temporary files to be stored/dereferenced from.
         TempOutputPath = tempOutputPath + "\\" + System.Guid.NewGuid().ToString("N");
         Support.Log.CurrentLog.Output("TempOutputPath=" + TempOutputPath);
         // make sure the target exists.  This is so we can just write data to it or whatever.
         if (!System.IO.Directory.Exists(tempOutputPath))
         {
            Support.Log.CurrentLog.Output("MSIDataBase tempOutputPath=" + tempOutputPath + " Directory does not exist");
            throw (new Exception("MSIDataBase tempOutputPath=" + tempOutputPath + " Directory does not exist"));
         }
         System.IO.Directory.CreateDirectory(TempOutputPath);

         // This if block can only exist for performance decrease when we are only writing data to the msi.
         if (buildTableIndexes)
         {

            // Read in the _Validation table from the msi file.  
            MSITable tValidation = new MSITable();
            try
            {
               // Every later table lookup by index depends on _Validation, so a missing table is
               // fatal here.
               MSI_IO.Export(TempOutputPath, "_Validation");
               tValidation.ImportFile(TempOutputPath + "\\_Validation.idt", "_Validation");
            }
            catch
            {
               Support.Log.CurrentLog.Output("MSIDataBase _Validation table does not exist in " + filePath);
               throw (new System.Exception("MSIDataBase _Validation table does not exist in " + filePath));
            }

            // First build an index of the MSITables
            // very important, the _Validation table needs to be first
            string currentValue = "";
            int tableCount = 0;
            for (int i = 0; i < tValidation.Rows.Count; i++)
            {
               Support.Log.CurrentLog.Output("i=" + i.ToString());
               string tTableName = (string)tValidation.Rows[i]["Table"];
               // Only consecutive duplicates are skipped. This assumes rows for the same table are
               // adjacent in the _Validation export; otherwise a name is indexed more than once.
               if (tTableName != currentValue)
               {
                  TableIndex.Add(tTableName);
                  currentValue = tTableName;
                  Support.Log.CurrentLog.Output("currentValue=" + tTableName.ToString());
                  tableCount++;
               }
               Support.Log.CurrentLog.Output("tableCount=" + tableCount.ToString());
            }
            TableCount = tableCount;
         }
      }
      // -----------------------------------------------------------------------------------------------------------------------

      // ****************************************************************************************************************************
      // LogLevel 4
      // This is the destructor for the class MSIDatabase.  You use this to call the Dispose function to clean up resources.
      public void Dispose()
      {
         Support.Log.CurrentLog.Output("TempOutputPath=" + TempOutputPath.ToString());
         // The folder is deleted before the handle is closed. If the delete fails, the exception
         // skips MSI_IO.Close. Close and base.Dispose failures are ignored.
         System.IO.Directory.Delete(TempOutputPath, true);
         try { MSI_IO.Close(); }
         catch { }
         try { base.Dispose(); }
         catch { }
      }
      // -----------------------------------------------------------------------------------------------------------------------


      // ***********************************************************************************************************************
      // LogLevel 4
      // This is a resource for querying generically pass a string to get a MSITable Generic object and export that table to
      // the directory where the MSI is currently extracted to.
      public MSITable MSITable(string tableName)
      {
         Support.Log.CurrentLog.Output("Retrieves an MSITable by referencing its name.");
         Support.Log.CurrentLog.Output("tableName=" + tableName.ToString());
         // Tables already in the DataSet are returned as they are, so each name is loaded once.
         MSITable tMSITable = (MSITable)Tables[tableName];
         if (tMSITable == null)
         {
            try
            {
               // Looks for a nested class named after the table, such as MSIDatabase+File, so that
               // tables with extensions get their extra columns and keys. The name match ignores
               // case. A missing type returns null and falls back to a plain MSITable.
               tMSITable = (MSITable)this.GetType().Assembly.CreateInstance("MSIData" + ".MSIDatabase+" + tableName, true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { this }, System.Globalization.CultureInfo.CurrentCulture, null);
               if (tMSITable == null)
               {
                  Support.Log.CurrentLog.Output("New MSITable added to MSI Database Collection");
                  tMSITable = new MSITable(this, tableName);
               }
            }
            catch (Exception)
            {
               // A constructor failure also falls back to a plain MSITable, despite the message
               // logged below.
               tMSITable = new MSITable(this, tableName);
               Support.Log.CurrentLog.Output("MSITable Already Exists");
            }
         }
         return (tMSITable);
      }
      // -----------------------------------------------------------------------------------------------------------------------
      // ***********************************************************************************************************************

      public string MSITableName(int ordinalPosition)
      {
         Support.Log.CurrentLog.Output("Retrieves the MSITable Name by it's index.");
         Support.Log.CurrentLog.Output("ordinalPosition=" + ordinalPosition.ToString());
         return (string)TableIndex[ordinalPosition];
      }
      // -----------------------------------------------------------------------------------------------------------------------
      // ***********************************************************************************************************************

      // ***********************************************************************************************************************
      // LogLevel 4
      // This is a resource for querying generically pass an index to a table by index number instead of the name (loosely-bound).
      public MSITable MSITable(int tableIndex)
      {
         Support.Log.CurrentLog.Output("Retrieves an MSITable by it's index");
         Support.Log.CurrentLog.Output("tableIndex=" + tableIndex.ToString());
         // Index order follows the _Validation table. An index outside 0..TableCount-1 throws an
         // ArgumentOutOfRangeException.
         return (this.MSITable((string)TableIndex[tableIndex]));
      }

      // #####################################################################################################################
      // ***********************************************************************************************************************
      // LogLevel 4
      // This is the save method.  Use this after you made modifications to all the tables you want to commit.
      public void Save()
      {
         Support.Log.CurrentLog.Output("Saves all tables into the MSI database.");
         for (int i = 0; i < Tables.Count; i++)
         {
            Support.Log.CurrentLog.Output("Saves all tables into the MSI database.");
            string pathOnly = TempOutputPath;
            string tableName = Tables[i].TableName;
            Support.Log.CurrentLog.Output("pathOnly=" + pathOnly.ToString());
            Support.Log.CurrentLog.Output("tableName=" + tableName.ToString());
            ((MSITable)Tables[i]).Export();
            MSI_IO.Import(pathOnly, tableName);
         }
         MSI_IO.Commit();
      }

      #region Designer Generated Code
      private void InitializeComponent()
      {
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

      }
      #endregion

      // This function terminates the handle with the msi database
      public void Close()
      {
         Support.Log.CurrentLog.Output("Closes the handle to the msi database.");
         MSI_IO.Close();
      }

      #region Tables Subclasses

      public class Component : MSITable
      {
         public Component(MSIDatabase msiDatabase)
            : base(msiDatabase, "Component")
         {
            Support.Log.CurrentLog.Output("public class Component:MSITable");
            RunExtentions();
         }

         private void RunExtentions()
         {
            Support.Log.CurrentLog.Output("public class Component:MSITable");
            // add primary key
            DataColumn[] tPrimaryKey = new DataColumn[1];
            tPrimaryKey[0] = this.Columns["Component"];
            PrimaryKey = tPrimaryKey;
         }


      }

      // #############################################################################################################################
      // #############################################################################################################################

      public class File : MSITable
      {
         public File(MSIDatabase msiDatabase)
            : base(msiDatabase, "File")
         {
            Support.Log.CurrentLog.Output("File");
            RunExtentions();
         }


         private void RunExtentions()
         {
            Support.Log.CurrentLog.Output("Add Columns");
            // These columns are extra to the MSI schema and are used only for processing here.
            AddColumn("SourcePath", "System.String", true);
            AddColumn("DestinationPath", "System.String", true);
            AddColumn("Size", "System.Int32", true);
            AddColumn("Hash", "System.String", true);
            AddColumn("ZipAlias", "System.Int32", true, 0);
            // Diff flags are powers of two, so they can be combined by bitwise OR.
            AddColumn("MSIDiffResult", "System.Int32", true, MSIDiffResult.Not_Pocessed);
            AddColumn("PreInstallState", "System.Int32", true, PreInstallState.TBD);
            AddColumn("PostInstallState", "System.Int32", true, PostInstallState.TBD);

            Support.Log.CurrentLog.Output("Add Primary Key");
            // add primary key
            DataColumn[] tPrimaryKey = new DataColumn[1];
            tPrimaryKey[0] = this.Columns["File"];
            PrimaryKey = tPrimaryKey;
         }


         public void ResolveSourcePaths()
         {
            for (int i = 0; i < this.Rows.Count; i++)
            {
               Support.Log.CurrentLog.Output("i=" + i.ToString());
               ResolveSourcePath(this.Rows[i]);
            }
         }


         public string ResolveSourcePath(DataRow pvRow)
         {
            string tComponentReference = pvRow["Component_"].ToString();
            Support.Log.CurrentLog.Output("tComponentReference=" + tComponentReference.ToString());
            // The File table column is "FileName". DataRow lookups ignore case, so "filename"
            // still finds it.
            string tFileName = pvRow["filename"].ToString();
            // The FileName value may be "short|long". The long name is used when present. More
            // than one bar leaves the name null, and logging it then throws.
            string[] tFileSet = tFileName.Split(new char[] { '|' });
            string tfileName = null;
            string tSourcePathFile = null;
            if (tFileSet.Length == 1)
            {
               tfileName = tFileSet[0];
            }
            else if (tFileSet.Length == 2)
            {
               tfileName = tFileSet[1];
            }
            Support.Log.CurrentLog.Output("tfileName=" + tfileName.ToString());

            DataRowCollection tRows = msiDatabase.MSITable("Component").Rows;
            // A component missing from the Component table makes Find return null, so the indexer
            // throws.
            string tDirectoryReference = tRows.Find(tComponentReference)["Directory_"].ToString();
            Support.Log.CurrentLog.Output("tDirectoryReference=" + tDirectoryReference.ToString());
            // The cast assumes the Directory table was created through the nested Directory class,
            // so that its extension columns exist.
            string tSourcePath = ((MSIDatabase.Directory)msiDatabase.MSITable("Directory")).ResolveSourcePath(tDirectoryReference);
            Support.Log.CurrentLog.Output("tSourcePath=" + tSourcePath.ToString());
            tSourcePathFile = tSourcePath + "\\" + tfileName;
            Support.Log.CurrentLog.Output("tSourcePathFile=" + tSourcePathFile.ToString());

            pvRow["SourcePath"] = tSourcePathFile;

            return (tSourcePathFile);
         }

         public struct MSIDiffResult
         {
            public const int Not_Pocessed = 0;
            public const int Different = 1;
            public const int Same = 2;
            public const int Not_Found_In_Old_Version = 4;    // Could be same filename but different directory
            public const int Not_Found_In_New_Version = 8;
         }

         public enum PostInstallState
         {
            TBD = 0,
            CopiedCreated = 1,
            CopiedReplaced = 2,
            NotCopied = 3,
         }

         public enum PreInstallState
         {
            TBD = 0,
            ExistsSame = 1,
            ExistsDifferent = 2,
            DoesNotExist = 3,
         }
      }
      // #############################################################################################################################
      // #############################################################################################################################

      public class Binary : MSITable
      {
         public Binary(MSIDatabase msiDatabase)
            : base(msiDatabase, "Binary")
         {
            Support.Log.CurrentLog.Output("Binary");

         }

         public void SaveBinaryFile(System.IO.Stream pvStream, string pvName)
         {
            Support.Log.CurrentLog.Output("pvName=" + pvName);
            // The Binary subfolder must already exist, or the FileStream throws. Extension ".ibd"
            // is appended to the name.
            string tPathFile = msiDatabase.TempOutputPath + "\\Binary\\" + pvName + ".ibd";
            Support.Log.CurrentLog.Output("tPathFile=" + tPathFile);
            Support.Utility.WriteIOStream(pvStream, tPathFile);

         }
      }



      // #############################################################################################################################
      // #############################################################################################################################

      public class Directory : MSITable
      {
         private string targetDir;							// The target Directory
         public string SourceDir;							// The source Directory
         /// <summary>
         /// The table used for destination lookups. It is this table itself, or an outside table
         /// for the DataTable constructor.
         /// </summary>
         private DataTable tDirectory;

         // Implementation
         public Directory(MSIDatabase msiDatabase)
            : base(msiDatabase, "Directory")
         {
            Support.Log.CurrentLog.Output("Directory");
            RunExtentions();
            tDirectory = this;
         }

         /// <summary>
         /// Builds no extension columns and no key, so the destination Find calls need pvTable to
         /// have a primary key and the DestinationResolved and Destination columns.
         /// </summary>
         public Directory(DataTable pvTable)
         {
            Support.Log.CurrentLog.Output("pvTable");
            tDirectory = pvTable;
         }

         public string TargetDir
         {
            get
            {
               return (targetDir);
            }
            set
            {
               // Trailing separators are stripped so the joins below produce no double backslash.
               // A null value throws.
               targetDir = value.TrimEnd(System.IO.Path.DirectorySeparatorChar);

            }
         }

         private void RunExtentions()
         {
            AddColumn("Destination", "System.String", true);
            AddColumn("DestinationResolved", "System.Boolean", true, false);
            AddColumn("Source", "System.String", true);
            AddColumn("SourceResolved", "System.Boolean", true, false);

            // Implementation
            object tObjColumn = this.Columns["SourceResolved"];
         }

         public void ResolveSourcePaths()
         {
            for (int i = 0; i < this.Rows.Count; i++)
            {
               Support.Log.CurrentLog.Output("i=" + i.ToString());
               ResolveSourcePath((string)this.Rows[i]["Directory"]);
            }
         }


         public string ResolveSourcePath(string Directory)
         {

            // Needs a primary key on the Directory column. MSITable is expected to supply it,
            // because RunExtentions here does not set one.
            DataRow tDirectory = this.Rows.Find(Directory);
            if (tDirectory == null)
               throw (new Exception("Could not locate directory '" + Directory + "' in MSI 'Directory' table"));

            string tDirectory_Parent = tDirectory["Directory_Parent"].ToString();
            Support.Log.CurrentLog.Output("Directory_Parent=" + tDirectory_Parent.ToString());
            string tSourceDir = tDirectory["DefaultDir"].ToString();
            Support.Log.CurrentLog.Output("DefaultDir=" + tSourceDir.ToString());

            string source = "";
            object tObjSourceResolved = tDirectory["SourceResolved"];
            // Implementation work around.
            // This is dumb, I added the default val of false to the datacolumn, but still get null??
            if ((bool)tDirectory["SourceResolved"])
            {
               source = (string)tDirectory["Source"];
            }
            else
            {
               // Because this is an implementation work around, do not mark the datarow as resolved unless it is, ok?
               if (tDirectory_Parent == Directory || tDirectory_Parent == null || (tDirectory_Parent.Length == 0))
               {
                  // The source dir is the top-level source packages/cutter/
                  if (SourceDir == null)
                  {
                     source = "[SourceDir]";
                  }
                  else if (SourceDir.Length == 0)
                  {
                     source = "[SourceDir]";
                  }
                  else
                  {
                     source = SourceDir;
                  }
                  Support.Log.CurrentLog.Output("source=" + source.ToString());
               }
               else
               {

                  // DefaultDir may be "target:source". The source side is the second part. With
                  // more than one colon the directory name is empty.
                  string[] tSourceSet = tSourceDir.Split(new char[] { ':' });
                  string tDefaultSourceDir = "";
                  if (tSourceSet.Length == 1)
                  {
                     tDefaultSourceDir = tSourceSet[0];
                  }
                  else if (tSourceSet.Length == 2)
                  {
                     tDefaultSourceDir = tSourceSet[1];
                  }

                  Support.Log.CurrentLog.Output("DefaultSourceDir=" + tDefaultSourceDir.ToString());
                  // "." means files sit in the parent folder itself, so the parent path is used
                  // unchanged.
                  if (tDefaultSourceDir == ".")
                  {
                     // the source dir is the same as the parent.  If this is the top-level, this will return [SourceDir].
                     Support.Log.CurrentLog.Output("Directory_Parent=" + tDirectory_Parent.ToString());
                     source = ResolveSourcePath(tDirectory_Parent);

                  }
                  else
                  {

                     // Each side may be "short|long", and the long name is preferred. For example,
                     // "PROGRA~1|Program Files" under root "C:\src" gives "C:\src\Program Files".
                     string[] tLongSourceSet = tDefaultSourceDir.Split(new char[] { '|' });
                     string tLongDefaultSourceDir = "";
                     if (tLongSourceSet.Length == 1)
                     {
                        tLongDefaultSourceDir = tLongSourceSet[0];
                     }
                     else if (tLongSourceSet.Length == 2)
                     {
                        tLongDefaultSourceDir = tLongSourceSet[1];
                     }
                     Support.Log.CurrentLog.Output("LongDefaultSourceDir=" + tLongDefaultSourceDir.ToString());
                     // Parent chains are followed recursively, with no guard against a loop.
                     source = ResolveSourcePath(tDirectory_Parent) + "\\" + tLongDefaultSourceDir;
                  }
               }

               // Only a fully resolved path is cached, because the recursive calls above complete
               // before this point.
               tDirectory["SourceResolved"] = true;
               tDirectory["Source"] = source;

            }
            Support.Log.CurrentLog.Output("source=" + source.ToString());
            return (source);
         }

         public void ResolveDestinationPaths()
         {
            int tRowsOuterLoopBound = tDirectory.Rows.Count;
            for (int i = 0; i < tRowsOuterLoopBound; i++)
            {
               Support.Log.CurrentLog.Output("i=" + i.ToString());
               ResolveDestinationPath((string)tDirectory.Rows[i]["Directory"]);
            }
         }

         public string ResolveDestinationPath(string Directory)
         {

            DataRow tDirectory = this.tDirectory.Rows.Find(Directory);
            if (tDirectory == null)
               throw (new Exception("Could not locate directory '" + Directory + "' in MSI 'Directory' table"));

            string tDirectory_Parent = tDirectory["Directory_Parent"].ToString();
            Support.Log.CurrentLog.Output("Directory_Parent=" + tDirectory_Parent.ToString());
            string tDestination = tDirectory["DefaultDir"].ToString();
            Support.Log.CurrentLog.Output("DefaultDir=" + tDestination.ToString());
            string destination = "";
            object tObjDestResolved = tDirectory["DestinationResolved"];
            // Implementation work around.
            // This is dumb, I added the default val of false to the datacolumn, but still get null??
            if ((bool)tDirectory["DestinationResolved"])
            {
               destination = (string)tDirectory["Destination"];
            }
            else
            {

               // A root maps to TargetDir, or to the "<TargetDir>" placeholder when TargetDir is
               // empty.
               if (tDirectory_Parent == Directory || tDirectory_Parent == null || (tDirectory_Parent.Length == 0))
               {
                  if (TargetDir == null)
                  {
                     destination = "<TargetDir>";
                  }
                  else if (TargetDir.Length == 0)
                  {
                     destination = "<TargetDir>";
                  }
                  else
                  {
                     destination = TargetDir;
                  }
               }
               else
               {

                  string[] tDestinationSet = tDestination.Split(new char[] { ':' });
                  string tDefaultDestinationDir = "";
                  if (tDestinationSet.Length == 1)
                  {
                     tDefaultDestinationDir = tDestinationSet[0];
                  }
                  else if (tDestinationSet.Length == 2)
                  {
                     // For "target:source", the target side is the first part.
                     tDefaultDestinationDir = tDestinationSet[0];
                  }

                  if (tDefaultDestinationDir == ".")
                  {
                     destination = ResolveDestinationPath(tDirectory_Parent);
                  }
                  else
                  {

                     string[] tLongDestSet = tDefaultDestinationDir.Split(new char[] { '|' });
                     string tLongDefaultDestDir = "";
                     if (tLongDestSet.Length == 1)
                     {
                        tLongDefaultDestDir = tLongDestSet[0];
                     }
                     else if (tLongDestSet.Length == 2)
                     {
                        tLongDefaultDestDir = tLongDestSet[1];
                     }
                     destination = ResolveDestinationPath(tDirectory_Parent) + "\\" + tLongDefaultDestDir;
                  }
               }
               // Caches the destination the same way as the source. Changing TargetDir later has
               // no effect on rows already resolved.
               tDirectory["DestinationResolved"] = true;
               tDirectory["Destination"] = destination;

            }
            Support.Log.CurrentLog.Output("Destination=" + destination.ToString());
            return (destination);
         }

      }
      #endregion
   }
}
