/*
 * Shows the rows of one tab of a mobile sheet and lets the user open an existing row or add a new
 * one. OnCreate loads the sheet and template tab from IDs in the launching Intent, fills the
 * header views and builds the row list. Tapping a row or the new-row button starts RowActivity
 * with the sheet ID, row ID and naming extras. On restart the activity finishes and relaunches
 * itself with the same Intent, so the row list is rebuilt from the database.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorvaVex.Database;
using TorvaVex.Database.LTables;
using TorvaVex.Database.ITables;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
	public class TabActivity : BaseActivity
    {
		private LMobileSheet mobileSheet;
		private IMobileSheetTemplateTab templateTab;

		private TextView textView_mobilesheet_AccountName;
		private TextView textView_mobilesheet_MobileSheetTemplateName;
		private TextView textView_mobilesheet_MobileSheetDisplayName;

		private TextView textViewTabName;
		private LinearLayout linearLayout_Rows;
		private Button buttonNewRow;

        private string accountName;
        private string templateName;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_tab);

            // The sheet and tab are loaded once here and kept in fields. The title, the header,
            // LoadRows and both click handlers all read them, so they must be set before anything
            // else runs.
            mobileSheet = Routines.GetMobileSheet(Intent.GetIntExtra("MobileSheetID", 0));
            templateTab = Routines.GetMobileSheetTemplateTab(Intent.GetIntExtra("MobileSheetTemplateTabID", 0));
            accountName = Intent.GetStringExtra("AccountName");
            templateName = Intent.GetStringExtra("TemplateName");

            // The title joins the sheet's display name and the tab name with a "|".
            BaseInit(null, mobileSheet.DisplayName + "|" + templateTab.Name);

            textView_mobilesheet_AccountName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_AccountName);
            textView_mobilesheet_MobileSheetTemplateName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_MobileSheetTemplateName);
            textView_mobilesheet_MobileSheetDisplayName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_MobileSheetDisplayName);

            textViewTabName = FindViewById<TextView>(Resource.Id.textViewTabName);
            linearLayout_Rows = FindViewById<LinearLayout>(Resource.Id.linearLayout_Rows);
			buttonNewRow = FindViewById<Button>(Resource.Id.buttonNewRow);         

            textView_mobilesheet_AccountName.Text = accountName;
            textView_mobilesheet_MobileSheetTemplateName.Text = templateName;
            // The date follows the display name in day, abbreviated month, four-digit year and
            // 24-hour time format.
            textView_mobilesheet_MobileSheetDisplayName.Text = mobileSheet.DisplayName + " - " + mobileSheet.CreatedDateTime.ToString("dd MMM yyyy HH:mm");

            textViewTabName.Text = templateTab.Name;
            buttonNewRow.Click += ButtonNewRow_Click;

            LoadRows();
		}

		private void ButtonNewRow_Click(object sender, EventArgs e)
		{
			// The row is created in the database before RowActivity opens, so it already exists
			// when RowActivity starts and stays even if the user backs out at once. Its new ID is
			// passed as the row to edit.
			int rowId = Routines.CreateMobileSheetTabRow(mobileSheet.MobileSheetID, templateTab.MobileSheetTemplateTabID);

			Intent intent = new Intent(this, typeof(RowActivity));
			intent.PutExtra("MobileSheetID", mobileSheet.ID);
			intent.PutExtra("MobileSheetTabRowID", rowId);
			intent.PutExtra("AccountName", accountName);
			intent.PutExtra("TemplateName", templateName);
			intent.PutExtra("TabName", templateTab.Name);
			StartActivity(intent);
		}

		protected override void OnRestart()
		{
			base.OnRestart();
			// The Intent is kept before Finish so that the relaunch reuses the same extras. The
			// fresh OnCreate reloads the sheet, the tab and the rows, which picks up rows that
			// were added or changed in RowActivity.
			Intent myIntent = Intent;
			Finish();
			StartActivity(myIntent);
		}

		private void LoadRows()
		{
			// Clearing first means the list holds only the rows from the current query and no old
			// entries remain.
			linearLayout_Rows.RemoveAllViews();

			List<LMobileSheetTabRow> mobileSheetTabRows = Routines.GetMobileSheetTabRows(mobileSheet.MobileSheetID, templateTab.MobileSheetTemplateTabID);
			foreach (LMobileSheetTabRow mobileSheetTabRow in mobileSheetTabRows)
			{
				// The "000" format pads the row number to three digits, so row 7 shows as "R#:
				// 007". Valid rows are tinted light green and the others light coral.
				var listItem = Inflaters.ListItem2(LayoutInflater, mobileSheetTabRow.ID, "R#: " + mobileSheetTabRow.RowNumber.ToString("000"), "...", mobileSheetTabRow.Valid ? Color.LightGreen : Color.LightCoral);

				LinearLayout linearLayoutMain = listItem.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
				// The row ID is stored on the layout so that one shared click handler can tell
				// which row was tapped.
				linearLayoutMain.Tag = mobileSheetTabRow.ID;
				linearLayoutMain.Click += LayoutMain_Click;

				linearLayout_Rows.AddView(listItem);
			}
		}

		private void LayoutMain_Click(object sender, EventArgs e)
		{
			// The Tag set in LoadRows is read back to get the ID of the tapped row.
			int mobileSheetTabRowId = (int)((LinearLayout)sender).Tag;

			Intent intent = new Intent(this, typeof(RowActivity));
			intent.PutExtra("MobileSheetID", mobileSheet.ID);
			intent.PutExtra("MobileSheetTabRowID", mobileSheetTabRowId);
			intent.PutExtra("AccountName", accountName);
			intent.PutExtra("TemplateName", templateName);
			intent.PutExtra("TabName", templateTab.Name);
			StartActivity(intent);
		}
	}
}
