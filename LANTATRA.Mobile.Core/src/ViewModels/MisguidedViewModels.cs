using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Colis mal acheminé, au chargement ou au déchargement ; aucun écran n'y mène
    /// </summary>
    public abstract class BaseMisguidedViewModel : MvxViewModel { }

    public class LoadMisguidedViewModel : BaseMisguidedViewModel { }

    public class UnloadMisguidedViewModel : BaseMisguidedViewModel { }
}
