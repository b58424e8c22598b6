/*
 * Wraps a Java configuration object over JNI, so managed code can read and change its key,
 * signature, base URL, throttle, log level and storage and logging flags. Each C# member packs its
 * arguments into JniArgumentValue slots, calls the Java method by name and JNI signature through
 * the shared static _members table, and turns the returned reference into a managed string, bool
 * or wrapper object. Each registered Java method also has a static n_ callback and a lazily cached
 * delegate, which its Register attribute names. These let Java calls on a managed subclass reach
 * the overridable C# member. An instance either comes from the public constructor, which builds a
 * new Java object from a key and a signature, or from the protected handle constructor, which
 * wraps an existing Java reference.
 */
using Android.Runtime;
using Java.Lang;
using System;

namespace LandaTra.Android
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Java callable wrapper is emitted for this type, because the
    /// Java class named in the attribute is bound rather than generated; the attribute maps that
    /// JNI class name to this managed class.
    /// </summary>
    [Register("com/britefen/android/sdk/BritefenConfiguration", DoNotGenerateAcw = true)]
    public class BritefenConfiguration : Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle that _members resolved for the bound Java class; `new`
        /// hides the inherited member of the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared _members table to base-class code, so that inherited helpers look up
        /// methods on this Java class rather than on java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Reports the JNI class handle of the bound Java class as the threshold class the binding
        /// runtime uses for this type; it is the same handle class_ref returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Pairs with ThresholdClass by giving the managed type that _members was built for, which
        /// is BritefenConfiguration itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when an existing Java reference must be wrapped, for example a configuration
        /// returned by a setter; transfer says whether this wrapper takes over that JNI reference
        /// or leaves it with the caller.
        /// </summary>
        protected BritefenConfiguration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Registered as the Java constructor that takes two strings, so a Java-side subclass
        /// constructor can be routed here with the same signature.
        /// </summary>
        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe BritefenConfiguration(string britefenKey, string britefenSignature) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already attached to this managed object, so
            // creating a second Java object is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become JNI local references before the call; the finally block deletes
            // them on success and on exception, so repeated construction does not exhaust the
            // local reference table.
            var native_britefenKey = JNIEnv.NewString(britefenKey);
            var native_britefenSignature = JNIEnv.NewString(britefenSignature);
            try
            {
                // Two stack slots match the two String parameters in the constructor signature;
                // their order must stay key first, then signature.
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[2];
                __args[0] = new Java.Interop.JniArgumentValue(native_britefenKey);
                __args[1] = new Java.Interop.JniArgumentValue(native_britefenSignature);
                // StartCreateInstance is given GetType() rather than the fixed class, so a managed
                // subclass gets an instance of its own Java class and not of the base class.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", GetType(), __args);
                // The new local reference is handed to SetHandle with TransferLocalRef, so the
                // wrapper takes ownership of it and binds this managed object to the Java one
                // before the Java constructor runs.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance runs the Java constructor with the same arguments; it has
                // to come after SetHandle, so that callbacks made during construction find this
                // managed peer.
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Deleting the local references here does not affect the Java object, which keeps
                // its own copies of the strings it needs.
                JNIEnv.DeleteLocalRef(native_britefenKey);
                JNIEnv.DeleteLocalRef(native_britefenSignature);
            }
        }

        /// <summary>
        /// Cached bridge delegate for getBritefenKey; it stays null until the runtime first asks
        /// for the handler.
        /// </summary>
        static Delegate cb_getBritefenKey;

#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate once and returns the same instance on every later call; keeping it
        /// in a static field keeps it reachable for as long as Java may call through it.
        /// </summary>
        static Delegate GetGetBritefenKeyHandler()
        {
            if (cb_getBritefenKey == null)
                cb_getBritefenKey = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetBritefenKey);
            return cb_getBritefenKey;
        }

        /// <summary>
        /// Entry point when Java calls getBritefenKey on a managed subclass. DoNotTransfer is used
        /// because the reference belongs to the JNI caller.
        /// </summary>
        static IntPtr n_GetBritefenKey(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string goes back to Java as a new local reference, which Java receives
            // as the return value of getBritefenKey.
            return JNIEnv.NewString(__this.BritefenKey);
        }
