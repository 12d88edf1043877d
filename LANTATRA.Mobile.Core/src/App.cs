using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core
{
    /// <summary>
    /// Application MvvmCross rendue par le Setup : démarre sur l'écran TStart
    /// </summary>
    public class App<TStart> : MvxApplication where TStart : IMvxViewModel
    {
        public override void Initialize()
        {
            base.Initialize();
            RegisterAppStart<TStart>();
        }
    }
}
