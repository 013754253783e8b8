/*
 * Shows one mobile request loaded by the integer "ID" intent extra, lists its schedules and lets
 * the user open the request's coordinates in Google Maps. Everything is read and bound once in
 * OnCreate. The acknowledge and reject buttons and their background workers are only wired while
 * the request is unacknowledged. Reject calls the proxy in the background and then closes the
 * screen. Acknowledge calls the proxy in the background, then creates a mobile sheet for the same
 * account and template and replaces this screen with MobileSheetActivity.
 */
using System;
using Android.OS;
using Android.App;
using Android.Widget;
using TorvaVex.Database;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using System.ComponentModel;
using Xamarin.Essentials;
using TorvaVex.Database.LTables;
using Android.Net;
using TorvaVex.Database.ITables;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
    public class MobileRequestActivity : BaseActivity
    {
        /// <summary>
        /// Loaded once in OnCreate and shared by every handler below; the map, reject and
        /// acknowledge handlers all act on this same instance.
        /// </summary>
        IMobileRequest mobileRequest;

        TextView textViewAccountName;
        TextView textViewMobileSheetTemplateName;
        TextView textViewRequestCreated;
        TextView textViewAcknowledged;
        TextView textViewRequestNote;
        TextView textViewPriority;
        TextView textViewLocationAddress;
        TextView textViewCoords;

        Button buttonAcknowledgeNow;
        Button buttonReject;
        Button buttonOpenInMaps;
        Button buttonNavigateInMaps;

        LinearLayout linearLayoutRequestSchedules;

        /// <summary>
        /// Made visible only when acknowledging starts; nothing here hides it again because the
        /// activity finishes when the worker completes.
        /// </summary>
        ProgressBar progressBarAcknowledge;

        // Background workers
        BackgroundWorker bwAcknowledge;
        /// <summary>
        /// Both workers are created only in the unacknowledged branch of OnCreate, the same branch
        /// that subscribes the button handlers that start them, so they stay null when the request
        /// is already acknowledged.
        /// </summary>
        BackgroundWorker bwReject;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActivityMobileRequest);

            this.BaseInit(null, "Request");

            buttonAcknowledgeNow = FindViewById<Button>(Resource.Id.buttonAcknowledgeNow);
            buttonReject = FindViewById<Button>(Resource.Id.buttonReject);
            buttonOpenInMaps = FindViewById<Button>(Resource.Id.buttonOpenInMaps);
            buttonNavigateInMaps = FindViewById<Button>(Resource.Id.buttonNavigateInMaps);

            progressBarAcknowledge = FindViewById<ProgressBar>(Resource.Id.progressBarAcknowledge);

            textViewAccountName = FindViewById<TextView>(Resource.Id.textViewAccountName);
            textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.textViewMobileSheetTemplateName);
            textViewRequestCreated = FindViewById<TextView>(Resource.Id.textViewRequestCreated);
            textViewAcknowledged = FindViewById<TextView>(Resource.Id.textViewAcknowledged);
            textViewRequestNote = FindViewById<TextView>(Resource.Id.textViewRequestNote);
            textViewPriority = FindViewById<TextView>(Resource.Id.textViewPriority);
            textViewLocationAddress = FindViewById<TextView>(Resource.Id.textViewLocationAddress);
            textViewCoords = FindViewById<TextView>(Resource.Id.textViewCoords);

            linearLayoutRequestSchedules = FindViewById<LinearLayout>(Resource.Id.linearLayoutRequestSchedules);

            // A missing extra gives 0, which is passed to GetMobileRequest as is.
            this.mobileRequest = Routines.GetMobileRequest(this.Intent.GetIntExtra("ID", 0));

            IList<IMobileRequestSchedule> schedules = Routines.GetMobileRequestSchedules(this.mobileRequest.ID);
            // Clears anything the layout already holds so that only the rows built below are
            // shown.
            linearLayoutRequestSchedules.RemoveAllViews();

            // The "Schedules" heading is added only when there is at least one schedule, so an
            // empty list leaves the section blank.
            if (schedules.Count > 0)
            {
                View v = Inflaters.ListItemTitle(this.LayoutInflater, "Schedules");
                linearLayoutRequestSchedules.AddView(v);
            }

            foreach (IMobileRequestSchedule s in schedules)
            {
                // The title combines the two names, so a schedule titled "Visit" of type "Weekly"
                // shows as "Visit (Weekly)".
                View ld = Inflaters.ListItem3(this.LayoutInflater, s.ID, s.ScheduleTitle + " (" + s.ScheduleTypeName + ")", s.DateRangeText, s.LocationAddressAlt);
                LinearLayout layoutMain = ld.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
                // LayoutMain_Click reads the schedule ID back from this layout's Tag as an int.
                layoutMain.Click += LayoutMain_Click;
                linearLayoutRequestSchedules.AddView(ld);
            }

            this.textViewAccountName.Text = this.mobileRequest.AccountName;
            this.textViewMobileSheetTemplateName.Text = this.mobileRequest.MobileSheetTemplateName;
            this.textViewRequestCreated.Text = "Requested: " + this.mobileRequest.DateCreated.ToString("dd MMM yyyy HH:mm");

            // Any value other than 0 or 1 falls through to High, so 2, and also -1, show
            // "Priority: High" in red.
            if (this.mobileRequest.RequestPriority == 0)
            {
                this.textViewPriority.Text = "Priority: Low";
                this.textViewPriority.SetTextColor(Statics.ColorBlue);
            }
            else if (this.mobileRequest.RequestPriority == 1)
            {
                this.textViewPriority.Text = "Priority: Normal";
                this.textViewPriority.SetTextColor(Statics.ColorGreen);
            }
            else
            {
                this.textViewPriority.Text = "Priority: High";
                this.textViewPriority.SetTextColor(Statics.ColorRed);
            }

            this.textViewLocationAddress.Text = this.mobileRequest.RequestAddress;

            // "0.####" keeps at most four decimals and drops trailing zeros, so 51.507351 becomes
            // "51.5074" and 12.5 becomes "12.5". The Replace calls below turn a comma decimal
            // separator from the current culture into a dot.
            string lat = this.mobileRequest.RequestLocationLat.ToString("0.####");
            string lon = this.mobileRequest.RequestLocationLon.ToString("0.####");
            this.textViewCoords.Text = "Lat: " + lat.Replace(",", ".") + " Lon: " + lon.Replace(",", ".");

            // The address line and both map buttons are shown only for a non-blank address other
            // than the literal "n/a". The map handlers use the coordinates, not the address text.
            if (!string.IsNullOrWhiteSpace(this.mobileRequest.RequestAddress) && this.mobileRequest.RequestAddress != "n/a")
            {
                this.textViewLocationAddress.Text = this.mobileRequest.RequestAddress;
                this.textViewLocationAddress.Visibility = ViewStates.Visible;

                this.buttonOpenInMaps.Visibility = ViewStates.Visible;
                this.buttonOpenInMaps.Click += ButtonOpenInMaps_Click;

                this.buttonNavigateInMaps.Visibility = ViewStates.Visible;
                this.buttonNavigateInMaps.Click += ButtonNavigateInMaps_Click;
            }
            else
            {
                this.textViewLocationAddress.Visibility = ViewStates.Gone;
                this.buttonOpenInMaps.Visibility = ViewStates.Gone;
                this.buttonNavigateInMaps.Visibility = ViewStates.Gone;
            }

            // An acknowledged request shows its acknowledgement time and hides both action
            // buttons, so the workers are never needed.
            if (this.mobileRequest.Acknowledged != null)
            {
                this.textViewAcknowledged.Text = "Acknowledged: " + mobileRequest.Acknowledged.Value.ToString("dd MMM yyyy HH:mm");
                this.buttonAcknowledgeNow.Visibility = ViewStates.Gone;
                this.buttonReject.Visibility = ViewStates.Gone;
            }
            else
            {
                this.textViewAcknowledged.Text = "Acknowledged: No";
                this.buttonAcknowledgeNow.Click += ButtonAcknowledgeNow_Click;
                this.buttonReject.Click += ButtonReject_Click;

                #region BackgroundWorker

                this.bwAcknowledge = new BackgroundWorker();
                this.bwAcknowledge.DoWork += BwAcknowledge_DoWork;
                this.bwAcknowledge.WorkerReportsProgress = false;
                this.bwAcknowledge.RunWorkerCompleted += BwAcknowledge_RunWorkerCompleted;

                bwReject = new BackgroundWorker();
                bwReject.DoWork += BwReject_DoWork;
                bwReject.WorkerReportsProgress = false;
                bwReject.RunWorkerCompleted += BwReject_RunWorkerCompleted;

                #endregion
            }

            // The note is set last, after every branch above, so it shows whatever the
            // acknowledged state is.
            this.textViewRequestNote.Text = this.mobileRequest.RequestNote;
        }

        private void BwReject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the request screen once the reject call has returned from the worker thread.
            this.Finish();
        }

        private void BwReject_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, keeping the UI thread free while the proxy call runs.
            Proxy.Routines.MobileRequestReject(this.mobileRequest);
        }

        private void ButtonReject_Click(object sender, EventArgs e)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Confirm Delete");
            alert.SetMessage("Are you sure you want to REJECT this request?");

            alert.SetPositiveButton("Reject", (senderAlert, args) =>
            {
                // Disabling the button stops a second confirmation from calling RunWorkerAsync
                // while the worker is still busy, which BackgroundWorker rejects with an
                // InvalidOperationException.
                this.buttonReject.Enabled = false;
                this.bwReject.RunWorkerAsync();
            });

            alert.SetNegativeButton("Cancel", (senderAlert, args) =>
            {
                // Cancelling only shows a toast. The request and the buttons are left unchanged.
                Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
            });

            Dialog dialog = alert.Create();
            dialog.Show();
        }

        private void LayoutMain_Click(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            // The Tag must hold a boxed int, or this unboxing cast throws.
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(MobileRequestScheduleActivity));
            i.PutExtra("ID", ID);
            // This screen stays open under the schedule screen. OnRestart rebuilds it when the
            // user comes back.
            this.StartActivity(i);
        }

        #region Open and Navigate Maps

        private void ButtonOpenInMaps_Click(object sender, EventArgs e)
        {
            string lat = this.mobileRequest.RequestLocationLat.ToString("0.####");
            string lon = this.mobileRequest.RequestLocationLon.ToString("0.####");

            // Builds a URI such as "geo:51.5074,-0.1278" with dot separators, so the map opens
            // centred on the request's coordinates.
            Android.Net.Uri uri = Android.Net.Uri.Parse(String.Format("geo:{0},{1}", lat.Replace(",", "."), lon.Replace(",", ".")));
            Intent intent = new Intent(Intent.ActionView, uri);

            // Limits the intent to the Google Maps package, so no other map app is offered.
            intent.SetPackage("com.google.android.apps.maps");

            this.StartActivity(intent);
        }

        private void ButtonNavigateInMaps_Click(object sender, EventArgs e)
        {
            string lat = this.mobileRequest.RequestLocationLat.ToString("0.####");
            string lon = this.mobileRequest.RequestLocationLon.ToString("0.####");

            // "google.navigation:q=lat,lon" asks Google Maps to start turn-by-turn navigation to
            // the point instead of just showing it.
            Android.Net.Uri uri = Android.Net.Uri.Parse(String.Format("google.navigation:q={0},{1}", lat.Replace(",", "."), lon.Replace(",", ".")));
            Intent intent = new Intent(Intent.ActionView, uri);

            intent.SetPackage("com.google.android.apps.maps");

            this.StartActivity(intent);
        }

        #endregion

        #region Create MobileSheet, then navigate to MobileSheetActivity

        private void BwAcknowledge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the acknowledge call has returned. It creates the mobile sheet from the
            // request's account, template and request ID, and the returned ID is passed on to
            // MobileSheetActivity.
            int mobileSheetID = Routines.CreateMobileSheet(this.mobileRequest.AccountID, this.mobileRequest.MobileSheetTemplateID, this.mobileRequest.IMobileRequestID);
            IAccount account = Routines.GetAccount(this.mobileRequest.AccountID);

            Intent i = new Intent(this, typeof(MobileSheetActivity));
            i.PutExtra("MobileSheetID", mobileSheetID);
            i.PutExtra("AccountID", account.ID);
            i.PutExtra("AccountName", this.mobileRequest.AccountName);
            i.PutExtra("TemplateName", this.mobileRequest.MobileSheetTemplateName);

            // Finish is called before StartActivity, yet the launch still goes ahead. The back
            // button then skips this acknowledged request.
            this.Finish();
            this.StartActivity(i);
        }

        private void BwAcknowledge_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. Creating the sheet and navigating wait for
            // RunWorkerCompleted.
            Proxy.Routines.MobileRequestAcknowledge(this.mobileRequest);
        }

        private void ButtonAcknowledgeNow_Click(object sender, EventArgs e)
        {
            // Disables the button and shows the progress bar before the worker starts, so a second
            // tap cannot start the busy worker again.
            this.buttonAcknowledgeNow.Enabled = false;
            this.progressBarAcknowledge.Visibility = ViewStates.Visible;
            this.bwAcknowledge.RunWorkerAsync();
        }

        #endregion

        protected override void OnRestart()
        {
            base.OnRestart();

            // Relaunches with the same intent, so the same "ID" extra makes OnCreate reload the
            // request and its schedules from the data store after the user returns.
            Intent intent = this.Intent;
            this.Finish();
            this.StartActivity(intent);
        }
    }
}
