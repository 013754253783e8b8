/*
 * Edits one custom field that holds a latitude and longitude, for a mobile sheet or for one row of
 * a sheet's tab. OnCreate loads the field and its stored value through Routines, fills the two
 * boxes and, when both coordinates are stored, keeps them as selectedLocation. The location button
 * asks Geolocation for a position and, when it gets one, replaces selectedLocation and the boxes.
 * Save from the options menu writes selectedLocation into the record, persists, revalidates the
 * sheet and row, then closes.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;

using TorvaVex.Database;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;

using Xamarin.Essentials;

namespace TorvaVex
{
	[Activity(MainLauncher = false)]
	public class FieldLocationActivity : BaseActivity
	{
        /// <summary>
        /// Value record whose ValueGeographyLat and ValueGeographyLon are shown on load and
        /// overwritten by updateAndSave.
        /// </summary>
        LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
        IMobileSheetCustomField mobileSheetCustomField;

        TextView textViewAccountName;
        TextView textViewMobileSheetTemplateName;
        TextView textViewMobileSheetDisplayName;
        TextView textViewFieldName;

        /// <summary>
        /// These boxes only display coordinates; updateAndSave reads selectedLocation, so text
        /// typed here is not saved.
        /// </summary>
        EditText editTextLat;
        EditText editTextLon;

        Button buttonGetLocation;

        string accountName;
        string templateName;
        string mobileSheetName;

        /// <summary>
        /// Position that save writes to the record; it stays null until both stored coordinates
        /// exist or the location button succeeds.
        /// </summary>
        Location selectedLocation;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.m_fieldLocation);

            int mobileSheetId = Intent.GetIntExtra("MobileSheetID", 0);
            int mobileSheetCustomFieldId = Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

            this.mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);

            // A TabRowID of 0, also the default for a missing extra, selects the sheet-level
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

            // This screen's title is the fixed text "Field", and savedInstanceState is passed on
            // to BaseInit.
            BaseInit(Resource.Menu.menu_field, "Field", savedInstanceState);

            this.textViewAccountName = FindViewById<TextView>(Resource.Id.text_view_account_name);
            this.textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.text_view_mobilesheet_template_name);
            this.textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.text_view_mobilesheet_display_name);
            this.textViewFieldName = FindViewById<TextView>(Resource.Id.text_view_field_name);

            this.editTextLat = FindViewById<EditText>(Resource.Id.editText_field_lat);
            this.editTextLon = FindViewById<EditText>(Resource.Id.editText_field_lon);

            this.buttonGetLocation = FindViewById<Button>(Resource.Id.button_field_location_get);
             
            this.textViewAccountName.Text = this.accountName;
            this.textViewMobileSheetTemplateName.Text = this.templateName;
            this.textViewMobileSheetDisplayName.Text = this.mobileSheetName;

            this.textViewFieldName.Text = this.mobileSheetCustomField.Name;

            // Each coordinate is shown to five decimal places, for example 51.5 becomes
            // "51.50000"; a missing coordinate leaves its box empty.
            if(this.mobileSheetCustomFieldValue.ValueGeographyLat != null)
            {
                this.editTextLat.Text = this.mobileSheetCustomFieldValue.ValueGeographyLat.Value.ToString("0.00000");
            }

            if (this.mobileSheetCustomFieldValue.ValueGeographyLon != null)
            {
                this.editTextLon.Text = this.mobileSheetCustomFieldValue.ValueGeographyLon.Value.ToString("0.00000");
            }

            // A position is kept only when both coordinates are stored; with only one,
            // selectedLocation stays null and save refuses until the button supplies a new
            // position.
            if (this.mobileSheetCustomFieldValue.ValueGeographyLat != null)
            {
                if (this.mobileSheetCustomFieldValue.ValueGeographyLon != null)
                {
                    this.selectedLocation = new Location((double)this.mobileSheetCustomFieldValue.ValueGeographyLat, (double)this.mobileSheetCustomFieldValue.ValueGeographyLon);
                }
            }

            this.buttonGetLocation.Click += ButtonGetLocation_Click;
        }

        /// <summary>
        /// The cached last known position is tried first; only when none exists is a fresh
        /// low-accuracy fix requested. Every exception is caught and shown as a toast, so failures
        /// never leave this async void handler.
        /// </summary>
        private async void ButtonGetLocation_Click(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.Location location = await Geolocation.GetLastKnownLocationAsync();

                if (location == null)
                {
                    GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.Low);
                    location = await Geolocation.GetLocationAsync(request);
                }

                if (location != null)
                {
                    // The boxes are filled from selectedLocation, so they show the same
                    // five-decimal values that save will store.
                    this.selectedLocation = new Location(location.Latitude, location.Longitude);
                    this.editTextLat.Text = this.selectedLocation.Latitude.ToString("0.00000");
                    this.editTextLon.Text = this.selectedLocation.Longitude.ToString("0.00000");

                    Toast.MakeText(this, "Location set OK", ToastLength.Short).Show();
                }
                else
                    Toast.MakeText(this, "Location not available", ToastLength.Long).Show();
            }
            catch (FeatureNotSupportedException)
            {
                Toast.MakeText(this, "Function not supported", ToastLength.Long).Show();
            }
            catch (PermissionException)
            {
                Toast.MakeText(this, "Location permission not granted", ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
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
		/// Nothing is written without a position: a null selectedLocation shows a toast and keeps
		/// the screen open.
		/// </summary>
		private void updateAndSave()
		{
            if (this.selectedLocation != null)
            {
                this.mobileSheetCustomFieldValue.ValueGeographyLon = this.selectedLocation.Longitude;
                this.mobileSheetCustomFieldValue.ValueGeographyLat = this.selectedLocation.Latitude;

				// Persist first so the sheet validation that follows sees the new coordinates.
				Routines.UpdateItem(this.mobileSheetCustomFieldValue);
				Routines.ValidateMobileSheet(this.mobileSheetCustomFieldValue.LMobileSheetID);

				// A non-empty MobileSheetTabRowID marks a tab-row value, so that row is validated
				// as well.
				if (this.mobileSheetCustomFieldValue.MobileSheetTabRowID != Guid.Empty)
				{
					Routines.ValidateRow(this.mobileSheetCustomFieldValue.LMobileSheetID, this.mobileSheetCustomFieldValue.MobileSheetTabRowID);
				}

				this.Finish();
			}
			else
			{
				Toast.MakeText(this, "Valid date required...", ToastLength.Long).Show();
			}
		}
	}
}
