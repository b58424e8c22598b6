// Stand-in for AndroidX: AppCompat, Fragment, RecyclerView, ConstraintLayout, Core, ViewPager,
// Lifecycle. A RecyclerView asks its adapter for a view holder per item and binds it; fragment
// transactions are kept by the FragmentManager and handed to the host (Android.App.ActivityHost).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Lifecycle
{
    public interface ILifecycleObserver : IJavaObject { }

    public interface ILifecycleOwner : IJavaObject
    {
        Lifecycle Lifecycle { get; }
    }

    public class Lifecycle : Java.Lang.Object
    {
        readonly List<ILifecycleObserver> observers = new List<ILifecycleObserver>();
        public IReadOnlyList<ILifecycleObserver> Observers => observers;
        public State CurrentState { get; private set; } = State.Initialized;
        /// <summary>
        /// Only adds the observer to the list, with no catching up, unlike AndroidX, whose registry
        /// at once sends a new observer the events leading up to the current state.
        /// </summary>
        public void AddObserver(ILifecycleObserver observer) => observers.Add(observer);
        public void RemoveObserver(ILifecycleObserver observer) => observers.Remove(observer);

        /// <summary>Moves the lifecycle and calls each observer's methods marked with that event's attribute
        /// (e.g. [Lifecycle.Event.OnStart]).</summary>
        public void HandleLifecycleEvent(Event e)
        {
            CurrentState = e.TargetState;
            foreach (var observer in observers.ToArray())
                foreach (var method in observer.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                    if (method.GetParameters().Length == 0 && method.GetCustomAttributes(typeof(Event.EventAttribute), true).Cast<Event.EventAttribute>().Any(a => a.EventName == e.Name))
                        method.Invoke(observer, null);
        }

        public sealed class State : Java.Lang.Object
        {
            State(string name) { Name = name; }
            public string Name { get; }
            public static State Initialized { get; } = new State("INITIALIZED");
            public static State Created { get; } = new State("CREATED");
            public static State Started { get; } = new State("STARTED");
            public static State Resumed { get; } = new State("RESUMED");
            public static State Destroyed { get; } = new State("DESTROYED");
        }

        public sealed class Event : Java.Lang.Object
        {
            Event(string name, State target) { Name = name; TargetState = target; }
            public string Name { get; }
            public State TargetState { get; }
            public static Event OnCreate { get; } = new Event("ON_CREATE", State.Created);
            public static Event OnStart { get; } = new Event("ON_START", State.Started);
            public static Event OnResume { get; } = new Event("ON_RESUME", State.Resumed);
            public static Event OnPause { get; } = new Event("ON_PAUSE", State.Started);
            public static Event OnStop { get; } = new Event("ON_STOP", State.Created);
            public static Event OnDestroy { get; } = new Event("ON_DESTROY", State.Destroyed);
            public override string ToString() => Name;

            [AttributeUsage(AttributeTargets.Method)]
            public abstract class EventAttribute : Attribute
            {
                protected EventAttribute(string eventName) { EventName = eventName; }
                public string EventName { get; }
            }

            public sealed class OnStartAttribute : EventAttribute { public OnStartAttribute() : base("ON_START") { } }
            public sealed class OnStopAttribute : EventAttribute { public OnStopAttribute() : base("ON_STOP") { } }
        }
    }

    /// <summary>The whole app's lifecycle; the host moves it (HandleLifecycleEvent) as the app comes and goes.</summary>
    public class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
    {
        static readonly ProcessLifecycleOwner instance = new ProcessLifecycleOwner();
        public static ILifecycleOwner Get() => instance;
        public Lifecycle Lifecycle { get; } = new Lifecycle();
    }
}

namespace AndroidX.Activity
{
    public class ComponentActivity : Android.App.Activity, AndroidX.Lifecycle.ILifecycleOwner
    {
        public ComponentActivity() { }
        protected ComponentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public AndroidX.Lifecycle.Lifecycle Lifecycle { get; } = new AndroidX.Lifecycle.Lifecycle();
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        FragmentManager fragmentManager;
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public FragmentManager SupportFragmentManager => fragmentManager ??= new FragmentManager(this, null);

        // The activity's fragments follow it: resumed again when it comes back to the top, paused with it.
        protected override void OnResume()
        {
            base.OnResume();
            foreach (var fragment in SupportFragmentManager.Fragments.Where(f => f.View != null && !f.IsResumed))
                fragment.PerformResume();
        }

        protected override void OnPause()
        {
            foreach (var fragment in SupportFragmentManager.Fragments.Where(f => f.IsResumed))
                fragment.PerformPause();
            base.OnPause();
        }

        // The added fragments that have an options menu add their items to the activity's and hear of their selection.
        IEnumerable<Fragment> MenuFragments => SupportFragmentManager.Fragments.Where(f => f.IsAdded && f.HasOptionsMenu);
        internal override void DispatchCreateOptionsMenu(IMenu menu) { foreach (var fragment in MenuFragments) fragment.OnCreateOptionsMenu(menu, MenuInflater); }
        internal override void DispatchPrepareOptionsMenu(IMenu menu) { foreach (var fragment in MenuFragments) fragment.OnPrepareOptionsMenu(menu); }
        internal override bool DispatchOptionsItemSelected(IMenuItem item) => MenuFragments.Any(f => f.OnOptionsItemSelected(item));
    }

    public class Fragment : Java.Lang.Object, AndroidX.Lifecycle.ILifecycleOwner
    {
        FragmentManager childFragmentManager;

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public AndroidX.Lifecycle.Lifecycle Lifecycle { get; } = new AndroidX.Lifecycle.Lifecycle();
        public Bundle Arguments { get; set; }
        public Context Context { get; private set; }
        public FragmentActivity Activity => Context as FragmentActivity;
        public View View { get; private set; }
        public FragmentManager ParentFragmentManager { get; internal set; }
        public FragmentManager FragmentManager => ParentFragmentManager;
        public FragmentManager ChildFragmentManager => childFragmentManager ??= new FragmentManager(Context, this);
        public Fragment ParentFragment => ParentFragmentManager?.Host;
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsVisible => IsAdded && View != null && View.Visibility == ViewStates.Visible;
        public bool IsResumed { get; private set; }
        public bool IsDetached => !IsAdded;
        public bool IsRemoving { get; internal set; }
        bool hasOptionsMenu;
        /// <summary>Set while added, the activity builds its options menu again.</summary>
        public bool HasOptionsMenu { get => hasOptionsMenu; set { if (hasOptionsMenu == value) return; hasOptionsMenu = value; if (IsAdded) Activity?.InvalidateOptionsMenu(); } }
        public bool RetainInstance { get; set; }
        /// <summary>The fragment that gets this one's result, under <see cref="TargetRequestCode"/>.</summary>
        public Fragment TargetFragment { get; private set; }
        public int TargetRequestCode { get; private set; }
        public void SetTargetFragment(Fragment fragment, int requestCode) { TargetFragment = fragment; TargetRequestCode = requestCode; }
        public Android.Content.Res.Resources Resources => RequireContext().Resources;
        public LayoutInflater LayoutInflater => OnGetLayoutInflater(null);

        public Context RequireContext() => Context ?? throw new Java.Lang.IllegalStateException($"Fragment {GetType().Name} not attached to a context.");
        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException($"Fragment {GetType().Name} not attached to an activity.");
        public View RequireView() => View ?? throw new Java.Lang.IllegalStateException($"Fragment {GetType().Name} did not return a View from onCreateView().");
        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public void SetHasOptionsMenu(bool hasMenu) => HasOptionsMenu = hasMenu;
        public void StartActivity(Intent intent) => RequireContext().StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => RequireActivity().StartActivityForResult(intent, requestCode);
        public void RequestPermissions(string[] permissions, int requestCode) => RequireActivity().RequestPermissions(permissions, requestCode);
        public bool ShouldShowRequestPermissionRationale(string permission) => RequireActivity().ShouldShowRequestPermissionRationale(permission);

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual LayoutInflater OnGetLayoutInflater(Bundle savedInstanceState) => LayoutInflater.From(RequireContext());
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        // Hook points for the host program.
        public void PerformAttach(Context context) { Context = context; IsAdded = true; OnAttach(context); if (HasOptionsMenu) Activity?.InvalidateOptionsMenu(); }
        public void PerformCreate(Bundle savedInstanceState) { OnCreate(savedInstanceState); Lifecycle.HandleLifecycleEvent(AndroidX.Lifecycle.Lifecycle.Event.OnCreate); }

        public View PerformCreateView(ViewGroup container, Bundle savedInstanceState)
        {
            var inflater = OnGetLayoutInflater(savedInstanceState);
            View = OnCreateView(inflater, container, savedInstanceState);
            if (View != null)
                OnViewCreated(View, savedInstanceState);
            OnActivityCreated(savedInstanceState);
            return View;
        }

        public void PerformStart() { OnStart(); Lifecycle.HandleLifecycleEvent(AndroidX.Lifecycle.Lifecycle.Event.OnStart); }
        // The child fragments follow: resumed after this one, paused before it.
        public void PerformResume() { IsResumed = true; OnResume(); Lifecycle.HandleLifecycleEvent(AndroidX.Lifecycle.Lifecycle.Event.OnResume); foreach (var child in Children.Where(f => f.View != null && !f.IsResumed)) child.PerformResume(); }
        public void PerformPause() { foreach (var child in Children.Where(f => f.IsResumed)) child.PerformPause(); IsResumed = false; OnPause(); Lifecycle.HandleLifecycleEvent(AndroidX.Lifecycle.Lifecycle.Event.OnPause); }
        IEnumerable<Fragment> Children => childFragmentManager?.Fragments ?? new List<Fragment>();
        public void PerformStop() { OnStop(); Lifecycle.HandleLifecycleEvent(AndroidX.Lifecycle.Lifecycle.Event.OnStop); }
        public void PerformDestroyView() { OnDestroyView(); View = null; }
        public void PerformDestroy() { OnDestroy(); Lifecycle.HandleLifecycleEvent(AndroidX.Lifecycle.Lifecycle.Event.OnDestroy); }
        public void PerformDetach() { OnDetach(); IsAdded = false; if (HasOptionsMenu) Activity?.InvalidateOptionsMenu(); }
    }

    public class DialogFragment : Fragment, IDialogInterface
    {
        public const int StyleNormal = 0;
        public const int StyleNoTitle = 1;
        public const int StyleNoFrame = 2;

        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;
        public bool ShowsDialog { get; set; } = true;
        public int Theme { get; private set; }
        public int Style { get; private set; }

        public void SetStyle(int style, int theme) { Style = style; Theme = theme; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(RequireContext(), Theme);
        public virtual void OnCancel(IDialogInterface dialog) { }
        public virtual void OnDismiss(IDialogInterface dialog) { }

        public virtual void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        public void ShowNow(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).CommitNow();

        public virtual void Dismiss() => DismissInternal(false);
        public virtual void DismissAllowingStateLoss() => DismissInternal(true);

        void DismissInternal(bool allowStateLoss)
        {
            if (Dialog != null && Dialog.IsShowing)
                Dialog.Dismiss();
            ParentFragmentManager?.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        void IDialogInterface.Cancel() { OnCancel(this); Dismiss(); }
        void IDialogInterface.Dismiss() => Dismiss();

        public override LayoutInflater OnGetLayoutInflater(Bundle savedInstanceState)
        {
            if (!ShowsDialog)
                return base.OnGetLayoutInflater(savedInstanceState);
            Dialog ??= CreateDialog(savedInstanceState);
            return LayoutInflater.From(Dialog.Context ?? RequireContext());
        }

        Dialog CreateDialog(Bundle savedInstanceState)
        {
            var dialog = OnCreateDialog(savedInstanceState);
            dialog.SetCancelable(Cancelable);
            dialog.CancelEvent += (s, e) => OnCancel(dialog);
            dialog.DismissEvent += (s, e) => OnDismiss(dialog);
            return dialog;
        }

        /// <summary>Hook point: after the host has created the fragment's view, puts it into the dialog and shows it.</summary>
        public void PerformShowDialog()
        {
            if (!ShowsDialog)
                return;
            Dialog ??= CreateDialog(null);
            if (View != null && View.Parent == null)
                Dialog.SetContentView(View);
            Dialog.Show();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<FragmentOperation> operations = new List<FragmentOperation>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(Fragment fragment, string tag) { operations.Add(new FragmentOperation("add", 0, fragment, tag)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment) { operations.Add(new FragmentOperation("add", containerViewId, fragment, null)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { operations.Add(new FragmentOperation("add", containerViewId, fragment, tag)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { operations.Add(new FragmentOperation("replace", containerViewId, fragment, null)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { operations.Add(new FragmentOperation("replace", containerViewId, fragment, tag)); return this; }
        public FragmentTransaction Remove(Fragment fragment) { operations.Add(new FragmentOperation("remove", 0, fragment, null)); return this; }
        public FragmentTransaction Show(Fragment fragment) { operations.Add(new FragmentOperation("show", 0, fragment, null)); return this; }
        public FragmentTransaction Hide(Fragment fragment) { operations.Add(new FragmentOperation("hide", 0, fragment, null)); return this; }
        public FragmentTransaction AddToBackStack(string name) { BackStackName = name ?? string.Empty; return this; }
        /// <summary>
        /// The animation ids are ignored and nothing animates, unlike AndroidX, which plays the
        /// given enter and exit animations (and the pop ones when the entry is popped).
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        /// <summary>
        /// The flag is ignored here; AndroidX uses it to let operations across transactions be
        /// reordered and merged.
        /// </summary>
        public FragmentTransaction SetReorderingAllowed(bool reorderingAllowed) => this;
        public string BackStackName { get; private set; }

        /// <summary>Runs on the main loop after the current work, as on a device (CommitNow runs at once).</summary>
        public int Commit() { manager.Enqueue(this, operations); return 0; }
        public int CommitAllowingStateLoss() => Commit();
        /// <summary>
        /// Records a back stack entry if AddToBackStack was called, unlike AndroidX, where
        /// CommitNow throws IllegalStateException for a transaction added to the back stack.
        /// </summary>
        public void CommitNow() => manager.Execute(this, operations);
        public void CommitNowAllowingStateLoss() => CommitNow();
    }

    /// <summary>Keeps the added fragments (found by tag or container id) and hands each transaction to the host.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        public const int PopBackStackInclusive = 1;
        readonly List<Fragment> fragments = new List<Fragment>();
        readonly Stack<List<FragmentOperation>> backStack = new Stack<List<FragmentOperation>>();

        internal FragmentManager(Context context, Fragment host) { Context = context; Host = host; }

        public Context Context { get; }
        /// <summary>The fragment whose child manager this is; null for an activity's.</summary>
        public Fragment Host { get; }
        public IList<Fragment> Fragments => fragments.ToList();
        public int BackStackEntryCount => backStack.Count;
        /// <summary>
        /// Fixed at false here, unlike AndroidX, where it turns true once the host's state is
        /// saved; so the AllowingStateLoss variants never differ from the plain ones here.
        /// </summary>
        public bool IsStateSaved => false;
        /// <summary>
        /// Fixed at false, unlike AndroidX, which reports true after the host is destroyed.
        /// </summary>
        public bool IsDestroyed => false;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>Told after each change to the back stack (an entry added or popped).</summary>
        public interface IOnBackStackChangedListener : IJavaObject
        {
            void OnBackStackChanged();
        }

        readonly List<IOnBackStackChangedListener> backStackListeners = new List<IOnBackStackChangedListener>();
        public void AddOnBackStackChangedListener(IOnBackStackChangedListener listener) => backStackListeners.Add(listener);
        public event EventHandler BackStackChanged;
        void NotifyBackStackChanged() { foreach (var listener in backStackListeners.ToArray()) listener.OnBackStackChanged(); BackStackChanged?.Invoke(this, EventArgs.Empty); }

        public Fragment FindFragmentByTag(string tag) => fragments.LastOrDefault(f => f.Tag == tag);
        public Fragment FindFragmentById(int id) => fragments.LastOrDefault(f => f.Id == id);
        readonly List<Action> pendingTransactions = new List<Action>();

        /// <summary>A fragment of a layout's &lt;fragment&gt; tag: found by its id as soon as the layout is inflated, as on a device; its view comes with the transaction that adds it.</summary>
        internal void AddFromLayout(Fragment fragment, int id)
        {
            fragment.Id = id;
            fragment.ParentFragmentManager = this;
            if (!fragments.Contains(fragment))
                fragments.Add(fragment);
        }

        internal void Enqueue(FragmentTransaction transaction, List<FragmentOperation> operations)
        {
            if (ActivityHost.Current == null)
            {
                Execute(transaction, operations);
                return;
            }
            pendingTransactions.Add(() => Execute(transaction, operations));
            ActivityHost.Post(() => ExecutePendingTransactions());
        }

        public bool ExecutePendingTransactions()
        {
            var any = pendingTransactions.Count > 0;
            while (pendingTransactions.Count > 0)
            {
                var transaction = pendingTransactions[0];
                pendingTransactions.RemoveAt(0);
                transaction();
            }
            return any;
        }

        internal void Execute(FragmentTransaction transaction, List<FragmentOperation> operations)
        {
            // What the back stack keeps: a replace also records the fragments it removed, so popping it puts them back.
            var recorded = new List<FragmentOperation>();
            foreach (var operation in operations)
            {
                var fragment = (Fragment)operation.Fragment;
                switch (operation.Kind)
                {
                    case "replace":
                        recorded.AddRange(fragments.Where(f => f.Id == operation.ContainerViewId && operation.ContainerViewId != 0 && f != fragment).Select(f => new FragmentOperation("remove", f.Id, f, f.Tag)));
                        fragments.RemoveAll(f => f.Id == operation.ContainerViewId && operation.ContainerViewId != 0);
                        goto case "add";
                    case "add":
                        fragment.Tag = operation.Tag ?? fragment.Tag;
                        fragment.Id = operation.ContainerViewId;
                        fragment.ParentFragmentManager = this;
                        fragment.IsRemoving = false;
                        if (!fragments.Contains(fragment))
                            fragments.Add(fragment);
                        break;
                    case "remove":
                        fragment.IsRemoving = true;
                        fragments.Remove(fragment);
                        break;
                }
                recorded.Add(operation);
            }
            if (transaction.BackStackName != null)
                backStack.Push(recorded);
            ActivityHost.Current?.CommitFragmentTransaction(this, operations);
            if (transaction.BackStackName != null)
                NotifyBackStackChanged();
        }

        /// <summary>
        /// Pops at once, unlike AndroidX, where PopBackStack is asynchronous and runs with the
        /// pending transactions.
        /// </summary>
        public void PopBackStack() => PopBackStackImmediate();
        /// <summary>
        /// Name and flags are ignored and every entry is popped. AndroidX pops only down to the
        /// named entry, and removes that entry too only with PopBackStackInclusive. With a null
        /// name and no flags, AndroidX pops only the top entry.
        /// </summary>
        public void PopBackStack(string name, int flags) { while (backStack.Count > 0 && PopBackStackImmediate()) { } }

        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0)
                return false;
            var undo = backStack.Pop().Select(o => new FragmentOperation(o.Kind == "add" || o.Kind == "replace" ? "remove" : o.Kind == "remove" ? "add" : o.Kind == "show" ? "hide" : "show", o.ContainerViewId, o.Fragment, o.Tag)).Reverse().ToList();
            foreach (var operation in undo)
            {
                var fragment = (Fragment)operation.Fragment;
                if (operation.Kind == "remove") fragments.Remove(fragment);
                else if (operation.Kind == "add" && !fragments.Contains(fragment)) fragments.Add(fragment);
            }
            ActivityHost.Current?.CommitFragmentTransaction(this, undo);
            NotifyBackStackChanged();
            return true;
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        /// <summary>
        /// Kept apart from the toolbar, unlike AppCompat, where setting the action bar's title sets
        /// the toolbar's title.
        /// </summary>
        public string Title { get; set; }
        /// <summary>As AppCompat's toolbar action bar: home as up is the toolbar's navigation (up) icon.</summary>
        public bool DisplayHomeAsUpEnabled => toolbar.HomeAsUp;
        public bool DisplayShowTitleEnabled { get; private set; } = true;
        public int HomeAsUpIndicatorId { get; private set; }
        public string HomeActionContentDescription { get; private set; }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => toolbar.HomeAsUp = showHomeAsUp;
        public void SetDisplayShowTitleEnabled(bool showTitle) => DisplayShowTitleEnabled = showTitle;
        public void SetHomeAsUpIndicator(int resId) => HomeAsUpIndicatorId = resId;
        public void SetHomeAsUpIndicator(Android.Graphics.Drawables.Drawable indicator) => HomeAsUpIndicatorId = indicator?.ResourceId ?? 0;
        public void SetHomeActionContentDescription(int resId) => HomeActionContentDescription = Android.App.Application.Context?.GetString(resId);
        public void SetHomeActionContentDescription(string description) => HomeActionContentDescription = description;
        /// <summary>Showing and hiding show and hide the toolbar the action bar stands for.</summary>
        public void Show() { IsShowing = true; if (toolbar != null) toolbar.Visibility = Android.Views.ViewStates.Visible; }
        public void Hide() { IsShowing = false; if (toolbar != null) toolbar.Visibility = Android.Views.ViewStates.Gone; }
        public bool IsShowing { get; private set; } = true;
        readonly AndroidX.AppCompat.Widget.Toolbar toolbar;
        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { this.toolbar = toolbar; }
    }

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }
        AndroidX.AppCompat.Widget.Toolbar supportToolbar;

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            supportToolbar = toolbar;
            if (OptionsMenu != null)
                ShowOptionsMenu(OptionsMenu);
            if (toolbar != null)
                // As AppCompat: the up icon is the options item android.R.id.home first, then, with home as up, OnSupportNavigateUp.
                toolbar.NavigationClick += (s, e) => { if (!PerformOptionsItemSelected(new Android.Views.MenuItem(Android.Resource.Id.Home, null)) && SupportActionBar?.DisplayHomeAsUpEnabled == true) OnSupportNavigateUp(); };
        }

        internal override void ShowOptionsMenu(IMenu menu) => supportToolbar?.ShowActionItems(menu, item => PerformOptionsItemSelected(item));

        /// <summary>As AppCompat's default with no parent activity (no activity here declares one): nothing happens.</summary>
        public virtual bool OnSupportNavigateUp() => false;
    }

    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
    }

    public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState) => new AppCompatDialog(RequireContext(), Theme);
    }

    public class AlertDialog : AppCompatDialog
    {
        AlertDialog(Context context) : base(context) { }
        public string Message { get; private set; }
        string positiveText, negativeText;
        EventHandler<DialogClickEventArgs> positiveHandler, negativeHandler;

        /// <summary>The title, message and buttons (android.R.id.message, button1, button2) as views; a tapped button runs its handler, then the dialog closes.</summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            var content = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            if (Title != null)
                content.AddView(new TextView(Context) { Text = Title });
            if (Message != null)
                content.AddView(new TextView(Context) { Id = Android.Resource.Id.Message, Text = Message });
            AddButton(content, Android.Resource.Id.Button1, positiveText, positiveHandler, -1); // DialogInterface.ButtonPositive
            AddButton(content, Android.Resource.Id.Button2, negativeText, negativeHandler, -2); // DialogInterface.ButtonNegative
            SetContentView(content);
        }

        void AddButton(LinearLayout content, int id, string text, EventHandler<DialogClickEventArgs> handler, int which)
        {
            if (text == null)
                return;
            var button = new Button(Context) { Id = id, Text = text };
            button.Click += (s, e) =>
            {
                handler?.Invoke(this, new DialogClickEventArgs(which));
                Dismiss();
            };
            content.AddView(button);
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.positiveText = text; dialog.positiveHandler = handler; return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.negativeText = text; dialog.negativeHandler = handler; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.SetCancelable(cancelable); return this; }
            /// <summary>
            /// Hands back the one dialog this builder made, so repeated calls give the same
            /// instance. AppCompat builds a new dialog on each Create.
            /// </summary>
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class AppCompatTextView : TextView
    {
        public AppCompatTextView(Context context) : base(context) { }
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context) : base(context) { }
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
        public AppCompatButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Android.Content.Res.ColorStateList SupportBackgroundTintList { get; set; }
    }

    public class AppCompatImageButton : ImageButton
    {
        public AppCompatImageButton(Context context) : base(context) { }
        public AppCompatImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context) : base(context) { }
        public AppCompatImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SwitchCompat(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public int NavigationIconId { get; private set; }
        public string NavigationContentDescription { get; set; }
        public void SetNavigationIcon(int resId) => NavigationIconId = resId;
        internal bool HomeAsUp { get; set; }
        /// <summary>Whether the navigation (up) icon shows: one set here, or home as up of the action bar the toolbar stands for.</summary>
        public bool ShowsNavigationIcon => NavigationIconId != 0 || HomeAsUp;
        public IMenu Menu { get; } = new Android.Views.Menu();
        readonly List<View> actionItemViews = new List<View>();

        /// <summary>Shows the visible items of an activity's options menu, one view each with the item's id; a tap selects the item.</summary>
        internal void ShowActionItems(IMenu menu, Action<IMenuItem> select)
        {
            foreach (var view in actionItemViews)
                RemoveView(view);
            actionItemViews.Clear();
            for (var i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                if (!item.IsVisible)
                    continue;
                var view = new Android.Widget.TextView(Context) { Id = item.ItemId, Text = (item as Android.Views.MenuItem)?.Title };
                view.Click += (s, e) => select(item);
                actionItemViews.Add(view);
                AddView(view);
            }
        }

        /// <summary>A tap on the navigation (up) button.</summary>
        public void PerformNavigationClick() => NavigationClick?.Invoke(this, new NavigationClickEventArgs());

        public class NavigationClickEventArgs : EventArgs { }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>Lays out no pixels: on each change it asks the adapter for a view holder per item,
    /// binds it and keeps its item view as a child, so the items can be found and tapped.</summary>
    public class RecyclerView : ViewGroup
    {
        public const int Vertical = 1;
        public const int Horizontal = 0;
        public const int NoPosition = -1;

        Adapter adapter;
        readonly List<ViewHolder> holders = new List<ViewHolder>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Adapter GetAdapter() => adapter;
        public LayoutManager GetLayoutManager() => layoutManager;
        LayoutManager layoutManager;
        public bool NestedScrollingEnabled { get; set; } = true;
        public bool HasFixedSize { get; private set; }
        public void SetHasFixedSize(bool hasFixedSize) => HasFixedSize = hasFixedSize;
        public IReadOnlyList<ItemDecoration> ItemDecorations => decorations;

        /// <summary>The child's bounds grown by its margins and the offsets every decoration gives it.</summary>
        public void GetDecoratedBoundsWithMargins(View view, Android.Graphics.Rect outBounds)
        {
            var margins = view.LayoutParameters as ViewGroup.MarginLayoutParams;
            outBounds.Set(
                view.Left - (margins?.LeftMargin ?? 0),
                view.Top - (margins?.TopMargin ?? 0),
                view.Right + (margins?.RightMargin ?? 0),
                view.Bottom + (margins?.BottomMargin ?? 0));
            var insets = new Android.Graphics.Rect();
            foreach (var decoration in decorations)
            {
                decoration.GetItemOffsets(insets, view, this, new State { ItemCount = GetAdapter()?.ItemCount ?? 0 });
                outBounds.Set(outBounds.Left - insets.Left, outBounds.Top - insets.Top, outBounds.Right + insets.Right, outBounds.Bottom + insets.Bottom);
            }
        }
        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
        public void RemoveItemDecoration(ItemDecoration decor) => decorations.Remove(decor);
        public int ItemDecorationCount => decorations.Count;
        public void RemoveItemDecorationAt(int index) => decorations.RemoveAt(index);
        public ItemAnimator GetItemAnimator() => itemAnimator;
        ItemAnimator itemAnimator;
        public void SetItemAnimator(ItemAnimator animator) => itemAnimator = animator;

        public event EventHandler<ScrollEventArgs> ScrollChange;

        readonly Dictionary<OnScrollListener, EventHandler<ScrollEventArgs>> scrollListeners = new Dictionary<OnScrollListener, EventHandler<ScrollEventArgs>>();

        /// <summary>The listener hears every scroll the list reports (ScrollChange).</summary>
        public void AddOnScrollListener(OnScrollListener listener)
        {
            EventHandler<ScrollEventArgs> handler = (s, e) => listener.OnScrolled(this, e.Dx, e.Dy);
            scrollListeners[listener] = handler;
            ScrollChange += handler;
        }

        public void RemoveOnScrollListener(OnScrollListener listener)
        {
            if (scrollListeners.Remove(listener, out var handler))
                ScrollChange -= handler;
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        /// <summary>Scrolls the list to its target position when started by a layout manager.</summary>
        public abstract class SmoothScroller : Java.Lang.Object
        {
            public int TargetPosition { get; set; } = NoPosition;

            public virtual Android.Graphics.PointF ComputeScrollVectorForPosition(int targetPosition) => null;

            public interface IScrollVectorProvider : IJavaObject
            {
                Android.Graphics.PointF ComputeScrollVectorForPosition(int targetPosition);
            }
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            layoutManager = layout;
            if (layout != null)
                layout.RecyclerView = this;
            Rebuild();
        }

        public void SetAdapter(Adapter newAdapter)
        {
            adapter?.Detach(this);
            adapter = newAdapter;
            adapter?.Attach(this);
            Rebuild();
        }

        /// <summary>The bound holders, one per adapter position.</summary>
        public IReadOnlyList<ViewHolder> ViewHolders => holders;

        public ViewHolder FindViewHolderForAdapterPosition(int position) => position >= 0 && position < holders.Count ? holders[position] : null;
        public ViewHolder FindViewHolderForLayoutPosition(int position) => FindViewHolderForAdapterPosition(position);
        public ViewHolder GetChildViewHolder(View child) => holders.FirstOrDefault(h => h.ItemView == child);
        public int GetChildAdapterPosition(View child) => holders.FindIndex(h => h.ItemView == child);

        public void ScrollToPosition(int position) => ScrollPosition = position;
        /// <summary>
        /// Jumps at once, just as ScrollToPosition does, unlike AndroidX, which hands the smooth
        /// scroll to the layout manager to animate.
        /// </summary>
        public void SmoothScrollToPosition(int position) => ScrollPosition = position;
        public int ScrollPosition { get; private set; }

        internal void Rebuild()
        {
            foreach (var holder in holders)
                adapter?.OnViewRecycled(holder);
            holders.Clear();
            RemoveAllViews();
            if (adapter == null || layoutManager == null)
                return;
            var count = adapter.ItemCount;
            for (var position = 0; position < count; position++)
            {
                var viewType = adapter.GetItemViewType(position);
                var holder = adapter.OnCreateViewHolder(this, viewType);
                holder.ItemViewType = viewType;
                holder.Position = position;
                holder.Owner = this;
                // Always passes an empty payload list, so a payload given to NotifyItemChanged
                // never reaches the adapter. AndroidX hands on the payloads it collected for the
                // item.
                adapter.OnBindViewHolder(holder, position, new List<Java.Lang.Object>());
                holders.Add(holder);
                if (holder.ItemView.Parent == null)
                    AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<RecyclerView> attached = new List<RecyclerView>();
            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public bool HasStableIds { get; set; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder(holder, position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => NoPosition;
            public virtual void OnViewRecycled(Java.Lang.Object holder) { }
            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView) { }
            public virtual void OnDetachedFromRecyclerView(RecyclerView recyclerView) { }

            internal void Attach(RecyclerView view) { attached.Add(view); OnAttachedToRecyclerView(view); }
            internal void Detach(RecyclerView view) { attached.Remove(view); OnDetachedFromRecyclerView(view); }

            /// <summary>
            /// Every notification, whatever its range, recreates and rebinds every holder and
            /// renumbers all positions. AndroidX rebinds only the changed items and reuses holders.
            /// </summary>
            void Changed() { foreach (var view in attached.ToArray()) view.Rebuild(); }
            public void NotifyDataSetChanged() => Changed();
            public void NotifyItemChanged(int position) => Changed();
            /// <summary>
            /// The payload is dropped and everything is rebuilt, unlike AndroidX, which passes it
            /// to OnBindViewHolder for a partial rebind.
            /// </summary>
            public void NotifyItemChanged(int position, Java.Lang.Object payload) => Changed();
            public void NotifyItemInserted(int position) => Changed();
            public void NotifyItemRemoved(int position) => Changed();
            public void NotifyItemMoved(int fromPosition, int toPosition) => Changed();
            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Changed();
            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Changed();
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Changed();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView)); }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public View ItemView { get; }
            internal int Position { get; set; } = NoPosition;
            internal RecyclerView Owner { get; set; }
            public int AdapterPosition => Position;
            public int BindingAdapterPosition => Position;
            public int AbsoluteAdapterPosition => Position;
            public int LayoutPosition => Position;
            public int ItemViewType { get; internal set; }
            public bool IsRecyclable { get; set; } = true;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager() { }
            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            internal RecyclerView RecyclerView { get; set; }
            public int ChildCount => RecyclerView?.ChildCount ?? 0;
            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;
            public int Width => RecyclerView?.Width ?? 0;
            public int Height => RecyclerView?.Height ?? 0;
            public int PaddingLeft => RecyclerView?.PaddingLeft ?? 0;
            public int PaddingRight => RecyclerView?.PaddingRight ?? 0;
            public int PaddingTop => RecyclerView?.PaddingTop ?? 0;
            public int PaddingBottom => RecyclerView?.PaddingBottom ?? 0;
            public int PaddingStart => RecyclerView?.PaddingStart ?? 0;
            public int PaddingEnd => RecyclerView?.PaddingEnd ?? 0;
            public View GetChildAt(int index) => RecyclerView?.GetChildAt(index);
            public void GetDecoratedBoundsWithMargins(View child, Android.Graphics.Rect outBounds) => RecyclerView.GetDecoratedBoundsWithMargins(child, outBounds);
            public virtual void OnLayoutChildren(Recycler recycler, State state) { }
            public virtual void SmoothScrollToPosition(RecyclerView recyclerView, State state, int position) { }
            /// <summary>
            /// Jumps straight to the target position, with none of the scroller's callbacks, unlike
            /// AndroidX, which animates the scroll through the given SmoothScroller.
            /// </summary>
            public void StartSmoothScroll(SmoothScroller smoothScroller) => RecyclerView?.ScrollToPosition(smoothScroller.TargetPosition);
            public virtual bool CheckLayoutParams(LayoutParams lp) => lp != null;
            public virtual bool CanScrollVertically() => false;
            public virtual bool CanScrollHorizontally() => false;
        }

        public class Recycler : Java.Lang.Object { }

        public class State : Java.Lang.Object
        {
            public int ItemCount { get; internal set; }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            protected ItemDecoration() { }
            protected ItemDecoration(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public virtual void GetItemOffsets(Android.Graphics.Rect outRect, View view, RecyclerView parent, State state) => GetItemOffsets(outRect, parent.GetChildAdapterPosition(view), parent);
            public virtual void GetItemOffsets(Android.Graphics.Rect outRect, int itemPosition, RecyclerView parent) => outRect.Set(0, 0, 0, 0);
            public virtual void OnDraw(Android.Graphics.Canvas c, RecyclerView parent, State state) { }
        }

        public abstract class ItemAnimator : Java.Lang.Object { }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(int dx, int dy) { Dx = dx; Dy = dy; }
            public int Dx { get; }
            public int Dy { get; }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager, RecyclerView.SmoothScroller.IScrollVectorProvider
    {
        /// <summary>Towards the target: -1 before the first item shown, +1 after it, along the orientation.</summary>
        public virtual Android.Graphics.PointF ComputeScrollVectorForPosition(int targetPosition)
        {
            if (ChildCount == 0)
                return null;
            var direction = targetPosition < FindFirstVisibleItemPosition() ? -1 : 1;
            return Orientation == Horizontal ? new Android.Graphics.PointF(direction, 0) : new Android.Graphics.PointF(0, direction);
        }

        public const int Vertical = 1;
        public const int Horizontal = 0;
        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Orientation = Vertical; }
        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
        public override bool CanScrollVertically() => Orientation == Vertical;
        public override bool CanScrollHorizontally() => Orientation == Horizontal;
        /// <summary>
        /// Since every item is bound as a child and nothing scrolls, the first item counts as
        /// visible whenever there is one: 0, or NoPosition for an empty adapter. AndroidX answers
        /// from the current scroll position.
        /// </summary>
        public int FindFirstVisibleItemPosition() => ItemCount > 0 ? 0 : RecyclerView.NoPosition;
        /// <summary>
        /// Counts every item as visible, so 10 items give 9. An empty adapter gives -1, which
        /// equals NoPosition, as in AndroidX. AndroidX's answer otherwise depends on what is on
        /// screen.
        /// </summary>
        public int FindLastVisibleItemPosition() => ItemCount - 1;
        public int FindFirstCompletelyVisibleItemPosition() => FindFirstVisibleItemPosition();
        public int FindLastCompletelyVisibleItemPosition() => FindLastVisibleItemPosition();
        /// <summary>
        /// The offset is ignored and only the position is kept, unlike AndroidX, which places the
        /// item that many pixels from the start edge.
        /// </summary>
        public void ScrollToPositionWithOffset(int position, int offset) => RecyclerView?.ScrollToPosition(position);
    }

    public class StaggeredGridLayoutManager : RecyclerView.LayoutManager, RecyclerView.SmoothScroller.IScrollVectorProvider
    {
        public const int Vertical = 1;
        public const int Horizontal = 0;
        public StaggeredGridLayoutManager(int spanCount, int orientation) { SpanCount = spanCount; Orientation = orientation; }
        public int SpanCount { get; set; }
        public int Orientation { get; set; }
        public override bool CanScrollVertically() => Orientation == Vertical;
        public override bool CanScrollHorizontally() => Orientation == Horizontal;
        /// <summary>
        /// Always points forward along the orientation, unlike AndroidX, which gives -1 when the
        /// target lies before the first child shown.
        /// </summary>
        public virtual Android.Graphics.PointF ComputeScrollVectorForPosition(int targetPosition) => Orientation == Horizontal ? new Android.Graphics.PointF(1, 0) : new Android.Graphics.PointF(0, 1);
    }

    /// <summary>Snaps the target view into place: CalculateDyToMakeVisible gives the distance to move it by.</summary>
    public class LinearSmoothScroller : RecyclerView.SmoothScroller
    {
        public const int SnapToStart = -1;
        public const int SnapToEnd = 1;
        public const int SnapToAny = 0;

        /// <summary>
        /// The context is ignored here.
        /// </summary>
        public LinearSmoothScroller(Context context) { }

        protected virtual int VerticalSnapPreference => SnapToAny;

        public virtual int CalculateDyToMakeVisible(View view, int snapPreference)
        {
            var parent = view?.Parent as RecyclerView;
            if (parent == null)
                return 0;
            int start = parent.PaddingTop, end = parent.Height - parent.PaddingBottom;
            return snapPreference switch
            {
                SnapToStart => start - view.Top,
                SnapToEnd => end - view.Bottom,
                _ => view.Top < start ? start - view.Top : view.Bottom > end ? end - view.Bottom : 0,
            };
        }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        SpanSizeLookup spanSizeLookup = new DefaultSpanSizeLookup();

        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { SpanCount = spanCount; }
        /// <summary>From layout attributes: the stand-in reads none, so one vertical column.</summary>
        public GridLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context) { SpanCount = 1; }
        protected GridLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { SpanCount = 1; }

        public int SpanCount { get; set; }
        /// <summary>
        /// Takes any count, unlike AndroidX, which throws for a span count below 1.
        /// </summary>
        public void SetSpanCount(int spanCount) => SpanCount = spanCount;
        public SpanSizeLookup GetSpanSizeLookup() => spanSizeLookup;
        public virtual void SetSpanSizeLookup(SpanSizeLookup lookup) => spanSizeLookup = lookup ?? new DefaultSpanSizeLookup();

        public abstract class SpanSizeLookup : Java.Lang.Object
        {
            /// <summary>Whether span indexes may be cached; this layout computes them afresh each time.</summary>
            public bool SpanIndexCacheEnabled { get; set; }

            public abstract int GetSpanSize(int position);
        }

        sealed class DefaultSpanSizeLookup : SpanSizeLookup
        {
            public override int GetSpanSize(int position) => 1;
        }
    }

    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        /// <summary>
        /// Context and orientation are ignored, and the decoration keeps the inherited zero offsets
        /// and draws nothing. AndroidX's DividerItemDecoration offsets each item by the divider's
        /// size and draws the divider.
        /// </summary>
        public DividerItemDecoration(Context context, int orientation) { }
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public View GetViewById(int id) => FindViewById(id);
        internal override ViewGroup.LayoutParams ChildLayoutParams(ViewGroup.LayoutParams inflated) => new LayoutParams(inflated);
        public int MinHeight { get; set; }
        public int MinWidth { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float HorizontalBias { get; set; } = 0.5f;
            public float VerticalBias { get; set; } = 0.5f;
            public int TopToTop { get; set; } = -1;
            public int BottomToBottom { get; set; } = -1;
            public int StartToStart { get; set; } = -1;
            public int EndToEnd { get; set; } = -1;
            public int MatchConstraintMaxHeight { get; set; }
        }
    }

    /// <summary>A helper view that refers to other views of its ConstraintLayout by id (constraint_referenced_ids).</summary>
    public abstract class ConstraintHelper : View
    {
        int[] referencedIds = new int[0];

        protected ConstraintHelper(Context context) : base(context) { }
        protected ConstraintHelper(Context context, IAttributeSet attrs) : base(context, attrs) { ReadIds(attrs); }
        protected ConstraintHelper(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { ReadIds(attrs); }
        protected ConstraintHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        void ReadIds(IAttributeSet attrs)
        {
            var ids = attrs?.GetAttributeValue("constraint_referenced_ids");
            if (ids != null)
                referencedIds = ids.Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).Select(n => Android.Runtime.ResourceIdManager.GetId("Id", n)).ToArray();
        }

        /// <summary>The referenced view ids (the helper's mIds field).</summary>
        protected IList<int> MIds { get => referencedIds; set => referencedIds = value?.ToArray() ?? new int[0]; }

        public int[] GetReferencedIds() => referencedIds;
        public void SetReferencedIds(int[] ids) => referencedIds = ids ?? new int[0];

        public virtual void UpdatePreLayout(ConstraintLayout container) { }
        public virtual void UpdatePostLayout(ConstraintLayout container) { }

        protected IEnumerable<View> ReferencedViews(ConstraintLayout container) => referencedIds.Select(container.FindViewById).Where(v => v != null);
    }

    /// <summary>Its visibility and elevation apply to every referenced view.</summary>
    public class Group : ConstraintHelper
    {
        public Group(Context context) : base(context) { }
        public Group(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Group(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                base.Visibility = value;
                if (Parent is ConstraintLayout container)
                    foreach (var view in ReferencedViews(container))
                        view.Visibility = value;
            }
        }

        public override void UpdatePreLayout(ConstraintLayout container)
        {
            foreach (var view in ReferencedViews(container))
                view.Visibility = Visibility;
        }
    }
}

namespace AndroidX.Core.Widget
{
    public static class TextViewCompat
    {
        public static void SetTextAppearance(TextView textView, int resId) => textView.SetTextAppearance(resId);
    }

    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public NestedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected NestedScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool NestedScrollingEnabled { get; set; } = true;
        public event EventHandler<ScrollChangeEventArgs> ScrollChange;
        /// <summary>
        /// The new y is stored without clamping to the scrollable range, and the old x is always
        /// reported as 0. AndroidX clamps the scroll to the content's range, so a FullScroll here
        /// can leave ScrollY at int.MaxValue.
        /// </summary>
        public void ScrollTo(int x, int y) { var old = ScrollY; ScrollY = y; ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, x, y, 0, old)); }
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
        public bool FullScroll(int direction) { ScrollTo(0, direction == 33 ? 0 : int.MaxValue); return true; }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(NestedScrollView v, int scrollX, int scrollY, int oldScrollX, int oldScrollY) { V = v; ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY; }
            public NestedScrollView V { get; }
            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>Granted permissions of the stand-in device; the host may change them.</summary>
        public static HashSet<string> GrantedPermissions { get; } = new HashSet<string>();

        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission)
            => GrantedPermissions.Contains(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;

        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id, context.Theme);
        public static Android.Graphics.Color GetColor(Context context, int id) => context.Resources.GetColor(id, context.Theme);
        /// <summary>
        /// Always a single-colour list made from GetColor. AndroidX loads the resource as a colour
        /// state list, so a selector resource keeps its per-state colours there.
        /// </summary>
        public static Android.Content.Res.ColorStateList GetColorStateList(Context context, int id) => Android.Content.Res.ColorStateList.ValueOf(GetColor(context, id));
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static class ResourcesCompat
    {
        public static int GetColor(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColor(id, theme);
        public static Android.Graphics.Drawables.Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable(id, theme);
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        /// <summary>
        /// Always false here. AndroidX asks the platform, which answers true after the user has
        /// denied the permission without choosing not to be asked again.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => false;
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityDefault = 0;
        public const int PriorityLow = -1;
        public const int PriorityHigh = 1;
        public const int PriorityMax = 2;
        public const int DefaultAll = -1;
        public const int DefaultSound = 1;
        public const int DefaultVibrate = 2;

        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            public string Text { get; private set; }
            public BigTextStyle BigText(string text) { Text = text; return this; }
            /// <summary>
            /// The title is ignored, unlike AndroidX, which uses it as the expanded notification's
            /// title.
            /// </summary>
            public BigTextStyle SetBigContentTitle(string title) => this;
        }

        /// <summary>Collects what the notification is given; Build() returns it as Notification.Fields.</summary>
        public class Builder : Java.Lang.Object
        {
            readonly Dictionary<string, object> fields = new Dictionary<string, object>();
            public Builder(Context context, string channelId) { fields["channelId"] = channelId; }
            Builder Set(string key, object value) { fields[key] = value; return this; }
            public Builder SetContentTitle(string title) => Set("title", title);
            public Builder SetContentText(string text) => Set("text", text);
            public Builder SetSubText(string text) => Set("subText", text);
            public Builder SetSmallIcon(int icon) => Set("smallIcon", icon);
            public Builder SetAutoCancel(bool autoCancel) => Set("autoCancel", autoCancel);
            public Builder SetContentIntent(PendingIntent intent) => Set("contentIntent", intent);
            public Builder SetPriority(int pri) => Set("priority", pri);
            public Builder SetDefaults(int defaults) => Set("defaults", defaults);
            public Builder SetStyle(Style style) => Set("style", style);
            public Builder SetColor(int argb) => Set("color", argb);
            public Builder SetChannelId(string channelId) => Set("channelId", channelId);
            public Notification Build() => new Notification(fields);
        }
    }

    /// <summary>Posted notifications and created channels are kept, not shown.</summary>
    public class NotificationManagerCompat : Java.Lang.Object
    {
        static readonly NotificationManagerCompat instance = new NotificationManagerCompat();
        public static NotificationManagerCompat From(Context context) => instance;
        public Dictionary<int, Notification> Posted { get; } = new Dictionary<int, Notification>();
        public Dictionary<string, NotificationChannel> Channels { get; } = new Dictionary<string, NotificationChannel>();
        /// <summary>
        /// Always true here; AndroidX reflects whether the user has blocked the app's
        /// notifications.
        /// </summary>
        public bool AreNotificationsEnabled() => true;
        public void Notify(int id, Notification notification) => Posted[id] = notification;
        /// <summary>
        /// The tag is ignored, so two tags with the same id overwrite each other. AndroidX keys a
        /// notification by tag and id together.
        /// </summary>
        public void Notify(string tag, int id, Notification notification) => Posted[id] = notification;
        public void Cancel(int id) => Posted.Remove(id);
        public void CreateNotificationChannel(NotificationChannel channel) => Channels[channel.Id] = channel;
    }
}

