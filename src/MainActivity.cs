/*
 * Main launcher screen, which shows a sign-in form when no user is saved and otherwise a panel
 * with the user's names, account and request counts, and one tile per sheet template. Sign-in and
 * sync each run on their own BackgroundWorker: the click handler disables its button and starts
 * the worker, and the completion handler re-enables the button, toasts any error, and refreshes.
 * LoadUser is the one refresh path, called from OnCreate, OnRestart, a successful sign-in and
 * every sync completion. Tiles open TemplateSheetsActivity, and the other buttons open their own
 * activities.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorvaVex.Database;
using TorvaVex.Database.ITables;

namespace TorvaVex
{
    [Activity(MainLauncher = true)]
    public class MainActivity : BaseActivity
    {
        LinearLayout linearLayoutSignIn;
        LinearLayout linearLayoutSignedIn;
        LinearLayout linearLayoutTemplates;
        EditText editTextUsername;
        EditText editTextPin;
        TextView textViewSubscriberName;
        TextView textViewUserName;
        Button buttonSignIn;
        Button buttonAccounts;
        Button buttonRequests;
        Button buttonDownloadAccounts;
        Button buttonSync;
        ProgressBar progressBarMain;

        /// <summary>
        /// Each worker's handlers are attached once in OnCreate, so each worker is reused for every
        /// click instead of being created per run.
        /// </summary>
        BackgroundWorker bwSignIn;
        BackgroundWorker bwSync;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.main);

            // a sheet left uploading by a broken upload can be edited again
            Routines.ResetUploadingSheets();

            BaseInit(null, "TorvaVex");

            linearLayoutSignIn = FindViewById<LinearLayout>(Resource.Id.linearLayoutSignIn);
            linearLayoutSignedIn = FindViewById<LinearLayout>(Resource.Id.linearLayoutSignedIn);
            linearLayoutTemplates = FindViewById<LinearLayout>(Resource.Id.linearLayoutTemplates);
            editTextUsername = FindViewById<EditText>(Resource.Id.editTextUsername);
            editTextPin = FindViewById<EditText>(Resource.Id.editTextPin);
            textViewSubscriberName = FindViewById<TextView>(Resource.Id.textViewSubscriberName);
            textViewUserName = FindViewById<TextView>(Resource.Id.textViewUserName);
            buttonSignIn = FindViewById<Button>(Resource.Id.buttonSignIn);
            buttonAccounts = FindViewById<Button>(Resource.Id.buttonAccounts);
            buttonRequests = FindViewById<Button>(Resource.Id.buttonRequests);
            buttonDownloadAccounts = FindViewById<Button>(Resource.Id.buttonDownloadAccounts);
            buttonSync = FindViewById<Button>(Resource.Id.buttonSync);
            progressBarMain = FindViewById<ProgressBar>(Resource.Id.progressBarMain);

            buttonSignIn.Click += ButtonSignIn_Click;
            buttonAccounts.Click += ButtonAccounts_Click;
            buttonRequests.Click += ButtonRequests_Click;
            buttonDownloadAccounts.Click += ButtonDownloadAccounts_Click;
            buttonSync.Click += ButtonSync_Click;

            bwSignIn = new BackgroundWorker();
            bwSignIn.DoWork += BwSignIn_DoWork;
            bwSignIn.RunWorkerCompleted += BwSignIn_RunWorkerCompleted;

            bwSync = new BackgroundWorker();
            bwSync.DoWork += BwSync_DoWork;
            bwSync.RunWorkerCompleted += BwSync_RunWorkerCompleted;

            LoadUser();
        }

        /// <summary>
        /// Coming back from a child activity may have changed accounts, requests or sheets, so the
        /// counts and tiles are rebuilt here.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();

            LoadUser();
        }

        /// <summary>
        /// Toggles the two panels on whether a saved user exists and stops early when there is
        /// none, so the counts and tiles are only built for a signed-in user.
        /// </summary>
        private void LoadUser()
        {
            IUser user = Routines.SavedUser;

            linearLayoutSignIn.Visibility = user == null ? ViewStates.Visible : ViewStates.Gone;
            linearLayoutSignedIn.Visibility = user == null ? ViewStates.Gone : ViewStates.Visible;
            if (user == null)
                return;

            textViewSubscriberName.Text = user.SubscriberName;
            textViewUserName.Text = user.Name;
            buttonAccounts.Text = "Accounts (" + Routines.CountAccounts() + ")";
            buttonRequests.Text = "Requests (" + Routines.CountMobileRequests() + ")";

            // Clearing first keeps repeated calls from stacking tiles: with 3 templates, OnCreate
            // followed by one OnRestart still shows 3 tiles, not 6.
            linearLayoutTemplates.RemoveAllViews();
            foreach (IMobileSheetTemplate template in Routines.GetTemplates())
            {
                View tile = Inflaters.ListItem2(LayoutInflater, template.ID, template.Name, Routines.CountMobileSheets(template.MobileSheetTemplateID) + " Sheets");

                LinearLayout layoutMain = tile.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
                // The click handler is attached to the inner layout, not the inflated tile, and
                // Template_Click casts that layout's Tag to the template id.
                layoutMain.Click += Template_Click;

                linearLayoutTemplates.AddView(tile);
            }
        }

        private void ButtonSignIn_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is still busy, so the button stays disabled
            // until the completion handler re-enables it.
            buttonSignIn.Enabled = false;
            HideKeyboard();
            // Both fields are passed as one array because DoWork receives a single argument; index
            // 0 is the username and index 1 is the PIN.
            bwSignIn.RunWorkerAsync(new[] { editTextUsername.Text, editTextPin.Text });
        }

        private void BwSignIn_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] credentials = (string[])e.Argument;
            e.Result = Proxy.Routines.AuthenticateUser(credentials[0], credentials[1]);
        }

        private void BwSignIn_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonSignIn.Enabled = true;

            // Error is checked before Result because reading Result after DoWork threw would throw
            // again; a false result means the service refused the credentials.
            if (e.Error != null)
                Toast.MakeText(this, "Sign in failed: " + e.Error.Message, ToastLength.Long).Show();
            else if (!(bool)e.Result)
                Toast.MakeText(this, "Username or PIN not accepted", ToastLength.Long).Show();
            else
                LoadUser();
        }

        private void ButtonSync_Click(object sender, EventArgs e)
        {
            buttonSync.Enabled = false;
            progressBarMain.Visibility = ViewStates.Visible;
            bwSync.RunWorkerAsync();
        }

        /// <summary>
        /// Any exception thrown here, including one from a null SavedUser, lands in e.Error and is
        /// reported as "Sync failed" by the completion handler.
        /// </summary>
        private void BwSync_DoWork(object sender, DoWorkEventArgs e)
        {
            Proxy.Routines.GetMobileSheetTemplates();
            Proxy.Routines.GetMobileRequests();
            Proxy.Routines.UpdateUser();

            // The saved user is read only after the three earlier calls, so GetAccounts receives
            // whatever LastAccountDownload and UsePublicDroidAccounts are stored at that point.
            IUser user = Routines.SavedUser;
            Proxy.Routines.GetAccounts(user.LastAccountDownload, user.UsePublicDroidAccounts);
        }

        private void BwSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonSync.Enabled = true;
            progressBarMain.Visibility = ViewStates.Gone;

            if (e.Error != null)
                Toast.MakeText(this, "Sync failed: " + e.Error.Message, ToastLength.Long).Show();
            else
                Toast.MakeText(this, "Sync Complete", ToastLength.Short).Show();
            // The screen is refreshed even after a failure, so anything the sync saved before it
            // threw still shows in the counts and tiles.
            LoadUser();
        }

        private void ButtonAccounts_Click(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(AccountsActivity)));
        }

        private void ButtonRequests_Click(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(MobileRequestsActivity)));
        }

        private void ButtonDownloadAccounts_Click(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(DownloadAccountsActivity)));
        }

        /// <summary>
        /// Passes the id as the int extra "TemplateID"; TemplateSheetsActivity has to read it under
        /// that key.
        /// </summary>
        private void Template_Click(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(TemplateSheetsActivity));
            intent.PutExtra("TemplateID", id);
            StartActivity(intent);
        }
    }
}
