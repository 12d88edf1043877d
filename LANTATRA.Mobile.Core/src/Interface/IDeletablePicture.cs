/*
 * Owner of a picture list that can remove one PictureViewModel.
 */
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Mobile.Core.Interface
{
    public interface IDeletablePicture
    {
        void Delete(PictureViewModel item);
    }
}
