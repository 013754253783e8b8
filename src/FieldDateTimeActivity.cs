/*
 * Edits one custom field that holds a single date and time, for a mobile sheet or for one row of a
 * sheet's tab. OnCreate loads the field and its stored value through Routines, shows the value as
 * short date plus short time in one box and wires a date button and a time button. The time button
 * depends on the date button having set a value first; both callbacks replace ValueDateTime and
 * refresh the box. Save from the options menu parses the box, stores the value and a formatted
 * ValueText, persists, revalidates the sheet and row, then closes.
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
	public class FieldDateTimeActivity : BaseActivity
	{
        /// <summary>
        /// Value record whose ValueDateTime both pickers read and replace and which updateAndSave
        /// persists.
        /// </summary>
        LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
        IMobileSheetCustomField mobileSheetCustomField;

        TextView textViewAccountName;
        TextView textViewMobileSheetTemplateName;
        TextView textViewMobileSheetDisplayName;
        TextView textViewFieldName;

        /// <summary>
        /// One box holds the date and time joined by a space, and this text is what save parses.
        /// </summary>
        EditText editTextDate;

        Button buttonSelectDate;
        Button buttonSelectTime;

        string accountName;
        string templateName;
        string mobileSheetName;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.m_fieldDateTime);

            int mobileSheetId = Intent.GetIntExtra("MobileSheetID", 0);
            int mobileSheetCustomFieldId = Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

            this.mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);

            // A TabRowID of 0 (also the default when the extra is missing) selects the sheet-level
            // value; otherwise the row's MobileSheetTabRowID narrows the lookup.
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

            this.editTextDate = FindViewById<EditText>(Resource.Id.editText_field_date);

            this.buttonSelectDate = FindViewById<Button>(Resource.Id.button_field_select_date);
            this.buttonSelectTime = FindViewById<Button>(Resource.Id.button_field_select_time);

            this.textViewAccountName.Text = this.accountName;
            this.textViewMobileSheetTemplateName.Text = this.templateName;
            this.textViewMobileSheetDisplayName.Text = this.mobileSheetName;

            this.textViewFieldName.Text = this.mobileSheetCustomField.Name;

            // Date and time are formatted in the current culture so that DateTime.TryParse in
            // updateAndSave, which uses the same culture, can read the combined text back; a null
            // value leaves the box empty.
            this.editTextDate.Text = this.mobileSheetCustomFieldValue.ValueDateTime != null ? this.mobileSheetCustomFieldValue.ValueDateTime.Value.ToShortDateString() + " " + this.mobileSheetCustomFieldValue.ValueDateTime.Value.ToShortTimeString() : "";

            // Setup event handlers
            this.buttonSelectDate.Click += ButtonSelectDate_Click;
            this.buttonSelectTime.Click += ButtonSelectTime_Click;
        }

        /// <summary>
        /// Picking a time needs an existing value: with no ValueDateTime a toast asks for the date
        /// first and no picker opens. The time picker is seeded with the stored value, and its
        /// callback replaces the whole ValueDateTime with the DateTime it receives.
        /// </summary>
        private void ButtonSelectTime_Click(object sender, EventArgs e)
        {
            if (this.mobileSheetCustomFieldValue.ValueDateTime == null)
            {
                
                Toast.MakeText(this, "Please select date first...", ToastLength.Long).Show();
                return;
            }

            Action<DateTime> callback = (time) =>
            {
                this.mobileSheetCustomFieldValue.ValueDateTime = time;
                this.editTextDate.Text = time.ToShortDateString() + " " + time.ToShortTimeString();
            };

            TimePickerFragment frag = TimePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDateTime);
            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

        /// <summary>
        /// The date picker is seeded with the stored value, which may be null; its callback sets
        /// ValueDateTime, after which the time button becomes usable.
        /// </summary>
        private void ButtonSelectDate_Click(object sender, EventArgs e)
        {
            Action<DateTime> callback = (time) =>
            {
                this.mobileSheetCustomFieldValue.ValueDateTime = time;
                this.editTextDate.Text = time.ToShortDateString() + " " + time.ToShortTimeString();
            };

            DatePickerFragment frag = DatePickerFragment.NewInstance(callback, this.mobileSheetCustomFieldValue.ValueDateTime);
            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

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
		/// The box text, not ValueDateTime, is the source of truth: a successful parse overwrites
		/// ValueDateTime with the parsed value. ValueText then gets a two-digit day, abbreviated
		/// month, four-digit year and 24-hour hours and minutes. A failed parse shows a toast and
		/// writes nothing, and the screen stays open.
		/// </summary>
		private void updateAndSave()
		{
			DateTime toDate = DateTime.MinValue;

			if (DateTime.TryParse(this.editTextDate.Text, out toDate))
			{
				this.mobileSheetCustomFieldValue.ValueDateTime = toDate;
                this.mobileSheetCustomFieldValue.ValueText = toDate.ToString("dd MMM yyyy HH:mm");

				// Persisting before validation lets the sheet check see the new value.
				Routines.UpdateItem(this.mobileSheetCustomFieldValue);
				Routines.ValidateMobileSheet(this.mobileSheetCustomFieldValue.LMobileSheetID);

				// A non-empty MobileSheetTabRowID marks a value inside a tab row, so that row is
				// validated too.
				if (this.mobileSheetCustomFieldValue.MobileSheetTabRowID != Guid.Empty)
				{
					Routines.ValidateRow(this.mobileSheetCustomFieldValue.LMobileSheetID, this.mobileSheetCustomFieldValue.MobileSheetTabRowID);
				}

				this.Finish();
			}
			else
			{
				Toast.MakeText(this, "Valid date and time required...", ToastLength.Long).Show();
			}
		}
	}
}
