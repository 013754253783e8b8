/*
 * Edits one custom field that holds a date range, for a mobile sheet or for one row of a sheet's
 * tab. OnCreate loads the field definition and its stored value through Routines, shows both dates
 * as culture-formatted short dates and wires the two picker buttons. The picker callbacks write
 * the chosen date into the value record and its text box. Choosing save from the options menu
 * re-parses both boxes, checks the range, writes a readable summary into ValueText, persists the
 * record, revalidates the sheet (and the row, if any) and closes the screen.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;

using TorvaVex.Code.Model;
using TorvaVex.Database;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;

namespace TorvaVex
{
	[Activity(MainLauncher = false)]
	public class FieldDateRangeActivity : BaseActivity
	{
		/// <summary>
		/// Value record loaded in OnCreate, changed by the picker callbacks and updateAndSave, and
		/// persisted by Routines.UpdateItem; ValueDate is the start and ValueDate2 the end.
		/// </summary>
		LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
		IMobileSheetCustomField mobileSheetCustomField;

		TextView textViewAccountName;
		TextView textViewMobileSheetTemplateName;
		TextView textViewMobileSheetDisplayName;
		TextView textViewFieldName;

		EditText editTextFromDate;
		EditText editTextToDate;

		Button buttonSelectFromDate;
		Button buttonSelectToDate;

		string accountName;
		string templateName;
		string mobileSheetName;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.m_fieldDateRange);

			// GetIntExtra yields 0 when the caller did not put the extra, and that 0 is passed on
			// to the lookups unchanged.
			int mobileSheetId = Intent.GetIntExtra("MobileSheetID", 0);
			int mobileSheetCustomFieldId = Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

			this.mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);

			// A TabRowID of 0 selects the sheet-level value; any other number loads the tab row
			// first and narrows the value lookup by that row's MobileSheetTabRowID, which
			// updateAndSave later compares with Guid.Empty.
			int tabRowID = Intent.GetIntExtra("TabRowID", 0);
			if (tabRowID == 0)
			{
				this.mobileSheetCustomFieldValue = Routines.GetMobileSheetCustomFieldValue(mobileSheetId, this.mobileSheetCustomField.MobileSheetCustomFieldID);
			}
			else
			{
				LMobileSheetTabRow tabRow = Routines.GetMobileSheetTabRow(tabRowID);
				this.mobileSheetCustomFieldValue = Routines.GetMobileSheetCustomFieldValue(mobileSheetId, this.mobileSheetCustomField.MobileSheetCustomFieldID, tabRow.MobileSheetTabRowID);
			}

			this.accountName = Intent.GetStringExtra("AccountName");
			this.mobileSheetName = Intent.GetStringExtra("MobileSheetName");
			this.templateName = Intent.GetStringExtra("TemplateName");

			// The screen title joins the sheet name and field name with a pipe, for example
			// "Sheet|Field".
			BaseInit(Resource.Menu.menu_field, this.mobileSheetName + "|" + this.mobileSheetCustomField.Name);

			this.textViewAccountName = FindViewById<TextView>(Resource.Id.text_view_account_name);
			this.textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.text_view_mobilesheet_template_name);
			this.textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.text_view_mobilesheet_display_name);
			this.textViewFieldName = FindViewById<TextView>(Resource.Id.text_view_field_name);

			this.editTextFromDate = FindViewById<EditText>(Resource.Id.editText_field_fromDate);
			this.editTextToDate = FindViewById<EditText>(Resource.Id.editText_field_toDate);

			this.buttonSelectFromDate = FindViewById<Button>(Resource.Id.button_field_select_from_date);
			this.buttonSelectToDate = FindViewById<Button>(Resource.Id.button_field_select_to_date);

			this.textViewAccountName.Text = this.accountName;
			this.textViewMobileSheetTemplateName.Text = this.templateName;
			this.textViewMobileSheetDisplayName.Text = this.mobileSheetName;

			this.textViewFieldName.Text = this.mobileSheetCustomField.Name;

			// A null stored date shows an empty box, which updateAndSave will reject;
			// ToShortDateString uses the current culture, the same culture DateTime.TryParse reads
			// at save, so an unedited box parses back to the stored date.
			this.editTextFromDate.Text = this.mobileSheetCustomFieldValue.ValueDate != null ? this.mobileSheetCustomFieldValue.ValueDate.Value.ToShortDateString() : "";
			this.editTextToDate.Text = this.mobileSheetCustomFieldValue.ValueDate2 != null ? this.mobileSheetCustomFieldValue.ValueDate2.Value.ToShortDateString() : "";

			// Setup event handlers
			this.buttonSelectFromDate.Click += ButtonSelectFromDate_Click;
            this.buttonSelectToDate.Click += ButtonSelectToDate_Click;
        }

		/// <summary>
		/// The picker opens on the current start date (or null when none is set); its callback
		/// updates both the record and the box, so the text that save re-parses matches the pick.
		/// </summary>
		private void ButtonSelectFromDate_Click(object sender, EventArgs e)
		{
            Action<DateTime> callback = (time) =>
            {
                this.mobileSheetCustomFieldValue.ValueDate = time;
                this.editTextFromDate.Text = time.ToShortDateString();
            };

            DatePickerFragment frag = DatePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDate);
            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

		private void ButtonSelectToDate_Click(object sender, EventArgs e)
		{
            Action<DateTime> callback = (time) =>
			{
				this.mobileSheetCustomFieldValue.ValueDate2 = time;
				this.editTextToDate.Text = time.ToShortDateString();
			};

			DatePickerFragment frag = DatePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDate2);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}

		/// <summary>
		/// Save is handled here and base.OnOptionsItemSelected is still called for every item,
		/// including after a save.
		/// </summary>
		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.action_save:
					updateAndSave();
					break;
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// The boxes, not the picker results, are what get saved: each is parsed in turn, and any
		/// failure shows a toast and returns before anything is written. The start date is assigned
		/// to the record before the end date is checked, so after a failed end date the in-memory
		/// record already holds the new start.
		/// </summary>
		private void updateAndSave()
		{
			DateTime fromDate = DateTime.MinValue;
			DateTime toDate = DateTime.MinValue;

			if (DateTime.TryParse(this.editTextFromDate.Text, out fromDate))
			{
				this.mobileSheetCustomFieldValue.ValueDate = fromDate;
			}
			else
			{
				Toast.MakeText(this, "Valid from date required...", ToastLength.Long).Show();
				return;
			}

			if (DateTime.TryParse(this.editTextToDate.Text, out toDate))
			{
				this.mobileSheetCustomFieldValue.ValueDate2 = toDate;
			}
			else
			{
				Toast.MakeText(this, "Valid to date required...", ToastLength.Long).Show();
				return;
			}

			// Only a start strictly after the end is rejected; equal dates form a valid one-day
			// range.
			if (fromDate > toDate)
			{
				Toast.MakeText(this, "From date cannot be after to date...", ToastLength.Long).Show();
				return;
			}

            // The summary uses a two-digit day, abbreviated month name and four-digit year for
            // each end, joined by " to ".
            this.mobileSheetCustomFieldValue.ValueText =
            this.mobileSheetCustomFieldValue.ValueDate.Value.ToString("dd MMM yyyy")
            + " to " +
            this.mobileSheetCustomFieldValue.ValueDate2.Value.ToString("dd MMM yyyy");

			// The record is written first so the sheet validation that follows sees the new value.
			Routines.UpdateItem(this.mobileSheetCustomFieldValue);
			Routines.ValidateMobileSheet(this.mobileSheetCustomFieldValue.LMobileSheetID);

			// A non-empty MobileSheetTabRowID means the value belongs to a tab row, so that row is
			// validated as well.
			if (this.mobileSheetCustomFieldValue.MobileSheetTabRowID != Guid.Empty)
			{
				Routines.ValidateRow(this.mobileSheetCustomFieldValue.LMobileSheetID, this.mobileSheetCustomFieldValue.MobileSheetTabRowID);
			}

			// The screen closes only after a save succeeds; every failed check above leaves it
			// open for correction.
			this.Finish();
		}
	}
}
