/*
 * Sets up application-wide services at startup: it registers the application with the
 * current-activity plugin and installs a server certificate check for web requests.
 */
using Android.App;
using Android.Runtime;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace TorvaVex
{
    [Application(Debuggable = false)]
    public class MainApplication :  Application
    {
        public MainApplication(System.IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Passing the application lets the plugin track which activity is current.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this);
            // The handler accepts a server certificate only when validation reported no policy
            // errors.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += (o, cert, chain, errors) => errors == SslPolicyErrors.None;
        }
    }
}
