/*
 * Shows one account, looked up from the int "ID" extra, with one row per mobile sheet template
 * giving how many of the account's sheets use that template. Tapping a row opens
 * AccountTemplateActivity for that account and template. OnCreate binds the views before
 * LoadTemplates fills the list, and OnRestart recreates the screen so the counts are read again
 * after the user returns.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using TorvaVex.Code.Model;
using TorvaVex.Database;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;
using System;
using System.Collections.Generic;
using Android.Widget;
using AlertDialog = Android.App.AlertDialog;
using TorvaVex.Code;
using Activity = Android.App.Activity;

namespace TorvaVex
{
  [Activity(MainLauncher = false)]
  public class AccountActivity : BaseActivity
  {
    /// <summary>
    /// Loaded once in OnCreate and read again by the click handler, which passes its ID onward.
    /// </summary>
    private IAccount account;

    private TextView textView_account_AccountName;
    private TextView textView_account_AccountCode;

    private LinearLayout linearLayout_account_TemplateList;

    protected override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);

      SetContentView(Resource.Layout.account);

      // A missing extra gives 0, which is passed straight to GetAccount.
      account = Routines.GetAccount(Intent.GetIntExtra("ID", 0));

      BaseInit(Resource.Menu.menu_list_only, "Account");

      textView_account_AccountName = FindViewById<TextView>(Resource.Id.textView_account_AccountName);
      textView_account_AccountCode = FindViewById<TextView>(Resource.Id.textView_account_AccountCode);

      // Blank or whitespace-only names and codes display as "n/a".
      textView_account_AccountName.Text = string.IsNullOrWhiteSpace(account.Name) ? "n/a" : account.Name;
      textView_account_AccountCode.Text = string.IsNullOrWhiteSpace(account.Code) ? "n/a" : account.Code;

      linearLayout_account_TemplateList = FindViewById<LinearLayout>(Resource.Id.linearLayout_account_TemplateList);

      LoadTemplates();
    }

    protected override void OnRestart()
    {
      base.OnRestart();

      // Finishing and restarting with the same intent reruns OnCreate, so the template counts are
      // rebuilt rather than left stale.
      Intent intent = Intent;
      Finish();
      StartActivity(intent);
    }

    #region TemplateList

    private void LoadTemplates()
    {
      // Clearing first keeps rows from piling up if the list is loaded again.
      linearLayout_account_TemplateList.RemoveAllViews();

      List<IMobileSheetTemplate> l = Database.Routines.GetTemplates();

      foreach (IMobileSheetTemplate iMobileSheetTemplate in l)
      {
        // Counting is keyed on AccountID and MobileSheetTemplateID, whereas the row and the
        // outgoing intent carry the ID values that GetAccount and GetTemplate take.
        int count = Database.Routines.CountAccountMobileSheets(account.AccountID, iMobileSheetTemplate.MobileSheetTemplateID);

        View v = Inflaters.ListItem2(LayoutInflater, iMobileSheetTemplate.ID, iMobileSheetTemplate.Name, count.ToString() + " Items");

        LinearLayout linearLayout = v.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
        linearLayout.Click += ListItem_LayoutMain_Click;

        linearLayout_account_TemplateList.AddView(v);
      }

      // An empty template list leaves the layout empty and shows a long toast instead.
      if (l.Count == 0)
        Toast.MakeText(this, "No templates found.", ToastLength.Long).Show();
    }

    private void ListItem_LayoutMain_Click(object sender, EventArgs e)
    {
      LinearLayout linearLayout = (LinearLayout)sender;
      // The cast expects the row's Tag to hold the template ID as an int.
      int templateID = (int)linearLayout.Tag;

      Intent I = new Intent(this, typeof(AccountTemplateActivity));
      I.PutExtra("AccountID", account.ID);
      I.PutExtra("TemplateID", templateID);
      StartActivity(I);
    }

    #endregion
  }
}
