namespace Config_Utility {
    internal partial class languageMap {

        internal static string _31076 {
            get {
                return ResourceManager.GetString("31076", resourceCulture);
            }
        }
        
        internal static string _31077 {
            get {
                return ResourceManager.GetString("31077", resourceCulture);
            }
        }

        internal static string _31079 {
            get {
                return ResourceManager.GetString("31079", resourceCulture);
            }
        }

        internal static string _31080 {
            get {
                return ResourceManager.GetString("31080", resourceCulture);
            }
        }

        internal static string _31081 {
            get {
                return ResourceManager.GetString("31081", resourceCulture);
            }
        }

        internal static string _31082 {
            get {
                return ResourceManager.GetString("31082", resourceCulture);
            }
        }

        internal static string _31083 {
            get {
                return ResourceManager.GetString("31083", resourceCulture);
            }
        }

        internal static string _31084 {
            get {
                return ResourceManager.GetString("31084", resourceCulture);
            }
        }

        internal static string _31085 {
            get {
                return ResourceManager.GetString("31085", resourceCulture);
            }
        }

        internal static string _31086 {
            get {
                return ResourceManager.GetString("31086", resourceCulture);
            }
        }

        internal static string _31087 {
            get {
                return ResourceManager.GetString("31087", resourceCulture);
            }
        }

        internal static string _31088 {
            get {
                return ResourceManager.GetString("31088", resourceCulture);
            }
        }

        internal static string _31089 {
            get {
                return ResourceManager.GetString("31089", resourceCulture);
            }
        }

        internal static string _31090 {
            get {
                return ResourceManager.GetString("31090", resourceCulture);
            }
        }

        internal static string _31091 {
            get {
                return ResourceManager.GetString("31091", resourceCulture);
            }
        }

        internal static string _31092 {
            get {
                return ResourceManager.GetString("31092", resourceCulture);
            }
        }

        internal static string _31093 {
            get {
                return ResourceManager.GetString("31093", resourceCulture);
            }
        }

        internal static string _31094 {
            get {
                return ResourceManager.GetString("31094", resourceCulture);
            }
        }

        internal static string _31095 {
            get {
                return ResourceManager.GetString("31095", resourceCulture);
            }
        }

        internal static string _31096 {
            get {
                return ResourceManager.GetString("31096", resourceCulture);
            }
        }

        internal static string _31097 {
            get {
                return ResourceManager.GetString("31097", resourceCulture);
            }
        }

        internal static string _31098 {
            get {
                return ResourceManager.GetString("31098", resourceCulture);
            }
        }

        internal static string _31099 {
            get {
                return ResourceManager.GetString("31099", resourceCulture);
            }
        }

        internal static string _31100 {
            get {
                return ResourceManager.GetString("31100", resourceCulture);
            }
        }

        internal static string _31101 {
            get {
                return ResourceManager.GetString("31101", resourceCulture);
            }
        }

        internal static string _31102 {
            get {
                return ResourceManager.GetString("31102", resourceCulture);
            }
        }

        internal static string _31103 {
            get {
                return ResourceManager.GetString("31103", resourceCulture);
            }
        }

        internal static string _31104 {
            get {
                return ResourceManager.GetString("31104", resourceCulture);
            }
        }

        internal static string _31105 {
            get {
                return ResourceManager.GetString("31105", resourceCulture);
            }
        }

        internal static string _31106 {
            get {
                return ResourceManager.GetString("31106", resourceCulture);
            }
        }

        internal static string _31107 {
            get {
                return ResourceManager.GetString("31107", resourceCulture);
            }
        }

        internal static string _31108 {
            get {
                return ResourceManager.GetString("31108", resourceCulture);
            }
        }

        internal static string _31109 {
            get {
                return ResourceManager.GetString("31109", resourceCulture);
            }
        }

        internal static string _31110 {
            get {
                return ResourceManager.GetString("31110", resourceCulture);
            }
        }

        internal static string _31111 {
            get {
                return ResourceManager.GetString("31111", resourceCulture);
            }
        }

        internal static string _31112 {
            get {
                return ResourceManager.GetString("31112", resourceCulture);
            }
        }