#pragma warning restore 0169

        /// <summary>
        /// Virtual so a subclass can override it. Java calls then reach the override through
        /// n_GetBritefenKey.
        /// </summary>
        public virtual unsafe string BritefenKey
        {
            [Register("getBritefenKey", "()Ljava/lang/String;", "GetGetBritefenKeyHandler")]
            get
            {
                // The JNI key is "name.signature", which is how _members finds the method ID;
                // TransferLocalRef lets GetString release the returned local reference once it has
                // copied the text.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getBritefenKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached bridge delegate for getBritefenSignature, filled on first request by the handler
        /// below.
        /// </summary>
        static Delegate cb_getBritefenSignature;

#pragma warning disable 0169
        static Delegate GetGetBritefenSignatureHandler()
        {
            if (cb_getBritefenSignature == null)
                cb_getBritefenSignature = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetBritefenSignature);
            return cb_getBritefenSignature;
        }

        /// <summary>
        /// Finds the managed peer for the Java object, reads its possibly overridden
        /// BritefenSignature and returns it to Java as a new string reference.
        /// </summary>
        static IntPtr n_GetBritefenSignature(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.BritefenSignature);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the signature from the Java object through a virtual call, so a Java-side override
        /// of getBritefenSignature also takes effect.
        /// </summary>
        public virtual unsafe string BritefenSignature
        {
            [Register("getBritefenSignature", "()Ljava/lang/String;", "GetGetBritefenSignatureHandler")]
            get
            {
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getBritefenSignature.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached bridge delegate for getBaseURL; it follows the same create-once pattern as the
        /// other callbacks.
        /// </summary>
        static Delegate cb_getBaseURL;

#pragma warning disable 0169
        static Delegate GetGetBaseURLHandler()
        {
            if (cb_getBaseURL == null)
                cb_getBaseURL = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetBaseURL);
            return cb_getBaseURL;
        }

        /// <summary>
        /// Java-to-managed bridge for getBaseURL; the peer lookup uses DoNotTransfer because the
        /// Java caller still owns native__this.
        /// </summary>
        static IntPtr n_GetBaseURL(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.BaseURL);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the base URL string from the Java object; the local reference holding the result
        /// is released after conversion.
        /// </summary>
        public virtual unsafe string BaseURL
        {
            [Register("getBaseURL", "()Ljava/lang/String;", "GetGetBaseURLHandler")]
            get
            {
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("getBaseURL.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached bridge delegate for getInteractionThrottle.
        /// </summary>
        static Delegate cb_getInteractionThrottle;

#pragma warning disable 0169
        static Delegate GetGetInteractionThrottleHandler()
        {
            if (cb_getInteractionThrottle == null)
                cb_getInteractionThrottle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetInteractionThrottle);
            return cb_getInteractionThrottle;
        }

        static IntPtr n_GetInteractionThrottle(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a fresh local reference to the Long that the managed
            // property returns, and Java receives it as the return value.
            return JNIEnv.ToLocalJniHandle(__this.InteractionThrottle);
        }
#pragma warning restore 0169

        /// <summary>
        /// The value is a boxed java.lang.Long wrapper rather than a C# long, which matches the
        /// ()Ljava/lang/Long; signature and lets the value be null.
        /// </summary>
        public virtual unsafe Java.Lang.Long InteractionThrottle
        {
            [Register("getInteractionThrottle", "()Ljava/lang/Long;", "GetGetInteractionThrottleHandler")]
            get
            {
                // GetObject wraps the returned reference as a Java.Lang.Long and takes ownership
                // of the local reference through TransferLocalRef.
                return Java.Lang.Object.GetObject<Java.Lang.Long>(_members.InstanceMethods.InvokeVirtualObjectMethod("getInteractionThrottle.()Ljava/lang/Long;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached bridge delegate for isTroubleshootingModeEnabled, whose signature takes and
        /// returns no object references beyond this.
        /// </summary>
        static Delegate cb_isTroubleshootingModeEnabled;

#pragma warning disable 0169
        static Delegate GetIsTroubleshootingModeEnabledHandler()
        {
            if (cb_isTroubleshootingModeEnabled == null)
                cb_isTroubleshootingModeEnabled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsTroubleshootingModeEnabled);
            return cb_isTroubleshootingModeEnabled;
        }

        /// <summary>
        /// A JNI boolean maps straight to a C# bool, so this bridge returns the property value
        /// without creating any reference.
        /// </summary>
        static bool n_IsTroubleshootingModeEnabled(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsTroubleshootingModeEnabled;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsTroubleshootingModeEnabled
        {
            [Register("isTroubleshootingModeEnabled", "()Z", "GetIsTroubleshootingModeEnabledHandler")]
            get
            {
                // A primitive boolean result leaves no local reference behind, so unlike the
                // string getters there is nothing to release.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("isTroubleshootingModeEnabled.()Z", this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Cached bridge delegate for getLogLevel.
        /// </summary>
        static Delegate cb_getLogLevel;

#pragma warning disable 0169
        static Delegate GetGetLogLevelHandler()
        {
            if (cb_getLogLevel == null)
                cb_getLogLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLogLevel);
            return cb_getLogLevel;
        }

        static IntPtr n_GetLogLevel(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed LogLevel wrapper to Java as a new local reference to the
            // underlying Java Level object.
            return JNIEnv.ToLocalJniHandle(__this.LogLevel);
        }
#pragma warning restore 0169

        /// <summary>
        /// The `$` in BritefenLog$Level is the JNI separator for a nested class, which is why the
        /// C# type is BritefenLog.Level.
        /// </summary>
        public virtual unsafe BritefenLog.Level LogLevel
        {
            [Register("getLogLevel", "()Lcom/britefen/android/sdk/BritefenLog$Level;", "GetGetLogLevelHandler")]
            get
            {
                return Java.Lang.Object.GetObject<BritefenLog.Level>(_members.InstanceMethods.InvokeVirtualObjectMethod("getLogLevel.()Lcom/britefen/android/sdk/BritefenLog$Level;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached bridge delegate for setBaseURL; the suffix in the name encodes the JNI parameter
        /// type.
        /// </summary>
        static Delegate cb_setBaseURL_Ljava_lang_String_;

#pragma warning disable 0169
        static Delegate GetSetBaseURL_Ljava_lang_String_Handler()
        {
            if (cb_setBaseURL_Ljava_lang_String_ == null)
                cb_setBaseURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetBaseURL_Ljava_lang_String_);
            return cb_setBaseURL_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming URL string is read with DoNotTransfer because Java owns that argument; the
        /// configuration returned by SetBaseURL goes back as a new local reference.
        /// </summary>
        static IntPtr n_SetBaseURL_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_baseURL)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string baseURL = JNIEnv.GetString(native_baseURL, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetBaseURL(baseURL));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns a configuration object, so Java and C# callers can chain further setters on the
        /// result.
        /// </summary>
        [Register("setBaseURL", "(Ljava/lang/String;)Lcom/britefen/android/sdk/BritefenConfiguration;", "GetSetBaseURL_Ljava_lang_String_Handler")]
        public virtual unsafe BritefenConfiguration SetBaseURL(string baseURL)
        {
            // The URL becomes a local reference before the slot is filled; the finally block below
            // deletes it after the Java call, whether or not that call throws.
            var native_baseURL = JNIEnv.NewString(baseURL);
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(native_baseURL);
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setBaseURL.(Ljava/lang/String;)Lcom/britefen/android/sdk/BritefenConfiguration;", this, __args);
                // Wraps the returned Java configuration and takes over its local reference through
                // TransferLocalRef.
                return Java.Lang.Object.GetObject<BritefenConfiguration>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_baseURL);
            }
        }

        /// <summary>
        /// Cached bridge delegate for setEncryption, which returns void and so uses an Action
        /// rather than a Func.
        /// </summary>
        static Delegate cb_setEncryption_Lcom_britefen_android_sdk_Encryption_;

#pragma warning disable 0169
        static Delegate GetSetEncryption_Lcom_britefen_android_sdk_Encryption_Handler()
        {
            if (cb_setEncryption_Lcom_britefen_android_sdk_Encryption_ == null)
                cb_setEncryption_Lcom_britefen_android_sdk_Encryption_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetEncryption_Lcom_britefen_android_sdk_Encryption_);
            return cb_setEncryption_Lcom_britefen_android_sdk_Encryption_;
        }

        static void n_SetEncryption_Lcom_britefen_android_sdk_Encryption_(IntPtr jnienv, IntPtr native__this, IntPtr native_encryption)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Java object is wrapped as the managed IEncryption interface, so the
            // managed SetEncryption receives the same parameter type a C# caller would pass.
            IEncryption encryption = Java.Lang.Object.GetObject<IEncryption>(native_encryption, JniHandleOwnership.DoNotTransfer);
            __this.SetEncryption(encryption);
        }
#pragma warning restore 0169

        [Register("setEncryption", "(Lcom/britefen/android/sdk/Encryption;)V", "GetSetEncryption_Lcom_britefen_android_sdk_Encryption_Handler")]
        public virtual unsafe void SetEncryption(IEncryption encryption)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            // A null argument becomes a zero handle, which Java sees as null; otherwise the
            // interface is cast to Java.Lang.Object to read its handle, so a non-null
            // implementation must derive from Java.Lang.Object, or the cast throws.
            __args[0] = new Java.Interop.JniArgumentValue(encryption == null ? IntPtr.Zero : ((global::Java.Lang.Object)encryption).Handle);
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEncryption.(Lcom/britefen/android/sdk/Encryption;)V", this, __args);
            }
            finally
            {
                // KeepAlive keeps the encryption wrapper reachable until the Java call has
                // returned, so the handle passed in the slot stays valid throughout the call.
                global::System.GC.KeepAlive(encryption);
            }
        }

        /// <summary>
        /// Cached bridge delegate for setLogLevel.
        /// </summary>
        static Delegate cb_setLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_;

#pragma warning disable 0169
        static Delegate GetSetLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_Handler()
        {
            if (cb_setLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_ == null)
                cb_setLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_);
            return cb_setLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_;
        }

        static IntPtr n_SetLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_(IntPtr jnienv, IntPtr native__this, IntPtr native_logLevel)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java Level constant without taking ownership, then returns
            // whatever SetLogLevel returns as a new local reference.
            BritefenLog.Level logLevel = Java.Lang.Object.GetObject<BritefenLog.Level>(native_logLevel, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetLogLevel(logLevel));
            return __ret;
        }
#pragma warning restore 0169

        [Register("setLogLevel", "(Lcom/britefen/android/sdk/BritefenLog$Level;)Lcom/britefen/android/sdk/BritefenConfiguration;", "GetSetLogLevel_Lcom_britefen_android_sdk_BritefenLog_Level_Handler")]
        public virtual unsafe BritefenConfiguration SetLogLevel(BritefenLog.Level logLevel)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            // Casting to object makes the null test a plain reference comparison, without any
            // equality operator the wrapper type may define.
            __args[0] = new Java.Interop.JniArgumentValue((object)logLevel == null ? IntPtr.Zero : ((global::Java.Lang.Object)logLevel).Handle);
            try
            {
                // The returned configuration reference is wrapped with TransferLocalRef, as in
                // SetBaseURL, so the setter can be chained.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setLogLevel.(Lcom/britefen/android/sdk/BritefenLog$Level;)Lcom/britefen/android/sdk/BritefenConfiguration;", this, __args);
                return Java.Lang.Object.GetObject<BritefenConfiguration>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Level wrapper alive until the Java call has returned, so its handle
                // stays valid while Java reads it.
                global::System.GC.KeepAlive(logLevel);
            }
        }

        /// <summary>
        /// Cached bridge delegate for setRatingInteractionThrottle.
        /// </summary>
        static Delegate cb_setRatingInteractionThrottle_Ljava_lang_Long_;

#pragma warning disable 0169
        static Delegate GetSetRatingInteractionThrottle_Ljava_lang_Long_Handler()
        {
            if (cb_setRatingInteractionThrottle_Ljava_lang_Long_ == null)
                cb_setRatingInteractionThrottle_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetRatingInteractionThrottle_Ljava_lang_Long_);
            return cb_setRatingInteractionThrottle_Ljava_lang_Long_;
        }

        static void n_SetRatingInteractionThrottle_Ljava_lang_Long_(IntPtr jnienv, IntPtr native__this, IntPtr native_interactionThrottle)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The throttle arrives as a Java Long object and is wrapped without ownership before
            // being passed to the managed setter.
            Java.Lang.Long interactionThrottle = Java.Lang.Object.GetObject<Java.Lang.Long>(native_interactionThrottle, JniHandleOwnership.DoNotTransfer);
            __this.SetRatingInteractionThrottle(interactionThrottle);
        }
#pragma warning restore 0169

        [Register("setRatingInteractionThrottle", "(Ljava/lang/Long;)V", "GetSetRatingInteractionThrottle_Ljava_lang_Long_Handler")]
        public virtual unsafe void SetRatingInteractionThrottle(Java.Lang.Long interactionThrottle)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            // A null Long is passed to Java as a zero handle; a non-null one is passed as the
            // handle of its wrapper.
            __args[0] = new Java.Interop.JniArgumentValue((object)interactionThrottle == null ? IntPtr.Zero : ((global::Java.Lang.Object)interactionThrottle).Handle);
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRatingInteractionThrottle.(Ljava/lang/Long;)V", this, __args);
            }
            finally
            {
                // KeepAlive holds the Long wrapper until the call has finished, so its handle
                // cannot be released mid-call.
                global::System.GC.KeepAlive(interactionThrottle);
            }
        }

        /// <summary>
        /// Cached bridge delegate for setShouldCollectAndroidIdOnPreOreoTargets; the trailing _Z
        /// marks the single boolean parameter.
        /// </summary>
        static Delegate cb_setShouldCollectAndroidIdOnPreOreoTargets_Z;

