using System;
using System.Collections.Generic;
using System.Text;
using Obrefen.CWW.Discovery;
using System.Data.SqlClient;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    public class Finishing : Base  
    {
        private enum oldFinishingType
        {
            Staple = 1,
            Punch = 2,
            Bind = 4,
            Fold = 8
        }
        /// <summary>
        /// Display order for ConvertFinishingOptionsToString; each enum value is also taken as a
        /// 1-based bit number in the options mask.
        /// </summary>
        private static FinishingDeviceType[] finishingOptionsOrder = new FinishingDeviceType[] {
            FinishingDeviceType.staple,
            FinishingDeviceType.bind,
            FinishingDeviceType.fold,
            FinishingDeviceType.punch,
            FinishingDeviceType.trim,
            FinishingDeviceType.die_cut,
            FinishingDeviceType.perforate,
            FinishingDeviceType.slit,
            FinishingDeviceType.separation_cut,
            FinishingDeviceType.imprint,
            FinishingDeviceType.wrap,
            FinishingDeviceType.bander, 
            FinishingDeviceType.envelope, 
            FinishingDeviceType.stack, 
            FinishingDeviceType.sheet_rotate, 
            FinishingDeviceType.insert,
            FinishingDeviceType.other,
            FinishingDeviceType.unknown
        };


        [Obsolete("Don't use Finishing(); use Finishing( GlobalSettings GS ) instead")]
        public Finishing() : base() { }
        public Finishing(IGlobalSettings GS) : base(GS) { }

        public static FinishingDeviceType[] FinishingOptionsOrder
        {
            get { return finishingOptionsOrder; }
        }

        /// <summary>
        /// Options are only meaningful when bit 31 is set; because bit numbers are 1-based this
        /// tests the mask value 1 &lt;&lt; 30.
        /// </summary>
        public static bool FinishingOptionsReadFromDevice(int finishingOptions)
        {
            //finishing options are only good if the qualifier bit (31) is turned on
            return isBitOn(finishingOptions, 31);
        }

        public static bool IsFinisherOptionPresent(int finishingOptions, FinishingDeviceType deviceType)
        {
            return isBitOn(finishingOptions, (int)deviceType);
        }

        public static void TurnOptionOn(ref int finishingOptions, FinishingDeviceType deviceType)
        {
            turnBitOn(ref finishingOptions, (int)deviceType);
        }

        /// <summary>
        /// bitNumber is 1-based: bit 1 is mask value 1 and bit 4 is mask value 8.
        /// </summary>
        private static void turnBitOn(ref int mask, int bitNumber) 
        {
            mask = mask | (1 << (bitNumber - 1));
        }

        private static bool isBitOn(int mask, int bitNumber)
        {
            // Testing with > 0 means bit number 32 (the sign bit) would never read as set.
            return ((mask & (1 << (bitNumber - 1))) > 0);
        }

        /// <summary>
        /// Converts a bitmask of finishing option sinto
        /// comma seperated list of their text values in a defined order
        /// </summary>
        /// <param name="finishingOptions">the bit mask of finishing options</param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static string ConvertFinishingOptionsToString( int finishingOptions, LanguageDictionary LangObject, string LangID )
        {
            StringBuilder sb = new StringBuilder();
            foreach( FinishingDeviceType deviceType in finishingOptionsOrder )
            {
                if ( isBitOn( finishingOptions, (int) deviceType ) )
                {
                    string StrEnum = GetStringEnumForDeviceType( deviceType );
                    sb.AppendFormat( "{0},", LangObject.getString( LangID, StrEnum ) );
                }
            }
            // Removes the trailing comma added after each name.
            if ( sb.Length > 0 )
            {
                sb = sb.Remove( sb.Length - 1, 1 );
            }
            else
            {
                // With no named option set, mask value 30 (bit numbers 2 to 5) decides between
                // "none" and "unknown".
                if ((finishingOptions & 30) > 0)
                {
                    sb.Append(LangObject.getString(LangID, "SDE_NONE"));
                }
                else
                {
                    sb.Append(LangObject.getString(LangID, "SDE_UNKNOWN"));
                }
            }

            return sb.ToString();
        }

        //This function just maps all the possible finishing device types into the stringEnums
        //and is needed in conjunction with ConvertFinishingOptionsToString() because
        //stringEnums can't be enumerated by values because they are not the same in all languages
        public static string GetStringEnumForDeviceType( FinishingDeviceType deviceType )
        {
            // An unmapped device type gives an empty string.
            string sRetVal = "";
            switch ( deviceType )
            {
                case FinishingDeviceType.bander:
                    sRetVal = "SDE_BANDER";
                    break;
                case FinishingDeviceType.bind:
                    sRetVal = "SDE_BIND";
                    break;
                case FinishingDeviceType.die_cut:
                    sRetVal = "SDE_DIE_CUTTER";
                    break;
                case FinishingDeviceType.fold:
                    sRetVal = "SDE_FOLD";
                    break;
                case FinishingDeviceType.imprint:
                    sRetVal = "SDE_IMPRINT";
                    break;
                case FinishingDeviceType.insert:
                    sRetVal = "SDE_INSERT";
                    break;
                case FinishingDeviceType.envelope:
                    sRetVal = "SDE_ENVELOPE";
                    break;
                case FinishingDeviceType.other:
                    sRetVal = "SDE_OTHER";
                    break;
                case FinishingDeviceType.perforate:
                    sRetVal = "SDE_PERFORATE";
                    break;
                case FinishingDeviceType.punch:
                    sRetVal = "SDE_PUNCH";
                    break;
                case FinishingDeviceType.separation_cut:
                    sRetVal = "SDE_SEPARATION_CUT";
                    break;
                case FinishingDeviceType.sheet_rotate:
                    sRetVal = "SDE_SHEET_ROTATE";
                    break;
                case FinishingDeviceType.slit:
                    sRetVal = "SDE_SLIT";
                    break;
                case FinishingDeviceType.stack:
                    sRetVal = "SDE_STACK";
                    break;
                case FinishingDeviceType.staple:
                    sRetVal = "SDE_STAPLE";
                    break;
                case FinishingDeviceType.trim:
                    sRetVal = "SDE_TRIM";
                    break;
                case FinishingDeviceType.unknown:
                    sRetVal = "SDE_UNKNOWN";
                    break;
                case FinishingDeviceType.wrap:
                    sRetVal = "SDE_WRAP";
                    break;
            }
            return sRetVal;
        }

        //This function will take a comma seperated string of enum values that
        //are the same as if outputted from ConvertFinishingOptionsToString
        //the return value is a finsihing options bit mask
        public static int ConvertStringToFinishingOptions ( string strValue, LanguageDictionary LangObject, string LangID )
        {
            int optionsInt = 0;
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_BANDER" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.bander );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_BIND" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.bind );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_DIE_CUTTER" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.die_cut );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_FOLD" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.fold );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_IMPRINT" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.imprint );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_INSERT" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.insert );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_ENVELOPE" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.envelope );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_OTHER" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.other );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_PERFORATE" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.perforate );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_PUNCH" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.punch );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_SEPARATION_CUT" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.separation_cut );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_SHEET_ROTATE" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.sheet_rotate );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_SLIT" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.slit );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_STACK" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.stack );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_STAPLE" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.staple );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_TRIM" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.trim );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_UNKNOWN" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.unknown );
            if ( strValue.IndexOf( LangObject.getString( LangID, "SDE_WRAP" ) ) >= 0 )
                turnBitOn( ref optionsInt, (int) FinishingDeviceType.wrap );
            return optionsInt;
        }

        /// <summary>
        /// Rewrites every printer row's p_finishingCap from the old flag layout to the new bit
        /// numbering. Running it twice would convert values that are already converted.
        /// </summary>
        public void UpgradeFinishingCapabilities()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand comm = new SqlCommand("SELECT * FROM printer", conn))
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(comm);
                    SqlCommandBuilder bldr = new SqlCommandBuilder(adapter);
                    DataSet ds = new DataSet();

                    adapter.Fill(ds, "printer");
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        if (row["p_finishingCap"] != null && row["p_finishingCap"] != DBNull.Value)
                            row["p_finishingCap"] = convertOldFinishingCap((int)row["p_finishingCap"]);
                    }

                    // The command builder writes the changed rows back to the table.
                    adapter.Update(ds, "printer");
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Converts group filter values for variable index 900 and rebuilds each group's filter-in
        /// expression from the converted value.
        /// </summary>
        public void UpgradeFinishingGroupFilters()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand comm = new SqlCommand("SELECT * FROM groupFilter where gf_variableIndex=900", conn);

                SqlDataAdapter adapter = new SqlDataAdapter(comm);
                SqlCommandBuilder bldr = new SqlCommandBuilder(adapter);
                DataSet ds = new DataSet();

                adapter.Fill(ds, "groupFilter");
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (row["gf_value"] != null && row["gf_value"] != DBNull.Value)
                    {
                        // gf_value is stored as text, so it is parsed and converted, then saved
                        // back as text.
                        row["gf_value"] = convertOldFinishingCap(int.Parse(row["gf_value"].ToString())).ToString();

                        int gfGroupID=(int)row["gf_groupID"];

                        groupFilterUtil GFU = new groupFilterUtil(GS, LangObject, LangID);

                        DataTable dtTemp = new DataTable("groupFilterTmpTable");
                        GFU.CreateGroupFilterTmp(gfGroupID, ref dtTemp);

                        string strFilterIn = "";

                        // When no temporary filter rows come back, an empty expression is stored
                        // for the group.
                        if (dtTemp.Rows.Count > 0)
                        {
                            dtTemp.Rows[0]["gf_value"] = row["gf_value"];
                            strFilterIn = GFU.GenerateSQLFilterExpression(dtTemp);
                        }

                        GroupDB grpDB = new GroupDB(GS.Dsn);
                        grpDB.setFilterInExpressionByID(gfGroupID, strFilterIn);

                    }
                }

                adapter.Update(ds, "groupFilter");
                conn.Close();
            }
        }
        /// <summary>
        /// Maps old flags (Staple 1, Punch 2, Bind 4, Fold 8) onto the new bit numbers; any other
        /// old bits are dropped.
        /// </summary>
        private int convertOldFinishingCap(int oldCaps)
        {
            int newCaps = 0;
            if ((oldCaps & (int)oldFinishingType.Bind) > 0)
                turnBitOn(ref newCaps, (int)FinishingDeviceType.bind);
            if ((oldCaps & (int)oldFinishingType.Fold) > 0)
                turnBitOn(ref newCaps, (int)FinishingDeviceType.fold);
            if ((oldCaps & (int)oldFinishingType.Punch) > 0)
                turnBitOn(ref newCaps, (int)FinishingDeviceType.punch);
            if ((oldCaps & (int)oldFinishingType.Staple) > 0)
                turnBitOn(ref newCaps, (int)FinishingDeviceType.staple);
            return newCaps;
        }
    }
}
