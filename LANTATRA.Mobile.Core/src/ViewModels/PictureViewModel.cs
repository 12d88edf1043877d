using LANTATRA.Mobile.Core.Interface;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Photo prise sur un écran, gardée en mémoire jusqu'à la validation ; l'écran la retire sur demande
    /// </summary>
    public class PictureViewModel : MvxViewModel
    {
        private readonly IDeletablePicture _parent;
        private MvxCommand _deleteCommand;

        public PictureViewModel(IDeletablePicture parent)
        {
            _parent = parent;
        }

        public byte[] Bytes { get; set; }

        public MvxCommand DeleteCommand => _deleteCommand ??= new MvxCommand(() => _parent.Delete(this));
    }
}