#pragma warning disable 0169
        /// <summary>
        /// Marking the handler and its callback Obsolete lets them refer to the obsolete public
        /// method without raising obsolete-use warnings.
        /// </summary>
        [global::System.Obsolete]
        static Delegate GetSetShouldCollectAndroidIdOnPreOreoTargets_ZHandler()
        {
            if (cb_setShouldCollectAndroidIdOnPreOreoTargets_Z == null)
                cb_setShouldCollectAndroidIdOnPreOreoTargets_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetShouldCollectAndroidIdOnPreOreoTargets_Z);
            return cb_setShouldCollectAndroidIdOnPreOreoTargets_Z;
        }

        [global::System.Obsolete]
        static void n_SetShouldCollectAndroidIdOnPreOreoTargets_Z(IntPtr jnienv, IntPtr native__this, bool shouldCollectAndroidIdOnPreOreoTargets)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetShouldCollectAndroidIdOnPreOreoTargets(shouldCollectAndroidIdOnPreOreoTargets);
        }
#pragma warning restore 0169

        /// <summary>
        /// C# callers of this setter get an obsolete warning with the message "deprecated".
        /// </summary>
        [global::System.Obsolete(@"deprecated")]
        [Register("setShouldCollectAndroidIdOnPreOreoTargets", "(Z)V", "GetSetShouldCollectAndroidIdOnPreOreoTargets_ZHandler")]
        public virtual unsafe void SetShouldCollectAndroidIdOnPreOreoTargets(bool shouldCollectAndroidIdOnPreOreoTargets)
        {
            // The bool is passed by value, so no references are created and no try/finally cleanup
            // is needed.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(shouldCollectAndroidIdOnPreOreoTargets);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setShouldCollectAndroidIdOnPreOreoTargets.(Z)V", this, __args);
        }

        /// <summary>
        /// Cached bridge delegate for setShouldEncryptStorage.
        /// </summary>
        static Delegate cb_setShouldEncryptStorage_Z;

