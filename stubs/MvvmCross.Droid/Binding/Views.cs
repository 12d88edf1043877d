// Stand-in for MvvmCross's bindable Android views (not served here). An MvxFrameControl holds a binding context: when
// its DataContext is first set, it inflates its template (local:MvxTemplate) and then tells DataContextChanged.
using Android.Content;
using Android.Util;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxFrameControl : FrameLayout
    {
        readonly int _templateId;
        bool _templateInflated;

        public MvxFrameControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _templateId = attrs?.GetAttributeResourceValue(null, "MvxTemplate", 0) ?? 0;
            BindingContext = new MvxAndroidBindingContext(context);
            // Registered first, so the template's views are there for the other listeners.
            BindingContext.DataContextChanged += (s, e) =>
            {
                if (_templateInflated || _templateId == 0 || DataContext == null)
                    return;
                _templateInflated = true;
                AddView(BindingContext.BindingInflate(_templateId, this));
            };
        }

        public IMvxAndroidBindingContext BindingContext { get; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }

    public class MvxAutoCompleteTextView : AutoCompleteTextView
    {
        public MvxAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