        internal static string _31113 {
            get {
                return ResourceManager.GetString("31113", resourceCulture);
            }
        }

        internal static string _31114 {
            get {
                return ResourceManager.GetString("31114", resourceCulture);
            }
        }

        internal static string _31115 {
            get {
                return ResourceManager.GetString("31115", resourceCulture);
            }
        }

        internal static string _31116 {
            get {
                return ResourceManager.GetString("31116", resourceCulture);
            }
        }

        internal static string _31117 {
            get {
                return ResourceManager.GetString("31117", resourceCulture);
            }
        }

        internal static string _31118 {
            get {
                return ResourceManager.GetString("31118", resourceCulture);
            }
        }

        internal static string _31119 {
            get {
                return ResourceManager.GetString("31119", resourceCulture);
            }
        }

        internal static string _31120 {
            get {
                return ResourceManager.GetString("31120", resourceCulture);
            }
        }

        internal static string _31121 {
            get {
                return ResourceManager.GetString("31121", resourceCulture);
            }
        }

        internal static string _31122 {
            get {
                return ResourceManager.GetString("31122", resourceCulture);
            }
        }

        internal static string _31123 {
            get {
                return ResourceManager.GetString("31123", resourceCulture);
            }
        }

        internal static string _31124 {
            get {
                return ResourceManager.GetString("31124", resourceCulture);
            }
        }

        internal static string _31125 {
            get {
                return ResourceManager.GetString("31125", resourceCulture);
            }
        }

        internal static string _31126 {
            get {
                return ResourceManager.GetString("31126", resourceCulture);
            }
        }

        internal static string _31127 {
            get {
                return ResourceManager.GetString("31127", resourceCulture);
            }
        }

        internal static string _31128 {
            get {
                return ResourceManager.GetString("31128", resourceCulture);
            }
        }

        internal static string _31129 {
            get {
                return ResourceManager.GetString("31129", resourceCulture);
            }
        }

        internal static string _31130 {
            get {
                return ResourceManager.GetString("31130", resourceCulture);
            }
        }

        internal static string _31131 {
            get {
                return ResourceManager.GetString("31131", resourceCulture);
            }
        }

        internal static string _31132 {
            get {
                return ResourceManager.GetString("31132", resourceCulture);
            }
        }

        internal static string _31133 {
            get {
                return ResourceManager.GetString("31133", resourceCulture);
            }
        }

        internal static string _31134 {
            get {
                return ResourceManager.GetString("31134", resourceCulture);
            }
        }

        internal static string _31135 {
            get {
                return ResourceManager.GetString("31135", resourceCulture);
            }
        }

        internal static string _31136 {
            get {
                return ResourceManager.GetString("31136", resourceCulture);
            }
        }

        internal static string _31137 {
            get {
                return ResourceManager.GetString("31137", resourceCulture);
            }
        }

        internal static string _31138 {
            get {
                return ResourceManager.GetString("31138", resourceCulture);
            }
        }

        internal static string _31139 {
            get {
                return ResourceManager.GetString("31139", resourceCulture);
            }
        }

        internal static string _31140 {
            get {
                return ResourceManager.GetString("31140", resourceCulture);
            }
        }

        internal static string _31141 {
            get {
                return ResourceManager.GetString("31141", resourceCulture);
            }
        }

        internal static string _31142 {
            get {
                return ResourceManager.GetString("31142", resourceCulture);
            }
        }

        internal static string _31143 {
            get {
                return ResourceManager.GetString("31143", resourceCulture);
            }
        }

        internal static string _31144 {
            get {
                return ResourceManager.GetString("31144", resourceCulture);
            }
        }

        internal static string _31145 {
            get {
                return ResourceManager.GetString("31145", resourceCulture);
            }
        }

        internal static string _31146 {
            get {
                return ResourceManager.GetString("31146", resourceCulture);
            }
        }

        internal static string _31147 {
            get {
                return ResourceManager.GetString("31147", resourceCulture);
            }
        }

        internal static string _31148 {
            get {
                return ResourceManager.GetString("31148", resourceCulture);
            }
        }

        internal static string _31149 {
            get {
                return ResourceManager.GetString("31149", resourceCulture);
            }
        }

