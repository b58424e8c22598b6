/*
 * Declares the .NET side of several Java interfaces so managed code can call them or implement
 * them. Each interface's Register attribute gives its Java type name, and each member's attribute
 * gives the Java method name, its JNI signature and a handler lookup string naming an invoker
 * type. The delegates at the top fix native calling shapes, where the JNI environment pointer and
 * the class or object pointer always come first. The factory interface returns the review manager
 * interface, and the two notification interfaces each receive a Context and an Intent, one with a
 * channel id as well.
 */
using Android.Runtime;

internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
/// <summary>
/// Three object references and no return value, the shape a void Java method taking Context, String
/// and Intent has once each argument is passed as a handle.
/// </summary>
internal delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
/// <summary>
/// Two references in and void out, the same shape as the launchReview and handleBroadcast JNI
/// signatures, which take two objects and end in V.
/// </summary>
internal delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
/// <summary>
/// Same two reference arguments as the void form, but the result comes back as a bool.
/// </summary>
internal delegate bool _JniMarshal_PPLL_Z (nint jnienv, nint klass, nint p0, nint p1);
/// <summary>
/// One reference in and one out; createReviewManager's signature, a Context in and an
/// InAppReviewManager out, has this shape.
/// </summary>
internal delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
internal delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
/// <summary>
/// A bool argument producing an object handle; the Z in the name marks the JNI boolean.
/// </summary>
internal delegate nint _JniMarshal_PPZ_L (nint jnienv, nint klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);
/// <summary>
/// No arguments and a reference handle back; returned Java objects cross JNI as nint, not as
/// managed types.
/// </summary>
internal delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
internal delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
/// <summary>
/// No arguments and a boolean result, the shape of the ()Z signature registered on
/// IsInAppReviewSupported.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);

namespace Com.Britefen.Android.Sdk.External {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.britefen.android.sdk.external']/interface[@name='InAppReviewManager']"
	[global::Android.Runtime.Register ("com/britefen/android/sdk/external/InAppReviewManager", "", "Com.Britefen.Android.Sdk.External.IInAppReviewManagerInvoker")]
	public interface IInAppReviewManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Exposed as a read-only property over a Java method with no parameters. The ()Z signature
		/// means the Java side returns a boolean, and the handler string names the getter that
		/// binds it.
		/// </summary>
		bool IsInAppReviewSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.britefen.android.sdk.external']/interface[@name='InAppReviewManager']/method[@name='isInAppReviewSupported' and count(parameter)=0]"
			[Register ("isInAppReviewSupported", "()Z", "GetIsInAppReviewSupportedHandler:Com.Britefen.Android.Sdk.External.IInAppReviewManagerInvoker, Britefen.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.britefen.android.sdk.external']/interface[@name='InAppReviewManager']/method[@name='launchReview' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.britefen.android.sdk.external.InAppReviewListener']]"
		[Register ("launchReview", "(Landroid/content/Context;Lcom/britefen/android/sdk/external/InAppReviewListener;)V", "GetLaunchReview_Landroid_content_Context_Lcom_britefen_android_sdk_external_InAppReviewListener_Handler:Com.Britefen.Android.Sdk.External.IInAppReviewManagerInvoker, Britefen.Android")]
		void LaunchReview (global::Android.Content.Context context, global::Com.Britefen.Android.Sdk.External.IInAppReviewListener callback);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.britefen.android.sdk.external']/interface[@name='InAppReviewManagerFactory']"
	[global::Android.Runtime.Register ("com/britefen/android/sdk/external/InAppReviewManagerFactory", "", "Com.Britefen.Android.Sdk.External.IInAppReviewManagerFactoryInvoker")]
	public interface IInAppReviewManagerFactory : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.britefen.android.sdk.external']/interface[@name='InAppReviewManagerFactory']/method[@name='createReviewManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("createReviewManager", "(Landroid/content/Context;)Lcom/britefen/android/sdk/external/InAppReviewManager;", "GetCreateReviewManager_Landroid_content_Context_Handler:Com.Britefen.Android.Sdk.External.IInAppReviewManagerFactoryInvoker, Britefen.Android")]
		global::Com.Britefen.Android.Sdk.External.IInAppReviewManager CreateReviewManager (global::Android.Content.Context context);

	}

}

namespace Com.Britefen.Android.Sdk.Module.Engagement.Notification {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.britefen.android.sdk.module.engagement.notification']/interface[@name='InteractionNotificationAdapter']"
	[global::Android.Runtime.Register ("com/britefen/android/sdk/module/engagement/notification/InteractionNotificationAdapter", "", "Com.Britefen.Android.Sdk.Module.Engagement.Notification.IInteractionNotificationAdapterInvoker")]
	public interface IInteractionNotificationAdapter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.britefen.android.sdk.module.engagement.notification']/interface[@name='InteractionNotificationAdapter']/method[@name='handleInteractionNotificationAction' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Intent']]"
		[Register ("handleInteractionNotificationAction", "(Landroid/content/Context;Ljava/lang/String;Landroid/content/Intent;)V", "GetHandleInteractionNotificationAction_Landroid_content_Context_Ljava_lang_String_Landroid_content_Intent_Handler:Com.Britefen.Android.Sdk.Module.Engagement.Notification.IInteractionNotificationAdapterInvoker, Britefen.Android")]
		void HandleInteractionNotificationAction (global::Android.Content.Context context, string channelId, global::Android.Content.Intent intent);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.britefen.android.sdk.module.engagement.notification']/interface[@name='InteractionNotificationBroadcastReceiverHandler']"
	[global::Android.Runtime.Register ("com/britefen/android/sdk/module/engagement/notification/InteractionNotificationBroadcastReceiverHandler", "", "Com.Britefen.Android.Sdk.Module.Engagement.Notification.IInteractionNotificationBroadcastReceiverHandlerInvoker")]
	public interface IInteractionNotificationBroadcastReceiverHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.britefen.android.sdk.module.engagement.notification']/interface[@name='InteractionNotificationBroadcastReceiverHandler']/method[@name='handleBroadcast' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("handleBroadcast", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetHandleBroadcast_Landroid_content_Context_Landroid_content_Intent_Handler:Com.Britefen.Android.Sdk.Module.Engagement.Notification.IInteractionNotificationBroadcastReceiverHandlerInvoker, Britefen.Android")]
		void HandleBroadcast (global::Android.Content.Context context, global::Android.Content.Intent intent);

	}

}
