using System;
using System.Data;
using System.Web;

namespace Obrefen.CWW.CWWLib
{
    public partial class groupFilterUtil : Base
    {

        /// <summary>
        /// Builds the catalogue of attributes a device group filter can be built on, one row per
        /// choosable attribute, in the order the rows are added here. Each row holds the database
        /// column or columns, a label key, a CWWSearchExprEnum value type, a field width, a string
        /// id and a localized export header. Rows behind a custom-column, edition or feature check
        /// appear only when that check passes, so the row count and each row's position change with
        /// the installation. Only EnumValue stays fixed for a given attribute.
        /// </summary>
        public void UtilVARIABLES_LoadTable(ref DataTable tbl)
        {
            // A new table is assigned to the ref parameter rather than the caller's table being
            // cleared. Whatever table the caller passed in is dropped and left untouched, and
            // other references to it do not see these rows.
            tbl = new DataTable("VARIABLESTmp");
            DataColumn dc;
            dc = new DataColumn();
            // The six columns are created and added in this order before any row is added, because
            // every row below writes all six by name. Adding a row field here means giving it a
            // value in every row block, the trailing blank row included.
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "column";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "expression_type";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "width";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "CSVFileIdentifierEN";
            tbl.Columns.Add(dc);
            DataRow dr;
            dr = tbl.NewRow();
            // Two database columns separated by a comma with no space. Code that reads "column"
            // has to allow for a list here, not assume a single column name.
            dr["column"] = "p_type,p_statusID";
            dr["DisplayIdentifier"] = "SDE_PRINTER_STATUS1";
            // This is the only row typed with ciMAXEXPRESSIONS rather than a named
            // CWWSearchExprEnum member. It is always the first row and the only one with EnumValue
            // "0".
            dr["expression_type"] = ciMAXEXPRESSIONS;
            // A width of -1 goes on every row whose value is picked from a fixed set or is a date,
            // flag or status. Such a value has no typed length. Text and number rows carry a
            // positive width, and only the trailing blank row has 0.
            dr["width"] = -1;
            // EnumValue is stored as a string even though every non-blank value is a whole number.
            // Ids rise in the order rows are added but leave gaps, for example 0, then 1 to 5 for
            // the custom properties, then 20, 40, 60. Rows that are sometimes left out keep their
            // own ids, so the remaining ids are the same whether or not those rows were added.
            dr["EnumValue"] = "0";
            // The export header is resolved once, when the table is built, using the current
            // _strCsvLangID. If that language id changes later, the headers in this table are not
            // refreshed until the table is rebuilt.
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_STATUS1");
            tbl.Rows.Add(dr);

            // The custom-property rows below are added only when their column name appears in this
            // string. The check is a substring test with IndexOf, not a split into separate names.
            // Any occurrence of the text counts, whatever characters surround it.
            string strEnabledColumns = getEnabledCustomColumns();
            // IndexOf(string) with no comparison argument uses the current culture's rules. A
            // non-negative result means the name was found anywhere in the string.
            if (strEnabledColumns.IndexOf("pcc_Cust1") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust1";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_1";
                dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
                // All five custom properties are free text up to 255 characters and take ids 1 to
                // 5, matching their property number. This leaves 6 to 19 unused before the MAC
                // address row.
                dr["width"] = 255;
                dr["EnumValue"] = "1";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CUSTPROP_1");
                tbl.Rows.Add(dr);
            }
            if (strEnabledColumns.IndexOf("pcc_Cust2") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust2";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_2";
                dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
                dr["width"] = 255;
                dr["EnumValue"] = "2";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CUSTPROP_2");
                tbl.Rows.Add(dr);
            }
            if (strEnabledColumns.IndexOf("pcc_Cust3") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust3";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_3";
                dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
                dr["width"] = 255;
                dr["EnumValue"] = "3";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CUSTPROP_3");
                tbl.Rows.Add(dr);
            }
            if (strEnabledColumns.IndexOf("pcc_Cust4") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust4";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_4";
                dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
                dr["width"] = 255;
                dr["EnumValue"] = "4";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CUSTPROP_4");
                tbl.Rows.Add(dr);
            }
            if (strEnabledColumns.IndexOf("pcc_Cust5") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust5";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_5";
                dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
                dr["width"] = 255;
                dr["EnumValue"] = "5";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CUSTPROP_5");
                tbl.Rows.Add(dr);
            }



            dr = tbl.NewRow();
            dr["column"] = "p_macAddress";
            dr["DisplayIdentifier"] = "SDE_MAC_ADDRESS";
            dr["expression_type"] = CWWSearchExprEnum.ciMACADDRESS;
            // 12 is the length of a 6-byte hardware address written as hex with no separators: 6
            // bytes × 2 digits = 12.
            dr["width"] = 12;
            dr["EnumValue"] = "20";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_MAC_ADDRESS");
            tbl.Rows.Add(dr);
            
            dr = tbl.NewRow();
            dr["column"] = "p_ipAddress";
            dr["DisplayIdentifier"] = "SDE_IP_ADDRESS";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            dr["width"] = 15;
            dr["EnumValue"] = "40";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IP_ADDRESS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_lastIPAddress";
            dr["DisplayIdentifier"] = "SDE_LAST_KNOWN_IP";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            dr["width"] = 15;
            dr["EnumValue"] = "60";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LAST_KNOWN_IP");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_ipxAddress";
            dr["DisplayIdentifier"] = "SDE_IPX_ADDRESS";
            // An IPX node address is matched as a MAC-style hex value. It is also 6 bytes, hence
            // the same width of 12.
            dr["expression_type"] = CWWSearchExprEnum.ciMACADDRESS;
            dr["width"] = 12;
            dr["EnumValue"] = "80";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPX_ADDRESS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_ipxNetwork";
            dr["DisplayIdentifier"] = "SDE_IPX_NETWORK";
            dr["expression_type"] = CWWSearchExprEnum.ciMACADDRESS;
            // An IPX network number is 4 bytes, so in hex it is 4 × 2 = 8 digits. The row reuses
            // the MAC-address expression type with a narrower width.
            dr["width"] = 8;
            dr["EnumValue"] = "100";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPX_NETWORK");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_ipxServerName";
            dr["DisplayIdentifier"] = "SDE_IPX_PRINT_SERVER";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "120";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPX_PRINT_SERVER");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "m_manufacturerName";
            dr["DisplayIdentifier"] = "SDE_MANUFACTURER";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "140";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_MANUFACTURER");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_model";
            dr["DisplayIdentifier"] = "SDE_PRINTER_MODEL";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "160";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_MODEL");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_printerName";
            dr["DisplayIdentifier"] = "SDE_SYSTEM_NAME";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "170";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SYSTEM_NAME");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_customerAssetNumber";
            dr["DisplayIdentifier"] = "SDE_CUSTOMER_ASSET_NUMBER";
            // Asset and serial numbers, firmware patch level, the fax and scanner descriptions,
            // the description and the validation server use ciSTRINGUPDATABLE rather than
            // ciSTRING. Keep that type if the row is copied or moved, because other code may treat
            // the two types differently.
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 32;
            dr["EnumValue"] = "180";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CUSTOMER_ASSET_NUMBER");
            tbl.Rows.Add(dr);

            // This row is added only in the CWWPro edition. Without it, id 190 is simply absent
            // and every later row moves up one position.
            if (CWWPro )
            {
                dr = tbl.NewRow();
                dr["column"] = "p_obrefenAssetNumber";
                dr["DisplayIdentifier"] = "SDE_OBREFEN_ASSET_NUMBER";
                dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
                dr["width"] = 32;
                dr["EnumValue"] = "190";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_OBREFEN_ASSET_NUMBER");
                tbl.Rows.Add(dr);
            }

            dr = tbl.NewRow();
            dr["column"] = "p_dnsName";
            dr["DisplayIdentifier"] = "SDE_DNS_NAME";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "200";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DNS_NAME");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_serialNumber";
            dr["DisplayIdentifier"] = "SDE_SERIAL_NUMBER";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 128;
            dr["EnumValue"] = "220";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SERIAL_NUMBER");
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["column"] = "p_location";
            dr["DisplayIdentifier"] = "SDE_PRINTER_LOCATION";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "240";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_LOCATION");
            tbl.Rows.Add(dr);
            
            dr = tbl.NewRow();
            dr["column"] = "p_pageCount";
            dr["DisplayIdentifier"] = "SDE_PAGE_COUNT";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            // 18 digits is the widest decimal that always fits in a signed 64-bit value. The
            // largest such value, 9,223,372,036,854,775,807, has 19 digits, so any 18-digit entry
            // is in range. All the counter rows share this width.
            dr["width"] = 18;
            dr["EnumValue"] = "260";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PAGE_COUNT");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_totalImpressionsCount";
            dr["DisplayIdentifier"] = "SDE_TOTAL_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "270";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_TOTAL_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_pageCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "280";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_pageCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "300";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BLACK_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_pageCountDuplex";
            dr["DisplayIdentifier"] = "SDE_2_SIDED_SHEETS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "310";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_2_SIDED_SHEETS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_printCount";
            dr["DisplayIdentifier"] = "SDE_PRINTED_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "320";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTED_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_printCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_PRINTED_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "340";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_PRINTED_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_printCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_PRINTED_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "360";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BLACK_PRINTED_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_printCountDuplex";
            dr["DisplayIdentifier"] = "SDE_PRINTED_2_SIDED1";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "370";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTED_2_SIDED1");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_copyCount";
            dr["DisplayIdentifier"] = "SDE_COPIED_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "380";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COPIED_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_copyCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_COPIED_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "400";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_COPIED_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_copyCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_COPIED_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "420";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BLACK_COPIED_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_copyCountDuplex";
            dr["DisplayIdentifier"] = "SDE_COPIED_2_SIDED";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "430";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COPIED_2_SIDED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_faxCount";
            dr["DisplayIdentifier"] = "SDE_FAX_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "440";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_FAX_IMPRESSIONS");
            tbl.Rows.Add(dr);
            
