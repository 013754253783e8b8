// Stands in for Android.Graphics; the pixel work is SkiaSharp's.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public static Color Red => new Color(0xFF, 0x00, 0x00);
        public static Color White => new Color(0xFF, 0xFF, 0xFF);
        public static Color Black => new Color(0x00, 0x00, 0x00);
        public static Color LightGreen => new Color(0x90, 0xEE, 0x90);
        public static Color LightCoral => new Color(0xF0, 0x80, 0x80);
        public static Color ForestGreen => new Color(0x22, 0x8B, 0x22);
        public static Color OrangeRed => new Color(0xFF, 0x45, 0x00);
        public static Color LawnGreen => new Color(0x7C, 0xFC, 0x00);

        internal SKColor ToSKColor() => new SKColor(R, G, B, A);
        public override string ToString() => $"#{R:X2}{G:X2}{B:X2}";
    }

    public sealed class Bitmap
    {
        internal readonly SKBitmap Pixels;
        internal Bitmap(SKBitmap pixels) { Pixels = pixels; }

        public enum CompressFormat { Jpeg, Png, Webp }
        public enum Config { Argb8888 }

        public int Width => Pixels.Width;
        public int Height => Pixels.Height;

        /// <summary>
        /// The config argument is ignored here and SKBitmap's default color type is used, whereas
        /// Android creates the bitmap in the requested config.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(new SKBitmap(width, height));

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var skFormat = format == CompressFormat.Png ? SKEncodedImageFormat.Png : format == CompressFormat.Webp ? SKEncodedImageFormat.Webp : SKEncodedImageFormat.Jpeg;
            using (SKData data = Pixels.Encode(skFormat, quality))
            {
                if (data == null)
                    return false;
                data.SaveTo(stream);
                return true;
            }
        }

        public void Recycle() => Pixels.Dispose();
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            SKBitmap pixels = SKBitmap.Decode(new System.ReadOnlySpan<byte>(data, offset, length));
            return pixels == null ? null : new Bitmap(pixels);
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            SKBitmap pixels = SKBitmap.Decode(stream);
            return pixels == null ? null : new Bitmap(pixels);
        }
    }

    public class Paint
    {
        internal readonly SKPaint Sk = new SKPaint();

        public enum Style { Fill, Stroke, FillAndStroke }

        /// <summary>
        /// Write-only in this stub, whereas Android's Paint color can also be read back.
        /// </summary>
        public Color Color { set => Sk.Color = value.ToSKColor(); }
        public float StrokeWidth { get => Sk.StrokeWidth; set => Sk.StrokeWidth = value; }
        public bool AntiAlias { get => Sk.IsAntialias; set => Sk.IsAntialias = value; }
        public void SetStyle(Style style) => Sk.Style = style == Style.Fill ? SKPaintStyle.Fill : style == Style.Stroke ? SKPaintStyle.Stroke : SKPaintStyle.StrokeAndFill;
    }

    public class Path
    {
        internal readonly SKPath Sk = new SKPath();

        public bool IsEmpty => Sk.IsEmpty;
        public void MoveTo(float x, float y) => Sk.MoveTo(x, y);
        public void LineTo(float x, float y) => Sk.LineTo(x, y);
        public void Reset() => Sk.Reset();
    }

    public class Canvas
    {
        private readonly SKCanvas canvas;
        public Canvas(Bitmap bitmap) { canvas = new SKCanvas(bitmap.Pixels); }

        public void DrawColor(Color color) { canvas.Clear(color.ToSKColor()); canvas.Flush(); }
        public void DrawPath(Path path, Paint paint) { canvas.DrawPath(path.Sk, paint.Sk); canvas.Flush(); }
    }
}
