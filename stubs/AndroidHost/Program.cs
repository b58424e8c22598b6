// Stand-in for the Android device starting an app (see AndroidHost.csproj):
// `dotnet run --project stubs/AndroidHost -- ZalnoRel` (or BrilaRex, Mitenex) creates the app's
// application class, calls OnCreate, starts its launcher activity (with `--link URL`: the activity that
// takes VIEW intents, with that link), then reads commands, one a line, and prints the top screen after
// each: tap ID, type ID TEXT (a date picker takes YYYY-MM-DD, a time picker HH:MM), enter ID, item ID N, back, up, link URL, push KEY=VALUE..., notification N, screen, quit.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace WelneRo.AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (!(args.Length == 1 || args.Length == 3 && args[1] == "--link") || !new[] { "ZalnoRel", "BrilaRex", "Mitenex" }.Contains(args[0]))
            {
                Console.Error.WriteLine("usage: AndroidHost ZalnoRel|BrilaRex|Mitenex [--link URL]");
                return 2;
            }
            var host = new Host();
            ActivityHost.Current = host;
            var app = Assembly.Load("WelneRo." + args[0]);
            var types = app.GetTypes();
            var applicationType = types.SingleOrDefault(t => t.IsSubclassOf(typeof(Application)) && t.GetCustomAttribute<ApplicationAttribute>() != null);
            var launcher = types.SingleOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (applicationType == null || launcher == null)
            {
                Console.Error.WriteLine($"{app.GetName().Name} has no {(applicationType == null ? "[Application] class" : "launcher activity")} in its build");
                return 1;
            }
            host.Post(() =>
            {
                var constructor = applicationType.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
                // The application object is made by reflection with a zero handle, so no Java
                // object stands behind it; on a device, Android itself creates the application and
                // binds it to a live Java object before calling OnCreate.
                var application = (Application)(constructor != null
                    ? constructor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                    : Activator.CreateInstance(applicationType, true));
                Application.Context = application;
                application.OnCreate();
                host.PushDeviceLocation();
                host.DeliverToken();
                if (args.Length == 3)
                    host.OpenLink(args[2]);
                else
                    host.Launch(launcher);
            }, 0);
            host.RunUntilIdle();
            var printer = new ScreenPrinter(host, Console.Out);
            printer.Print();
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line == "quit")
                    break;
                if (!Execute(host, line, out var error))
                {
                    Console.Out.WriteLine(error);
                    continue;
                }
                host.PushDeviceLocation();
                host.RunUntilIdle();
                printer.Print();
            }
            return 0;
        }

        static bool Execute(Host host, string line, out string error)
        {
            error = null;
            var parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            switch (parts[0])
            {
                case "screen":
                    return true;
                case "back":
                    host.Post(host.Back, 0);
                    return true;
                case "up":
                    // The navigation (up) icon of the toolbar on the top screen.
                    if (FindToolbar(host.TopView) is not { } toolbar)
                    {
                        error = "no toolbar on this screen";
                        return false;
                    }
                    if (!toolbar.ShowsNavigationIcon)
                    {
                        error = "no up icon on this screen";
                        return false;
                    }
                    host.Post(toolbar.PerformNavigationClick, 0);
                    return true;
                case "link" when parts.Length == 2:
                    host.Post(() => host.OpenLink(parts[1]), 0);
                    return true;
                case "push" when parts.Length > 1:
                    // KEY=VALUE pairs; a word without '=' goes on with the value before it (values may hold spaces).
                    var data = new System.Collections.Generic.Dictionary<string, string>();
                    string key = null;
                    foreach (var word in line.Substring(5).Split(' ', StringSplitOptions.RemoveEmptyEntries))
                        if (word.IndexOf('=') is var equals && equals > 0)
                            data[key = word.Substring(0, equals)] = word.Substring(equals + 1);
                        else if (key != null)
                            data[key] += " " + word;
                    host.Post(() => host.DeliverMessage(data), 0);
                    return true;
                case "notification" when parts.Length == 2:
                    if (!int.TryParse(parts[1], out var id) || !host.TapNotification(id))
                    {
                        error = $"no notification {parts[1]}";
                        return false;
                    }
                    return true;
                case "tap" when parts.Length == 2:
                case "enter" when parts.Length == 2:
                case "type" when parts.Length == 3:
                case "item" when parts.Length == 3:
                    var view = Find(host.TopView, parts[1]);
                    if (view == null)
                    {
                        error = $"no view with id {parts[1]} on this screen";
                        return false;
                    }
                    if (parts[0] == "tap")
                    {
                        // PerformClick runs the view's click handling at once. A real tap first
                        // goes through touch events (the pressed state, touch listeners), and
                        // these can consume it before any click happens.
                        host.Post(() => view.PerformClick(), 0);
                        return true;
                    }
                    if (parts[0] == "enter")
                    {
                        // The keyboard's action key on the field: the action it is set up for (its IME options).
                        if (view is not TextView field)
                        {
                            error = $"{parts[1]} is no text field";
                            return false;
                        }
                        host.Post(() => field.OnEditorAction(field.ImeOptions), 0);
                        return true;
                    }
                    if (parts[0] == "type" && view is DatePicker picker)
                    {
                        if (!DateTime.TryParseExact(parts[2], "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date))
                        {
                            error = $"{parts[2]} is no date (YYYY-MM-DD)";
                            return false;
                        }
                        host.Post(() => picker.UpdateDate(date.Year, date.Month - 1, date.Day), 0);
                        return true;
                    }
                    if (parts[0] == "type" && view is TimePicker timePicker)
                    {
                        // As a person turns the spinners: the hour, then the minute shown as MM (an index when the spinner shows steps).
                        var minute = -1;
                        if (TimeSpan.TryParseExact(parts[2], @"hh\:mm", System.Globalization.CultureInfo.InvariantCulture, out var time) && timePicker.FindViewById<NumberPicker>(Android.Resource.Id.Minute) is { } minutes)
                            minute = minutes.DisplayedValues == null ? time.Minutes : Array.IndexOf(minutes.DisplayedValues, time.Minutes.ToString("D2"));
                        if (minute < 0)
                        {
                            error = $"{parts[2]} is no time this picker shows (HH:MM)";
                            return false;
                        }
                        host.Post(() => { timePicker.Hour = time.Hours; timePicker.Minute = minute; }, 0);
                        return true;
                    }
                    if (parts[0] == "type")
                    {
                        // A text input layout's field (Material's or the framework's), as a person tapping into it types there.
                        if (view is Google.Android.Material.TextField.TextInputLayout layout)
                            view = layout.EditText;
                        else if (view is WelneRo.Framework.Views.FrameworkTextInputLayout frameworkLayout)
                            view = frameworkLayout.EditText;
                        if (view is not TextView text)
                        {
                            error = $"{parts[1]} is no text field";
                            return false;
                        }
                        // The whole text is set in one step, so text watchers see a single change.
                        // A keyboard on a device puts the text in character by character, and each
                        // keystroke fires its own change.
                        host.Post(() => text.Text = parts[2], 0);
                        return true;
                    }
                    if (view is RecyclerView list && int.TryParse(parts[2], out var position) && list.FindViewHolderForAdapterPosition(position) is { } holder)
                    {
                        // As with tap, the item view is clicked directly, with no touch events
                        // before the click.
                        host.Post(() => holder.ItemView.PerformClick(), 0);
                        return true;
                    }
                    error = $"{parts[1]} has no item {parts[2]}";
                    return false;
                default:
                    error = $"unknown command: {line} (tap ID, type ID TEXT, enter ID, item ID N, back, up, link URL, push KEY=VALUE..., notification N, screen, quit; ID may be PARENT/CHILD)";
                    return false;
            }
        }

        static AndroidX.AppCompat.Widget.Toolbar FindToolbar(View view)
        {
            if (view is AndroidX.AppCompat.Widget.Toolbar toolbar && view.Visibility == ViewStates.Visible)
                return toolbar;
            if (view is ViewGroup group && view.Visibility != ViewStates.Gone)
                for (var i = 0; i < group.ChildCount; i++)
                    if (FindToolbar(group.GetChildAt(i)) is { } found)
                        return found;
            return null;
        }

        static View Find(View view, string idName)
        {
            // PARENT/CHILD: the CHILD inside the view PARENT (for ids that a repeated layout holds more than once).
            var slash = idName.IndexOf('/');
            if (slash > 0)
                return Find(Find(view, idName.Substring(0, slash)), idName.Substring(slash + 1));
            // ID#N: the Nth view with that id, in the order the screen prints them (for views that share an id and no parent id).
            var hash = idName.LastIndexOf('#');
            var nth = hash > 0 && int.TryParse(idName.Substring(hash + 1), out var n) && n > 0 ? n : 1;
            var found = new System.Collections.Generic.List<View>();
            Collect(view, hash > 0 ? idName.Substring(0, hash) : idName, found, nth);
            return found.Count == nth ? found[^1] : null;
        }

        static void Collect(View view, string idName, System.Collections.Generic.List<View> found, int count)
        {
            if (view == null || view.Visibility == ViewStates.Gone || found.Count == count)
                return;
            if (view.Id != 0 && ResourceIdManager.GetName("Id", view.Id) == idName)
            {
                found.Add(view);
                return;
            }
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    Collect(group.GetChildAt(i), idName, found, count);
        }
    }

    /// <summary>Prints the top screen: its class, then each view that has an id, with its state; lists with their items.</summary>
    public sealed class ScreenPrinter
    {
        readonly Host host;
        readonly TextWriter output;

        public ScreenPrinter(Host host, TextWriter output) { this.host = host; this.output = output; }

        public void Print()
        {
            host.NoteNotifications();
            foreach (var message in host.Messages)
                output.WriteLine("# " + message);
            host.Messages.Clear();
            output.WriteLine("== " + host.TopName);
            Print(host.TopView, "  ");
            output.WriteLine("--");
            output.Flush();
        }

        void Print(View view, string indent)
        {
            if (view == null || view.Visibility == ViewStates.Gone)
                return;
            var name = view.Id != 0 ? ResourceIdManager.GetName("Id", view.Id) : null;
            // A text input layout's error shows under its field, so it is printed also when the layout has no id.
            var error = (view as Google.Android.Material.TextField.TextInputLayout)?.Error;
            if (name != null || !string.IsNullOrEmpty(error))
            {
                var line = $"{indent}{name ?? "(no id)"} {view.GetType().Name}";
                if (!string.IsNullOrEmpty(error))
                    line += $" error \"{error}\"";
                if (view is TextView text && !string.IsNullOrEmpty(text.Text))
                    line += $" \"{text.Text}\"";
                if (view is DatePicker picker)
                    line += $" \"{picker.DateTime:yyyy-MM-dd}\"";
                if (view.Visibility == ViewStates.Invisible)
                    line += " invisible";
                if (!view.Enabled)
                    line += " disabled";
                if (view is CompoundButton button)
                    line += button.Checked ? " checked" : " unchecked";
                output.WriteLine(line);
                indent += "  ";
            }
            if (view is RecyclerView list)
            {
                for (var position = 0; position < list.ViewHolders.Count; position++)
                {
                    output.WriteLine($"{indent}[{position}]");
                    Print(list.ViewHolders[position].ItemView, indent + "  ");
                }
                return;
            }
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    Print(group.GetChildAt(i), indent);
        }
    }
}
