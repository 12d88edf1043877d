using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Droid.Views
{
    /// <summary>
    /// Présentateur de l'application : une navigation dont le bundle porte "NavigationCommand"="ClearStack"
    /// vide la pile des activités avant d'afficher la vue demandée.
    /// </summary>
    public class CustomPresenter : MvxAppCompatViewPresenter
    {
        public CustomPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }

        protected override Intent CreateIntentForRequest(MvxViewModelRequest request)
        {
            Intent intent = base.CreateIntentForRequest(request);
            if (request.PresentationValues != null && request.PresentationValues.TryGetValue("NavigationCommand", out string command) && command == "ClearStack")
            {
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            }
            return intent;
        }
    }
}
