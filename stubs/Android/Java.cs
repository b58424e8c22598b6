// Stand-in for Mono.Android: Java.Lang, Java.IO, Java.Security, Javax.Net.Ssl and Java.Interop.
// A Java object is a plain managed object with a handle in the stand-in JNIEnv table.
using System;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable { }

    /// <summary>
    /// JavaCast here casts with as, so an object of another type gives null. The Java.Interop
    /// JavaCast checks the cast with the Java runtime and throws InvalidCastException instead.
    /// </summary>
    public static class JavaObjectExtensions
    {
        /// <summary>The object as the bound type, or null when it is not one.</summary>
        public static TResult JavaCast<TResult>(this Android.Runtime.IJavaObject instance) where TResult : class, Android.Runtime.IJavaObject => instance as TResult;
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        readonly long bits;
        public JniArgumentValue(IntPtr handle) { bits = handle.ToInt64(); }
        public JniArgumentValue(bool value) { bits = value ? 1 : 0; }
        public JniArgumentValue(int value) { bits = value; }
        public JniArgumentValue(long value) { bits = value; }
        public JniArgumentValue(float value) { bits = BitConverter.SingleToInt32Bits(value); }
        public JniArgumentValue(double value) { bits = BitConverter.DoubleToInt64Bits(value); }
        public override string ToString() => bits.ToString();
    }

    public sealed class JniPeerType
    {
        internal JniPeerType(string name) { Name = name; PeerReference = new JniObjectReference(JNIEnv.Store(name)); }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    /// <summary>Java calls: there is no Java side, so each answers its return type's default.</summary>
    public sealed unsafe class JniInstanceMethods
    {
        public JniObjectReference StartCreateInstance(string signature, Type declaringType, JniArgumentValue* parameters) => new JniObjectReference(IntPtr.Zero);
        public void FinishCreateInstance(string signature, IJavaPeerable self, JniArgumentValue* parameters) { }
        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
        public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
        public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
        public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
    }

    public sealed unsafe class JniStaticMethods
    {
        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
        public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
        public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
    }

    public sealed class JniStaticFields
    {
        public JniObjectReference GetObjectValue(string encodedMember) => default;
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniPeerType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
        }
        public JniPeerType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods();
        public JniStaticMethods StaticMethods { get; } = new JniStaticMethods();
        public JniStaticFields StaticFields { get; } = new JniStaticFields();
    }
}

namespace Android.Runtime
{
    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class Extensions
    {
        /// <summary>
        /// JavaCast gives null for an object of another type, where the Mono.Android JavaCast
        /// throws InvalidCastException.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => instance as TResult;
    }
}

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    public static class CharSequenceExtensions
    {
        /// <summary>The char at the index of the sequence's text.</summary>
        public static char CharAt(this ICharSequence sequence, int index) => sequence.ToString()[index];
    }

    public static class Character
    {
        public static bool IsDigit(char ch) => char.IsDigit(ch);
    }

    public static class Math
    {
        /// <summary>The closest int, halves rounding up (floor of value + 0.5).</summary>
        public static int Round(float value) => (int)System.Math.Floor(value + 0.5f);
    }

    /// <summary>A thread as Java sees it; its id is the managed thread's.</summary>
    public class Thread : Object
    {
        readonly System.Threading.Thread thread;

        public Thread(System.Threading.Thread thread) { this.thread = thread; }

        public static Thread CurrentThread() => new Thread(System.Threading.Thread.CurrentThread);

        public long Id => thread.ManagedThreadId;
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public class Object : IJavaObject, Java.Interop.IJavaPeerable
    {
        static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object() { Handle = JNIEnv.Store(this); }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
            if (handle != IntPtr.Zero)
                JNIEnv.Rebind(handle, this);
        }

        public IntPtr Handle { get; private set; }

        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static explicit operator int(Object value) => ((Integer)value).IntValue();

        public virtual Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value != IntPtr.Zero ? value : JNIEnv.Store(this);
        }

        /// <summary>
        /// GetObject only finds objects already in the JNIEnv table and gives null for any other
        /// handle. Mono.Android instead builds a managed wrapper for a live Java object it has not
        /// seen yet.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            var value = JNIEnv.Lookup(handle) as T;
            if (transfer != JniHandleOwnership.DoNotTransfer && value == null)
                JNIEnv.Release(handle);
            return value;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.Release(Handle);
            Handle = IntPtr.Zero;
        }
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? string.Empty; }
        public override string ToString() => value;
    }

    public sealed class Boolean : Object
    {
        public Boolean(bool value) { Value = value; }
        public bool Value { get; }
        public bool BooleanValue() => Value;
        public override string ToString() => Value ? "true" : "false";
    }

    public sealed class Integer : Object
    {
        public Integer(int value) { Value = value; }
        public int Value { get; }
        public int IntValue() => Value;
        public override string ToString() => Value.ToString();
        public override bool Equals(object obj) => obj is Integer other && other.Value == Value;
        public override int GetHashCode() => Value;
    }

    public sealed class Long : Object
    {
        public Long(long value) { Value = value; }
        public long Value { get; }
        public long LongValue() => Value;
        public override string ToString() => Value.ToString();
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action action) { this.action = action; }
        public void Run() => action?.Invoke();
    }

    public class Throwable : System.Exception, IJavaObject, Java.Interop.IJavaPeerable
    {
        public Throwable() { Handle = JNIEnv.Store(this); }
        public Throwable(string message) : base(message) { Handle = JNIEnv.Store(this); }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; }
        public void Dispose() => JNIEnv.Release(Handle);
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class IllegalStateException : Exception
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public string Path { get; }
        /// <summary>
        /// GetFullPath resolves against the process's working directory and collapses . and ..
        /// segments. java.io.File.getAbsolutePath keeps those segments as written.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }
}

namespace Java.Security
{
    public interface IPublicKey : Android.Runtime.IJavaObject
    {
        byte[] GetEncoded();
    }
}

namespace Java.Security.Cert
{
    /// <summary>A certificate of the server's chain; the pinning check reads its public key.</summary>
    public abstract class Certificate : Java.Lang.Object
    {
        public abstract Java.Security.IPublicKey PublicKey { get; }
    }
}
