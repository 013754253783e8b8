/*
 * Shows one stored mobile sheet, with its header, tabs and custom fields, and lets the user delete
 * or upload it. OnCreate loads the sheet named by the intent's MobileSheetID and fills the header.
 * If the sheet is already marked as uploading, it shows only a progress state; otherwise it builds
 * the upload worker and lists the tabs and fields. Each tab or field tile opens an editor
 * activity, passing the sheet ID, the tile's ID and the names shown in the header. On return,
 * OnRestart relaunches the activity so everything is reloaded from the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AlertDialog = Android.App.AlertDialog;
using Android.Locations;
using Plugin.CurrentActivity;

using TorvaVex.Database;
using TorvaVex.Database.ITables;
using TorvaVex.Database.LTables;
using System.Security.Cryptography;

namespace TorvaVex
{
    [Activity(MainLauncher = false)]
    public class MobileSheetActivity : BaseActivity
    {
        /// <summary>
        /// Sheet row loaded in OnCreate; its Uploading flag is changed and saved by the upload
        /// worker and by its completion handler.
        /// </summary>
        LMobileSheet mobileSheet;
        TextView textView_mobilesheet_AccountName;
        TextView textView_mobilesheet_MobileSheetTemplateName;
        TextView textView_mobilesheet_MobileSheetDisplayName;
        TextView textView_mobilesheet_Status;
        LinearLayout linearLayoutCustomFieldList;
        LinearLayout linearLayoutTabList;
        Button buttonOpenMobileRequest;
        /// <summary>
        /// Template name taken from the intent; it is used as the screen title and forwarded to
        /// every editor activity.
        /// </summary>
        string templateName;
        ProgressBar progressBarUpload;
        ScrollView scrollViewMain;
        /// <summary>
        /// Created only when the sheet is not already uploading, so it can still be null when the
        /// menu is used.
        /// </summary>
        BackgroundWorker bwUploadSheet;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.mobilesheet);

            // A missing MobileSheetID extra becomes 0, and that 0 is passed to the lookup
            // unchanged.
            mobileSheet = Routines.GetMobileSheet(Intent.GetIntExtra("MobileSheetID", 0));
            templateName = Intent.GetStringExtra("TemplateName");

            buttonOpenMobileRequest = FindViewById<Button>(Resource.Id.buttonOpenMobileRequest);
            // The open-request button and its click handler exist only when the sheet is linked to
            // a mobile request.
            if (mobileSheet.MobileRequestID.HasValue)
            {
                buttonOpenMobileRequest.Visibility = ViewStates.Visible;

                buttonOpenMobileRequest.Click += ButtonOpenMobileRequest_Click;
            }
            else
            {
                buttonOpenMobileRequest.Visibility = ViewStates.Gone;
            }

            // The mobilesheet menu supplies the delete and upload items handled in
            // OnOptionsItemSelected.
            BaseInit(Resource.Menu.mobilesheet, templateName);

            progressBarUpload = FindViewById<ProgressBar>(Resource.Id.progressBarUpload);
            scrollViewMain = FindViewById<ScrollView>(Resource.Id.scrollViewMain);
            textView_mobilesheet_AccountName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_AccountName);
            textView_mobilesheet_MobileSheetTemplateName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_MobileSheetTemplateName);
            textView_mobilesheet_MobileSheetDisplayName = FindViewById<TextView>(Resource.Id.textView_mobilesheet_MobileSheetDisplayName);
            textView_mobilesheet_Status = FindViewById<TextView>(Resource.Id.textView_mobilesheet_Status);

            textView_mobilesheet_AccountName.Text = mobileSheet.AccountName;
            textView_mobilesheet_MobileSheetTemplateName.Text = templateName;
            // Shows the display name followed by the creation time as day, abbreviated month,
            // four-digit year and 24-hour time.
            textView_mobilesheet_MobileSheetDisplayName.Text = mobileSheet.DisplayName + " - " + mobileSheet.CreatedDateTime.ToString("dd MMM yyyy HH:mm");
            textView_mobilesheet_Status.Text = mobileSheet.Status;

            linearLayoutCustomFieldList = FindViewById<LinearLayout>(Resource.Id.linearLayoutCustomFieldList);
            linearLayoutTabList = FindViewById<LinearLayout>(Resource.Id.linearLayoutTabList);

            // A sheet already marked as uploading shows only the progress bar. No worker is
            // created and no tiles are loaded, so it can be neither edited nor uploaded again from
            // here.
            if (mobileSheet.Uploading == true)
            {
                scrollViewMain.Visibility = ViewStates.Gone;
                progressBarUpload.Visibility = ViewStates.Visible;
            }
            else
            {
                bwUploadSheet = new BackgroundWorker();
                bwUploadSheet.DoWork += BwUploadSheet_DoWork;
                bwUploadSheet.WorkerReportsProgress = false;
                bwUploadSheet.RunWorkerCompleted += BwUploadSheet_RunWorkerCompleted;

                LoadTabs();
                LoadCustomFields();
            }
        }

        private void BwUploadSheet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because reading Result after the work threw would throw again.
            // On failure, the flag set in DoWork is cleared and saved so the sheet can be retried;
            // on success it stays true.
            if (e.Error != null || !(bool)e.Result)
            {
                mobileSheet.Uploading = false;
                Routines.UpdateItem(mobileSheet);
                Toast.MakeText(this, "Upload Failed", ToastLength.Long).Show();
            }
            // The screen closes whether the upload worked or not.
            Finish();
        }

        private void BwUploadSheet_DoWork(object sender, DoWorkEventArgs e)
        {
            // Saving the flag before the upload starts means a copy of this screen opened while it
            // runs shows the progress state.
            mobileSheet.Uploading = true;
            Routines.UpdateItem(mobileSheet);

            // Runs on a worker thread; the upload's bool outcome reaches the completion handler
            // through e.Result.
            e.Result = Proxy.Routines.UploadMobileSheet(mobileSheet);
        }

        private void ButtonOpenMobileRequest_Click(object sender, EventArgs e)
        {
            // The request is looked up by the sheet's stored ID, and the loaded request's own ID
            // is what gets forwarded.
            IMobileRequest mobileRequest = Database.Routines.GetMobileRequest(mobileSheet.MobileRequestID.Value);

            Intent intent = new Intent(this, typeof(MobileRequestActivity));
            intent.PutExtra("ID", mobileRequest.ID);
            StartActivity(intent);
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            // Relaunching with the same intent runs OnCreate again, which reloads the sheet, tabs
            // and field values so edits made in editor activities show on return.
            Intent intent = Intent;
            Finish();
            StartActivity(intent);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            switch (id)
            {
                case Resource.Id.menu_delete:
                    // Deletion happens only from the dialog's positive button; this case itself
                    // just builds and shows the dialog.
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Confirm Delete");
                    alert.SetMessage("Are you sure you want to DELETE this sheet?");
                    alert.SetPositiveButton("Delete", (senderAlert, args) =>
                    {
                        // Finish only requests closing; the delete and the toast below still run
                        // in this callback.
                        Finish();
                        Database.Routines.DeleteMobileSheet(mobileSheet.ID);
                        Toast.MakeText(this, "Deleted!", ToastLength.Short).Show();
                    });

                    alert.SetNegativeButton("Cancel", (senderAlert, args) =>
                    {
                        Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
                    });

                    var dialog = alert.Create();
                    dialog.Show();

                    break;

                case Resource.Id.menu_upload:
                    // An invalid sheet gets an information dialog, and the case ends before the
                    // confirmation dialog is built.
                    if (mobileSheet.Valid == false)
                    {
                        AlertDialog.Builder alert2 = new AlertDialog.Builder(this);
                        alert2.SetTitle("Incomplete");
                        alert2.SetMessage("Not all required fields have been completed. Please complete them before uploading.");
                        alert2.SetPositiveButton("OK", (senderAlert, args) =>
                        {
                            // Does nothing; the dialog dismisses itself when its button is
                            // pressed.
                            return;
                        });

                        var dialog2 = alert2.Create();
                        dialog2.Show();

                        break;
                    }
                    AlertDialog.Builder alert3 = new AlertDialog.Builder(this);
                    alert3.SetTitle("Confirm Upload");
                    alert3.SetMessage("Are you sure you want to UPLOAD this sheet?");
                    alert3.SetPositiveButton("Upload", (senderAlert, args) =>
                    {
                        // The progress state is shown even when the worker is not started below.
                        scrollViewMain.Visibility = ViewStates.Gone;
                        progressBarUpload.Visibility = ViewStates.Visible;

                        // The null check covers a sheet that was opened while already uploading.
                        // IsBusy stops a second confirmation from calling RunWorkerAsync on a
                        // running worker, which would throw.
                        if (bwUploadSheet != null && !bwUploadSheet.IsBusy)
                            bwUploadSheet.RunWorkerAsync();
                    });

                    alert3.SetNegativeButton("Cancel", (senderAlert, args) =>
                    {
                        Toast.MakeText(this, "Cancelled!", ToastLength.Short).Show();
                    });

                    var dialog3 = alert3.Create();
                    dialog3.Show();

                    break;
            }

            // Handled items still fall through to the base implementation.
            return base.OnOptionsItemSelected(item);
        }

        private void LoadTabs()
        {
            linearLayoutTabList.RemoveAllViews();

            // Tabs come from the sheet's template, not from the sheet, so every sheet of one
            // template lists the same tabs.
            List<IMobileSheetTemplateTab> MobileSheetTemplateTabs = Routines.GetMobileSheetTemplateTabs(mobileSheet.IMobileSheetTemplateID);

            foreach (IMobileSheetTemplateTab item in MobileSheetTemplateTabs)
            {
                // Tab tiles show a fixed "..." subtitle instead of any stored value.
                View tile = Inflaters.ListItem2(LayoutInflater, item.ID, item.Name, "...");

                LinearLayout LayoutMain = tile.FindViewById<LinearLayout>(Resource.Id.listItemLayout);
                // The tab ID stored here is read back by LayoutMain_Click to tell TabActivity
                // which tab to open.
                LayoutMain.Tag = item.ID;
                LayoutMain.Click += LayoutMain_Click;

                linearLayoutTabList.AddView(tile);
            }
        }

        private void LayoutMain_Click(object sender, EventArgs e)
        {
            // The cast relies on the Tag set in LoadTabs.
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(TabActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetTemplateTabID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        private void LoadCustomFields()
        {
            linearLayoutCustomFieldList.RemoveAllViews();

            // Fields are defined per template, while their values are looked up per sheet further
            // down.
            List<IMobileSheetCustomField> Tiles = Routines.GetMobileSheetCustomFields(mobileSheet.IMobileSheetTemplateID);

            // Numbering counts only non-heading fields: for Heading, Text, Heading, Int the two
            // tiles read "1. " and "2. " before their names, and headings stay unnumbered.
            int i = 1;
            foreach (IMobileSheetCustomField item in Tiles)
            {
                // Headings become plain 18sp text with no tile, no value lookup and no click
                // handler.
                if (item.ValueType == "Heading")
                {
                    TextView textView = new TextView(this);
                    textView.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                    textView.Text = item.Name;
                    linearLayoutCustomFieldList.AddView(textView);
                }
                else
                {
                    // Values are keyed by this sheet's ID and by the field's
                    // MobileSheetCustomFieldID.
                    List<LMobileSheetCustomFieldValue> val = Routines.GetMobileSheetCustomFieldValues(mobileSheet.ID, item.MobileSheetCustomFieldID);

                    View tile;
                    // A value counts as present only when exactly one is stored; none, several or
                    // a null list all fall to the placeholder branches.
                    if (val != null && val.Count == 1)
                    {
                        // Bool tiles show their stored text but pass null and false as the last
                        // two arguments, not the field's required and completed state.
                        if (item.ValueType == "Bool")
                        {
                            tile = Inflaters.FieldTile(LayoutInflater, item.ID, i++ + ". " + item.Name, val[0].ValueText, null, false);
                        }
                        else
                        {
                            tile = Inflaters.FieldTile(LayoutInflater, item.ID, i++ + ". " + item.Name, val[0].ValueText, item.IsRequired, val[0].IsCompleted);
                        }
                    }
                    else if (item.ValueType == "CheckBox")
                    {
                        // CheckBox fields without a single value get the same null and false;
                        // every other type without a value passes IsRequired with completed set to
                        // false.
                        tile = Inflaters.FieldTile(LayoutInflater, item.ID, i++ + ". " + item.Name, "...", null, false);
                    }
                    else
                    {
                        tile = Inflaters.FieldTile(LayoutInflater, item.ID, i++ + ". " + item.Name, "...", item.IsRequired, false);
                    }

                    LinearLayout LayoutMain = tile.FindViewById<LinearLayout>(Resource.Id.fieldTileLayout);
                    // The Tag holds item.ID, which each click handler forwards as the
                    // MobileSheetCustomFieldID extra.
                    LayoutMain.Tag = item.ID;

                    // The ValueType string picks the editor activity; a type that matches none of
                    // these gets a tile that ignores taps.
                    if (item.ValueType == "Text")
                    {
                        LayoutMain.Click += LayoutMain_Click_Text;
                    }
                    else if (item.ValueType == "TextArea")
                    {
                        LayoutMain.Click += LayoutMain_Click_TextArea;
                    }
                    else if (item.ValueType == "Int")
                    {
                        LayoutMain.Click += LayoutMain_Click_Int;
                    }
                    else if (item.ValueType == "Decimal")
                    {
                        LayoutMain.Click += LayoutMain_Click_Decimal;
                    }
                    else if (item.ValueType == "Date")
                    {
                        LayoutMain.Click += LayoutMain_Click_Date;
                    }
                    else if (item.ValueType == "DateTime")
                    {
                        LayoutMain.Click += LayoutMain_Click_DateTime;
                    }
                    else if (item.ValueType == "DateRange")
                    {
                        LayoutMain.Click += LayoutMain_Click_DateRange;
                    }
                    else if (item.ValueType == "DateTimeRange")
                    {
                        LayoutMain.Click += LayoutMain_Click_DateTimeRange;
                    }
                    else if (item.ValueType == "Bool")
                    {
                        LayoutMain.Click += LayoutMain_Click_Bool;
                    }
                    else if (item.ValueType == "DropDown")
                    {
                        LayoutMain.Click += LayoutMain_Click_DropDown;
                    }
                    else if (item.ValueType == "Radio")
                    {
                        LayoutMain.Click += LayoutMain_Click_Radio;
                    }
                    else if (item.ValueType == "TypedList")
                    {
                        LayoutMain.Click += LayoutMain_Click_TypedList;
                    }
                    else if (item.ValueType == "CheckBox")
                    {
                        LayoutMain.Click += LayoutMain_Click_CheckBox;
                    }
                    else if (item.ValueType == "Location")
                    {
                        LayoutMain.Click += LayoutMain_Click_Location;
                    }
                    else if (item.ValueType == "Image")
                    {
                        LayoutMain.Click += LayoutMain_Click_Image;
                    }
                    else if (item.ValueType == "Signature")
                    {
                        LayoutMain.Click += LayoutMain_Click_Signature;
                    }

                    // Each non-heading field adds one tile, in template order, after any heading
                    // that precedes it.
                    linearLayoutCustomFieldList.AddView(tile);
                }
            }
        }

        /// <summary>
        /// Wired only for "Text" fields. Like every field handler below, it reads the field ID from
        /// the tapped tile's Tag and sends the sheet ID and the three header names along with it.
        /// </summary>
        private void LayoutMain_Click_Text(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldTextActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "TextArea" fields; it sends the same five extras as the Text handler.
        /// </summary>
        private void LayoutMain_Click_TextArea(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldTextAreaActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Int" fields; edits made there show after return because OnRestart
        /// rebuilds this screen.
        /// </summary>
        private void LayoutMain_Click_Int(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldIntActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Decimal" fields; the Tag cast throws if the tile was not tagged in
        /// LoadCustomFields.
        /// </summary>
        private void LayoutMain_Click_Decimal(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldDecimalActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Date" fields.
        /// </summary>
        private void LayoutMain_Click_Date(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldDateActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "DateTime" fields.
        /// </summary>
        private void LayoutMain_Click_DateTime(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldDateTimeActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "DateRange" fields.
        /// </summary>
        private void LayoutMain_Click_DateRange(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldDateRangeActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "DateTimeRange" fields.
        /// </summary>
        private void LayoutMain_Click_DateTimeRange(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldDateTimeRangeActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Bool" fields, whose tiles never show a required or completed state.
        /// </summary>
        private void LayoutMain_Click_Bool(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldBoolActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "DropDown" fields.
        /// </summary>
        private void LayoutMain_Click_DropDown(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldDropDownActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Radio" fields.
        /// </summary>
        private void LayoutMain_Click_Radio(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldRadioActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "TypedList" fields.
        /// </summary>
        private void LayoutMain_Click_TypedList(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldTypedListActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "CheckBox" fields, including those with no stored value yet.
        /// </summary>
        private void LayoutMain_Click_CheckBox(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldCheckBoxActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Location" fields.
        /// </summary>
        private void LayoutMain_Click_Location(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldLocationActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Image" fields.
        /// </summary>
        private void LayoutMain_Click_Image(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldImageActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }

        /// <summary>
        /// Wired only for "Signature" fields, the last type in the dispatch; any later type needs
        /// both a branch there and a handler like this.
        /// </summary>
        private void LayoutMain_Click_Signature(object sender, EventArgs e)
        {
            int id = (int)((LinearLayout)sender).Tag;

            Intent intent = new Intent(this, typeof(FieldSignatureActivity));
            intent.PutExtra("MobileSheetID", mobileSheet.ID);
            intent.PutExtra("MobileSheetCustomFieldID", id);
            intent.PutExtra("AccountName", mobileSheet.AccountName);
            intent.PutExtra("TemplateName", templateName);
            intent.PutExtra("MobileSheetName", mobileSheet.DisplayName);
            StartActivity(intent);
        }
    }
}
