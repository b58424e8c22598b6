#pragma warning disable 1591

namespace WelneRo.ZalnoRel.Infrastructure {
	
	
	/// <summary>Application data for WelneRo.ZalnoRel.Infrastructure.Droid</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.1.0.8")]
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f110000
			public static int image_share_filepaths = 2131689472;
			
			// aapt resource value: 0x7f110001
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
