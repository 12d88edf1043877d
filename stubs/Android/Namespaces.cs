// Stands in for Android SDK and AndroidX namespaces that the app only imports (a plain device): one empty type keeps each namespace in being.
namespace Android.Database
{
    public interface ICursor { }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }
}

namespace AndroidX.AppCompat.App
{
    public interface IAppCompatCallback { }
}

namespace Java.Lang.Annotation
{
    public interface IAnnotation { }
}

namespace Java.Net
{
    public interface ISocketOptions { }
}

namespace Java.Util
{
    public interface IEventListener { }
}

namespace Java.Util.Zip
{
    public interface IChecksum { }
}

namespace Org.Json
{
    public class JSONObject { }
}
