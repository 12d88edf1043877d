/*
 * Swipe behaviour for RecyclerView rows through ItemTouchHelper. The abstract base captures the
 * list's adapter lazily and refuses drag moves. It routes each swipe by direction to a right or
 * left hook, rebinds the swiped row, and paints a coloured strip behind a row dragged sideways.
 * CameraModeSwipeTouchHelperCallback allows only left swipes and hands the row's bound item to the
 * view model. ScanModeSwipeTouchHelperCallback asks the adapter, per position, which directions
 * are allowed and forwards swipes to it by position.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.RecyclerView.Widget;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;

namespace LANTATRA.Droid.Views
{
    public abstract class BaseSwipeTouchHelperCallback<TAdapter> : ItemTouchHelper.Callback
        where TAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Filled from the RecyclerView by the first callback that receives it; stays null if the
        /// adapter is not a TAdapter.
        /// </summary>
        protected TAdapter _adapter;

        /// <summary>
        /// One drawable reused for every frame and recoloured by drag direction.
        /// </summary>
        private readonly ColorDrawable background = new ColorDrawable();

        private void TryRegisterAdapter(RecyclerView recyclerView)
        {
            if (_adapter == null)
            {
                _adapter = recyclerView.GetAdapter() as TAdapter;
            }
        }

        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            TryRegisterAdapter(recyclerView);
            return CreateMovementFlags(recyclerView, viewHolder);

        }

        protected abstract int CreateMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            TryRegisterAdapter(recyclerView);
            // Returning false refuses every drag move; the subclasses also pass no drag flags.
            return false;
        }

        protected abstract void OnSwipedRight(RecyclerView.ViewHolder viewHolder, int direction);
        protected abstract void OnSwipedLeft(RecyclerView.ViewHolder viewHolder, int direction);

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            // Any direction other than Right goes to the left hook; both hooks receive the row's
            // adapter position as their second argument.
            if (direction == ItemTouchHelper.Right)
            {
                OnSwipedRight(viewHolder, viewHolder.AdapterPosition);
            }
            else
            {
                OnSwipedLeft(viewHolder, viewHolder.AdapterPosition);
            }

            // Notifying a change rebinds the row, which brings the swiped view back into place
            // instead of leaving it swiped away.
            _adapter.NotifyItemChanged(viewHolder.AdapterPosition);
        }

        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            TryRegisterAdapter(recyclerView);

            try
            {
                // One colour for a rightward drag (dX above 0), another for a leftward one; at dX
                // 0 nothing is drawn and the base drawing is skipped.
                if (dX > 0)
                {
                    background.Color = Color.ParseColor("#00d100");
                }
                else if (dX < 0)
                {
                    background.Color = Color.ParseColor("#c5272b");
                }
                else
                {
                    return;
                }

                var itemView = viewHolder.ItemView;
                // Spans from the row's left edge shifted by dX to its right edge: a row at Left 0
                // and Right 1080 dragged to dX -300 gives bounds -300 to 1080, covering the 780 to
                // 1080 strip the row uncovers.
                background.SetBounds(itemView.Left + (int)dX, itemView.Top, itemView.Right, itemView.Bottom);
                background.Draw(c);

                // The base call applies the dX and dY translation to the row itself.
                base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
            }
            catch (Exception e)
            {
                // Drawing errors are logged and not rethrown.
                LogHelper.Error("ERR", e, "Error drawing canvas while swipping");
            }
        }
    }

    public class CameraModeSwipeTouchHelperCallback<TViewModel, TItem> : BaseSwipeTouchHelperCallback<RecyclerView.Adapter>
        where TViewModel : ISwipeableItem<TItem>
    {
        private readonly TViewModel _viewModel;

        public CameraModeSwipeTouchHelperCallback(TViewModel viewModel)
        {
            this._viewModel = viewModel;
        }

        /// <summary>
        /// No drag direction and at most a left swipe: a DeliveryViewModel whose site lacks the
        /// config gets flags 0, so its rows cannot be swiped.
        /// </summary>
        protected override int CreateMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            int swipeFlagsLeft = 0;

            // A negative adapter position means the row is not bound to an item, so no movement is
            // allowed.
            if (viewHolder.AdapterPosition < 0)
            {
                return 0;
            }

            if (_viewModel is DeliveryViewModel)
            {
                // Uses the first two characters of the current site id, so that id must be at
                // least two characters long.
                var sitePrefix = WSCalls.OBC.WSContextOBC.Instance.CurrentSite.id.Substring(0, 2);
                if (Repository.Assistants.AssistantParcelConfig.HasConfigAnoOnOBC(sitePrefix))
                {
                    swipeFlagsLeft |= ItemTouchHelper.Left;
                }
            }
            else
            {
                swipeFlagsLeft |= ItemTouchHelper.Left;
            }

            return MakeMovementFlags(0, swipeFlagsLeft);
        }

        protected override void OnSwipedLeft(RecyclerView.ViewHolder viewHolder, int direction)
        {
            if (viewHolder is MvvmCross.Droid.Support.V7.RecyclerView.MvxRecyclerViewHolder holder)
            {
                // Only rows whose bound data context is a TItem reach the view model; others are
                // ignored.
                if (holder.DataContext is TItem item)
                    _viewModel.OnItemSwipedLeft(item);
            }
        }

        /// <summary>
        /// Left empty because CreateMovementFlags here never enables right swipes.
        /// </summary>
        protected override void OnSwipedRight(RecyclerView.ViewHolder viewHolder, int direction)
        {
        }
    }

    public class ScanModeSwipeTouchHelperCallback<TAdapter> : BaseSwipeTouchHelperCallback<TAdapter>
        where TAdapter : RecyclerView.Adapter, LANTATRA.Mobile.Droid.Common.ItemTouchHelperAdapter
    {
        protected override int CreateMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            // Fake and parent rows of the parcel list are never swipeable.
            if (viewHolder is LANTATRA.Mobile.Droid.Views.Adapter.ParcelListAdapter.FakeViewHolder)
            {
                return 0;
            }

            if (viewHolder is LANTATRA.Mobile.Droid.Views.Adapter.ParcelListAdapter.ParentViewHolder)
            {
                return 0;
            }

            if (viewHolder.AdapterPosition < 0)
            {
                return 0;
            }

            int swipeFlagsLeft = 0;
            if (_adapter.CanSwipeLeft(viewHolder.AdapterPosition))
            {
                swipeFlagsLeft |= ItemTouchHelper.Left;
            }

            int swipeFlagsRight = 0;
            if (_adapter.CanSwipeRight(viewHolder.AdapterPosition))
            {
                swipeFlagsRight |= ItemTouchHelper.Right;
            }



            // The adapter grants each direction separately: with CanSwipeLeft true and
            // CanSwipeRight false, this returns MakeMovementFlags(0, Left).
            return MakeMovementFlags(0, swipeFlagsRight | swipeFlagsLeft);
        }

        protected override void OnSwipedLeft(RecyclerView.ViewHolder viewHolder, int direction)
        {
            _adapter.OnItemSwipedLeft(viewHolder.AdapterPosition);
        }

        protected override void OnSwipedRight(RecyclerView.ViewHolder viewHolder, int direction)
        {
            _adapter.OnItemSwipedRight(viewHolder.AdapterPosition);
        }
    }
}