#pragma warning disable 0169
        static Delegate GetSetShouldEncryptStorage_ZHandler()
        {
            if (cb_setShouldEncryptStorage_Z == null)
                cb_setShouldEncryptStorage_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetShouldEncryptStorage_Z);
            return cb_setShouldEncryptStorage_Z;
        }

        static void n_SetShouldEncryptStorage_Z(IntPtr jnienv, IntPtr native__this, bool shouldEncryptStorage)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetShouldEncryptStorage(shouldEncryptStorage);
        }
#pragma warning restore 0169

        [Register("setShouldEncryptStorage", "(Z)V", "GetSetShouldEncryptStorage_ZHandler")]
        public virtual unsafe void SetShouldEncryptStorage(bool shouldEncryptStorage)
        {
            // Passes the flag as one primitive argument; nothing needs to be kept alive or deleted
            // after the call.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(shouldEncryptStorage);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setShouldEncryptStorage.(Z)V", this, __args);
        }

        /// <summary>
        /// Cached bridge delegate for setShouldSanitizeLogMessages.
        /// </summary>
        static Delegate cb_setShouldSanitizeLogMessages_Z;

#pragma warning disable 0169
        static Delegate GetSetShouldSanitizeLogMessages_ZHandler()
        {
            if (cb_setShouldSanitizeLogMessages_Z == null)
                cb_setShouldSanitizeLogMessages_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetShouldSanitizeLogMessages_Z);
            return cb_setShouldSanitizeLogMessages_Z;
        }

        static void n_SetShouldSanitizeLogMessages_Z(IntPtr jnienv, IntPtr native__this, bool shouldSanitizeLogMessages)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetShouldSanitizeLogMessages(shouldSanitizeLogMessages);
        }
