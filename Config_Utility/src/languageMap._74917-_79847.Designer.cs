namespace Config_Utility {
    internal partial class languageMap {
        
        internal static string _74917 {
            get {
                return ResourceManager.GetString("74917", resourceCulture);
            }
        }
        
        internal static string _74924 {
            get {
                return ResourceManager.GetString("74924", resourceCulture);
            }
        }
        
        internal static string _74925 {
            get {
                return ResourceManager.GetString("74925", resourceCulture);
            }
        }
        
        internal static string _75059 {
            get {
                return ResourceManager.GetString("75059", resourceCulture);
            }
        }
        
        internal static string _75062 {
            get {
                return ResourceManager.GetString("75062", resourceCulture);
            }
        }
        
        internal static string _75063 {
            get {
                return ResourceManager.GetString("75063", resourceCulture);
            }
        }
        
        internal static string _75064 {
            get {
                return ResourceManager.GetString("75064", resourceCulture);
            }
        }
        
        internal static string _75072 {
            get {
                return ResourceManager.GetString("75072", resourceCulture);
            }
        }
        
        internal static string _75073 {
            get {
                return ResourceManager.GetString("75073", resourceCulture);
            }
        }
        
        internal static string _75074 {
            get {
                return ResourceManager.GetString("75074", resourceCulture);
            }
        }
        
        internal static string _75077 {
            get {
                return ResourceManager.GetString("75077", resourceCulture);
            }
        }
        
        internal static string _75202 {
            get {
                return ResourceManager.GetString("75202", resourceCulture);
            }
        }
        
        internal static string _75203 {
            get {
                return ResourceManager.GetString("75203", resourceCulture);
            }
        }
        
        internal static string _75204 {
            get {
                return ResourceManager.GetString("75204", resourceCulture);
            }
        }
        
        internal static string _75217 {
            get {
                return ResourceManager.GetString("75217", resourceCulture);
            }
        }
        
        internal static string _75218 {
            get {
                return ResourceManager.GetString("75218", resourceCulture);
            }
        }
        
        internal static string _75219 {
            get {
                return ResourceManager.GetString("75219", resourceCulture);
            }
        }
        
        internal static string _75220 {
            get {
                return ResourceManager.GetString("75220", resourceCulture);
            }
        }
        
        internal static string _75221 {
            get {
                return ResourceManager.GetString("75221", resourceCulture);
            }
        }
        
        internal static string _75222 {
            get {
                return ResourceManager.GetString("75222", resourceCulture);
            }
        }
        
        internal static string _75223 {
            get {
                return ResourceManager.GetString("75223", resourceCulture);
            }
        }
        
        internal static string _75224 {
            get {
                return ResourceManager.GetString("75224", resourceCulture);
            }
        }
        
        internal static string _75226 {
            get {
                return ResourceManager.GetString("75226", resourceCulture);
            }
        }
        
        internal static string _75227 {
            get {
                return ResourceManager.GetString("75227", resourceCulture);
            }
        }
        
        internal static string _75228 {
            get {
                return ResourceManager.GetString("75228", resourceCulture);
            }
        }
        
        internal static string _75229 {
            get {
                return ResourceManager.GetString("75229", resourceCulture);
            }
        }
        
        internal static string _75230 {
            get {
                return ResourceManager.GetString("75230", resourceCulture);
            }
        }
        
        internal static string _75231 {
            get {
                return ResourceManager.GetString("75231", resourceCulture);
            }
        }
        
        internal static string _75249 {
            get {
                return ResourceManager.GetString("75249", resourceCulture);
            }
        }
        
        internal static string _75482 {
            get {
                return ResourceManager.GetString("75482", resourceCulture);
            }
        }
        
        internal static string _75483 {
            get {
                return ResourceManager.GetString("75483", resourceCulture);
            }
        }
        
        internal static string _75490 {
            get {
                return ResourceManager.GetString("75490", resourceCulture);
            }
        }
        
        internal static string _75491 {
            get {
                return ResourceManager.GetString("75491", resourceCulture);
            }
        }
        
        internal static string _75494 {
            get {
                return ResourceManager.GetString("75494", resourceCulture);
            }
        }
        
        internal static string _75534 {
            get {
                return ResourceManager.GetString("75534", resourceCulture);
            }
        }
        
        internal static string _75745 {
            get {
                return ResourceManager.GetString("75745", resourceCulture);
            }
        }
        
        internal static string _75765 {
            get {
                return ResourceManager.GetString("75765", resourceCulture);
            }
        }
        
        internal static string _75766 {
            get {
                return ResourceManager.GetString("75766", resourceCulture);
            }
        }
        
        internal static string _75767 {
            get {
                return ResourceManager.GetString("75767", resourceCulture);
            }
        }
        
        internal static string _75768 {
            get {
                return ResourceManager.GetString("75768", resourceCulture);
            }
        }
        
        internal static string _75769 {
            get {
                return ResourceManager.GetString("75769", resourceCulture);
            }
        }
        
        internal static string _75770 {
            get {
                return ResourceManager.GetString("75770", resourceCulture);
            }
        }
        
        internal static string _75771 {
            get {
                return ResourceManager.GetString("75771", resourceCulture);
            }
        }
        
        internal static string _75772 {
            get {
                return ResourceManager.GetString("75772", resourceCulture);
            }
        }
        
        internal static string _75773 {
            get {
                return ResourceManager.GetString("75773", resourceCulture);
            }
        }
        
        internal static string _75774 {
            get {
                return ResourceManager.GetString("75774", resourceCulture);
            }
        }
        
        internal static string _75775 {
            get {
                return ResourceManager.GetString("75775", resourceCulture);
            }
        }
        
        internal static string _75776 {
            get {
                return ResourceManager.GetString("75776", resourceCulture);
            }
        }
        
        internal static string _75786 {
            get {
                return ResourceManager.GetString("75786", resourceCulture);
            }
        }
        
        internal static string _75799 {
            get {
                return ResourceManager.GetString("75799", resourceCulture);
            }
        }
        
        internal static string _75800 {
            get {
                return ResourceManager.GetString("75800", resourceCulture);
            }
        }
        
        internal static string _75801 {
            get {
                return ResourceManager.GetString("75801", resourceCulture);
            }
        }
        
        internal static string _75802 {
            get {
                return ResourceManager.GetString("75802", resourceCulture);
            }
        }
        
        internal static string _75803 {
            get {
                return ResourceManager.GetString("75803", resourceCulture);
            }
        }
        
        internal static string _75804 {
            get {
                return ResourceManager.GetString("75804", resourceCulture);
            }
        }
        
        internal static string _75805 {
            get {
                return ResourceManager.GetString("75805", resourceCulture);
            }
        }
        
        internal static string _75808 {
            get {
                return ResourceManager.GetString("75808", resourceCulture);
            }
        }
        
        internal static string _75809 {
            get {
                return ResourceManager.GetString("75809", resourceCulture);
            }
        }
        
        internal static string _75810 {
            get {
                return ResourceManager.GetString("75810", resourceCulture);
            }
        }
        
        internal static string _75811 {
            get {
                return ResourceManager.GetString("75811", resourceCulture);
            }
        }
        
        internal static string _75812 {
            get {
                return ResourceManager.GetString("75812", resourceCulture);
            }
        }
        
        internal static string _75813 {
            get {
                return ResourceManager.GetString("75813", resourceCulture);
            }
        }
        
        internal static string _75824 {
            get {
                return ResourceManager.GetString("75824", resourceCulture);
            }
        }
        
        internal static string _75915 {
            get {
                return ResourceManager.GetString("75915", resourceCulture);
            }
        }
        
        internal static string _75930 {
            get {
                return ResourceManager.GetString("75930", resourceCulture);
            }
        }
        
        internal static string _75931 {
            get {
                return ResourceManager.GetString("75931", resourceCulture);
            }
        }
        
        internal static string _75932 {
            get {
                return ResourceManager.GetString("75932", resourceCulture);
            }
        }
        
        internal static string _75933 {
            get {
                return ResourceManager.GetString("75933", resourceCulture);
            }
        }
        
        internal static string _75934 {
            get {
                return ResourceManager.GetString("75934", resourceCulture);
            }
        }
        
        internal static string _75935 {
            get {
                return ResourceManager.GetString("75935", resourceCulture);
            }
        }
        
        internal static string _75941 {
            get {
                return ResourceManager.GetString("75941", resourceCulture);
            }
        }
        
        internal static string _75952 {
            get {
                return ResourceManager.GetString("75952", resourceCulture);
            }
        }
        
        internal static string _75953 {
            get {
                return ResourceManager.GetString("75953", resourceCulture);
            }
        }
        
        internal static string _75956 {
            get {
                return ResourceManager.GetString("75956", resourceCulture);
            }
        }
        
        internal static string _75969 {
            get {
                return ResourceManager.GetString("75969", resourceCulture);
            }
        }
        
        internal static string _75975 {
            get {
                return ResourceManager.GetString("75975", resourceCulture);
            }
        }
        
        internal static string _75980 {
            get {
                return ResourceManager.GetString("75980", resourceCulture);
            }
        }
        
        internal static string _75982 {
            get {
                return ResourceManager.GetString("75982", resourceCulture);
            }
        }
        
        internal static string _75983 {
            get {
                return ResourceManager.GetString("75983", resourceCulture);
            }
        }
        
        internal static string _75984 {
            get {
                return ResourceManager.GetString("75984", resourceCulture);
            }
        }
        
        internal static string _75986 {
            get {
                return ResourceManager.GetString("75986", resourceCulture);
            }
        }
        
        internal static string _75987 {
            get {
                return ResourceManager.GetString("75987", resourceCulture);
            }
        }
        
        internal static string _75998 {
            get {
                return ResourceManager.GetString("75998", resourceCulture);
            }
        }
        
        internal static string _75999 {
            get {
                return ResourceManager.GetString("75999", resourceCulture);
            }
        }
        
        internal static string _76000 {
            get {
                return ResourceManager.GetString("76000", resourceCulture);
            }
        }
        
        internal static string _76035 {
            get {
                return ResourceManager.GetString("76035", resourceCulture);
            }
        }
        
        internal static string _76051 {
            get {
                return ResourceManager.GetString("76051", resourceCulture);
            }
        }
        
        internal static string _76098 {
            get {
                return ResourceManager.GetString("76098", resourceCulture);
            }
        }
        
        internal static string _76130 {
            get {
                return ResourceManager.GetString("76130", resourceCulture);
            }
        }
        
        internal static string _76131 {
            get {
                return ResourceManager.GetString("76131", resourceCulture);
            }
        }
        
        internal static string _76211 {
            get {
                return ResourceManager.GetString("76211", resourceCulture);
            }
        }
        
        internal static string _76214 {
            get {
                return ResourceManager.GetString("76214", resourceCulture);
            }
        }
        
        internal static string _76215 {
            get {
                return ResourceManager.GetString("76215", resourceCulture);
            }
        }
        
        internal static string _76219 {
            get {
                return ResourceManager.GetString("76219", resourceCulture);
            }
        }
        
        internal static string _76220 {
            get {
                return ResourceManager.GetString("76220", resourceCulture);
            }
        }
        
        internal static string _76221 {
            get {
                return ResourceManager.GetString("76221", resourceCulture);
            }
        }
        
        internal static string _76223 {
            get {
                return ResourceManager.GetString("76223", resourceCulture);
            }
        }
        
        internal static string _76227 {
            get {
                return ResourceManager.GetString("76227", resourceCulture);
            }
        }
        
        internal static string _76228 {
            get {
                return ResourceManager.GetString("76228", resourceCulture);
            }
        }
        
        internal static string _76229 {
            get {
                return ResourceManager.GetString("76229", resourceCulture);
            }
        }
        
        internal static string _76230 {
            get {
                return ResourceManager.GetString("76230", resourceCulture);
            }
        }
        
        internal static string _76231 {
            get {
                return ResourceManager.GetString("76231", resourceCulture);
            }
        }
        
        internal static string _76232 {
            get {
                return ResourceManager.GetString("76232", resourceCulture);
            }
        }
        
        internal static string _76233 {
            get {
                return ResourceManager.GetString("76233", resourceCulture);
            }
        }
        
        internal static string _76234 {
            get {
                return ResourceManager.GetString("76234", resourceCulture);
            }
        }
        
        internal static string _76235 {
            get {
                return ResourceManager.GetString("76235", resourceCulture);
            }
        }
        
        internal static string _76236 {
            get {
                return ResourceManager.GetString("76236", resourceCulture);
            }
        }
        
        internal static string _76237 {
            get {
                return ResourceManager.GetString("76237", resourceCulture);
            }
        }
        
        internal static string _76240 {
            get {
                return ResourceManager.GetString("76240", resourceCulture);
            }
        }
        
        internal static string _76241 {
            get {
                return ResourceManager.GetString("76241", resourceCulture);
            }
        }
        
        internal static string _76242 {
            get {
                return ResourceManager.GetString("76242", resourceCulture);
            }
        }
        
        internal static string _76243 {
            get {
                return ResourceManager.GetString("76243", resourceCulture);
            }
        }
        
        internal static string _76245 {
            get {
                return ResourceManager.GetString("76245", resourceCulture);
            }
        }
        
        internal static string _76246 {
            get {
                return ResourceManager.GetString("76246", resourceCulture);
            }
        }
        
        internal static string _76251 {
            get {
                return ResourceManager.GetString("76251", resourceCulture);
            }
        }
        
        internal static string _76252 {
            get {
                return ResourceManager.GetString("76252", resourceCulture);
            }
        }
        
        internal static string _76253 {
            get {
                return ResourceManager.GetString("76253", resourceCulture);
            }
        }
        
        internal static string _76254 {
            get {
                return ResourceManager.GetString("76254", resourceCulture);
            }
        }
        
        internal static string _76255 {
            get {
                return ResourceManager.GetString("76255", resourceCulture);
            }
        }
        
        internal static string _76256 {
            get {
                return ResourceManager.GetString("76256", resourceCulture);
            }
        }
        
        internal static string _76268 {
            get {
                return ResourceManager.GetString("76268", resourceCulture);
            }
        }
        
        internal static string _76269 {
            get {
                return ResourceManager.GetString("76269", resourceCulture);
            }
        }
        
        internal static string _76270 {
            get {
                return ResourceManager.GetString("76270", resourceCulture);
            }
        }
        
        internal static string _76281 {
            get {
                return ResourceManager.GetString("76281", resourceCulture);
            }
        }
        
        internal static string _76282 {
            get {
                return ResourceManager.GetString("76282", resourceCulture);
            }
        }
        
        internal static string _76283 {
            get {
                return ResourceManager.GetString("76283", resourceCulture);
            }
        }
        
        internal static string _76284 {
            get {
                return ResourceManager.GetString("76284", resourceCulture);
            }
        }
        
        internal static string _76290 {
            get {
                return ResourceManager.GetString("76290", resourceCulture);
            }
        }
        
        internal static string _76291 {
            get {
                return ResourceManager.GetString("76291", resourceCulture);
            }
        }
        
        internal static string _76292 {
            get {
                return ResourceManager.GetString("76292", resourceCulture);
            }
        }
        
        internal static string _76293 {
            get {
                return ResourceManager.GetString("76293", resourceCulture);
            }
        }
        
        internal static string _76294 {
            get {
                return ResourceManager.GetString("76294", resourceCulture);
            }
        }
        
        internal static string _76295 {
            get {
                return ResourceManager.GetString("76295", resourceCulture);
            }
        }
        
        internal static string _76296 {
            get {
                return ResourceManager.GetString("76296", resourceCulture);
            }
        }
        
        internal static string _76297 {
            get {
                return ResourceManager.GetString("76297", resourceCulture);
            }
        }
        
        internal static string _76298 {
            get {
                return ResourceManager.GetString("76298", resourceCulture);
            }
        }
        
        internal static string _76304 {
            get {
                return ResourceManager.GetString("76304", resourceCulture);
            }
        }
        
        internal static string _76306 {
            get {
                return ResourceManager.GetString("76306", resourceCulture);
            }
        }
        
        internal static string _76308 {
            get {
                return ResourceManager.GetString("76308", resourceCulture);
            }
        }
        
        internal static string _76311 {
            get {
                return ResourceManager.GetString("76311", resourceCulture);
            }
        }
        
        internal static string _76348 {
            get {
                return ResourceManager.GetString("76348", resourceCulture);
            }
        }
        
        internal static string _76376 {
            get {
                return ResourceManager.GetString("76376", resourceCulture);
            }
        }
        
        internal static string _76377 {
            get {
                return ResourceManager.GetString("76377", resourceCulture);
            }
        }
        
        internal static string _76379 {
            get {
                return ResourceManager.GetString("76379", resourceCulture);
            }
        }
        
        internal static string _76392 {
            get {
                return ResourceManager.GetString("76392", resourceCulture);
            }
        }
        
        internal static string _76412 {
            get {
                return ResourceManager.GetString("76412", resourceCulture);
            }
        }
        
        internal static string _76413 {
            get {
                return ResourceManager.GetString("76413", resourceCulture);
            }
        }
        
        internal static string _76437 {
            get {
                return ResourceManager.GetString("76437", resourceCulture);
            }
        }
        
        internal static string _76597 {
            get {
                return ResourceManager.GetString("76597", resourceCulture);
            }
        }
        
        internal static string _76687 {
            get {
                return ResourceManager.GetString("76687", resourceCulture);
            }
        }
        
        internal static string _76688 {
            get {
                return ResourceManager.GetString("76688", resourceCulture);
            }
        }
        
        internal static string _76689 {
            get {
                return ResourceManager.GetString("76689", resourceCulture);
            }
        }
        
        internal static string _76696 {
            get {
                return ResourceManager.GetString("76696", resourceCulture);
            }
        }
        
        internal static string _76702 {
            get {
                return ResourceManager.GetString("76702", resourceCulture);
            }
        }
        
        internal static string _76706 {
            get {
                return ResourceManager.GetString("76706", resourceCulture);
            }
        }
        
        internal static string _76777 {
            get {
                return ResourceManager.GetString("76777", resourceCulture);
            }
        }
        
        internal static string _76779 {
            get {
                return ResourceManager.GetString("76779", resourceCulture);
            }
        }
        
        internal static string _76782 {
            get {
                return ResourceManager.GetString("76782", resourceCulture);
            }
        }
        
        internal static string _76783 {
            get {
                return ResourceManager.GetString("76783", resourceCulture);
            }
        }
        
        internal static string _76808 {
            get {
                return ResourceManager.GetString("76808", resourceCulture);
            }
        }
        
        internal static string _76821 {
            get {
                return ResourceManager.GetString("76821", resourceCulture);
            }
        }
        
        internal static string _76822 {
            get {
                return ResourceManager.GetString("76822", resourceCulture);
            }
        }
        
        internal static string _76825 {
            get {
                return ResourceManager.GetString("76825", resourceCulture);
            }
        }
        
        internal static string _76833 {
            get {
                return ResourceManager.GetString("76833", resourceCulture);
            }
        }
        
        internal static string _76844 {
            get {
                return ResourceManager.GetString("76844", resourceCulture);
            }
        }
        
        internal static string _76846 {
            get {
                return ResourceManager.GetString("76846", resourceCulture);
            }
        }
        
        internal static string _76895 {
            get {
                return ResourceManager.GetString("76895", resourceCulture);
            }
        }
        
        internal static string _76903 {
            get {
                return ResourceManager.GetString("76903", resourceCulture);
            }
        }
        
        internal static string _76904 {
            get {
                return ResourceManager.GetString("76904", resourceCulture);
            }
        }
        
        internal static string _76951 {
            get {
                return ResourceManager.GetString("76951", resourceCulture);
            }
        }
        
        internal static string _76976 {
            get {
                return ResourceManager.GetString("76976", resourceCulture);
            }
        }
        
        internal static string _77006 {
            get {
                return ResourceManager.GetString("77006", resourceCulture);
            }
        }
        
        internal static string _77071 {
            get {
                return ResourceManager.GetString("77071", resourceCulture);
            }
        }
        
        internal static string _77072 {
            get {
                return ResourceManager.GetString("77072", resourceCulture);
            }
        }
        
        internal static string _77074 {
            get {
                return ResourceManager.GetString("77074", resourceCulture);
            }
        }
        
        internal static string _77075 {
            get {
                return ResourceManager.GetString("77075", resourceCulture);
            }
        }
        
        internal static string _77078 {
            get {
                return ResourceManager.GetString("77078", resourceCulture);
            }
        }
        
        internal static string _77081 {
            get {
                return ResourceManager.GetString("77081", resourceCulture);
            }
        }
        
        internal static string _77094 {
            get {
                return ResourceManager.GetString("77094", resourceCulture);
            }
        }
        
        internal static string _77145 {
            get {
                return ResourceManager.GetString("77145", resourceCulture);
            }
        }
        
        internal static string _77237 {
            get {
                return ResourceManager.GetString("77237", resourceCulture);
            }
        }
        
        internal static string _77246 {
            get {
                return ResourceManager.GetString("77246", resourceCulture);
            }
        }
        
        internal static string _77248 {
            get {
                return ResourceManager.GetString("77248", resourceCulture);
            }
        }
        
        internal static string _77352 {
            get {
                return ResourceManager.GetString("77352", resourceCulture);
            }
        }
        
        internal static string _77387 {
            get {
                return ResourceManager.GetString("77387", resourceCulture);
            }
        }
        
        internal static string _77395 {
            get {
                return ResourceManager.GetString("77395", resourceCulture);
            }
        }
        
        internal static string _77452 {
            get {
                return ResourceManager.GetString("77452", resourceCulture);
            }
        }
        
        internal static string _78284 {
            get {
                return ResourceManager.GetString("78284", resourceCulture);
            }
        }
        
        internal static string _78368 {
            get {
                return ResourceManager.GetString("78368", resourceCulture);
            }
        }
        
        internal static string _78369 {
            get {
                return ResourceManager.GetString("78369", resourceCulture);
            }
        }
        
        internal static string _78373 {
            get {
                return ResourceManager.GetString("78373", resourceCulture);
            }
        }
        
        internal static string _78374 {
            get {
                return ResourceManager.GetString("78374", resourceCulture);
            }
        }
        
        internal static string _78375 {
            get {
                return ResourceManager.GetString("78375", resourceCulture);
            }
        }
        
        internal static string _78389 {
            get {
                return ResourceManager.GetString("78389", resourceCulture);
            }
        }
        
        internal static string _78394 {
            get {
                return ResourceManager.GetString("78394", resourceCulture);
            }
        }
        
        internal static string _78702 {
            get {
                return ResourceManager.GetString("78702", resourceCulture);
            }
        }
        
        internal static string _78769 {
            get {
                return ResourceManager.GetString("78769", resourceCulture);
            }
        }
        
        internal static string _78772 {
            get {
                return ResourceManager.GetString("78772", resourceCulture);
            }
        }
        
        internal static string _78773 {
            get {
                return ResourceManager.GetString("78773", resourceCulture);
            }
        }
        
        internal static string _78780 {
            get {
                return ResourceManager.GetString("78780", resourceCulture);
            }
        }
        
        internal static string _78781 {
            get {
                return ResourceManager.GetString("78781", resourceCulture);
            }
        }
        
        internal static string _78786 {
            get {
                return ResourceManager.GetString("78786", resourceCulture);
            }
        }
        
        internal static string _78829 {
            get {
                return ResourceManager.GetString("78829", resourceCulture);
            }
        }
        
        internal static string _78831 {
            get {
                return ResourceManager.GetString("78831", resourceCulture);
            }
        }
        
        internal static string _78850 {
            get {
                return ResourceManager.GetString("78850", resourceCulture);
            }
        }
        
        internal static string _79056 {
            get {
                return ResourceManager.GetString("79056", resourceCulture);
            }
        }
        
        internal static string _79059 {
            get {
                return ResourceManager.GetString("79059", resourceCulture);
            }
        }
        
        internal static string _79066 {
            get {
                return ResourceManager.GetString("79066", resourceCulture);
            }
        }
        
        internal static string _79082 {
            get {
                return ResourceManager.GetString("79082", resourceCulture);
            }
        }
        
        internal static string _79122 {
            get {
                return ResourceManager.GetString("79122", resourceCulture);
            }
        }
        
        internal static string _79125 {
            get {
                return ResourceManager.GetString("79125", resourceCulture);
            }
        }
        
        internal static string _79126 {
            get {
                return ResourceManager.GetString("79126", resourceCulture);
            }
        }
        
        internal static string _79127 {
            get {
                return ResourceManager.GetString("79127", resourceCulture);
            }
        }
        
        internal static string _79128 {
            get {
                return ResourceManager.GetString("79128", resourceCulture);
            }
        }
        
        internal static string _79129 {
            get {
                return ResourceManager.GetString("79129", resourceCulture);
            }
        }
        
        internal static string _79130 {
            get {
                return ResourceManager.GetString("79130", resourceCulture);
            }
        }
        
        internal static string _79131 {
            get {
                return ResourceManager.GetString("79131", resourceCulture);
            }
        }
        
        internal static string _79132 {
            get {
                return ResourceManager.GetString("79132", resourceCulture);
            }
        }
        
        internal static string _79133 {
            get {
                return ResourceManager.GetString("79133", resourceCulture);
            }
        }
        
        internal static string _79134 {
            get {
                return ResourceManager.GetString("79134", resourceCulture);
            }
        }
        
        internal static string _79136 {
            get {
                return ResourceManager.GetString("79136", resourceCulture);
            }
        }
        
        internal static string _79137 {
            get {
                return ResourceManager.GetString("79137", resourceCulture);
            }
        }
        
        internal static string _79145 {
            get {
                return ResourceManager.GetString("79145", resourceCulture);
            }
        }
        
        internal static string _79146 {
            get {
                return ResourceManager.GetString("79146", resourceCulture);
            }
        }
        
        internal static string _79147 {
            get {
                return ResourceManager.GetString("79147", resourceCulture);
            }
        }
        
        internal static string _79148 {
            get {
                return ResourceManager.GetString("79148", resourceCulture);
            }
        }
        
        internal static string _79150 {
            get {
                return ResourceManager.GetString("79150", resourceCulture);
            }
        }
        
        internal static string _79153 {
            get {
                return ResourceManager.GetString("79153", resourceCulture);
            }
        }
        
        internal static string _79155 {
            get {
                return ResourceManager.GetString("79155", resourceCulture);
            }
        }
        
        internal static string _79159 {
            get {
                return ResourceManager.GetString("79159", resourceCulture);
            }
        }
        
        internal static string _79160 {
            get {
                return ResourceManager.GetString("79160", resourceCulture);
            }
        }
        
        internal static string _79162 {
            get {
                return ResourceManager.GetString("79162", resourceCulture);
            }
        }
        
        internal static string _79163 {
            get {
                return ResourceManager.GetString("79163", resourceCulture);
            }
        }
        
        internal static string _79180 {
            get {
                return ResourceManager.GetString("79180", resourceCulture);
            }
        }
        
        internal static string _79181 {
            get {
                return ResourceManager.GetString("79181", resourceCulture);
            }
        }
        
        internal static string _79182 {
            get {
                return ResourceManager.GetString("79182", resourceCulture);
            }
        }
        
        internal static string _79183 {
            get {
                return ResourceManager.GetString("79183", resourceCulture);
            }
        }
        
        internal static string _79184 {
            get {
                return ResourceManager.GetString("79184", resourceCulture);
            }
        }
        
        internal static string _79185 {
            get {
                return ResourceManager.GetString("79185", resourceCulture);
            }
        }
        
        internal static string _79186 {
            get {
                return ResourceManager.GetString("79186", resourceCulture);
            }
        }
        
        internal static string _79207 {
            get {
                return ResourceManager.GetString("79207", resourceCulture);
            }
        }
        
        internal static string _79208 {
            get {
                return ResourceManager.GetString("79208", resourceCulture);
            }
        }
        
        internal static string _79212 {
            get {
                return ResourceManager.GetString("79212", resourceCulture);
            }
        }
        
        internal static string _79215 {
            get {
                return ResourceManager.GetString("79215", resourceCulture);
            }
        }
        
        internal static string _79224 {
            get {
                return ResourceManager.GetString("79224", resourceCulture);
            }
        }
        
        internal static string _79225 {
            get {
                return ResourceManager.GetString("79225", resourceCulture);
            }
        }
        
        internal static string _79226 {
            get {
                return ResourceManager.GetString("79226", resourceCulture);
            }
        }
        
        internal static string _79227 {
            get {
                return ResourceManager.GetString("79227", resourceCulture);
            }
        }
        
        internal static string _79228 {
            get {
                return ResourceManager.GetString("79228", resourceCulture);
            }
        }
        
        internal static string _79229 {
            get {
                return ResourceManager.GetString("79229", resourceCulture);
            }
        }
        
        internal static string _79230 {
            get {
                return ResourceManager.GetString("79230", resourceCulture);
            }
        }
        
        internal static string _79231 {
            get {
                return ResourceManager.GetString("79231", resourceCulture);
            }
        }
        
        internal static string _79246 {
            get {
                return ResourceManager.GetString("79246", resourceCulture);
            }
        }
        
        internal static string _79261 {
            get {
                return ResourceManager.GetString("79261", resourceCulture);
            }
        }
        
        internal static string _79472 {
            get {
                return ResourceManager.GetString("79472", resourceCulture);
            }
        }
        
        internal static string _79473 {
            get {
                return ResourceManager.GetString("79473", resourceCulture);
            }
        }
        
        internal static string _79482 {
            get {
                return ResourceManager.GetString("79482", resourceCulture);
            }
        }
        
        internal static string _79483 {
            get {
                return ResourceManager.GetString("79483", resourceCulture);
            }
        }
        
        internal static string _79484 {
            get {
                return ResourceManager.GetString("79484", resourceCulture);
            }
        }
        
        internal static string _79485 {
            get {
                return ResourceManager.GetString("79485", resourceCulture);
            }
        }
        
        internal static string _79486 {
            get {
                return ResourceManager.GetString("79486", resourceCulture);
            }
        }
        
        internal static string _79487 {
            get {
                return ResourceManager.GetString("79487", resourceCulture);
            }
        }
        
        internal static string _79488 {
            get {
                return ResourceManager.GetString("79488", resourceCulture);
            }
        }
        
        internal static string _79489 {
            get {
                return ResourceManager.GetString("79489", resourceCulture);
            }
        }
        
        internal static string _79490 {
            get {
                return ResourceManager.GetString("79490", resourceCulture);
            }
        }
        
        internal static string _79491 {
            get {
                return ResourceManager.GetString("79491", resourceCulture);
            }
        }
        
        internal static string _79492 {
            get {
                return ResourceManager.GetString("79492", resourceCulture);
            }
        }
        
        internal static string _79493 {
            get {
                return ResourceManager.GetString("79493", resourceCulture);
            }
        }
        
        internal static string _79494 {
            get {
                return ResourceManager.GetString("79494", resourceCulture);
            }
        }
        
        internal static string _79495 {
            get {
                return ResourceManager.GetString("79495", resourceCulture);
            }
        }
        
        internal static string _79496 {
            get {
                return ResourceManager.GetString("79496", resourceCulture);
            }
        }
        
        internal static string _79528 {
            get {
                return ResourceManager.GetString("79528", resourceCulture);
            }
        }
        
        internal static string _79529 {
            get {
                return ResourceManager.GetString("79529", resourceCulture);
            }
        }
        
        internal static string _79536 {
            get {
                return ResourceManager.GetString("79536", resourceCulture);
            }
        }
        
        internal static string _79600 {
            get {
                return ResourceManager.GetString("79600", resourceCulture);
            }
        }
        
        internal static string _79604 {
            get {
                return ResourceManager.GetString("79604", resourceCulture);
            }
        }
        
        internal static string _79605 {
            get {
                return ResourceManager.GetString("79605", resourceCulture);
            }
        }
        
        internal static string _79685 {
            get {
                return ResourceManager.GetString("79685", resourceCulture);
            }
        }
        
        internal static string _79689 {
            get {
                return ResourceManager.GetString("79689", resourceCulture);
            }
        }
        
        internal static string _79736 {
            get {
                return ResourceManager.GetString("79736", resourceCulture);
            }
        }
        
        internal static string _79778 {
            get {
                return ResourceManager.GetString("79778", resourceCulture);
            }
        }
        
        internal static string _79788 {
            get {
                return ResourceManager.GetString("79788", resourceCulture);
            }
        }
        
        internal static string _79789 {
            get {
                return ResourceManager.GetString("79789", resourceCulture);
            }
        }
        
        internal static string _79790 {
            get {
                return ResourceManager.GetString("79790", resourceCulture);
            }
        }
        
        internal static string _79791 {
            get {
                return ResourceManager.GetString("79791", resourceCulture);
            }
        }
        
        internal static string _79792 {
            get {
                return ResourceManager.GetString("79792", resourceCulture);
            }
        }
        
        internal static string _79793 {
            get {
                return ResourceManager.GetString("79793", resourceCulture);
            }
        }
        
        internal static string _79833 {
            get {
                return ResourceManager.GetString("79833", resourceCulture);
            }
        }
        
        internal static string _79844 {
            get {
                return ResourceManager.GetString("79844", resourceCulture);
            }
        }
        
        internal static string _79845 {
            get {
                return ResourceManager.GetString("79845", resourceCulture);
            }
        }
        
        internal static string _79846 {
            get {
                return ResourceManager.GetString("79846", resourceCulture);
            }
        }
        
        internal static string _79847 {
            get {
                return ResourceManager.GetString("79847", resourceCulture);
            }
        }
    }
}
