// Stand-in for Mono.Android: Android.App (Activity, Dialog, Application, Service, notifications,
// the manifest attributes). There is no device: lifecycle calls come from a host program through the
// Perform* hook points, and StartActivity / Finish / dialogs / fragment transactions go to ActivityHost.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>What the host program does with navigation and windows (a later program sets it).</summary>
    public interface IActivityHost
    {
        void StartActivity(Context source, Intent intent, Bundle options);
        void StartActivityForResult(Activity source, Intent intent, int requestCode);
        void Finish(Activity activity);
        void ShowDialog(Dialog dialog);
        void DismissDialog(Dialog dialog);
        void CommitFragmentTransaction(Java.Lang.Object fragmentManager, IReadOnlyList<FragmentOperation> operations);
        void SendBroadcast(Context source, Intent intent);
        void Post(Action action, long delayMillis);
    }

    /// <summary>One step of a fragment transaction, as handed to the host.</summary>
    public sealed class FragmentOperation
    {
        public FragmentOperation(string kind, int containerViewId, Java.Lang.Object fragment, string tag) { Kind = kind; ContainerViewId = containerViewId; Fragment = fragment; Tag = tag; }
        /// <summary>"add", "replace", "remove", "show", "hide".</summary>
        public string Kind { get; }
        public int ContainerViewId { get; }
        public Java.Lang.Object Fragment { get; }
        public string Tag { get; }
    }

    public static class ActivityHost
    {
        /// <summary>The host; while none is set, navigation is only recorded in Started.</summary>
        public static IActivityHost Current { get; set; }

        /// <summary>The host's main thread; while none is set, every thread counts as the main one.</summary>
        public static System.Threading.Thread MainThread { get; set; }

        public static bool IsMainThread => MainThread == null || MainThread == System.Threading.Thread.CurrentThread;

        /// <summary>Intents started while no host was set.</summary>
        public static List<Intent> Started { get; } = new List<Intent>();

        internal static void Post(Action action, long delayMillis = 0)
        {
            if (Current != null)
                Current.Post(action, delayMillis);
            else
                action();
        }

        internal static void Start(Context source, Intent intent, Bundle options)
        {
            if (Current != null)
                Current.StartActivity(source, intent, options);
            else
                lock (Started) Started.Add(intent);
        }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public class Application : ContextWrapper
    {
        static Context context;

        public Application() : base((Context)null) { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { context = this; }

        /// <summary>The running application (set by its constructor or by the host).</summary>
        public static Context Context { get => context; set => context = value; }

        public override Context ApplicationContext => this;

        public virtual void OnCreate() { context ??= this; }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }

        public event EventHandler<ActivityEventArgs> ActivityCreated;
        internal static void NotifyCreated(Activity activity) => (context as Application)?.ActivityCreated?.Invoke(context, new ActivityEventArgs(activity));

        public class ActivityEventArgs : EventArgs
        {
            public ActivityEventArgs(Activity activity) { Activity = activity; }
            public Activity Activity { get; }
        }
    }

    public class Activity : ContextWrapper
    {
        Window window;
        MenuInflater menuInflater;

        public Activity() : base((Context)null) { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override Android.Content.Res.Resources Resources => Application.Context?.Resources ?? base.Resources;
        public override Context ApplicationContext => Application.Context ?? this;

        public virtual Intent Intent { get; set; } = new Intent();
        public Window Window => window ??= new Window(this);
        public IWindowManager WindowManager => new WindowManagerImpl(this);
        public View CurrentFocus => Window.CurrentFocus;
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => menuInflater ??= new MenuInflater();
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public Result ResultCode { get; private set; } = Result.Canceled;
        public Intent ResultData { get; private set; }
        public Activity Parent => null;
        public string Title { get; set; }
        public void SetTitle(int titleId) => Title = GetString(titleId);
        public int ThemeResId { get; private set; }
        public override Android.Content.Res.Resources.Theme Theme => themeInstance ??= Resources.NewTheme();
        Android.Content.Res.Resources.Theme themeInstance;
        /// <summary>The options menu built by OnCreateOptionsMenu (the host calls PerformCreateOptionsMenu).</summary>
        public IMenu OptionsMenu { get; private set; }

        public override void SetTheme(int resid) { ThemeResId = resid; Theme.ApplyStyle(resid, true); }
        public void SetTitle(string title) => Title = title;

        public virtual void SetContentView(int layoutResID)
        {
            var content = ContentParent();
            content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, content, true);
        }

        public virtual void SetContentView(View view)
        {
            var content = ContentParent();
            content.RemoveAllViews();
            content.AddView(view);
        }

        ViewGroup ContentParent()
        {
            // Here the decor view itself takes the android.R.id.content id and holds the content
            // directly, unlike Android, where the content frame with that id is a child inside the
            // decor view.
            var decor = (ViewGroup)Window.DecorView;
            if (decor.Id != Android.Resource.Id.Content)
                decor.Id = Android.Resource.Id.Content;
            return decor;
        }

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public virtual void Finish()
        {
            IsFinishing = true;
            ActivityHost.Current?.Finish(this);
        }

        public void SetResult(Result resultCode) => ResultCode = resultCode;
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public override void StartActivity(Intent intent) => ActivityHost.Start(this, intent, null);
        public override void StartActivity(Intent intent, Bundle options) => ActivityHost.Start(this, intent, options);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            if (ActivityHost.Current != null) ActivityHost.Current.StartActivityForResult(this, intent, requestCode);
            else ActivityHost.Start(this, intent, null);
        }

        /// <summary>
        /// This stub always hands the action to the host's Post, even on the main thread, and runs
        /// it inline on the calling thread when no host is set. Android runs the action at once
        /// when already on the UI thread and posts it otherwise.
        /// </summary>
        public void RunOnUiThread(Action action) => ActivityHost.Post(action);

        /// <summary>Permission requests are recorded; the host answers through PerformRequestPermissionsResult.</summary>
        public List<string> RequestedPermissions { get; } = new List<string>();
        /// <summary>Requests the host has not answered yet.</summary>
        public Queue<(string[] Permissions, int RequestCode)> PendingPermissionRequests { get; } = new Queue<(string[], int)>();
        public void RequestPermissions(string[] permissions, int requestCode) { RequestedPermissions.AddRange(permissions); PendingPermissionRequests.Enqueue((permissions, requestCode)); }
        /// <summary>No rationale is asked for: the user has not turned a request down before.</summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;

        protected virtual void OnCreate(Bundle savedInstanceState) => Application.NotifyCreated(this);
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnRestart() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => false;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual bool DispatchTouchEvent(MotionEvent ev) => Window.DecorView.DispatchTouchEvent(ev);
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        bool optionsMenuInvalidated;
        /// <summary>Builds the options menu again on the main loop (once for any number of calls), as a device does.</summary>
        public void InvalidateOptionsMenu()
        {
            if (OptionsMenu == null || optionsMenuInvalidated)
                return;
            optionsMenuInvalidated = true;
            ActivityHost.Post(() => { optionsMenuInvalidated = false; if (!IsDestroyed) PerformCreateOptionsMenu(); });
        }

        /// <summary>Where the activity's fragments take part in its options menu (FragmentActivity).</summary>
        internal virtual void DispatchCreateOptionsMenu(IMenu menu) { }
        internal virtual void DispatchPrepareOptionsMenu(IMenu menu) { }
        internal virtual bool DispatchOptionsItemSelected(IMenuItem item) => false;
        /// <summary>Where the options menu shows (AppCompatActivity: on the toolbar set as its action bar).</summary>
        internal virtual void ShowOptionsMenu(IMenu menu) { }

        // Hook points for the host program.
        static readonly List<Activity> living = new List<Activity>();

        /// <summary>True for the oldest activity that is created and not yet destroyed (the first of the task).</summary>
        public bool IsTaskRoot { get { lock (living) return living.Count > 0 && living[0] == this; } }

        public void PerformCreate(Bundle savedInstanceState) { lock (living) living.Add(this); Plugin.CurrentActivity.CrossCurrentActivity.ActivityCreatedOrResumed(this); OnCreate(savedInstanceState); }
        public void PerformStart() { OnStart(); Window.DecorView.DispatchAttachedToWindow(); }
        public void PerformResume() { Plugin.CurrentActivity.CrossCurrentActivity.ActivityCreatedOrResumed(this); OnResume(); OnPostResume(); }
        public void PerformPause() => OnPause();
        public void PerformStop() => OnStop();
        public void PerformDestroy() { Window.DecorView.DispatchDetachedFromWindow(); IsDestroyed = true; lock (living) living.Remove(this); OnDestroy(); }
        public void PerformNewIntent(Intent intent) { Intent = intent; OnNewIntent(intent); }
        public void PerformSaveInstanceState(Bundle outState) => OnSaveInstanceState(outState);
        public void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        public void PerformRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) => OnRequestPermissionsResult(requestCode, permissions, grantResults);
        /// <summary>
        /// The bool results of OnCreateOptionsMenu and OnPrepareOptionsMenu are ignored in this
        /// stub, so the menu is always stored and shown. Android shows no menu when either returns
        /// false.
        /// </summary>
        public IMenu PerformCreateOptionsMenu() { var menu = new Menu(); OnCreateOptionsMenu(menu); DispatchCreateOptionsMenu(menu); OnPrepareOptionsMenu(menu); DispatchPrepareOptionsMenu(menu); OptionsMenu = menu; ShowOptionsMenu(menu); return menu; }
        public bool PerformOptionsItemSelected(IMenuItem item) => OnOptionsItemSelected(item) || DispatchOptionsItemSelected(item);
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        Window window;

        public Dialog(Context context) { Context = context; }
        public Dialog(Context context, int themeResId) { Context = context; ThemeResId = themeResId; }

        public Context Context { get; }
        public int ThemeResId { get; }
        public Window Window => window ??= new Window(Context);
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public bool CanceledOnTouchOutside { get; private set; } = true;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Context);
        public View CurrentFocus => Window.CurrentFocus;

        public event EventHandler CancelEvent;
        public event EventHandler DismissEvent;
        public event EventHandler ShowEvent;

        public virtual void SetContentView(int layoutResID)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, decor, true);
        }

        public virtual void SetContentView(View view)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            decor.AddView(view);
        }

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) => CanceledOnTouchOutside = cancel;
        public virtual void SetTitle(string title) => Title = title;
        public string Title { get; private set; }

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            // OnCreate runs on every show in this stub, so a dialog shown again after a dismiss
            // rebuilds its content. Android calls a dialog's OnCreate only on its first show.
            OnCreate(null);
            OnStart();
            Window.DecorView.DispatchAttachedToWindow();
            ActivityHost.Current?.ShowDialog(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Window.DecorView.DispatchDetachedFromWindow();
            OnStop();
            ActivityHost.Current?.DismissDialog(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        public virtual void Hide() => Window.DecorView.Visibility = ViewStates.Gone;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }
        public virtual void OnBackPressed() { if (Cancelable) Cancel(); }
        public virtual bool DispatchTouchEvent(MotionEvent ev) => Window.DecorView.DispatchTouchEvent(ev);
    }

    /// <summary>A dialog holding a <see cref="DatePicker"/>; its positive button hands the shown date to the listener.</summary>
    public class DatePickerDialog : Dialog
    {
        readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new Android.Widget.DatePicker(context) { Id = Android.Resource.Id.DatePicker };
            DatePicker.Init(year, month, dayOfMonth, null);
        }

        public Android.Widget.DatePicker DatePicker { get; }

        /// <summary>The picker and its positive button (android.R.id.button1); a tap on the button reports the date.</summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            var content = new Android.Widget.LinearLayout(Context) { Orientation = Android.Widget.Orientation.Vertical };
            content.AddView(DatePicker);
            // Only a positive button is made in this stub. Android's date picker dialog also has a
            // negative cancel button.
            var ok = new Android.Widget.Button(Context) { Id = Android.Resource.Id.Button1, Text = "OK" };
            ok.Click += (s, e) => PerformPositiveClick();
            content.AddView(ok);
            SetContentView(content);
        }

        /// <summary>Hook point: the user pressed the positive button.</summary>
        public void PerformPositiveClick()
        {
            listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
            Dismiss();
        }

        public interface IOnDateSetListener : IJavaObject
        {
            void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() : base((Context)null) { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
        public bool ShowBadge { get; private set; } = true;
        public void SetShowBadge(bool showBadge) => ShowBadge = showBadge;
        /// <summary>
        /// Vibration and light settings are dropped in this stub. Android keeps them on the
        /// channel, where ShouldVibrate and ShouldShowLights report them.
        /// </summary>
        public void EnableVibration(bool vibration) { }
        public void EnableLights(bool lights) { }
    }

    public class Notification : Java.Lang.Object
    {
        internal Notification(IDictionary<string, object> fields) { Fields = new Dictionary<string, object>(fields); }
        /// <summary>What the builder was given (title, text, icon, channel, ...).</summary>
        public IReadOnlyDictionary<string, object> Fields { get; }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000, Mutable = 0x02000000 }

    public class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, int requestCode, Intent intent, PendingIntentFlags flags) { Intent = intent; RequestCode = requestCode; Flags = flags; }
        public Intent Intent { get; }
        public int RequestCode { get; }
        public PendingIntentFlags Flags { get; }
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, requestCode, intent, flags);
        /// <summary>
        /// A broadcast pending intent is built the same way as an activity one in this stub, so
        /// Send starts it as an activity. Android would broadcast it.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, requestCode, intent, flags);
        /// <summary>Starts the intent, as tapping the notification does.</summary>
        public void Send() => ActivityHost.Start(Application.Context, Intent, null);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool DirectBootAware { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool Debuggable { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public string[] DataSchemes { get; set; }
        public string[] DataHosts { get; set; }
        public bool AutoVerify { get; set; }
        public int Priority { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
        public string Resource { get; set; }
    }
}

namespace Android
{
    /// <summary>The platform's own resource ids (android.R).</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 0x01020002;
            public const int Home = 0x0102002c;
            public const int Message = 0x0102000b;
            public const int Button1 = 0x01020019;
            public const int Button2 = 0x0102001a;
            public const int Autofill = 0x01020044;
            /// <summary>The picker in the system's date picker dialog (so that the host can name it).</summary>
            public const int DatePicker = 0x01020400;
            /// <summary>A time picker's minute spinner, which the apps find by name ("android:id/minute").</summary>
            public const int Minute = 0x01020401;
        }

        public static class Attribute
        {
            public const int ColorPrimary = 0x01010433;
            public const int ColorAccent = 0x01010435;
            public const int TextColorPrimary = 0x01010036;
            public const int SelectableItemBackground = 0x0101030e;
            public const int ListDivider = 0x01010214;
            public const int ActionBarSize = 0x010102eb;
            /// <summary>The view attributes the apps' styleables name (android:hint, …), by their platform ids.</summary>
            public const int Hint = 0x01010150;
            public const int ImeOptions = 0x01010264;
            public const int InputType = 0x01010220;
            public const int NextFocusDown = 0x010100e4;
            public const int Text = 0x0101014f;
        }

        public static class Color
        {
            public const int Transparent = 0x0106000d;
            public const int White = 0x0106000b;
            public const int Black = 0x0106000c;
        }

        /// <summary>Named by the apps' using aliases; none of their members is read.</summary>
        public static class String { }

        public static class Drawable { }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }
}
