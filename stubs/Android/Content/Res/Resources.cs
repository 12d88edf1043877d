// Stands in for the Android SDK's Android.Content.Res Resources, AssetManager and ColorStateList (a plain device): resources and assets are read from the app's Resources and Assets folders.
using System;
using System.IO;
using Android.App;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public string GetString(int id) => ResourceTable.Value("string", ResourceTable.Name("String", id));

        public class NotFoundException : Exception
        {
            public NotFoundException(string name) : base(name) { }
        }
    }

    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Device.AppDir, "Assets", fileName));
    }

    public class ColorStateList : Java.Lang.Object
    {
        internal ColorStateList(int color)
        {
            DefaultColor = color;
        }

        public int DefaultColor { get; }

        public ColorStateList WithAlpha(int alpha) => new ColorStateList((DefaultColor & 0xFFFFFF) | (alpha << 24));
    }
}
