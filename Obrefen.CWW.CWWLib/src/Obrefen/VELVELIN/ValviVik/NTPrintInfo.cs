using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Obrefen.DotNetLib.Print;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Caches installed printer drivers per manufacturer and model in the ntPrintInfo table and
    /// picks a driver for a given model.
    /// </summary>
    public class NTPrintInfo : Base
    {
        /// <summary>
        /// Guards the one reseed attempt in EnumManufacturersFromNTPrint so an empty table cannot
        /// cause endless recursion.
        /// </summary>
        private bool runEnumManufacturersFromNTPrintBefore = false;

        [Obsolete( "Don't use NTPrintInfo(); use NTPrintInfo( GlobalSettings GS ) instead" )]
        public NTPrintInfo() : base()
        {}

        public NTPrintInfo( IGlobalSettings GS ) : base( GS )
        {}
       
        /// <summary>
        /// Adds only rows not already in ntPrintInfo, so running it again inserts no duplicates;
        /// every row is stored as osType_2000.
        /// </summary>
        public void InitializeNTPrintInfoTable( string ipAddress )
        {
            OSType osType;

            // Enumerate all drivers from the local computer via the EnumPrinterDrivers interface.
            // Add in all drivers that are currently missing from out SQL table.  This should be
            // a one-time thing for the VELVELIN machine.
            //
            PrintServer pServer = new PrintServer();
            DriverInfoDB driverInfoDB = new DriverInfoDB( GS.Dsn );

            DataSet ds = new DataSet();
            using( SqlDataAdapter da = new SqlDataAdapter( "select * from ntPrintInfo", GS.Dsn ) )
            {
                // The command builder must exist before Update so the adapter can generate insert
                // commands for the added rows.
                SqlCommandBuilder cmdBuilder = new SqlCommandBuilder( da );
                da.Fill( ds, "ntPrintInfo" );
                DataTable dt = ds.Tables[0];
                DataView dv = dt.DefaultView;
                dv.Sort = "ni_model";
                string[] manufacturerList;
                string model = "";

                // The 64-bit flag is passed to each enumeration call below, so it is looked up
                // once.
                bool is64Bit = Computers.Is64Bit( ipAddress );

                pServer.EnumManufacturersFromNTPrint( ipAddress, is64Bit, out manufacturerList );
                foreach( string manufacturer in manufacturerList )
                {
                    string[] driverList;
                    pServer.EnumDevicesFromNTPrint( ipAddress, is64Bit, manufacturer, out driverList );
                    foreach( string driver in driverList )
                    {
                        model = GetModelFromDriverName( driver );
                        // Single quotes in the values are doubled so a name like "O'Neil" cannot
                        // break the filter expression.
                        dv.RowFilter = String.Format( "ni_model = '{0}' AND ni_osType = '{1}' AND ni_manufacturer = '{2}' AND ni_driver = '{3}'",
                             EscapeFilterValue( model ), (int)OSType.osType_2000 , EscapeFilterValue( manufacturer ), EscapeFilterValue( driver ) );
                        if( dv.Count == 0 )
                            dt.Rows.Add( new object[] { model, manufacturer, driver, (int)OSType.osType_2000 } );
                    }
                }

                // Writes back only the rows added in the loop above.
                da.Update( ds, "ntPrintInfo" );
            }
        }

        /// <summary>
        /// Doubles single quotes for DataView.RowFilter literals; null passes through unchanged.
        /// </summary>
        private static string EscapeFilterValue( string value )
        {
            return value == null ? value : value.Replace( "'", "''" );
        }

        /// <summary>
        /// Strips the language or version suffix, for example "LaserX 4000 PS" gives "LaserX 4000"
        /// and "LaserX v2" gives "LaserX". The order of the checks decides which suffix wins when a
        /// name has several.
        /// </summary>
        private string GetModelFromDriverName( string driver )
        {
            string model = driver;
            if( model.IndexOf( " PS" ) >= 0 )
            {
                model = model.Substring( 0, model.IndexOf( " PS" ) );
            }
            else if( model.IndexOf( " Post" ) >= 0 )
            {
                model = model.Substring( 0, model.IndexOf( " Post" ) );
            }
            else if( model.IndexOf( " v" ) >= 0 && Char.IsDigit( model, model.IndexOf( " v" ) + 2 ) )
            {
                model = model.Substring( 0, model.IndexOf( " v" ) );
            }
            else if( model.IndexOf( " Post" ) >= 0 )
            {
                model = model.Substring( 0, model.IndexOf( " Post" ) );
            }
            else if( model.IndexOf( " PCL" ) >= 0 )
            {
                model = model.Substring( 0, model.IndexOf( " PCL" ) );
            }

            return model;
        }

        /// <summary>
        /// Takes the first matching driver; if PostScript is wanted and that one is not, the rest
        /// are scanned and the first PostScript one wins. If none is found, the first match is
        /// kept.
        /// </summary>
        public bool GetBestFitDriver( string manufacturerName, string printerModelName, bool postscriptPreferred, out string driverName )
        {
            driverName = "";
            NTPrintInfoDB ntPrintInfoDB = new NTPrintInfoDB( GS.Dsn );
            using( IDataReader rdr = ntPrintInfoDB.getDriverLikeModelAndManuf( printerModelName, manufacturerName ) )
            {
                if( rdr.Read() )
                    driverName = rdr.GetString( 0 );

                if( postscriptPreferred && !IsPostScriptDriver( driverName ) )
                {
                    while( rdr.Read() )
                    {
                        if( IsPostScriptDriver( rdr.GetString( 0 ) ) )
                        {
                            driverName = rdr.GetString( 0 );
                            return true;
                        }
                    }
                }
            }
            // True whenever any driver matched, even if it is not PostScript.
            return ( driverName != "" );
        }

        private bool IsPostScriptDriver( string driver )
        {
            // A match at index 0 is not counted; the suffix has to follow a model name.
            return ( driver.IndexOf( " PS" ) > 0 || driver.IndexOf( " Post" ) > 0 );
        }

        //
        // Following is code for using the stored procedures in ntPrintDB.
        // Should work for VELVELIN installed on 32-bit or 64-bit machine.

        public bool EnumManufacturersFromNTPrint( out String[] manufacturerList )
        {
            // Callers get an empty array rather than null when nothing is found.
            manufacturerList = new String[0];
           
            using (IDataReader reader = SqlHelper.ExecuteReader( GS.Dsn, "ntPrintInfo_GetShrinkwrapManufacturers" ))
            {
                SortedList sortedList = new SortedList();

                while (reader.Read())
                {
                    // SortedList.Add throws on a duplicate key, so the procedure must return
                    // distinct names.
                    sortedList.Add(reader.GetString(0), reader.GetString(0));
                }

                // return SortedList containing distinct manufacturers from ntPrintInfo table.
                //
                manufacturerList = new String[sortedList.Count];
                for (int i = 0; i < sortedList.Count; i++)
                    manufacturerList[i] = sortedList.GetByIndex(i).ToString();

                // On the first empty result the table is seeded from the local print server and
                // the query runs again, at most once per instance.
                if (sortedList.Count == 0 && runEnumManufacturersFromNTPrintBefore == false)
                {
                    runEnumManufacturersFromNTPrintBefore = true;
                    InitializeNTPrintInfoTable("127.0.0.1");
                    return EnumManufacturersFromNTPrint(out manufacturerList);
                }
                return true;
            }
        }

        public bool EnumDevicesFromNTPrint(String manufacturerName, out String[] deviceList)
        {
            deviceList = new String[0];
            using (IDataReader reader = SqlHelper.ExecuteReader(GS.Dsn, "ntPrintInfo_GetDriversForManufacturer", manufacturerName))
            {
                ArrayList sortedList = new ArrayList();

                while (reader.Read())
                {
                    sortedList.Add(reader.GetString(0));
                }

                deviceList = new String[sortedList.Count];
                sortedList.CopyTo(deviceList);

                return (true);
            }
        }
    }
}
