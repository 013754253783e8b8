/*
 * Lets the user pick one lookup value for a single custom field of a mobile sheet, either on the
 * sheet itself or on one of its tab rows. OnCreate reads the sheet, field and row IDs from the
 * launching Intent, loads the field and its stored value, fills the header labels and then the
 * spinner. Choosing an item writes both its lookup ID and its name into the loaded value object.
 * The Save menu action stores that object, revalidates the sheet and, for row values, the row,
 * then closes the screen.
 */
using Android.Content;
using Android.OS;
using Android.Widget;
using TorvaVex.Database;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;
using System;
using System.Collections.Generic;

namespace TorvaVex
{
    [Android.App.Activity(MainLauncher = false)]
    public class FieldDropDownActivity : BaseActivity
    {
        private LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
        private IMobileSheetCustomField mobileSheetCustomField;
        private TextView textViewAccountName;
        private TextView textViewMobileSheetTemplateName;
        private TextView textViewMobileSheetDisplayName;

        private TextView textViewFieldName;


        private string accountName;
        private string templateName;
        private string mobileSheetName;

        private Spinner spinnerValue;
        /// <summary>
        /// Parallel lists: spinner position i, lookupItemIDs[i] and lookupItemNames[i] all describe
        /// the same lookup item.
        /// </summary>
        private List<int> lookupItemIDs;
        private List<string> lookupItemNames;

        

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.fielddropdown);

            // Missing extras read as 0.
            int mobileSheetId = this.Intent.GetIntExtra("MobileSheetID", 0);
            int mobileSheetCustomFieldId = this.Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

            // The field is loaded first because the value query and the title below use its ID and
            // Name.
            mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);
            int intRowID = this.Intent.GetIntExtra("TabRowID", 0);
            // A TabRowID of 0 selects the sheet-level value; any other ID loads that tab row so
            // its row ID narrows the value query to the row.
            if (intRowID == 0)
            {
                mobileSheetCustomFieldValue = Routines.GetMobileSheetCustomFieldValue(mobileSheetId, mobileSheetCustomField.MobileSheetCustomFieldID);
            }
            else
            {
                LMobileSheetTabRow mobileSheetTabRow = Routines.GetMobileSheetTabRow(intRowID);
                mobileSheetCustomFieldValue = Routines.GetMobileSheetCustomFieldValue(mobileSheetId, mobileSheetCustomField.MobileSheetCustomFieldID, mobileSheetTabRow.MobileSheetTabRowID);
            }

            accountName = this.Intent.GetStringExtra("AccountName");
            mobileSheetName = this.Intent.GetStringExtra("MobileSheetName");
            templateName = this.Intent.GetStringExtra("TemplateName");

            // The title joins sheet and field names with a bar, e.g. "Site visit|Status".
            BaseInit(Resource.Menu.default_menu_content, mobileSheetName + "|" + mobileSheetCustomField.Name);

            textViewAccountName = FindViewById<TextView>(Resource.Id.editTextAccountName);
            textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.editTextMobileSheetTemplateName);
            textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.editTextMobileSheetDisplayName);
            textViewFieldName = FindViewById<TextView>(Resource.Id.fieldEditTextLabel);
            spinnerValue = FindViewById<Spinner>(Resource.Id.spinnerFieldDropDown);

            spinnerValue.ItemSelected += SpinnerValue_ItemSelected;


            textViewAccountName.Text = accountName;
            textViewMobileSheetTemplateName.Text = templateName;
            textViewMobileSheetDisplayName.Text = mobileSheetName;

            textViewFieldName.Text = mobileSheetCustomField.Name;

            LoadSpinnerData();

        }

        /// <summary>
        /// Builds the spinner from the field's lookups; with a null or empty lookup set it returns
        /// early and the spinner gets no adapter.
        /// </summary>
        private void LoadSpinnerData()
        {
            Dictionary<int, string> lookupItems = Routines.GetMobileSheetCustomFieldLookups(mobileSheetCustomField.MobileSheetCustomFieldID);

            if (lookupItems == null || lookupItems.Count == 0)
            {
                return;
            }

            // Keys and Values of one Dictionary enumerate in the same order, so the two lists stay
            // aligned by index.
            lookupItemIDs = new List<int>(lookupItems.Keys);
            lookupItemNames = new List<string>(lookupItems.Values);

            //Fill the spinner values
            spinnerValue.Adapter = new ArrayAdapter(this, Resource.Layout.support_simple_spinner_dropdown_item, lookupItemNames);

            // Restores the stored choice by position, e.g. IDs [4, 7, 9] with ValueInt 7 selects
            // position 1; a stored ID missing from the lookups leaves the spinner at its default
            // position.
            if (mobileSheetCustomFieldValue.ValueInt.HasValue && lookupItemIDs.Contains(mobileSheetCustomFieldValue.ValueInt.Value))
            {
                // Set the dropdown to the chosen value
                spinnerValue.SetSelection(lookupItemIDs.IndexOf(mobileSheetCustomFieldValue.ValueInt.Value));
            }
        }

        /// <summary>
        /// Maps the position back through both lists so the value keeps the ID and its display name
        /// together; nothing is stored until Save.
        /// </summary>
        private void SpinnerValue_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            this.mobileSheetCustomFieldValue.ValueInt = lookupItemIDs[e.Position];
            this.mobileSheetCustomFieldValue.ValueText = lookupItemNames[e.Position];
        }


        /// <summary>
        /// Save runs updateAndSave, and every item, Save included, is then passed on to the base
        /// handler.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // Handle item selection
            switch (item.ItemId)
            {
                case Resource.Id.action_save:
                    updateAndSave();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void updateAndSave()
        {
            // A value with no lookup ID is refused with a toast and the screen stays open.
            if (this.mobileSheetCustomFieldValue.ValueInt.HasValue)
            {
                Routines.UpdateItem(mobileSheetCustomFieldValue);

                Routines.ValidateMobileSheet(mobileSheetCustomFieldValue.LMobileSheetID);
                // Row validation runs only for values tied to a tab row, marked by a non-empty row
                // Guid.
                if (mobileSheetCustomFieldValue.MobileSheetTabRowID != Guid.Empty)
                {
                    Routines.ValidateRow(mobileSheetCustomFieldValue.LMobileSheetID, mobileSheetCustomFieldValue.MobileSheetTabRowID);
                }

                Finish();
            }
            else
            {
                Toast.MakeText(this, "Nothing selected", ToastLength.Long).Show();
            }
        }
    }

}