#pragma warning restore 0169

        [Register("setShouldSanitizeLogMessages", "(Z)V", "GetSetShouldSanitizeLogMessages_ZHandler")]
        public virtual unsafe void SetShouldSanitizeLogMessages(bool shouldSanitizeLogMessages)
        {
            // Same single-boolean call pattern as SetShouldEncryptStorage, with no references to
            // release afterwards.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(shouldSanitizeLogMessages);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setShouldSanitizeLogMessages.(Z)V", this, __args);
        }

        /// <summary>
        /// Cached bridge delegate for setTroubleshootingModeEnabled; unlike the other boolean
        /// setters, this Java method returns a configuration, so the delegate is a Func.
        /// </summary>
        static Delegate cb_setTroubleshootingModeEnabled_Z;

#pragma warning disable 0169
        static Delegate GetSetTroubleshootingModeEnabled_ZHandler()
        {
            if (cb_setTroubleshootingModeEnabled_Z == null)
                cb_setTroubleshootingModeEnabled_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetTroubleshootingModeEnabled_Z);
            return cb_setTroubleshootingModeEnabled_Z;
        }

        static IntPtr n_SetTroubleshootingModeEnabled_Z(IntPtr jnienv, IntPtr native__this, bool troubleshootingModeEnabled)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the configuration from the managed setter to Java as a new local reference,
            // which lets Java callers chain.
            return JNIEnv.ToLocalJniHandle(__this.SetTroubleshootingModeEnabled(troubleshootingModeEnabled));
        }
