// Stand-in for MvvmCross's PictureChooser plugin (not served here): takes a picture with the device's
// camera; the platform part implements it.
using System.IO;
using System.Threading.Tasks;

namespace MvvmCross.Plugin.PictureChooser
{
    public interface IMvxPictureChooserTask
    {
        /// <summary>The picture (JPEG, at most maxPixelDimension on its longer side), or null when none was taken.</summary>
        Task<Stream> TakePictureAsync(int maxPixelDimension, int percentQuality);
    }
}
