// Stand-in for Mono.Android: Android.Content, Android.Content.Res, Android.Content.PM, Android.OS,
// Android.Util, Android.Net, Android.Provider. Contexts, intents and bundles are plain objects;
// starting an activity goes to the host hook (Android.App.ActivityHost).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string ClipboardService = "clipboard";

        readonly Dictionary<string, object> services = new Dictionary<string, object>();

        protected Context() { }
        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual Res.Resources Resources => Res.Resources.System;
        /// <summary>
        /// Each read builds a new Theme, so a style applied through ApplyStyle on one read is gone
        /// on the next; Android returns the same theme object for a context.
        /// </summary>
        public virtual Res.Resources.Theme Theme => Resources.NewTheme();
        public virtual Context ApplicationContext => Android.App.Application.Context;
        /// <summary>
        /// Empty body, so the theme id is ignored, unlike Android, which switches the context's
        /// theme.
        /// </summary>
        public virtual void SetTheme(int resid) { }
        public virtual string PackageName => Android.App.Application.Context is { } application && application != this ? application.PackageName : "app";
        public virtual PM.PackageManager PackageManager { get; } = new PM.PackageManager();
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        public virtual object GetSystemService(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                {
                    // Only the layout inflater and input method services exist here. Location,
                    // notification, clipboard and any other name give null, which is then cached,
                    // whereas Android returns the matching manager.
                    service = name switch
                    {
                        LayoutInflaterService => new Android.Views.LayoutInflater(this),
                        InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                        _ => null,
                    };
                    services[name] = service;
                }
                return service;
            }
        }

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Resources.GetDrawable(id, Theme);
        public Android.Graphics.Color GetColor(int id) => Resources.GetColor(id, Theme);

        public Res.TypedArray ObtainStyledAttributes(int[] attrs) => Theme.ObtainStyledAttributes(attrs);
        /// <summary>
        /// The theme is not consulted, so only values written on the element are seen, unlike
        /// Android, which falls back to theme values.
        /// </summary>
        public Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) => new Res.TypedArray(set, attrs);
        /// <summary>
        /// defStyleAttr and defStyleRes are ignored, unlike Android, which fills unset attributes
        /// from those default styles.
        /// </summary>
        public Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new Res.TypedArray(set, attrs);

        public virtual void StartActivity(Intent intent) => Android.App.ActivityHost.Start(this, intent, null);
        public virtual void StartActivity(Intent intent, Android.OS.Bundle options) => Android.App.ActivityHost.Start(this, intent, options);
        public virtual void SendBroadcast(Intent intent) => Android.App.ActivityHost.Current?.SendBroadcast(this, intent);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
        protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public Context BaseContext { get; private set; }
        public override Res.Resources Resources => BaseContext?.Resources ?? base.Resources;
    }

    public interface IDialogInterface : IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTop = 0x04000000,
        ClearTask = 0x00008000,
        SingleTop = 0x20000000,
        NoHistory = 0x40000000,
        BroughtToFront = 0x00400000,
        ReorderToFront = 0x00020000,
        NoAnimation = 0x00010000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// packageContext is ignored and only the type is kept, whereas Android also takes the
        /// component's package from that context.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }
        /// <summary>
        /// Type, Package and Categories are not copied, unlike Android's copy constructor, which
        /// carries them over.
        /// </summary>
        public Intent(Intent other)
        {
            Action = other.Action; Data = other.Data; Component = other.Component; Flags = other.Flags;
            Extras = other.Extras == null ? null : new Android.OS.Bundle(other.Extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        /// <summary>The activity type the intent names, or null for an implicit intent.</summary>
        public Type Component { get; set; }
        public ActivityFlags Flags { get; set; }
        public Android.OS.Bundle Extras { get; private set; }
        public string Type { get; set; }
        public ICollection<string> Categories { get; } = new List<string>();

        Android.OS.Bundle EnsureExtras() => Extras ??= new Android.OS.Bundle();

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri uri) { Data = uri; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetPackage(string package) { Package = package; return this; }
        public string Package { get; set; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }

        public Intent PutExtra(string name, string value) { EnsureExtras().PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { EnsureExtras().PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { EnsureExtras().PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { EnsureExtras().PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, double value) { EnsureExtras().PutDouble(name, value); return this; }
        public Intent PutExtra(string name, Android.OS.Bundle value) { EnsureExtras().PutBundle(name, value); return this; }
        public Intent PutExtras(Android.OS.Bundle extras) { EnsureExtras().PutAll(extras); return this; }

        public bool HasExtra(string name) => Extras?.ContainsKey(name) == true;
        public string GetStringExtra(string name) => Extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => Extras == null ? defaultValue : Extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => Extras == null ? defaultValue : Extras.GetLong(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras == null ? defaultValue : Extras.GetBoolean(name, defaultValue);
        public Android.OS.Bundle GetBundleExtra(string name) => Extras?.GetBundle(name);
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Actions.Add(action); }
        public IList<string> Actions { get; } = new List<string>();
        public void AddAction(string action) => Actions.Add(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, FullSensor = 10 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400, KeyboardHidden = 0x20, Keyboard = 0x10, Locale = 0x4, UiMode = 0x200, SmallestScreenSize = 0x800, ScreenLayout = 0x100, Density = 0x1000 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public long LongVersionCode { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags { Activities = 1, MetaData = 128 }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureCamera = "android.hardware.camera";
        public const string FeatureLocation = "android.hardware.location";

        /// <summary>The device has a camera and location.</summary>
        public bool HasSystemFeature(string name) => name == FeatureCamera || name == FeatureLocation;

        /// <summary>The intent that starts a package's launcher activity: the running app's, found by its [Activity(MainLauncher = true)].</summary>
        public Intent GetLaunchIntentForPackage(string packageName) => new Intent(Intent.ActionMain)
        {
            Package = packageName,
            Categories = { Intent.CategoryLauncher },
            Component = packageName == Android.App.Application.Context?.PackageName
                ? Android.App.Application.Context.GetType().Assembly.GetTypes().FirstOrDefault(t => (Attribute.GetCustomAttribute(t, typeof(Android.App.ActivityAttribute)) as Android.App.ActivityAttribute)?.MainLauncher == true)
                : null,
        };

        /// <summary>
        /// Every package name gets version "1.0" and code 1, and flags are ignored, unlike Android,
        /// which throws NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
            => new PackageInfo { PackageName = packageName, VersionName = "1.0", LongVersionCode = 1 };
    }
}

namespace Android.Content.Res
{
    /// <summary>Resources: strings and colours come from the app's values XML when it is found.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        public Theme NewTheme() => new Theme(this);

        /// <summary>
        /// An unknown id gives an empty string, unlike Android, which throws
        /// Resources.NotFoundException.
        /// </summary>
        public string GetString(int id) => Values.Lookup("string", id) ?? Android.Runtime.ResourceIdManager.GetName("String", id) ?? string.Empty;

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            var format = GetString(id);
            var args = Array.ConvertAll(formatArgs ?? new Java.Lang.Object[0], a => (object)a?.ToString());
            return string.Format(Values.ToNetFormat(format), args);
        }

        /// <summary>
        /// The quantity is ignored, so no plural form is chosen, unlike Android, which picks the
        /// form that matches the count.
        /// </summary>
        public string GetQuantityString(int id, int quantity, params Java.Lang.Object[] formatArgs) => GetString(id, formatArgs);

        /// <summary>
        /// The theme is ignored, and an unknown id parses "#000000" (black) instead of throwing
        /// Resources.NotFoundException as Android does.
        /// </summary>
        public Android.Graphics.Color GetColor(int id, Theme theme) => Android.Graphics.Color.ParseColor(Values.Lookup("color", id) ?? "#000000");
        public Android.Graphics.Color GetColor(int id) => GetColor(id, null);

        public float GetDimension(int id) => Values.ParseDimension(Values.Lookup("dimen", id), DisplayMetrics.Density);
        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
        public int GetDimensionPixelOffset(int id) => (int)GetDimension(id);
        /// <summary>Fills <paramref name="outValue"/> with a dimension resource; a unitless (float) one is also read as <see cref="Android.Util.TypedValue.Float"/>.</summary>
        public void GetValue(int id, Android.Util.TypedValue outValue, bool resolveRefs)
        {
            var text = Values.Lookup("dimen", id);
            outValue.ResourceId = id;
            outValue.Data = (int)Values.ParseDimension(text, DisplayMetrics.Density);
            outValue.Float = float.TryParse(text, global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : 0f;
        }
        /// <summary>
        /// A missing or non-numeric value gives 0 instead of throwing Resources.NotFoundException
        /// as Android does.
        /// </summary>
        public int GetInteger(int id) => int.TryParse(Values.Lookup("integer", id), out var v) ? v : 0;
        public bool GetBoolean(int id) => Values.Lookup("bool", id) == "true";

        /// <summary>A name in full ("android:id/minute") carries its own type; the platform's own ids are named as in Android.Resource.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (name.IndexOf(':') is var colon && colon > 0 && name.IndexOf('/') is var slash && slash > colon)
                (defPackage, defType, name) = (name.Substring(0, colon), name.Substring(colon + 1, slash - colon - 1), name.Substring(slash + 1));
            if (defPackage == "android")
                name = char.ToUpperInvariant(name[0]) + name.Substring(1);
            return Android.Runtime.ResourceIdManager.GetId(defType == "id" ? "Id" : char.ToUpperInvariant(defType[0]) + defType.Substring(1), name);
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => Android.Graphics.Drawables.Drawable.FromResource(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => GetDrawable(id, null);

        public sealed class Theme : Java.Lang.Object
        {
            internal Theme(Resources resources) { Resources = resources; }
            public Resources Resources { get; }
            public int StyleId { get; private set; }
            /// <summary>
            /// Only the id is recorded and force is ignored, so no attribute values of the style
            /// become visible through the theme, unlike Android.
            /// </summary>
            public void ApplyStyle(int resId, bool force) => StyleId = resId;
            /// <summary>
            /// Always returns true and copies the attribute id into Data, unlike Android, which
            /// returns false when the theme does not define the attribute and otherwise yields the
            /// attribute's value.
            /// </summary>
            public bool ResolveAttribute(int resId, Android.Util.TypedValue outValue, bool resolveRefs)
            {
                outValue.ResourceId = resId;
                outValue.Data = resId;
                return true;
            }
            /// <summary>
            /// With no attribute set, every index reads as unset, so callers always get their
            /// default values, unlike Android, which reads the theme's values.
            /// </summary>
            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(null, attrs);
            public TypedArray ObtainStyledAttributes(int resId, int[] attrs) => new TypedArray(null, attrs);
            public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(set, attrs);
        }
    }

    /// <summary>The values XML of the app (Resources/values/*.xml), read through ResourceIdManager.</summary>
    internal static class Values
    {
        static readonly Dictionary<string, Dictionary<string, string>> cache = new Dictionary<string, Dictionary<string, string>>();

        internal static string Lookup(string kind, int id)
        {
            // The Resource class names its dimensions "Dimension" (values XML says "dimen").
            var group = kind == "dimen" ? "Dimension" : char.ToUpperInvariant(kind[0]) + kind.Substring(1);
            var name = Android.Runtime.ResourceIdManager.GetName(group, id);
            return name == null ? null : LookupByName(kind, name);
        }

        internal static string LookupByName(string kind, string name)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(kind, out var values))
                {
                    values = new Dictionary<string, string>();
                    foreach (var file in new[] { "strings", "colors", "dimens", "integers", "bools", "values" })
                    {
                        foreach (var xml in Android.Runtime.ResourceIdManager.ReadResourceFiles("values", file))
                            foreach (var element in System.Xml.Linq.XDocument.Parse(xml).Root.Elements().Where(e => e.Name == kind || (e.Name == "item" && (string)e.Attribute("type") == kind)))
                            {
                                var key = (string)element.Attribute("name");
                                if (key != null && !values.ContainsKey(key))
                                    values[key] = element.Value;
                            }
                    }
                    cache[kind] = values;
                }
                if (!values.TryGetValue(name, out var value))
                    return null;
                // A value may point at another resource: @color/x, @string/x, @dimen/x.
                if (value.StartsWith("@") && value.Contains("/"))
                {
                    var parts = value.Substring(1).Split('/');
                    return LookupByName(parts[0], parts[1]);
                }
                return value;
            }
        }

        internal static float ParseDimension(string text, float density)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            var number = text.TrimEnd('d', 'i', 'p', 's', 'x', 't');
            if (!float.TryParse(number, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value))
                return 0;
            return text.EndsWith("px") ? value : value * density;
        }

        internal static string ToNetFormat(string format)
        {
            // %1$s, %2$d ... and plain %s, %d become {0}, {1} ...
            var result = new System.Text.StringBuilder();
            var next = 0;
            for (var i = 0; i < format.Length; i++)
            {
                if (format[i] == '%' && i + 1 < format.Length)
                {
                    if (format[i + 1] == '%') { result.Append('%'); i++; continue; }
                    var j = i + 1;
                    var index = next;
                    while (j < format.Length && char.IsDigit(format[j])) j++;
                    if (j < format.Length && format[j] == '$') { index = int.Parse(format.Substring(i + 1, j - i - 1)) - 1; j++; }
                    else j = i + 1;
                    while (j < format.Length && !char.IsLetter(format[j])) j++;
                    if (j < format.Length)
                    {
                        result.Append('{').Append(index).Append('}');
                        next = index + 1;
                        i = j;
                        continue;
                    }
                }
                if (format[i] == '{' || format[i] == '}')
                    result.Append(format[i]);
                result.Append(format[i]);
            }
            return result.ToString();
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Fixed metrics (density 2, 1080 by 1920 pixels) that no real display supplies; DensityDpi
        /// derives 320 from them.
        /// </summary>
        public float Density { get; set; } = 2f;
        public float ScaledDensity { get; set; } = 2f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public int DensityDpi => (int)(Density * 160);
    }

    public class Configuration : Java.Lang.Object
    {
        public float FontScale { get; set; } = 1f;
        public Java.Util.Locale Locale { get; set; } = new Java.Util.Locale(System.Globalization.CultureInfo.CurrentCulture.Name);
    }

    /// <summary>Styled attributes: the values given in the layout XML for the view being built.</summary>
    public class TypedArray : Java.Lang.Object
    {
        readonly Android.Util.IAttributeSet set;
        readonly int[] attrs;

        internal TypedArray(Android.Util.IAttributeSet set, int[] attrs) { this.set = set; this.attrs = attrs ?? new int[0]; }

        string Raw(int index)
        {
            if (set == null || index < 0 || index >= attrs.Length)
                return null;
            var name = Android.Runtime.ResourceIdManager.GetName("Attribute", attrs[index]);
            return name == null ? null : set.GetAttributeValue(name);
        }

        public bool HasValue(int index) => Raw(index) != null;
        /// <summary>How many of the requested attributes the element sets.</summary>
        public int IndexCount => Enumerable.Range(0, attrs.Length).Count(HasValue);
        /// <summary>The attribute index of the at-th attribute the element sets.</summary>
        public int GetIndex(int at) => Enumerable.Range(0, attrs.Length).Where(HasValue).ElementAt(at);
        public string GetString(int index) => Resolve(Raw(index), "string");
        public bool GetBoolean(int index, bool defValue) => bool.TryParse(Raw(index), out var v) ? v : defValue;
        public int GetInt(int index, int defValue) => int.TryParse(Raw(index), out var v) ? v : (int?)Android.Views.InputMethods.ImeOptionsAttribute.Parse(Raw(index)) ?? defValue;
        public int GetInteger(int index, int defValue) => GetInt(index, defValue);
        public float GetFloat(int index, float defValue) => float.TryParse(Raw(index), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : defValue;
        public float GetDimension(int index, float defValue) => Raw(index) is string r ? Values.ParseDimension(Resolve(r, "dimen"), Resources.System.DisplayMetrics.Density) : defValue;
        public int GetDimensionPixelSize(int index, int defValue) => Raw(index) != null ? (int)Math.Round(GetDimension(index, defValue)) : defValue;
        public int GetResourceId(int index, int defValue) => Raw(index) is string r && r.StartsWith("@") && r.Contains("/")
            ? Android.Runtime.ResourceIdManager.GetId(Group(r.Substring(1).Split('/')[0]), r.Split('/')[1]) : defValue;
        public Android.Graphics.Color GetColor(int index, int defValue) => Raw(index) is string r ? Android.Graphics.Color.ParseColor(Resolve(r, "color")) : new Android.Graphics.Color(defValue);
        public Android.Graphics.Drawables.Drawable GetDrawable(int index) => GetResourceId(index, 0) is int id && id != 0 ? Android.Graphics.Drawables.Drawable.FromResource(id) : null;
        public ColorStateList GetColorStateList(int index) => Raw(index) != null ? ColorStateList.ValueOf(GetColor(index, 0)) : null;
        /// <summary>
        /// Empty body; nothing is pooled, so using the array after Recycle still works here, unlike
        /// Android.
        /// </summary>
        public void Recycle() { }

        static string Group(string kind) => kind == "id" ? "Id" : char.ToUpperInvariant(kind[0]) + kind.Substring(1);

        static string Resolve(string raw, string kind)
        {
            if (raw != null && raw.StartsWith("@") && raw.Contains("/"))
            {
                var parts = raw.Substring(1).Split('/');
                return Values.LookupByName(parts[0], parts[1]);
            }
            return raw;
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        ColorStateList(Android.Graphics.Color color) { DefaultColor = color.ToArgb(); }

        /// <summary>One colour per state set; the colour of the first set is the default.</summary>
        public ColorStateList(int[][] states, int[] colors) { DefaultColor = colors.Length > 0 ? colors[0] : 0; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color);
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }
}

namespace Android.OS
{
    /// <summary>A plain key/value bag, kept as managed values.</summary>
    public class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) PutAll(other); }

        public ICollection<string> KeySet() => values.Keys;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public bool IsEmpty => values.Count == 0;
        public int Size() => values.Count;
        public void Remove(string key) => values.Remove(key);
        public void Clear() => values.Clear();
        public void PutAll(Bundle other) { foreach (var pair in other.values) values[pair.Key] = pair.Value; }

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutLong(string key, long value) => values[key] = value;
        public void PutDouble(string key, double value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        public void PutBundle(string key, Bundle value) => values[key] = value;
        public void PutParcelable(string key, IParcelable value) => values[key] = value;
        public void PutParcelableArray(string key, IParcelable[] value) => values[key] = value;
        public void PutStringArray(string key, string[] value) => values[key] = value;

        T Get<T>(string key, T defaultValue) => key != null && values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public Bundle GetBundle(string key) => Get<Bundle>(key, null);
        public IParcelable GetParcelable(string key) => Get<IParcelable>(key, null);
        public IParcelable[] GetParcelableArray(string key) => Get<IParcelable[]>(key, null);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);
        public object Get(string key) => Get<object>(key, null);
    }

    public interface IParcelable : IJavaObject { }

    public enum BuildVersionCodes { Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33 }

    public static class Build
    {
        public static string Manufacturer { get; set; } = "Stand-in";
        public static string Model { get; set; } = "Stand-in device";

        public static class VERSION
        {
            /// <summary>The API level the stand-in device reports.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
            public static string Release { get; set; } = "13";
        }
    }

    /// <summary>The UI thread: posted work runs through the host's dispatcher, or at once.</summary>
    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() => MainLooper;
        /// <summary>The main looper's thread: the host's main thread.</summary>
        public Java.Lang.Thread Thread => new Java.Lang.Thread(global::Android.App.ActivityHost.MainThread ?? System.Threading.Thread.CurrentThread);
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// The looper is ignored, and all posts go to the host dispatcher.
        /// </summary>
        public Handler(Looper looper) { }
        public bool Post(Action action) { Android.App.ActivityHost.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Android.App.ActivityHost.Post(action, delayMillis); return true; }
        /// <summary>
        /// Empty body, so work already posted still runs, unlike Android, which drops pending
        /// callbacks and messages for the token.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
    }
}

