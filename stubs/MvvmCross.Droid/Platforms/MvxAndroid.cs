// Stand-in for MvvmCross's Android platform (not served here): the activity on top of the device, the base of the
// app's tasks that start other apps, and the picture chooser, whose camera is the device stand-in's.
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using MvvmCross.Plugin.PictureChooser;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity => Device.CurrentActivity;
    }

    public class MvxAndroidTask
    {
        /// <summary>Starts the intent from the top activity, or from the app when none is shown.</summary>
        protected void StartActivity(Intent intent)
            => ((Context)Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity ?? Application.Context).StartActivity(intent);
    }

    /// <summary>The picture is the one the device's camera gives (Device.CameraPicture, set by the host), as given; none when it gives none.</summary>
    public class MvxPictureChooserTask : IMvxPictureChooserTask
    {
        public Task<Stream> TakePictureAsync(int maxPixelDimension, int percentQuality)
        {
            byte[] picture = Device.CameraPicture;
            return Task.FromResult(picture == null ? null : (Stream)new MemoryStream(picture));
        }
    }
}
