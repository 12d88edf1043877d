// Stands in for the Android device itself (a plain device, nothing drawn): what the host and the tests use to install and start the app,
// drive it (back key, broadcasts, GPS fixes, dialog answers, swipes) and read what it shows (activities, dialogs, toasts, notifications).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Android.App
{
    public static class Device
    {
        private static readonly object Gate = new object();
        private static readonly List<Activity> Stack = new List<Activity>();
        private static readonly List<Dialog> ShownDialogs = new List<Dialog>();
        private static readonly List<string> ShownToasts = new List<string>();
        private static readonly List<Intent> OtherAppIntents = new List<Intent>();
        private static readonly List<Exception> Crashes = new List<Exception>();
        private static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> Receivers = new List<(BroadcastReceiver, IntentFilter, Context)>();
        private static readonly HashSet<string> Granted = new HashSet<string>();
        private static NotificationManager _notifications = new NotificationManager();
        private static LocationManager _location = new LocationManager();

        public static Assembly AppAssembly { get; private set; }

        // Where the app's Resources and Assets folders and its AndroidManifest.xml are.
        public static string AppDir { get; private set; }

        public static string DataDir { get; private set; }

        public static string FilesDir => Path.Combine(DataDir, "files");

        public static string CacheDir => Path.Combine(DataDir, "cache");

        public static string SdcardDir => Path.Combine(DataDir, "sdcard");

        public static string PackageName { get; private set; }

        public static string VersionName { get; private set; }

        public static int VersionCode { get; private set; }

        public static ISet<string> SystemFeatures { get; } = new HashSet<string>();

        // The active network: null when there is none.
        public static ConnectivityType? Network { get; set; } = ConnectivityType.Wifi;

        public static string WifiSsid { get; set; } = "\"StandIn\"";

        // The picture the camera takes when the app asks for one (JPEG bytes), given by the host; null: none is taken.
        public static byte[] CameraPicture { get; set; }

        public static bool InBackground { get; private set; }

        internal static Application App { get; private set; }

        internal static PackageManager Packages { get; private set; }

        public static Activity CurrentActivity => Read(() => Stack.LastOrDefault(a => !a.IsFinishing));

        public static IReadOnlyList<Activity> Activities => Read(() => Stack.ToArray());

        public static IReadOnlyList<Dialog> Dialogs => Read(() => ShownDialogs.ToArray());

        public static IReadOnlyList<string> Toasts => Read(() => ShownToasts.ToArray());

        public static IReadOnlyList<Notification> Notifications => _notifications.GetActiveNotifications().Select(n => n.Notification).ToArray();

        // Intents for other apps (maps, dialer, home screen): recorded, and the app goes to the background.
        public static IReadOnlyList<Intent> OtherApps => Read(() => OtherAppIntents.ToArray());

        // Exceptions that escaped the app on the UI thread (a crash on a real device).
        public static IReadOnlyList<Exception> Errors => Read(() => Crashes.ToArray());

        // Installs the app: a fresh device state and app process, the data folder (files, cache, sdcard) under dataDir, and the package
        // (name, versionName, versionCode) from appDir/AndroidManifest.xml; appDir defaults to the app assembly's folder.
        public static void Install(Assembly app, string dataDir, string appDir = null) => UiThread.Run(() =>
        {
            AppAssembly = app;
            AppDir = appDir ?? Path.GetDirectoryName(app.Location);
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(FilesDir);
            Directory.CreateDirectory(CacheDir);
            Directory.CreateDirectory(SdcardDir);
            var manifest = Path.Combine(AppDir, "AndroidManifest.xml");
            var root = File.Exists(manifest) ? XDocument.Load(manifest).Root : new XElement("manifest");
            XNamespace android = Util.XmlAttributeSet.AndroidNs;
            PackageName = (string)root.Attribute("package") ?? app.GetName().Name.ToLowerInvariant();
            VersionName = (string)root.Attribute(android + "versionName") ?? "1.0";
            VersionCode = (int?)root.Attribute(android + "versionCode") ?? 1;
            lock (Gate)
            {
                Stack.Clear();
                ShownDialogs.Clear();
                ShownToasts.Clear();
                OtherAppIntents.Clear();
                Crashes.Clear();
                Receivers.Clear();
                Granted.Clear();
            }
            _notifications = new NotificationManager();
            _location = new LocationManager();
            ResourceTable.Reset();
            Views.LayoutInflater.Reset();
            InBackground = false;
            UiThread.NewProcess();
            App = new Application();
            Packages = new PackageManager();
        });

        // Taps the app's icon: starts its [Activity(MainLauncher = true)] activity, or brings its activities back from the background.
        public static void Launch() => UiThread.Run(() =>
        {
            var top = CurrentActivity;
            if (top != null)
            {
                if (InBackground)
                {
                    InBackground = false;
                    top.PerformStart();
                    top.PerformResume();
                }
                return;
            }
            var launcher = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("The app has no MainLauncher activity");
            InBackground = false;
            StartActivity(new Intent(App, launcher).SetFlags(ActivityFlags.NewTask));
        });

        // The back key: cancels the top dialog when it can be cancelled, else goes to the current activity.
        public static void PressBack() => UiThread.Run(() =>
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Cancelable)
                    dialog.Cancel();
                return;
            }
            CurrentActivity?.OnBackPressed();
        });

        // Clicks the dialog's button (input, if given, is typed first into the dialog's first EditText); a dialog without
        // that button is cancelled for Negative.
        public static void Answer(Dialog dialog, DialogButtonType button, string input = null) => UiThread.Run(() =>
        {
            if (input != null)
                (FirstEditText(dialog.Window.DecorView) ?? throw new InvalidOperationException("The dialog has no text field")).Text = input;
            var view = (dialog as AlertDialog)?.GetButton((int)button);
            if (view != null)
                view.PerformClick();
            else if (button == DialogButtonType.Negative)
                dialog.Cancel();
            else
                throw new InvalidOperationException($"The dialog has no {button} button");
        });

        // Swipes the item at the position left (ItemTouchHelper.Left) or right (ItemTouchHelper.Right); false when no helper allows it.
        public static bool Swipe(RecyclerView recyclerView, int position, int direction)
        {
            bool done = false;
            UiThread.Run(() => done = recyclerView.Swipe(position, direction));
            return done;
        }

        public static void SendBroadcast(Intent intent) => Broadcast(intent);

        // A GPS fix now, handed to the location listeners on the UI thread.
        public static void PushLocation(double latitude, double longitude, float speed = 0) =>
            _location.Push(new Location(LocationManager.GpsProvider)
            {
                Latitude = latitude,
                Longitude = longitude,
                Speed = speed,
                Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
            });

        public static void Run(Action action) => UiThread.Run(action);

        public static void Post(Action action) => UiThread.Post(action);

        // Waits until the UI thread has nothing left to do, or only waits for an answer to a dialog; false on timeout.
        public static bool WaitIdle(int timeoutMs = 10000) =>
            UiThread.WaitIdle(timeoutMs, () => Dialogs.Any(d => d is AlertDialog a && a.HasButtons));

        internal static void StartActivity(Intent intent)
        {
            var type = intent.ComponentType;
            if (type == null)
            {
                Keep(OtherAppIntents, intent);
                GoToBackground();
                return;
            }
            if (!typeof(Activity).IsAssignableFrom(type))
                throw new InvalidOperationException($"Unable to find explicit activity class {type}");
            var leaving = new List<Activity>();
            lock (Gate)
            {
                if (intent.Flags.HasFlag(ActivityFlags.NewTask | ActivityFlags.ClearTask))
                    leaving.AddRange(Stack);
                else if (intent.Flags.HasFlag(ActivityFlags.ClearTop))
                {
                    var index = Stack.FindLastIndex(a => a.GetType() == type);
                    if (index >= 0)
                        leaving.AddRange(Stack.Skip(index));
                }
            }
            var previous = CurrentActivity;
            previous?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            lock (Gate)
                Stack.Add(activity);
            InBackground = false;
            activity.PerformCreate();
            activity.PerformStart();
            activity.PerformResume();
            if (previous != null && !leaving.Contains(previous))
            {
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                    leaving.Add(previous);
                else
                    previous.PerformStop();
            }
            foreach (var gone in leaving)
                Destroy(gone);
        }

        internal static void Finish(Activity activity)
        {
            lock (Gate)
                if (!Stack.Contains(activity))
                    return;
            bool wasTop = activity == Activities.LastOrDefault();
            activity.PerformPause();
            lock (Gate)
                Stack.Remove(activity);
            var next = CurrentActivity;
            if (wasTop && next != null && !InBackground)
            {
                next.PerformStart();
                next.PerformResume();
            }
            Destroy(activity);
        }

        private static void Destroy(Activity activity)
        {
            lock (Gate)
                Stack.Remove(activity);
            activity.PerformDestroy();
            foreach (var dialog in Dialogs.Where(d => d.Context == activity))
                dialog.Dismiss();
            lock (Gate)
                Receivers.RemoveAll(r => r.Context == activity);
        }

        private static void GoToBackground()
        {
            CurrentActivity?.PerformStop();
            InBackground = true;
        }

        // The process dies: its activities, dialogs and receivers go with it, without callbacks; the host lives on.
        internal static void KillApp() => UiThread.RunOrPost(() =>
        {
            lock (Gate)
            {
                Stack.Clear();
                ShownDialogs.Clear();
                Receivers.Clear();
            }
        });

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter, Context context) => Keep(Receivers, (receiver, filter, context));

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (Gate)
                if (Receivers.RemoveAll(r => r.Receiver == receiver) == 0)
                    throw new ArgumentException("Receiver not registered: " + receiver);
        }

        // An explicit intent goes to a new instance of its receiver class; an implicit one to the registered receivers whose filter matches.
        internal static void Broadcast(Intent intent)
        {
            if (intent.ComponentType != null)
            {
                UiThread.Post(() => ((BroadcastReceiver)Activator.CreateInstance(intent.ComponentType, true)).OnReceive(App, intent));
                return;
            }
            foreach (var (receiver, filter, context) in Read(() => Receivers.Where(r => r.Filter.Matches(intent)).ToArray()))
                UiThread.Post(() =>
                {
                    if (Read(() => Receivers.Any(r => r.Receiver == receiver)))
                        receiver.OnReceive(context, intent);
                });
        }

        internal static Java.Lang.Object Service(string name)
        {
            switch (name)
            {
                case Context.ConnectivityService: return new ConnectivityManager();
                case Context.WifiService: return new Net.Wifi.WifiManager();
                case Context.InputMethodService: return new InputMethodManager();
                case Context.PowerService: return new PowerManager();
                case Context.NotificationService: return _notifications;
                case Context.LocationService: return _location;
                case Context.BatteryService: return new BatteryManager();
                default: return null;
            }
        }

        internal static bool IsGranted(string permission) => Read(() => Granted.Contains(permission));

        internal static void Grant(IEnumerable<string> permissions)
        {
            lock (Gate)
                Granted.UnionWith(permissions);
        }

        internal static void Shown(Dialog dialog) => Keep(ShownDialogs, dialog);

        internal static void Dismissed(Dialog dialog)
        {
            lock (Gate)
                ShownDialogs.Remove(dialog);
        }

        internal static void Toast(string text) => Keep(ShownToasts, text);

        internal static void Crash(Exception e) => Keep(Crashes, e);

        private static void Keep<T>(List<T> list, T item)
        {
            lock (Gate)
                list.Add(item);
        }

        private static EditText FirstEditText(Views.View view)
        {
            if (view is EditText edit)
                return edit;
            if (view is Views.ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (FirstEditText(group.GetChildAt(i)) is EditText found)
                        return found;
            return null;
        }

        private static T Read<T>(Func<T> read)
        {
            lock (Gate)
                return read();
        }
    }
}
