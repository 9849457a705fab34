namespace ALog.Domain.Common.Resources {
    /// <summary>
    ///   지역화된 문자열 등을 찾기 위한 강력한 형식의 리소스 클래스입니다.
    /// </summary>
    // 이 클래스는 ResGen 또는 Visual Studio와 같은 도구를 통해 StronglyTypedResourceBuilder
    // 클래스에서 자동으로 생성되었습니다.
    // 멤버를 추가하거나 제거하려면 .ResX 파일을 편집한 다음 /str 옵션을 사용하여
    // ResGen을 다시 실행하거나 VS 프로젝트를 다시 빌드하십시오.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SolutionMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SolutionMessage() {
        }
        
        /// <summary>
        ///   이 클래스에서 사용하는 캐시된 ResourceManager 인스턴스를 반환합니다.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RenreNor.Domain.Common.Resources.SolutionMessage", typeof(SolutionMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   이 강력한 형식의 리소스 클래스를 사용하여 모든 리소스 조회의 현재 스레드 CurrentUICulture
        ///   속성을 재정의합니다.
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
        
        public static string ACV_E_2030 {
            get {
                return ResourceManager.GetString("ACV_E_2030", resourceCulture);
            }
        }
        
        public static string ACV_E_4003 {
            get {
                return ResourceManager.GetString("ACV_E_4003", resourceCulture);
            }
        }
        
        public static string ACV_E_4006 {
            get {
                return ResourceManager.GetString("ACV_E_4006", resourceCulture);
            }
        }
        
        public static string ACV_E_4008 {
            get {
                return ResourceManager.GetString("ACV_E_4008", resourceCulture);
            }
        }
        
        public static string ACV_E_4024 {
            get {
                return ResourceManager.GetString("ACV_E_4024", resourceCulture);
            }
        }
        
        public static string ACV_E_4029 {
            get {
                return ResourceManager.GetString("ACV_E_4029", resourceCulture);
            }
        }
        
        public static string ACV_E_4227 {
            get {
                return ResourceManager.GetString("ACV_E_4227", resourceCulture);
            }
        }
        
        public static string ACV_E_5001 {
            get {
                return ResourceManager.GetString("ACV_E_5001", resourceCulture);
            }
        }
        
        public static string ACV_E_5002 {
            get {
                return ResourceManager.GetString("ACV_E_5002", resourceCulture);
            }
        }
        
        public static string ACV_E_5007 {
            get {
                return ResourceManager.GetString("ACV_E_5007", resourceCulture);
            }
        }
        
        public static string ACV_E_5008 {
            get {
                return ResourceManager.GetString("ACV_E_5008", resourceCulture);
            }
        }
        
        public static string ACV_E_5009 {
            get {
                return ResourceManager.GetString("ACV_E_5009", resourceCulture);
            }
        }
        
        public static string ACV_E_5010 {
            get {
                return ResourceManager.GetString("ACV_E_5010", resourceCulture);
            }
        }
        
        public static string ACV_E_5011 {
            get {
                return ResourceManager.GetString("ACV_E_5011", resourceCulture);
            }
        }
        
        public static string ACV_E_6025 {
            get {
                return ResourceManager.GetString("ACV_E_6025", resourceCulture);
            }
        }
        
        public static string ACV_E_6029 {
            get {
                return ResourceManager.GetString("ACV_E_6029", resourceCulture);
            }
        }
        
        public static string ACV_E_6058 {
            get {
                return ResourceManager.GetString("ACV_E_6058", resourceCulture);
            }
        }
        
        public static string ACV_E_6200 {
            get {
                return ResourceManager.GetString("ACV_E_6200", resourceCulture);
            }
        }
        
        public static string ACV_E_7007 {
            get {
                return ResourceManager.GetString("ACV_E_7007", resourceCulture);
            }
        }
        
        public static string ACV_E_8007 {
            get {
                return ResourceManager.GetString("ACV_E_8007", resourceCulture);
            }
        }
        
        public static string ACV_E_8010 {
            get {
                return ResourceManager.GetString("ACV_E_8010", resourceCulture);
            }
        }
        
        public static string ACV_E_8011 {
            get {
                return ResourceManager.GetString("ACV_E_8011", resourceCulture);
            }
        }
        
        public static string ACV_E_8012 {
            get {
                return ResourceManager.GetString("ACV_E_8012", resourceCulture);
            }
        }
        
        public static string ACV_E_8013 {
            get {
                return ResourceManager.GetString("ACV_E_8013", resourceCulture);
            }
        }
        
        public static string ACV_E_8014 {
            get {
                return ResourceManager.GetString("ACV_E_8014", resourceCulture);
            }
        }
        
        public static string ACV_E_8015 {
            get {
                return ResourceManager.GetString("ACV_E_8015", resourceCulture);
            }
        }
        
        public static string ACV_E_8016 {
            get {
                return ResourceManager.GetString("ACV_E_8016", resourceCulture);
            }
        }
        
        public static string ACV_E_8019 {
            get {
                return ResourceManager.GetString("ACV_E_8019", resourceCulture);
            }
        }
        
        public static string ACV_E_8027 {
            get {
                return ResourceManager.GetString("ACV_E_8027", resourceCulture);
            }
        }
        
        public static string ACV_W_2029 {
            get {
                return ResourceManager.GetString("ACV_W_2029", resourceCulture);
            }
        }
        
        public static string ACV_W_5003 {
            get {
                return ResourceManager.GetString("ACV_W_5003", resourceCulture);
            }
        }
        
        public static string ACV_W_5004 {
            get {
                return ResourceManager.GetString("ACV_W_5004", resourceCulture);
            }
        }
        
        public static string ACV_W_6017 {
            get {
                return ResourceManager.GetString("ACV_W_6017", resourceCulture);
            }
        }
        
        public static string ACV_W_6019 {
            get {
                return ResourceManager.GetString("ACV_W_6019", resourceCulture);
            }
        }
        
        public static string ACV_W_6110 {
            get {
                return ResourceManager.GetString("ACV_W_6110", resourceCulture);
            }
        }
        
        public static string ACV_W_7011 {
            get {
                return ResourceManager.GetString("ACV_W_7011", resourceCulture);
            }
        }
        
        public static string ACV_W_8017 {
            get {
                return ResourceManager.GetString("ACV_W_8017", resourceCulture);
            }
        }
        
        public static string ACV_W_8022 {
            get {
                return ResourceManager.GetString("ACV_W_8022", resourceCulture);
            }
        }
        
        public static string ACV_W_8030 {
            get {
                return ResourceManager.GetString("ACV_W_8030", resourceCulture);
            }
        }
        
        public static string ALS_E_0008 {
            get {
                return ResourceManager.GetString("ALS_E_0008", resourceCulture);
            }
        }
        
        public static string ALS_W_0007 {
            get {
                return ResourceManager.GetString("ALS_W_0007", resourceCulture);
            }
        }
        
        public static string ANY_E_0006 {
            get {
                return ResourceManager.GetString("ANY_E_0006", resourceCulture);
            }
        }
        
        public static string ANY_W_0002 {
            get {
                return ResourceManager.GetString("ANY_W_0002", resourceCulture);
            }
        }
        
        public static string ANY_W_0003 {
            get {
                return ResourceManager.GetString("ANY_W_0003", resourceCulture);
            }
        }
        
        public static string ANY_W_0004 {
            get {
                return ResourceManager.GetString("ANY_W_0004", resourceCulture);
            }
        }
        
        public static string ANY_W_0012 {
            get {
                return ResourceManager.GetString("ANY_W_0012", resourceCulture);
            }
        }
        
        public static string ANY_W_0030 {
            get {
                return ResourceManager.GetString("ANY_W_0030", resourceCulture);
            }
        }
        
        public static string DAT_E_0002 {
            get {
                return ResourceManager.GetString("DAT_E_0002", resourceCulture);
            }
        }
        
        public static string DAT_E_8008 {
            get {
                return ResourceManager.GetString("DAT_E_8008", resourceCulture);
            }
        }
        
        public static string DAT_E_8011 {
            get {
                return ResourceManager.GetString("DAT_E_8011", resourceCulture);
            }
        }
        
        public static string DAT_E_8012 {
            get {
                return ResourceManager.GetString("DAT_E_8012", resourceCulture);
            }
        }
        
        public static string DAT_W_8026 {
            get {
                return ResourceManager.GetString("DAT_W_8026", resourceCulture);
            }
        }
        
        public static string DOM_E_7010 {
            get {
                return ResourceManager.GetString("DOM_E_7010", resourceCulture);
            }
        }
        
        public static string DOM_E_7044 {
            get {
                return ResourceManager.GetString("DOM_E_7044", resourceCulture);
            }
        }
        
        public static string DOM_E_7060 {
            get {
                return ResourceManager.GetString("DOM_E_7060", resourceCulture);
            }
        }
        
        public static string DOM_E_7061 {
            get {
                return ResourceManager.GetString("DOM_E_7061", resourceCulture);
            }
        }
        
        public static string DOM_E_7152 {
            get {
                return ResourceManager.GetString("DOM_E_7152", resourceCulture);
            }
        }
        
        public static string DOM_E_7153 {
            get {
                return ResourceManager.GetString("DOM_E_7153", resourceCulture);
            }
        }
        
        public static string DOM_E_7154 {
            get {
                return ResourceManager.GetString("DOM_E_7154", resourceCulture);
            }
        }
        
        public static string DOM_E_7155 {
            get {
                return ResourceManager.GetString("DOM_E_7155", resourceCulture);
            }
        }
        
        public static string DOM_E_7210 {
            get {
                return ResourceManager.GetString("DOM_E_7210", resourceCulture);
            }
        }
        
        public static string DOM_E_7403 {
            get {
                return ResourceManager.GetString("DOM_E_7403", resourceCulture);
            }
        }
        
        public static string DOM_E_7500 {
            get {
                return ResourceManager.GetString("DOM_E_7500", resourceCulture);
            }
        }
        
        public static string DOM_E_7502 {
            get {
                return ResourceManager.GetString("DOM_E_7502", resourceCulture);
            }
        }
        
        public static string DOM_E_7503 {
            get {
                return ResourceManager.GetString("DOM_E_7503", resourceCulture);
            }
        }
        
        public static string DOM_E_7504 {
            get {
                return ResourceManager.GetString("DOM_E_7504", resourceCulture);
            }
        }
        
        public static string DOM_E_7505 {
            get {
                return ResourceManager.GetString("DOM_E_7505", resourceCulture);
            }
        }
        
        public static string DOM_E_7506 {
            get {
                return ResourceManager.GetString("DOM_E_7506", resourceCulture);
            }
        }
        
        public static string DOM_W_7070 {
            get {
                return ResourceManager.GetString("DOM_W_7070", resourceCulture);
            }
        }
        
        public static string DOM_W_7071 {
            get {
                return ResourceManager.GetString("DOM_W_7071", resourceCulture);
            }
        }
        
        public static string DOM_W_7072 {
            get {
                return ResourceManager.GetString("DOM_W_7072", resourceCulture);
            }
        }
        
        public static string DOM_W_7074 {
            get {
                return ResourceManager.GetString("DOM_W_7074", resourceCulture);
            }
        }
        
        public static string DOM_W_7301 {
            get {
                return ResourceManager.GetString("DOM_W_7301", resourceCulture);
            }
        }
        
        public static string EVT_W_1401 {
            get {
                return ResourceManager.GetString("EVT_W_1401", resourceCulture);
            }
        }
        
        public static string EVT_W_1402 {
            get {
                return ResourceManager.GetString("EVT_W_1402", resourceCulture);
            }
        }
        
        public static string EVT_W_1405 {
            get {
                return ResourceManager.GetString("EVT_W_1405", resourceCulture);
            }
        }
        
        public static string EVT_W_1406 {
            get {
                return ResourceManager.GetString("EVT_W_1406", resourceCulture);
            }
        }
        
        public static string EVT_W_1407 {
            get {
                return ResourceManager.GetString("EVT_W_1407", resourceCulture);
            }
        }
        
        public static string LIC_E_1003 {
            get {
                return ResourceManager.GetString("LIC_E_1003", resourceCulture);
            }
        }
        
        public static string LIC_E_1004 {
            get {
                return ResourceManager.GetString("LIC_E_1004", resourceCulture);
            }
        }
        
        public static string LIC_E_1007 {
            get {
                return ResourceManager.GetString("LIC_E_1007", resourceCulture);
            }
        }
        
        public static string LIC_W_1002 {
            get {
                return ResourceManager.GetString("LIC_W_1002", resourceCulture);
            }
        }
        
        public static string LIC_W_1005 {
            get {
                return ResourceManager.GetString("LIC_W_1005", resourceCulture);
            }
        }
        
        public static string LIC_W_1006 {
            get {
                return ResourceManager.GetString("LIC_W_1006", resourceCulture);
            }
        }
        
        public static string MGR_E_0012 {
            get {
                return ResourceManager.GetString("MGR_E_0012", resourceCulture);
            }
        }
        
        public static string MGR_E_0013 {
            get {
                return ResourceManager.GetString("MGR_E_0013", resourceCulture);
            }
        }
        
        public static string RSC_W_0003 {
            get {
                return ResourceManager.GetString("RSC_W_0003", resourceCulture);
            }
        }
        
        public static string RSC_W_0004 {
            get {
                return ResourceManager.GetString("RSC_W_0004", resourceCulture);
            }
        }
        
        public static string RSC_W_0008 {
            get {
                return ResourceManager.GetString("RSC_W_0008", resourceCulture);
            }
        }
        
        public static string TST_I_0001 {
            get {
                return ResourceManager.GetString("TST_I_0001", resourceCulture);
            }
        }
        
        public static string UNX_W_0007 {
            get {
                return ResourceManager.GetString("UNX_W_0007", resourceCulture);
            }
        }
    }
}
