// Stand-in for MvvmCross's AppCompat presenter (not served here). The view of a view model is the activity or dialog
// fragment of the view assemblies whose view-model type is the view model's own, else a base of it. An activity is
// started with the view model handed over, by the intent CreateIntentForRequest makes (an app's presenter may add
// flags to it); a [MvxDialogFragmentPresentation] dialog fragment is shown over the top activity. Close finishes
// that activity or dismisses that dialog. Both run on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MvvmCross.Droid.Support.V7.AppCompat
{
    public class MvxAppCompatViewPresenter : IMvxAndroidViewPresenter
    {
        readonly Lazy<(Type View, Type ViewModel)[]> _views;

        public MvxAppCompatViewPresenter(IEnumerable<Assembly> androidViewAssemblies)
        {
            Assembly[] assemblies = androidViewAssemblies.ToArray();
            _views = new Lazy<(Type, Type)[]>(() => assemblies.SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && !t.ContainsGenericParameters)
                .Select(t => (t, ViewModelTypeOf(t)))
                .Where(v => v.Item2 != null)
                .ToArray());
        }

        public virtual Task<bool> Show(MvxViewModelRequest request)
        {
            IMvxViewModel viewModel = ((MvxViewModelInstanceRequest)request).ViewModelInstance;
            Type view = ViewOf(request.ViewModelType);
            if (view.GetCustomAttribute<MvxDialogFragmentPresentationAttribute>() != null)
                return OnUiThread(() =>
                {
                    ((MvxDialogFragment)Activator.CreateInstance(view)).Show(Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity, viewModel);
                    return true;
                });
            Application.Context.StartActivity(CreateIntentForRequest(request));
            return Task.FromResult(true);
        }

        protected virtual Intent CreateIntentForRequest(MvxViewModelRequest request) =>
            new Intent(Application.Context, ViewOf(request.ViewModelType))
                .PutExtra(MvxFragmentActivity.ViewModelExtra, MvxFragmentActivity.HandOver(((MvxViewModelInstanceRequest)request).ViewModelInstance));

        public virtual Task<bool> Close(IMvxViewModel viewModel) => OnUiThread(() =>
        {
            MvxFragmentActivity activity = Device.Activities.OfType<MvxFragmentActivity>().LastOrDefault(a => a.ViewModel == viewModel && !a.IsFinishing);
            if (activity != null)
            {
                activity.Finish();
                return true;
            }
            FragmentDialog dialog = Device.Dialogs.OfType<FragmentDialog>().LastOrDefault(d => d.Fragment.ViewModel == viewModel);
            dialog?.Fragment.Dismiss();
            return dialog != null;
        });

        Type ViewOf(Type viewModelType)
        {
            var views = _views.Value.Where(v => v.ViewModel.IsAssignableFrom(viewModelType)).ToArray();
            return (views.FirstOrDefault(v => v.ViewModel == viewModelType).View ?? views.FirstOrDefault().View)
                ?? throw new InvalidOperationException("No view for " + viewModelType.FullName);
        }

        static Type ViewModelTypeOf(Type view)
        {
            for (Type type = view; type != null; type = type.BaseType)
                if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(MvxFragmentActivity<>) || type.GetGenericTypeDefinition() == typeof(MvxDialogFragment<>)))
                    return type.GetGenericArguments()[0];
            return null;
        }

        static Task<bool> OnUiThread(Func<bool> action)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.Post(() =>
            {
                try { done.SetResult(action()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task;
        }
    }
}