        internal static string _31150 {
            get {
                return ResourceManager.GetString("31150", resourceCulture);
            }
        }

        internal static string _31151 {
            get {
                return ResourceManager.GetString("31151", resourceCulture);
            }
        }

        internal static string _31152 {
            get {
                return ResourceManager.GetString("31152", resourceCulture);
            }
        }

        internal static string _31153 {
            get {
                return ResourceManager.GetString("31153", resourceCulture);
            }
        }

        internal static string _31154 {
            get {
                return ResourceManager.GetString("31154", resourceCulture);
            }
        }

        internal static string _31155 {
            get {
                return ResourceManager.GetString("31155", resourceCulture);
            }
        }

        internal static string _31156 {
            get {
                return ResourceManager.GetString("31156", resourceCulture);
            }
        }

        internal static string _31157 {
            get {
                return ResourceManager.GetString("31157", resourceCulture);
            }
        }

        internal static string _31158 {
            get {
                return ResourceManager.GetString("31158", resourceCulture);
            }
        }

        internal static string _31159 {
            get {
                return ResourceManager.GetString("31159", resourceCulture);
            }
        }

        internal static string _31160 {
            get {
                return ResourceManager.GetString("31160", resourceCulture);
            }
        }

        internal static string _31161 {
            get {
                return ResourceManager.GetString("31161", resourceCulture);
            }
        }

        internal static string _31162 {
            get {
                return ResourceManager.GetString("31162", resourceCulture);
            }
        }

        internal static string _31163 {
            get {
                return ResourceManager.GetString("31163", resourceCulture);
            }
        }

        internal static string _31164 {
            get {
                return ResourceManager.GetString("31164", resourceCulture);
            }
        }

        internal static string _31165 {
            get {
                return ResourceManager.GetString("31165", resourceCulture);
            }
        }

        internal static string _31166 {
            get {
                return ResourceManager.GetString("31166", resourceCulture);
            }
        }

        internal static string _31167 {
            get {
                return ResourceManager.GetString("31167", resourceCulture);
            }
        }

        internal static string _31168 {
            get {
                return ResourceManager.GetString("31168", resourceCulture);
            }
        }

        internal static string _31169 {
            get {
                return ResourceManager.GetString("31169", resourceCulture);
            }
        }

        internal static string _31170 {
            get {
                return ResourceManager.GetString("31170", resourceCulture);
            }
        }

        internal static string _31171 {
            get {
                return ResourceManager.GetString("31171", resourceCulture);
            }
        }

        internal static string _31172 {
            get {
                return ResourceManager.GetString("31172", resourceCulture);
            }
        }

        internal static string _31173 {
            get {
                return ResourceManager.GetString("31173", resourceCulture);
            }
        }

        internal static string _31174 {
            get {
                return ResourceManager.GetString("31174", resourceCulture);
            }
        }

        internal static string _31175 {
            get {
                return ResourceManager.GetString("31175", resourceCulture);
            }
        }

        internal static string _31176 {
            get {
                return ResourceManager.GetString("31176", resourceCulture);
            }
        }

        internal static string _31177 {
            get {
                return ResourceManager.GetString("31177", resourceCulture);
            }
        }

        internal static string _31178 {
            get {
                return ResourceManager.GetString("31178", resourceCulture);
            }
        }

        internal static string _31179 {
            get {
                return ResourceManager.GetString("31179", resourceCulture);
            }
        }

        internal static string _31180 {
            get {
                return ResourceManager.GetString("31180", resourceCulture);
            }
        }

        internal static string _31181 {
            get {
                return ResourceManager.GetString("31181", resourceCulture);
            }
        }

        internal static string _31182 {
            get {
                return ResourceManager.GetString("31182", resourceCulture);
            }
        }

        internal static string _31183 {
            get {
                return ResourceManager.GetString("31183", resourceCulture);
            }
        }

        internal static string _31184 {
            get {
                return ResourceManager.GetString("31184", resourceCulture);
            }
        }

        internal static string _31185 {
            get {
                return ResourceManager.GetString("31185", resourceCulture);
            }
        }

