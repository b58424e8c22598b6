// Stand-in for Mono.Android: Android.Runtime (registration attributes, the JNI environment, resource ids).
// There is no Java VM here: JNIEnv keeps a plain handle table of the managed values handed to it and
// answers every Java call with the default value of its return type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.ReturnValue | AttributeTargets.Parameter)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>The plain JNI environment: a handle table in place of the Java VM.</summary>
    public static class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object>();
        static long next = 0x1000;

        internal static IntPtr Store(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (values)
            {
                var handle = new IntPtr(next += 4);
                values[handle] = value;
                return handle;
            }
        }

        internal static object Lookup(IntPtr handle)
        {
            lock (values)
                return handle != IntPtr.Zero && values.TryGetValue(handle, out var value) ? value : null;
        }

        internal static void Rebind(IntPtr handle, object value)
        {
            lock (values)
                if (!values.TryGetValue(handle, out var old) || old is Placeholder)
                    values[handle] = value;
        }

        sealed class Placeholder { }

        internal static void Release(IntPtr handle)
        {
            lock (values)
                values.Remove(handle);
        }

        public static IntPtr NewString(string text) => Store(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = Lookup(handle) as string;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Release(handle);
            return text;
        }

        public static IntPtr NewArray<T>(T[] array) => Store(array);

        public static void CopyArray<T>(IntPtr handle, T[] destination)
        {
            if (Lookup(handle) is T[] source && destination != null)
                Array.Copy(source, destination, Math.Min(source.Length, destination.Length));
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var array = Lookup(handle) as Array;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Release(handle);
            if (array == null)
                return null;
            var result = Array.CreateInstance(elementType, array.Length);
            Array.Copy(array, result, array.Length);
            return result;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static void DeleteLocalRef(IntPtr handle) { }
        public static void DeleteGlobalRef(IntPtr handle) { }
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            var value = Lookup(handle);
            return value == null ? IntPtr.Zero : Store(value.GetType());
        }

        public static string GetClassNameFromInstance(IntPtr handle) => Lookup(handle)?.GetType().FullName;

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            var value = Lookup(handle);
            return value != null && (!(Lookup(klass) is Type type) || type.IsInstanceOfType(value));
        }

        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => IntPtr.Zero;

        public static void CallVoidMethod(IntPtr handle, IntPtr method) { }
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) { }

        /// <summary>A new handle for the object about to be made; its constructor takes it over.</summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args) => Store(new Placeholder());
        public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] args) { }
    }

    public struct JValue
    {
        readonly long bits;
        public JValue(IntPtr handle) { bits = handle.ToInt64(); }
        public JValue(bool value) { bits = value ? 1 : 0; }
        public JValue(int value) { bits = value; }
        public JValue(long value) { bits = value; }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate callback) => callback;
    }

    /// <summary>Which assembly's Resource class is the application's, as Xamarin marks it.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    /// <summary>
    /// Resource ids. UpdateIdValues copies the application's ids by name into every library's
    /// Resource class (as Xamarin does at start); the lookups map an id back to its name.
    /// </summary>
    public static class ResourceIdManager
    {
        static bool updated;
        static readonly object gate = new object();

        public static void UpdateIdValues()
        {
            lock (gate)
            {
                if (updated)
                    return;
                updated = true;
                var app = ApplicationResourceType();
                if (app == null)
                    return;
                var update = app.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                if (update != null)
                {
                    update.Invoke(null, null);
                    return;
                }
                foreach (var library in ResourceTypes().Where(t => t != app))
                    foreach (var appGroup in app.GetNestedTypes())
                    {
                        var libraryGroup = library.GetNestedType(appGroup.Name, BindingFlags.Public | BindingFlags.NonPublic);
                        if (libraryGroup == null)
                            continue;
                        foreach (var field in libraryGroup.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            var source = appGroup.GetField(field.Name, BindingFlags.Public | BindingFlags.Static);
                            if (source != null && !field.IsInitOnly && !field.IsLiteral && source.FieldType == field.FieldType)
                                field.SetValue(null, source.GetValue(null));
                        }
                    }
            }
        }

        static Type ApplicationResourceType()
        {
            // The running application's own assembly first: a process may have several apps loaded.
            var running = Android.App.Application.Context?.GetType().Assembly;
            var own = running?.GetCustomAttribute<ResourceDesignerAttribute>();
            if (own != null && own.IsApplication)
                return running.GetType(own.FullName);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
                if (designer != null && designer.IsApplication)
                    return assembly.GetType(designer.FullName);
            }
            return null;
        }

        internal static IEnumerable<Type> ResourceTypes()
        {
            var app = ApplicationResourceType();
            if (app != null)
                yield return app;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                    continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                    if (type.Name == "Resource" && type != app && type.GetNestedTypes().Length > 0)
                        yield return type;
            }
        }

        /// <summary>The name of a resource id within a group ("Layout", "Id", "String", ...).</summary>
        public static string GetName(string group, int id)
        {
            foreach (var type in ResourceTypes())
            {
                var nested = type.GetNestedType(group, BindingFlags.Public | BindingFlags.NonPublic);
                var field = nested?.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id);
                // The platform's own names (android.R) are Java's: Hint is android:hint.
                if (field != null)
                    return type == typeof(Android.Resource) && group == "Attribute" ? char.ToLowerInvariant(field.Name[0]) + field.Name.Substring(1) : field.Name;
            }
            return null;
        }

        /// <summary>The id of a named resource within a group; 0 when no Resource class holds it.</summary>
        public static int GetId(string group, string name)
        {
            foreach (var type in ResourceTypes())
            {
                var field = type.GetNestedType(group, BindingFlags.Public | BindingFlags.NonPublic)?
                    .GetField(name, BindingFlags.Public | BindingFlags.Static);
                if (field != null && field.FieldType == typeof(int))
                    return (int)field.GetValue(null);
            }
            return 0;
        }

        static readonly List<string> directories = new List<string>();

        /// <summary>Adds a Resources folder (holding layout/, values/) the inflater searches.</summary>
        public static void AddResourceDirectory(string path)
        {
            lock (directories)
                if (!directories.Contains(path))
                    directories.Add(path);
        }

        /// <summary>The XML text of a resource file, e.g. ("layout", "item_view"), or null.</summary>
        public static string ReadResourceFile(string folder, string name) => ReadResourceFiles(folder, name).FirstOrDefault();

        /// <summary>Every copy of a resource file, the application's first (its resources override the libraries').</summary>
        public static IEnumerable<string> ReadResourceFiles(string folder, string name)
        {
            string[] paths;
            lock (directories)
                paths = directories.Select(d => System.IO.Path.Combine(d, folder, name + ".xml")).Where(System.IO.File.Exists).ToArray();
            foreach (var path in paths)
                yield return System.IO.File.ReadAllText(path);
            var suffixes = new[] { "." + folder + "." + name + ".xml", "/" + folder + "/" + name + ".xml", "\\" + folder + "\\" + name + ".xml" };
            var app = ApplicationResourceType()?.Assembly;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).OrderBy(a => a == app ? 0 : 1).ToArray();
            foreach (var assembly in assemblies)
            {
                var resource = assembly.GetManifestResourceNames().FirstOrDefault(n => suffixes.Any(s => n.EndsWith(s, StringComparison.OrdinalIgnoreCase)));
                if (resource == null)
                    continue;
                using (var reader = new System.IO.StreamReader(assembly.GetManifestResourceStream(resource)))
                    yield return reader.ReadToEnd();
            }
        }
    }
}
