// Stand-in for the Android device's part in running an app (see AndroidHost.csproj): one main thread
// with a queue that Handler.Post, RunOnUiThread, MainThread.BeginInvokeOnMainThread and await
// continuations feed, a back stack of activities, the fragments and dialogs they show, and the
// lifecycle calls Android makes on each of them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;

namespace WelneRo.AndroidHost
{
    public sealed class Host : IActivityHost
    {
        readonly List<(long Due, Action Action)> queue = new List<(long, Action)>();
        readonly List<Activity> activities = new List<Activity>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly Dictionary<Activity, (Activity Caller, int RequestCode)> results = new Dictionary<Activity, (Activity, int)>();
        readonly Thread mainThread = Thread.CurrentThread;

        public Host()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext(this));
            ActivityHost.MainThread = mainThread;
        }

        /// <summary>Lines the app made the device show besides its screens (external intents, errors).</summary>
        public List<string> Messages { get; } = new List<string>();

        public Activity TopActivity => activities.LastOrDefault();

        /// <summary>The view tree on top: the last dialog shown, else the top activity's window.</summary>
        public View TopView => TopDialog?.Window.DecorView ?? TopActivity?.Window.DecorView;

        public string TopName => TopDialog is { } dialog ? DialogName(dialog) : TopActivity?.GetType().Name ?? "(no screen)";

        /// <summary>The last dialog shown that no activity started later covers (an activity's dialogs stay under the activities above it).</summary>
        Dialog TopDialog => dialogs.LastOrDefault(d => !(d.Context is Activity owner && owner != TopActivity && activities.Contains(owner)));

        string DialogName(Dialog dialog) =>
            ownerFragments.TryGetValue(dialog, out var fragment) ? fragment.GetType().Name : dialog.GetType().Name;

        readonly Dictionary<Dialog, Fragment> ownerFragments = new Dictionary<Dialog, Fragment>();

        public void Post(Action action, long delayMillis)
        {
            lock (queue)
            {
                queue.Add((Environment.TickCount64 + delayMillis, action));
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>Runs queued work on the main thread until nothing is due within the quiet time (background work included).</summary>
        public void RunUntilIdle(int quietMillis = 400, int maxMillis = 20000)
        {
            var end = Environment.TickCount64 + maxMillis;
            var quietSince = Environment.TickCount64;
            while (Environment.TickCount64 < end)
            {
                Action next = null;
                lock (queue)
                {
                    var now = Environment.TickCount64;
                    var index = queue.FindIndex(item => item.Due <= now);
                    if (index >= 0)
                    {
                        next = queue[index].Action;
                        queue.RemoveAt(index);
                    }
                    else if (Xamarin.Android.Net.AndroidClientHandler.RequestsInFlight > 0 || BackgroundWorkRunning())
                    {
                        quietSince = now;
                        Monitor.Wait(queue, 20);
                    }
                    else if (now - quietSince >= quietMillis && !queue.Any(item => item.Due <= now + quietMillis))
                    {
                        if (!AnswerPermissionRequests() && !CloseFacebookSignIn())
                            return;
                        quietSince = now;
                    }
                    else
                    {
                        Monitor.Wait(queue, 20);
                    }
                }
                if (next != null)
                {
                    Run(next);
                    quietSince = Environment.TickCount64;
                }
            }
        }

        /// <summary>
        /// Work the app handed to the thread pool (Task.Run, continuations off the main thread) is queued or running, an
        /// operation's loading notification waits out its delay, or the app's code awaits a Task.Delay: each may still post
        /// to the main thread, so the app is not idle.
        /// </summary>
        static bool BackgroundWorkRunning()
        {
            ThreadPool.GetAvailableThreads(out var availableWorkers, out _);
            ThreadPool.GetMaxThreads(out var maxWorkers, out _);
            return ThreadPool.PendingWorkItemCount > 0 || availableWorkers < maxWorkers || FlexiMvvm.Operations.OperationNotification.DelaysRunning > 0 || AppDelayPending();
        }

        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly Type TimerQueue = typeof(Timer).Assembly.GetType("System.Threading.TimerQueue");

        /// <summary>A Task.Delay not yet due (a timer of the runtime's timer queues whose state is the delay's task) that the app's code awaits,
        /// of under two seconds (a debounce, a timeout): what a person sees a moment later. A longer one, such as an in-app banner's
        /// two to five seconds on screen, leaves the screen as a person reads it.</summary>
        static bool AppDelayPending()
        {
            foreach (var queue in (object[])TimerQueue.GetProperty("Instances", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
                using (((Lock)TimerQueue.GetProperty("SharedLock", Members).GetValue(queue)).EnterScope())
                    foreach (var list in new[] { "_shortTimers", "_longTimers" })
                        for (var timer = TimerQueue.GetField(list, Members).GetValue(queue); timer != null; timer = timer.GetType().GetField("_next", Members).GetValue(timer))
                            if (timer.GetType().GetField("_state", Members).GetValue(timer) is System.Threading.Tasks.Task delay && !delay.IsCompleted
                                && (uint)timer.GetType().GetField("_dueTime", Members).GetValue(timer) < 2000 && AwaitedByApp(delay, 0))
                                return true;
            return false;
        }

        /// <summary>Whether the app's code (its WelneRo.* assemblies) runs once this task, continuation or delegate completes: a delay
        /// awaited by an app method, directly or through the tasks that wait on it (Task.WhenAny, a library's method); not one left alone.</summary>
        static bool AwaitedByApp(object waiter, int depth)
        {
            if (waiter == null || depth > 16)
                return false;
            if (IsApp(waiter.GetType()))
                return true;
            if (waiter is Delegate action)
                return IsApp(action.Method.DeclaringType) || AwaitedByApp(action.Target, depth + 1);
            if (waiter is System.Collections.IEnumerable several)
                return several.Cast<object>().Any(w => AwaitedByApp(w, depth + 1));
            // A task's continuations; a continuation's action or task.
            for (var type = waiter.GetType(); type != null; type = type.BaseType)
                foreach (var name in new[] { "m_continuationObject", "m_action", "m_task" })
                    if (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) is { } field && AwaitedByApp(field.GetValue(waiter), depth + 1))
                        return true;
            return false;
        }

        static bool IsApp(Type type) => type != null && (type.Assembly.FullName.StartsWith("WelneRo.") || type.IsGenericType && type.GetGenericArguments().Any(IsApp));

        /// <summary>Granted unless WELNERO_PERMISSIONS=denied.</summary>
        public bool GrantPermissions { get; set; } = Environment.GetEnvironmentVariable("WELNERO_PERMISSIONS") != "denied";

        bool AnswerPermissionRequests()
        {
            var activity = activities.FirstOrDefault(a => a.PendingPermissionRequests.Count > 0);
            if (activity == null)
                return false;
            var (permissions, requestCode) = activity.PendingPermissionRequests.Dequeue();
            if (GrantPermissions)
                AndroidX.Core.Content.ContextCompat.GrantedPermissions.UnionWith(permissions);
            var answer = GrantPermissions ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
            Post(() => activity.PerformRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => answer).ToArray()), 0);
            return true;
        }

        /// <summary>A person closes a Facebook sign-in screen the app opened: its activity gets the canceled result.</summary>
        bool CloseFacebookSignIn()
        {
            var screens = Xamarin.Facebook.Login.LoginManager.Instance.OpenSignInScreens;
            if (screens.Count == 0)
                return false;
            var activity = screens.Dequeue();
            Post(() => activity.PerformActivityResult(Xamarin.Facebook.Login.LoginManager.RequestCode, Android.App.Result.Canceled, null), 0);
            return true;
        }

        /// <summary>The device's position from WELNERO_DEVICE_LOCATION=lat,lng (none when unset), handed to the location provider.</summary>
        public void PushDeviceLocation()
        {
            var setting = Environment.GetEnvironmentVariable("WELNERO_DEVICE_LOCATION");
            var parts = setting?.Split(',');
            if (parts?.Length != 2
                || !double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var latitude)
                || !double.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var longitude))
                return;
            Android.Gms.Location.LocationServices.GetFusedLocationProviderClient(Application.Context)
                .PushLocation(new Android.Locations.Location("gps") { Latitude = latitude, Longitude = longitude });
        }

        Type AppType(Func<Type, bool> match) =>
            AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .FirstOrDefault(t => !t.IsAbstract && match(t));

        /// <summary>Opens a link as the device does: a VIEW intent with it, to the activity whose intent filter takes VIEW.</summary>
        public void OpenLink(string url)
        {
            var target = Application.Context.GetType().Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(IntentFilterAttribute), false)
                .Cast<IntentFilterAttribute>().Any(f => f.Actions.Contains(Intent.ActionView)));
            StartActivity(null, new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)) { Component = target }.AddFlags(ActivityFlags.NewTask), null);
        }

        Firebase.Messaging.FirebaseMessagingService messagingService;

        /// <summary>The app's messaging service (its [Service] that extends FirebaseMessagingService), created when first needed.</summary>
        Firebase.Messaging.FirebaseMessagingService MessagingService()
        {
            if (messagingService == null && AppType(t => t.IsSubclassOf(typeof(Firebase.Messaging.FirebaseMessagingService)) && t.IsDefined(typeof(ServiceAttribute), false)) is { } type)
            {
                messagingService = (Firebase.Messaging.FirebaseMessagingService)Activator.CreateInstance(type, true);
                messagingService.OnCreate();
            }
            return messagingService;
        }

        /// <summary>As Firebase does on an app's first start on a device: a new registration token, kept in the device folder, handed to OnNewToken.</summary>
        public void DeliverToken()
        {
            var folder = Environment.GetEnvironmentVariable("WELNERO_DATA_DIR");
            var file = System.IO.Path.Combine(string.IsNullOrEmpty(folder) ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "welnero") : folder, "fcm-token");
            if (System.IO.File.Exists(file))
                return;
            var token = Guid.NewGuid().ToString("N");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            System.IO.File.WriteAllText(file, token);
            MessagingService()?.OnNewToken(token);
        }

        /// <summary>A data message, as Firebase hands it to the app's messaging service.</summary>
        public void DeliverMessage(IDictionary<string, string> data) => MessagingService()?.OnMessageReceived(new Firebase.Messaging.RemoteMessage(data));

        readonly Dictionary<int, Notification> shownNotifications = new Dictionary<int, Notification>();

        /// <summary>Adds a message line for each notification posted (or posted again) since the last call.</summary>
        public void NoteNotifications()
        {
            foreach (var (id, notification) in AndroidX.Core.App.NotificationManagerCompat.From(null).Posted)
                if (!shownNotifications.TryGetValue(id, out var shown) || shown != notification)
                {
                    shownNotifications[id] = notification;
                    notification.Fields.TryGetValue("title", out var title);
                    notification.Fields.TryGetValue("text", out var text);
                    Messages.Add($"notification {id}: {title} — {text}");
                }
        }

        /// <summary>Taps a posted notification: sends its content intent, and takes it away when it cancels itself.</summary>
        public bool TapNotification(int id)
        {
            var manager = AndroidX.Core.App.NotificationManagerCompat.From(null);
            if (!manager.Posted.TryGetValue(id, out var notification))
                return false;
            if (notification.Fields.TryGetValue("autoCancel", out var autoCancel) && autoCancel is true)
                manager.Cancel(id);
            if (notification.Fields.TryGetValue("contentIntent", out var intent))
                Post(() => ((PendingIntent)intent).Send(), 0);
            return true;
        }

        void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Messages.Add("error: " + e.GetType().Name + ": " + e.Message);
                Console.Error.WriteLine(e);
            }
        }

        public bool IsMainThread => Thread.CurrentThread == mainThread;

        public void Launch(Type activityType) => StartActivity(null, new Intent(Application.Context, activityType), null);

        public void StartActivity(Context source, Intent intent, Bundle options)
        {
            if (intent.Component == null)
            {
                Messages.Add($"external: {intent.Action} {intent.Data}".TrimEnd());
                return;
            }
            Post(() => Open(intent), 0);
        }

        public void StartActivityForResult(Activity source, Intent intent, int requestCode)
        {
            if (intent.Component == null)
            {
                Messages.Add($"external: {intent.Action} {intent.Data}".TrimEnd());
                return;
            }
            Post(() => results[Open(intent)] = (source, requestCode), 0);
        }

        Activity Open(Intent intent)
        {
            if (intent.Flags.HasFlag(ActivityFlags.ClearTask))
                foreach (var old in activities.ToArray())
                    Close(old);
            else if (intent.Flags.HasFlag(ActivityFlags.ClearTop) && activities.Any(a => a.GetType() == intent.Component))
                while (TopActivity.GetType() != intent.Component)
                    Close(TopActivity);
            var previous = TopActivity;
            if (previous != null && previous.GetType() == intent.Component && (intent.Flags.HasFlag(ActivityFlags.SingleTop) || intent.Flags.HasFlag(ActivityFlags.ClearTop)))
            {
                previous.PerformNewIntent(intent);
                return previous;
            }
            previous?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(intent.Component, true);
            activity.Intent = intent;
            activities.Add(activity);
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            activity.PerformCreateOptionsMenu();
            // An activity that keeps no history ([Activity(NoHistory = true)] or the intent's flag) is finished once another comes over it.
            if (previous != null && (previous.Intent.Flags.HasFlag(ActivityFlags.NoHistory) || previous.GetType().GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.NoHistory)))
                Close(previous);
            else
                previous?.PerformStop();
            return activity;
        }

        public void Finish(Activity activity) => Post(() => Close(activity), 0);

        void Close(Activity activity)
        {
            var index = activities.IndexOf(activity);
            if (index < 0)
                return;
            var wasTop = index == activities.Count - 1;
            foreach (var dialog in dialogs.Where(d => d.Context == activity).ToArray())
                dialogs.Remove(dialog);
            activities.RemoveAt(index);
            if (wasTop)
                activity.PerformPause();
            activity.PerformStop();
            // Its fragments go with it.
            foreach (var (fragment, _) in fragments.Where(f => f.Fragment.Activity == activity).ToArray())
                Remove(fragment);
            activity.PerformDestroy();
            if (results.Remove(activity, out var caller) && activities.Contains(caller.Caller))
                caller.Caller.PerformActivityResult(caller.RequestCode, activity.ResultCode, activity.ResultData);
            if (wasTop && TopActivity != null)
            {
                TopActivity.PerformStart();
                TopActivity.PerformResume();
            }
        }

        public void ShowDialog(Dialog dialog)
        {
            if (!dialogs.Contains(dialog))
                dialogs.Add(dialog);
        }

        public void DismissDialog(Dialog dialog) => dialogs.Remove(dialog);

        public void SendBroadcast(Context source, Intent intent) => Messages.Add($"broadcast: {intent.Action}");

        public void CommitFragmentTransaction(Java.Lang.Object fragmentManager, IReadOnlyList<FragmentOperation> operations)
        {
            var manager = (FragmentManager)fragmentManager;
            foreach (var operation in operations)
            {
                var fragment = (Fragment)operation.Fragment;
                switch (operation.Kind)
                {
                    case "replace":
                        foreach (var shown in FragmentsIn(manager, operation.ContainerViewId).Where(f => f != fragment).ToArray())
                            Remove(shown);
                        goto case "add";
                    case "add":
                        Add(manager, fragment, operation.ContainerViewId);
                        break;
                    case "remove":
                        Remove(fragment);
                        break;
                    case "show":
                    case "hide":
                        if (fragment.View != null)
                            fragment.View.Visibility = operation.Kind == "show" ? ViewStates.Visible : ViewStates.Gone;
                        fragment.OnHiddenChanged(operation.Kind == "hide");
                        break;
                }
            }
        }

        readonly List<(Fragment Fragment, int ContainerId)> fragments = new List<(Fragment, int)>();

        /// <summary>The fragments a manager shows in a container (another manager's, in a container with the same id, are not replaced).</summary>
        IEnumerable<Fragment> FragmentsIn(FragmentManager manager, int containerId) =>
            fragments.Where(f => f.ContainerId == containerId && containerId != 0 && f.Fragment.ParentFragmentManager == manager).Select(f => f.Fragment);

        void Add(FragmentManager manager, Fragment fragment, int containerId, bool posted = false)
        {
            // A transaction that runs after its activity has finished has nowhere to go.
            if (fragments.Any(f => f.Fragment == fragment) || (manager.Context as Activity)?.IsDestroyed == true)
                return;
            // Android runs a commit later on the main thread: a transaction made while the activity is
            // still creating itself (before its content view holds the container) finds the container then.
            if (!posted && containerId != 0 && FindContainer(manager, containerId) == null)
            {
                Post(() => Add(manager, fragment, containerId, true), 0);
                return;
            }
            var context = manager.Host?.Context ?? manager.Context;
            fragments.Add((fragment, containerId));
            fragment.PerformAttach(context);
            fragment.PerformCreate(null);
            var container = containerId == 0 ? null : FindContainer(manager, containerId);
            var view = fragment.PerformCreateView(container, null);
            if (view != null && container != null && view.Parent == null)
                container.AddView(view);
            if (fragment is DialogFragment dialogFragment)
            {
                dialogFragment.PerformShowDialog();
                if (dialogFragment.Dialog != null)
                    ownerFragments[dialogFragment.Dialog] = fragment;
            }
            fragment.PerformStart();
            fragment.PerformResume();
        }

        ViewGroup FindContainer(FragmentManager manager, int containerId)
        {
            var root = manager.Host?.View ?? ((manager.Host?.Context ?? manager.Context) as Activity)?.Window.DecorView;
            return root?.FindViewById(containerId) as ViewGroup
                ?? activities.AsEnumerable().Reverse().Select(a => a.FindViewById(containerId) as ViewGroup).FirstOrDefault(v => v != null);
        }

        void Remove(Fragment fragment)
        {
            var index = fragments.FindIndex(f => f.Fragment == fragment);
            if (index < 0)
                return;
            fragments.RemoveAt(index);
            foreach (var child in fragments.Where(f => f.Fragment.ParentFragment == fragment).Select(f => f.Fragment).ToArray())
                Remove(child);
            if (fragment.IsResumed)
                fragment.PerformPause();
            fragment.PerformStop();
            var view = fragment.View;
            fragment.PerformDestroyView();
            (view?.Parent as ViewGroup)?.RemoveView(view);
            if (fragment is DialogFragment dialogFragment && dialogFragment.Dialog != null)
            {
                ownerFragments.Remove(dialogFragment.Dialog);
                dialogs.Remove(dialogFragment.Dialog);
            }
            fragment.PerformDestroy();
            fragment.PerformDetach();
        }

        /// <summary>The back key: the top dialog, else the top activity (whose fragments may pop their back stack).</summary>
        public void Back()
        {
            if (TopDialog is { } dialog)
            {
                if (ownerFragments.TryGetValue(dialog, out var fragment) && fragment is DialogFragment dialogFragment)
                {
                    if (dialogFragment.Cancelable)
                        ((IDialogInterface)dialogFragment).Cancel();
                }
                else
                {
                    dialog.OnBackPressed();
                }
                return;
            }
            var activity = TopActivity;
            if (activity is FragmentActivity fragmentActivity && fragmentActivity.SupportFragmentManager.BackStackEntryCount > 0)
                fragmentActivity.SupportFragmentManager.PopBackStackImmediate();
            else
                activity?.OnBackPressed();
        }

        sealed class MainContext : SynchronizationContext
        {
            readonly Host host;
            public MainContext(Host host) { this.host = host; }
            public override void Post(SendOrPostCallback d, object state) => host.Post(() => d(state), 0);
            public override void Send(SendOrPostCallback d, object state)
            {
                if (host.IsMainThread)
                {
                    d(state);
                    return;
                }
                using var done = new ManualResetEventSlim();
                host.Post(() => { try { d(state); } finally { done.Set(); } }, 0);
                done.Wait();
            }
            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
