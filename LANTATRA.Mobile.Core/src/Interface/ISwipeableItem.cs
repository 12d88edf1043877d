/*
 * Receives swipe gestures together with the swiped item itself.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface ISwipeableItem<TItem>
    {
        void OnItemSwipedRight(TItem item);
        void OnItemSwipedLeft(TItem item);
    }
}