#pragma warning restore 0169

        [Register("setTroubleshootingModeEnabled", "(Z)Lcom/britefen/android/sdk/BritefenConfiguration;", "GetSetTroubleshootingModeEnabled_ZHandler")]
        public virtual unsafe BritefenConfiguration SetTroubleshootingModeEnabled(bool troubleshootingModeEnabled)
        {
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(troubleshootingModeEnabled);
            // No argument reference is created, so no finally block is needed; the returned
            // configuration is wrapped and its local reference taken over.
            return Java.Lang.Object.GetObject<BritefenConfiguration>(_members.InstanceMethods.InvokeVirtualObjectMethod("setTroubleshootingModeEnabled.(Z)Lcom/britefen/android/sdk/BritefenConfiguration;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached bridge delegate for shouldCollectAndroidIdOnPreOreoTargets.
        /// </summary>
        static Delegate cb_shouldCollectAndroidIdOnPreOreoTargets;

#pragma warning disable 0169
        [global::System.Obsolete]
        static Delegate GetShouldCollectAndroidIdOnPreOreoTargetsHandler()
        {
            if (cb_shouldCollectAndroidIdOnPreOreoTargets == null)
                cb_shouldCollectAndroidIdOnPreOreoTargets = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_ShouldCollectAndroidIdOnPreOreoTargets);
            return cb_shouldCollectAndroidIdOnPreOreoTargets;
        }

        [global::System.Obsolete]
        static bool n_ShouldCollectAndroidIdOnPreOreoTargets(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer and returns its possibly overridden flag directly as a JNI
            // boolean.
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShouldCollectAndroidIdOnPreOreoTargets();
        }
#pragma warning restore 0169

        [global::System.Obsolete(@"deprecated")]
        [Register("shouldCollectAndroidIdOnPreOreoTargets", "()Z", "GetShouldCollectAndroidIdOnPreOreoTargetsHandler")]
        public virtual unsafe bool ShouldCollectAndroidIdOnPreOreoTargets()
        {
            // Reads the deprecated flag from the Java object; the primitive result needs no
            // reference cleanup.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("shouldCollectAndroidIdOnPreOreoTargets.()Z", this, null);
            return __rm;
        }

        /// <summary>
        /// Cached bridge delegate for shouldEncryptStorage.
        /// </summary>
        static Delegate cb_shouldEncryptStorage;

#pragma warning disable 0169
        static Delegate GetShouldEncryptStorageHandler()
        {
            if (cb_shouldEncryptStorage == null)
                cb_shouldEncryptStorage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_ShouldEncryptStorage);
            return cb_shouldEncryptStorage;
        }

        /// <summary>
        /// Returns the managed peer's ShouldEncryptStorage result straight to Java.
        /// </summary>
        static bool n_ShouldEncryptStorage(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShouldEncryptStorage();
        }
#pragma warning restore 0169

        [Register("shouldEncryptStorage", "()Z", "GetShouldEncryptStorageHandler")]
        public virtual unsafe bool ShouldEncryptStorage()
        {
            // Queries the Java flag through a virtual call, so a Java-side override of
            // shouldEncryptStorage also applies.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("shouldEncryptStorage.()Z", this, null);
            return __rm;
        }

        /// <summary>
        /// Cached bridge delegate for shouldSanitizeLogMessages.
        /// </summary>
        static Delegate cb_shouldSanitizeLogMessages;

#pragma warning disable 0169
        static Delegate GetShouldSanitizeLogMessagesHandler()
        {
            if (cb_shouldSanitizeLogMessages == null)
                cb_shouldSanitizeLogMessages = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_ShouldSanitizeLogMessages);
            return cb_shouldSanitizeLogMessages;
        }

        /// <summary>
        /// Returns the managed peer's ShouldSanitizeLogMessages result straight to Java.
        /// </summary>
        static bool n_ShouldSanitizeLogMessages(IntPtr jnienv, IntPtr native__this)
        {
            BritefenConfiguration __this = Java.Lang.Object.GetObject<BritefenConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShouldSanitizeLogMessages();
        }
#pragma warning restore 0169

        [Register("shouldSanitizeLogMessages", "()Z", "GetShouldSanitizeLogMessagesHandler")]
        public virtual unsafe bool ShouldSanitizeLogMessages()
        {
            // Reads the Java flag as a primitive boolean, so no reference is left to release.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("shouldSanitizeLogMessages.()Z", this, null);
            return __rm;
        }

        /// <summary>
        /// Built once per type from the JNI class name and the managed type; the constructor and
        /// every getter and setter resolve their Java method IDs through it by "name.signature"
        /// keys.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/britefen/android/sdk/BritefenConfiguration", typeof(BritefenConfiguration));
    }
}
