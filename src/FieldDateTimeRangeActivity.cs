/*
 * Edits one custom field that holds a date-and-time range, for a mobile sheet or for one row of a
 * sheet's tab. OnCreate loads the field and its stored value through Routines, shows the start and
 * end as short date plus short time, and wires four pickers: a date and a time for each end. Each
 * time picker refuses to open until its end has a value, and every callback replaces that end and
 * refreshes its box. Save from the options menu parses both boxes, checks the order, writes a
 * readable ValueText, persists, revalidates the sheet and row, then closes.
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
	public class FieldDateTimeRangeActivity : BaseActivity
	{
		/// <summary>
		/// Value record: ValueDateTime is the start and ValueDateTime2 the end; the picker
		/// callbacks and updateAndSave change it, and Routines.UpdateItem persists it.
		/// </summary>
		LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
		IMobileSheetCustomField mobileSheetCustomField;

		TextView textViewAccountName;
		TextView textViewMobileSheetTemplateName;
		TextView textViewMobileSheetDisplayName;
		TextView textViewFieldName;

		/// <summary>
		/// Each box holds a date and a time joined by a space, and save parses these texts rather
		/// than the record.
		/// </summary>
		EditText editTextFromDate;
		EditText editTextToDate;

		Button buttonSelectFromDate;
		Button buttonSelectToDate;

		Button buttonSelectFromTime;
		Button buttonSelectToTime;

		string accountName;
		string templateName;
		string mobileSheetName;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.m_fieldDateTimeRange);

			int mobileSheetId = Intent.GetIntExtra("MobileSheetID", 0);
			int mobileSheetCustomFieldId = Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

			this.mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);

			// A TabRowID of 0, also the default for a missing extra, selects the sheet-level
			// value; any other number loads the tab row so its MobileSheetTabRowID narrows the
			// lookup.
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

			BaseInit(Resource.Menu.menu_field, this.mobileSheetName + "|" + this.mobileSheetCustomField.Name);

			this.textViewAccountName = FindViewById<TextView>(Resource.Id.text_view_account_name);
			this.textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.text_view_mobilesheet_template_name);
			this.textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.text_view_mobilesheet_display_name);
			this.textViewFieldName = FindViewById<TextView>(Resource.Id.text_view_field_name);

			this.editTextFromDate = FindViewById<EditText>(Resource.Id.editText_field_fromDate);
			this.editTextToDate = FindViewById<EditText>(Resource.Id.editText_field_toDate);

			this.buttonSelectFromDate = FindViewById<Button>(Resource.Id.button_field_select_from_date);
			this.buttonSelectToDate = FindViewById<Button>(Resource.Id.button_field_select_to_date);
			this.buttonSelectFromTime = FindViewById<Button>(Resource.Id.button_field_select_from_time);
			this.buttonSelectToTime = FindViewById<Button>(Resource.Id.button_field_select_to_time);

			this.textViewAccountName.Text = this.accountName;
			this.textViewMobileSheetTemplateName.Text = this.templateName;
			this.textViewMobileSheetDisplayName.Text = this.mobileSheetName;

			this.textViewFieldName.Text = this.mobileSheetCustomField.Name;

			// Both ends use current-culture short date and short time, which DateTime.TryParse in
			// the same culture reads back at save; a null end shows an empty box that save will
			// reject.
			this.editTextFromDate.Text = this.mobileSheetCustomFieldValue.ValueDateTime != null ? this.mobileSheetCustomFieldValue.ValueDateTime.Value.ToShortDateString() + " " + this.mobileSheetCustomFieldValue.ValueDateTime.Value.ToShortTimeString() : "";
			this.editTextToDate.Text = this.mobileSheetCustomFieldValue.ValueDateTime2 != null ? this.mobileSheetCustomFieldValue.ValueDateTime2.Value.ToShortDateString() + " " + this.mobileSheetCustomFieldValue.ValueDateTime2.Value.ToShortTimeString() : "";

			// Setup event handlers
			this.buttonSelectFromDate.Click += ButtonSelectFromDate_Click;
			this.buttonSelectToDate.Click += ButtonSelectToDate_Click;
			this.buttonSelectFromTime.Click += ButtonSelectFromTime_Click;
			this.buttonSelectToTime.Click += ButtonSelectToTime_Click;
		}

		/// <summary>
		/// The end time can only be picked after the end date: with ValueDateTime2 null a toast is
		/// shown and no picker opens. Otherwise the picker is seeded with the end value, and its
		/// callback replaces ValueDateTime2 and refreshes the end box.
		/// </summary>
		private void ButtonSelectToTime_Click(object sender, EventArgs e)
		{
			if (this.mobileSheetCustomFieldValue.ValueDateTime2 == null)
			{

				Toast.MakeText(this, "Please select to date first...", ToastLength.Long).Show();
				return;
			}

			Action<DateTime> callback = (time) =>
			{
				this.mobileSheetCustomFieldValue.ValueDateTime2 = time;
				this.editTextToDate.Text = time.ToShortDateString() + " " + time.ToShortTimeString();
			};

			TimePickerFragment frag = TimePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDateTime2);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}

		/// <summary>
		/// Same rule for the start: the start date must be picked first, and the callback replaces
		/// ValueDateTime and the start box.
		/// </summary>
		private void ButtonSelectFromTime_Click(object sender, EventArgs e)
		{
			if (this.mobileSheetCustomFieldValue.ValueDateTime == null)
			{

				Toast.MakeText(this, "Please select from date first...", ToastLength.Long).Show();
				return;
			}

			Action<DateTime> callback = (time) =>
			{
				this.mobileSheetCustomFieldValue.ValueDateTime = time;
				this.editTextFromDate.Text = time.ToShortDateString() + " " + time.ToShortTimeString();
			};

			TimePickerFragment frag = TimePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDateTime);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}

		/// <summary>
		/// The start-date picker is seeded with the current start (possibly null); once it sets
		/// ValueDateTime, the start-time button stops refusing.
		/// </summary>
		private void ButtonSelectFromDate_Click(object sender, EventArgs e)
		{
			Action<DateTime> callback = (time) =>
			{
				this.mobileSheetCustomFieldValue.ValueDateTime = time;
				this.editTextFromDate.Text = time.ToShortDateString() + " " + time.ToShortTimeString();
			};

			DatePickerFragment frag = DatePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDateTime);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}

		/// <summary>
		/// The end-date picker is seeded with ValueDateTime2; setting it here lets the end-time
		/// button open.
		/// </summary>
		private void ButtonSelectToDate_Click(object sender, EventArgs e)
		{
			Action<DateTime> callback = (time) =>
			{
				this.mobileSheetCustomFieldValue.ValueDateTime2 = time;
				this.editTextToDate.Text = time.ToShortDateString() + " " + time.ToShortTimeString();
			};

			DatePickerFragment frag = DatePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDateTime2);
			frag.Show(FragmentManager, DatePickerFragment.TAG);
		}

		/// <summary>
		/// base.OnOptionsItemSelected runs for every item, including after the save path.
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
		/// Both boxes are parsed in order, and any failure shows a toast and returns before
		/// anything is persisted. The start is copied into the record before the end is checked, so
		/// after a bad end the in-memory record already holds the parsed start.
		/// </summary>
		private void updateAndSave()
		{
			DateTime fromDate = DateTime.MinValue;
			DateTime toDate = DateTime.MinValue;

			if (DateTime.TryParse(this.editTextFromDate.Text, out fromDate))
			{
				this.mobileSheetCustomFieldValue.ValueDateTime = fromDate;
			}
			else
			{
				Toast.MakeText(this, "Valid from date required...", ToastLength.Long).Show();
				return;
			}

			if (DateTime.TryParse(this.editTextToDate.Text, out toDate))
			{
				this.mobileSheetCustomFieldValue.ValueDateTime2 = toDate;
			}
			else
			{
				Toast.MakeText(this, "Valid to date required...", ToastLength.Long).Show();
				return;
			}

			// The comparison includes the time, so a start equal to the end passes; a start on the
			// same day but one hour after the end is rejected.
			if (fromDate > toDate)
			{
				Toast.MakeText(this, "From date cannot be after to date...", ToastLength.Long).Show();
				return;
			}

            // Each end is formatted as two-digit day, abbreviated month, four-digit year and
            // 24-hour time, and the two are joined with " to ".
            this.mobileSheetCustomFieldValue.ValueText =
            this.mobileSheetCustomFieldValue.ValueDateTime.Value.ToString("dd MMM yyyy HH:mm")
            + " to " +
            this.mobileSheetCustomFieldValue.ValueDateTime2.Value.ToString("dd MMM yyyy HH:mm");

			// Persist first, then revalidate the sheet so the check sees the new range.
			Routines.UpdateItem(this.mobileSheetCustomFieldValue);
			Routines.ValidateMobileSheet(this.mobileSheetCustomFieldValue.LMobileSheetID);

			// A non-empty MobileSheetTabRowID marks a tab-row value, so that row is validated as
			// well.
			if (this.mobileSheetCustomFieldValue.MobileSheetTabRowID != Guid.Empty)
			{
				Routines.ValidateRow(this.mobileSheetCustomFieldValue.LMobileSheetID, this.mobileSheetCustomFieldValue.MobileSheetTabRowID);
			}

			// The screen closes only when every check above has passed.
			this.Finish();
		}
	}
}
