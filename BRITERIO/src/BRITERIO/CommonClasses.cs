using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security;
using Microsoft.Win32;

using System.Xml.Serialization;
using System.Security.AccessControl;
using System.Runtime.InteropServices;
using Support;
using BRITERIO.SecurityProviders;

namespace BRITERIO
{
    /// <summary>
    /// Each message array is indexed by the language slot from LanguageID or MSLocaleID: 0 en, 1
    /// pt, 2 fr, 3 it, 4 de, 5 es, 6 ja. Every array must keep seven entries in that order.
    /// </summary>
    public class LANGUAGE
    {
        //                                                           0                                      1                                 2                                    3                                    4                  5                               6
        public static string[] When_the_count_reaches = { "When the count reaches: %S", "Quando o contador atingir: %S", "	Lorsque le compte atteint: 	%S", "Quando il totale raggiunge: %S", "Bei einem Zählerstand von: %S", "Cuando el total llega a: %S", "使用回数が %Sに達しました。"};
        //                                                       0                                      1                                 2                                    3                                    4                  5                               6
        public static string[] The_current_count_is = { "The current count is: %S", "A contagem atual do contador é: %S", "Le compte en cours est : %S", "Il totale attuale è: %S", "Der aktuelle Zählerstand liegt bei: %S", "El total actual es: %S", "現在の使用回数は、%Sです。"};
        //                                                  0             1                  2             3              4                    5                      6
        public static string[] On_Date = { "On Date: ", "Em: ", "À date: ", "In data: ", "Am: ", "En: " , "有効期限："};
        //                                                       0                1                    2                       3                4                    5               6
        public static string[] After_Version = { "After Version: ", "Após a versão: ", "Après la version: ", "Dopo la versione: ", "Ab Version: ", "Después de la versión: ", "次のバージョン" };
        //                                                0          1             2              3            4        5               6
        public static string[] Or = { " Or ", " Ou ", " Ou ", " O ", " Oder ", " O " , "、または"};
        //                                                 0            1               2            3              4                  5                6
        public static string[] And = { " And ", " E ", " Et ", " E ", " Und ", " Y\t" , "、かつ"};
        //                                                     0                       1                       2                       3                       4                     5                           6
        public static string[] Not_Licensed = { "Not Licensed ", "Sem licença ", "Pas de licence ", " Non autorizzato " ,"Keine Lizenz ", "Sin licencia", "ライセンスされていません。" };

        /// <summary>
        /// Unknown or null codes fall back to slot 0, English.
        /// </summary>
        public static int LanguageID(string languageId)
        {
            switch (languageId)
            {
                case "en":
                    return 0;
                case "pt":
                    return 1;
                case "fr":
                    return 2;
                case "it":
                    return 3;
                case "de":
                    return 4;
                case "es":
                    return 5;
                case "ja":
                    return 6;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps a Windows locale ID such as 1033 or 1041 to a message slot; unknown IDs give 0.
        /// </summary>
        public static int MSLocaleID(int LanguageID)
        {
            switch (LanguageID)
            {
                case 1033:
                    return 0;
                case 1046:
                    return 1;
                case 1036:
                    return 2;
                case 1040:
                    return 3;
                case 1031:
                    return 4;
                case 1034:
                    return 5;
                case 1041:
                    return 6;
            }
            return 0; // Default - English
        }
    }

    /// <summary>
    /// Serialized lock record; the DataMember fields make up the persisted shape.
    /// </summary>
    [DataContract]
    [Serializable]
    internal class Lock : RegBinder
    {
        [DataMember]
        public Byte LockHash0;    // 1st Lock Byte
        [DataMember]
        public Byte LockHash1;    // 2nd Lock Byte
        [DataMember]
        public DateTime DateToExpire;    // date and time to expire
        [DataMember]
        public BitArray LockBits;         // contains the encrypted bits that make up the lock
        [DataMember]
        public Byte AppID;              // Application ID determines what app is using the lock
        [DataMember]
        public Byte LockVersion;  // Lock Version determines the binary format of the lock

        public Lock(HardwareID tMachine)
            : base(tMachine)
        {
            // The lock bit buffer is created with a fixed 125-bit size.
            LockBits = new BitArray(125);     // contains the encrypted bits that make up the lock
        }
    }
}
