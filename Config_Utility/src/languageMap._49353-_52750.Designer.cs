namespace Config_Utility {
    internal partial class languageMap {
        
        internal static string _49353 {
            get {
                return ResourceManager.GetString("49353", resourceCulture);
            }
        }

        internal static string _49354 {
            get {
                return ResourceManager.GetString("49354", resourceCulture);
            }
        }

        internal static string _49355 {
            get {
                return ResourceManager.GetString("49355", resourceCulture);
            }
        }

        internal static string _49356 {
            get {
                return ResourceManager.GetString("49356", resourceCulture);
            }
        }

        internal static string _49357 {
            get {
                return ResourceManager.GetString("49357", resourceCulture);
            }
        }

        internal static string _49358 {
            get {
                return ResourceManager.GetString("49358", resourceCulture);
            }
        }

        internal static string _49361 {
            get {
                return ResourceManager.GetString("49361", resourceCulture);
            }
        }

        internal static string _49370 {
            get {
                return ResourceManager.GetString("49370", resourceCulture);
            }
        }

        internal static string _49374 {
            get {
                return ResourceManager.GetString("49374", resourceCulture);
            }
        }

        internal static string _49375 {
            get {
                return ResourceManager.GetString("49375", resourceCulture);
            }
        }

        internal static string _49376 {
            get {
                return ResourceManager.GetString("49376", resourceCulture);
            }
        }

        internal static string _49377 {
            get {
                return ResourceManager.GetString("49377", resourceCulture);
            }
        }

        internal static string _49385 {
            get {
                return ResourceManager.GetString("49385", resourceCulture);
            }
        }

        internal static string _49387 {
            get {
                return ResourceManager.GetString("49387", resourceCulture);
            }
        }

        internal static string _49388 {
            get {
                return ResourceManager.GetString("49388", resourceCulture);
            }
        }

        internal static string _49389 {
            get {
                return ResourceManager.GetString("49389", resourceCulture);
            }
        }

        internal static string _49390 {
            get {
                return ResourceManager.GetString("49390", resourceCulture);
            }
        }

        internal static string _49391 {
            get {
                return ResourceManager.GetString("49391", resourceCulture);
            }
        }

        internal static string _49392 {
            get {
                return ResourceManager.GetString("49392", resourceCulture);
            }
        }

        internal static string _49393 {
            get {
                return ResourceManager.GetString("49393", resourceCulture);
            }
        }

        internal static string _49394 {
            get {
                return ResourceManager.GetString("49394", resourceCulture);
            }
        }

        internal static string _49395 {
            get {
                return ResourceManager.GetString("49395", resourceCulture);
            }
        }

        internal static string _49400 {
            get {
                return ResourceManager.GetString("49400", resourceCulture);
            }
        }

        internal static string _49401 {
            get {
                return ResourceManager.GetString("49401", resourceCulture);
            }
        }

        internal static string _49402 {
            get {
                return ResourceManager.GetString("49402", resourceCulture);
            }
        }

        internal static string _49450 {
            get {
                return ResourceManager.GetString("49450", resourceCulture);
            }
        }

        internal static string _49452 {
            get {
                return ResourceManager.GetString("49452", resourceCulture);
            }
        }

        internal static string _49457 {
            get {
                return ResourceManager.GetString("49457", resourceCulture);
            }
        }

        internal static string _49515 {
            get {
                return ResourceManager.GetString("49515", resourceCulture);
            }
        }

        internal static string _49536 {
            get {
                return ResourceManager.GetString("49536", resourceCulture);
            }
        }

        internal static string _49630 {
            get {
                return ResourceManager.GetString("49630", resourceCulture);
            }
        }

        internal static string _49638 {
            get {
                return ResourceManager.GetString("49638", resourceCulture);
            }
        }

        internal static string _49656 {
            get {
                return ResourceManager.GetString("49656", resourceCulture);
            }
        }

        internal static string _49662 {
            get {
                return ResourceManager.GetString("49662", resourceCulture);
            }
        }

        internal static string _49672 {
            get {
                return ResourceManager.GetString("49672", resourceCulture);
            }
        }

        internal static string _49692 {
            get {
                return ResourceManager.GetString("49692", resourceCulture);
            }
        }

        internal static string _49693 {
            get {
                return ResourceManager.GetString("49693", resourceCulture);
            }
        }

        internal static string _49698 {
            get {
                return ResourceManager.GetString("49698", resourceCulture);
            }
        }

        internal static string _49699 {
            get {
                return ResourceManager.GetString("49699", resourceCulture);
            }
        }

        internal static string _49702 {
            get {
                return ResourceManager.GetString("49702", resourceCulture);
            }
        }

        internal static string _49703 {
            get {
                return ResourceManager.GetString("49703", resourceCulture);
            }
        }

        internal static string _49719 {
            get {
                return ResourceManager.GetString("49719", resourceCulture);
            }
        }

        internal static string _49720 {
            get {
                return ResourceManager.GetString("49720", resourceCulture);
            }
        }

        internal static string _49765 {
            get {
                return ResourceManager.GetString("49765", resourceCulture);
            }
        }

        internal static string _49769 {
            get {
                return ResourceManager.GetString("49769", resourceCulture);
            }
        }

        internal static string _49778 {
            get {
                return ResourceManager.GetString("49778", resourceCulture);
            }
        }

        internal static string _49783 {
            get {
                return ResourceManager.GetString("49783", resourceCulture);
            }
        }

        internal static string _49784 {
            get {
                return ResourceManager.GetString("49784", resourceCulture);
            }
        }

        internal static string _49787 {
            get {
                return ResourceManager.GetString("49787", resourceCulture);
            }
        }

        internal static string _49788 {
            get {
                return ResourceManager.GetString("49788", resourceCulture);
            }
        }

        internal static string _49791 {
            get {
                return ResourceManager.GetString("49791", resourceCulture);
            }
        }

        internal static string _49792 {
            get {
                return ResourceManager.GetString("49792", resourceCulture);
            }
        }

        internal static string _49797 {
            get {
                return ResourceManager.GetString("49797", resourceCulture);
            }
        }

        internal static string _49798 {
            get {
                return ResourceManager.GetString("49798", resourceCulture);
            }
        }

        internal static string _49838 {
            get {
                return ResourceManager.GetString("49838", resourceCulture);
            }
        }

        internal static string _49842 {
            get {
                return ResourceManager.GetString("49842", resourceCulture);
            }
        }

        internal static string _49855 {
            get {
                return ResourceManager.GetString("49855", resourceCulture);
            }
        }

        internal static string _49869 {
            get {
                return ResourceManager.GetString("49869", resourceCulture);
            }
        }

        internal static string _49870 {
            get {
                return ResourceManager.GetString("49870", resourceCulture);
            }
        }

        internal static string _49871 {
            get {
                return ResourceManager.GetString("49871", resourceCulture);
            }
        }

        internal static string _49919 {
            get {
                return ResourceManager.GetString("49919", resourceCulture);
            }
        }

        internal static string _49931 {
            get {
                return ResourceManager.GetString("49931", resourceCulture);
            }
        }

        internal static string _49987 {
            get {
                return ResourceManager.GetString("49987", resourceCulture);
            }
        }

        internal static string _50031 {
            get {
                return ResourceManager.GetString("50031", resourceCulture);
            }
        }

        internal static string _50041 {
            get {
                return ResourceManager.GetString("50041", resourceCulture);
            }
        }

        internal static string _50059 {
            get {
                return ResourceManager.GetString("50059", resourceCulture);
            }
        }

        internal static string _50112 {
            get {
                return ResourceManager.GetString("50112", resourceCulture);
            }
        }

        internal static string _50113 {
            get {
                return ResourceManager.GetString("50113", resourceCulture);
            }
        }

        internal static string _50139 {
            get {
                return ResourceManager.GetString("50139", resourceCulture);
            }
        }

        internal static string _50184 {
            get {
                return ResourceManager.GetString("50184", resourceCulture);
            }
        }

        internal static string _50195 {
            get {
                return ResourceManager.GetString("50195", resourceCulture);
            }
        }

        internal static string _50258 {
            get {
                return ResourceManager.GetString("50258", resourceCulture);
            }
        }

        internal static string _50262 {
            get {
                return ResourceManager.GetString("50262", resourceCulture);
            }
        }

        internal static string _50342 {
            get {
                return ResourceManager.GetString("50342", resourceCulture);
            }
        }

        internal static string _50343 {
            get {
                return ResourceManager.GetString("50343", resourceCulture);
            }
        }

        internal static string _50359 {
            get {
                return ResourceManager.GetString("50359", resourceCulture);
            }
        }

        internal static string _50361 {
            get {
                return ResourceManager.GetString("50361", resourceCulture);
            }
        }

        internal static string _50468 {
            get {
                return ResourceManager.GetString("50468", resourceCulture);
            }
        }

        internal static string _50490 {
            get {
                return ResourceManager.GetString("50490", resourceCulture);
            }
        }

        internal static string _50494 {
            get {
                return ResourceManager.GetString("50494", resourceCulture);
            }
        }

        internal static string _50495 {
            get {
                return ResourceManager.GetString("50495", resourceCulture);
            }
        }

        internal static string _50506 {
            get {
                return ResourceManager.GetString("50506", resourceCulture);
            }
        }

        internal static string _50535 {
            get {
                return ResourceManager.GetString("50535", resourceCulture);
            }
        }

        internal static string _50538 {
            get {
                return ResourceManager.GetString("50538", resourceCulture);
            }
        }

        internal static string _50547 {
            get {
                return ResourceManager.GetString("50547", resourceCulture);
            }
        }

        internal static string _50548 {
            get {
                return ResourceManager.GetString("50548", resourceCulture);
            }
        }

        internal static string _50549 {
            get {
                return ResourceManager.GetString("50549", resourceCulture);
            }
        }

        internal static string _50551 {
            get {
                return ResourceManager.GetString("50551", resourceCulture);
            }
        }

        internal static string _50552 {
            get {
                return ResourceManager.GetString("50552", resourceCulture);
            }
        }

        internal static string _50553 {
            get {
                return ResourceManager.GetString("50553", resourceCulture);
            }
        }

        internal static string _50573 {
            get {
                return ResourceManager.GetString("50573", resourceCulture);
            }
        }

        internal static string _50586 {
            get {
                return ResourceManager.GetString("50586", resourceCulture);
            }
        }

        internal static string _50587 {
            get {
                return ResourceManager.GetString("50587", resourceCulture);
            }
        }

        internal static string _50594 {
            get {
                return ResourceManager.GetString("50594", resourceCulture);
            }
        }

        internal static string _50595 {
            get {
                return ResourceManager.GetString("50595", resourceCulture);
            }
        }

        internal static string _50596 {
            get {
                return ResourceManager.GetString("50596", resourceCulture);
            }
        }

        internal static string _50660 {
            get {
                return ResourceManager.GetString("50660", resourceCulture);
            }
        }

        internal static string _50677 {
            get {
                return ResourceManager.GetString("50677", resourceCulture);
            }
        }

        internal static string _50678 {
            get {
                return ResourceManager.GetString("50678", resourceCulture);
            }
        }

        internal static string _50679 {
            get {
                return ResourceManager.GetString("50679", resourceCulture);
            }
        }

        internal static string _50680 {
            get {
                return ResourceManager.GetString("50680", resourceCulture);
            }
        }

        internal static string _50681 {
            get {
                return ResourceManager.GetString("50681", resourceCulture);
            }
        }

        internal static string _50682 {
            get {
                return ResourceManager.GetString("50682", resourceCulture);
            }
        }

        internal static string _50686 {
            get {
                return ResourceManager.GetString("50686", resourceCulture);
            }
        }

        internal static string _50687 {
            get {
                return ResourceManager.GetString("50687", resourceCulture);
            }
        }

        internal static string _50707 {
            get {
                return ResourceManager.GetString("50707", resourceCulture);
            }
        }

        internal static string _50708 {
            get {
                return ResourceManager.GetString("50708", resourceCulture);
            }
        }

        internal static string _50720 {
            get {
                return ResourceManager.GetString("50720", resourceCulture);
            }
        }

        internal static string _50721 {
            get {
                return ResourceManager.GetString("50721", resourceCulture);
            }
        }

        internal static string _50722 {
            get {
                return ResourceManager.GetString("50722", resourceCulture);
            }
        }

        internal static string _50723 {
            get {
                return ResourceManager.GetString("50723", resourceCulture);
            }
        }

        internal static string _50724 {
            get {
                return ResourceManager.GetString("50724", resourceCulture);
            }
        }

        internal static string _50725 {
            get {
                return ResourceManager.GetString("50725", resourceCulture);
            }
        }

        internal static string _50726 {
            get {
                return ResourceManager.GetString("50726", resourceCulture);
            }
        }

        internal static string _50728 {
            get {
                return ResourceManager.GetString("50728", resourceCulture);
            }
        }

        internal static string _50729 {
            get {
                return ResourceManager.GetString("50729", resourceCulture);
            }
        }

        internal static string _50730 {
            get {
                return ResourceManager.GetString("50730", resourceCulture);
            }
        }

        internal static string _50731 {
            get {
                return ResourceManager.GetString("50731", resourceCulture);
            }
        }

        internal static string _50732 {
            get {
                return ResourceManager.GetString("50732", resourceCulture);
            }
        }

        internal static string _50733 {
            get {
                return ResourceManager.GetString("50733", resourceCulture);
            }
        }

        internal static string _50745 {
            get {
                return ResourceManager.GetString("50745", resourceCulture);
            }
        }

        internal static string _50746 {
            get {
                return ResourceManager.GetString("50746", resourceCulture);
            }
        }

        internal static string _50747 {
            get {
                return ResourceManager.GetString("50747", resourceCulture);
            }
        }

        internal static string _50748 {
            get {
                return ResourceManager.GetString("50748", resourceCulture);
            }
        }

        internal static string _50749 {
            get {
                return ResourceManager.GetString("50749", resourceCulture);
            }
        }

        internal static string _50754 {
            get {
                return ResourceManager.GetString("50754", resourceCulture);
            }
        }

        internal static string _50755 {
            get {
                return ResourceManager.GetString("50755", resourceCulture);
            }
        }

        internal static string _50759 {
            get {
                return ResourceManager.GetString("50759", resourceCulture);
            }
        }

        internal static string _50760 {
            get {
                return ResourceManager.GetString("50760", resourceCulture);
            }
        }

        internal static string _50763 {
            get {
                return ResourceManager.GetString("50763", resourceCulture);
            }
        }

        internal static string _50774 {
            get {
                return ResourceManager.GetString("50774", resourceCulture);
            }
        }

        internal static string _50790 {
            get {
                return ResourceManager.GetString("50790", resourceCulture);
            }
        }

        internal static string _50791 {
            get {
                return ResourceManager.GetString("50791", resourceCulture);
            }
        }

        internal static string _50792 {
            get {
                return ResourceManager.GetString("50792", resourceCulture);
            }
        }

        internal static string _50794 {
            get {
                return ResourceManager.GetString("50794", resourceCulture);
            }
        }

        internal static string _50804 {
            get {
                return ResourceManager.GetString("50804", resourceCulture);
            }
        }

        internal static string _50805 {
            get {
                return ResourceManager.GetString("50805", resourceCulture);
            }
        }

        internal static string _50806 {
            get {
                return ResourceManager.GetString("50806", resourceCulture);
            }
        }

        internal static string _50809 {
            get {
                return ResourceManager.GetString("50809", resourceCulture);
            }
        }

        internal static string _50810 {
            get {
                return ResourceManager.GetString("50810", resourceCulture);
            }
        }

        internal static string _50811 {
            get {
                return ResourceManager.GetString("50811", resourceCulture);
            }
        }

        internal static string _50812 {
            get {
                return ResourceManager.GetString("50812", resourceCulture);
            }
        }

        internal static string _50813 {
            get {
                return ResourceManager.GetString("50813", resourceCulture);
            }
        }

        internal static string _50814 {
            get {
                return ResourceManager.GetString("50814", resourceCulture);
            }
        }

        internal static string _50815 {
            get {
                return ResourceManager.GetString("50815", resourceCulture);
            }
        }

        internal static string _50816 {
            get {
                return ResourceManager.GetString("50816", resourceCulture);
            }
        }

        internal static string _50817 {
            get {
                return ResourceManager.GetString("50817", resourceCulture);
            }
        }

        internal static string _50818 {
            get {
                return ResourceManager.GetString("50818", resourceCulture);
            }
        }

        internal static string _50831 {
            get {
                return ResourceManager.GetString("50831", resourceCulture);
            }
        }

        internal static string _50835 {
            get {
                return ResourceManager.GetString("50835", resourceCulture);
            }
        }

        internal static string _50840 {
            get {
                return ResourceManager.GetString("50840", resourceCulture);
            }
        }

        internal static string _50843 {
            get {
                return ResourceManager.GetString("50843", resourceCulture);
            }
        }

        internal static string _50847 {
            get {
                return ResourceManager.GetString("50847", resourceCulture);
            }
        }

        internal static string _50848 {
            get {
                return ResourceManager.GetString("50848", resourceCulture);
            }
        }

        internal static string _50866 {
            get {
                return ResourceManager.GetString("50866", resourceCulture);
            }
        }

        internal static string _50867 {
            get {
                return ResourceManager.GetString("50867", resourceCulture);
            }
        }

        internal static string _50868 {
            get {
                return ResourceManager.GetString("50868", resourceCulture);
            }
        }

        internal static string _50976 {
            get {
                return ResourceManager.GetString("50976", resourceCulture);
            }
        }

        internal static string _50986 {
            get {
                return ResourceManager.GetString("50986", resourceCulture);
            }
        }

        internal static string _51114 {
            get {
                return ResourceManager.GetString("51114", resourceCulture);
            }
        }

        internal static string _51382 {
            get {
                return ResourceManager.GetString("51382", resourceCulture);
            }
        }

        internal static string _51420 {
            get {
                return ResourceManager.GetString("51420", resourceCulture);
            }
        }

        internal static string _51430 {
            get {
                return ResourceManager.GetString("51430", resourceCulture);
            }
        }

        internal static string _51435 {
            get {
                return ResourceManager.GetString("51435", resourceCulture);
            }
        }

        internal static string _51541 {
            get {
                return ResourceManager.GetString("51541", resourceCulture);
            }
        }

        internal static string _51542 {
            get {
                return ResourceManager.GetString("51542", resourceCulture);
            }
        }

        internal static string _51566 {
            get {
                return ResourceManager.GetString("51566", resourceCulture);
            }
        }

        internal static string _51567 {
            get {
                return ResourceManager.GetString("51567", resourceCulture);
            }
        }

        internal static string _51568 {
            get {
                return ResourceManager.GetString("51568", resourceCulture);
            }
        }

        internal static string _51666 {
            get {
                return ResourceManager.GetString("51666", resourceCulture);
            }
        }

        internal static string _51669 {
            get {
                return ResourceManager.GetString("51669", resourceCulture);
            }
        }

        internal static string _51700 {
            get {
                return ResourceManager.GetString("51700", resourceCulture);
            }
        }

        internal static string _51748 {
            get {
                return ResourceManager.GetString("51748", resourceCulture);
            }
        }

        internal static string _51764 {
            get {
                return ResourceManager.GetString("51764", resourceCulture);
            }
        }

        internal static string _51765 {
            get {
                return ResourceManager.GetString("51765", resourceCulture);
            }
        }

        internal static string _51766 {
            get {
                return ResourceManager.GetString("51766", resourceCulture);
            }
        }

        internal static string _51780 {
            get {
                return ResourceManager.GetString("51780", resourceCulture);
            }
        }

        internal static string _51781 {
            get {
                return ResourceManager.GetString("51781", resourceCulture);
            }
        }

        internal static string _51792 {
            get {
                return ResourceManager.GetString("51792", resourceCulture);
            }
        }

        internal static string _51931 {
            get {
                return ResourceManager.GetString("51931", resourceCulture);
            }
        }

        internal static string _51935 {
            get {
                return ResourceManager.GetString("51935", resourceCulture);
            }
        }

        internal static string _51943 {
            get {
                return ResourceManager.GetString("51943", resourceCulture);
            }
        }

        internal static string _51963 {
            get {
                return ResourceManager.GetString("51963", resourceCulture);
            }
        }

        internal static string _51980 {
            get {
                return ResourceManager.GetString("51980", resourceCulture);
            }
        }

        internal static string _51983 {
            get {
                return ResourceManager.GetString("51983", resourceCulture);
            }
        }

        internal static string _51986 {
            get {
                return ResourceManager.GetString("51986", resourceCulture);
            }
        }

        internal static string _51991 {
            get {
                return ResourceManager.GetString("51991", resourceCulture);
            }
        }

        internal static string _51994 {
            get {
                return ResourceManager.GetString("51994", resourceCulture);
            }
        }

        internal static string _51995 {
            get {
                return ResourceManager.GetString("51995", resourceCulture);
            }
        }

        internal static string _51997 {
            get {
                return ResourceManager.GetString("51997", resourceCulture);
            }
        }

        internal static string _52154 {
            get {
                return ResourceManager.GetString("52154", resourceCulture);
            }
        }

        internal static string _52319 {
            get {
                return ResourceManager.GetString("52319", resourceCulture);
            }
        }

        internal static string _52342 {
            get {
                return ResourceManager.GetString("52342", resourceCulture);
            }
        }

        internal static string _52349 {
            get {
                return ResourceManager.GetString("52349", resourceCulture);
            }
        }

        internal static string _52361 {
            get {
                return ResourceManager.GetString("52361", resourceCulture);
            }
        }

        internal static string _52449 {
            get {
                return ResourceManager.GetString("52449", resourceCulture);
            }
        }

        internal static string _52450 {
            get {
                return ResourceManager.GetString("52450", resourceCulture);
            }
        }

        internal static string _52451 {
            get {
                return ResourceManager.GetString("52451", resourceCulture);
            }
        }

        internal static string _52452 {
            get {
                return ResourceManager.GetString("52452", resourceCulture);
            }
        }

        internal static string _52453 {
            get {
                return ResourceManager.GetString("52453", resourceCulture);
            }
        }

        internal static string _52454 {
            get {
                return ResourceManager.GetString("52454", resourceCulture);
            }
        }

        internal static string _52455 {
            get {
                return ResourceManager.GetString("52455", resourceCulture);
            }
        }

        internal static string _52456 {
            get {
                return ResourceManager.GetString("52456", resourceCulture);
            }
        }

        internal static string _52457 {
            get {
                return ResourceManager.GetString("52457", resourceCulture);
            }
        }

        internal static string _52458 {
            get {
                return ResourceManager.GetString("52458", resourceCulture);
            }
        }

        internal static string _52459 {
            get {
                return ResourceManager.GetString("52459", resourceCulture);
            }
        }

        internal static string _52460 {
            get {
                return ResourceManager.GetString("52460", resourceCulture);
            }
        }

        internal static string _52462 {
            get {
                return ResourceManager.GetString("52462", resourceCulture);
            }
        }

        internal static string _52463 {
            get {
                return ResourceManager.GetString("52463", resourceCulture);
            }
        }

        internal static string _52465 {
            get {
                return ResourceManager.GetString("52465", resourceCulture);
            }
        }

        internal static string _52469 {
            get {
                return ResourceManager.GetString("52469", resourceCulture);
            }
        }

        internal static string _52472 {
            get {
                return ResourceManager.GetString("52472", resourceCulture);
            }
        }

        internal static string _52473 {
            get {
                return ResourceManager.GetString("52473", resourceCulture);
            }
        }

        internal static string _52474 {
            get {
                return ResourceManager.GetString("52474", resourceCulture);
            }
        }

        internal static string _52475 {
            get {
                return ResourceManager.GetString("52475", resourceCulture);
            }
        }

        internal static string _52476 {
            get {
                return ResourceManager.GetString("52476", resourceCulture);
            }
        }

        internal static string _52477 {
            get {
                return ResourceManager.GetString("52477", resourceCulture);
            }
        }

        internal static string _52478 {
            get {
                return ResourceManager.GetString("52478", resourceCulture);
            }
        }

        internal static string _52479 {
            get {
                return ResourceManager.GetString("52479", resourceCulture);
            }
        }

        internal static string _52480 {
            get {
                return ResourceManager.GetString("52480", resourceCulture);
            }
        }

        internal static string _52481 {
            get {
                return ResourceManager.GetString("52481", resourceCulture);
            }
        }

        internal static string _52482 {
            get {
                return ResourceManager.GetString("52482", resourceCulture);
            }
        }

        internal static string _52483 {
            get {
                return ResourceManager.GetString("52483", resourceCulture);
            }
        }

        internal static string _52484 {
            get {
                return ResourceManager.GetString("52484", resourceCulture);
            }
        }

        internal static string _52485 {
            get {
                return ResourceManager.GetString("52485", resourceCulture);
            }
        }

        internal static string _52486 {
            get {
                return ResourceManager.GetString("52486", resourceCulture);
            }
        }

        internal static string _52487 {
            get {
                return ResourceManager.GetString("52487", resourceCulture);
            }
        }

        internal static string _52488 {
            get {
                return ResourceManager.GetString("52488", resourceCulture);
            }
        }

        internal static string _52489 {
            get {
                return ResourceManager.GetString("52489", resourceCulture);
            }
        }

        internal static string _52490 {
            get {
                return ResourceManager.GetString("52490", resourceCulture);
            }
        }

        internal static string _52493 {
            get {
                return ResourceManager.GetString("52493", resourceCulture);
            }
        }

        internal static string _52497 {
            get {
                return ResourceManager.GetString("52497", resourceCulture);
            }
        }

        internal static string _52498 {
            get {
                return ResourceManager.GetString("52498", resourceCulture);
            }
        }

        internal static string _52500 {
            get {
                return ResourceManager.GetString("52500", resourceCulture);
            }
        }

        internal static string _52501 {
            get {
                return ResourceManager.GetString("52501", resourceCulture);
            }
        }

        internal static string _52502 {
            get {
                return ResourceManager.GetString("52502", resourceCulture);
            }
        }

        internal static string _52503 {
            get {
                return ResourceManager.GetString("52503", resourceCulture);
            }
        }

        internal static string _52504 {
            get {
                return ResourceManager.GetString("52504", resourceCulture);
            }
        }

        internal static string _52508 {
            get {
                return ResourceManager.GetString("52508", resourceCulture);
            }
        }

        internal static string _52511 {
            get {
                return ResourceManager.GetString("52511", resourceCulture);
            }
        }

        internal static string _52512 {
            get {
                return ResourceManager.GetString("52512", resourceCulture);
            }
        }

        internal static string _52513 {
            get {
                return ResourceManager.GetString("52513", resourceCulture);
            }
        }

        internal static string _52515 {
            get {
                return ResourceManager.GetString("52515", resourceCulture);
            }
        }

        internal static string _52518 {
            get {
                return ResourceManager.GetString("52518", resourceCulture);
            }
        }

        internal static string _52519 {
            get {
                return ResourceManager.GetString("52519", resourceCulture);
            }
        }

        internal static string _52520 {
            get {
                return ResourceManager.GetString("52520", resourceCulture);
            }
        }

        internal static string _52521 {
            get {
                return ResourceManager.GetString("52521", resourceCulture);
            }
        }

        internal static string _52522 {
            get {
                return ResourceManager.GetString("52522", resourceCulture);
            }
        }

        internal static string _52523 {
            get {
                return ResourceManager.GetString("52523", resourceCulture);
            }
        }

        internal static string _52524 {
            get {
                return ResourceManager.GetString("52524", resourceCulture);
            }
        }

        internal static string _52527 {
            get {
                return ResourceManager.GetString("52527", resourceCulture);
            }
        }

        internal static string _52541 {
            get {
                return ResourceManager.GetString("52541", resourceCulture);
            }
        }

        internal static string _52542 {
            get {
                return ResourceManager.GetString("52542", resourceCulture);
            }
        }

        internal static string _52585 {
            get {
                return ResourceManager.GetString("52585", resourceCulture);
            }
        }

        internal static string _52617 {
            get {
                return ResourceManager.GetString("52617", resourceCulture);
            }
        }

        internal static string _52618 {
            get {
                return ResourceManager.GetString("52618", resourceCulture);
            }
        }

        internal static string _52643 {
            get {
                return ResourceManager.GetString("52643", resourceCulture);
            }
        }

        internal static string _52644 {
            get {
                return ResourceManager.GetString("52644", resourceCulture);
            }
        }

        internal static string _52646 {
            get {
                return ResourceManager.GetString("52646", resourceCulture);
            }
        }

        internal static string _52647 {
            get {
                return ResourceManager.GetString("52647", resourceCulture);
            }
        }

        internal static string _52648 {
            get {
                return ResourceManager.GetString("52648", resourceCulture);
            }
        }

        internal static string _52649 {
            get {
                return ResourceManager.GetString("52649", resourceCulture);
            }
        }

        internal static string _52650 {
            get {
                return ResourceManager.GetString("52650", resourceCulture);
            }
        }

        internal static string _52651 {
            get {
                return ResourceManager.GetString("52651", resourceCulture);
            }
        }

        internal static string _52652 {
            get {
                return ResourceManager.GetString("52652", resourceCulture);
            }
        }

        internal static string _52663 {
            get {
                return ResourceManager.GetString("52663", resourceCulture);
            }
        }

        internal static string _52700 {
            get {
                return ResourceManager.GetString("52700", resourceCulture);
            }
        }

        internal static string _52701 {
            get {
                return ResourceManager.GetString("52701", resourceCulture);
            }
        }

        internal static string _52702 {
            get {
                return ResourceManager.GetString("52702", resourceCulture);
            }
        }

        internal static string _52704 {
            get {
                return ResourceManager.GetString("52704", resourceCulture);
            }
        }

        internal static string _52709 {
            get {
                return ResourceManager.GetString("52709", resourceCulture);
            }
        }

        internal static string _52711 {
            get {
                return ResourceManager.GetString("52711", resourceCulture);
            }
        }

        internal static string _52716 {
            get {
                return ResourceManager.GetString("52716", resourceCulture);
            }
        }

        internal static string _52718 {
            get {
                return ResourceManager.GetString("52718", resourceCulture);
            }
        }

        internal static string _52719 {
            get {
                return ResourceManager.GetString("52719", resourceCulture);
            }
        }

        internal static string _52724 {
            get {
                return ResourceManager.GetString("52724", resourceCulture);
            }
        }

        internal static string _52725 {
            get {
                return ResourceManager.GetString("52725", resourceCulture);
            }
        }

        internal static string _52726 {
            get {
                return ResourceManager.GetString("52726", resourceCulture);
            }
        }

        internal static string _52727 {
            get {
                return ResourceManager.GetString("52727", resourceCulture);
            }
        }

        internal static string _52728 {
            get {
                return ResourceManager.GetString("52728", resourceCulture);
            }
        }

        internal static string _52738 {
            get {
                return ResourceManager.GetString("52738", resourceCulture);
            }
        }

        internal static string _52739 {
            get {
                return ResourceManager.GetString("52739", resourceCulture);
            }
        }

        internal static string _52740 {
            get {
                return ResourceManager.GetString("52740", resourceCulture);
            }
        }

        internal static string _52741 {
            get {
                return ResourceManager.GetString("52741", resourceCulture);
            }
        }

        internal static string _52742 {
            get {
                return ResourceManager.GetString("52742", resourceCulture);
            }
        }

        internal static string _52743 {
            get {
                return ResourceManager.GetString("52743", resourceCulture);
            }
        }

        internal static string _52744 {
            get {
                return ResourceManager.GetString("52744", resourceCulture);
            }
        }

        internal static string _52745 {
            get {
                return ResourceManager.GetString("52745", resourceCulture);
            }
        }

        internal static string _52747 {
            get {
                return ResourceManager.GetString("52747", resourceCulture);
            }
        }

        internal static string _52748 {
            get {
                return ResourceManager.GetString("52748", resourceCulture);
            }
        }

        internal static string _52749 {
            get {
                return ResourceManager.GetString("52749", resourceCulture);
            }
        }

        internal static string _52750 {
            get {
                return ResourceManager.GetString("52750", resourceCulture);
            }
        }
    }
}