            dr = tbl.NewRow();
            dr["column"] = "p_faxSentCount";
            dr["DisplayIdentifier"] = "SDE_EMBEDDED_FAX_IMAGES";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "460";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EMBEDDED_FAX_IMAGES");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_faxRecvCount";
            dr["DisplayIdentifier"] = "SDE_EMBEDDED_FAX_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "480";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EMBEDDED_FAX_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanCount";
            dr["DisplayIdentifier"] = "SDE_IMAGES_SENT";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "500";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IMAGES_SENT");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanToFileCount";
            dr["DisplayIdentifier"] = "SDE_NETWORK_SCANNING_IMAGES";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "520";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_NETWORK_SCANNING_IMAGES");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanToEmailCount";
            dr["DisplayIdentifier"] = "SDE_EMAIL_IMAGES_SENT";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "540";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EMAIL_IMAGES_SENT");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanToFaxCount";
            dr["DisplayIdentifier"] = "SDE_SERVER_FAX_IMAGES";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "560";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SERVER_FAX_IMAGES");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanToIFaxCount";
            dr["DisplayIdentifier"] = "SDE_INTERNET_FAX_IMAGES";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "580";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_INTERNET_FAX_IMAGES");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_discoveryDate";
            dr["DisplayIdentifier"] = "SDE_INITIAL_DISCOVERY_DATE";
            dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
            // Date rows carry width -1 like the other non-text types. The entry is compared as a
            // date, not as text of a fixed length.
            dr["width"] = -1;
            dr["EnumValue"] = "600";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_INITIAL_DISCOVERY_DATE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_lastComm";
            dr["DisplayIdentifier"] = "SDE_STATUS_DATE";
            dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
            dr["width"] = -1;
            dr["EnumValue"] = "620";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_STATUS_DATE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_lastCommAttempt";
            dr["DisplayIdentifier"] = "SDE_LAST_STATUS_ATTEMPT";
            dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
            dr["width"] = -1;
            dr["EnumValue"] = "640";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LAST_STATUS_ATTEMPT");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_firmware";
            dr["DisplayIdentifier"] = "SDE_FIRMWARE_LEVEL";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 64;
            dr["EnumValue"] = "660";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_FIRMWARE_LEVEL");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_firmwarePatchVersion";
            dr["DisplayIdentifier"] = "SDE_FIRMWARE_PATCH_LEVEL";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 64;
            // 661 falls between 660 and 680, placing the patch level directly after the firmware
            // level without renumbering later rows.
            dr["EnumValue"] = "661";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_FIRMWARE_PATCH_LEVEL");
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["column"] = "p_colorCapable";
            dr["DisplayIdentifier"] = "SDE_COLOR_CAPABLE1";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "680";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_CAPABLE1");
            tbl.Rows.Add(dr);

