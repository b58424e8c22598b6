/*
 * Exposes a Java logging class, its nested level enum and its listener interface to managed code
 * by turning each member into a JNI call through one peer-members table per Java type. Static
 * logging calls all go through two private InvokeMessage helpers, which build a Java string and
 * object array, invoke the named Java static method, and release the local references afterwards.
 * Listener support runs both ways: the invoker wraps an existing Java listener so managed code can
 * call it, and the implementor is a Java-side object that raises each callback as a managed
 * EventHandler with LogEventArgs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace LandaTra.Android {
	/// <summary>
	/// Register maps this type to its Java class; DoNotGenerateAcw means no Java wrapper class is
	/// produced for it, so the named Java class must already exist at run time.
	/// </summary>
	[Register ("com/britefen/android/sdk/BritefenLog", DoNotGenerateAcw = true)]
	public class BritefenLog : Java.Lang.Object {
		/// <summary>
		/// JNI class and member lookup table for the Java class. Every call below finds its method
		/// here by an id made of the Java method name followed by its JNI signature, so each id
		/// must match the Java declaration exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/britefen/android/sdk/BritefenLog", typeof (BritefenLog));

		/// <summary>
		/// Raw JNI handle of the Java class, the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared table so base-class calls resolve members against this Java class.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base peer which Java class and which managed type this wrapper stands for.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this peer takes over the given reference.
		/// </summary>
		protected BritefenLog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BritefenLog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already set when the Java object came first and this constructor is
			// running for its managed peer; returning keeps that object bound instead of creating
			// another.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() instead of a fixed type lets a managed subclass create an instance
			// of its matching Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The peer takes ownership of the new local reference, and FinishCreateInstance then
			// completes construction with the same ()V signature.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Reads the level from the Java static getter on every access; nothing is stored on the
		/// managed side.
		/// </summary>
		public static unsafe BritefenLog.Level LogLevel {
			[Register ("getLogLevel", "()Lcom/britefen/android/sdk/BritefenLog$Level;", "")]
			get {
				const string __id = "getLogLevel.()Lcom/britefen/android/sdk/BritefenLog$Level;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject takes ownership of the returned local reference.
				return Java.Lang.Object.GetObject<BritefenLog.Level> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared body for each overload that takes a message and a params array. __id names the
		/// Java static method and its signature, and both arguments become JNI local references
		/// that this method has to release.
		/// </summary>
		static unsafe void InvokeMessage (string __id, string message, Java.Lang.Object[] args)
		{
			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_args = JNIEnv.NewArray<Java.Lang.Object> (args);
			try {
				// The argument block lives on the stack and follows the two-parameter signature in
				// __id, with the string first and the array second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The string reference is deleted even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					// Java may have replaced elements of the array it received, so they are copied
					// back into the managed args before the array reference is deleted. With
					// params, a call without extra arguments still passes a non-null empty array.
					JNIEnv.CopyArray<Java.Lang.Object> (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// Keeps the managed array reachable until the Java call has returned, because only
				// raw handles went into the argument block.
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Same flow with a throwable placed before the message; a null throwable is sent as a Java
		/// null.
		/// </summary>
		static unsafe void InvokeMessage (string __id, Java.Lang.Throwable throwable, string message, Java.Lang.Object[] args)
		{
			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_args = JNIEnv.NewArray<Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					JNIEnv.CopyArray<Java.Lang.Object> (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// The throwable's handle must stay valid for the whole call, so it is kept alive
				// together with args.
				GC.KeepAlive (throwable);
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Forwards to the Java static method a. The string passed to InvokeMessage must stay
		/// identical to the name and signature in the Register attribute above it.
		/// </summary>
		[Register ("a", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void A (string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("a.(Ljava/lang/String;[Ljava/lang/Object;)V", message, args);
		}

		/// <summary>
		/// Throwable variant of A, calling the three-argument signature.
		/// </summary>
		[Register ("a", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void A (Java.Lang.Throwable throwable, string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("a.(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", throwable, message, args);
		}

		/// <summary>
		/// Asks the Java class whether the given level can be logged; a null level is sent as a
		/// Java null, and the Java method decides what that means.
		/// </summary>
		[Register ("canLog", "(Lcom/britefen/android/sdk/BritefenLog$Level;)Z", "")]
		public static unsafe bool CanLog (BritefenLog.Level level)
		{
			const string __id = "canLog.(Lcom/britefen/android/sdk/BritefenLog$Level;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (level == null ? IntPtr.Zero : level.Handle);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				// Keeps level alive because only its raw handle was put in the argument block.
				GC.KeepAlive (level);
			}
		}

		/// <summary>
		/// Same pattern as A, but targets the Java method d; E, I, V and W below differ only in the
		/// method name they pass.
		/// </summary>
		[Register ("d", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void D (string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("d.(Ljava/lang/String;[Ljava/lang/Object;)V", message, args);
		}

		[Register ("d", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void D (Java.Lang.Throwable throwable, string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("d.(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", throwable, message, args);
		}

		[Register ("e", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void E (string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("e.(Ljava/lang/String;[Ljava/lang/Object;)V", message, args);
		}

		[Register ("e", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void E (Java.Lang.Throwable throwable, string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("e.(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", throwable, message, args);
		}

		/// <summary>
		/// Passes the context's handle and wraps the returned Java file; the context is kept alive
		/// until the call ends.
		/// </summary>
		[Register ("getLogsDirectory", "(Landroid/content/Context;)Ljava/io/File;", "")]
		public static unsafe Java.IO.File GetLogsDirectory (global::Android.Content.Context context)
		{
			const string __id = "getLogsDirectory.(Landroid/content/Context;)Ljava/io/File;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Returns whatever object the Java method gives back for value, wrapped as a plain Java
		/// object, so callers cast it if they need a concrete type.
		/// </summary>
		[Register ("hideIfSanitized", "(Ljava/lang/Object;)Ljava/lang/Object;", "")]
		public static unsafe Java.Lang.Object HideIfSanitized (Java.Lang.Object value)
		{
			const string __id = "hideIfSanitized.(Ljava/lang/Object;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (value);
			}
		}

		[Register ("i", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void I (string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("i.(Ljava/lang/String;[Ljava/lang/Object;)V", message, args);
		}

		[Register ("i", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void I (Java.Lang.Throwable throwable, string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("i.(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", throwable, message, args);
		}

		/// <summary>
		/// Sends the level's handle, or a Java null for null, to the Java static setter.
		/// </summary>
		[Register ("overrideLogLevel", "(Lcom/britefen/android/sdk/BritefenLog$Level;)V", "")]
		public static unsafe void OverrideLogLevel (BritefenLog.Level level)
		{
			const string __id = "overrideLogLevel.(Lcom/britefen/android/sdk/BritefenLog$Level;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (level == null ? IntPtr.Zero : level.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (level);
			}
		}

		[Register ("setShouldSanitizeLogMessages", "(Z)V", "")]
		public static unsafe void SetShouldSanitizeLogMessages (bool shouldSanitizeLogMessages)
		{
			const string __id = "setShouldSanitizeLogMessages.(Z)V";
			// A boolean goes by value, so there is no reference to release and no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (shouldSanitizeLogMessages);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		[Register ("shouldSanitizeLogMessages", "()Z", "")]
		public static unsafe bool ShouldSanitizeLogMessages ()
		{
			const string __id = "shouldSanitizeLogMessages.()Z";
			// With no parameters, null takes the place of an argument block.
			return _members.StaticMethods.InvokeBooleanMethod (__id, null);
		}

		[Register ("v", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void V (string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("v.(Ljava/lang/String;[Ljava/lang/Object;)V", message, args);
		}

		[Register ("v", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void V (Java.Lang.Throwable throwable, string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("v.(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", throwable, message, args);
		}

		[Register ("w", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void W (string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("w.(Ljava/lang/String;[Ljava/lang/Object;)V", message, args);
		}

		[Register ("w", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public static unsafe void W (Java.Lang.Throwable throwable, string message, params Java.Lang.Object[] args)
		{
			InvokeMessage ("w.(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", throwable, message, args);
		}

		/// <summary>
		/// Wraps the Java enum nested in the logging class. Each constant property fetches its
		/// value from the Java static field on every access, and the instance members call Java
		/// methods on the wrapped constant.
		/// </summary>
		[Register ("com/britefen/android/sdk/BritefenLog$Level", DoNotGenerateAcw = true)]
		public sealed class Level : Java.Lang.Enum {
			/// <summary>
			/// A table separate from the outer class's, keyed to the nested enum's class name with
			/// the $ separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/britefen/android/sdk/BritefenLog$Level", typeof (BritefenLog.Level));

			/// <summary>
			/// Reads a static field by its name-and-type id and wraps the local reference; each
			/// constant property passes its own field name followed by the enum's type descriptor.
			/// </summary>
			static BritefenLog.Level GetField (string __id)
			{
				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<BritefenLog.Level> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("ASSERT")]
			public static BritefenLog.Level Assert {
				get { return GetField ("ASSERT.Lcom/britefen/android/sdk/BritefenLog$Level;"); }
			}

			[Register ("DEBUG")]
			public static BritefenLog.Level Debug {
				get { return GetField ("DEBUG.Lcom/britefen/android/sdk/BritefenLog$Level;"); }
			}

			[Register ("ERROR")]
			public static BritefenLog.Level Error {
				get { return GetField ("ERROR.Lcom/britefen/android/sdk/BritefenLog$Level;"); }
			}

			[Register ("INFO")]
			public static BritefenLog.Level Info {
				get { return GetField ("INFO.Lcom/britefen/android/sdk/BritefenLog$Level;"); }
			}

			[Register ("UNKNOWN")]
			public static BritefenLog.Level Unknown {
				get { return GetField ("UNKNOWN.Lcom/britefen/android/sdk/BritefenLog$Level;"); }
			}

			[Register ("VERBOSE")]
			public static BritefenLog.Level Verbose {
				get { return GetField ("VERBOSE.Lcom/britefen/android/sdk/BritefenLog$Level;"); }
			}

			[Register ("WARN")]
			public static BritefenLog.Level Warn {
				get { return GetField ("WARN.Lcom/britefen/android/sdk/BritefenLog$Level;"); }
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so managed code gets levels only from Java through the properties and
			/// methods here, never by constructing them.
			/// </summary>
			internal Level (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The abstract-method invoke dispatches on the actual Java object, so a constant whose
			/// class overrides getAndroidLevel returns its own value.
			/// </summary>
			public unsafe int AndroidLevel {
				[Register ("getAndroidLevel", "()I", "")]
				get {
					const string __id = "getAndroidLevel.()I";
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			public unsafe string ShortName {
				[Register ("getShortName", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getShortName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The Java string's local reference is converted to a managed string and taken
					// over by GetString.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Instance check on the Java side that takes this level and the argument, unlike the
			/// outer static CanLog, which takes only one level.
			/// </summary>
			[Register ("canLog", "(Lcom/britefen/android/sdk/BritefenLog$Level;)Z", "")]
			public unsafe bool CanLog (BritefenLog.Level level)
			{
				const string __id = "canLog.(Lcom/britefen/android/sdk/BritefenLog$Level;)Z";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (level == null ? IntPtr.Zero : level.Handle);
					return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (level);
				}
			}

			/// <summary>
			/// Same mechanism as AndroidLevel but calls getLevel; both return Java ints with no
			/// range check here.
			/// </summary>
			[Register ("getLevel", "()I", "")]
			public unsafe int GetLevel ()
			{
				const string __id = "getLevel.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}

			/// <summary>
			/// Turns text into a level with the Java parse method; the Java string is deleted after
			/// the call whether or not it throws.
			/// </summary>
			[Register ("parse", "(Ljava/lang/String;)Lcom/britefen/android/sdk/BritefenLog$Level;", "")]
			public static unsafe BritefenLog.Level Parse (string level)
			{
				const string __id = "parse.(Ljava/lang/String;)Lcom/britefen/android/sdk/BritefenLog$Level;";
				IntPtr native_level = JNIEnv.NewString (level);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_level);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return Java.Lang.Object.GetObject<BritefenLog.Level> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_level);
				}
			}

			/// <summary>
			/// The standard enum lookup by constant name; an unknown name makes the Java method
			/// throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/britefen/android/sdk/BritefenLog$Level;", "")]
			public static unsafe BritefenLog.Level ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/britefen/android/sdk/BritefenLog$Level;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return Java.Lang.Object.GetObject<BritefenLog.Level> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Builds a managed array from the Java array, converting each element to a Level peer;
			/// GetArray takes over the array's local reference.
			/// </summary>
			[Register ("values", "()[Lcom/britefen/android/sdk/BritefenLog$Level;", "")]
			public static unsafe BritefenLog.Level[] Values ()
			{
				const string __id = "values.()[Lcom/britefen/android/sdk/BritefenLog$Level;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (BritefenLog.Level[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (BritefenLog.Level));
			}
		}

		/// <summary>
		/// Managed side of the Java listener interface. The Register attribute names the invoker
		/// type that wraps Java implementations, and the connector that supplies the native
		/// callback.
		/// </summary>
		[Register ("com/britefen/android/sdk/BritefenLog$LogListener", "", "LandaTra.Android.BritefenLog/ILogListenerInvoker")]
		public interface ILogListener : IJavaObject, IDisposable, IJavaPeerable {
			[Register ("onLogMessage", "(Lcom/britefen/android/sdk/BritefenLog$Level;Ljava/lang/String;)V", "GetOnLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_Handler:LandaTra.Android.BritefenLog/ILogListenerInvoker, Britefen.Android")]
			void OnLogMessage (BritefenLog.Level level, string message);
		}

		/// <summary>
		/// Wraps a Java object that implements the listener so managed code can call its
		/// onLogMessage.
		/// </summary>
		[Register ("com/britefen/android/sdk/BritefenLog$LogListener", DoNotGenerateAcw = true)]
		internal class ILogListenerInvoker : Java.Lang.Object, BritefenLog.ILogListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/britefen/android/sdk/BritefenLog$LogListener", typeof (BritefenLog.ILogListenerInvoker));

			/// <summary>
			/// The interface's own class, used only to check instances in Validate; it is distinct
			/// from the per-object class_ref field.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the wrapped object's runtime class, not the interface, because that is
				// where method ids are looked up.
				get { return class_ref; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is created in the
			/// constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static BritefenLog.ILogListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<BritefenLog.ILogListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so an object that does not
			/// implement the interface is rejected with an InvalidCastException naming its actual
			/// Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.britefen.android.sdk.BritefenLog.LogListener'.");
				return handle;
			}

			/// <summary>
			/// Deletes the class reference at most once and zeroes it, so a second Dispose does not
			/// delete it again; the base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ILogListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it outlives this JNI frame, and the local reference is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached so the native callback delegate is created only once and stays referenced
			/// while Java may call it.
			/// </summary>
			static Delegate cb_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_;

			/// <summary>
			/// Connector named in the interface's Register attribute; it supplies the delegate Java
			/// calls when onLogMessage is invoked on a managed implementation.
			/// </summary>
			static Delegate GetOnLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_Handler ()
			{
				if (cb_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_ == null)
					cb_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_));
				return cb_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point from Java. All three handles are borrowed from the JNI call, hence
			/// DoNotTransfer, and the resolved managed object receives the call.
			/// </summary>
			static void n_OnLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_level, IntPtr native_message)
			{
				var __this = Java.Lang.Object.GetObject<BritefenLog.ILogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var level = Java.Lang.Object.GetObject<BritefenLog.Level> (native_level, JniHandleOwnership.DoNotTransfer);
				var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
				__this.OnLogMessage (level, message);
			}

			/// <summary>
			/// Method id looked up on the first call and reused afterwards; it belongs to the class
			/// held in class_ref.
			/// </summary>
			IntPtr id_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_;

			public unsafe void OnLogMessage (BritefenLog.Level level, string message)
			{
				// Resolved lazily against the object's own class rather than the interface.
				if (id_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_ == IntPtr.Zero)
					id_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onLogMessage", "(Lcom/britefen/android/sdk/BritefenLog$Level;Ljava/lang/String;)V");
				// The message becomes a Java string that is deleted after the call, and level is
				// passed as its raw handle or a Java null.
				IntPtr native_message = JNIEnv.NewString (message);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (level == null ? IntPtr.Zero : level.Handle);
				__args [1] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onLogMessage_Lcom_britefen_android_sdk_BritefenLog_Level_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Immutable pair of level and message handed to event handlers; either may be null,
		/// exactly as passed in.
		/// </summary>
		public class LogEventArgs : System.EventArgs {
			BritefenLog.Level level;
			string          message;
			public LogEventArgs (BritefenLog.Level level, string message)
			{
				this.level = level;
				this.message = message;
			}
			
			public BritefenLog.Level Level {
				get { return level; }
			}
			public string Message {
				get { return message; }
			}
		}

		/// <summary>
		/// Peer of a Java class under the mono/ prefix that this type creates. Each Java
		/// onLogMessage call on that object reaches OnLogMessage here and is raised to Handler.
		/// </summary>
		[Register ("mono/com/britefen/android/sdk/BritefenLog_LogListenerImplementor")]
		internal sealed class ILogListenerImplementor : Java.Lang.Object, BritefenLog.ILogListener {
			object sender;

			/// <summary>
			/// Creates the Java instance with its no-argument constructor and takes over the local
			/// reference, then finishes construction before storing sender.
			/// </summary>
			public ILogListenerImplementor (object sender)
				: base (JNIEnv.StartCreateInstance ("mono/com/britefen/android/sdk/BritefenLog_LogListenerImplementor", "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef)
			{
				JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
				this.sender = sender;
			}

			/// <summary>
			/// Public field that callers add delegates to or remove them from; it is read once per
			/// callback.
			/// </summary>
			public EventHandler<BritefenLog.LogEventArgs> Handler;

			public void OnLogMessage (BritefenLog.Level level, string message)
			{
				// Copying the field to a local means a handler removed on another thread between
				// the check and the call cannot cause a null invocation.
				var h = Handler;
				if (h != null)
					h (sender, new BritefenLog.LogEventArgs (level, message));
			}

			/// <summary>
			/// True when no delegate is attached; value must not be null, or reading Handler
			/// throws.
			/// </summary>
			internal static bool __IsEmpty (BritefenLog.ILogListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
