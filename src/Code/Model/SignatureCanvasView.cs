/*
 * Records a finger-drawn signature as one growing path and draws it as a thin black antialiased
 * outline. Touch events extend the path, ClearAll empties it, and GetImageBytes paints the same
 * path onto a white bitmap and returns it as PNG bytes.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace TorvaVex.Code.Model
{
    public class SignatureCanvasView : View
    {
        private readonly Path path = new Path();
        private readonly Paint paint = new Paint();

        public SignatureCanvasView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            paint.Color = Color.Black;
            paint.AntiAlias = true;
            paint.StrokeWidth = 4;
            paint.SetStyle(Paint.Style.Stroke);
        }

        /// <summary>
        /// Down starts a new subpath at the touch point, so separate strokes are not joined, while
        /// Move and Up draw a line to the current point; returning true claims the gesture so the
        /// view keeps getting its later events.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    path.MoveTo(e.GetX(), e.GetY());
                    break;
                case MotionEventActions.Move:
                case MotionEventActions.Up:
                    path.LineTo(e.GetX(), e.GetY());
                    break;
            }
            // Every handled event redraws, so the stroke follows the finger.
            Invalidate();
            return true;
        }

        protected override void OnDraw(Canvas canvas)
        {
            canvas.DrawPath(path, paint);
        }

        public void ClearAll()
        {
            path.Reset();
            Invalidate();
        }

        // the signature as PNG, empty when nothing is drawn
        public byte[] GetImageBytes()
        {
            // An untouched or cleared path gives a zero-length array instead of a blank white
            // image.
            if (path.IsEmpty)
                return new byte[0];

            Bitmap bitmap = Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            canvas.DrawColor(Color.White);
            // Reusing OnDraw makes the exported image match the screen stroke, at the view's
            // current Width and Height.
            OnDraw(canvas);

            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                bitmap.Recycle();
                return stream.ToArray();
            }
        }
    }
}
