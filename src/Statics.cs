/*
 * Four shared colors, each built from red, green and blue byte components.
 */
using Android.Graphics;

namespace TorvaVex
{
    public static class Statics
    {
        public static readonly Color ColorGreen = new Color(0x4C, 0xAF, 0x50);
        public static readonly Color ColorOrange = new Color(0xFF, 0x98, 0x00);
        public static readonly Color ColorBlue = new Color(0x21, 0x96, 0xF3);
        public static readonly Color ColorRed = new Color(0xF4, 0x43, 0x36);
    }
}
