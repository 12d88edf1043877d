// Stand-in for MvvmCross's Android presenters (not served here): the presenter shows the view of a view model and closes it.
using System;
using MvvmCross.Presenters;

namespace MvvmCross.Platforms.Android.Presenters
{
    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }
}

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    /// <summary>The view model of this dialog fragment is shown as a dialog over the top activity.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MvxDialogFragmentPresentationAttribute : Attribute
    {
    }
}
