using Android.Runtime;

namespace LandaTra.Android {
	/// <summary>
	/// The SDK's Java Encryption interface; the configuration only hands it on to the SDK, so no
	/// member of it is bound here.
	/// </summary>
	[Register ("com/britefen/android/sdk/Encryption", DoNotGenerateAcw = true)]
	public interface IEncryption : IJavaObject {
	}
}
