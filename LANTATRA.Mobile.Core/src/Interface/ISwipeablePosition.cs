/*
 * Swipe handling by list index, with a check before each direction is allowed.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface ISwipeablePosition
    {
        bool CanSwipeRight(int position);
        bool CanSwipeLeft(int position);
        void OnItemSwipedRight(int position);
        void OnItemSwipedLeft(int position);
    }
}
