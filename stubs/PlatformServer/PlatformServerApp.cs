// Stand-in for the brands' backend: the platform APIs of ZalnoRel, BrilaRex and Mitenex (the
// routes of their generated platform clients) and the ordering API the payment services call,
// serving from data kept in memory and seeded from data.json beside this program.
// Start: dotnet run --project stubs/PlatformServer --urls http://127.0.0.1:5080
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace WelneRo.Stubs.PlatformServer
{
    /// <summary>A running server: its address, its data, and the billing switch tests may set.</summary>
    public sealed class PlatformServer : IAsyncDisposable
    {
        internal PlatformServer(WebApplication app, Store store)
        {
            App = app;
            Store = store;
        }

        public WebApplication App { get; }
        public Store Store { get; }
        public Billing Billing => Store.Billing;
        public string Url => App.Urls.First().TrimEnd('/') + "/";

        public ValueTask DisposeAsync() => App.DisposeAsync();
    }

    public static class PlatformServerApp
    {
        public static void Main(string[] args)
        {
            Build(args).App.Run();
        }

        /// <summary>Starts a server on the given URL (port 0 takes a free port) in this process, with settings as "--NAME", "VALUE" pairs.</summary>
        public static async Task<PlatformServer> StartAsync(string url = "http://127.0.0.1:0", params string[] settings)
        {
            var server = Build(new[] { "--urls", url }.Concat(settings).ToArray(), quiet: true);
            await server.App.StartAsync().ConfigureAwait(false);
            return server;
        }

        public static PlatformServer Build(string[] args, bool quiet = false)
        {
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            if (quiet)
            {
                builder.Logging.ClearProviders();
            }
            var app = builder.Build();
            var store = new Store(Path.Combine(AppContext.BaseDirectory, "data.json"));
            // Settings (environment or "--NAME value"): WELNERO_MAINTENANCE=true answers every brand route with 503;
            // WELNERO_MIN_APP_VERSION answers 426 to an older or missing X-FOCUS-APP-V on every brand route but the health check.
            var maintenance = string.Equals(app.Configuration["WELNERO_MAINTENANCE"], "true", StringComparison.OrdinalIgnoreCase);
            var minimum = app.Configuration["WELNERO_MIN_APP_VERSION"];
            foreach (var (brand, method, path, handler) in Routes.All)
            {
                var run = Handlers.All[handler];
                app.MapMethods("/" + path, new[] { method }, context =>
                {
                    if (brand != null && maintenance)
                    {
                        return Refuse(context, 503, "The service is down for maintenance.");
                    }
                    if (brand != null && handler != "Health" && minimum != null && Older(context.Request.Headers["X-FOCUS-APP-V"], minimum))
                    {
                        return Refuse(context, 426, "This version of the app is no longer supported. Please update.");
                    }
                    return Serve(context, store, brand, run);
                });
            }
            return new PlatformServer(app, store);
        }

        private static Task Refuse(HttpContext context, int status, string message)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            return context.Response.WriteAsync(new JsonObject
            {
                ["code"] = status.ToString(System.Globalization.CultureInfo.InvariantCulture), ["message"] = message, ["errors"] = new JsonObject(), ["data"] = new JsonObject(),
            }.ToJsonString());
        }

        /// <summary>Whether a sent app version ("13", "1.2.3") is below the minimum; a request without one counts as older.</summary>
        private static bool Older(string sent, string minimum)
        {
            static Version Parse(string v) => Version.TryParse(v.Contains('.') ? v : v + ".0", out var version) ? version : null;
            var version = string.IsNullOrEmpty(sent) ? null : Parse(sent);
            return Parse(minimum) is Version least && (version == null || version < least);
        }

        private static async Task Serve(HttpContext context, Store store, string brand, Func<Call, JsonNode> run)
        {
            JsonNode answer;
            var status = 200;
            try
            {
                JsonNode body = null;
                using (var reader = new StreamReader(context.Request.Body))
                {
                    var text = await reader.ReadToEndAsync().ConfigureAwait(false);
                    body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
                }
                lock (store.Lock)
                {
                    answer = run(new Call(store, brand, context, body));
                }
            }
            catch (ApiError error)
            {
                status = error.Status;
                answer = error.Body;
            }
            catch (Exception error) when (error is JsonException || error is FormatException || error is InvalidOperationException)
            {
                status = 400;
                answer = new JsonObject { ["code"] = "400", ["message"] = "The request is not valid: " + error.Message, ["errors"] = new JsonObject(), ["data"] = new JsonObject() };
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            await context.Response.WriteAsync(answer?.ToJsonString() ?? "null").ConfigureAwait(false);
        }
    }
}
