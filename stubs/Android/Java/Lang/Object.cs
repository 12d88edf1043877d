// Stands in for the Android SDK's Java.Lang types (a plain device, nothing drawn): Object, String, ICharSequence, IndexOutOfBoundsException.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }

        /// <summary>
        /// Both arguments are ignored; Xamarin binds the object to the Java instance the handle
        /// names.
        /// </summary>
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public interface ICharSequence
    {
        int Length();
    }

    public class String : Object, ICharSequence
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value ?? "";
        }

        public int Length() => _value.Length;

        public override string ToString() => _value;
    }

    public class IndexOutOfBoundsException : Exception
    {
        public IndexOutOfBoundsException(string message) : base(message) { }
    }
}
