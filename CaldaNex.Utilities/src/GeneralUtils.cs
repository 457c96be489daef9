using System;
namespace CaldaNex.Utilities
{
	public class GeneralUtils
	{
        /// <summary>
        /// Converts to UTC and formats as ISO 8601 sortable text with a trailing Z. For example,
        /// 14:30:05 local time at UTC+2 becomes text ending in "T12:30:05Z". A DateTime of
        /// unspecified kind is treated as local.
        /// </summary>
        public static string GetStandardDTString(DateTime _datetime)
        {            
            return _datetime.ToUniversalTime().ToString("s", System.Globalization.DateTimeFormatInfo.InvariantInfo) + "Z";
        }

        /// <summary>
        /// Maps the three-letter ISO name of the current UI culture to a two-letter code. Any
        /// language not listed in getLangs throws instead of falling back.
        /// </summary>
        public static string getLangID()
        {
            System.Collections.Specialized.StringDictionary langs = getLangs();
            string curLang = System.Globalization.CultureInfo.CurrentUICulture.ThreeLetterISOLanguageName;
            if( langs.ContainsKey( curLang ) )
            {
                return langs[curLang];
            }
            else
            {
                throw new Exception( "Language Not Supported: "+curLang );
            }
        }
        /// <summary>
        /// Where a language has two three-letter codes, both map to the same result, for example
        /// "deu" and "ger" both give "de". StringDictionary keys are case-insensitive.
        /// </summary>
        private static System.Collections.Specialized.StringDictionary getLangs()
        {
            System.Collections.Specialized.StringDictionary langs = new System.Collections.Specialized.StringDictionary();
            langs.Add( "eng","en" );
            langs.Add( "deu","de" );
            langs.Add( "ger","de" );
            langs.Add( "esl","es" );
            langs.Add( "spa","es" );
            langs.Add( "fra","fr" );
            langs.Add( "fre","fr" );
            langs.Add( "ita","it" );
            langs.Add( "por","pt" );
            langs.Add( "jpn","ja" );

            return langs;
        }

        /// <summary>
        /// An empty list gives "", and a null element throws on ToString. For example, {1, 2, 3}
        /// gives "1,2,3".
        /// </summary>
        public static string getListAsComSepString( System.Collections.ArrayList vals )
        {
            string comSepString = "";
            foreach( object val in vals )
            {
                comSepString+= val.ToString()+",";
            }
            // Drops the single trailing comma left by the loop.
            if( comSepString.Length > 0 )
                comSepString = comSepString.Substring(0,comSepString.Length-1);

            return comSepString;
        }       
	}
}
