/*
 * Lists every mobile request from Routines.GetMobileRequests as a tappable row. A tap closes this
 * list and opens MobileRequestActivity for the chosen request's ID. On restart the screen
 * recreates itself so the list is rebuilt.
 */
using System;
using Android.OS;
using Android.App;
using Android.Widget;
using TorvaVex.Database;
using ITables = TorvaVex.Database.ITables;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
    public class MobileRequestsActivity : BaseActivity
    {
        private LinearLayout linearLayout_MobileRequests;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActivityMobileRequests);

            this.BaseInit(null, "Requests");

            linearLayout_MobileRequests = FindViewById<LinearLayout>(Resource.Id.linearLayout_MobileRequests);

            LoadMobileRequests();
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            // Finishing and restarting with the original intent runs OnCreate again, so the list
            // shows current requests.
            Intent intent = this.Intent;
            this.Finish();
            this.StartActivity(intent);
        }

        private void LoadMobileRequests()
        {
            // Clears earlier rows so a rebuild does not duplicate entries.
            this.linearLayout_MobileRequests.RemoveAllViews();

            IList<ITables.IMobileRequest> query = Routines.GetMobileRequests();
                
            foreach (ITables.IMobileRequest q in query)
            {
                // Each row shows "template - priority", the account name and the creation time. An
                // empty query adds no rows.
                View ld = Inflaters.ListItem3(this.LayoutInflater, q.ID, q.MobileSheetTemplateName + " - " + q.RequestPriorityString, q.AccountName, q.DateCreated.ToString("dd MMM yyyy HH:mm"));
                LinearLayout layoutMain = ld.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
                layoutMain.Click += LayoutMain_Click;
                linearLayout_MobileRequests.AddView(ld);
            }
        }

        private void LayoutMain_Click(object sender, EventArgs e)
        {
            // This list finishes before the detail screen opens, so the back button from the
            // request does not return here.
            this.Finish();
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(MobileRequestActivity));
            i.PutExtra("ID", ID);
            this.StartActivity(i);
        }
    }
}
