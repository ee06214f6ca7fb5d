namespace EcrDataCtrl.Properties {
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EcrDataCtrl.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に関する
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string MSG_CANCEL_FORM_BUTTON {
            get {
                return ResourceManager.GetString("MSG_CANCEL_FORM_BUTTON", resourceCulture);
            }
        }
        
        internal static string MSG_CANCEL_FORM_TEXT {
            get {
                return ResourceManager.GetString("MSG_CANCEL_FORM_TEXT", resourceCulture);
            }
        }
        
        internal static string MSG_CANCEL_FORM_TITLE {
            get {
                return ResourceManager.GetString("MSG_CANCEL_FORM_TITLE", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_ASC_FILE {
            get {
                return ResourceManager.GetString("MSG_COMERR_ASC_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_BLK {
            get {
                return ResourceManager.GetString("MSG_COMERR_BLK", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_BUG {
            get {
                return ResourceManager.GetString("MSG_COMERR_BUG", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_CNE {
            get {
                return ResourceManager.GetString("MSG_COMERR_CNE", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_CNNCT {
            get {
                return ResourceManager.GetString("MSG_COMERR_CNNCT", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_CTS {
            get {
                return ResourceManager.GetString("MSG_COMERR_CTS", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_DATA_CNV1 {
            get {
                return ResourceManager.GetString("MSG_COMERR_DATA_CNV1", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_DOF {
            get {
                return ResourceManager.GetString("MSG_COMERR_DOF", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_DON {
            get {
                return ResourceManager.GetString("MSG_COMERR_DON", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_DSR {
            get {
                return ResourceManager.GetString("MSG_COMERR_DSR", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_EOT {
            get {
                return ResourceManager.GetString("MSG_COMERR_EOT", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_FDS_FILE {
            get {
                return ResourceManager.GetString("MSG_COMERR_FDS_FILE", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_HTXT {
            get {
                return ResourceManager.GetString("MSG_COMERR_HTXT", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_MALLOC {
            get {
                return ResourceManager.GetString("MSG_COMERR_MALLOC", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_NODLL {
            get {
                return ResourceManager.GetString("MSG_COMERR_NODLL", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_NORMAL {
            get {
                return ResourceManager.GetString("MSG_COMERR_NORMAL", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_OFF {
            get {
                return ResourceManager.GetString("MSG_COMERR_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_OVR {
            get {
                return ResourceManager.GetString("MSG_COMERR_OVR", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_SEQ {
            get {
                return ResourceManager.GetString("MSG_COMERR_SEQ", resourceCulture);
            }
        }
        
        internal static string MSG_COMERR_TIM {
            get {
                return ResourceManager.GetString("MSG_COMERR_TIM", resourceCulture);
            }
        }
    }
}
