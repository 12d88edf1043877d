// Stands in for the Android SDK's Android.Views.InputMethods InputMethodManager and ImeAction (a plain device: there is no soft keyboard to hide).
using System;

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(OS.IBinder windowToken, HideSoftInputFlags flags) => false;
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1
    }

    public enum ImeAction
    {
        Done = 6
    }
}
