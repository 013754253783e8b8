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
        private IMobileSheetTemplate template = default(IMobileSheetTemplate);

        private TextView textView_accounttemplate_TemplateName;
		private LinearLayout linearLayout_accounttemplate_Existing;
		private Button button_New;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_templatesheets);

            template = Routines.GetTemplate(Intent.GetIntExtra("TemplateID", 0));

            BaseInit(null, template.Name + " Sheets");

            linearLayout_accounttemplate_Existing = FindViewById<LinearLayout>(Resource.Id.linearLayout_Sheets);
            textView_accounttemplate_TemplateName = FindViewById<TextView>(Resource.Id.textView_Sheets_TemplateName);
			button_New = FindViewById<Button>(Resource.Id.button_Sheets_New);

			if (template.IsNoLink)
			{
				button_New.Visibility = ViewStates.Visible;
				button_New.Click += Button_New_Click;
			}
			else
			{
				button_New.Visibility = ViewStates.Gone;
			}

			textView_accounttemplate_TemplateName.Text = string.IsNullOrWhiteSpace(template.Name) ? "n/a" : template.Name;

			LoadMobileSheets();
		}		

		private void Button_New_Click(object sender, EventArgs e)
		{
			int mobileSheetId = Routines.CreateMobileSheet(null, template.MobileSheetTemplateID, null);

			Intent intent = new Intent(this, typeof(MobileSheetActivity));
			intent.PutExtra("MobileSheetID", mobileSheetId);
            intent.PutExtra("TemplateName", template.Name);
			StartActivity(intent);
		}

		protected override void OnRestart()
		{
			base.OnRestart();
			Intent myIntent = Intent;
			Finish();
			StartActivity(myIntent);
		}

		private void LoadMobileSheets()
		{
			linearLayout_accounttemplate_Existing.RemoveAllViews();

			List<LMobileSheet> mobileSheets = Routines.GetTemplateMobileSheets(template.MobileSheetTemplateID);
			foreach (LMobileSheet i_mobileSheet in mobileSheets)
			{
				var listItem = Inflaters.SheetTile(LayoutInflater, i_mobileSheet.ID, i_mobileSheet.DisplayName, i_mobileSheet.AccountName, i_mobileSheet.Valid, i_mobileSheet.Uploading, i_mobileSheet.CreatedDateTime, i_mobileSheet.UploadedDateTime);

				LinearLayout layoutMain = listItem.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
				if (i_mobileSheet.Uploading)
				{
					layoutMain.Click += ListItemUploading_LayoutMain_Click;
				}
				else
				{
					layoutMain.Click += ListItem_LayoutMain_Click;
				}

				linearLayout_accounttemplate_Existing.AddView(listItem);
			}
		}

		private void ListItem_LayoutMain_Click(object sender, EventArgs e)
		{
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
