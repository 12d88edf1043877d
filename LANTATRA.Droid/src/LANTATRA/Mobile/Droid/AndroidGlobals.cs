using Android.Content;

namespace LANTATRA.Mobile.Droid
{
    /// <summary>
    /// Accès global au contexte de l'application.
    /// </summary>
    public static class AndroidGlobals
    {
        public static Context ApplicationContext => Android.App.Application.Context;
    }
}
