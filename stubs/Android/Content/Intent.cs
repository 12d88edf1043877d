// Stands in for the Android SDK's Android.Content.Intent, ActivityFlags, IntentFilter and IntentSender (a plain device).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string CategoryHome = "android.intent.category.HOME";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        private readonly List<string> _categories = new List<string>();

        public Intent() { }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Net.Uri uri) : this(action)
        {
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        // The class of an explicit intent (activity or receiver of this app); null for an implicit one.
        internal Type ComponentType { get; }

        public string Action { get; set; }

        public Net.Uri Data { get; }

        public string Package { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public ICollection<string> Categories => _categories;

        public Bundle Extras { get; private set; }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent AddCategory(string category)
        {
            _categories.Add(category);
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, int value) => Put(name, value);

        private Intent Put(string name, object value)
        {
            (Extras ??= new Bundle()).Put(name, value);
            return this;
        }

        public string GetStringExtra(string name) => Extras?.Get(name) as string;

        public int GetIntExtra(string name, int defaultValue) => Extras?.Get(name) is int value ? value : defaultValue;

        public Java.Lang.Object GetParcelableExtra(string name) => Extras?.Get(name) as Java.Lang.Object;

        public override string ToString() =>
            $"Intent {{ act={Action} cat=[{string.Join(",", _categories)}] dat={Data} pkg={Package} cmp={ComponentType?.FullName} }}";
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000
    }

    public class IntentFilter : Java.Lang.Object
    {
        /// <summary>
        /// Only one action is held, and an intent's Data is never compared; on Android, an intent
        /// that has a URI does not match a filter that declares no data.
        /// </summary>
        private readonly string _action;
        private readonly List<string> _categories = new List<string>();

        public IntentFilter(string action)
        {
            _action = action;
        }

        public void AddCategory(string category) => _categories.Add(category);

        // Matches when the action is the filter's and every category of the intent is in the filter.
        internal bool Matches(Intent intent) => intent.Action == _action && intent.Categories.All(_categories.Contains);
    }

    public class IntentSender : Java.Lang.Object
    {
        internal IntentSender(Intent intent)
        {
            Intent = intent;
        }

        internal Intent Intent { get; }
    }
}
