namespace Config_Utility {
    internal partial class languageMap {
        
        internal static string _98009 {
            get {
                return ResourceManager.GetString("98009", resourceCulture);
            }
        }
        
        internal static string _98049 {
            get {
                return ResourceManager.GetString("98049", resourceCulture);
            }
        }
        
        internal static string _98050 {
            get {
                return ResourceManager.GetString("98050", resourceCulture);
            }
        }
        
        internal static string _98051 {
            get {
                return ResourceManager.GetString("98051", resourceCulture);
            }
        }
        
        internal static string _98052 {
            get {
                return ResourceManager.GetString("98052", resourceCulture);
            }
        }
        
        internal static string _98053 {
            get {
                return ResourceManager.GetString("98053", resourceCulture);
            }
        }
        
        internal static string _98054 {
            get {
                return ResourceManager.GetString("98054", resourceCulture);
            }
        }
        
        internal static string _98056 {
            get {
                return ResourceManager.GetString("98056", resourceCulture);
            }
        }
        
        internal static string _98057 {
            get {
                return ResourceManager.GetString("98057", resourceCulture);
            }
        }
        
        internal static string _98058 {
            get {
                return ResourceManager.GetString("98058", resourceCulture);
            }
        }
        
        internal static string _98059 {
            get {
                return ResourceManager.GetString("98059", resourceCulture);
            }
        }
        
        internal static string _98092 {
            get {
                return ResourceManager.GetString("98092", resourceCulture);
            }
        }
        
        internal static string _98093 {
            get {
                return ResourceManager.GetString("98093", resourceCulture);
            }
        }
        
        internal static string _98094 {
            get {
                return ResourceManager.GetString("98094", resourceCulture);
            }
        }
        
        internal static string _98218 {
            get {
                return ResourceManager.GetString("98218", resourceCulture);
            }
        }
        
        internal static string _98219 {
            get {
                return ResourceManager.GetString("98219", resourceCulture);
            }
        }
        
        internal static string _98223 {
            get {
                return ResourceManager.GetString("98223", resourceCulture);
            }
        }
        
        internal static string _98224 {
            get {
                return ResourceManager.GetString("98224", resourceCulture);
            }
        }
        
        internal static string _98351 {
            get {
                return ResourceManager.GetString("98351", resourceCulture);
            }
        }
        
        internal static string _98552 {
            get {
                return ResourceManager.GetString("98552", resourceCulture);
            }
        }
        
        internal static string _98553 {
            get {
                return ResourceManager.GetString("98553", resourceCulture);
            }
        }
        
        internal static string _98768 {
            get {
                return ResourceManager.GetString("98768", resourceCulture);
            }
        }
        
        internal static string _98769 {
            get {
                return ResourceManager.GetString("98769", resourceCulture);
            }
        }
        
        internal static string _98770 {
            get {
                return ResourceManager.GetString("98770", resourceCulture);
            }
        }
        
        internal static string _99329 {
            get {
                return ResourceManager.GetString("99329", resourceCulture);
            }
        }
        
        internal static string _99330 {
            get {
                return ResourceManager.GetString("99330", resourceCulture);
            }
        }
        
        internal static string _99331 {
            get {
                return ResourceManager.GetString("99331", resourceCulture);
            }
        }
        
        internal static string _99332 {
            get {
                return ResourceManager.GetString("99332", resourceCulture);
            }
        }
        
        internal static string _99333 {
            get {
                return ResourceManager.GetString("99333", resourceCulture);
            }
        }
        
        internal static string _99334 {
            get {
                return ResourceManager.GetString("99334", resourceCulture);
            }
        }
        
        internal static string _99335 {
            get {
                return ResourceManager.GetString("99335", resourceCulture);
            }
        }
        
        internal static string _99336 {
            get {
                return ResourceManager.GetString("99336", resourceCulture);
            }
        }
        
        internal static string _99337 {
            get {
                return ResourceManager.GetString("99337", resourceCulture);
            }
        }
        
        internal static string _99339 {
            get {
                return ResourceManager.GetString("99339", resourceCulture);
            }
        }
        
        internal static string _99341 {
            get {
                return ResourceManager.GetString("99341", resourceCulture);
            }
        }
        
        internal static string _99342 {
            get {
                return ResourceManager.GetString("99342", resourceCulture);
            }
        }
        