            // Edition-only row. When CWWPro is false, id 700 is missing and the duplex-capable row
            // takes its position.
            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "p_ipAddressChanged";
                dr["DisplayIdentifier"] = "SDE_IPIPV4_ADDRESS_CHANGED";
                dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
                dr["width"] = -1;
                dr["EnumValue"] = "700";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPIPV4_ADDRESS_CHANGED");
                tbl.Rows.Add(dr);
            }

            dr = tbl.NewRow();
            dr["column"] = "p_duplexCapable";
            dr["DisplayIdentifier"] = "SDE_DUPLEX_CAPABLE";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "720";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DUPLEX_CAPABLE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_colorPPM";
            dr["DisplayIdentifier"] = "SDE_COLOR_RATED_PPM";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            // A rated pages-per-minute entry is limited to 4 digits, that is 0 to 9999.
            dr["width"] = 4;
            dr["EnumValue"] = "730";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_RATED_PPM");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_advertisedPPM";
            dr["DisplayIdentifier"] = "SDE_BLACK_RATED_PPM";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 4;
            dr["EnumValue"] = "740";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BLACK_RATED_PPM");
            tbl.Rows.Add(dr);

            // The two percentage rows are added together or not at all. A width of 3 covers "100",
            // the longest value from 0 to 100.
            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "p_duplexPct";
                dr["DisplayIdentifier"] = "SDE_DUPLEX_PERCENTAGE";
                dr["expression_type"] = CWWSearchExprEnum.ciINTEGER;
                dr["width"] = 3;
                dr["EnumValue"] = "750";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DUPLEX_PERCENTAGE");
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["column"] = "p_utilizationRate";
                dr["DisplayIdentifier"] = "SDE_UTILIZATION_PERCENTAGE";
                dr["expression_type"] = CWWSearchExprEnum.ciINTEGER;
                dr["width"] = 3;
                dr["EnumValue"] = "760";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_UTILIZATION_PERCENTAGE");
                tbl.Rows.Add(dr);
            }

            // Separate edition check for the target volume, whose width of 9 allows up to
            // 999,999,999.
            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "p_targetVolume";
                dr["DisplayIdentifier"] = "SDE_TARGET_VOLUME_PER";
                dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
                dr["width"] = 9;
                dr["EnumValue"] = "780";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_TARGET_VOLUME_PER");
                tbl.Rows.Add(dr);
            }

            dr = tbl.NewRow();
            // The language rows name a language column and a country column as a pair. The same
            // pair appears again further down under other label keys and ids, so a column string
            // alone does not identify a row.
            dr["column"] = "p_prtMibLang,p_prtMibCountry";
            dr["DisplayIdentifier"] = "SDE_PRINTER_MIB_LANGUAGE";
            // ciLANGUAGES rows carry a width of 255 even though the value is chosen from a set
            // rather than typed freely.
            dr["expression_type"] = CWWSearchExprEnum.ciLANGUAGES;
            dr["width"] = 255;
            dr["EnumValue"] = "781";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_MIB_LANGUAGE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_prtConsoleLang,p_prtConsoleCountry";
            dr["DisplayIdentifier"] = "SDE_CONSOLE_LANGUAGE";
            dr["expression_type"] = CWWSearchExprEnum.ciLANGUAGES;
            dr["width"] = 255;
            dr["EnumValue"] = "782";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CONSOLE_LANGUAGE");
            tbl.Rows.Add(dr);

            // Ids 781 to 799 are consecutive here, except that 795 is unused, so ids cannot be
            // assumed to be contiguous.
            dr = tbl.NewRow();
            dr["column"] = "p_prtMarkerMarkTech";
            dr["DisplayIdentifier"] = "SDE_MARKING_TECHNOLOGY";
            dr["expression_type"] = CWWSearchExprEnum.ciMARKTECH;
            dr["width"] = -1;
            dr["EnumValue"] = "783";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_MARKING_TECHNOLOGY");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_hrMemorySize";
            dr["DisplayIdentifier"] = "SDE_PHYSICAL_MEMORY_TOTAL";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "784";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PHYSICAL_MEMORY_TOTAL");
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["column"] = "p_webEnabled";
            dr["DisplayIdentifier"] = "SDE_PRINTER_WEB_SERVER";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "785";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_WEB_SERVER");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanInstalled";
            dr["DisplayIdentifier"] = "SDE_SCANNER_INSTALLED";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "786";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SCANNER_INSTALLED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_advFinisherInstalled";
            dr["DisplayIdentifier"] = "SDE_ADVANCED_FINISHING_SUPPORTED";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "787";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ADVANCED_FINISHING_SUPPORTED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_faxInstalled";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_MODEM";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "788";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ANALOG_FAX_MODEM");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_faxCapable";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_CAPABLE";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "789";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ANALOG_FAX_CAPABLE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_trapsInstalled";
            dr["DisplayIdentifier"] = "SDE_TRAPS_ENABLED";
            // This is the only row typed ciENABLED. The traps-supported row after it uses
            // ciCONFIGURABLE, so the two related flags are filtered with different types.
            dr["expression_type"] = CWWSearchExprEnum.ciENABLED;
            dr["width"] = -1;
            dr["EnumValue"] = "790";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_TRAPS_ENABLED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_trapsCapable";
            dr["DisplayIdentifier"] = "SDE_TRAPS_SUPPORTED";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "791";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_TRAPS_SUPPORTED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_sysContact";
            dr["DisplayIdentifier"] = "SDE_SYSTEM_CONTACT";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 128;
            dr["EnumValue"] = "792";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SYSTEM_CONTACT");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_sysUpTime";
            dr["DisplayIdentifier"] = "SDE_MACHINE_UP_TIME";
            dr["expression_type"] = CWWSearchExprEnum.ciTIMETICKS;
            // Uptime uses the time-ticks type with a width of 3, the same as the two status-age
            // rows further down.
            dr["width"] = 3;
            dr["EnumValue"] = "793";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_MACHINE_UP_TIME");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_powerOnCount";
            dr["DisplayIdentifier"] = "SDE_PAGE_COUNT_SINCE";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "794";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PAGE_COUNT_SINCE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_discoveryMethod";
            dr["DisplayIdentifier"] = "SDE_LAST_DISCOVERY_METHOD";
            dr["expression_type"] = CWWSearchExprEnum.ciDISCMETHOD;
            dr["width"] = -1;
            dr["EnumValue"] = "796";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LAST_DISCOVERY_METHOD");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            // p_type already appears in the first row together with p_statusID. This row filters
            // on the type column alone under its own id, 797.
            dr["column"] = "p_type";
            dr["DisplayIdentifier"] = "SDE_PRINTER_TYPE";
            dr["expression_type"] = CWWSearchExprEnum.ciTYPES;
            dr["width"] = -1;
            dr["EnumValue"] = "797";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_TYPE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_fixedDiskPresent";
            dr["DisplayIdentifier"] = "SDE_HARD_DISK_PRESENT";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "798";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_HARD_DISK_PRESENT");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_fixedDiskSize";
            dr["DisplayIdentifier"] = "SDE_HARD_DISK_SIZE";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "799";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_HARD_DISK_SIZE");
            tbl.Rows.Add(dr);

            // From this point the rows mix printer columns (p_) with print server (c_), queue
            // (q_), directory (do_), metering (ps_), secondary printer (p2_) and device accounting
            // (da_) columns. The query built from this catalogue has to supply every prefix used.
            dr = tbl.NewRow();
            dr["column"] = "c_Name";
            dr["DisplayIdentifier"] = "SDE_PRINT_SERVER";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 128;
            dr["EnumValue"] = "800";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINT_SERVER");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_queueName";
            dr["DisplayIdentifier"] = "SDE_QUEUE_NAME";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 128;
            dr["EnumValue"] = "820";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_NAME");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_shareName";
            dr["DisplayIdentifier"] = "SDE_SHARE_NAME";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 128;
            dr["EnumValue"] = "840";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SHARE_NAME");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_shared";
            dr["DisplayIdentifier"] = "SDE_QUEUE_SHARED";
            dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
            dr["width"] = -1;
            dr["EnumValue"] = "860";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_SHARED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_published";
            dr["DisplayIdentifier"] = "SDE_QUEUE_PUBLISHED";
            dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
            dr["width"] = -1;
            dr["EnumValue"] = "870";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_PUBLISHED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_statusID";
            dr["DisplayIdentifier"] = "SDE_QUEUE_STATUS";
            dr["expression_type"] = CWWSearchExprEnum.ciQUEUESTATUS;
            dr["width"] = -1;
            dr["EnumValue"] = "880";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_STATUS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_finishingCap";
            dr["DisplayIdentifier"] = "SDE_FINISHING_OPTIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciFINISHINGCAPABILITY;
            dr["width"] = -1;
            dr["EnumValue"] = "900";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_FINISHING_OPTIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_lastComm";
            dr["DisplayIdentifier"] = "SDE_QUEUE_STATUS_DATE";
            dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
            dr["width"] = -1;
            dr["EnumValue"] = "920";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_STATUS_DATE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_lastCommAttempt";
            dr["DisplayIdentifier"] = "SDE_LAST_QUEUE_STATUS";
            dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
            dr["width"] = -1;
            dr["EnumValue"] = "940";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LAST_QUEUE_STATUS");
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["column"] = "q_location";
            dr["DisplayIdentifier"] = "SDE_QUEUE_LOCATION";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "960";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_LOCATION");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_icon";
            dr["DisplayIdentifier"] = "SDE_ICON";
            dr["expression_type"] = CWWSearchExprEnum.ciICON;
            dr["width"] = -1;
            dr["EnumValue"] = "980";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ICON");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_comment";
            dr["DisplayIdentifier"] = "SDE_QUEUE_COMMENT";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "981";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_COMMENT");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "c_OSTypeEX";
            dr["DisplayIdentifier"] = "SDE_PRINT_SERVER_OS";
            dr["expression_type"] = CWWSearchExprEnum.ciOSTYPEEX;
            dr["width"] = -1;
            dr["EnumValue"] = "982";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINT_SERVER_OS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "do_WindowsName";
            dr["DisplayIdentifier"] = "SDE_ACTIVE_DIRECTORY";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "983";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ACTIVE_DIRECTORY");
            tbl.Rows.Add(dr);

            // Edition-only queue flag, id 984.
            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "q_accounting";
                dr["DisplayIdentifier"] = "SDE_JOB_ACCOUNTING_QUEUE1";
                dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
                dr["width"] = -1;
                dr["EnumValue"] = "984";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_JOB_ACCOUNTING_QUEUE1");
                tbl.Rows.Add(dr);
            }

            // p_lastComm is also used by the status date row with id 620. Here the same column is
            // offered again under the time-ticks type and id 1000, so two rows share one column
            // with different filter types. Look rows up by EnumValue or DisplayIdentifier, not by
            // column.
            dr = tbl.NewRow();
            dr["column"] = "p_lastComm";
            dr["DisplayIdentifier"] = "SDE_STATUS_AGE";
            dr["expression_type"] = CWWSearchExprEnum.ciTIMETICKS;
            dr["width"] = 3;
            dr["EnumValue"] = "1000";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_STATUS_AGE");
            tbl.Rows.Add(dr);

            // q_lastComm likewise appears twice: as a date under 920 and as an age under 1020.
            dr = tbl.NewRow();
            dr["column"] = "q_lastComm";
            dr["DisplayIdentifier"] = "SDE_QUEUE_STATUS_AGE";
            dr["expression_type"] = CWWSearchExprEnum.ciTIMETICKS;
            dr["width"] = 3;
            dr["EnumValue"] = "1020";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_QUEUE_STATUS_AGE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_subnetAddress";
            dr["DisplayIdentifier"] = "SDE_SUBNET_ADDRESS";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            // Subnet address, mask and gateway are all dotted IPv4 text, hence the same width of
            // 15 as the other IPv4 rows.
            dr["width"] = 15;
            dr["EnumValue"] = "1040";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SUBNET_ADDRESS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_subnetMask";
            dr["DisplayIdentifier"] = "SDE_SUBNET_MASK";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            dr["width"] = 15;
            dr["EnumValue"] = "1050";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SUBNET_MASK");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_ipGateway";
            dr["DisplayIdentifier"] = "SDE_DEFAULT_GATEWAY";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            dr["width"] = 15;
            dr["EnumValue"] = "1055";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DEFAULT_GATEWAY");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_portName";
            dr["DisplayIdentifier"] = "SDE_PORT_NAME";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 128;
            dr["EnumValue"] = "1060";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PORT_NAME");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_portMonitorName";
            dr["DisplayIdentifier"] = "SDE_PORT_MONITOR_NAME";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 128;
            dr["EnumValue"] = "1080";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PORT_MONITOR_NAME");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_networkAddress";
            dr["DisplayIdentifier"] = "SDE_PORT_NETWORK_ADDRESS";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 255;
            dr["EnumValue"] = "1100";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PORT_NETWORK_ADDRESS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_driverName";
            dr["DisplayIdentifier"] = "SDE_PRINTER_DRIVER";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
            dr["width"] = 128;
            dr["EnumValue"] = "1120";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_DRIVER");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_portType";
            dr["DisplayIdentifier"] = "SDE_PORT_TYPE";
            dr["expression_type"] = CWWSearchExprEnum.ciPRINTERPORTTYPE;
            dr["width"] = -1;
            dr["EnumValue"] = "1140";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PORT_TYPE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "q_ipAddress";
            dr["DisplayIdentifier"] = "SDE_PORT_IP_ADDRESS";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            dr["width"] = 15;
            dr["EnumValue"] = "1160";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PORT_IP_ADDRESS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanFileCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_FILE_CAPABLE";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "1200";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SCAN_FILE_CAPABLE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanEmailCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_EMAIL_CAPABLE";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "1201";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SCAN_EMAIL_CAPABLE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scanLanFaxCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_LAN_FAX";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "1202";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SCAN_LAN_FAX");
            tbl.Rows.Add(dr);


            dr = tbl.NewRow();
            dr["column"] = "p_scanIFaxCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_INTERNET_FAX2";
            dr["expression_type"] = CWWSearchExprEnum.ciCONFIGURABLE;
            dr["width"] = -1;
            dr["EnumValue"] = "1203";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SCAN_INTERNET_FAX2");
            tbl.Rows.Add(dr);

            // The metering rows, ids 1210 to 1214, are added only when GS.ADR is set.
            if (GS.ADR)
            {
                dr = tbl.NewRow();
                dr["column"] = "ps_InGroup";
                dr["DisplayIdentifier"] = "SDE_METERING_GROUP_MEMBER";
                dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
                dr["width"] = -1;
                dr["EnumValue"] = "1210";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_METERING_GROUP_MEMBER");
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["column"] = "ps_RegistrationStatus";
                dr["DisplayIdentifier"] = "SDE_METERING_REGISTRATION_STATUS";
                // ciADRSTATISTICSts is used here and nowhere else in this catalogue.
                dr["expression_type"] = CWWSearchExprEnum.ciADRSTATISTICSts;
                dr["width"] = -1;
                dr["EnumValue"] = "1211";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_METERING_REGISTRATION_STATUS");
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["column"] = "ps_AMRTotalMeterSentDate";
                dr["DisplayIdentifier"] = "SDE_METER_SENT_DATE";
                dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
                dr["width"] = -1;
                dr["EnumValue"] = "1212";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_METER_SENT_DATE");
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["column"] = "ps_ASRLastPublishDate";
                dr["DisplayIdentifier"] = "SDE_PCT_SENT_DATE";
                dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
                dr["width"] = -1;
                dr["EnumValue"] = "1213";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PCT_SENT_DATE");
                tbl.Rows.Add(dr);

                // Nested inside the GS.ADR block, so id 1214 needs both GS.ADR and
                // GS.ServiceAssistant. GS.ServiceAssistant alone adds nothing.
                if (GS.ServiceAssistant)
                {
                    dr = tbl.NewRow();
                    dr["column"] = "ps_RMRDLastPublishDate";
                    dr["DisplayIdentifier"] = "SDE_PCT_SENT_DATE1";
                    dr["expression_type"] = CWWSearchExprEnum.ciDATETIME;
                    dr["width"] = -1;
                    dr["EnumValue"] = "1214";
                    dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PCT_SENT_DATE1");
                    tbl.Rows.Add(dr);
                }
            }

            dr = tbl.NewRow();
            dr["column"] = "p_faxIcon";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_ICON";
            dr["expression_type"] = CWWSearchExprEnum.ciFAXSTATUS;
            dr["width"] = -1;
            dr["EnumValue"] = "1220";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ANALOG_FAX_ICON");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_faxDescr";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_DESCRIPTION";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 64;
            dr["EnumValue"] = "1230";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ANALOG_FAX_DESCRIPTION");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_faxPhoneNumber";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_PHONE";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 255;
            dr["EnumValue"] = "1240";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ANALOG_FAX_PHONE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scannerIcon";
            dr["DisplayIdentifier"] = "SDE_SCANNER_STATUS";
            // The scanner status row reuses the fax status expression type rather than a
            // scanner-specific one.
            dr["expression_type"] = CWWSearchExprEnum.ciFAXSTATUS;
            dr["width"] = -1;
            dr["EnumValue"] = "1250";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SCANNER_STATUS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_scannerDescr";
            dr["DisplayIdentifier"] = "SDE_SCANNER_DESCRIPTION";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 64;
            dr["EnumValue"] = "1260";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_SCANNER_DESCRIPTION");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_discoveryType";
            dr["DisplayIdentifier"] = "SDE_LAST_DISCOVERY_TYPE";
            dr["expression_type"] = CWWSearchExprEnum.ciINTEGERTYPES;
            dr["width"] = -1;
            dr["EnumValue"] = "1280";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LAST_DISCOVERY_TYPE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_discoveryProtocol";
            dr["DisplayIdentifier"] = "SDE_PROTOCOL_VERSION";
            dr["expression_type"] = CWWSearchExprEnum.ciPROTOCOLASYMBOL;
            dr["width"] = -1;
            dr["EnumValue"] = "1290";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PROTOCOL_VERSION");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largePageCount";
            dr["DisplayIdentifier"] = "SDE_LARGE_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1300";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LARGE_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largePageCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_LARGE_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1310";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BLACK_LARGE_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largePageCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_LARGE_IMPRESSIONS";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1320";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_LARGE_IMPRESSIONS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largeCopyCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_COPIED_LARGE";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1330";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BLACK_COPIED_LARGE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largeCopyCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_COPIED_LARGE";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1340";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_COPIED_LARGE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largePrintCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_PRINTED_LARGE";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1350";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_BLACK_PRINTED_LARGE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largePrintCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_PRINTED_LARGE";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1360";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_COLOR_PRINTED_LARGE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_largeAnalogFaxCount";
            dr["DisplayIdentifier"] = "SDE_EMBEDDED_FAX_LARGE";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            dr["width"] = 18;
            dr["EnumValue"] = "1370";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EMBEDDED_FAX_LARGE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_IPAddressSource";
            dr["DisplayIdentifier"] = "SDE_IP_SOURCE";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESSSOURCE;
            dr["width"] = -1;
            dr["EnumValue"] = "1380";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IP_SOURCE");
            tbl.Rows.Add(dr);

            // This edition check reads GS.CWWPro, while the other edition checks read CWWPro
            // directly.
            if (GS.CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "p_managed";
                dr["DisplayIdentifier"] = "SDE_MANAGED";
                dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
                dr["width"] = -1;
                dr["EnumValue"] = "1390";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_MANAGED");
                tbl.Rows.Add(dr);
            }

            dr = tbl.NewRow();
            dr["column"] = "p_description";
            dr["DisplayIdentifier"] = "SDE_DESCRIPTION";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 255;
            dr["EnumValue"] = "1400";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DESCRIPTION");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "da_validationServer";
            dr["DisplayIdentifier"] = "SDE_VALIDATIONSERVER";
            dr["expression_type"] = CWWSearchExprEnum.ciSTRINGUPDATABLE;
            dr["width"] = 255;
            dr["EnumValue"] = "1405";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_VALIDATIONSERVER");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "da_state";
            dr["DisplayIdentifier"] = "SDE_DEVICEACCOUNTINGSTATE";
            dr["expression_type"] = CWWSearchExprEnum.ciDEVICEACCOUNTINGSTATE;
            // A ciDEVICEACCOUNTINGSTATE row with a positive width of 18, unlike most rows typed
            // with a set of choices.
            dr["width"] = 18;
            dr["EnumValue"] = "1410";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DEVICEACCOUNTINGSTATE");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            // The country rows reuse language and country column pairs already listed above under
            // ids 781 and 782, and add new ids 1415 and 1420.
            dr["column"] = "p_prtMibLang,p_prtMibCountry";
            dr["DisplayIdentifier"] = "SDE_PRINTER_MIB_COUNTRY";
            dr["expression_type"] = CWWSearchExprEnum.ciLANGUAGES;
            dr["width"] = 255;
            dr["EnumValue"] = "1415";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_MIB_COUNTRY");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_prtConsoleLang,p_prtConsoleCountry";
            dr["DisplayIdentifier"] = "SDE_CONSOLE_COUNTRY";
            dr["expression_type"] = CWWSearchExprEnum.ciLANGUAGES;
            dr["width"] = 255;
            dr["EnumValue"] = "1420";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_CONSOLE_COUNTRY");
            tbl.Rows.Add(dr);
            
            dr = tbl.NewRow();
            dr["column"] = "p2_IPv4";
            dr["DisplayIdentifier"] = "SDE_IPV4_ADDRESS";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            dr["width"] = 15;
            dr["EnumValue"] = "1430";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPV4_ADDRESS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_IPv6";
            dr["DisplayIdentifier"] = "SDE_IPV6_ADDRESS";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            // 39 is the longest full IPv6 text: 8 groups × 4 hex digits + 7 colons = 39.
            dr["width"] = 39;
            dr["EnumValue"] = "1431";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPV6_ADDRESS");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_LastKnownIPv6";
            dr["DisplayIdentifier"] = "SDE_LAST_KNOWN_IPV6";
            dr["expression_type"] = CWWSearchExprEnum.ciIPADDRESS;
            dr["width"] = 39;
            dr["EnumValue"] = "1432";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_LAST_KNOWN_IPV6");
            tbl.Rows.Add(dr);

            // Edition-only flag for IPv6 address changes, the counterpart of the IPv4 one under id
            // 700.
            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "p2_IPv6AddressChanged";
                dr["DisplayIdentifier"] = "SDE_IPV6_ADDRESS_CHANGED";
                dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
                dr["width"] = -1;
                dr["EnumValue"] = "1433";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPV6_ADDRESS_CHANGED");
                tbl.Rows.Add(dr);
            }

            dr = tbl.NewRow();
            dr["column"] = "p2_IPv6Prefix";
            dr["DisplayIdentifier"] = "SDE_IPV6_PREFIX_LENGTH";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            // A width of 3 covers an IPv6 prefix length of 0 to 128.
            dr["width"] = 3;
            dr["EnumValue"] = "1434";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_IPV6_PREFIX_LENGTH");
            tbl.Rows.Add(dr);
                       
            dr = tbl.NewRow();
           
            // 1435 is unused. The row after this one jumps from 1436 to 1440.
            dr["column"] = "p2_EipEnabled";
            dr["DisplayIdentifier"] = "SDE_EIP_ENABLED";
            dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
            dr["width"] = 3;
            dr["EnumValue"] = "1436";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_EIP_ENABLED");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_printerID";
            dr["DisplayIdentifier"] = "SDE_PRINTER_ID";
            dr["expression_type"] = CWWSearchExprEnum.ciBIGINT;
            // The printer id row is limited to 4 digits in the entry field, even though it is
            // typed as ciBIGINT.
            dr["width"] = 4;
            dr["EnumValue"] = "1440";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_PRINTER_ID");
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p2_displayLowTonerWarningsMsg";
            dr["DisplayIdentifier"] = "SDE_DISPLAY_LOW_SUPPLY1";
            dr["expression_type"] = CWWSearchExprEnum.ciSERVICEMESSAGES;
            dr["width"] = -1;
            dr["EnumValue"] = "1442";
            dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_DISPLAY_LOW_SUPPLY1");
            tbl.Rows.Add(dr);

            // The two Android rows, ids 1443 and 1444, are added only when GS.gs_IsAndroidEnabled
            // is set.
            if (GS.gs_IsAndroidEnabled)
            {
                dr = tbl.NewRow();
                dr["column"] = "p2_IsAndroidDeviceConnected";
                dr["DisplayIdentifier"] = "SDE_ANDROID_DEVICE";
                dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
                dr["width"] = -1;
                dr["EnumValue"] = "1443";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ANDROID_DEVICE");
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["column"] = "p2_AndroidSoftwareLevel";
                dr["DisplayIdentifier"] = "SDE_ANDROID_FIRMWARE";
                dr["expression_type"] = CWWSearchExprEnum.ciSTRING;
                // 4096 is the widest text field in the catalogue. Every other text row is at most
                // 255.
                dr["width"] = 4096;
                dr["EnumValue"] = "1444";
                dr["CSVFileIdentifierEN"] = _LangObject.getString(_strCsvLangID, "SDE_ANDROID_FIRMWARE");
                tbl.Rows.Add(dr);
            }

            // the last extra blank row with all zero/blank information
            dr = tbl.NewRow();
            // The trailing row is added after every conditional block, so it is always the last
            // row whatever checks passed. It is the only row with width 0 and blank text in every
            // string field, which sets it apart from real entries. Code that lists or counts the
            // attributes has to allow for this extra row.
            dr["column"] = "";
            dr["DisplayIdentifier"] = "";
            dr["expression_type"] = CWWSearchExprEnum.ciBOOLEAN;
            dr["width"] = 0;
            dr["EnumValue"] = "";
            dr["CSVFileIdentifierEN"] = "";
            tbl.Rows.Add(dr);
        }
    }
}
