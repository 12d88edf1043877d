using MvvmCross.ViewModels;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Ligne cochable d'une liste de codes (dommage, motif de non-livraison)
    /// </summary>
    public class AnomalyItem : MvxNotifyPropertyChanged
    {
        private bool _isChecked;

        public string Caption { get; set; }

        /// <summary>
        /// Le code du service que la ligne représente
        /// </summary>
        public object Associated { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }
    }
}