namespace Android.Util
{
    /// <summary>The attributes of one element of a layout XML, by local name ("text", "layout_width", ...).</summary>
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeValue(string name);
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class TypedValue : Java.Lang.Object
    {
        public int ResourceId { get; set; }
        public int Data { get; set; }
        public float Float { get; set; }
        /// <summary>A resolved dimension, in pixels.</summary>
        public float GetDimension(Android.Content.Res.DisplayMetrics metrics) => Data;

        public static float ApplyDimension(ComplexUnitType unit, float value, Android.Content.Res.DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.DensityDpi / 72f,
            ComplexUnitType.In => value * metrics.DensityDpi,
            ComplexUnitType.Mm => value * metrics.DensityDpi / 25.4f,
            _ => value,
        };

        /// <summary>
        /// Decodes a complex dimension (24-bit mantissa from bit 8, radix in bits 4-5, unit in bits 0-3)
        /// to whole pixels; a non-zero size never rounds to 0.
        /// </summary>
        public static int ComplexToDimensionPixelSize(int data, Android.Content.Res.DisplayMetrics metrics)
        {
            var radixShift = new[] { 0, 7, 15, 23 }[(data >> 4) & 3];
            var value = (data >> 8) / (float)(1 << radixShift);
            var pixels = ApplyDimension((ComplexUnitType)(data & 0xf), value, metrics);
            var size = (int)(pixels >= 0 ? pixels + 0.5f : pixels - 0.5f);
            if (size != 0 || pixels == 0)
            {
                return size;
            }
            return pixels > 0 ? 1 : -1;
        }
    }

