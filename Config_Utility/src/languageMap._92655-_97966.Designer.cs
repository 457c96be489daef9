namespace Config_Utility {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class languageMap {

        internal static string _92655 {
            get { return ResourceManager.GetString("92655", resourceCulture); }
        }
        internal static string _92656 {
            get { return ResourceManager.GetString("92656", resourceCulture); }
        }
        internal static string _92683 {
            get { return ResourceManager.GetString("92683", resourceCulture); }
        }
        internal static string _92684 {
            get { return ResourceManager.GetString("92684", resourceCulture); }
        }
        internal static string _92685 {
            get { return ResourceManager.GetString("92685", resourceCulture); }
        }
        internal static string _92700 {
            get { return ResourceManager.GetString("92700", resourceCulture); }
        }
        internal static string _92701 {
            get { return ResourceManager.GetString("92701", resourceCulture); }
        }
        internal static string _92702 {
            get { return ResourceManager.GetString("92702", resourceCulture); }
        }
        internal static string _92703 {
            get { return ResourceManager.GetString("92703", resourceCulture); }
        }
        internal static string _92704 {
            get { return ResourceManager.GetString("92704", resourceCulture); }
        }
        internal static string _92750 {
            get { return ResourceManager.GetString("92750", resourceCulture); }
        }
        internal static string _92754 {
            get { return ResourceManager.GetString("92754", resourceCulture); }
        }
        internal static string _92755 {
            get { return ResourceManager.GetString("92755", resourceCulture); }
        }
        internal static string _92756 {
            get { return ResourceManager.GetString("92756", resourceCulture); }
        }
        internal static string _92757 {
            get { return ResourceManager.GetString("92757", resourceCulture); }
        }
        internal static string _92767 {
            get { return ResourceManager.GetString("92767", resourceCulture); }
        }
        internal static string _92812 {
            get { return ResourceManager.GetString("92812", resourceCulture); }
        }
        internal static string _92813 {
            get { return ResourceManager.GetString("92813", resourceCulture); }
        }
        internal static string _92852 {
            get { return ResourceManager.GetString("92852", resourceCulture); }
        }
        internal static string _92853 {
            get { return ResourceManager.GetString("92853", resourceCulture); }
        }
        internal static string _92854 {
            get { return ResourceManager.GetString("92854", resourceCulture); }
        }
        internal static string _92884 {
            get { return ResourceManager.GetString("92884", resourceCulture); }
        }
        internal static string _92885 {
            get { return ResourceManager.GetString("92885", resourceCulture); }
        }
        internal static string _92886 {
            get { return ResourceManager.GetString("92886", resourceCulture); }
        }
        internal static string _92923 {
            get { return ResourceManager.GetString("92923", resourceCulture); }
        }
        internal static string _92937 {
            get { return ResourceManager.GetString("92937", resourceCulture); }
        }
        internal static string _92938 {
            get { return ResourceManager.GetString("92938", resourceCulture); }
        }
        internal static string _92940 {
            get { return ResourceManager.GetString("92940", resourceCulture); }
        }
        internal static string _93125 {
            get { return ResourceManager.GetString("93125", resourceCulture); }
        }
        internal static string _93162 {
            get { return ResourceManager.GetString("93162", resourceCulture); }
        }
        internal static string _93163 {
            get { return ResourceManager.GetString("93163", resourceCulture); }
        }
        internal static string _93164 {
            get { return ResourceManager.GetString("93164", resourceCulture); }
        }
        internal static string _93179 {
            get { return ResourceManager.GetString("93179", resourceCulture); }
        }
        internal static string _93198 {
            get { return ResourceManager.GetString("93198", resourceCulture); }
        }
        internal static string _93199 {
            get { return ResourceManager.GetString("93199", resourceCulture); }
        }
        internal static string _93330 {
            get { return ResourceManager.GetString("93330", resourceCulture); }
        }
        internal static string _93345 {
            get { return ResourceManager.GetString("93345", resourceCulture); }
        }
        internal static string _93346 {
            get { return ResourceManager.GetString("93346", resourceCulture); }
        }
        internal static string _93347 {
            get { return ResourceManager.GetString("93347", resourceCulture); }
        }
        internal static string _93348 {
            get { return ResourceManager.GetString("93348", resourceCulture); }
        }
        internal static string _93349 {
            get { return ResourceManager.GetString("93349", resourceCulture); }
        }
        internal static string _93350 {
            get { return ResourceManager.GetString("93350", resourceCulture); }
        }
        internal static string _93364 {
            get { return ResourceManager.GetString("93364", resourceCulture); }
        }
        internal static string _93370 {
            get { return ResourceManager.GetString("93370", resourceCulture); }
        }
        internal static string _93371 {
            get { return ResourceManager.GetString("93371", resourceCulture); }
        }
        internal static string _93373 {
            get { return ResourceManager.GetString("93373", resourceCulture); }
        }
        internal static string _93374 {
            get { return ResourceManager.GetString("93374", resourceCulture); }
        }
        internal static string _93375 {
            get { return ResourceManager.GetString("93375", resourceCulture); }
        }
        internal static string _93376 {
            get { return ResourceManager.GetString("93376", resourceCulture); }
        }
        internal static string _93402 {
            get { return ResourceManager.GetString("93402", resourceCulture); }
        }
        internal static string _93404 {
            get { return ResourceManager.GetString("93404", resourceCulture); }
        }
        internal static string _93405 {
            get { return ResourceManager.GetString("93405", resourceCulture); }
        }
        internal static string _93406 {
            get { return ResourceManager.GetString("93406", resourceCulture); }
        }
        internal static string _93407 {
            get { return ResourceManager.GetString("93407", resourceCulture); }
        }
        internal static string _93408 {
            get { return ResourceManager.GetString("93408", resourceCulture); }
        }
        internal static string _93409 {
            get { return ResourceManager.GetString("93409", resourceCulture); }
        }
        internal static string _93410 {
            get { return ResourceManager.GetString("93410", resourceCulture); }
        }
        internal static string _93411 {
            get { return ResourceManager.GetString("93411", resourceCulture); }
        }
        internal static string _93412 {
            get { return ResourceManager.GetString("93412", resourceCulture); }
        }
        internal static string _93413 {
            get { return ResourceManager.GetString("93413", resourceCulture); }
        }
        internal static string _93414 {
            get { return ResourceManager.GetString("93414", resourceCulture); }
        }
        internal static string _93434 {
            get { return ResourceManager.GetString("93434", resourceCulture); }
        }
        internal static string _93435 {
            get { return ResourceManager.GetString("93435", resourceCulture); }
        }
        internal static string _93436 {
            get { return ResourceManager.GetString("93436", resourceCulture); }
        }
        internal static string _93469 {
            get { return ResourceManager.GetString("93469", resourceCulture); }
        }
        internal static string _93470 {
            get { return ResourceManager.GetString("93470", resourceCulture); }
        }
        internal static string _93480 {
            get { return ResourceManager.GetString("93480", resourceCulture); }
        }
        internal static string _93481 {
            get { return ResourceManager.GetString("93481", resourceCulture); }
        }
        internal static string _93482 {
            get { return ResourceManager.GetString("93482", resourceCulture); }
        }
        internal static string _93483 {
            get { return ResourceManager.GetString("93483", resourceCulture); }
        }
        internal static string _93484 {
            get { return ResourceManager.GetString("93484", resourceCulture); }
        }
        internal static string _93485 {
            get { return ResourceManager.GetString("93485", resourceCulture); }
        }
        internal static string _93486 {
            get { return ResourceManager.GetString("93486", resourceCulture); }
        }
        internal static string _93588 {
            get { return ResourceManager.GetString("93588", resourceCulture); }
        }
        internal static string _93632 {
            get { return ResourceManager.GetString("93632", resourceCulture); }
        }
        internal static string _93652 {
            get { return ResourceManager.GetString("93652", resourceCulture); }
        }
        internal static string _93657 {
            get { return ResourceManager.GetString("93657", resourceCulture); }
        }
        internal static string _93683 {
            get { return ResourceManager.GetString("93683", resourceCulture); }
        }
        internal static string _93697 {
            get { return ResourceManager.GetString("93697", resourceCulture); }
        }
        internal static string _93698 {
            get { return ResourceManager.GetString("93698", resourceCulture); }
        }
        internal static string _93700 {
            get { return ResourceManager.GetString("93700", resourceCulture); }
        }
        internal static string _93716 {
            get { return ResourceManager.GetString("93716", resourceCulture); }
        }
        internal static string _93799 {
            get { return ResourceManager.GetString("93799", resourceCulture); }
        }
        internal static string _93802 {
            get { return ResourceManager.GetString("93802", resourceCulture); }
        }
        internal static string _93850 {
            get { return ResourceManager.GetString("93850", resourceCulture); }
        }
        internal static string _93861 {
            get { return ResourceManager.GetString("93861", resourceCulture); }
        }
        internal static string _93868 {
            get { return ResourceManager.GetString("93868", resourceCulture); }
        }
        internal static string _93869 {
            get { return ResourceManager.GetString("93869", resourceCulture); }
        }
        internal static string _93876 {
            get { return ResourceManager.GetString("93876", resourceCulture); }
        }
        internal static string _93888 {
            get { return ResourceManager.GetString("93888", resourceCulture); }
        }
        internal static string _93932 {
            get { return ResourceManager.GetString("93932", resourceCulture); }
        }
        internal static string _93941 {
            get { return ResourceManager.GetString("93941", resourceCulture); }
        }
        internal static string _94038 {
            get { return ResourceManager.GetString("94038", resourceCulture); }
        }
        internal static string _94123 {
            get { return ResourceManager.GetString("94123", resourceCulture); }
        }
        internal static string _94124 {
            get { return ResourceManager.GetString("94124", resourceCulture); }
        }
        internal static string _94165 {
            get { return ResourceManager.GetString("94165", resourceCulture); }
        }
        internal static string _94204 {
            get { return ResourceManager.GetString("94204", resourceCulture); }
        }
        internal static string _94205 {
            get { return ResourceManager.GetString("94205", resourceCulture); }
        }
        internal static string _94218 {
            get { return ResourceManager.GetString("94218", resourceCulture); }
        }
        internal static string _94270 {
            get { return ResourceManager.GetString("94270", resourceCulture); }
        }
        internal static string _94322 {
            get { return ResourceManager.GetString("94322", resourceCulture); }
        }
        internal static string _94323 {
            get { return ResourceManager.GetString("94323", resourceCulture); }
        }
        internal static string _94324 {
            get { return ResourceManager.GetString("94324", resourceCulture); }
        }
        internal static string _94392 {
            get { return ResourceManager.GetString("94392", resourceCulture); }
        }
        internal static string _94397 {
            get { return ResourceManager.GetString("94397", resourceCulture); }
        }
        internal static string _94459 {
            get { return ResourceManager.GetString("94459", resourceCulture); }
        }
        internal static string _94465 {
            get { return ResourceManager.GetString("94465", resourceCulture); }
        }
        internal static string _94503 {
            get { return ResourceManager.GetString("94503", resourceCulture); }
        }
        internal static string _94504 {
            get { return ResourceManager.GetString("94504", resourceCulture); }
        }
        internal static string _94507 {
            get { return ResourceManager.GetString("94507", resourceCulture); }
        }
        internal static string _94508 {
            get { return ResourceManager.GetString("94508", resourceCulture); }
        }
        internal static string _94509 {
            get { return ResourceManager.GetString("94509", resourceCulture); }
        }
        internal static string _94510 {
            get { return ResourceManager.GetString("94510", resourceCulture); }
        }
        internal static string _94635 {
            get { return ResourceManager.GetString("94635", resourceCulture); }
        }
        internal static string _94636 {
            get { return ResourceManager.GetString("94636", resourceCulture); }
        }
        internal static string _94739 {
            get { return ResourceManager.GetString("94739", resourceCulture); }
        }
        internal static string _94971 {
            get { return ResourceManager.GetString("94971", resourceCulture); }
        }
        internal static string _95008 {
            get { return ResourceManager.GetString("95008", resourceCulture); }
        }
        internal static string _95009 {
            get { return ResourceManager.GetString("95009", resourceCulture); }
        }
        internal static string _95010 {
            get { return ResourceManager.GetString("95010", resourceCulture); }
        }
        internal static string _95011 {
            get { return ResourceManager.GetString("95011", resourceCulture); }
        }
        internal static string _95074 {
            get { return ResourceManager.GetString("95074", resourceCulture); }
        }
        internal static string _95163 {
            get { return ResourceManager.GetString("95163", resourceCulture); }
        }
        internal static string _95175 {
            get { return ResourceManager.GetString("95175", resourceCulture); }
        }
        internal static string _95177 {
            get { return ResourceManager.GetString("95177", resourceCulture); }
        }
        internal static string _95181 {
            get { return ResourceManager.GetString("95181", resourceCulture); }
        }
        internal static string _95190 {
            get { return ResourceManager.GetString("95190", resourceCulture); }
        }
        internal static string _95298 {
            get { return ResourceManager.GetString("95298", resourceCulture); }
        }
        internal static string _95300 {
            get { return ResourceManager.GetString("95300", resourceCulture); }
        }
        internal static string _95301 {
            get { return ResourceManager.GetString("95301", resourceCulture); }
        }
        internal static string _95302 {
            get { return ResourceManager.GetString("95302", resourceCulture); }
        }
        internal static string _95303 {
            get { return ResourceManager.GetString("95303", resourceCulture); }
        }
        internal static string _95305 {
            get { return ResourceManager.GetString("95305", resourceCulture); }
        }
        internal static string _95306 {
            get { return ResourceManager.GetString("95306", resourceCulture); }
        }
        internal static string _95307 {
            get { return ResourceManager.GetString("95307", resourceCulture); }
        }
        internal static string _95308 {
            get { return ResourceManager.GetString("95308", resourceCulture); }
        }
        internal static string _95310 {
            get { return ResourceManager.GetString("95310", resourceCulture); }
        }
        internal static string _95311 {
            get { return ResourceManager.GetString("95311", resourceCulture); }
        }
        internal static string _95312 {
            get { return ResourceManager.GetString("95312", resourceCulture); }
        }
        internal static string _95313 {
            get { return ResourceManager.GetString("95313", resourceCulture); }
        }
        internal static string _95314 {
            get { return ResourceManager.GetString("95314", resourceCulture); }
        }
        internal static string _95315 {
            get { return ResourceManager.GetString("95315", resourceCulture); }
        }
        internal static string _95317 {
            get { return ResourceManager.GetString("95317", resourceCulture); }
        }
        internal static string _95323 {
            get { return ResourceManager.GetString("95323", resourceCulture); }
        }
        internal static string _95366 {
            get { return ResourceManager.GetString("95366", resourceCulture); }
        }
        internal static string _95424 {
            get { return ResourceManager.GetString("95424", resourceCulture); }
        }
        internal static string _95425 {
            get { return ResourceManager.GetString("95425", resourceCulture); }
        }
        internal static string _95426 {
            get { return ResourceManager.GetString("95426", resourceCulture); }
        }
        internal static string _95427 {
            get { return ResourceManager.GetString("95427", resourceCulture); }
        }
        internal static string _95454 {
            get { return ResourceManager.GetString("95454", resourceCulture); }
        }
        internal static string _95455 {
            get { return ResourceManager.GetString("95455", resourceCulture); }
        }
        internal static string _95456 {
            get { return ResourceManager.GetString("95456", resourceCulture); }
        }
        internal static string _95459 {
            get { return ResourceManager.GetString("95459", resourceCulture); }
        }
        internal static string _95460 {
            get { return ResourceManager.GetString("95460", resourceCulture); }
        }
        internal static string _95461 {
            get { return ResourceManager.GetString("95461", resourceCulture); }
        }
        internal static string _95462 {
            get { return ResourceManager.GetString("95462", resourceCulture); }
        }
        internal static string _95463 {
            get { return ResourceManager.GetString("95463", resourceCulture); }
        }
        internal static string _95464 {
            get { return ResourceManager.GetString("95464", resourceCulture); }
        }
        internal static string _95471 {
            get { return ResourceManager.GetString("95471", resourceCulture); }
        }
        internal static string _95472 {
            get { return ResourceManager.GetString("95472", resourceCulture); }
        }
        internal static string _95473 {
            get { return ResourceManager.GetString("95473", resourceCulture); }
        }
        internal static string _95474 {
            get { return ResourceManager.GetString("95474", resourceCulture); }
        }
        internal static string _95476 {
            get { return ResourceManager.GetString("95476", resourceCulture); }
        }
        internal static string _95483 {
            get { return ResourceManager.GetString("95483", resourceCulture); }
        }
        internal static string _95484 {
            get { return ResourceManager.GetString("95484", resourceCulture); }
        }
        internal static string _95485 {
            get { return ResourceManager.GetString("95485", resourceCulture); }
        }
        internal static string _95486 {
            get { return ResourceManager.GetString("95486", resourceCulture); }
        }
        internal static string _95487 {
            get { return ResourceManager.GetString("95487", resourceCulture); }
        }
        internal static string _95488 {
            get { return ResourceManager.GetString("95488", resourceCulture); }
        }
        internal static string _95489 {
            get { return ResourceManager.GetString("95489", resourceCulture); }
        }
        internal static string _95490 {
            get { return ResourceManager.GetString("95490", resourceCulture); }
        }
        internal static string _95491 {
            get { return ResourceManager.GetString("95491", resourceCulture); }
        }
        internal static string _95492 {
            get { return ResourceManager.GetString("95492", resourceCulture); }
        }
        internal static string _95493 {
            get { return ResourceManager.GetString("95493", resourceCulture); }
        }
        internal static string _95494 {
            get { return ResourceManager.GetString("95494", resourceCulture); }
        }
        internal static string _95495 {
            get { return ResourceManager.GetString("95495", resourceCulture); }
        }
        internal static string _95496 {
            get { return ResourceManager.GetString("95496", resourceCulture); }
        }
        internal static string _95497 {
            get { return ResourceManager.GetString("95497", resourceCulture); }
        }
        internal static string _95518 {
            get { return ResourceManager.GetString("95518", resourceCulture); }
        }
        internal static string _95525 {
            get { return ResourceManager.GetString("95525", resourceCulture); }
        }
        internal static string _95526 {
            get { return ResourceManager.GetString("95526", resourceCulture); }
        }
        internal static string _95529 {
            get { return ResourceManager.GetString("95529", resourceCulture); }
        }
        internal static string _95530 {
            get { return ResourceManager.GetString("95530", resourceCulture); }
        }
        internal static string _95531 {
            get { return ResourceManager.GetString("95531", resourceCulture); }
        }
        internal static string _95535 {
            get { return ResourceManager.GetString("95535", resourceCulture); }
        }
        internal static string _95536 {
            get { return ResourceManager.GetString("95536", resourceCulture); }
        }
        internal static string _95537 {
            get { return ResourceManager.GetString("95537", resourceCulture); }
        }
        internal static string _95543 {
            get { return ResourceManager.GetString("95543", resourceCulture); }
        }
        internal static string _95544 {
            get { return ResourceManager.GetString("95544", resourceCulture); }
        }
        internal static string _95547 {
            get { return ResourceManager.GetString("95547", resourceCulture); }
        }
        internal static string _95548 {
            get { return ResourceManager.GetString("95548", resourceCulture); }
        }
        internal static string _95556 {
            get { return ResourceManager.GetString("95556", resourceCulture); }
        }
        internal static string _95558 {
            get { return ResourceManager.GetString("95558", resourceCulture); }
        }
        internal static string _95590 {
            get { return ResourceManager.GetString("95590", resourceCulture); }
        }
        internal static string _95593 {
            get { return ResourceManager.GetString("95593", resourceCulture); }
        }
        internal static string _95594 {
            get { return ResourceManager.GetString("95594", resourceCulture); }
        }
        internal static string _95595 {
            get { return ResourceManager.GetString("95595", resourceCulture); }
        }
        internal static string _95624 {
            get { return ResourceManager.GetString("95624", resourceCulture); }
        }
        internal static string _95690 {
            get { return ResourceManager.GetString("95690", resourceCulture); }
        }
        internal static string _95691 {
            get { return ResourceManager.GetString("95691", resourceCulture); }
        }
        internal static string _95692 {
            get { return ResourceManager.GetString("95692", resourceCulture); }
        }
        internal static string _95693 {
            get { return ResourceManager.GetString("95693", resourceCulture); }
        }
        internal static string _95708 {
            get { return ResourceManager.GetString("95708", resourceCulture); }
        }
        internal static string _95709 {
            get { return ResourceManager.GetString("95709", resourceCulture); }
        }
        internal static string _95725 {
            get { return ResourceManager.GetString("95725", resourceCulture); }
        }
        internal static string _95729 {
            get { return ResourceManager.GetString("95729", resourceCulture); }
        }
        internal static string _95744 {
            get { return ResourceManager.GetString("95744", resourceCulture); }
        }
        internal static string _95745 {
            get { return ResourceManager.GetString("95745", resourceCulture); }
        }
        internal static string _95746 {
            get { return ResourceManager.GetString("95746", resourceCulture); }
        }
        internal static string _95747 {
            get { return ResourceManager.GetString("95747", resourceCulture); }
        }
        internal static string _95748 {
            get { return ResourceManager.GetString("95748", resourceCulture); }
        }
        internal static string _95749 {
            get { return ResourceManager.GetString("95749", resourceCulture); }
        }
        internal static string _95750 {
            get { return ResourceManager.GetString("95750", resourceCulture); }
        }
        internal static string _95751 {
            get { return ResourceManager.GetString("95751", resourceCulture); }
        }
        internal static string _95752 {
            get { return ResourceManager.GetString("95752", resourceCulture); }
        }
        internal static string _95771 {
            get { return ResourceManager.GetString("95771", resourceCulture); }
        }
        internal static string _95772 {
            get { return ResourceManager.GetString("95772", resourceCulture); }
        }
        internal static string _95773 {
            get { return ResourceManager.GetString("95773", resourceCulture); }
        }
        internal static string _95775 {
            get { return ResourceManager.GetString("95775", resourceCulture); }
        }
        internal static string _95776 {
            get { return ResourceManager.GetString("95776", resourceCulture); }
        }
        internal static string _95777 {
            get { return ResourceManager.GetString("95777", resourceCulture); }
        }
        internal static string _95830 {
            get { return ResourceManager.GetString("95830", resourceCulture); }
        }
        internal static string _95831 {
            get { return ResourceManager.GetString("95831", resourceCulture); }
        }
        internal static string _95860 {
            get { return ResourceManager.GetString("95860", resourceCulture); }
        }
        internal static string _95861 {
            get { return ResourceManager.GetString("95861", resourceCulture); }
        }
        internal static string _95862 {
            get { return ResourceManager.GetString("95862", resourceCulture); }
        }
        internal static string _95863 {
            get { return ResourceManager.GetString("95863", resourceCulture); }
        }
        internal static string _95864 {
            get { return ResourceManager.GetString("95864", resourceCulture); }
        }
        internal static string _95865 {
            get { return ResourceManager.GetString("95865", resourceCulture); }
        }
        internal static string _95866 {
            get { return ResourceManager.GetString("95866", resourceCulture); }
        }
        internal static string _95872 {
            get { return ResourceManager.GetString("95872", resourceCulture); }
        }
        internal static string _95873 {
            get { return ResourceManager.GetString("95873", resourceCulture); }
        }
        internal static string _95937 {
            get { return ResourceManager.GetString("95937", resourceCulture); }
        }
        internal static string _95945 {
            get { return ResourceManager.GetString("95945", resourceCulture); }
        }
        internal static string _96031 {
            get { return ResourceManager.GetString("96031", resourceCulture); }
        }
        internal static string _96032 {
            get { return ResourceManager.GetString("96032", resourceCulture); }
        }
        internal static string _96033 {
            get { return ResourceManager.GetString("96033", resourceCulture); }
        }
        internal static string _96034 {
            get { return ResourceManager.GetString("96034", resourceCulture); }
        }
        internal static string _96035 {
            get { return ResourceManager.GetString("96035", resourceCulture); }
        }
        internal static string _96044 {
            get { return ResourceManager.GetString("96044", resourceCulture); }
        }
        internal static string _96052 {
            get { return ResourceManager.GetString("96052", resourceCulture); }
        }
        internal static string _96066 {
            get { return ResourceManager.GetString("96066", resourceCulture); }
        }
        internal static string _96067 {
            get { return ResourceManager.GetString("96067", resourceCulture); }
        }
        internal static string _96068 {
            get { return ResourceManager.GetString("96068", resourceCulture); }
        }
        internal static string _96069 {
            get { return ResourceManager.GetString("96069", resourceCulture); }
        }
        internal static string _96071 {
            get { return ResourceManager.GetString("96071", resourceCulture); }
        }
        internal static string _96082 {
            get { return ResourceManager.GetString("96082", resourceCulture); }
        }
        internal static string _96123 {
            get { return ResourceManager.GetString("96123", resourceCulture); }
        }
        internal static string _96124 {
            get { return ResourceManager.GetString("96124", resourceCulture); }
        }
        internal static string _96125 {
            get { return ResourceManager.GetString("96125", resourceCulture); }
        }
        internal static string _96126 {
            get { return ResourceManager.GetString("96126", resourceCulture); }
        }
        internal static string _96127 {
            get { return ResourceManager.GetString("96127", resourceCulture); }
        }
        internal static string _96267 {
            get { return ResourceManager.GetString("96267", resourceCulture); }
        }
        internal static string _96472 {
            get { return ResourceManager.GetString("96472", resourceCulture); }
        }
        internal static string _96589 {
            get { return ResourceManager.GetString("96589", resourceCulture); }
        }
        internal static string _96774 {
            get { return ResourceManager.GetString("96774", resourceCulture); }
        }
        internal static string _96794 {
            get { return ResourceManager.GetString("96794", resourceCulture); }
        }
        internal static string _96795 {
            get { return ResourceManager.GetString("96795", resourceCulture); }
        }
        internal static string _96805 {
            get { return ResourceManager.GetString("96805", resourceCulture); }
        }
        internal static string _96827 {
            get { return ResourceManager.GetString("96827", resourceCulture); }
        }
        internal static string _96845 {
            get { return ResourceManager.GetString("96845", resourceCulture); }
        }
        internal static string _96850 {
            get { return ResourceManager.GetString("96850", resourceCulture); }
        }
        internal static string _96851 {
            get { return ResourceManager.GetString("96851", resourceCulture); }
        }
        internal static string _96852 {
            get { return ResourceManager.GetString("96852", resourceCulture); }
        }
        internal static string _96890 {
            get { return ResourceManager.GetString("96890", resourceCulture); }
        }
        internal static string _96893 {
            get { return ResourceManager.GetString("96893", resourceCulture); }
        }
        internal static string _96899 {
            get { return ResourceManager.GetString("96899", resourceCulture); }
        }
        internal static string _96900 {
            get { return ResourceManager.GetString("96900", resourceCulture); }
        }
        internal static string _96907 {
            get { return ResourceManager.GetString("96907", resourceCulture); }
        }
        internal static string _96949 {
            get { return ResourceManager.GetString("96949", resourceCulture); }
        }
        internal static string _96951 {
            get { return ResourceManager.GetString("96951", resourceCulture); }
        }
        internal static string _96952 {
            get { return ResourceManager.GetString("96952", resourceCulture); }
        }
        internal static string _96970 {
            get { return ResourceManager.GetString("96970", resourceCulture); }
        }
        internal static string _96971 {
            get { return ResourceManager.GetString("96971", resourceCulture); }
        }
        internal static string _96994 {
            get { return ResourceManager.GetString("96994", resourceCulture); }
        }
        internal static string _97211 {
            get { return ResourceManager.GetString("97211", resourceCulture); }
        }
        internal static string _97301 {
            get { return ResourceManager.GetString("97301", resourceCulture); }
        }
        internal static string _97303 {
            get { return ResourceManager.GetString("97303", resourceCulture); }
        }
        internal static string _97786 {
            get { return ResourceManager.GetString("97786", resourceCulture); }
        }
        internal static string _97788 {
            get { return ResourceManager.GetString("97788", resourceCulture); }
        }
        internal static string _97790 {
            get { return ResourceManager.GetString("97790", resourceCulture); }
        }
        internal static string _97956 {
            get { return ResourceManager.GetString("97956", resourceCulture); }
        }
        internal static string _97957 {
            get { return ResourceManager.GetString("97957", resourceCulture); }
        }
        internal static string _97958 {
            get { return ResourceManager.GetString("97958", resourceCulture); }
        }
        internal static string _97959 {
            get { return ResourceManager.GetString("97959", resourceCulture); }
        }
        internal static string _97960 {
            get { return ResourceManager.GetString("97960", resourceCulture); }
        }
        internal static string _97961 {
            get { return ResourceManager.GetString("97961", resourceCulture); }
        }
        internal static string _97962 {
            get { return ResourceManager.GetString("97962", resourceCulture); }
        }
        internal static string _97963 {
            get { return ResourceManager.GetString("97963", resourceCulture); }
        }
        internal static string _97964 {
            get { return ResourceManager.GetString("97964", resourceCulture); }
        }
        internal static string _97965 {
            get { return ResourceManager.GetString("97965", resourceCulture); }
        }
        internal static string _97966 {
            get { return ResourceManager.GetString("97966", resourceCulture); }
        }
    }
}
