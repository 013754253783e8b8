/*
 * Edits one signature field of a mobile sheet, loading the field and its stored value from the
 * same extras as the image screen. A stored signature is shown as an image on a green background
 * with the drawing canvas hidden; without one, the empty canvas is shown on red. Undo switches
 * back to the canvas and clears it. Done saves either the drawn canvas or the unchanged stored
 * bytes, revalidates the sheet and closes the screen.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorvaVex.Code.Model;
using TorvaVex.Database;
using TorvaVex.Database.LTables;

namespace TorvaVex
{
  [Activity(MainLauncher = false)]
  public class FieldSignatureActivity : BaseActivity
  {
    private LMobileSheetCustomFieldValue mobileSheetCustomFieldValue;
    private Database.ITables.IMobileSheetCustomField mobileSheetCustomField;

    private SignatureCanvasView signatureCanvasView;

    private TextView textViewAccountName;
    private TextView textViewMobileSheetTemplateName;
    private TextView textViewMobileSheetDisplayName;
    private TextView textViewFieldName;
    private TextView textViewImageSize;
    private LinearLayout linearLayoutSignature;
    private string accountName;
    private string templateName;
    private string mobileSheetName;
    private ImageView imageViewPhoto;

    /// <summary>
    /// Starts as the stored value and is replaced from the canvas only when saving while the canvas
    /// is visible.
    /// </summary>
    private byte[] imageBytes;

    protected override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);

      SetContentView(Resource.Layout.m_sheet_field_signature);

      int mobileSheetID = Intent.GetIntExtra("MobileSheetID", 0);
      int mobileSheetCustomFieldID = Intent.GetIntExtra("MobileSheetCustomFieldID", 0);
      mobileSheetCustomField = Database.Routines.GetMobileSheetCustomField(mobileSheetCustomFieldID);
      mobileSheetCustomFieldValue = Database.Routines.GetMobileSheetCustomFieldValue(mobileSheetID, mobileSheetCustomField.MobileSheetCustomFieldID);

      accountName = Intent.GetStringExtra("AccountName");
      mobileSheetName = Intent.GetStringExtra("MobileSheetName");
      templateName = Intent.GetStringExtra("TemplateName");

      BaseInit(Resource.Menu.menu_Signature, "Field", savedInstanceState);

      signatureCanvasView = FindViewById<SignatureCanvasView>(Resource.Id.signatureCanvasView);
      linearLayoutSignature = FindViewById<LinearLayout>(Resource.Id.linearLayoutSignature);
      textViewAccountName = FindViewById<TextView>(Resource.Id.textViewSignatureAccountName);
      textViewMobileSheetTemplateName = FindViewById<TextView>(Resource.Id.textViewSignatureMobileSheetTemplateName);
      textViewMobileSheetDisplayName = FindViewById<TextView>(Resource.Id.textViewSignatureMobileSheetDisplayName);
      textViewFieldName = FindViewById<TextView>(Resource.Id.textViewSignatureFieldName);
      textViewImageSize = FindViewById<TextView>(Resource.Id.textViewSignatureImageSize);
      imageViewPhoto = FindViewById<ImageView>(Resource.Id.imageViewSignaturePhoto);

      textViewAccountName.Text = accountName;
      textViewMobileSheetTemplateName.Text = templateName;
      textViewMobileSheetDisplayName.Text = mobileSheetName;
      textViewFieldName.Text = mobileSheetCustomField.Name;

      imageBytes = mobileSheetCustomFieldValue.ValueImage;
      LoadImageData();
    }

    private void LoadImageData()
    {
      // The canvas visibility is the state the rest of the class reads: visible means a new
      // signature is to be drawn, and gone means the stored one is kept.
      if (imageBytes != null && imageBytes.Length > 0)
      {
        signatureCanvasView.Visibility = ViewStates.Gone;
        imageViewPhoto.Visibility = ViewStates.Visible;
        linearLayoutSignature.SetBackgroundColor(Color.LawnGreen);

        Bitmap bm = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
        imageViewPhoto.SetImageBitmap(bm);
      }
      else
      {
        signatureCanvasView.Visibility = ViewStates.Visible;
        imageViewPhoto.Visibility = ViewStates.Gone;
        linearLayoutSignature.SetBackgroundColor(Color.Red);
      }
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
      int itemId = item.ItemId;

      if (itemId == Resource.Id.signature_undo)
      {
        // Switching back from a stored image hides it and shows the canvas, so the next save reads
        // the canvas instead of the stored bytes.
        if (signatureCanvasView.Visibility != ViewStates.Visible)
        {
          signatureCanvasView.Visibility = ViewStates.Visible;
          imageViewPhoto.Visibility = ViewStates.Gone;
          linearLayoutSignature.SetBackgroundColor(Color.Red);
        }

        // Clearing runs in both cases, wiping any strokes already drawn.
        signatureCanvasView.ClearAll();
      }
      else if (itemId == Resource.Id.signature_done)
      {
        updateAndSave();
      }

      return base.OnOptionsItemSelected(item);
    }

    private void updateAndSave()
    {
      // With the canvas hidden, the stored bytes are saved again unchanged.
      if (signatureCanvasView.Visibility == ViewStates.Visible)
        imageBytes = signatureCanvasView.GetImageBytes();

      // Unlike the photo field, no size limit applies; null or empty bytes show a toast and keep
      // the screen open.
      if (imageBytes != null && imageBytes.Length > 0)
      {
        mobileSheetCustomFieldValue.ValueImage = imageBytes;
        Database.Routines.UpdateItem(mobileSheetCustomFieldValue);
        // Revalidates the owning sheet after the new value is written, then closes.
        Database.Routines.ValidateMobileSheet(mobileSheetCustomFieldValue.LMobileSheetID);
        Finish();
      }
      else
        Toast.MakeText(this, "Signature required...", ToastLength.Long).Show();
    }
  }
}