    public static class Log
    {
        public static readonly List<string> Entries = new List<string>();
        /// <summary>Kept; errors and warnings also go to standard error, as logcat shows them.</summary>
        static int Write(string level, string tag, string message)
        {
            lock (Entries) Entries.Add(level + "/" + tag + ": " + message);
            if (level == "E" || level == "W")
                Console.Error.WriteLine(level + "/" + tag + ": " + message);
            // Always returns 0, unlike Android, which returns the number of bytes written.
            return 0;
        }
        public static int Debug(string tag, string message) => Write("D", tag, message);
        public static int Info(string tag, string message) => Write("I", tag, message);
        public static int Warn(string tag, string message) => Write("W", tag, message);
        public static int Error(string tag, string message) => Write("E", tag, message);
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly System.Uri uri;
        readonly string text;
        Uri(string text) { this.text = text; System.Uri.TryCreate(text, UriKind.RelativeOrAbsolute, out uri); }
        public static Uri Parse(string uriString) => new Uri(uriString);
        /// <summary>
        /// ssp and fragment are joined unencoded, unlike Android, which encodes them, so reserved
        /// characters in them can change how the result parses.
        /// </summary>
        public static Uri FromParts(string scheme, string ssp, string fragment) => new Uri(scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));
        public string Scheme => uri != null && uri.IsAbsoluteUri ? uri.Scheme : null;
        public string Host => uri != null && uri.IsAbsoluteUri ? uri.Host : null;
        public string Path => uri != null && uri.IsAbsoluteUri ? uri.AbsolutePath : null;
        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

        public static class Secure
        {
            public const string AndroidId = "android_id";
            public const string LocationMode = "location_mode";
            public static string GetString(Android.Content.ContentResolver resolver, string name) => name == AndroidId ? "0000000000000000" : null;
            /// <summary>Location is on (mode 3, high accuracy); other settings read 0.</summary>
            public static int GetInt(Android.Content.ContentResolver resolver, string name) => name == LocationMode ? 3 : 0;
        }
    }
}

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object { }

    public class ActivityNotFoundException : Java.Lang.Exception { }
}