        internal static string _31186 {
            get {
                return ResourceManager.GetString("31186", resourceCulture);
            }
        }

        internal static string _31187 {
            get {
                return ResourceManager.GetString("31187", resourceCulture);
            }
        }

        internal static string _31188 {
            get {
                return ResourceManager.GetString("31188", resourceCulture);
            }
        }

        internal static string _31189 {
            get {
                return ResourceManager.GetString("31189", resourceCulture);
            }
        }

        internal static string _31190 {
            get {
                return ResourceManager.GetString("31190", resourceCulture);
            }
        }

        internal static string _31191 {
            get {
                return ResourceManager.GetString("31191", resourceCulture);
            }
        }

        internal static string _31192 {
            get {
                return ResourceManager.GetString("31192", resourceCulture);
            }
        }

        internal static string _31193 {
            get {
                return ResourceManager.GetString("31193", resourceCulture);
            }
        }

        internal static string _31194 {
            get {
                return ResourceManager.GetString("31194", resourceCulture);
            }
        }

        internal static string _31195 {
            get {
                return ResourceManager.GetString("31195", resourceCulture);
            }
        }

        internal static string _31196 {
            get {
                return ResourceManager.GetString("31196", resourceCulture);
            }
        }

        internal static string _31197 {
            get {
                return ResourceManager.GetString("31197", resourceCulture);
            }
        }

        internal static string _31198 {
            get {
                return ResourceManager.GetString("31198", resourceCulture);
            }
        }

        internal static string _31199 {
            get {
                return ResourceManager.GetString("31199", resourceCulture);
            }
        }

        internal static string _31200 {
            get {
                return ResourceManager.GetString("31200", resourceCulture);
            }
        }

        internal static string _31201 {
            get {
                return ResourceManager.GetString("31201", resourceCulture);
            }
        }

        internal static string _31202 {
            get {
                return ResourceManager.GetString("31202", resourceCulture);
            }
        }

        internal static string _31203 {
            get {
                return ResourceManager.GetString("31203", resourceCulture);
            }
        }

        internal static string _31205 {
            get {
                return ResourceManager.GetString("31205", resourceCulture);
            }
        }

        internal static string _31206 {
            get {
                return ResourceManager.GetString("31206", resourceCulture);
            }
        }

        internal static string _31207 {
            get {
                return ResourceManager.GetString("31207", resourceCulture);
            }
        }

        internal static string _31208 {
            get {
                return ResourceManager.GetString("31208", resourceCulture);
            }
        }

        internal static string _31209 {
            get {
                return ResourceManager.GetString("31209", resourceCulture);
            }
        }

        internal static string _31210 {
            get {
                return ResourceManager.GetString("31210", resourceCulture);
            }
        }

        internal static string _31211 {
            get {
                return ResourceManager.GetString("31211", resourceCulture);
            }
        }

        internal static string _31212 {
            get {
                return ResourceManager.GetString("31212", resourceCulture);
            }
        }

        internal static string _31213 {
            get {
                return ResourceManager.GetString("31213", resourceCulture);
            }
        }

        internal static string _31214 {
            get {
                return ResourceManager.GetString("31214", resourceCulture);
            }
        }

        internal static string _31215 {
            get {
                return ResourceManager.GetString("31215", resourceCulture);
            }
        }

        internal static string _31216 {
            get {
                return ResourceManager.GetString("31216", resourceCulture);
            }
        }

        internal static string _31217 {
            get {
                return ResourceManager.GetString("31217", resourceCulture);
            }
        }

        internal static string _31218 {
            get {
                return ResourceManager.GetString("31218", resourceCulture);
            }
        }

        internal static string _31219 {
            get {
                return ResourceManager.GetString("31219", resourceCulture);
            }
        }

        internal static string _31220 {
            get {
                return ResourceManager.GetString("31220", resourceCulture);
            }
        }

        internal static string _31221 {
            get {
                return ResourceManager.GetString("31221", resourceCulture);
            }
        }

        internal static string _31222 {
            get {
                return ResourceManager.GetString("31222", resourceCulture);
            }
        }

        internal static string _31223 {
            get {
                return ResourceManager.GetString("31223", resourceCulture);
            }
        }

