// Stands in for the Android SDK's Android.Content.Res Resources, AssetManager, AssetFileDescriptor and ColorStateList (a plain device): resources and assets are read from the app's Resources and Assets folders.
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

        public AssetFileDescriptor OpenFd(string fileName)
        {
            var file = new FileInfo(Path.Combine(Device.AppDir, "Assets", fileName));
            return new AssetFileDescriptor(new Java.IO.FileDescriptor(file.FullName), file.Length);
        }
    }

    // The whole asset file, from offset 0.
    public class AssetFileDescriptor : Java.Lang.Object
    {
        internal AssetFileDescriptor(Java.IO.FileDescriptor fileDescriptor, long length)
        {
            FileDescriptor = fileDescriptor;
            Length = length;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }

        public long StartOffset => 0;

        public long Length { get; }

        /// <summary>
        /// Nothing is held open, so this does nothing; on Android it closes the descriptor, which
        /// is not to be used afterwards.
        /// </summary>
        public void Close()
        {
        }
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
