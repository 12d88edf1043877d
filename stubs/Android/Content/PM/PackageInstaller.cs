// Stands in for the Android SDK's Android.Content.PM.PackageInstaller (a plain device): a committed package is kept as a file and reported installed as an update of the app.
using System.Collections.Generic;
using System.IO;
using Android.App;

namespace Android.Content.PM
{
    public class PackageInstaller : Java.Lang.Object
    {
        public const string ExtraStatus = "android.content.pm.extra.STATUS";
        public const string ExtraPackageName = "android.content.pm.extra.PACKAGE_NAME";
        public const string ExtraStatusMessage = "android.content.pm.extra.STATUS_MESSAGE";

        private readonly List<Session> _sessions = new List<Session>();

        public int CreateSession(SessionParams @params)
        {
            lock (_sessions)
            {
                _sessions.Add(new Session(Path.Combine(Device.DataDir, "installer", (_sessions.Count + 1).ToString())));
                return _sessions.Count;
            }
        }

        public Session OpenSession(int sessionId)
        {
            lock (_sessions)
                return _sessions[sessionId - 1];
        }

        public class SessionParams : Java.Lang.Object
        {
            public SessionParams(PackageInstallMode mode) { }
        }

        public class Session : Java.Lang.Object
        {
            private readonly string _folder;
            private string _file;

            internal Session(string folder)
            {
                _folder = folder;
            }

            public Stream OpenWrite(string name, long offsetBytes, long lengthBytes)
            {
                Directory.CreateDirectory(_folder);
                _file = Path.Combine(_folder, name);
                var stream = new FileStream(_file, FileMode.OpenOrCreate, FileAccess.Write);
                stream.Position = offsetBytes;
                return stream;
            }

            public void Fsync(Stream outStream) => outStream.Flush();

            // The device keeps the package and answers the status receiver as the installer would.
            public void Commit(IntentSender statusReceiver)
            {
                var intent = statusReceiver.Intent;
                // Success is reported at once, whatever was written; on Android, the result comes
                // after the install and may first be PendingUserAction, asking for the user's
                // confirmation.
                intent.PutExtra(ExtraStatus, (int)PackageInstallStatus.Success);
                intent.PutExtra(ExtraPackageName, Device.PackageName);
                intent.PutExtra(ExtraStatusMessage, "INSTALL_SUCCEEDED");
                Device.Broadcast(intent);
            }

            public void Close() { }
        }
    }

    public enum PackageInstallMode
    {
        FullInstall = 1
    }

    public enum PackageInstallStatus
    {
        PendingUserAction = -1,
        Success = 0,
        Failure = 1
    }
}
