using LANTATRA.Mobile.Core.Interface;

namespace LANTATRA.Mobile.Droid.Common
{
    /// <summary>
    /// Adaptateur dont les lignes se balayent (ItemTouchHelper) : les règles de balayage par position,
    /// plus le rafraîchissement de la ligne balayée.
    /// </summary>
    public interface ItemTouchHelperAdapter : ISwipeablePosition
    {
        void NotifyItemChanged(int position);
    }
}
