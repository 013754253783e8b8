/*
 * Edits a single-choice custom field as a group of radio buttons built from the field's lookup
 * entries, at sheet level or inside a tab row. OnCreate loads the field and its stored value, then
 * LoadRadioData adds one button per lookup key and checks the one matching the stored ValueInt.
 * Each click copies the chosen key and label into the record in memory. Saving stores that record,
 * revalidates the sheet and any row, and closes; it refuses with a toast when no option has been
 * chosen or stored.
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
    public class FieldRadioActivity : BaseActivity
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

        /// <summary>
        /// Container for the generated buttons; as a RadioGroup it keeps at most one of them
        /// checked.
        /// </summary>
        private RadioGroup radioGroupRadioList;

        

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.fieldradio);

            int mobileSheetId = this.Intent.GetIntExtra("MobileSheetID", 0);
            int mobileSheetCustomFieldId = this.Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

            mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);
            // TabRowID 0, the default, selects the sheet-level value; otherwise the tab row's Guid
            // picks the row-level one.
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
            radioGroupRadioList = FindViewById<RadioGroup>(Resource.Id.RadioGroupRadioList);


            textViewAccountName.Text = accountName;
            textViewMobileSheetTemplateName.Text = templateName;
            textViewMobileSheetDisplayName.Text = mobileSheetName;

            textViewFieldName.Text = mobileSheetCustomField.Name;

            LoadRadioData();

        }

        private void LoadRadioData()
        {

            //Populate List of RadioGroup Items
            Dictionary<int, string> radioItems = Routines.GetMobileSheetCustomFieldLookups(mobileSheetCustomField.MobileSheetCustomFieldID);

            // No lookups means no buttons, so saving only succeeds if a ValueInt is already
            // stored.
            if (radioItems == null || radioItems.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<int, string> kvp in radioItems)
            {
                //Radio
                RadioButton tempRadio = new RadioButton(this);
                // The lookup key travels in Tag and the label in Text, which is exactly what
                // TempRadio_Click copies into the record.
                tempRadio.Tag = kvp.Key;
                tempRadio.Text = kvp.Value;
                tempRadio.Click += TempRadio_Click;

                radioGroupRadioList.AddView(tempRadio);

                //Setting The Radio Button initial state.
                if(mobileSheetCustomFieldValue.ValueInt.HasValue)
                {
                    if(mobileSheetCustomFieldValue.ValueInt.Value == kvp.Key)
                    {
                        tempRadio.Checked = true;
                    }
                }
            }
        }

        public void TempRadio_Click(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // The Checked test leaves the record unchanged unless the click left this button
            // selected.
            if (rb.Checked == true)
            {
                // ValueInt and ValueText change together, so the stored label matches the chosen
                // key. Nothing is written to storage until save.
                this.mobileSheetCustomFieldValue.ValueInt = (int)rb.Tag;
                this.mobileSheetCustomFieldValue.ValueText = rb.Text;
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
            // A value loaded with ValueInt set can be saved unchanged, which rewrites the same key
            // and text.
            if (this.mobileSheetCustomFieldValue.ValueInt.HasValue)
            {
                Routines.UpdateItem(mobileSheetCustomFieldValue);

                Routines.ValidateMobileSheet(mobileSheetCustomFieldValue.LMobileSheetID);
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
