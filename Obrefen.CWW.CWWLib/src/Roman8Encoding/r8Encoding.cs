using System;

namespace Roman8Encoding
{
  public class R8Encoding
  {
    /// <summary>
    /// Codes below 161 map to themselves in both directions. The table covers 161 to 254, one row
    /// per code in ascending order, so the row index is code minus 161.
    /// </summary>
    private static int mapTreshhold = 161;
    /// <summary>
    /// Used for any character with no Roman-8 code, and as the whole result for null input.
    /// </summary>
    private static byte roman8NotFoundValue = 63; // '?'

    private static int[,] Roman8ToUTF16Table = new int[,]
    {
      { 161,  192   }, { 162,  194   }, { 163,  200   }, { 164,  202   }, { 165,  203   },
      { 166,  206   }, { 167,  207   }, { 168,  180   }, { 169,  715   }, { 170,  710   },
      { 171,  168   }, { 172,  732   }, { 173,  217   }, { 174,  219   }, { 175,  8356  },
      { 176,  175   }, { 177,  221   }, { 178,  253   }, { 179,  176   }, { 180,  199   },
      { 181,  231   }, { 182,  209   }, { 183,  241   }, { 184,  161   }, { 185,  191   },
      { 186,  164   }, { 187,  163   }, { 188,  165   }, { 189,  167   }, { 190,  402   },
      { 191,  162   }, { 192,  226   }, { 193,  234   }, { 194,  244   }, { 195,  251   },
      { 196,  225   }, { 197,  233   }, { 198,  243   }, { 199,  250   }, { 200,  224   },
      { 201,  232   }, { 202,  242   }, { 203,  249   }, { 204,  228   }, { 205,  235   },
      { 206,  246   }, { 207,  252   }, { 208,  197   }, { 209,  238   }, { 210,  216   },
      { 211,  198   }, { 212,  229   }, { 213,  237   }, { 214,  248   }, { 215,  230   },
      { 216,  196   }, { 217,  236   }, { 218,  214   }, { 219,  220   }, { 220,  201   },
      { 221,  239   }, { 222,  223   }, { 223,  212   }, { 224,  193   }, { 225,  195   },
      { 226,  227   }, { 227,  208   }, { 228,  240   }, { 229,  205   }, { 230,  204   },
      { 231,  211   }, { 232,  210   }, { 233,  213   }, { 234,  245   }, { 235,  352   },
      { 236,  353   }, { 237,  218   }, { 238,  376   }, { 239,  255   }, { 240,  222   },
      { 241,  254   }, { 242,  183   }, { 243,  181   }, { 244,  182   }, { 245,  190   },
      { 246,  8212  }, { 247,  188   }, { 248,  189   }, { 249,  170   }, { 250,  186   },
      { 251,  171   }, { 252,  9632  }, { 253,  187   }, { 254,  177   }
    };
    /// <summary>
    /// Converts UFT16 string to Byte Array in Roman8 Encoding
    /// </summary>
    /// <param name="p_SrcString"></param>
    /// <returns></returns>
    public static byte[] UTF16StringToRomanBytes(string p_SrcString)
    {
      // Null gives a one-byte array holding '?', not an empty array.
      if (p_SrcString == null)
        return new byte[]{ roman8NotFoundValue };

      // One byte per UTF-16 char. Each half of a surrogate pair is absent from the table, so it
      // becomes '?'.
      byte[] s8_ByteArray = new byte[p_SrcString.Length];
      char[] s8_CharsArray = p_SrcString.ToCharArray();

      for(int i8_Counter = 0; i8_Counter < p_SrcString.Length; i8_Counter++)
      {
		  s8_ByteArray[i8_Counter] = (byte)GetRomanFromUTF16(s8_CharsArray[i8_Counter]);
      }
      
      return s8_ByteArray;
    }

    public static string RomanStringToUTF16String(string p_SrcString)
    {
      // p_SrcString must not be null.
      byte[] s8_ByteArray = new byte[p_SrcString.Length];
      char[] s8_CharsArray = p_SrcString.ToCharArray();

      for(int i8_Counter = 0; i8_Counter < s8_CharsArray.Length; i8_Counter++)
      {
        int i8_charToCheck = s8_CharsArray[i8_Counter];
        // Each char is taken as one Roman-8 byte. The values 0 and 255, and anything above 255,
        // become '?'.
        if (i8_charToCheck > 0 && i8_charToCheck < 255)
        {
          s8_ByteArray[i8_Counter] = (byte)i8_charToCheck;
        }
        else
        {
          s8_ByteArray[i8_Counter] = (byte)roman8NotFoundValue;
        }
      }

      return RomanBytesToUTF16String(s8_ByteArray);
    }

    /// <summary>
    /// True when every char fits in one byte. An empty string gives true.
    /// </summary>
    public static bool WasStringRoman8(string p_SrcString)
    {
      char[] s8_CharsArray = p_SrcString.ToCharArray();

      for (int i8_Counter = 0; i8_Counter < s8_CharsArray.Length; i8_Counter++)
      {
        int i8_charToCheck = s8_CharsArray[i8_Counter];
        if( i8_charToCheck < 0 || i8_charToCheck > 255 )
        {
          return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Converts Byte Array in Roman8 Encoding to UFT16 string.
    /// </summary>
    /// <param name="p_SrcArray"></param>
    /// <returns></returns>
    public static string RomanBytesToUTF16String(byte[] p_SrcArray)
    {
      if (p_SrcArray == null)
        return "";

      char[] s8_CharsArray = new char[p_SrcArray.Length];
      
      for(int i8_Counter = 0; i8_Counter < p_SrcArray.Length; i8_Counter++)
      {
		  s8_CharsArray[i8_Counter] = (char)GetUTF16FromRoman(p_SrcArray[i8_Counter]);
      }

      return new string(s8_CharsArray);
    }

    /// <summary>
    /// Returns Roman8Char from UTF16
    /// </summary>
    /// <param name="p_UTF16Val"></param>
    /// <returns></returns>
    private static int GetRomanFromUTF16(int p_UTF16Val)
    {
      // Zero is not in the table, so a NUL char falls through to the search and becomes '?'. The
      // reverse lookup is a linear scan over 94 rows.
      if (p_UTF16Val < mapTreshhold && p_UTF16Val > 0)
      {
        return p_UTF16Val;
      }
      else
      {
        for (int cnt = 0; cnt < Roman8ToUTF16Table.GetLength(0); cnt++)
        {
          if (Roman8ToUTF16Table[cnt, 1] == p_UTF16Val)
            return Roman8ToUTF16Table[cnt, 0];
        }
        return roman8NotFoundValue;
      }
    }
    /// <summary>
    /// Returns UTF16 Char from Roman8
    /// </summary>
    /// <param name="p_Roman8Val"></param>
    /// <returns></returns>
    private static int GetUTF16FromRoman(int p_Roman8Val)
    {
      // Zero and 255 both decode to '?'.
      if (p_Roman8Val < mapTreshhold && p_Roman8Val > 0)
      {
        return p_Roman8Val;
      }
      else if (p_Roman8Val >= mapTreshhold && p_Roman8Val < 255)
      {
        // For example, 200 gives row 39, which maps to 224, and 175 gives row 14, which maps to
        // 8356.
        return Roman8ToUTF16Table[p_Roman8Val - mapTreshhold, 1];
      }
      else    
        return 63;
    }
  }
}
