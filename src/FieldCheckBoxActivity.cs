/*
 * Edits a multi-choice custom field as a list of checkboxes, one per lookup entry, where each
 * entry has its own stored value record matched by ValueInt. OnCreate loads the field and all its
 * value records for the sheet, then LoadCheckBoxData builds the boxes and ticks them from the
 * records' ValueBool. On save, updateAndSave finds each box again by the lookup key kept in its
 * Tag, copies its state into the matching record and stores it. It then revalidates the sheet and
 * closes. No tab row extra is read, so only sheet-level values are involved.
 */
using Android.OS;
using Android.Widget;
using TorvaVex.Database;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;
using System.Collections.Generic;

namespace TorvaVex
{
    [Android.App.Activity(MainLauncher = false)]
    public class FieldCheckBoxActivity : BaseActivity
    {
        /// <summary>
        /// One record per option; an option is tied to a record when the record's ValueInt equals
        /// the option's lookup key.
        /// </summary>
        private List<LMobileSheetCustomFieldValue> mobileSheetCustomFieldValues;
        private IMobileSheetCustomField mobileSheetCustomField;
        private TextView textViewAccountName;
        private TextView textViewMobileSheetTemplateName;
        private TextView textViewMobileSheetDisplayName;

        private TextView textViewFieldName;


        private string accountName;
        private string templateName;
        private string mobileSheetName;

        private LinearLayout linearLayoutCheckBoxList;

        /// <summary>
        /// Lookup key to label, kept from LoadCheckBoxData so updateAndSave walks the same keys the
        /// boxes were built from.
        /// </summary>
        private Dictionary<int, string> lookupItems;

        int mobileSheetID;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.fieldcheckbox);

            mobileSheetID = this.Intent.GetIntExtra("MobileSheetID", 0);

            int mobileSheetCustomFieldId = this.Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

            mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);
            mobileSheetCustomFieldValues = Routines.GetMobileSheetCustomFieldValues(mobileSheetID, mobileSheetCustomField.MobileSheetCustomFieldID);

            accountName = this.Intent.GetStringExtra("AccountName");
            mobileSheetName = this.Intent.GetStringExtra("MobileSheetName");
            templateName = this.Intent.GetStringExtra("TemplateName");

            BaseInit(Resource.Menu.default_menu_content, mobileSheetName + "|" + mobileSheetCustomField.Name);

            textViewAccountName = FindViewById<TextView>(Resource.Id.editTextAccountName);
            textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.editTextMobileSheetTemplateName);
            textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.editTextMobileSheetDisplayName);
            textViewFieldName = FindViewById<TextView>(Resource.Id.fieldEditTextLabel);
            linearLayoutCheckBoxList = FindViewById<LinearLayout>(Resource.Id.linearLayoutCheckBoxList);


            textViewAccountName.Text = accountName;
            textViewMobileSheetTemplateName.Text = templateName;
            textViewMobileSheetDisplayName.Text = mobileSheetName;

            textViewFieldName.Text = mobileSheetCustomField.Name;

            LoadCheckBoxData();

        }

        private void LoadCheckBoxData()
        {
            // Clearing first means a repeat call rebuilds the list rather than appending a second
            // set of boxes.
            linearLayoutCheckBoxList.RemoveAllViews();

            this.lookupItems = Routines.GetMobileSheetCustomFieldLookups(mobileSheetCustomField.MobileSheetCustomFieldID);

            // No lookups leaves the list empty.
            if (this.lookupItems == null || this.lookupItems.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<int, string> kvp in lookupItems)
            {
                CheckBox checkBoxTemp = new CheckBox(this);
                // The key in Tag is what updateAndSave later searches for with FindViewWithTag.
                checkBoxTemp.Tag = kvp.Key;
                checkBoxTemp.Text = kvp.Value;

                foreach (LMobileSheetCustomFieldValue x in mobileSheetCustomFieldValues)
                {
                    // Only the first record with this key is used. A key with no record leaves the
                    // box unchecked, as does a null ValueBool.
                    if (x.ValueInt == kvp.Key)
                    {
                        checkBoxTemp.Checked = x.ValueBool.HasValue ? x.ValueBool.Value : false;
                        break;
                    }
                }

                linearLayoutCheckBoxList.AddView(checkBoxTemp);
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
            foreach (KeyValuePair<int, string> kvp in lookupItems)
            {
                CheckBox checkBoxTemp = (CheckBox)linearLayoutCheckBoxList.FindViewWithTag(kvp.Key);


                // Only options that already have a record are written; a box with no matching
                // record changes nothing in storage.
                foreach (LMobileSheetCustomFieldValue x in mobileSheetCustomFieldValues)
                {
                    if (x.ValueInt == kvp.Key)
                    {
                        x.ValueBool = checkBoxTemp.Checked;

                        Routines.UpdateItem(x);
                        break;
                    }
                }
            }

            // Validation runs once for the whole sheet after every record is stored, not once per
            // box.
            Routines.ValidateMobileSheet(mobileSheetID);

            Finish();
        }
    }
}
