/*
 * Lists an account's existing mobile sheets for one template and lets the user start a new one;
 * the account and template are looked up from the "AccountID" and "TemplateID" extras. A new sheet
 * is created in the database first and then opened in MobileSheetActivity by its returned ID.
 * Existing tiles open the same activity unless the sheet is marked as uploading. As on the account
 * screen, OnRestart rebuilds the activity so the tile list reflects sheets created or changed
 * elsewhere.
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

namespace TorvaVex
{
  [Activity(MainLauncher = false)]
  public class AccountTemplateActivity : BaseActivity
  {
    /// <summary>
    /// Both are fixed for the activity's lifetime and supply the keys for the queries and the
    /// extras sent onward.
    /// </summary>
    private IAccount account;
    private IMobileSheetTemplate template;

    private TextView textView_accounttemplate_AccountName;
    private TextView textView_accounttemplate_TemplateName;

    private Button button_accounttemplate_New;
    private LinearLayout linearLayout_accounttemplate_Existing;

    protected override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);

      SetContentView(Resource.Layout.account_template);

      account = Routines.GetAccount(Intent.GetIntExtra("AccountID", 0));
      // Missing extras default to 0.
      template = Routines.GetTemplate(Intent.GetIntExtra("TemplateID", 0));

      BaseInit(Resource.Menu.menu_list_only, "Account Sheets");

      linearLayout_accounttemplate_Existing = FindViewById<LinearLayout>(Resource.Id.linearLayout_accounttemplate_Existing);
      textView_accounttemplate_AccountName = FindViewById<TextView>(Resource.Id.textView_accounttemplate_AccountName);
      textView_accounttemplate_TemplateName = FindViewById<TextView>(Resource.Id.textView_accounttemplate_TemplateName);

      button_accounttemplate_New = FindViewById<Button>(Resource.Id.button_accounttemplate_New);

      textView_accounttemplate_AccountName.Text = string.IsNullOrWhiteSpace(account.Name) ? "n/a" : account.Name;
      textView_accounttemplate_TemplateName.Text = string.IsNullOrWhiteSpace(template.Name) ? "n/a" : template.Name;
      button_accounttemplate_New.Click += Button_accounttemplate_New_Click;

      LoadMobileSheets();
    }

    /// <summary>
    /// Recreating on restart reruns OnCreate and LoadMobileSheets, so a sheet created through the
    /// New button appears as a tile when the user comes back.
    /// </summary>
    protected override void OnRestart()
    {
      base.OnRestart();

      Intent intent = Intent;
      Finish();
      StartActivity(intent);
    }

    #region MISC

    private void Button_accounttemplate_New_Click(object sender, EventArgs e)
    {
      // The sheet is written to the database first, so MobileSheetActivity receives an existing ID
      // to open; null is passed as the third argument.
      int mobilesheetID = Database.Routines.CreateMobileSheet(account.AccountID, template.MobileSheetTemplateID, null);

      Intent I = new Intent(this, typeof(MobileSheetActivity));
      I.PutExtra("MobileSheetID", mobilesheetID);
      // account.ID, not AccountID, is sent, matching the key GetAccount was given here.
      I.PutExtra("AccountID", account.ID);
      I.PutExtra("AccountName", account.Name);
      I.PutExtra("TemplateName", template.Name);
      StartActivity(I);
    }

    #endregion

    #region LIST

    private void LoadMobileSheets()
    {
      linearLayout_accounttemplate_Existing.RemoveAllViews();

      // Sheets are filtered by both AccountID and MobileSheetTemplateID.
      List<LMobileSheet> l = Database.Routines.GetAccountTemplateMobileSheets(account.AccountID, template.MobileSheetTemplateID);
      foreach (LMobileSheet lMobileSheet in l)
      {
        View v = Inflaters.SheetTile(LayoutInflater, lMobileSheet.ID, lMobileSheet.DisplayName, lMobileSheet.AccountName, lMobileSheet.Valid, lMobileSheet.Uploading, lMobileSheet.CreatedDateTime, lMobileSheet.UploadedDateTime);

        LinearLayout linearLayout = v.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
        // Uploading tiles get a handler that only shows a toast, so a sheet in mid-upload cannot
        // be opened from here; the choice is made when the list is built, so a tile's behaviour
        // changes only on a reload.
        if (lMobileSheet.Uploading)
          linearLayout.Click += ListItemUploading_LayoutMain_Click;
        else
          linearLayout.Click += ListItem_LayoutMain_Click;

        linearLayout_accounttemplate_Existing.AddView(v);
      }
    }

    private void ListItem_LayoutMain_Click(object sender, EventArgs e)
    {
      LinearLayout linearLayout = (LinearLayout)sender;
      // The cast expects the tile's Tag to hold the sheet ID as an int.
      int MobileSheetID = (int)linearLayout.Tag;

      Intent I = new Intent(this, typeof(MobileSheetActivity));
      I.PutExtra("MobileSheetID", MobileSheetID);
      I.PutExtra("AccountName", account.Name);
      I.PutExtra("AccountID", account.ID);
      I.PutExtra("TemplateName", template.Name);
      StartActivity(I);
    }

    private void ListItemUploading_LayoutMain_Click(object sender, EventArgs e)
    {
      // Opening the sheet later needs a reload, which the OnRestart recreation performs after the
      // user leaves and returns.
      Toast.MakeText(this, "Sheet is still uploading. Press BACK on your device, and check again in a few seconds...", ToastLength.Long).Show();
    }

    #endregion
  }
}
