// Stand-in for MvvmCross's binding contexts (not served here). Data binding is not rebuilt: a context holds the data
// context of its view, tells when it is set, and inflates layouts; the host sets view-model properties itself.
using System;
using Android.Content;
using Android.Views;
using MvvmCross.Binding.BindingContext;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }

        /// <summary>Raised each time DataContext is set; the sender is the context.</summary>
        event EventHandler DataContextChanged;
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }
}

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        /// <summary>The layout's view tree, not attached to viewGroup.</summary>
        View BindingInflate(int resourceId, ViewGroup viewGroup);
    }

    public class MvxAndroidBindingContext : IMvxAndroidBindingContext
    {
        readonly Context _context;
        object _dataContext;

        public MvxAndroidBindingContext(Context context, object dataContext = null)
        {
            _context = context;
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public View BindingInflate(int resourceId, ViewGroup viewGroup) => LayoutInflater.From(_context).Inflate(resourceId, viewGroup, false);
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
            => ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup);
    }
}