namespace AndroidX.Core.Graphics
{
    public static class ColorUtils
    {
        /// <summary>
        /// No range check on alpha, unlike AndroidX, which throws when alpha is outside 0 to 255.
        /// Here a larger alpha has its low eight bits shifted into the top byte, and the bits above
        /// them are shifted out of the int.
        /// </summary>
        public static int SetAlphaComponent(int color, int alpha) => (color & 0x00ffffff) | (alpha << 24);
    }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public static class DrawableCompat
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
        public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) => drawable.SetTint(tint);
    }
}

namespace AndroidX.Core.View
{
    public static class ViewCompat
    {
        /// <summary>
        /// Does nothing here, unlike AndroidX, which marks the view as a heading for accessibility
        /// services.
        /// </summary>
        public static void SetAccessibilityHeading(Android.Views.View view, bool isHeading) { }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public void NotifyDataSetChanged() => DataSetChanged?.Invoke(this, EventArgs.Empty);
        internal event EventHandler DataSetChanged;

        /// <summary>Puts the page at <paramref name="position"/> into <paramref name="container"/>; returns its key.</summary>
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => null;

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }
    }

    public class ViewPager : ViewGroup
    {
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        int currentItem;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        PagerAdapter adapter;
        (int Position, Java.Lang.Object Key)? page;

        /// <summary>The page on screen is the adapter's item at CurrentItem, made when the adapter or its data change.</summary>
        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                    adapter.DataSetChanged -= Adapter_DataSetChanged;
                DestroyPage();
                adapter = value;
                if (adapter != null)
                    adapter.DataSetChanged += Adapter_DataSetChanged;
                Populate();
            }
        }

        /// <summary>
        /// Stored but ignored, since only the page at CurrentItem is ever instantiated. AndroidX
        /// keeps this many pages on each side instantiated.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = 1;

        void Adapter_DataSetChanged(object sender, EventArgs e)
        {
            DestroyPage();
            Populate();
        }

        void DestroyPage()
        {
            if (page is { } shown)
                adapter?.DestroyItem(this, shown.Position, shown.Key);
            page = null;
        }

        void Populate()
        {
            if (adapter == null || page != null || currentItem >= adapter.Count)
                return;
            page = (currentItem, adapter.InstantiateItem(this, currentItem));
        }

        public int CurrentItem
        {
            get => currentItem;
            set
            {
                if (currentItem == value)
                    return;
                // Any value is kept, with no clamping. A position at or past Count leaves no page,
                // and a negative one reaches InstantiateItem unchecked. AndroidX clamps the item
                // to the range 0 to Count - 1.
                currentItem = value;
                DestroyPage();
                Populate();
                foreach (var listener in listeners.ToArray())
                    listener.OnPageSelected(value);
                PageSelected?.Invoke(this, new PageSelectedEventArgs(value));
            }
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);
        public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => listeners.Remove(listener);

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}
