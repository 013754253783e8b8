/*
 * Downloads accounts on a background thread and closes when the download ends. Tapping the button
 * disables it, shows the progress bar and starts a BackgroundWorker. The worker's DoWork calls the
 * proxy's account download with the saved user's UsePublicDroidAccounts setting. The completion
 * handler shows either a success toast or the error message, and finishes the activity in both
 * cases.
 */
using System;

using Android.OS;

using Android.Support.V7.App;
using Android.Widget;
using Android.App;
using TorvaVex.Database;
using System.ComponentModel;
using TorvaVex.Proxy;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
    public class DownloadAccountsActivity : AppCompatActivity
    {
        Button buttonDownloadAccountsNow;

        BackgroundWorker bwDownloadAccounts;
        ProgressBar progressBarDownloadAccounts;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.downloadaccounts);

            progressBarDownloadAccounts = FindViewById<ProgressBar>(Resource.Id.progressBarDownloadAccounts);


            Android.Widget.Toolbar toolbar = FindViewById<Android.Widget.Toolbar>(Resource.Id.toolbar);
            SetActionBar(toolbar);
            ActionBar.Title = "Download Accounts";


            buttonDownloadAccountsNow = FindViewById<Button>(Resource.Id.buttonDownloadAccountsNow);
            buttonDownloadAccountsNow.Click += ButtonDownloadAccountsNow_Click;


            // The worker is built once per activity instance; progress reporting is off, so the
            // bar is only shown, never advanced.
            bwDownloadAccounts = new BackgroundWorker();
            bwDownloadAccounts.DoWork += BwDownloadAccounts_DoWork;
            bwDownloadAccounts.WorkerReportsProgress = false;
            bwDownloadAccounts.RunWorkerCompleted += BwDownloadAccounts_RunWorkerCompleted;
        }

        private void BwDownloadAccounts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown inside DoWork arrives here as e.Error instead of crashing the
            // app, so its message can be shown.
            if (e.Error != null)
                Toast.MakeText(this, "Accounts Download Failed: " + e.Error.Message, ToastLength.Long).Show();
            else
                Toast.MakeText(this, "Accounts Download Complete", ToastLength.Long).Show();

            // The screen closes after both success and failure, so a retry means opening it again.
            Finish();
        }

        private void BwDownloadAccounts_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread, so it must not touch views; the call's return value is not
            // kept.
            Proxy.Routines.GetAccounts(null, Database.Routines.SavedUser.UsePublicDroidAccounts);
        }

        private void ButtonDownloadAccountsNow_Click(object sender, EventArgs e)
        {
            // Disabling the button stops a second tap from calling RunWorkerAsync while the worker
            // is busy, which would throw.
            buttonDownloadAccountsNow.Enabled = false;
            progressBarDownloadAccounts.Visibility = Android.Views.ViewStates.Visible;

            bwDownloadAccounts.RunWorkerAsync();
        }
    }
}
