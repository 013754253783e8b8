/*
 * Lets the user edit one yes/no custom field value on a mobile sheet, either at sheet level or
 * inside a tab row. OnCreate reads ids and display strings from the launching intent, loads the
 * field definition and its stored value, and shows them. The save menu item runs updateAndSave,
 * which writes the checkbox state back, stores the record, and revalidates the sheet. For a row
 * value it also revalidates the row, then closes the activity.
 */
using Android.OS;
using Android.Widget;
using TorvaVex.Database;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;
using System;

namespace TorvaVex
{
    [Android.App.Activity(MainLauncher = false)]
    public class FieldBoolActivity : BaseActivity
    {
        /// <summary>
        /// Record loaded in OnCreate and written back by updateAndSave.
        /// </summary>
        private LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
        private IMobileSheetCustomField mobileSheetCustomField;
        private TextView textViewAccountName;
        private TextView textViewMobileSheetTemplateName;
        private TextView textViewMobileSheetDisplayName;

        private CheckBox checkBoxValue;


        private string accountName;
        private string templateName;
        private string mobileSheetName;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.fieldbool);

            int mobileSheetId = this.Intent.GetIntExtra("MobileSheetID", 0);
            int mobileSheetCustomFieldId = this.Intent.GetIntExtra("MobileSheetCustomFieldID", 0);

            mobileSheetCustomField = Routines.GetMobileSheetCustomField(mobileSheetCustomFieldId);
            // Missing extras read as 0. TabRowID 0 picks the sheet-level value; any other number
            // loads that tab row so its Guid can select the row-level value.
            int intRowID = this.Intent.GetIntExtra("TabRowID", 0);
            if(intRowID == 0)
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

            // The title joins sheet name and field name with a pipe, so the field must be loaded
            // before this call.
            BaseInit(Resource.Menu.default_menu_content, mobileSheetName + "|" + mobileSheetCustomField.Name);

            textViewAccountName = FindViewById<TextView>(Resource.Id.editTextAccountName);
            textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.editTextMobileSheetTemplateName);
            textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.editTextMobileSheetDisplayName);
            checkBoxValue = FindViewById<CheckBox>(Resource.Id.fieldCheckBox);

            checkBoxValue.Text = mobileSheetCustomField.Name;

            textViewAccountName.Text = accountName;
            textViewMobileSheetTemplateName.Text = templateName;
            textViewMobileSheetDisplayName.Text = mobileSheetName;

            // A null ValueBool shows as unchecked, so unset and false look the same until saved.
            checkBoxValue.Checked = mobileSheetCustomFieldValue.ValueBool.HasValue ? mobileSheetCustomFieldValue.ValueBool.Value : false;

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

            // The save item is still passed on to the base class, like every other item.
            return base.OnOptionsItemSelected(item);
        }

        private void updateAndSave()
        {
            // ValueBool and its Yes/No text are written together, so after a save the value is
            // never null.
            this.mobileSheetCustomFieldValue.ValueBool = checkBoxValue.Checked;
            this.mobileSheetCustomFieldValue.ValueText = checkBoxValue.Checked ? "Yes" : "No";

            Routines.UpdateItem(mobileSheetCustomFieldValue);

            Routines.ValidateMobileSheet(mobileSheetCustomFieldValue.LMobileSheetID);
            // A Guid.Empty row id marks a sheet-level value, which gets only the sheet validation
            // above.
            if (mobileSheetCustomFieldValue.MobileSheetTabRowID != Guid.Empty)
            {
                Routines.ValidateRow(mobileSheetCustomFieldValue.LMobileSheetID, mobileSheetCustomFieldValue.MobileSheetTabRowID);
            }

            Finish();
        }
    }
}
