// Stand-in for the Android device starting an app (see AndroidHost.csproj):
// `dotnet run --project stubs/AndroidHost -- ZalnoRel` (or BrilaRex, Mitenex) creates the app's
// application class, calls OnCreate, starts its launcher activity, then reads commands, one a line,
// and prints the top screen after each: tap ID, type ID TEXT, item ID N, back, screen, quit.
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
            if (args.Length != 1 || !new[] { "ZalnoRel", "BrilaRex", "Mitenex" }.Contains(args[0]))
            {
                Console.Error.WriteLine("usage: AndroidHost ZalnoRel|BrilaRex|Mitenex");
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
                var application = (Application)(constructor != null
                    ? constructor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                    : Activator.CreateInstance(applicationType, true));
                Application.Context = application;
                application.OnCreate();
                host.PushDeviceLocation();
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
                case "tap" when parts.Length == 2:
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
                        host.Post(() => view.PerformClick(), 0);
                        return true;
                    }
                    if (parts[0] == "type")
                    {
                        if (view is not TextView text)
                        {
                            error = $"{parts[1]} is no text field";
                            return false;
                        }
                        host.Post(() => text.Text = parts[2], 0);
                        return true;
                    }
                    if (view is RecyclerView list && int.TryParse(parts[2], out var position) && list.FindViewHolderForAdapterPosition(position) is { } holder)
                    {
                        host.Post(() => holder.ItemView.PerformClick(), 0);
                        return true;
                    }
                    error = $"{parts[1]} has no item {parts[2]}";
                    return false;
                default:
                    error = $"unknown command: {line} (tap ID, type ID TEXT, item ID N, back, screen, quit; ID may be PARENT/CHILD)";
                    return false;
            }
        }

        static View Find(View view, string idName)
        {
            // PARENT/CHILD: the CHILD inside the view PARENT (for ids that a repeated layout holds more than once).
            var slash = idName.IndexOf('/');
            if (slash > 0)
                return Find(Find(view, idName.Substring(0, slash)), idName.Substring(slash + 1));
            if (view == null || view.Visibility == ViewStates.Gone)
                return null;
            if (view.Id != 0 && ResourceIdManager.GetName("Id", view.Id) == idName)
                return view;
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    if (Find(group.GetChildAt(i), idName) is { } found)
                        return found;
            return null;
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
            if (name != null)
            {
                var line = $"{indent}{name} {view.GetType().Name}";
                if (view is TextView text && !string.IsNullOrEmpty(text.Text))
                    line += $" \"{text.Text}\"";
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