        internal static string _31224 {
            get {
                return ResourceManager.GetString("31224", resourceCulture);
            }
        }

        internal static string _31226 {
            get {
                return ResourceManager.GetString("31226", resourceCulture);
            }
        }

        internal static string _31227 {
            get {
                return ResourceManager.GetString("31227", resourceCulture);
            }
        }

        internal static string _31228 {
            get {
                return ResourceManager.GetString("31228", resourceCulture);
            }
        }

        internal static string _31229 {
            get {
                return ResourceManager.GetString("31229", resourceCulture);
            }
        }

        internal static string _31230 {
            get {
                return ResourceManager.GetString("31230", resourceCulture);
            }
        }

        internal static string _31231 {
            get {
                return ResourceManager.GetString("31231", resourceCulture);
            }
        }

        internal static string _31232 {
            get {
                return ResourceManager.GetString("31232", resourceCulture);
            }
        }

        internal static string _31233 {
            get {
                return ResourceManager.GetString("31233", resourceCulture);
            }
        }

        internal static string _31234 {
            get {
                return ResourceManager.GetString("31234", resourceCulture);
            }
        }

        internal static string _31235 {
            get {
                return ResourceManager.GetString("31235", resourceCulture);
            }
        }

        internal static string _31236 {
            get {
                return ResourceManager.GetString("31236", resourceCulture);
            }
        }

        internal static string _31237 {
            get {
                return ResourceManager.GetString("31237", resourceCulture);
            }
        }

        internal static string _31238 {
            get {
                return ResourceManager.GetString("31238", resourceCulture);
            }
        }

        internal static string _31239 {
            get {
                return ResourceManager.GetString("31239", resourceCulture);
            }
        }

        internal static string _31240 {
            get {
                return ResourceManager.GetString("31240", resourceCulture);
            }
        }

        internal static string _31241 {
            get {
                return ResourceManager.GetString("31241", resourceCulture);
            }
        }

        internal static string _31242 {
            get {
                return ResourceManager.GetString("31242", resourceCulture);
            }
        }

        internal static string _31243 {
            get {
                return ResourceManager.GetString("31243", resourceCulture);
            }
        }

        internal static string _31244 {
            get {
                return ResourceManager.GetString("31244", resourceCulture);
            }
        }

        internal static string _31245 {
            get {
                return ResourceManager.GetString("31245", resourceCulture);
            }
        }

        internal static string _31246 {
            get {
                return ResourceManager.GetString("31246", resourceCulture);
            }
        }

        internal static string _31247 {
            get {
                return ResourceManager.GetString("31247", resourceCulture);
            }
        }

        internal static string _31248 {
            get {
                return ResourceManager.GetString("31248", resourceCulture);
            }
        }

        internal static string _31249 {
            get {
                return ResourceManager.GetString("31249", resourceCulture);
            }
        }

        internal static string _31250 {
            get {
                return ResourceManager.GetString("31250", resourceCulture);
            }
        }

        internal static string _31251 {
            get {
                return ResourceManager.GetString("31251", resourceCulture);
            }
        }

        internal static string _31252 {
            get {
                return ResourceManager.GetString("31252", resourceCulture);
            }
        }

        internal static string _31253 {
            get {
                return ResourceManager.GetString("31253", resourceCulture);
            }
        }

        internal static string _31254 {
            get {
                return ResourceManager.GetString("31254", resourceCulture);
            }
        }

        internal static string _31255 {
            get {
                return ResourceManager.GetString("31255", resourceCulture);
            }
        }

        internal static string _31256 {
            get {
                return ResourceManager.GetString("31256", resourceCulture);
            }
        }

        internal static string _31257 {
            get {
                return ResourceManager.GetString("31257", resourceCulture);
            }
        }

        internal static string _31258 {
            get {
                return ResourceManager.GetString("31258", resourceCulture);
            }
        }

        internal static string _31259 {
            get {
                return ResourceManager.GetString("31259", resourceCulture);
            }
        }

        internal static string _31260 {
            get {
                return ResourceManager.GetString("31260", resourceCulture);
            }
        }

