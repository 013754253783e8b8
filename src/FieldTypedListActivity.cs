/*
 * Edits a custom field whose choices come from a typed lookup list keyed by Guid, at sheet level
 * or inside a tab row. OnCreate loads the field and its stored value, seeds selectedID from the
 * stored ValueGUID and calls LoadSpinnerData. That method fills two parallel lists of ids and
 * names, binds the names to the spinner and selects the stored entry. The spinner's selection
 * events keep selectedID current. Saving writes the Guid and its name, plus the parsed number for
 * Integer or Decimal lists, then revalidates and closes.
 */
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
    public class FieldTypedListActivity : BaseActivity
    {
        private LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
        private TextView textViewAccountName;
        private TextView textViewMobileSheetTemplateName;
        private TextView textViewMobileSheetDisplayName;
        private TextView textViewFieldName;
        private Spinner spinnerValue;

        private string accountName;
        private string templateName;
        private string mobileSheetName;

        private IMobileSheetCustomField mobileSheetCustomField;
        private ISubscriberTypedLookupList subscriberTypedLookupList;
        /// <summary>
        /// lookupItemNames and lookupItemIDs are filled in the same order, so one index points at a
        /// name and its Guid in both.
        /// </summary>
        private List<string> lookupItemNames;
        private List<Guid> lookupItemIDs;

        /// <summary>
        /// Guid of the current choice; starts as the stored ValueGUID and is replaced on each
        /// spinner selection. Null means nothing chosen.
        /// </summary>
        private Guid? selectedID;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.fieldtypedlist);

            int mobileSheetId = this.Intent.GetIntExtra("MobileSheetID", 0);
            int mobileSheetCustomFieldId = this.Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

            mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);
            int intRowID = this.Intent.GetIntExtra("TabRowID", 0);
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

            BaseInit(Resource.Menu.default_menu_content, mobileSheetName + "|" + mobileSheetCustomField.Name);

            textViewAccountName = FindViewById<TextView>(Resource.Id.editTextAccountName);
            textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.editTextMobileSheetTemplateName);
            textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.editTextMobileSheetDisplayName);
            textViewFieldName = FindViewById<TextView>(Resource.Id.fieldEditTextLabel);
            spinnerValue = FindViewById<Spinner>(Resource.Id.spinnerFieldTypedList);

            spinnerValue.ItemSelected += SpinnerValue_ItemSelected;

            textViewAccountName.Text = accountName;
            textViewMobileSheetTemplateName.Text = templateName;
            textViewMobileSheetDisplayName.Text = mobileSheetName;

            textViewFieldName.Text = mobileSheetCustomField.Name;


            // Must be set before LoadSpinnerData, which uses it to find the spinner position to
            // preselect.
            this.selectedID = mobileSheetCustomFieldValue.ValueGUID;


            LoadSpinnerData();
        }

        private void SpinnerValue_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The spinner position indexes the id list directly, which holds because the adapter
            // was built from lookupItemNames in the same order.
            selectedID = lookupItemIDs[e.Position];
        }

        private void LoadSpinnerData()
        {

            int? selectedItemIDInt = null;
            lookupItemIDs = new List<Guid>();
            lookupItemNames = new List<string>();

          
            // The field is reloaded by the value's own field id. Its SubscriberTypedLookupListID
            // must be set, since .Value on a null id throws.
            this.mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldValue.IMobileSheetCustomFieldID);
            this.subscriberTypedLookupList = Routines.GetSubscriberTypedLookupList(mobileSheetCustomField.SubscriberTypedLookupListID.Value);

            Dictionary<Guid, string> lookupItems = Routines.GetSubscriberTypedLookupListItems(subscriberTypedLookupList.SubscriberTypedLookupListID);

            // With no items the spinner gets no adapter and both lists stay empty.
            if (lookupItems == null || lookupItems.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<Guid, string> kvp in lookupItems)
            {
                lookupItemIDs.Add(kvp.Key);
                lookupItemNames.Add(kvp.Value);
            }

            if (selectedID.HasValue)
            {
                // IndexOf gives the position of the stored Guid in the id list, which is also its
                // position in the spinner.
                selectedItemIDInt = this.lookupItemIDs.IndexOf(selectedID.Value);
            }

            //Fill the spinner values
            var adapter = new ArrayAdapter(this, Resource.Layout.support_simple_spinner_dropdown_item, lookupItemNames);

            spinnerValue.Adapter = adapter;

            if (selectedItemIDInt.HasValue)
            {
                // Set the dropdown to the chosen value
                spinnerValue.SetSelection(selectedItemIDInt.Value);
            }


        }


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
            // With no selection nothing is stored, no message is shown and the activity stays
            // open.
            if (this.selectedID.HasValue)
            {

                this.mobileSheetCustomFieldValue.ValueGUID = this.selectedID;
                // ValueText is only replaced when the Guid is in the loaded list; otherwise the
                // earlier text is kept.
                if (this.lookupItemIDs.Contains(this.selectedID.Value))
                    this.mobileSheetCustomFieldValue.ValueText = this.lookupItemNames[this.lookupItemIDs.IndexOf(this.selectedID.Value)];


                // For typed lists the chosen name is also parsed as a number. A name "12" in an
                // Integer list sets ValueInt to 12, and a name that does not parse leaves the
                // previous number in place.
                if (this.subscriberTypedLookupList.ValueType == "Integer")
                {
                    int val = 0;
                    if (int.TryParse(this.mobileSheetCustomFieldValue.ValueText, out val))
                    {
                        this.mobileSheetCustomFieldValue.ValueInt = val;
                    }
                }
                else if (this.subscriberTypedLookupList.ValueType == "Decimal")
                {
                    decimal val = 0;
                    // This parse uses the current culture, so the decimal separator in the name
                    // must match the device's.
                    if (decimal.TryParse(this.mobileSheetCustomFieldValue.ValueText, out val))
                    {
                        this.mobileSheetCustomFieldValue.ValueDecimal = val;
                    }
                }
               

                Routines.UpdateItem(mobileSheetCustomFieldValue);



                Routines.ValidateMobileSheet(mobileSheetCustomFieldValue.LMobileSheetID);
                // Guid.Empty marks a sheet-level value, which skips row validation.
                if (mobileSheetCustomFieldValue.MobileSheetTabRowID != Guid.Empty)
                {
                    Routines.ValidateRow(mobileSheetCustomFieldValue.LMobileSheetID, mobileSheetCustomFieldValue.MobileSheetTabRowID);
                }

                Finish();

            }
        }
    }
}
