/*
 * Test harness that starts a fresh TorvaVex install against a Service loaded with the example
 * data, then drives the app with device commands and keeps the screen text each command leaves.
 * Each instance points the app at its own database file through TORVAVEX_DB and resets the private
 * statics of Database.Routines, so nothing carries over between tests. The service listens on a
 * free port, and TORVAVEX_ENDPOINT is set to the URL it actually bound. Fail and Recover switch
 * that variable between a second, partly failing server and the first one. Environment variables
 * and statics are shared across the whole process, which is why the assembly attribute below turns
 * off parallel tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.StandIn;
using INControlService;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using TorvaVex.Database.LTables;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorvaVex.Tests
{
    // A fresh install of TorvaVex on the device, against the INControl service stand-in started with the example data.
    public sealed class App : IDisposable
    {
        /// <summary>
        /// Template and account ids that the tests use to look things up in the app's store and in
        /// the service's data.
        /// </summary>
        public static readonly Guid SiteInspection = new Guid("b0000000-0000-0000-0000-000000000001");
        public static readonly Guid ToolboxTalk = new Guid("b0000000-0000-0000-0000-000000000002");
        public static readonly Guid NorthYard = new Guid("a0000000-0000-0000-0000-000000000002");
        public static readonly Guid HarbourWorks = new Guid("a0000000-0000-0000-0000-000000000003");
        /// <summary>
        /// Found by walking up from the test's build folder until a folder holds TorvaVex.sln, so
        /// paths under stubs and tests resolve wherever the build output lands.
        /// </summary>
        public static readonly string Root = FindRoot();

        private readonly WebApplication web;
        private WebApplication failing;
        private readonly string url;
        /// <summary>
        /// A new GUID for each instance gives each test an empty database file; Dispose deletes it.
        /// </summary>
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "torvavex-" + Guid.NewGuid() + ".db3");

        public App()
        {
            // This has to be set before anything opens the store, otherwise the app would use
            // another path.
            Environment.SetEnvironmentVariable("TORVAVEX_DB", dbPath);
            // as a new process: no user cached, the store not yet opened
            Type routines = typeof(Database.Routines);
            // GetField gives null for a name it cannot find, so renaming either private field in
            // Routines makes these lines throw NullReferenceException.
            routines.GetField("savedUser", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            routines.GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);

            Service = new Service(Path.Combine(Root, "stubs/INControlService/example-data.json"), null);
            (web, url) = Service.Start(Service.Handle, "https://127.0.0.1:0/INControlWCF.svc", Path.Combine(Root, "stubs/INControlService/certs"));
            // Port 0 lets the OS pick a free port; the URL returned by Start carries the real one,
            // and the app reads this variable to find the service.
            Environment.SetEnvironmentVariable("TORVAVEX_ENDPOINT", url);
            Device = new Device(typeof(MainApplication).Assembly);
        }

        public Service Service { get; }
        public Device Device { get; }
        public string Screen { get; private set; }

        /// <summary>
        /// Screen always holds the text of the last command run, so helpers such as SignIn and
        /// Synced leave it where the caller can check it.
        /// </summary>
        public string Start() => Screen = Device.Start();

        /// <summary>
        /// Commands run in order and only the screen after the last one is returned, e.g. Do("tap
        /// Accounts", "tap Search") returns the search results.
        /// </summary>
        public string Do(params string[] commands)
        {
            foreach (string command in commands)
                Screen = Device.Do(command);
            return Screen;
        }

        public string SignIn(string username = "anna", string pin = "1234") =>
            Do("type #editTextUsername " + username, "type #editTextPin " + pin, "tap Sign In");

        // started, signed in as anna and synced
        public static App Synced()
        {
            var app = new App();
            app.Start();
            app.SignIn();
            app.Do("tap Sync");
            return app;
        }

        // a new Site Inspection sheet for North Yard, open on the sheet screen
        public LMobileSheet NewSiteInspection()
        {
            // First is the new sheet only because the account had no Site Inspection sheet before;
            // call this once per test.
            Do("tap Accounts", "tap Search", "tap North Yard", "tap Site Inspection", "tap New");
            return Database.Routines.GetAccountTemplateMobileSheets(NorthYard, SiteInspection).First();
        }

        /// <summary>
        /// First throws when no value has that field name; for a field stored once per box, such as
        /// PPE, it gives only the first box.
        /// </summary>
        public static LMobileSheetCustomFieldValue Value(int sheetId, string fieldName) =>
            Database.Routines.GetMobileSheetAllCustomFieldValues(sheetId).First(v => v.FieldName == fieldName);

        public void StopService() => web.StopAsync().Wait();

        // from now on the service answers the named operation with a server error, and the others as before
        public void Fail(string operation)
        {
            (failing, string failingUrl) = Service.Start(async context =>
            {
                // Buffering lets the body be read here and then rewound; without Position = 0,
                // Service.Handle would read an empty body.
                context.Request.EnableBuffering();
                string body = await new StreamReader(context.Request.Body, leaveOpen: true).ReadToEndAsync();
                context.Request.Body.Position = 0;
                // The operation is matched by its opening element in the raw body, e.g.
                // "<GetNewAccountsByUser " fails only that call.
                if (body.Contains("<" + operation + " "))
                    context.Response.StatusCode = 500;
                else
                    await Service.Handle(context);
            }, "https://127.0.0.1:0/INControlWCF.svc", Path.Combine(Root, "stubs/INControlService/certs"));
            // The first server keeps running on its own port, so Recover only has to set the
            // variable back to the first URL.
            Environment.SetEnvironmentVariable("TORVAVEX_ENDPOINT", failingUrl);
        }

        public void Recover() => Environment.SetEnvironmentVariable("TORVAVEX_ENDPOINT", url);

        public void Dispose()
        {
            web.StopAsync().Wait();
            ((IDisposable)web).Dispose();
            // failing is null unless Fail was called.
            failing?.StopAsync().Wait();
            ((IDisposable)failing)?.Dispose();
            File.Delete(dbPath);
        }

        private static string FindRoot()
        {
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "TorvaVex.sln")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