        internal static string _31261 {
            get {
                return ResourceManager.GetString("31261", resourceCulture);
            }
        }

        internal static string _31262 {
            get {
                return ResourceManager.GetString("31262", resourceCulture);
            }
        }

        internal static string _31263 {
            get {
                return ResourceManager.GetString("31263", resourceCulture);
            }
        }

        internal static string _31264 {
            get {
                return ResourceManager.GetString("31264", resourceCulture);
            }
        }

        internal static string _31265 {
            get {
                return ResourceManager.GetString("31265", resourceCulture);
            }
        }

        internal static string _31266 {
            get {
                return ResourceManager.GetString("31266", resourceCulture);
            }
        }

        internal static string _31267 {
            get {
                return ResourceManager.GetString("31267", resourceCulture);
            }
        }

        internal static string _31268 {
            get {
                return ResourceManager.GetString("31268", resourceCulture);
            }
        }

        internal static string _31269 {
            get {
                return ResourceManager.GetString("31269", resourceCulture);
            }
        }

        internal static string _31270 {
            get {
                return ResourceManager.GetString("31270", resourceCulture);
            }
        }

        internal static string _31271 {
            get {
                return ResourceManager.GetString("31271", resourceCulture);
            }
        }

        internal static string _31272 {
            get {
                return ResourceManager.GetString("31272", resourceCulture);
            }
        }

        internal static string _31273 {
            get {
                return ResourceManager.GetString("31273", resourceCulture);
            }
        }

        internal static string _31274 {
            get {
                return ResourceManager.GetString("31274", resourceCulture);
            }
        }

        internal static string _31275 {
            get {
                return ResourceManager.GetString("31275", resourceCulture);
            }
        }

        internal static string _31276 {
            get {
                return ResourceManager.GetString("31276", resourceCulture);
            }
        }

        internal static string _31277 {
            get {
                return ResourceManager.GetString("31277", resourceCulture);
            }
        }

        internal static string _31278 {
            get {
                return ResourceManager.GetString("31278", resourceCulture);
            }
        }

        internal static string _31279 {
            get {
                return ResourceManager.GetString("31279", resourceCulture);
            }
        }

        internal static string _31280 {
            get {
                return ResourceManager.GetString("31280", resourceCulture);
            }
        }

        internal static string _31281 {
            get {
                return ResourceManager.GetString("31281", resourceCulture);
            }
        }

        internal static string _31282 {
            get {
                return ResourceManager.GetString("31282", resourceCulture);
            }
        }

        internal static string _31283 {
            get {
                return ResourceManager.GetString("31283", resourceCulture);
            }
        }

        internal static string _31285 {
            get {
                return ResourceManager.GetString("31285", resourceCulture);
            }
        }

        internal static string _31286 {
            get {
                return ResourceManager.GetString("31286", resourceCulture);
            }
        }

        internal static string _31288 {
            get {
                return ResourceManager.GetString("31288", resourceCulture);
            }
        }

        internal static string _31289 {
            get {
                return ResourceManager.GetString("31289", resourceCulture);
            }
        }

        internal static string _31290 {
            get {
                return ResourceManager.GetString("31290", resourceCulture);
            }
        }

        internal static string _31291 {
            get {
                return ResourceManager.GetString("31291", resourceCulture);
            }
        }

        internal static string _31292 {
            get {
                return ResourceManager.GetString("31292", resourceCulture);
            }
        }

        internal static string _31293 {
            get {
                return ResourceManager.GetString("31293", resourceCulture);
            }
        }

        internal static string _31294 {
            get {
                return ResourceManager.GetString("31294", resourceCulture);
            }
        }

        internal static string _31295 {
            get {
                return ResourceManager.GetString("31295", resourceCulture);
            }
        }

        internal static string _31296 {
            get {
                return ResourceManager.GetString("31296", resourceCulture);
            }
        }

        internal static string _31297 {
            get {
                return ResourceManager.GetString("31297", resourceCulture);
            }
        }

        internal static string _31298 {
            get {
                return ResourceManager.GetString("31298", resourceCulture);
            }
        }

        internal static string _31299 {
            get {
                return ResourceManager.GetString("31299", resourceCulture);
            }
        }

