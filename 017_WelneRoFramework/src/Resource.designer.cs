#pragma warning disable 1591

namespace WelneRo.Framework {
    
    
    /// <summary>
    ///  Нельзя напрямую изменять этот файл. 
    /// Его можно только создавать, удалять или переименовывать компоновщиком ресурсов. 
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        
        public partial class Styleable {
            
            private Styleable() {
            }
        }
        
        public partial class Xml {
            
            // aapt resource value: 0x7f0f0000
            public static int image_share_filepaths = 2131689472;
            
            // aapt resource value: 0x7f0f0001
            public static int xamarin_essentials_fileprovider_file_paths = 2131689473;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591
