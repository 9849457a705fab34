namespace ALog.Domain.Common.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のような越境のツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class OracleMessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OracleMessageResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RenreNor.Domain.Common.Resources.OracleMessageResource", typeof(OracleMessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型付けされたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string NG200001 {
            get {
                return ResourceManager.GetString("NG200001", resourceCulture);
            }
        }
        
        public static string NG200011 {
            get {
                return ResourceManager.GetString("NG200011", resourceCulture);
            }
        }
        
        public static string NG200021 {
            get {
                return ResourceManager.GetString("NG200021", resourceCulture);
            }
        }
        
        public static string NG200031 {
            get {
                return ResourceManager.GetString("NG200031", resourceCulture);
            }
        }
        
        public static string NG200041 {
            get {
                return ResourceManager.GetString("NG200041", resourceCulture);
            }
        }
        
        public static string NG200051 {
            get {
                return ResourceManager.GetString("NG200051", resourceCulture);
            }
        }
        
        public static string NG200061 {
            get {
                return ResourceManager.GetString("NG200061", resourceCulture);
            }
        }
        
        public static string NG200071 {
            get {
                return ResourceManager.GetString("NG200071", resourceCulture);
            }
        }
        
        public static string NG200081 {
            get {
                return ResourceManager.GetString("NG200081", resourceCulture);
            }
        }
        
        public static string NG200091 {
            get {
                return ResourceManager.GetString("NG200091", resourceCulture);
            }
        }
        
        public static string NG200101 {
            get {
                return ResourceManager.GetString("NG200101", resourceCulture);
            }
        }
        
        public static string NG200111 {
            get {
                return ResourceManager.GetString("NG200111", resourceCulture);
            }
        }
        
        public static string NG200121 {
            get {
                return ResourceManager.GetString("NG200121", resourceCulture);
            }
        }
        
        public static string NG200131 {
            get {
                return ResourceManager.GetString("NG200131", resourceCulture);
            }
        }
        
        public static string NG200141 {
            get {
                return ResourceManager.GetString("NG200141", resourceCulture);
            }
        }
        
        public static string NG200151 {
            get {
                return ResourceManager.GetString("NG200151", resourceCulture);
            }
        }
        
        public static string NG200161 {
            get {
                return ResourceManager.GetString("NG200161", resourceCulture);
            }
        }
        
        public static string NG200171 {
            get {
                return ResourceManager.GetString("NG200171", resourceCulture);
            }
        }
        
        public static string NG200172 {
            get {
                return ResourceManager.GetString("NG200172", resourceCulture);
            }
        }
        
        public static string NG200173 {
            get {
                return ResourceManager.GetString("NG200173", resourceCulture);
            }
        }
        
        public static string NG200174 {
            get {
                return ResourceManager.GetString("NG200174", resourceCulture);
            }
        }
        
        public static string NG200181 {
            get {
                return ResourceManager.GetString("NG200181", resourceCulture);
            }
        }
        
        public static string NG200182 {
            get {
                return ResourceManager.GetString("NG200182", resourceCulture);
            }
        }
        
        public static string NG200183 {
            get {
                return ResourceManager.GetString("NG200183", resourceCulture);
            }
        }
        
        public static string NG200184 {
            get {
                return ResourceManager.GetString("NG200184", resourceCulture);
            }
        }
        
        public static string NG200191 {
            get {
                return ResourceManager.GetString("NG200191", resourceCulture);
            }
        }
        
        public static string NG200201 {
            get {
                return ResourceManager.GetString("NG200201", resourceCulture);
            }
        }
        
        public static string NG200211 {
            get {
                return ResourceManager.GetString("NG200211", resourceCulture);
            }
        }
        
        public static string NG200221 {
            get {
                return ResourceManager.GetString("NG200221", resourceCulture);
            }
        }
        
        public static string NG200231 {
            get {
                return ResourceManager.GetString("NG200231", resourceCulture);
            }
        }
        
        public static string NG200241 {
            get {
                return ResourceManager.GetString("NG200241", resourceCulture);
            }
        }
        
        public static string NG200251 {
            get {
                return ResourceManager.GetString("NG200251", resourceCulture);
            }
        }
        
        public static string NG200261 {
            get {
                return ResourceManager.GetString("NG200261", resourceCulture);
            }
        }
        
        public static string NG200271 {
            get {
                return ResourceManager.GetString("NG200271", resourceCulture);
            }
        }
        
        public static string NG200281 {
            get {
                return ResourceManager.GetString("NG200281", resourceCulture);
            }
        }
        
        public static string NG200282 {
            get {
                return ResourceManager.GetString("NG200282", resourceCulture);
            }
        }
        
        public static string NG200283 {
            get {
                return ResourceManager.GetString("NG200283", resourceCulture);
            }
        }
        
        public static string NG200284 {
            get {
                return ResourceManager.GetString("NG200284", resourceCulture);
            }
        }
        
        public static string NG200291 {
            get {
                return ResourceManager.GetString("NG200291", resourceCulture);
            }
        }
        
        public static string NG200301 {
            get {
                return ResourceManager.GetString("NG200301", resourceCulture);
            }
        }
        
        public static string NG200311 {
            get {
                return ResourceManager.GetString("NG200311", resourceCulture);
            }
        }
        
        public static string NG200321 {
            get {
                return ResourceManager.GetString("NG200321", resourceCulture);
            }
        }
        
        public static string NG200331 {
            get {
                return ResourceManager.GetString("NG200331", resourceCulture);
            }
        }
        
        public static string NG200341 {
            get {
                return ResourceManager.GetString("NG200341", resourceCulture);
            }
        }
        
        public static string NG200351 {
            get {
                return ResourceManager.GetString("NG200351", resourceCulture);
            }
        }
        
        public static string NG200361 {
            get {
                return ResourceManager.GetString("NG200361", resourceCulture);
            }
        }
        
        public static string NG200371 {
            get {
                return ResourceManager.GetString("NG200371", resourceCulture);
            }
        }
        
        public static string NG200381 {
            get {
                return ResourceManager.GetString("NG200381", resourceCulture);
            }
        }
        
        public static string NG200391 {
            get {
                return ResourceManager.GetString("NG200391", resourceCulture);
            }
        }
        
        public static string NG200401 {
            get {
                return ResourceManager.GetString("NG200401", resourceCulture);
            }
        }
        
        public static string NG200411 {
            get {
                return ResourceManager.GetString("NG200411", resourceCulture);
            }
        }
        
        public static string NG200421 {
            get {
                return ResourceManager.GetString("NG200421", resourceCulture);
            }
        }
        
        public static string NG200431 {
            get {
                return ResourceManager.GetString("NG200431", resourceCulture);
            }
        }
        
        public static string NG200441 {
            get {
                return ResourceManager.GetString("NG200441", resourceCulture);
            }
        }
        
        public static string NG200451 {
            get {
                return ResourceManager.GetString("NG200451", resourceCulture);
            }
        }
        
        public static string NG200461 {
            get {
                return ResourceManager.GetString("NG200461", resourceCulture);
            }
        }
        
        public static string NG200471 {
            get {
                return ResourceManager.GetString("NG200471", resourceCulture);
            }
        }
        
        public static string NG200481 {
            get {
                return ResourceManager.GetString("NG200481", resourceCulture);
            }
        }
        
        public static string NG200491 {
            get {
                return ResourceManager.GetString("NG200491", resourceCulture);
            }
        }
        
        public static string NG200501 {
            get {
                return ResourceManager.GetString("NG200501", resourceCulture);
            }
        }
        
        public static string NG200511 {
            get {
                return ResourceManager.GetString("NG200511", resourceCulture);
            }
        }
        
        public static string NG200521 {
            get {
                return ResourceManager.GetString("NG200521", resourceCulture);
            }
        }
        
        public static string NG200531 {
            get {
                return ResourceManager.GetString("NG200531", resourceCulture);
            }
        }
        
        public static string NG200541 {
            get {
                return ResourceManager.GetString("NG200541", resourceCulture);
            }
        }
        
        public static string NG200551 {
            get {
                return ResourceManager.GetString("NG200551", resourceCulture);
            }
        }
        
        public static string NG200561 {
            get {
                return ResourceManager.GetString("NG200561", resourceCulture);
            }
        }
        
        public static string NG200571 {
            get {
                return ResourceManager.GetString("NG200571", resourceCulture);
            }
        }
        
        public static string NG200581 {
            get {
                return ResourceManager.GetString("NG200581", resourceCulture);
            }
        }
        
        public static string NG200591 {
            get {
                return ResourceManager.GetString("NG200591", resourceCulture);
            }
        }
        
        public static string NG200601 {
            get {
                return ResourceManager.GetString("NG200601", resourceCulture);
            }
        }
        
        public static string NG200611 {
            get {
                return ResourceManager.GetString("NG200611", resourceCulture);
            }
        }
        
        public static string NG200621 {
            get {
                return ResourceManager.GetString("NG200621", resourceCulture);
            }
        }
        
        public static string NG200631 {
            get {
                return ResourceManager.GetString("NG200631", resourceCulture);
            }
        }
        
        public static string NG200641 {
            get {
                return ResourceManager.GetString("NG200641", resourceCulture);
            }
        }
        
        public static string NG200651 {
            get {
                return ResourceManager.GetString("NG200651", resourceCulture);
            }
        }
        
        public static string NG200661 {
            get {
                return ResourceManager.GetString("NG200661", resourceCulture);
            }
        }
        
        public static string NG200671 {
            get {
                return ResourceManager.GetString("NG200671", resourceCulture);
            }
        }
        
        public static string NG200681 {
            get {
                return ResourceManager.GetString("NG200681", resourceCulture);
            }
        }
        
        public static string NG200701 {
            get {
                return ResourceManager.GetString("NG200701", resourceCulture);
            }
        }
        
        public static string NG200711 {
            get {
                return ResourceManager.GetString("NG200711", resourceCulture);
            }
        }
        
        public static string NG200721 {
            get {
                return ResourceManager.GetString("NG200721", resourceCulture);
            }
        }
        
        public static string NG200731 {
            get {
                return ResourceManager.GetString("NG200731", resourceCulture);
            }
        }
        
        public static string NG200741 {
            get {
                return ResourceManager.GetString("NG200741", resourceCulture);
            }
        }
        
        public static string NG200751 {
            get {
                return ResourceManager.GetString("NG200751", resourceCulture);
            }
        }
        
        public static string NG200761 {
            get {
                return ResourceManager.GetString("NG200761", resourceCulture);
            }
        }
        
        public static string NG200771 {
            get {
                return ResourceManager.GetString("NG200771", resourceCulture);
            }
        }
        
        public static string NG200781 {
            get {
                return ResourceManager.GetString("NG200781", resourceCulture);
            }
        }
        
        public static string NG200791 {
            get {
                return ResourceManager.GetString("NG200791", resourceCulture);
            }
        }
        
        public static string NG200801 {
            get {
                return ResourceManager.GetString("NG200801", resourceCulture);
            }
        }
        
        public static string NG200811 {
            get {
                return ResourceManager.GetString("NG200811", resourceCulture);
            }
        }
        
        public static string NG200821 {
            get {
                return ResourceManager.GetString("NG200821", resourceCulture);
            }
        }
        
        public static string NG200831 {
            get {
                return ResourceManager.GetString("NG200831", resourceCulture);
            }
        }
        
        public static string NG200841 {
            get {
                return ResourceManager.GetString("NG200841", resourceCulture);
            }
        }
        
        public static string NG200851 {
            get {
                return ResourceManager.GetString("NG200851", resourceCulture);
            }
        }
        
        public static string NG200861 {
            get {
                return ResourceManager.GetString("NG200861", resourceCulture);
            }
        }
        
        public static string NG200881 {
            get {
                return ResourceManager.GetString("NG200881", resourceCulture);
            }
        }
        
        public static string NG200901 {
            get {
                return ResourceManager.GetString("NG200901", resourceCulture);
            }
        }
        
        public static string NG200911 {
            get {
                return ResourceManager.GetString("NG200911", resourceCulture);
            }
        }
        
        public static string NG200921 {
            get {
                return ResourceManager.GetString("NG200921", resourceCulture);
            }
        }
        
        public static string NG200931 {
            get {
                return ResourceManager.GetString("NG200931", resourceCulture);
            }
        }
        
        public static string NG200941 {
            get {
                return ResourceManager.GetString("NG200941", resourceCulture);
            }
        }
        
        public static string NG200951 {
            get {
                return ResourceManager.GetString("NG200951", resourceCulture);
            }
        }
        
        public static string NG200961 {
            get {
                return ResourceManager.GetString("NG200961", resourceCulture);
            }
        }
        
        public static string NG200971 {
            get {
                return ResourceManager.GetString("NG200971", resourceCulture);
            }
        }
        
        public static string NG200981 {
            get {
                return ResourceManager.GetString("NG200981", resourceCulture);
            }
        }
        
        public static string NG200991 {
            get {
                return ResourceManager.GetString("NG200991", resourceCulture);
            }
        }
        
        public static string NG201001 {
            get {
                return ResourceManager.GetString("NG201001", resourceCulture);
            }
        }
        
        public static string NG201011 {
            get {
                return ResourceManager.GetString("NG201011", resourceCulture);
            }
        }
        
        public static string NG201021 {
            get {
                return ResourceManager.GetString("NG201021", resourceCulture);
            }
        }
        
        public static string NG201031 {
            get {
                return ResourceManager.GetString("NG201031", resourceCulture);
            }
        }
        
        public static string NG201041 {
            get {
                return ResourceManager.GetString("NG201041", resourceCulture);
            }
        }
        
        public static string NG201051 {
            get {
                return ResourceManager.GetString("NG201051", resourceCulture);
            }
        }
        
        public static string NG201061 {
            get {
                return ResourceManager.GetString("NG201061", resourceCulture);
            }
        }
        
        public static string NG201071 {
            get {
                return ResourceManager.GetString("NG201071", resourceCulture);
            }
        }
        
        public static string NG201081 {
            get {
                return ResourceManager.GetString("NG201081", resourceCulture);
            }
        }
        
        public static string NG201082 {
            get {
                return ResourceManager.GetString("NG201082", resourceCulture);
            }
        }
        
        public static string NG201091 {
            get {
                return ResourceManager.GetString("NG201091", resourceCulture);
            }
        }
        
        public static string NG201092 {
            get {
                return ResourceManager.GetString("NG201092", resourceCulture);
            }
        }
        
        public static string NG201101 {
            get {
                return ResourceManager.GetString("NG201101", resourceCulture);
            }
        }
        
        public static string NG201111 {
            get {
                return ResourceManager.GetString("NG201111", resourceCulture);
            }
        }
        
        public static string NG201121 {
            get {
                return ResourceManager.GetString("NG201121", resourceCulture);
            }
        }
        
        public static string NG201131 {
            get {
                return ResourceManager.GetString("NG201131", resourceCulture);
            }
        }
        
        public static string NG201141 {
            get {
                return ResourceManager.GetString("NG201141", resourceCulture);
            }
        }
        
        public static string NG201142 {
            get {
                return ResourceManager.GetString("NG201142", resourceCulture);
            }
        }
        
        public static string NG201143 {
            get {
                return ResourceManager.GetString("NG201143", resourceCulture);
            }
        }
        
        public static string NG201144 {
            get {
                return ResourceManager.GetString("NG201144", resourceCulture);
            }
        }
        
        public static string NG201151 {
            get {
                return ResourceManager.GetString("NG201151", resourceCulture);
            }
        }
        
        public static string NG201152 {
            get {
                return ResourceManager.GetString("NG201152", resourceCulture);
            }
        }
        
        public static string NG201153 {
            get {
                return ResourceManager.GetString("NG201153", resourceCulture);
            }
        }
        
        public static string NG201154 {
            get {
                return ResourceManager.GetString("NG201154", resourceCulture);
            }
        }
        
        public static string NG201161 {
            get {
                return ResourceManager.GetString("NG201161", resourceCulture);
            }
        }
        
        public static string NG201171 {
            get {
                return ResourceManager.GetString("NG201171", resourceCulture);
            }
        }
        
        public static string NG201181 {
            get {
                return ResourceManager.GetString("NG201181", resourceCulture);
            }
        }
        
        public static string NG201191 {
            get {
                return ResourceManager.GetString("NG201191", resourceCulture);
            }
        }
        
        public static string NG201201 {
            get {
                return ResourceManager.GetString("NG201201", resourceCulture);
            }
        }
        
        public static string NG201211 {
            get {
                return ResourceManager.GetString("NG201211", resourceCulture);
            }
        }
        
        public static string NG201221 {
            get {
                return ResourceManager.GetString("NG201221", resourceCulture);
            }
        }
        
        public static string NG201231 {
            get {
                return ResourceManager.GetString("NG201231", resourceCulture);
            }
        }
        
        public static string NG201251 {
            get {
                return ResourceManager.GetString("NG201251", resourceCulture);
            }
        }
        
        public static string NG201261 {
            get {
                return ResourceManager.GetString("NG201261", resourceCulture);
            }
        }
        
        public static string NG201281 {
            get {
                return ResourceManager.GetString("NG201281", resourceCulture);
            }
        }
        
        public static string NG201291 {
            get {
                return ResourceManager.GetString("NG201291", resourceCulture);
            }
        }
        
        public static string NG201301 {
            get {
                return ResourceManager.GetString("NG201301", resourceCulture);
            }
        }
        
        public static string NG201311 {
            get {
                return ResourceManager.GetString("NG201311", resourceCulture);
            }
        }
        
        public static string NG201321 {
            get {
                return ResourceManager.GetString("NG201321", resourceCulture);
            }
        }
        
        public static string NG201331 {
            get {
                return ResourceManager.GetString("NG201331", resourceCulture);
            }
        }
        
        public static string NG201341 {
            get {
                return ResourceManager.GetString("NG201341", resourceCulture);
            }
        }
        
        public static string NG201351 {
            get {
                return ResourceManager.GetString("NG201351", resourceCulture);
            }
        }
        
        public static string NG201361 {
            get {
                return ResourceManager.GetString("NG201361", resourceCulture);
            }
        }
        
        public static string NG201371 {
            get {
                return ResourceManager.GetString("NG201371", resourceCulture);
            }
        }
        
        public static string NG201381 {
            get {
                return ResourceManager.GetString("NG201381", resourceCulture);
            }
        }
        
        public static string NG201391 {
            get {
                return ResourceManager.GetString("NG201391", resourceCulture);
            }
        }
        
        public static string NG201401 {
            get {
                return ResourceManager.GetString("NG201401", resourceCulture);
            }
        }
        
        public static string NG201411 {
            get {
                return ResourceManager.GetString("NG201411", resourceCulture);
            }
        }
        
        public static string NG201421 {
            get {
                return ResourceManager.GetString("NG201421", resourceCulture);
            }
        }
        
        public static string NG201431 {
            get {
                return ResourceManager.GetString("NG201431", resourceCulture);
            }
        }
        
        public static string NG201441 {
            get {
                return ResourceManager.GetString("NG201441", resourceCulture);
            }
        }
        
        public static string NG201451 {
            get {
                return ResourceManager.GetString("NG201451", resourceCulture);
            }
        }
        
        public static string NG201461 {
            get {
                return ResourceManager.GetString("NG201461", resourceCulture);
            }
        }
        
        public static string NG201471 {
            get {
                return ResourceManager.GetString("NG201471", resourceCulture);
            }
        }
        
        public static string NG201481 {
            get {
                return ResourceManager.GetString("NG201481", resourceCulture);
            }
        }
        
        public static string NG201491 {
            get {
                return ResourceManager.GetString("NG201491", resourceCulture);
            }
        }
        
        public static string NG201501 {
            get {
                return ResourceManager.GetString("NG201501", resourceCulture);
            }
        }
        
        public static string NG201511 {
            get {
                return ResourceManager.GetString("NG201511", resourceCulture);
            }
        }
        
        public static string NG201521 {
            get {
                return ResourceManager.GetString("NG201521", resourceCulture);
            }
        }
        
        public static string NG201531 {
            get {
                return ResourceManager.GetString("NG201531", resourceCulture);
            }
        }
        
        public static string NG201541 {
            get {
                return ResourceManager.GetString("NG201541", resourceCulture);
            }
        }
        
        public static string NG201551 {
            get {
                return ResourceManager.GetString("NG201551", resourceCulture);
            }
        }
        
        public static string NG201571 {
            get {
                return ResourceManager.GetString("NG201571", resourceCulture);
            }
        }
        
        public static string NG201581 {
            get {
                return ResourceManager.GetString("NG201581", resourceCulture);
            }
        }
        
        public static string NG201591 {
            get {
                return ResourceManager.GetString("NG201591", resourceCulture);
            }
        }
        
        public static string NG201601 {
            get {
                return ResourceManager.GetString("NG201601", resourceCulture);
            }
        }
        
        public static string NG201611 {
            get {
                return ResourceManager.GetString("NG201611", resourceCulture);
            }
        }
        
        public static string NG201621 {
            get {
                return ResourceManager.GetString("NG201621", resourceCulture);
            }
        }
        
        public static string NG201631 {
            get {
                return ResourceManager.GetString("NG201631", resourceCulture);
            }
        }
        
        public static string NG201641 {
            get {
                return ResourceManager.GetString("NG201641", resourceCulture);
            }
        }
        
        public static string NG201651 {
            get {
                return ResourceManager.GetString("NG201651", resourceCulture);
            }
        }
        
        public static string NG201661 {
            get {
                return ResourceManager.GetString("NG201661", resourceCulture);
            }
        }
        
        public static string NG201671 {
            get {
                return ResourceManager.GetString("NG201671", resourceCulture);
            }
        }
        
        public static string NG201681 {
            get {
                return ResourceManager.GetString("NG201681", resourceCulture);
            }
        }
        
        public static string NG201691 {
            get {
                return ResourceManager.GetString("NG201691", resourceCulture);
            }
        }
        
        public static string NG201701 {
            get {
                return ResourceManager.GetString("NG201701", resourceCulture);
            }
        }
        
        public static string NG201711 {
            get {
                return ResourceManager.GetString("NG201711", resourceCulture);
            }
        }
        
        public static string NG201721 {
            get {
                return ResourceManager.GetString("NG201721", resourceCulture);
            }
        }
        
        public static string NG201731 {
            get {
                return ResourceManager.GetString("NG201731", resourceCulture);
            }
        }
        
        public static string NG201741 {
            get {
                return ResourceManager.GetString("NG201741", resourceCulture);
            }
        }
        
        public static string NG201751 {
            get {
                return ResourceManager.GetString("NG201751", resourceCulture);
            }
        }
        
        public static string NG201761 {
            get {
                return ResourceManager.GetString("NG201761", resourceCulture);
            }
        }
        
        public static string NG201771 {
            get {
                return ResourceManager.GetString("NG201771", resourceCulture);
            }
        }
        
        public static string NG201781 {
            get {
                return ResourceManager.GetString("NG201781", resourceCulture);
            }
        }
        
        public static string NG201791 {
            get {
                return ResourceManager.GetString("NG201791", resourceCulture);
            }
        }
        
        public static string NG201801 {
            get {
                return ResourceManager.GetString("NG201801", resourceCulture);
            }
        }
        
        public static string NG201811 {
            get {
                return ResourceManager.GetString("NG201811", resourceCulture);
            }
        }
        
        public static string NG201821 {
            get {
                return ResourceManager.GetString("NG201821", resourceCulture);
            }
        }
        
        public static string NG201831 {
            get {
                return ResourceManager.GetString("NG201831", resourceCulture);
            }
        }
        
        public static string NG201871 {
            get {
                return ResourceManager.GetString("NG201871", resourceCulture);
            }
        }
        
        public static string NG201881 {
            get {
                return ResourceManager.GetString("NG201881", resourceCulture);
            }
        }
        
        public static string NG201891 {
            get {
                return ResourceManager.GetString("NG201891", resourceCulture);
            }
        }
        
        public static string NG201901 {
            get {
                return ResourceManager.GetString("NG201901", resourceCulture);
            }
        }
        
        public static string NG201921 {
            get {
                return ResourceManager.GetString("NG201921", resourceCulture);
            }
        }
        
        public static string NG201931 {
            get {
                return ResourceManager.GetString("NG201931", resourceCulture);
            }
        }
        
        public static string NG201941 {
            get {
                return ResourceManager.GetString("NG201941", resourceCulture);
            }
        }
        
        public static string NG201951 {
            get {
                return ResourceManager.GetString("NG201951", resourceCulture);
            }
        }
        
        public static string NG201961 {
            get {
                return ResourceManager.GetString("NG201961", resourceCulture);
            }
        }
        
        public static string NG201971 {
            get {
                return ResourceManager.GetString("NG201971", resourceCulture);
            }
        }
        
        public static string NG201981 {
            get {
                return ResourceManager.GetString("NG201981", resourceCulture);
            }
        }
        
        public static string NG201991 {
            get {
                return ResourceManager.GetString("NG201991", resourceCulture);
            }
        }
        
        public static string NG202001 {
            get {
                return ResourceManager.GetString("NG202001", resourceCulture);
            }
        }
        
        public static string NG202011 {
            get {
                return ResourceManager.GetString("NG202011", resourceCulture);
            }
        }
        
        public static string NG202021 {
            get {
                return ResourceManager.GetString("NG202021", resourceCulture);
            }
        }
        
        public static string NG202031 {
            get {
                return ResourceManager.GetString("NG202031", resourceCulture);
            }
        }
        
        public static string NG202041 {
            get {
                return ResourceManager.GetString("NG202041", resourceCulture);
            }
        }
        
        public static string NG202051 {
            get {
                return ResourceManager.GetString("NG202051", resourceCulture);
            }
        }
        
        public static string NG202061 {
            get {
                return ResourceManager.GetString("NG202061", resourceCulture);
            }
        }
        
        public static string NG202071 {
            get {
                return ResourceManager.GetString("NG202071", resourceCulture);
            }
        }
        
        public static string NG202081 {
            get {
                return ResourceManager.GetString("NG202081", resourceCulture);
            }
        }
        
        public static string NG202091 {
            get {
                return ResourceManager.GetString("NG202091", resourceCulture);
            }
        }
        
        public static string NG202101 {
            get {
                return ResourceManager.GetString("NG202101", resourceCulture);
            }
        }
        
        public static string NG202111 {
            get {
                return ResourceManager.GetString("NG202111", resourceCulture);
            }
        }
        
        public static string NG202121 {
            get {
                return ResourceManager.GetString("NG202121", resourceCulture);
            }
        }
        
        public static string NG202131 {
            get {
                return ResourceManager.GetString("NG202131", resourceCulture);
            }
        }
        
        public static string NG202141 {
            get {
                return ResourceManager.GetString("NG202141", resourceCulture);
            }
        }
        
        public static string NG202151 {
            get {
                return ResourceManager.GetString("NG202151", resourceCulture);
            }
        }
        
        public static string NG202161 {
            get {
                return ResourceManager.GetString("NG202161", resourceCulture);
            }
        }
        
        public static string NG202171 {
            get {
                return ResourceManager.GetString("NG202171", resourceCulture);
            }
        }
        
        public static string NG202181 {
            get {
                return ResourceManager.GetString("NG202181", resourceCulture);
            }
        }
        
        public static string NG202191 {
            get {
                return ResourceManager.GetString("NG202191", resourceCulture);
            }
        }
        
        public static string NG202201 {
            get {
                return ResourceManager.GetString("NG202201", resourceCulture);
            }
        }
        
        public static string NG202211 {
            get {
                return ResourceManager.GetString("NG202211", resourceCulture);
            }
        }
        
        public static string NG202231 {
            get {
                return ResourceManager.GetString("NG202231", resourceCulture);
            }
        }
        
        public static string NG202251 {
            get {
                return ResourceManager.GetString("NG202251", resourceCulture);
            }
        }
        
        public static string NG202261 {
            get {
                return ResourceManager.GetString("NG202261", resourceCulture);
            }
        }
        
        public static string NG202271 {
            get {
                return ResourceManager.GetString("NG202271", resourceCulture);
            }
        }
        
        public static string NG202281 {
            get {
                return ResourceManager.GetString("NG202281", resourceCulture);
            }
        }
        
        public static string NG202291 {
            get {
                return ResourceManager.GetString("NG202291", resourceCulture);
            }
        }
        
        public static string NG202301 {
            get {
                return ResourceManager.GetString("NG202301", resourceCulture);
            }
        }
        
        public static string NG202311 {
            get {
                return ResourceManager.GetString("NG202311", resourceCulture);
            }
        }
        
        public static string NG202321 {
            get {
                return ResourceManager.GetString("NG202321", resourceCulture);
            }
        }
        
        public static string NG202331 {
            get {
                return ResourceManager.GetString("NG202331", resourceCulture);
            }
        }
        
        public static string NG202341 {
            get {
                return ResourceManager.GetString("NG202341", resourceCulture);
            }
        }
        
        public static string NG202351 {
            get {
                return ResourceManager.GetString("NG202351", resourceCulture);
            }
        }
        
        public static string NG202361 {
            get {
                return ResourceManager.GetString("NG202361", resourceCulture);
            }
        }
        
        public static string NG202371 {
            get {
                return ResourceManager.GetString("NG202371", resourceCulture);
            }
        }
        
        public static string NG202381 {
            get {
                return ResourceManager.GetString("NG202381", resourceCulture);
            }
        }
        
        public static string NG202391 {
            get {
                return ResourceManager.GetString("NG202391", resourceCulture);
            }
        }
        
        public static string NG202401 {
            get {
                return ResourceManager.GetString("NG202401", resourceCulture);
            }
        }
        
        public static string NG202411 {
            get {
                return ResourceManager.GetString("NG202411", resourceCulture);
            }
        }
        
        public static string NG202421 {
            get {
                return ResourceManager.GetString("NG202421", resourceCulture);
            }
        }
        
        public static string NG202431 {
            get {
                return ResourceManager.GetString("NG202431", resourceCulture);
            }
        }
        
        public static string NG202441 {
            get {
                return ResourceManager.GetString("NG202441", resourceCulture);
            }
        }
        
        public static string NG202451 {
            get {
                return ResourceManager.GetString("NG202451", resourceCulture);
            }
        }
        
        public static string NG202461 {
            get {
                return ResourceManager.GetString("NG202461", resourceCulture);
            }
        }
        
        public static string NG202471 {
            get {
                return ResourceManager.GetString("NG202471", resourceCulture);
            }
        }
        
        public static string NG202481 {
            get {
                return ResourceManager.GetString("NG202481", resourceCulture);
            }
        }
        
        public static string NG202491 {
            get {
                return ResourceManager.GetString("NG202491", resourceCulture);
            }
        }
        
        public static string NG202501 {
            get {
                return ResourceManager.GetString("NG202501", resourceCulture);
            }
        }
        
        public static string NG202511 {
            get {
                return ResourceManager.GetString("NG202511", resourceCulture);
            }
        }
        
        public static string NG202831 {
            get {
                return ResourceManager.GetString("NG202831", resourceCulture);
            }
        }
        
        public static string NG203051 {
            get {
                return ResourceManager.GetString("NG203051", resourceCulture);
            }
        }
        
        public static string NG210001 {
            get {
                return ResourceManager.GetString("NG210001", resourceCulture);
            }
        }
        
        public static string NG210011 {
            get {
                return ResourceManager.GetString("NG210011", resourceCulture);
            }
        }
        
        public static string NG210021 {
            get {
                return ResourceManager.GetString("NG210021", resourceCulture);
            }
        }
        
        public static string NG210031 {
            get {
                return ResourceManager.GetString("NG210031", resourceCulture);
            }
        }
        
        public static string NG210041 {
            get {
                return ResourceManager.GetString("NG210041", resourceCulture);
            }
        }
        
        public static string NG210051 {
            get {
                return ResourceManager.GetString("NG210051", resourceCulture);
            }
        }
        
        public static string NG210061 {
            get {
                return ResourceManager.GetString("NG210061", resourceCulture);
            }
        }
        
        public static string NG210071 {
            get {
                return ResourceManager.GetString("NG210071", resourceCulture);
            }
        }
        
        public static string NG210081 {
            get {
                return ResourceManager.GetString("NG210081", resourceCulture);
            }
        }
        
        public static string NG210091 {
            get {
                return ResourceManager.GetString("NG210091", resourceCulture);
            }
        }
        
        public static string NG210101 {
            get {
                return ResourceManager.GetString("NG210101", resourceCulture);
            }
        }
        
        public static string NG210111 {
            get {
                return ResourceManager.GetString("NG210111", resourceCulture);
            }
        }
        
        public static string NG210121 {
            get {
                return ResourceManager.GetString("NG210121", resourceCulture);
            }
        }
        
        public static string NG210131 {
            get {
                return ResourceManager.GetString("NG210131", resourceCulture);
            }
        }
        
        public static string NG210141 {
            get {
                return ResourceManager.GetString("NG210141", resourceCulture);
            }
        }
        
        public static string NG210151 {
            get {
                return ResourceManager.GetString("NG210151", resourceCulture);
            }
        }
        
        public static string OK100001 {
            get {
                return ResourceManager.GetString("OK100001", resourceCulture);
            }
        }
        
        public static string OK100011 {
            get {
                return ResourceManager.GetString("OK100011", resourceCulture);
            }
        }
        
        public static string OK100021 {
            get {
                return ResourceManager.GetString("OK100021", resourceCulture);
            }
        }
        
        public static string OK100031 {
            get {
                return ResourceManager.GetString("OK100031", resourceCulture);
            }
        }
        
        public static string OK100041 {
            get {
                return ResourceManager.GetString("OK100041", resourceCulture);
            }
        }
        
        public static string OK100051 {
            get {
                return ResourceManager.GetString("OK100051", resourceCulture);
            }
        }
        
        public static string OK100061 {
            get {
                return ResourceManager.GetString("OK100061", resourceCulture);
            }
        }
        
        public static string OK100071 {
            get {
                return ResourceManager.GetString("OK100071", resourceCulture);
            }
        }
        
        public static string OK100081 {
            get {
                return ResourceManager.GetString("OK100081", resourceCulture);
            }
        }
        
        public static string OK100091 {
            get {
                return ResourceManager.GetString("OK100091", resourceCulture);
            }
        }
        
        public static string OK100101 {
            get {
                return ResourceManager.GetString("OK100101", resourceCulture);
            }
        }
        
        public static string OK100111 {
            get {
                return ResourceManager.GetString("OK100111", resourceCulture);
            }
        }
        
        public static string OK100121 {
            get {
                return ResourceManager.GetString("OK100121", resourceCulture);
            }
        }
        
        public static string OK100131 {
            get {
                return ResourceManager.GetString("OK100131", resourceCulture);
            }
        }
        
        public static string OK100141 {
            get {
                return ResourceManager.GetString("OK100141", resourceCulture);
            }
        }
        
        public static string OK100151 {
            get {
                return ResourceManager.GetString("OK100151", resourceCulture);
            }
        }
        
        public static string OK100161 {
            get {
                return ResourceManager.GetString("OK100161", resourceCulture);
            }
        }
        
        public static string OK100171 {
            get {
                return ResourceManager.GetString("OK100171", resourceCulture);
            }
        }
        
        public static string OK100172 {
            get {
                return ResourceManager.GetString("OK100172", resourceCulture);
            }
        }
        
        public static string OK100173 {
            get {
                return ResourceManager.GetString("OK100173", resourceCulture);
            }
        }
        
        public static string OK100174 {
            get {
                return ResourceManager.GetString("OK100174", resourceCulture);
            }
        }
        
        public static string OK100181 {
            get {
                return ResourceManager.GetString("OK100181", resourceCulture);
            }
        }
        
        public static string OK100182 {
            get {
                return ResourceManager.GetString("OK100182", resourceCulture);
            }
        }
        
        public static string OK100183 {
            get {
                return ResourceManager.GetString("OK100183", resourceCulture);
            }
        }
        
        public static string OK100184 {
            get {
                return ResourceManager.GetString("OK100184", resourceCulture);
            }
        }
        
        public static string OK100191 {
            get {
                return ResourceManager.GetString("OK100191", resourceCulture);
            }
        }
        
        public static string OK100201 {
            get {
                return ResourceManager.GetString("OK100201", resourceCulture);
            }
        }
        
        public static string OK100211 {
            get {
                return ResourceManager.GetString("OK100211", resourceCulture);
            }
        }
        
        public static string OK100221 {
            get {
                return ResourceManager.GetString("OK100221", resourceCulture);
            }
        }
        
        public static string OK100231 {
            get {
                return ResourceManager.GetString("OK100231", resourceCulture);
            }
        }
        
        public static string OK100241 {
            get {
                return ResourceManager.GetString("OK100241", resourceCulture);
            }
        }
        
        public static string OK100251 {
            get {
                return ResourceManager.GetString("OK100251", resourceCulture);
            }
        }
        
        public static string OK100261 {
            get {
                return ResourceManager.GetString("OK100261", resourceCulture);
            }
        }
        
        public static string OK100271 {
            get {
                return ResourceManager.GetString("OK100271", resourceCulture);
            }
        }
        
        public static string OK100281 {
            get {
                return ResourceManager.GetString("OK100281", resourceCulture);
            }
        }
        
        public static string OK100282 {
            get {
                return ResourceManager.GetString("OK100282", resourceCulture);
            }
        }
        
        public static string OK100283 {
            get {
                return ResourceManager.GetString("OK100283", resourceCulture);
            }
        }
        
        public static string OK100284 {
            get {
                return ResourceManager.GetString("OK100284", resourceCulture);
            }
        }
        
        public static string OK100291 {
            get {
                return ResourceManager.GetString("OK100291", resourceCulture);
            }
        }
        
        public static string OK100301 {
            get {
                return ResourceManager.GetString("OK100301", resourceCulture);
            }
        }
        
        public static string OK100311 {
            get {
                return ResourceManager.GetString("OK100311", resourceCulture);
            }
        }
        
        public static string OK100321 {
            get {
                return ResourceManager.GetString("OK100321", resourceCulture);
            }
        }
        
        public static string OK100331 {
            get {
                return ResourceManager.GetString("OK100331", resourceCulture);
            }
        }
        
        public static string OK100341 {
            get {
                return ResourceManager.GetString("OK100341", resourceCulture);
            }
        }
        
        public static string OK100351 {
            get {
                return ResourceManager.GetString("OK100351", resourceCulture);
            }
        }
        
        public static string OK100361 {
            get {
                return ResourceManager.GetString("OK100361", resourceCulture);
            }
        }
        
        public static string OK100371 {
            get {
                return ResourceManager.GetString("OK100371", resourceCulture);
            }
        }
        
        public static string OK100381 {
            get {
                return ResourceManager.GetString("OK100381", resourceCulture);
            }
        }
        
        public static string OK100391 {
            get {
                return ResourceManager.GetString("OK100391", resourceCulture);
            }
        }
        
        public static string OK100401 {
            get {
                return ResourceManager.GetString("OK100401", resourceCulture);
            }
        }
        
        public static string OK100411 {
            get {
                return ResourceManager.GetString("OK100411", resourceCulture);
            }
        }
        
        public static string OK100421 {
            get {
                return ResourceManager.GetString("OK100421", resourceCulture);
            }
        }
        
        public static string OK100431 {
            get {
                return ResourceManager.GetString("OK100431", resourceCulture);
            }
        }
        
        public static string OK100441 {
            get {
                return ResourceManager.GetString("OK100441", resourceCulture);
            }
        }
        
        public static string OK100451 {
            get {
                return ResourceManager.GetString("OK100451", resourceCulture);
            }
        }
        
        public static string OK100461 {
            get {
                return ResourceManager.GetString("OK100461", resourceCulture);
            }
        }
        
        public static string OK100471 {
            get {
                return ResourceManager.GetString("OK100471", resourceCulture);
            }
        }
        
        public static string OK100481 {
            get {
                return ResourceManager.GetString("OK100481", resourceCulture);
            }
        }
        
        public static string OK100491 {
            get {
                return ResourceManager.GetString("OK100491", resourceCulture);
            }
        }
        
        public static string OK100501 {
            get {
                return ResourceManager.GetString("OK100501", resourceCulture);
            }
        }
        
        public static string OK100511 {
            get {
                return ResourceManager.GetString("OK100511", resourceCulture);
            }
        }
        
        public static string OK100521 {
            get {
                return ResourceManager.GetString("OK100521", resourceCulture);
            }
        }
        
        public static string OK100531 {
            get {
                return ResourceManager.GetString("OK100531", resourceCulture);
            }
        }
        
        public static string OK100541 {
            get {
                return ResourceManager.GetString("OK100541", resourceCulture);
            }
        }
        
        public static string OK100551 {
            get {
                return ResourceManager.GetString("OK100551", resourceCulture);
            }
        }
        
        public static string OK100561 {
            get {
                return ResourceManager.GetString("OK100561", resourceCulture);
            }
        }
        
        public static string OK100571 {
            get {
                return ResourceManager.GetString("OK100571", resourceCulture);
            }
        }
        
        public static string OK100581 {
            get {
                return ResourceManager.GetString("OK100581", resourceCulture);
            }
        }
        
        public static string OK100591 {
            get {
                return ResourceManager.GetString("OK100591", resourceCulture);
            }
        }
        
        public static string OK100601 {
            get {
                return ResourceManager.GetString("OK100601", resourceCulture);
            }
        }
        
        public static string OK100611 {
            get {
                return ResourceManager.GetString("OK100611", resourceCulture);
            }
        }
        
        public static string OK100621 {
            get {
                return ResourceManager.GetString("OK100621", resourceCulture);
            }
        }
        
        public static string OK100631 {
            get {
                return ResourceManager.GetString("OK100631", resourceCulture);
            }
        }
        
        public static string OK100641 {
            get {
                return ResourceManager.GetString("OK100641", resourceCulture);
            }
        }
        
        public static string OK100651 {
            get {
                return ResourceManager.GetString("OK100651", resourceCulture);
            }
        }
        
        public static string OK100661 {
            get {
                return ResourceManager.GetString("OK100661", resourceCulture);
            }
        }
        
        public static string OK100671 {
            get {
                return ResourceManager.GetString("OK100671", resourceCulture);
            }
        }
        
        public static string OK100681 {
            get {
                return ResourceManager.GetString("OK100681", resourceCulture);
            }
        }
        
        public static string OK100701 {
            get {
                return ResourceManager.GetString("OK100701", resourceCulture);
            }
        }
        
        public static string OK100711 {
            get {
                return ResourceManager.GetString("OK100711", resourceCulture);
            }
        }
        
        public static string OK100721 {
            get {
                return ResourceManager.GetString("OK100721", resourceCulture);
            }
        }
        
        public static string OK100731 {
            get {
                return ResourceManager.GetString("OK100731", resourceCulture);
            }
        }
        
        public static string OK100741 {
            get {
                return ResourceManager.GetString("OK100741", resourceCulture);
            }
        }
        
        public static string OK100751 {
            get {
                return ResourceManager.GetString("OK100751", resourceCulture);
            }
        }
        
        public static string OK100761 {
            get {
                return ResourceManager.GetString("OK100761", resourceCulture);
            }
        }
        
        public static string OK100771 {
            get {
                return ResourceManager.GetString("OK100771", resourceCulture);
            }
        }
        
        public static string OK100781 {
            get {
                return ResourceManager.GetString("OK100781", resourceCulture);
            }
        }
        
        public static string OK100791 {
            get {
                return ResourceManager.GetString("OK100791", resourceCulture);
            }
        }
        
        public static string OK100801 {
            get {
                return ResourceManager.GetString("OK100801", resourceCulture);
            }
        }
        
        public static string OK100811 {
            get {
                return ResourceManager.GetString("OK100811", resourceCulture);
            }
        }
        
        public static string OK100821 {
            get {
                return ResourceManager.GetString("OK100821", resourceCulture);
            }
        }
        
        public static string OK100831 {
            get {
                return ResourceManager.GetString("OK100831", resourceCulture);
            }
        }
        
        public static string OK100841 {
            get {
                return ResourceManager.GetString("OK100841", resourceCulture);
            }
        }
        
        public static string OK100851 {
            get {
                return ResourceManager.GetString("OK100851", resourceCulture);
            }
        }
        
        public static string OK100861 {
            get {
                return ResourceManager.GetString("OK100861", resourceCulture);
            }
        }
        
        public static string OK100881 {
            get {
                return ResourceManager.GetString("OK100881", resourceCulture);
            }
        }
        
        public static string OK100901 {
            get {
                return ResourceManager.GetString("OK100901", resourceCulture);
            }
        }
        
        public static string OK100911 {
            get {
                return ResourceManager.GetString("OK100911", resourceCulture);
            }
        }
        
        public static string OK100921 {
            get {
                return ResourceManager.GetString("OK100921", resourceCulture);
            }
        }
        
        public static string OK100931 {
            get {
                return ResourceManager.GetString("OK100931", resourceCulture);
            }
        }
        
        public static string OK100941 {
            get {
                return ResourceManager.GetString("OK100941", resourceCulture);
            }
        }
        
        public static string OK100951 {
            get {
                return ResourceManager.GetString("OK100951", resourceCulture);
            }
        }
        
        public static string OK100961 {
            get {
                return ResourceManager.GetString("OK100961", resourceCulture);
            }
        }
        
        public static string OK100971 {
            get {
                return ResourceManager.GetString("OK100971", resourceCulture);
            }
        }
        
        public static string OK100981 {
            get {
                return ResourceManager.GetString("OK100981", resourceCulture);
            }
        }
        
        public static string OK100991 {
            get {
                return ResourceManager.GetString("OK100991", resourceCulture);
            }
        }
        
        public static string OK101001 {
            get {
                return ResourceManager.GetString("OK101001", resourceCulture);
            }
        }
        
        public static string OK101011 {
            get {
                return ResourceManager.GetString("OK101011", resourceCulture);
            }
        }
        
        public static string OK101021 {
            get {
                return ResourceManager.GetString("OK101021", resourceCulture);
            }
        }
        
        public static string OK101031 {
            get {
                return ResourceManager.GetString("OK101031", resourceCulture);
            }
        }
        
        public static string OK101041 {
            get {
                return ResourceManager.GetString("OK101041", resourceCulture);
            }
        }
        
        public static string OK101051 {
            get {
                return ResourceManager.GetString("OK101051", resourceCulture);
            }
        }
        
        public static string OK101061 {
            get {
                return ResourceManager.GetString("OK101061", resourceCulture);
            }
        }
        
        public static string OK101071 {
            get {
                return ResourceManager.GetString("OK101071", resourceCulture);
            }
        }
        
        public static string OK101081 {
            get {
                return ResourceManager.GetString("OK101081", resourceCulture);
            }
        }
        
        public static string OK101082 {
            get {
                return ResourceManager.GetString("OK101082", resourceCulture);
            }
        }
        
        public static string OK101091 {
            get {
                return ResourceManager.GetString("OK101091", resourceCulture);
            }
        }
        
        public static string OK101092 {
            get {
                return ResourceManager.GetString("OK101092", resourceCulture);
            }
        }
        
        public static string OK101101 {
            get {
                return ResourceManager.GetString("OK101101", resourceCulture);
            }
        }
        
        public static string OK101111 {
            get {
                return ResourceManager.GetString("OK101111", resourceCulture);
            }
        }
        
        public static string OK101121 {
            get {
                return ResourceManager.GetString("OK101121", resourceCulture);
            }
        }
        
        public static string OK101131 {
            get {
                return ResourceManager.GetString("OK101131", resourceCulture);
            }
        }
        
        public static string OK101141 {
            get {
                return ResourceManager.GetString("OK101141", resourceCulture);
            }
        }
        
        public static string OK101142 {
            get {
                return ResourceManager.GetString("OK101142", resourceCulture);
            }
        }
        
        public static string OK101143 {
            get {
                return ResourceManager.GetString("OK101143", resourceCulture);
            }
        }
        
        public static string OK101144 {
            get {
                return ResourceManager.GetString("OK101144", resourceCulture);
            }
        }
        
        public static string OK101151 {
            get {
                return ResourceManager.GetString("OK101151", resourceCulture);
            }
        }
        
        public static string OK101152 {
            get {
                return ResourceManager.GetString("OK101152", resourceCulture);
            }
        }
        
        public static string OK101153 {
            get {
                return ResourceManager.GetString("OK101153", resourceCulture);
            }
        }
        
        public static string OK101154 {
            get {
                return ResourceManager.GetString("OK101154", resourceCulture);
            }
        }
        
        public static string OK101161 {
            get {
                return ResourceManager.GetString("OK101161", resourceCulture);
            }
        }
        
        public static string OK101171 {
            get {
                return ResourceManager.GetString("OK101171", resourceCulture);
            }
        }
        
        public static string OK101181 {
            get {
                return ResourceManager.GetString("OK101181", resourceCulture);
            }
        }
        
        public static string OK101191 {
            get {
                return ResourceManager.GetString("OK101191", resourceCulture);
            }
        }
        
        public static string OK101201 {
            get {
                return ResourceManager.GetString("OK101201", resourceCulture);
            }
        }
        
        public static string OK101211 {
            get {
                return ResourceManager.GetString("OK101211", resourceCulture);
            }
        }
        
        public static string OK101221 {
            get {
                return ResourceManager.GetString("OK101221", resourceCulture);
            }
        }
        
        public static string OK101231 {
            get {
                return ResourceManager.GetString("OK101231", resourceCulture);
            }
        }
        
        public static string OK101251 {
            get {
                return ResourceManager.GetString("OK101251", resourceCulture);
            }
        }
        
        public static string OK101261 {
            get {
                return ResourceManager.GetString("OK101261", resourceCulture);
            }
        }
        
        public static string OK101281 {
            get {
                return ResourceManager.GetString("OK101281", resourceCulture);
            }
        }
        
        public static string OK101291 {
            get {
                return ResourceManager.GetString("OK101291", resourceCulture);
            }
        }
        
        public static string OK101301 {
            get {
                return ResourceManager.GetString("OK101301", resourceCulture);
            }
        }
        
        public static string OK101311 {
            get {
                return ResourceManager.GetString("OK101311", resourceCulture);
            }
        }
        
        public static string OK101321 {
            get {
                return ResourceManager.GetString("OK101321", resourceCulture);
            }
        }
        
        public static string OK101331 {
            get {
                return ResourceManager.GetString("OK101331", resourceCulture);
            }
        }
        
        public static string OK101341 {
            get {
                return ResourceManager.GetString("OK101341", resourceCulture);
            }
        }
        
        public static string OK101351 {
            get {
                return ResourceManager.GetString("OK101351", resourceCulture);
            }
        }
        
        public static string OK101361 {
            get {
                return ResourceManager.GetString("OK101361", resourceCulture);
            }
        }
        
        public static string OK101371 {
            get {
                return ResourceManager.GetString("OK101371", resourceCulture);
            }
        }
        
        public static string OK101381 {
            get {
                return ResourceManager.GetString("OK101381", resourceCulture);
            }
        }
        
        public static string OK101391 {
            get {
                return ResourceManager.GetString("OK101391", resourceCulture);
            }
        }
        
        public static string OK101401 {
            get {
                return ResourceManager.GetString("OK101401", resourceCulture);
            }
        }
        
        public static string OK101411 {
            get {
                return ResourceManager.GetString("OK101411", resourceCulture);
            }
        }
        
        public static string OK101421 {
            get {
                return ResourceManager.GetString("OK101421", resourceCulture);
            }
        }
        
        public static string OK101431 {
            get {
                return ResourceManager.GetString("OK101431", resourceCulture);
            }
        }
        
        public static string OK101441 {
            get {
                return ResourceManager.GetString("OK101441", resourceCulture);
            }
        }
        
        public static string OK101451 {
            get {
                return ResourceManager.GetString("OK101451", resourceCulture);
            }
        }
        
        public static string OK101461 {
            get {
                return ResourceManager.GetString("OK101461", resourceCulture);
            }
        }
        
        public static string OK101471 {
            get {
                return ResourceManager.GetString("OK101471", resourceCulture);
            }
        }
        
        public static string OK101481 {
            get {
                return ResourceManager.GetString("OK101481", resourceCulture);
            }
        }
        
        public static string OK101491 {
            get {
                return ResourceManager.GetString("OK101491", resourceCulture);
            }
        }
        
        public static string OK101501 {
            get {
                return ResourceManager.GetString("OK101501", resourceCulture);
            }
        }
        
        public static string OK101511 {
            get {
                return ResourceManager.GetString("OK101511", resourceCulture);
            }
        }
        
        public static string OK101521 {
            get {
                return ResourceManager.GetString("OK101521", resourceCulture);
            }
        }
        
        public static string OK101531 {
            get {
                return ResourceManager.GetString("OK101531", resourceCulture);
            }
        }
        
        public static string OK101541 {
            get {
                return ResourceManager.GetString("OK101541", resourceCulture);
            }
        }
        
        public static string OK101551 {
            get {
                return ResourceManager.GetString("OK101551", resourceCulture);
            }
        }
        
        public static string OK101571 {
            get {
                return ResourceManager.GetString("OK101571", resourceCulture);
            }
        }
        
        public static string OK101581 {
            get {
                return ResourceManager.GetString("OK101581", resourceCulture);
            }
        }
        
        public static string OK101591 {
            get {
                return ResourceManager.GetString("OK101591", resourceCulture);
            }
        }
        
        public static string OK101601 {
            get {
                return ResourceManager.GetString("OK101601", resourceCulture);
            }
        }
        
        public static string OK101611 {
            get {
                return ResourceManager.GetString("OK101611", resourceCulture);
            }
        }
        
        public static string OK101621 {
            get {
                return ResourceManager.GetString("OK101621", resourceCulture);
            }
        }
        
        public static string OK101631 {
            get {
                return ResourceManager.GetString("OK101631", resourceCulture);
            }
        }
        
        public static string OK101641 {
            get {
                return ResourceManager.GetString("OK101641", resourceCulture);
            }
        }
        
        public static string OK101651 {
            get {
                return ResourceManager.GetString("OK101651", resourceCulture);
            }
        }
        
        public static string OK101661 {
            get {
                return ResourceManager.GetString("OK101661", resourceCulture);
            }
        }
        
        public static string OK101671 {
            get {
                return ResourceManager.GetString("OK101671", resourceCulture);
            }
        }
        
        public static string OK101681 {
            get {
                return ResourceManager.GetString("OK101681", resourceCulture);
            }
        }
        
        public static string OK101691 {
            get {
                return ResourceManager.GetString("OK101691", resourceCulture);
            }
        }
        
        public static string OK101701 {
            get {
                return ResourceManager.GetString("OK101701", resourceCulture);
            }
        }
        
        public static string OK101711 {
            get {
                return ResourceManager.GetString("OK101711", resourceCulture);
            }
        }
        
        public static string OK101721 {
            get {
                return ResourceManager.GetString("OK101721", resourceCulture);
            }
        }
        
        public static string OK101731 {
            get {
                return ResourceManager.GetString("OK101731", resourceCulture);
            }
        }
        
        public static string OK101741 {
            get {
                return ResourceManager.GetString("OK101741", resourceCulture);
            }
        }
        
        public static string OK101751 {
            get {
                return ResourceManager.GetString("OK101751", resourceCulture);
            }
        }
        
        public static string OK101761 {
            get {
                return ResourceManager.GetString("OK101761", resourceCulture);
            }
        }
        
        public static string OK101771 {
            get {
                return ResourceManager.GetString("OK101771", resourceCulture);
            }
        }
        
        public static string OK101781 {
            get {
                return ResourceManager.GetString("OK101781", resourceCulture);
            }
        }
        
        public static string OK101791 {
            get {
                return ResourceManager.GetString("OK101791", resourceCulture);
            }
        }
        
        public static string OK101801 {
            get {
                return ResourceManager.GetString("OK101801", resourceCulture);
            }
        }
        
        public static string OK101811 {
            get {
                return ResourceManager.GetString("OK101811", resourceCulture);
            }
        }
        
        public static string OK101821 {
            get {
                return ResourceManager.GetString("OK101821", resourceCulture);
            }
        }
        
        public static string OK101831 {
            get {
                return ResourceManager.GetString("OK101831", resourceCulture);
            }
        }
        
        public static string OK101871 {
            get {
                return ResourceManager.GetString("OK101871", resourceCulture);
            }
        }
        
        public static string OK101881 {
            get {
                return ResourceManager.GetString("OK101881", resourceCulture);
            }
        }
        
        public static string OK101891 {
            get {
                return ResourceManager.GetString("OK101891", resourceCulture);
            }
        }
        
        public static string OK101901 {
            get {
                return ResourceManager.GetString("OK101901", resourceCulture);
            }
        }
        
        public static string OK101921 {
            get {
                return ResourceManager.GetString("OK101921", resourceCulture);
            }
        }
        
        public static string OK101931 {
            get {
                return ResourceManager.GetString("OK101931", resourceCulture);
            }
        }
        
        public static string OK101941 {
            get {
                return ResourceManager.GetString("OK101941", resourceCulture);
            }
        }
        
        public static string OK101951 {
            get {
                return ResourceManager.GetString("OK101951", resourceCulture);
            }
        }
        
        public static string OK101961 {
            get {
                return ResourceManager.GetString("OK101961", resourceCulture);
            }
        }
        
        public static string OK101971 {
            get {
                return ResourceManager.GetString("OK101971", resourceCulture);
            }
        }
        
        public static string OK101981 {
            get {
                return ResourceManager.GetString("OK101981", resourceCulture);
            }
        }
        
        public static string OK101991 {
            get {
                return ResourceManager.GetString("OK101991", resourceCulture);
            }
        }
        
        public static string OK102001 {
            get {
                return ResourceManager.GetString("OK102001", resourceCulture);
            }
        }
        
        public static string OK102011 {
            get {
                return ResourceManager.GetString("OK102011", resourceCulture);
            }
        }
        
        public static string OK102021 {
            get {
                return ResourceManager.GetString("OK102021", resourceCulture);
            }
        }
        
        public static string OK102031 {
            get {
                return ResourceManager.GetString("OK102031", resourceCulture);
            }
        }
        
        public static string OK102041 {
            get {
                return ResourceManager.GetString("OK102041", resourceCulture);
            }
        }
        
        public static string OK102051 {
            get {
                return ResourceManager.GetString("OK102051", resourceCulture);
            }
        }
        
        public static string OK102061 {
            get {
                return ResourceManager.GetString("OK102061", resourceCulture);
            }
        }
        
        public static string OK102071 {
            get {
                return ResourceManager.GetString("OK102071", resourceCulture);
            }
        }
        
        public static string OK102081 {
            get {
                return ResourceManager.GetString("OK102081", resourceCulture);
            }
        }
        
        public static string OK102091 {
            get {
                return ResourceManager.GetString("OK102091", resourceCulture);
            }
        }
        
        public static string OK102101 {
            get {
                return ResourceManager.GetString("OK102101", resourceCulture);
            }
        }
        
        public static string OK102111 {
            get {
                return ResourceManager.GetString("OK102111", resourceCulture);
            }
        }
        
        public static string OK102121 {
            get {
                return ResourceManager.GetString("OK102121", resourceCulture);
            }
        }
        
        public static string OK102131 {
            get {
                return ResourceManager.GetString("OK102131", resourceCulture);
            }
        }
        
        public static string OK102141 {
            get {
                return ResourceManager.GetString("OK102141", resourceCulture);
            }
        }
        
        public static string OK102151 {
            get {
                return ResourceManager.GetString("OK102151", resourceCulture);
            }
        }
        
        public static string OK102161 {
            get {
                return ResourceManager.GetString("OK102161", resourceCulture);
            }
        }
        
        public static string OK102171 {
            get {
                return ResourceManager.GetString("OK102171", resourceCulture);
            }
        }
        
        public static string OK102181 {
            get {
                return ResourceManager.GetString("OK102181", resourceCulture);
            }
        }
        
        public static string OK102191 {
            get {
                return ResourceManager.GetString("OK102191", resourceCulture);
            }
        }
        
        public static string OK102201 {
            get {
                return ResourceManager.GetString("OK102201", resourceCulture);
            }
        }
        
        public static string OK102211 {
            get {
                return ResourceManager.GetString("OK102211", resourceCulture);
            }
        }
        
        public static string OK102231 {
            get {
                return ResourceManager.GetString("OK102231", resourceCulture);
            }
        }
        
        public static string OK102251 {
            get {
                return ResourceManager.GetString("OK102251", resourceCulture);
            }
        }
        
        public static string OK102261 {
            get {
                return ResourceManager.GetString("OK102261", resourceCulture);
            }
        }
        
        public static string OK102271 {
            get {
                return ResourceManager.GetString("OK102271", resourceCulture);
            }
        }
        
        public static string OK102281 {
            get {
                return ResourceManager.GetString("OK102281", resourceCulture);
            }
        }
        
        public static string OK102291 {
            get {
                return ResourceManager.GetString("OK102291", resourceCulture);
            }
        }
        
        public static string OK102301 {
            get {
                return ResourceManager.GetString("OK102301", resourceCulture);
            }
        }
        
        public static string OK102311 {
            get {
                return ResourceManager.GetString("OK102311", resourceCulture);
            }
        }
        
        public static string OK102321 {
            get {
                return ResourceManager.GetString("OK102321", resourceCulture);
            }
        }
        
        public static string OK102331 {
            get {
                return ResourceManager.GetString("OK102331", resourceCulture);
            }
        }
        
        public static string OK102341 {
            get {
                return ResourceManager.GetString("OK102341", resourceCulture);
            }
        }
        
        public static string OK102351 {
            get {
                return ResourceManager.GetString("OK102351", resourceCulture);
            }
        }
        
        public static string OK102361 {
            get {
                return ResourceManager.GetString("OK102361", resourceCulture);
            }
        }
        
        public static string OK102371 {
            get {
                return ResourceManager.GetString("OK102371", resourceCulture);
            }
        }
        
        public static string OK102381 {
            get {
                return ResourceManager.GetString("OK102381", resourceCulture);
            }
        }
        
        public static string OK102391 {
            get {
                return ResourceManager.GetString("OK102391", resourceCulture);
            }
        }
        
        public static string OK102401 {
            get {
                return ResourceManager.GetString("OK102401", resourceCulture);
            }
        }
        
        public static string OK102411 {
            get {
                return ResourceManager.GetString("OK102411", resourceCulture);
            }
        }
        
        public static string OK102421 {
            get {
                return ResourceManager.GetString("OK102421", resourceCulture);
            }
        }
        
        public static string OK102431 {
            get {
                return ResourceManager.GetString("OK102431", resourceCulture);
            }
        }
        
        public static string OK102441 {
            get {
                return ResourceManager.GetString("OK102441", resourceCulture);
            }
        }
        
        public static string OK102451 {
            get {
                return ResourceManager.GetString("OK102451", resourceCulture);
            }
        }
        
        public static string OK102461 {
            get {
                return ResourceManager.GetString("OK102461", resourceCulture);
            }
        }
        
        public static string OK102471 {
            get {
                return ResourceManager.GetString("OK102471", resourceCulture);
            }
        }
        
        public static string OK102481 {
            get {
                return ResourceManager.GetString("OK102481", resourceCulture);
            }
        }
        
        public static string OK102491 {
            get {
                return ResourceManager.GetString("OK102491", resourceCulture);
            }
        }
        
        public static string OK102501 {
            get {
                return ResourceManager.GetString("OK102501", resourceCulture);
            }
        }
        
        public static string OK102511 {
            get {
                return ResourceManager.GetString("OK102511", resourceCulture);
            }
        }
        
        public static string OK102831 {
            get {
                return ResourceManager.GetString("OK102831", resourceCulture);
            }
        }
        
        public static string OK103051 {
            get {
                return ResourceManager.GetString("OK103051", resourceCulture);
            }
        }
        
        public static string OK110001 {
            get {
                return ResourceManager.GetString("OK110001", resourceCulture);
            }
        }
        
        public static string OK110011 {
            get {
                return ResourceManager.GetString("OK110011", resourceCulture);
            }
        }
        
        public static string OK110021 {
            get {
                return ResourceManager.GetString("OK110021", resourceCulture);
            }
        }
        
        public static string OK110031 {
            get {
                return ResourceManager.GetString("OK110031", resourceCulture);
            }
        }
        
        public static string OK110041 {
            get {
                return ResourceManager.GetString("OK110041", resourceCulture);
            }
        }
        
        public static string OK110051 {
            get {
                return ResourceManager.GetString("OK110051", resourceCulture);
            }
        }
        
        public static string OK110061 {
            get {
                return ResourceManager.GetString("OK110061", resourceCulture);
            }
        }
        
        public static string OK110071 {
            get {
                return ResourceManager.GetString("OK110071", resourceCulture);
            }
        }
        
        public static string OK110081 {
            get {
                return ResourceManager.GetString("OK110081", resourceCulture);
            }
        }
        
        public static string OK110091 {
            get {
                return ResourceManager.GetString("OK110091", resourceCulture);
            }
        }
        
        public static string OK110101 {
            get {
                return ResourceManager.GetString("OK110101", resourceCulture);
            }
        }
        
        public static string OK110111 {
            get {
                return ResourceManager.GetString("OK110111", resourceCulture);
            }
        }
        
        public static string OK110121 {
            get {
                return ResourceManager.GetString("OK110121", resourceCulture);
            }
        }
        
        public static string OK110131 {
            get {
                return ResourceManager.GetString("OK110131", resourceCulture);
            }
        }
        
        public static string OK110141 {
            get {
                return ResourceManager.GetString("OK110141", resourceCulture);
            }
        }
        
        public static string OK110151 {
            get {
                return ResourceManager.GetString("OK110151", resourceCulture);
            }
        }
    }
}
