/*
 * Shows a SkipableDialogViewModel as an MvvmCross dialog fragment with a transparent window, a
 * bound layout, full width and content height, and closes itself once the view model's
 * DialogVisible becomes false.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using LANTATRA.Mobile.Core.Common.UserDialogExt;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace LANTATRA.UserDialogExt
{
    [MvxDialogFragmentPresentation]
    [Register(nameof(SkipableDialog))]
    public class SkipableDialog : MvxDialogFragment<SkipableDialogViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Has to come before BindingInflate, which inflates the layout through this fragment's
            // binding context.
            this.EnsureBindingContextIsSet();

            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            ViewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(ViewModel.DialogVisible))
                {
                    if (!ViewModel.DialogVisible)
                    {
                        Dialog.Dismiss();
                    }
                }
            };

            return this.BindingInflate(Resource.Layout.fragment_skipable_dialog, container);

        }

        public override void OnStart()
        {
            base.OnStart();
            // Applied after base.OnStart has shown the dialog, so this size is the one the window
            // ends up with.
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        }
    }
}