        internal static string _31300 {
            get {
                return ResourceManager.GetString("31300", resourceCulture);
            }
        }

        internal static string _31301 {
            get {
                return ResourceManager.GetString("31301", resourceCulture);
            }
        }

        internal static string _31302 {
            get {
                return ResourceManager.GetString("31302", resourceCulture);
            }
        }

        internal static string _31303 {
            get {
                return ResourceManager.GetString("31303", resourceCulture);
            }
        }

        internal static string _31304 {
            get {
                return ResourceManager.GetString("31304", resourceCulture);
            }
        }

        internal static string _31305 {
            get {
                return ResourceManager.GetString("31305", resourceCulture);
            }
        }

        internal static string _31306 {
            get {
                return ResourceManager.GetString("31306", resourceCulture);
            }
        }

        internal static string _31307 {
            get {
                return ResourceManager.GetString("31307", resourceCulture);
            }
        }

        internal static string _31308 {
            get {
                return ResourceManager.GetString("31308", resourceCulture);
            }
        }

        internal static string _31309 {
            get {
                return ResourceManager.GetString("31309", resourceCulture);
            }
        }

        internal static string _31310 {
            get {
                return ResourceManager.GetString("31310", resourceCulture);
            }
        }

        internal static string _31311 {
            get {
                return ResourceManager.GetString("31311", resourceCulture);
            }
        }

        internal static string _31312 {
            get {
                return ResourceManager.GetString("31312", resourceCulture);
            }
        }

        internal static string _31313 {
            get {
                return ResourceManager.GetString("31313", resourceCulture);
            }
        }

        internal static string _31314 {
            get {
                return ResourceManager.GetString("31314", resourceCulture);
            }
        }

        internal static string _31315 {
            get {
                return ResourceManager.GetString("31315", resourceCulture);
            }
        }

        internal static string _31316 {
            get {
                return ResourceManager.GetString("31316", resourceCulture);
            }
        }

        internal static string _31317 {
            get {
                return ResourceManager.GetString("31317", resourceCulture);
            }
        }

        internal static string _31318 {
            get {
                return ResourceManager.GetString("31318", resourceCulture);
            }
        }

        internal static string _31319 {
            get {
                return ResourceManager.GetString("31319", resourceCulture);
            }
        }

        internal static string _31320 {
            get {
                return ResourceManager.GetString("31320", resourceCulture);
            }
        }

        internal static string _31321 {
            get {
                return ResourceManager.GetString("31321", resourceCulture);
            }
        }

        internal static string _31322 {
            get {
                return ResourceManager.GetString("31322", resourceCulture);
            }
        }

        internal static string _31323 {
            get {
                return ResourceManager.GetString("31323", resourceCulture);
            }
        }

        internal static string _31325 {
            get {
                return ResourceManager.GetString("31325", resourceCulture);
            }
        }

        internal static string _31326 {
            get {
                return ResourceManager.GetString("31326", resourceCulture);
            }
        }

        internal static string _31327 {
            get {
                return ResourceManager.GetString("31327", resourceCulture);
            }
        }

        internal static string _31328 {
            get {
                return ResourceManager.GetString("31328", resourceCulture);
            }
        }

        internal static string _31329 {
            get {
                return ResourceManager.GetString("31329", resourceCulture);
            }
        }

        internal static string _31330 {
            get {
                return ResourceManager.GetString("31330", resourceCulture);
            }
        }

        internal static string _31331 {
            get {
                return ResourceManager.GetString("31331", resourceCulture);
            }
        }

        internal static string _31332 {
            get {
                return ResourceManager.GetString("31332", resourceCulture);
            }
        }

        internal static string _31333 {
            get {
                return ResourceManager.GetString("31333", resourceCulture);
            }
        }

        internal static string _31334 {
            get {
                return ResourceManager.GetString("31334", resourceCulture);
            }
        }

        internal static string _31335 {
            get {
                return ResourceManager.GetString("31335", resourceCulture);
            }
        }

        internal static string _31336 {
            get {
                return ResourceManager.GetString("31336", resourceCulture);
            }
        }

        internal static string _31337 {
            get {
                return ResourceManager.GetString("31337", resourceCulture);
            }
        }

