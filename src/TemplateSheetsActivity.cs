/*
 * Lists the mobile sheets created from one template and opens a chosen sheet in
 * MobileSheetActivity. OnCreate loads the template from the "TemplateID" extra, shows its name and
 * builds one tile per sheet. A New button creates a sheet and opens it, and it is shown only when
 * the template's IsNoLink flag is set. Sheets flagged as uploading get a handler that only shows a
 * toast. Like the tab screen, the activity recreates itself on restart to reload the list.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Views;
using TorvaVex.Database;
using TorvaVex.Database.LTables;
using TorvaVex.Database.ITables;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
	public class TemplateSheetsActivity : BaseActivity
	{
        private IMobileSheetTemplate template;

        private TextView textView_Sheets_TemplateName;
		private LinearLayout linearLayout_Sheets;
		private Button button_New;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_templatesheets);

            template = Routines.GetTemplate(Intent.GetIntExtra("TemplateID", 0));

            BaseInit(null, template.Name + " Sheets");

            linearLayout_Sheets = FindViewById<LinearLayout>(Resource.Id.linearLayout_Sheets);
            textView_Sheets_TemplateName = FindViewById<TextView>(Resource.Id.textView_Sheets_TemplateName);
			button_New = FindViewById<Button>(Resource.Id.button_Sheets_New);

			// The click handler is attached only when the button is visible. For other templates
			// the button is hidden and has no handler.
			if (template.IsNoLink)
			{
				button_New.Visibility = ViewStates.Visible;
				button_New.Click += Button_New_Click;
			}
			else
			{
				button_New.Visibility = ViewStates.Gone;
			}

			// If the template name is null or whitespace, "n/a" is shown instead.
			textView_Sheets_TemplateName.Text = string.IsNullOrWhiteSpace(template.Name) ? "n/a" : template.Name;

			LoadMobileSheets();
		}		

		private void Button_New_Click(object sender, EventArgs e)
		{
			// The sheet is created with only the template ID, and null is passed for the other two
			// arguments. Unlike opening an existing sheet, the Intent below carries no AccountName
			// extra.
			int mobileSheetId = Routines.CreateMobileSheet(null, template.MobileSheetTemplateID, null);

			Intent intent = new Intent(this, typeof(MobileSheetActivity));
			intent.PutExtra("MobileSheetID", mobileSheetId);
            intent.PutExtra("TemplateName", template.Name);
			StartActivity(intent);
		}

		protected override void OnRestart()
		{
			base.OnRestart();
			// Finishing and then starting the same Intent runs OnCreate again, so the sheet tiles
			// reflect changes made in MobileSheetActivity, such as a changed upload state.
			Intent myIntent = Intent;
			Finish();
			StartActivity(myIntent);
		}

		private void LoadMobileSheets()
		{
			linearLayout_Sheets.RemoveAllViews();

			List<LMobileSheet> mobileSheets = Routines.GetTemplateMobileSheets(template.MobileSheetTemplateID);
			foreach (LMobileSheet mobileSheet in mobileSheets)
			{
				var listItem = Inflaters.SheetTile(LayoutInflater, mobileSheet.ID, mobileSheet.DisplayName, mobileSheet.AccountName, mobileSheet.Valid, mobileSheet.Uploading, mobileSheet.CreatedDateTime, mobileSheet.UploadedDateTime);

				LinearLayout layoutMain = listItem.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
				// The handler is chosen from the Uploading flag when the list is built. A tile
				// keeps that handler until the list is reloaded on restart.
				if (mobileSheet.Uploading)
				{
					layoutMain.Click += ListItemUploading_LayoutMain_Click;
				}
				else
				{
					layoutMain.Click += ListItem_LayoutMain_Click;
				}

				linearLayout_Sheets.AddView(listItem);
			}
		}

		private void ListItem_LayoutMain_Click(object sender, EventArgs e)
		{
			// The sheet ID is read from the tapped layout's Tag. The sheet is then loaded again to
			// get the account name it passes on.
			int mobileSheetId = (int)((LinearLayout)sender).Tag;
			LMobileSheet mobileSheet = Routines.GetMobileSheet(mobileSheetId);

			Intent intent = new Intent(this, typeof(MobileSheetActivity));
			intent.PutExtra("MobileSheetID", mobileSheetId);
			intent.PutExtra("AccountName", mobileSheet.AccountName);
			intent.PutExtra("TemplateName", template.Name);
			StartActivity(intent);
		}

        private void ListItemUploading_LayoutMain_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "Sheet is still uploading. Press BACK on your device, and check again in a few seconds...", ToastLength.Long).Show();
        }
    }
}
