using Android.Runtime;

namespace Com.Britefen.Android.Sdk.External {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.britefen.android.sdk.external']/interface[@name='InAppReviewListener']"
	[global::Android.Runtime.Register ("com/britefen/android/sdk/external/InAppReviewListener", "", "Com.Britefen.Android.Sdk.External.IInAppReviewListenerInvoker")]
	public interface IInAppReviewListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

}
