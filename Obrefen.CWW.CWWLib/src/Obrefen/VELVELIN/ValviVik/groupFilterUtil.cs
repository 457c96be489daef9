using System;
using System.Data;


namespace Obrefen.CWW.CWWLib
{
	public partial class groupFilterUtil : Base
	{
		#region UTIL GEN CODE

		#region COUNTRY

		//*********************************************************************
		// UtilCOUNTRY_LoadTable
		//
		// get the table of the enumerations for the value of COUNTRY
		//
		//*********************************************************************
		public void UtilCOUNTRY_LoadTable(ref DataTable tbl) 
		{
			// The ref parameter is replaced by a new table. Whatever table the caller passed in is
			// neither read nor cleared, and the caller's variable ends up pointing at this one.
			tbl = new DataTable("COUNTRYEnumTmp");
			// Create column 1.
            DataColumn printColumn = new DataColumn();
			// Type.GetType("System.String") resolves to the same type as typeof(string). Both
			// columns hold strings, numeric values included, so callers compare text, not numbers.
			printColumn.DataType = System.Type.GetType("System.String");
            // This column name and "EnumValue" are the keys the rows below use. The same two names
            // are used in every table in this file.
            printColumn.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(printColumn);
            
			// Create second column.
			DataColumn valueColumn = new DataColumn();
			valueColumn.DataType = System.Type.GetType("System.String");
            valueColumn.ColumnName = "EnumValue";
			tbl.Columns.Add(valueColumn);

			DataRow row;

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNITED_STATES";
			// The values run from 0 to 30 in row order, stored as decimal strings. Because
			// EnumValue is the stored value, moving or renumbering a row changes what existing
			// stored values mean.
			row["EnumValue"] = "0";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNITED_KINGDOM";
			row["EnumValue"] = "1";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_GERMANY";
			row["EnumValue"] = "2";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_FRANCE";
			row["EnumValue"] = "3";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_CANADA";
			row["EnumValue"] = "4";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_BELGIUM";
			row["EnumValue"] = "5";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_SWITZERLAND";
			row["EnumValue"] = "6";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_ITALY";
			row["EnumValue"] = "7";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_SPAIN";
			row["EnumValue"] = "8";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_ARGENTINA";
			row["EnumValue"] = "9";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_COLUMBIA";
			row["EnumValue"] = "10";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PORTUGAL";
			row["EnumValue"] = "11";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_BRAZIL";
			row["EnumValue"] = "12";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_SWEDEN";
			row["EnumValue"] = "13";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_FINLAND";
			row["EnumValue"] = "14";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NORWAY";
			row["EnumValue"] = "15";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_DENMARK";
			row["EnumValue"] = "16";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NETHERLANDS";
			row["EnumValue"] = "17";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_GREECE";
			row["EnumValue"] = "18";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_KOREA";
			row["EnumValue"] = "19";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_JAPAN";
			row["EnumValue"] = "20";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_CHINA";
			row["EnumValue"] = "21";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_TAIWAN";
			row["EnumValue"] = "22";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_RUSSIAN_FEDERATION";
			row["EnumValue"] = "23";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_HUNGARY";
			row["EnumValue"] = "24";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_ROMANIA";
			row["EnumValue"] = "25";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_TURKEY";
			row["EnumValue"] = "26";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_CZECH_REPUBLIC";
			row["EnumValue"] = "27";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_POLAND";
			row["EnumValue"] = "28";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_AUSTRIA";
			row["EnumValue"] = "29";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			// This is the highest numbered entry, 30. A new country would need a value that no
			// other row uses.
			row["DisplayIdentifier"] = "SDE_OTHER";
			row["EnumValue"] = "30";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			// Every LoadTable method ends with one row whose display key and value are both empty
			// strings. Rows added after it would appear below it.
			row["DisplayIdentifier"] = "";
			row["EnumValue"] = "";
			tbl.Rows.Add(row);
		}

		#endregion

		#region PRINTERSTATUS