        internal static string _31338 {
            get {
                return ResourceManager.GetString("31338", resourceCulture);
            }
        }

        internal static string _31339 {
            get {
                return ResourceManager.GetString("31339", resourceCulture);
            }
        }

        internal static string _31340 {
            get {
                return ResourceManager.GetString("31340", resourceCulture);
            }
        }

        internal static string _31341 {
            get {
                return ResourceManager.GetString("31341", resourceCulture);
            }
        }

        internal static string _31342 {
            get {
                return ResourceManager.GetString("31342", resourceCulture);
            }
        }

        internal static string _31343 {
            get {
                return ResourceManager.GetString("31343", resourceCulture);
            }
        }

        internal static string _31344 {
            get {
                return ResourceManager.GetString("31344", resourceCulture);
            }
        }

        internal static string _31345 {
            get {
                return ResourceManager.GetString("31345", resourceCulture);
            }
        }

        internal static string _31346 {
            get {
                return ResourceManager.GetString("31346", resourceCulture);
            }
        }

        internal static string _31347 {
            get {
                return ResourceManager.GetString("31347", resourceCulture);
            }
        }

        internal static string _31348 {
            get {
                return ResourceManager.GetString("31348", resourceCulture);
            }
        }

        internal static string _31349 {
            get {
                return ResourceManager.GetString("31349", resourceCulture);
            }
        }

        internal static string _31350 {
            get {
                return ResourceManager.GetString("31350", resourceCulture);
            }
        }

        internal static string _31351 {
            get {
                return ResourceManager.GetString("31351", resourceCulture);
            }
        }

        internal static string _31352 {
            get {
                return ResourceManager.GetString("31352", resourceCulture);
            }
        }

        internal static string _31353 {
            get {
                return ResourceManager.GetString("31353", resourceCulture);
            }
        }

        internal static string _31354 {
            get {
                return ResourceManager.GetString("31354", resourceCulture);
            }
        }

        internal static string _31355 {
            get {
                return ResourceManager.GetString("31355", resourceCulture);
            }
        }

        internal static string _31356 {
            get {
                return ResourceManager.GetString("31356", resourceCulture);
            }
        }

        internal static string _31357 {
            get {
                return ResourceManager.GetString("31357", resourceCulture);
            }
        }

        internal static string _31358 {
            get {
                return ResourceManager.GetString("31358", resourceCulture);
            }
        }

        internal static string _31359 {
            get {
                return ResourceManager.GetString("31359", resourceCulture);
            }
        }

        internal static string _31360 {
            get {
                return ResourceManager.GetString("31360", resourceCulture);
            }
        }

        internal static string _31361 {
            get {
                return ResourceManager.GetString("31361", resourceCulture);
            }
        }

        internal static string _31362 {
            get {
                return ResourceManager.GetString("31362", resourceCulture);
            }
        }

        internal static string _31363 {
            get {
                return ResourceManager.GetString("31363", resourceCulture);
            }
        }

        internal static string _31364 {
            get {
                return ResourceManager.GetString("31364", resourceCulture);
            }
        }

        internal static string _31365 {
            get {
                return ResourceManager.GetString("31365", resourceCulture);
            }
        }

        internal static string _31366 {
            get {
                return ResourceManager.GetString("31366", resourceCulture);
            }
        }

        internal static string _31367 {
            get {
                return ResourceManager.GetString("31367", resourceCulture);
            }
        }

        internal static string _31368 {
            get {
                return ResourceManager.GetString("31368", resourceCulture);
            }
        }

        internal static string _31369 {
            get {
                return ResourceManager.GetString("31369", resourceCulture);
            }
        }

        internal static string _31370 {
            get {
                return ResourceManager.GetString("31370", resourceCulture);
            }
        }

        internal static string _31371 {
            get {
                return ResourceManager.GetString("31371", resourceCulture);
            }
        }

        internal static string _31372 {
            get {
                return ResourceManager.GetString("31372", resourceCulture);
            }
        }

        internal static string _31373 {
            get {
                return ResourceManager.GetString("31373", resourceCulture);
            }
        }
    }
}
