// Stands in for the INControl service. Usage:
//   INControlService <data.json> [https://127.0.0.1:5443/INControlWCF.svc] [state.json]
// The certificate is certs/service.crt and certs/service.key beside this program's project (make-cert.sh).
using System;
using System.IO;
using INControlService;
using Microsoft.Extensions.Hosting;

string url = args.Length > 1 ? args[1] : "https://127.0.0.1:5443/INControlWCF.svc";
string state = args.Length > 2 ? args[2] : "state.json";
string certs = Environment.GetEnvironmentVariable("INCONTROL_CERTS") ?? Path.Combine(AppContext.BaseDirectory, "../../../certs");
var (app, bound) = Service.Start(new Service(args[0], state).Handle, url, certs);
Console.WriteLine("INControl service stand-in at " + bound + "; its state goes to " + Path.GetFullPath(state));
app.WaitForShutdown();
