#pragma warning disable 1591

namespace WelneRo.ZalnoRel.Infrastructure {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.1.0.8")]
	public partial class Resource {
		public partial class Style {
			private Style() { }
		}
	}
}
#pragma warning restore 1591
