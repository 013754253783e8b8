/*
 * Lists accounts that match a search term and opens the one the user picks. Each search clears the
 * list and fetches matching accounts from the local database routines. It then adds one tile per
 * account and reports the count in a toast. Tapping a tile closes this screen and starts
 * AccountActivity with that account's ID.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using TorvaVex.Database;

namespace TorvaVex
{
    /// <summary>
    /// Registered as an activity that is not the launcher entry, so it is reached only by an intent
    /// from another screen.
    /// </summary>
    [Activity(MainLauncher = false)]
    public class AccountsActivity : BaseActivity
    {
        /// <summary>
        /// Container that LoadAccounts empties and refills on every search.
        /// </summary>
        LinearLayout linearLayoutAccountsList;
        Button button_accounts_search;
        EditText editText_accounts_search;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.accounts);

            BaseInit(null, "Accounts");

            linearLayoutAccountsList = FindViewById<LinearLayout>(Resource.Id.linearLayoutAccountsList);
            button_accounts_search = FindViewById<Button>(Resource.Id.button_accounts_search);
            editText_accounts_search = FindViewById<EditText>(Resource.Id.editText_accounts_search);

            // Nothing is listed on create; results appear only after the search button is tapped.
            button_accounts_search.Click += Button_accounts_search_Click;
        }

        private void Button_accounts_search_Click(object sender, EventArgs e)
        {
            LoadAccounts();
            HideKeyboard();
        }

        private void LoadAccounts()
        {
            // Clearing first stops repeated searches from stacking old tiles above the new ones.
            linearLayoutAccountsList.RemoveAllViews();

            List<Database.ITables.IAccount> Accounts = Routines.GetAccounts(editText_accounts_search.Text);

            foreach (Database.ITables.IAccount item in Accounts)
            {
                View tile = Inflaters.ListItem2(LayoutInflater, item.ID, item.Name, item.Code);

                LinearLayout LayoutMain = tile.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
                LayoutMain.Click += ListItem_LayoutMain_Click;

                linearLayoutAccountsList.AddView(tile);
            }

            // A count such as 3 gives the short toast "Found 3 Accounts"; an empty result gets a
            // longer toast instead.
            if (Accounts.Count > 0)
            {
                Toast.MakeText(this, string.Format("Found {0} Accounts", Accounts.Count.ToString()), ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(this, "No accounts found.", ToastLength.Long).Show();
            }
        }

        private void ListItem_LayoutMain_Click(object sender, EventArgs e)
        {
            // Finish only requests closing, so the code below still runs, and this list is left
            // off the back stack.
            this.Finish();

            // Expects the tile layout's Tag to hold the account ID as a boxed int; any other Tag
            // makes this cast throw.
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(AccountActivity));
            intent.PutExtra("ID", id);
            StartActivity(intent);
        }
    }
}
