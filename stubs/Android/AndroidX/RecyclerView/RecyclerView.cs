// Stands in for AndroidX.RecyclerView.Widget RecyclerView, LinearLayoutManager and ItemTouchHelper (a plain device, nothing drawn): with an adapter
// and a layout manager the list holds one view holder per item, rebuilt on the UI thread after each change; swipes come from the host.
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        private readonly List<ViewHolder> _holders = new List<ViewHolder>();
        private Adapter _adapter;
        private LayoutManager _layout;
        private int _layoutPending;

        public RecyclerView(Context context) : base(context) { }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal List<ItemTouchHelper> TouchHelpers { get; } = new List<ItemTouchHelper>();

        public void SetAdapter(Adapter adapter)
        {
            _adapter?.Lists.Remove(this);
            _adapter = adapter;
            adapter?.Lists.Add(this);
            RequestLayout();
        }

        public Adapter GetAdapter() => _adapter;

        public void SetLayoutManager(LayoutManager layout)
        {
            _layout = layout;
            RequestLayout();
        }

        public ViewHolder FindViewHolderForAdapterPosition(int position) =>
            position >= 0 && position < _holders.Count ? _holders[position] : null;

        internal void RequestLayout()
        {
            if (Interlocked.Exchange(ref _layoutPending, 1) == 0)
                UiThread.Post(Layout);
        }

        private void Layout()
        {
            Interlocked.Exchange(ref _layoutPending, 0);
            RemoveAllViews();
            _holders.Clear();
            if (_adapter == null || _layout == null)
                return;
            for (int position = 0; position < _adapter.ItemCount; position++)
            {
                int type = _adapter.GetItemViewType(position);
                var holder = _adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
                holder.AdapterPosition = position;
                _adapter.OnBindViewHolder(holder, position);
                _holders.Add(holder);
                AddView(holder.ItemView);
            }
        }

        internal bool Swipe(int position, int direction)
        {
            var holder = FindViewHolderForAdapterPosition(position);
            if (holder == null)
                return false;
            foreach (var helper in TouchHelpers.ToArray())
                if (helper.Swipe(this, holder, direction))
                    return true;
            return false;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal List<RecyclerView> Lists { get; } = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged()
            {
                foreach (var list in Lists.ToArray())
                    list.RequestLayout();
            }

            /// <summary>
            /// Rebuilds every holder in the list, not only the one at the given position as the
            /// library does.
            /// </summary>
            public void NotifyItemChanged(int position) => NotifyDataSetChanged();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            public int AdapterPosition { get; internal set; } = -1;

            public int ItemViewType { get; internal set; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            // reverseLayout is dropped here; the library lays the items out last item first when
            // it is true.
            Orientation = orientation;
        }

        public int Orientation { get; }
    }

    public class ItemTouchHelper : Java.Lang.Object
    {
        public const int Left = 4;
        public const int Right = 8;

        private readonly Callback _callback;
        private RecyclerView _list;

        public ItemTouchHelper(Callback callback)
        {
            _callback = callback;
        }

        public void AttachToRecyclerView(RecyclerView recyclerView)
        {
            _list?.TouchHelpers.Remove(this);
            _list = recyclerView;
            recyclerView?.TouchHelpers.Add(this);
        }

        // The swipe happens when the callback's movement flags allow that direction.
        internal bool Swipe(RecyclerView list, RecyclerView.ViewHolder holder, int direction)
        {
            if (((_callback.GetMovementFlags(list, holder) >> 8) & direction) == 0)
                return false;
            _callback.OnSwiped(holder, direction);
            return true;
        }

        public abstract class Callback : Java.Lang.Object
        {
            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);

            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);

            /// <summary>
            /// Empty here; the library's default moves the item view by dX and dY while it is
            /// swiped or dragged.
            /// </summary>
            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive) { }

            // Swipe directions in bits 8-15, drag directions in bits 16-23.
            public static int MakeMovementFlags(int dragFlags, int swipeFlags) => (dragFlags << 16) | (swipeFlags << 8);
        }
    }
}