        internal static string _99344 {
            get {
                return ResourceManager.GetString("99344", resourceCulture);
            }
        }
        
        internal static string _99346 {
            get {
                return ResourceManager.GetString("99346", resourceCulture);
            }
        }
        
        internal static string _99351 {
            get {
                return ResourceManager.GetString("99351", resourceCulture);
            }
        }
        
        internal static string _99352 {
            get {
                return ResourceManager.GetString("99352", resourceCulture);
            }
        }
        
        internal static string _99353 {
            get {
                return ResourceManager.GetString("99353", resourceCulture);
            }
        }
        
        internal static string _99354 {
            get {
                return ResourceManager.GetString("99354", resourceCulture);
            }
        }
        
        internal static string _99358 {
            get {
                return ResourceManager.GetString("99358", resourceCulture);
            }
        }
        
        internal static string _99359 {
            get {
                return ResourceManager.GetString("99359", resourceCulture);
            }
        }
        
        internal static string _99360 {
            get {
                return ResourceManager.GetString("99360", resourceCulture);
            }
        }
        
        internal static string _99361 {
            get {
                return ResourceManager.GetString("99361", resourceCulture);
            }
        }
        
        internal static string _99367 {
            get {
                return ResourceManager.GetString("99367", resourceCulture);
            }
        }
        
        internal static string _99371 {
            get {
                return ResourceManager.GetString("99371", resourceCulture);
            }
        }
        
        internal static string _99385 {
            get {
                return ResourceManager.GetString("99385", resourceCulture);
            }
        }
        
        internal static string _99386 {
            get {
                return ResourceManager.GetString("99386", resourceCulture);
            }
        }
        
        internal static string _99387 {
            get {
                return ResourceManager.GetString("99387", resourceCulture);
            }
        }
        
        internal static string _99388 {
            get {
                return ResourceManager.GetString("99388", resourceCulture);
            }
        }
        
        internal static string _99389 {
            get {
                return ResourceManager.GetString("99389", resourceCulture);
            }
        }
        
        internal static string _99641 {
            get {
                return ResourceManager.GetString("99641", resourceCulture);
            }
        }
        
        internal static string _99682 {
            get {
                return ResourceManager.GetString("99682", resourceCulture);
            }
        }
        
        internal static string _99750 {
            get {
                return ResourceManager.GetString("99750", resourceCulture);
            }
        }
        
        internal static string _99773 {
            get {
                return ResourceManager.GetString("99773", resourceCulture);
            }
        }
        
        internal static string _99777 {
            get {
                return ResourceManager.GetString("99777", resourceCulture);
            }
        }
        
        internal static string _99779 {
            get {
                return ResourceManager.GetString("99779", resourceCulture);
            }
        }
        
        internal static string _99780 {
            get {
                return ResourceManager.GetString("99780", resourceCulture);
            }
        }
        
        internal static string _99781 {
            get {
                return ResourceManager.GetString("99781", resourceCulture);
            }
        }
        
        internal static string _99792 {
            get {
                return ResourceManager.GetString("99792", resourceCulture);
            }
        }
        
        internal static string _99793 {
            get {
                return ResourceManager.GetString("99793", resourceCulture);
            }
        }
        
        internal static string _99794 {
            get {
                return ResourceManager.GetString("99794", resourceCulture);
            }
        }
        
        internal static string _99795 {
            get {
                return ResourceManager.GetString("99795", resourceCulture);
            }
        }
        
        internal static string _99796 {
            get {
                return ResourceManager.GetString("99796", resourceCulture);
            }
        }
        
        internal static string _99829 {
            get {
                return ResourceManager.GetString("99829", resourceCulture);
            }
        }
        
        internal static string _99843 {
            get {
                return ResourceManager.GetString("99843", resourceCulture);
            }
        }
        
        internal static string _99844 {
            get {
                return ResourceManager.GetString("99844", resourceCulture);
            }
        }
        
        internal static string _99901 {
            get {
                return ResourceManager.GetString("99901", resourceCulture);
            }
        }
        
        internal static string _99938 {
            get {
                return ResourceManager.GetString("99938", resourceCulture);
            }
        }
        
        internal static string _99943 {
            get {
                return ResourceManager.GetString("99943", resourceCulture);
            }
        }
    }
}