		//*********************************************************************
		// UtilPRINTERSTATUS_LoadTable
		//
		// get the table of the enumerations for the value of PRINTERSTATUS
		//
		//*********************************************************************
		public void UtilPRINTERSTATUS_LoadTable(ref DataTable tbl) 
		{
			// The ref argument is overwritten with a fresh table, so a table passed in by the
			// caller is dropped rather than refilled.
			tbl = new DataTable("PRINTERSTATUSEnumTmp");
			// Create column 1.
            DataColumn printColumn = new DataColumn();
			printColumn.DataType = System.Type.GetType("System.String");
            printColumn.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(printColumn);
            
			// Create second column.
			DataColumn valueColumn = new DataColumn();
			valueColumn.DataType = System.Type.GetType("System.String");
            valueColumn.ColumnName = "EnumValue";
			tbl.Columns.Add(valueColumn);

			DataRow row;

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNKNOWN";
			// This table mixes two value formats: a "T-" prefix with a small decimal, and an "S-"
			// prefix with a hex bit value. Whatever reads EnumValue must split on the prefix
			// before converting, and new rows must keep one of the two forms.
			row["EnumValue"] = "T-0";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NONCOMPLIANT";
			row["EnumValue"] = "T-2";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NONNETWORKED";
			row["EnumValue"] = "T-3";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_ACCESS_SERVER_DENIED";
			row["EnumValue"] = "T-6";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_INTERVENTION_REQUIRED";
			// Each "S-" value is a single power of two, so it can be tested as one bit. New
			// entries need an unused bit so they don't overlap an existing flag.
			row["EnumValue"] = "S-0x1";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OFFLINE";
			row["EnumValue"] = "S-0x2";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PAPER_JAMMED";
			row["EnumValue"] = "S-0x4";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_DOOR_OPEN";
			row["EnumValue"] = "S-0x8";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NO_TONER";
			row["EnumValue"] = "S-0x10";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_TONER_LOW";
			row["EnumValue"] = "S-0x20";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OUT_OF_PAPER";
			row["EnumValue"] = "S-0x40";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_LOW_PAPER";
			row["EnumValue"] = "S-0x80";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OVERDUE_PREVENTATIVE_MAINT";
			row["EnumValue"] = "S-0x200";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_INPUT_TRAY_EMPTY";
			row["EnumValue"] = "S-0x400";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OUTPUT_BIN_FULL";
			row["EnumValue"] = "S-0x800";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OUTPUT_BIN_NEAR";
			row["EnumValue"] = "S-0x1000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_MARKER_SUPPLY_MISSING";
			row["EnumValue"] = "S-0x2000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OUTPUT_TRAY_MISSING";
			row["EnumValue"] = "S-0x4000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_INPUT_TRAY_MISSING";
			row["EnumValue"] = "S-0x8000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_STATUS_UNKNOWN_PRINTER";
			row["EnumValue"] = "S-0x10000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			// Each status occupies its own bit, so several can hold at once. A combined status
			// such as 0x20000 | 0x40000 is 0x60000, which matches no single row.
			row["DisplayIdentifier"] = "SDE_UP_AND_RUNNING";
			row["EnumValue"] = "S-0x20000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WARNING";
			row["EnumValue"] = "S-0x40000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_BEING_TESTED";
			row["EnumValue"] = "S-0x80000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_ERROR";
			row["EnumValue"] = "S-0x100000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PRINTING";
			row["EnumValue"] = "S-0x1000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WARMING_UP";
			row["EnumValue"] = "S-0x2000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NO_ANSWER_FROM";
			row["EnumValue"] = "S-0x4000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NONCOMPLIANT_WARNING_RECEIVED";
			row["EnumValue"] = "S-0x8000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NONCOMPLIANT_ERROR_RECEIVED";
			row["EnumValue"] = "S-0x10000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OFFLINE_ONLY";
			row["EnumValue"] = "S-0x20000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OFFLINE_INTERVENTION_REQUIRED";
			row["EnumValue"] = "S-0x40000000";
			tbl.Rows.Add(row);
			
			// Every row from here to the final blank row is added only when CWWPro is true,
			// so the standard edition gets a shorter table. Code that reads rows by position must
			// not assume the same count or indexes in both editions.
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_PAUSED";
				// 0x80000000 is 2^31. That is already outside a signed 32-bit int, so parse this
				// value as unsigned or 64-bit.
				row["EnumValue"] = "S-0x80000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_DELETING";
				// From here on the values pass 32 bits: 0x100000000 is 2^32 and the last one,
				// 0x200000000000, is 2^45. Once the "S-" prefix is stripped, the hex part must be
				// parsed into a 64-bit type such as long, because int or uint would overflow.
				row["EnumValue"] = "S-0x100000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_MANUAL";
				row["EnumValue"] = "S-0x200000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_PAPER";
				row["EnumValue"] = "S-0x400000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_IO";
				row["EnumValue"] = "S-0x800000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_BUSY";
				row["EnumValue"] = "S-0x1000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_WAITING";
				row["EnumValue"] = "S-0x2000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_INITIALIZING";
				row["EnumValue"] = "S-0x4000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_PAGE";
				row["EnumValue"] = "S-0x8000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_USER";
				row["EnumValue"] = "S-0x10000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_OUT";
				row["EnumValue"] = "S-0x20000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_DIRECT_PRINTER_ACCESS";
				row["EnumValue"] = "S-0x40000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_TECHNICIAN_DISPATCH_REQUIRED";
				row["EnumValue"] = "S-0x80000000000";
				tbl.Rows.Add(row);
			}
			
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_ACCESS_DENIED";
				row["EnumValue"] = "S-0x200000000000";
				tbl.Rows.Add(row);
			}
			
