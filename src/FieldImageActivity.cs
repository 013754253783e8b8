/*
 * Edits one image field of a mobile sheet: the field definition and its stored value are loaded
 * from the "MobileSheetCustomFieldID" and "MobileSheetID" extras, and any stored bytes are
 * previewed along with their size. Taking a photo replaces imageBytes in memory with a JPEG
 * recompression. Only the done menu item writes the bytes back, revalidates the sheet and closes
 * the screen. A limit of 2,097,152 bytes sets the colour of the size label and blocks saving.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using TorvaVex.Code.Model;
using TorvaVex.Database;
using Plugin.Media;
using System;
using System.IO;

namespace TorvaVex
{
  [Activity(MainLauncher = false)]
  public class FieldImageActivity : BaseActivity
  {
    private Database.LTables.LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
    private Database.ITables.IMobileSheetCustomField mobileSheetCustomField;

    private TextView textViewAccountName;
    private TextView textViewMobileSheetTemplateName;
    private TextView textViewMobileSheetDisplayName;
    private TextView textViewFieldName;
    private TextView textViewImageSize;
    private Button buttonCamera;
    private string accountName;
    private string templateName;
    private string mobileSheetName;
    private ImageView imageViewPhoto;

    /// <summary>
    /// Holds the pending image: the stored value at first, then each new photo; nothing reaches the
    /// database until updateAndSave.
    /// </summary>
    private byte[] imageBytes;

    protected override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);

      SetContentView(Resource.Layout.m_sheet_field_image);

      int mobileSheetID = Intent.GetIntExtra("MobileSheetID", 0);
      int mobileSheetCustomFieldID = Intent.GetIntExtra("MobileSheetCustomFieldID", 0);
      mobileSheetCustomField = Database.Routines.GetMobileSheetCustomField(mobileSheetCustomFieldID);
      // The value is looked up through the field's MobileSheetCustomFieldID rather than the raw
      // extra, together with the sheet ID.
      mobileSheetCustomFieldValue = Database.Routines.GetMobileSheetCustomFieldValue(mobileSheetID, mobileSheetCustomField.MobileSheetCustomFieldID);

      accountName = Intent.GetStringExtra("AccountName");
      mobileSheetName = Intent.GetStringExtra("MobileSheetName");
      templateName = Intent.GetStringExtra("TemplateName");

      // Passing savedInstanceState selects the overload that also initialises Xamarin.Essentials.
      BaseInit(Resource.Menu.menu_Image, "Field", savedInstanceState);

      textViewAccountName = FindViewById<TextView>(Resource.Id.textViewSignatureAccountName);
      textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.textViewSignatureMobileSheetTemplateName);
      textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.textViewSignatureMobileSheetDisplayName);
      textViewFieldName = FindViewById<TextView>(Resource.Id.textViewSignatureFieldName);
      textViewImageSize = FindViewById<TextView>(Resource.Id.textViewSignatureImageSize);
      imageViewPhoto = FindViewById<ImageView>(Resource.Id.imageViewSignaturePhoto);
      buttonCamera = FindViewById<Button>(Resource.Id.buttonNavCamera);

      textViewAccountName.Text = accountName;
      textViewMobileSheetTemplateName.Text = templateName;
      textViewMobileSheetDisplayName.Text = mobileSheetName;
      textViewFieldName.Text = mobileSheetCustomField.Name;

      imageBytes = mobileSheetCustomFieldValue.ValueImage;

      buttonCamera.Click += ButtonCamera_Click;
      LoadImageData();
    }

    private void LoadImageData()
    {
      // Null or empty bytes leave the preview and size label untouched.
      if (imageBytes != null && imageBytes.Length > 0)
      {
        Bitmap bm = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
        imageViewPhoto.SetImageBitmap(bm);

        try
        {
          // Bytes are shown in MB by dividing by 1,048,576: for example, 1,572,864 bytes give
          // 1.50MB in green, and 3,145,728 bytes give 3.00MB in orange-red because they exceed the
          // 2,097,152 limit.
          textViewImageSize.Text = (Convert.ToDecimal(imageBytes.Length) / 1048576.0M).ToString("0.00") + "MB";
          if (imageBytes.Length <= 2097152)
            textViewImageSize.SetTextColor(Color.ForestGreen);
          else
            textViewImageSize.SetTextColor(Color.OrangeRed);
        }
        catch (Exception)
        {
          textViewImageSize.Text = "???";
        }
      }
    }

    private async void ButtonCamera_Click(object sender, EventArgs e)
    {
      // A null file means no photo was returned, and nothing changes.
      using var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions());

      if (file != null)
      {
        using var stream = file.GetStream();
        Bitmap bitmap = BitmapFactory.DecodeStream(stream);
        MemoryStream ms = new MemoryStream();
        // Recompressing at JPEG quality 50 sets the stored size; the preview shows the decoded
        // bitmap, not the recompressed bytes.
        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 50, ms);

        imageBytes = ms.ToArray();

        imageViewPhoto.SetImageBitmap(bitmap);

        try
        {
          // Uses the same MB formatting and 2,097,152-byte colour threshold as LoadImageData.
          textViewImageSize.Text = (Convert.ToDecimal(imageBytes.Length) / 1048576.0M).ToString("0.00") + "MB";
          if (imageBytes.Length <= 2097152)
            textViewImageSize.SetTextColor(Color.ForestGreen);
          else
            textViewImageSize.SetTextColor(Color.OrangeRed);
        }
        catch (Exception)
        {
          textViewImageSize.Text = "???";
        }
      }
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
      int itemId = item.ItemId;

      // Only the done item saves; other items fall through to the base handler.
      if (itemId == Resource.Id.signature_done)
      {
        updateAndSave();
      }

      return base.OnOptionsItemSelected(item);
    }

    private void updateAndSave()
    {
      // Uses the same 2,097,152-byte limit as the size label, so a green label means the photo can
      // be saved.
      if (imageBytes != null && imageBytes.Length > 0 && imageBytes.Length <= 2097152)
      {
        mobileSheetCustomFieldValue.ValueImage = imageBytes;
        Database.Routines.UpdateItem(mobileSheetCustomFieldValue);
        // After the value is updated, the sheet it belongs to is revalidated.
        Database.Routines.ValidateMobileSheet(mobileSheetCustomFieldValue.LMobileSheetID);
        Finish();
      }
      else if (imageBytes != null && imageBytes.Length > 0 && imageBytes.Length > 2097152)
      {
        // The screen stays open so a smaller photo can be taken.
        Toast.MakeText(this, "Photo resolution is too large, and photo is greater than 2MB. Please lower resolution of camera...", ToastLength.Long).Show();
      }
      else
      {
        // Reached when there are no bytes at all, neither stored nor taken.
        Toast.MakeText(this, "Photo is required...", ToastLength.Long).Show();
      }
    }
  }
}
