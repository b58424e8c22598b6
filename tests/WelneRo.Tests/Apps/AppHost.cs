using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace WelneRo.Tests.Apps
{
    /// <summary>
    /// Starts an app the README's way, through the host stand-in (stubs/AndroidHost) in a process of its own,
    /// with a fresh device folder, the backend at <c>backendUrl</c> (when given), and the commands on standard input;
    /// returns everything the host printed.
    /// </summary>
    public static class AppHost
    {
        public static Task<string> RunAsync(string app, string backendUrl, params string[] commands) =>
            RunAtAsync(app, backendUrl, null, commands);

        /// <summary>As <see cref="RunAsync"/>, on a device at <c>deviceLocation</c> ("lat,lng", as WELNERO_DEVICE_LOCATION takes it).</summary>
        public static async Task<string> RunAtAsync(string app, string backendUrl, string deviceLocation, params string[] commands)
        {
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "WelneRo.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent!.Name;
            var start = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.ArgumentList.Add(Path.Combine(root, "stubs", "AndroidHost", "bin", configuration, "net10.0", "AndroidHost.dll"));
            start.ArgumentList.Add(app);
            start.Environment["WELNERO_DATA_DIR"] = Path.Combine(Path.GetTempPath(), "welnero-host-" + Guid.NewGuid().ToString("N"));
            start.Environment["WELNERO_BACKEND_URL"] = backendUrl ?? "";
            start.Environment["WELNERO_DEVICE_LOCATION"] = deviceLocation ?? "";
            using var process = Process.Start(start)!;
            var output = process.StandardOutput.ReadToEndAsync();
            var errors = process.StandardError.ReadToEndAsync();
            foreach (var command in commands.Append("quit"))
                await process.StandardInput.WriteLineAsync(command);
            process.StandardInput.Close();
            if (!process.WaitForExit(180_000))
                process.Kill(true);
            return await output + await errors;
        }

        /// <summary>The names of the screens the host printed, in order ("== Name" lines).</summary>
        public static string[] Screens(string output) =>
            output.Split('\n').Where(line => line.StartsWith("== ")).Select(line => line.Substring(3).Trim()).ToArray();
    }
}
