/*
 * Shows one row of one tab in a mobile sheet as a numbered list of field tiles, and lets the user
 * delete the row from the options menu. The sheet and row are loaded from intent IDs, while the
 * account, template and tab names arrive as string extras and are only displayed or passed on.
 * Each tile shows the field's stored value for this sheet and row, or "..." when there is not
 * exactly one value. A tap opens an editor activity chosen by the field's ValueType. Every editor
 * gets the same set of extras. When the user returns, the screen recreates itself so the tiles
 * show edited values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorvaVex.Database;
using TorvaVex.Database.LTables;
using Java.Lang;
using TorvaVex.Database.ITables;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
    public class RowActivity : BaseActivity
    {
        /// <summary>
        /// Loaded once in OnCreate from the "MobileSheetID" extra. Its ID and DisplayName are
        /// forwarded to every field editor.
        /// </summary>
        private LMobileSheet mobileSheet;
        /// <summary>
        /// Loaded from the "MobileSheetTabRowID" extra. Its MobileSheetTemplateTabID selects the
        /// fields, its MobileSheetTabRowID selects stored values and deletes the row, and its ID is
        /// forwarded as "TabRowID".
        /// </summary>
        private LMobileSheetTabRow tabRow;

        private TextView textView_mobilesheet_AccountName;
        private TextView textView_mobilesheet_MobileSheetTemplateName;
        private TextView textView_mobilesheet_MobileSheetDisplayName;
        private TextView textViewTabName;

        private LinearLayout linearLayoutCustomFieldList;
        /// <summary>
        /// Taken from the intent only for display, and then handed unchanged to each field editor.
        /// </summary>
        private string accountName, templateName, tabName;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActivityFieldRow);

            // Both lookups use 0 when their extra is missing.
            this.mobileSheet = Routines.GetMobileSheet(this.Intent.GetIntExtra("MobileSheetID", 0));
            this.tabRow = Routines.GetMobileSheetTabRow(this.Intent.GetIntExtra("MobileSheetTabRowID", 0));

            this.accountName = this.Intent.GetStringExtra("AccountName");
            this.templateName = this.Intent.GetStringExtra("TemplateName");
            this.tabName = this.Intent.GetStringExtra("TabName");

            // The title is built as "sheet name|tab name|Row" and passed to BaseInit together with
            // the row menu.
            this.BaseInit(Resource.Menu.menu_row, this.mobileSheet.DisplayName + "|" + tabName + "|Row");

            this.textView_mobilesheet_AccountName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_AccountName);
            this.textView_mobilesheet_MobileSheetTemplateName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_MobileSheetTemplateName);
            this.textView_mobilesheet_MobileSheetDisplayName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_MobileSheetDisplayName);
            this.textViewTabName = FindViewById<TextView>(Resource.Id.textViewTabName);

            this.textView_mobilesheet_AccountName.Text = this.accountName;
            this.textView_mobilesheet_MobileSheetTemplateName.Text = this.templateName;
            this.textView_mobilesheet_MobileSheetDisplayName.Text = this.mobileSheet.DisplayName + " - " + this.mobileSheet.CreatedDateTime.ToString("dd MMM yyyy HH:mm");
            // The "000" format pads the row number to at least three digits, so row 7 shows "R#
            // 007" and row 1234 shows "R# 1234".
            this.textViewTabName.Text = this.tabName + " - R# " + this.tabRow.RowNumber.ToString("000");

            this.linearLayoutCustomFieldList = FindViewById<LinearLayout>(Resource.Id.linearLayoutCustomFieldList);

            // Must run after linearLayoutCustomFieldList is found, because LoadCustomFields clears
            // and fills it.
            this.LoadCustomFields();
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            // Recreating from the same intent reloads the sheet, row and field values, so edits
            // saved in a field editor show when the user returns.
            Intent intent = this.Intent;
            this.Finish();
            this.StartActivity(intent);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Only the delete action is handled here. All items, this one included, still
                // reach the base implementation below.
                case Resource.Id.action_delete_row:

                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Confirm Delete Row");
                    alert.SetMessage("Are you sure you want to DELETE this row?");

                    alert.SetPositiveButton("Delete", (senderAlert, args) =>
                    {
                        // The activity is asked to finish first, then the row is deleted by sheet
                        // ID and MobileSheetTabRowID, and the toast is shown.
                        this.Finish();

                        Routines.DeleteTabRow(this.mobileSheet.ID, this.tabRow.MobileSheetTabRowID);
                        Toast.MakeText(this, "Deleted!", ToastLength.Short).Show();
                    });

                    alert.SetNegativeButton("Cancel", (senderAlert, args) =>
                    {
                        // Cancelling leaves the row as it is and only shows a toast.
                        Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
                    });

                    Dialog dialog = alert.Create();
                    dialog.Show();

                    break;
            }

            // Runs right after the dialog is shown, without waiting for the user's choice.
            return base.OnOptionsItemSelected(item);
        }

        #region List of fields

        private void LoadCustomFields()
        {
            // Clears the tiles from an earlier load before rebuilding them from current data.
            this.linearLayoutCustomFieldList.RemoveAllViews();
            // Fields come from the template tab the row belongs to, so every row of that tab lists
            // the same fields in the order returned.
            IList<IMobileSheetCustomField> resultCustomFields = Routines.GetMobileSheetTabCustomFields(this.tabRow.MobileSheetTemplateTabID);

            // Numbering starts at 1 and goes up once per field in every branch below, so the third
            // field is shown as "3. Name".
            int counter = 1;

            foreach (IMobileSheetCustomField c in resultCustomFields)
            {
                // Values are looked up for this sheet, this field and this row together. A null
                // result or any count other than one is treated as "no value".
                IList<LMobileSheetCustomFieldValue> resultCFV = Routines.GetMobileSheetTabRowCustomFieldValues(this.mobileSheet.ID, c.MobileSheetCustomFieldID, this.tabRow.MobileSheetTabRowID);
                View ld;

                // With exactly one stored value, the tile shows its ValueText.
                if (resultCFV != null && resultCFV.Count == 1)
                {
                    // Bool tiles pass null for the required flag and false for completed, whatever
                    // IsCompleted holds. Other types pass IsRequired and the value's IsCompleted.
                    if (c.ValueType == "Bool")
                        ld = Inflaters.FieldTile(this.LayoutInflater, c.ID, (counter++).ToString() + ". " + c.Name, resultCFV[0].ValueText, null, false);
                    else
                        ld = Inflaters.FieldTile(this.LayoutInflater, c.ID, (counter++).ToString() + ". " + c.Name, resultCFV[0].ValueText, c.IsRequired, resultCFV[0].IsCompleted);
                }
                else
                {
                    // No value, or several values, shows the "..." placeholder with completed set
                    // to false, but still carries the field's required flag.
                    ld = Inflaters.FieldTile(this.LayoutInflater, c.ID, (counter++).ToString() + ". " + c.Name, "...", c.IsRequired, false);
                }

                LinearLayout layoutMain = ld.FindViewById<LinearLayout>(Resource.Id.fieldTileLayout);
                // The Tag holds c.ID as a boxed int, and each click handler unboxes it and
                // forwards it as the "MobileSheetCustomFieldID" extra.
                layoutMain.Tag = c.ID;

                // The handler is chosen by exact, case-sensitive ValueType. A type matching none
                // of these branches gets no handler, so its tile shows but does nothing when
                // tapped.
                if (c.ValueType == "Text")
                    layoutMain.Click += LayoutMain_Click_Text;
                else if (c.ValueType == "TextArea")
                    layoutMain.Click += LayoutMain_Click_TextArea;
                else if (c.ValueType == "Int")
                    layoutMain.Click += LayoutMain_Click_Int;
                else if (c.ValueType == "Decimal")
                    layoutMain.Click += LayoutMain_Click_Decimal;
                else if (c.ValueType == "Date")
                    layoutMain.Click += LayoutMain_Click_Date;
                else if (c.ValueType == "DateTime")
                    layoutMain.Click += LayoutMain_Click_DateTime;
                else if (c.ValueType == "DateRange")
                    layoutMain.Click += LayoutMain_Click_DateRange;
                else if (c.ValueType == "DateTimeRange")
                    layoutMain.Click += LayoutMain_Click_DateTimeRange;
                else if (c.ValueType == "Bool")
                    layoutMain.Click += LayoutMain_Click_Bool;
                else if (c.ValueType == "DropDown")
                    layoutMain.Click += LayoutMain_Click_DropDown;
                else if (c.ValueType == "Radio")
                    layoutMain.Click += LayoutMain_Click_Radio;
                else if (c.ValueType == "TypedList")
                    layoutMain.Click += LayoutMain_Click_TypedList;
                else if (c.ValueType == "Location")
                    layoutMain.Click += LayoutMain_Click_Location;

                // Tiles are added in the order the fields were returned, which matches their
                // numbering.
                this.linearLayoutCustomFieldList.AddView(ld);
            }
        }

        /// <summary>
        /// Opens the single-line text editor. The six extras set here are the set every handler
        /// below passes: sheet ID, field ID from the Tag, account and template names, tabRow.ID as
        /// "TabRowID", and the sheet's display name.
        /// </summary>
        private void LayoutMain_Click_Text(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldTextActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            this.StartActivity(i);
        }

        /// <summary>
        /// Opens the multi-line text editor for "TextArea" fields with the same extras as the text
        /// handler.
        /// </summary>
        private void LayoutMain_Click_TextArea(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldTextAreaActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            this.StartActivity(i);
        }

        /// <summary>
        /// Opens the whole-number editor for "Int" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_Int(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldIntActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            this.StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "Decimal" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_Decimal(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldDecimalActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            this.StartActivity(i);
        }

        /// <summary>
        /// Opens the date editor for "Date" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_Date(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldDateActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "DateTime" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_DateTime(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldDateTimeActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "DateRange" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_DateRange(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldDateRangeActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "DateTimeRange" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_DateTimeRange(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldDateTimeRangeActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "Bool" fields with the same extras. These are the fields whose
        /// tiles never show a required or completed state.
        /// </summary>
        private void LayoutMain_Click_Bool(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldBoolActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "DropDown" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_DropDown(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldDropDownActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "Radio" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_Radio(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldRadioActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "TypedList" fields with the same extras.
        /// </summary>
        private void LayoutMain_Click_TypedList(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldTypedListActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            StartActivity(i);
        }

        /// <summary>
        /// Opens the editor for "Location" fields, the last type matched in LoadCustomFields, with
        /// the same extras.
        /// </summary>
        private void LayoutMain_Click_Location(object sender, EventArgs e)
        {
            LinearLayout layout = (LinearLayout)sender;
            int ID = (int)layout.Tag;

            Intent i = new Intent(this, typeof(FieldLocationActivity));
            i.PutExtra("MobileSheetID", this.mobileSheet.ID);
            i.PutExtra("MobileSheetCustomFieldID", ID);
            i.PutExtra("AccountName", this.accountName);
            i.PutExtra("TemplateName", this.templateName);
            i.PutExtra("TabRowID", this.tabRow.ID);
            i.PutExtra("MobileSheetName", this.mobileSheet.DisplayName);
            // This screen stays open under the editor, so OnRestart rebuilds the tiles when the
            // editor closes.
            StartActivity(i);
        }

        #endregion
    }
}