			// This row has both columns empty, and it sits after the edition-gated rows so it
			// stays last in both editions. Keep it as the final add.
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "";
			row["EnumValue"] = "";
			tbl.Rows.Add(row);
		}

		#endregion

		#region QSTATUS

		//*********************************************************************
		// UtilQSTATUS_LoadTable
		//
		// get the table of the enumerations for the value of QSTATUS
		//
		//*********************************************************************
		public void UtilQSTATUS_LoadTable(ref DataTable tbl) 
		{
			// The incoming ref table is replaced, not appended to.
			tbl = new DataTable("QSTATUSEnumTmp");
			// Create column 1.
            DataColumn printColumn = new DataColumn();
			printColumn.DataType = System.Type.GetType("System.String");
            printColumn.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(printColumn);
            
			// Create second column.
			DataColumn valueColumn = new DataColumn();
			valueColumn.DataType = System.Type.GetType("System.String");
            valueColumn.ColumnName = "EnumValue";
			tbl.Columns.Add(valueColumn);

			DataRow row;

			// Queue values are bare hex strings without the "T-"/"S-" prefix used in the
			// PRINTERSTATUS table. Each table's values need their own parser.
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_READY";
			// 0x0 carries no bits. If EnumValue is used as a bit mask, ANDing with zero never
			// matches, so this entry has to be compared for equality instead.
			row["EnumValue"] = "0x0";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PAUSED";
			row["EnumValue"] = "0x1";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNSPECIFIED_ERROR";
			row["EnumValue"] = "0x2";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_DELETING";
			row["EnumValue"] = "0x4";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			// The same display key is also in the PRINTERSTATUS table, with a value in a different
			// format ("S-0x4"). A display key alone does not identify a value; it only does within
			// one table.
			row["DisplayIdentifier"] = "SDE_PAPER_JAMMED";
			row["EnumValue"] = "0x8";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OUT_OF_PAPER";
			row["EnumValue"] = "0x10";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_MANUAL_FEED_REQUIRED";
			row["EnumValue"] = "0x20";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PAPER_PROBLEM";
			row["EnumValue"] = "0x40";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OFFLINE";
			row["EnumValue"] = "0x80";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_IO_ACTIVE";
			row["EnumValue"] = "0x100";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_BUSY";
			row["EnumValue"] = "0x200";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PRINTING";
			row["EnumValue"] = "0x400";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OUTPUT_BIN_FULL";
			row["EnumValue"] = "0x800";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNAVAILABLE_ANY_USE";
			row["EnumValue"] = "0x1000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WAITING";
			row["EnumValue"] = "0x2000";
			// The queue flags are also single bits. A queue that is both paused (0x1) and printing
			// (0x400) has the combined value 0x401, which has no row of its own.
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PROCESSING";
			row["EnumValue"] = "0x4000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_INITIALIZING";
			row["EnumValue"] = "0x8000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WARMING_UP";
			row["EnumValue"] = "0x10000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_TONER_LOW";
			row["EnumValue"] = "0x20000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NO_TONER";
			row["EnumValue"] = "0x40000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_PAGE_PUNT";
			row["EnumValue"] = "0x80000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_USER_INTERVENTION_REQUIRED";
			row["EnumValue"] = "0x100000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_OUT_OF_MEMORY";
			row["EnumValue"] = "0x200000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_DOOR_OPEN";
			row["EnumValue"] = "0x400000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_SERVER_STATUS_UNKNOWN";
			row["EnumValue"] = "0x800000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_POWER_SAVE_MODE";
			row["EnumValue"] = "0x1000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NO_ANSWER_FROM";
			row["EnumValue"] = "0x2000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_ACCESS_SERVER_DENIED";
			row["EnumValue"] = "0x4000000";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_NO_LONGER_EXISTS";
			row["EnumValue"] = "0x8000000";
			tbl.Rows.Add(row);
			
			// This row is included only when CWWPro is true, so the standard edition's table
			// stops at 0x8000000.
			if(CWWPro)
			{
				row = tbl.NewRow();
				row["DisplayIdentifier"] = "SDE_TECHNICIAN_DISPATCH_REQUIRED";
				// 0x10000000 is 2^28, which still fits in a 32-bit int, unlike the upper
				// PRINTERSTATUS values.
				row["EnumValue"] = "0x10000000";
				tbl.Rows.Add(row);
			}
			
			// The empty closing row comes after the edition check so it stays last whether or not
			// the row above was added.
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "";
			row["EnumValue"] = "";
			tbl.Rows.Add(row);
		}

		#endregion

		#region OSTYPE

		//*********************************************************************
		// UtilOSTYPE_LoadTable
		//
		// get the table of the enumerations for the value of OSTYPE
		//
		//*********************************************************************
		public void UtilOSTYPE_LoadTable(ref DataTable tbl) 
		{
			// The incoming ref table is replaced, not appended to.
			tbl = new DataTable("OSTYPEEnumTmp");
			// Create column 1.
            DataColumn printColumn = new DataColumn();
			printColumn.DataType = System.Type.GetType("System.String");
            printColumn.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(printColumn);
            
			// Create second column.
			DataColumn valueColumn = new DataColumn();
			valueColumn.DataType = System.Type.GetType("System.String");
            valueColumn.ColumnName = "EnumValue";
			tbl.Columns.Add(valueColumn);

			DataRow row;

			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNKNOWN";
			// OS values are decimal strings running 0 to 20 in row order. Renumbering would change
			// the meaning of values already stored.
			row["EnumValue"] = "0";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_9598ME";
			row["EnumValue"] = "1";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_NT_40";
			row["EnumValue"] = "2";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_2000_PROFESSIONAL";
			row["EnumValue"] = "3";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_XP";
			row["EnumValue"] = "4";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_NT_3X";
			row["EnumValue"] = "5";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_NT_3X1";
			row["EnumValue"] = "6";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_NT_401";
			row["EnumValue"] = "7";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_2000_SERVER";
			row["EnumValue"] = "8";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_SERVER_2003";
			row["EnumValue"] = "9";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNIX";
			row["EnumValue"] = "10";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_UNIX_VMS";
			row["EnumValue"] = "11";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_NT_402";
			row["EnumValue"] = "12";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_VISTA";
			row["EnumValue"] = "13";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_SERVER_2008";
			row["EnumValue"] = "14";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_SERVER_20081";
			row["EnumValue"] = "15";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_7";
			row["EnumValue"] = "16";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_8";
			row["EnumValue"] = "17";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_SERVER_2012";
			row["EnumValue"] = "18";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_81";
			row["EnumValue"] = "19";
			tbl.Rows.Add(row);
			
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "SDE_WINDOWS_SERVER_20121";
			row["EnumValue"] = "20";
			tbl.Rows.Add(row);
			
			// The empty closing row is added last here too, so its position matches the other
			// tables.
			row = tbl.NewRow();
			row["DisplayIdentifier"] = "";
			row["EnumValue"] = "";
			tbl.Rows.Add(row);
		}

		#endregion

		#endregion
	}
}
