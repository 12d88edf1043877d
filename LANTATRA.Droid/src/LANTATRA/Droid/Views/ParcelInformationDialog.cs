/*
 * Dialog showing parcel information bound to its view model, with a transparent window background,
 * full width and content height; it closes itself when the view model sets DialogVisible to false.
 */
using System.ComponentModel;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using LANTATRA.Mobile.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace LANTATRA.Droid.Views
{
    [MvxDialogFragmentPresentation]
    [Android.Runtime.Register("lantatra.droid.views.ParcelInformationDialog")]
    public class ParcelInformationDialog : MvxDialogFragment<ParcelInformationViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet();

            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            // A new handler is added each time the view is created; only a DialogVisible change
            // that leaves it false dismisses the dialog.
            ViewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "DialogVisible")
                {
                    if (!ViewModel.DialogVisible)
                    {
                        Dialog.Dismiss();
                    }
                }
            };

            return this.BindingInflate(Resource.Layout.view_parcel_informations, container);
        }

        public override void OnStart()
        {
            base.OnStart();
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        }
    }
}
