// Stands in for the Android SDK's Android.App.Activity (a plain device, nothing drawn): the device runs its lifecycle; its content is the view tree its layout builds.
using System;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Activity : Context
    {
        internal enum Stage { New, Created, Started, Resumed, Stopped, Destroyed }

        internal Stage State { get; private set; }

        public Intent Intent { get; set; }

        public Application Application => Device.App;

        public Window Window { get; } = new Window();

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState) => OnCreate(savedInstanceState);

        protected virtual void OnRestart() { }

        protected virtual void OnStart() { }

        protected virtual void OnResume() { }

        protected virtual void OnPause() { }

        protected virtual void OnStop() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnSaveInstanceState(Bundle outState) { }

        public virtual void OnBackPressed() => Finish();

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        public void SetContentView(int layoutResID)
        {
            var content = new FrameLayout(this);
            LayoutInflater.Inflate(layoutResID, content, true);
            Window.DecorView = content;
        }

        public void SetContentView(View view) => Window.DecorView = view;

        public View FindViewById(int id) => Window.DecorView?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            UiThread.Post(() => Device.Finish(this));
        }

        public void RunOnUiThread(Action action) => UiThread.RunOrPost(action);

        // The device grants every permission asked for.
        public void RequestPermissions(string[] permissions, int requestCode) => UiThread.Post(() =>
        {
            Device.Grant(permissions);
            OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray());
        });

        internal void PerformCreate()
        {
            OnCreate(null);
            State = Stage.Created;
        }

        internal void PerformStart()
        {
            if (State == Stage.Stopped)
                OnRestart();
            OnStart();
            State = Stage.Started;
        }

        internal void PerformResume()
        {
            OnResume();
            State = Stage.Resumed;
        }

        internal void PerformPause()
        {
            if (State != Stage.Resumed)
                return;
            OnPause();
            State = Stage.Started;
        }

        internal void PerformStop()
        {
            PerformPause();
            if (State != Stage.Started)
                return;
            // The bundle filled here is dropped, and PerformCreate always passes OnCreate null,
            // while Android hands saved state back when it recreates an activity.
            OnSaveInstanceState(new Bundle());
            OnStop();
            State = Stage.Stopped;
        }

        internal void PerformDestroy()
        {
            PerformStop();
            if (State == Stage.Destroyed)
                return;
            OnDestroy();
            State = Stage.Destroyed;
        }
    }
}
