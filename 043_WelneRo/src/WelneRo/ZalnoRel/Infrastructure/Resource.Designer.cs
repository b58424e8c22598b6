#pragma warning disable 1591

namespace WelneRo.ZalnoRel.Infrastructure {
	public partial class Resource {
		public partial class Style {
			private Style() { }
		}
	}
}
#pragma warning restore 1591
