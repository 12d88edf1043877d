// Stand-in for MvvmCross's recycler view (not served here), on the AndroidX one: its items (ItemsSource, set by whoever
// binds the list, the host here) get one MvxRecyclerViewHolder each, built from the item template (local:MvxItemTemplate)
// with the item as DataContext; a list that tells its changes is shown again after each.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidRecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    public class MvxRecyclerView : AndroidRecyclerView
    {
        IEnumerable _itemsSource;

        public MvxRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            ItemTemplateId = attrs?.GetAttributeResourceValue(null, "MvxItemTemplate", 0) ?? 0;
            SetLayoutManager(new LinearLayoutManager(context));
        }

        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (_itemsSource is INotifyCollectionChanged old)
                    old.CollectionChanged -= OnItemsChanged;
                _itemsSource = value;
                if (value is INotifyCollectionChanged items)
                    items.CollectionChanged += OnItemsChanged;
                SetAdapter(new ItemsAdapter(this));
            }
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => GetAdapter()?.NotifyDataSetChanged();

        sealed class ItemsAdapter : Adapter
        {
            readonly MvxRecyclerView _list;

            internal ItemsAdapter(MvxRecyclerView list)
            {
                _list = list;
            }

            public override int ItemCount => _list.ItemsSource?.Cast<object>().Count() ?? 0;

            public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => new MvxRecyclerViewHolder(_list.ItemTemplateId == 0
                ? new FrameLayout(parent.Context)
                : LayoutInflater.From(parent.Context).Inflate(_list.ItemTemplateId, parent, false));

            public override void OnBindViewHolder(ViewHolder holder, int position)
                => ((MvxRecyclerViewHolder)holder).DataContext = _list.ItemsSource.Cast<object>().ElementAt(position);
        }
    }

    public class MvxRecyclerViewHolder : AndroidRecyclerView.ViewHolder
    {
        public MvxRecyclerViewHolder(View itemView) : base(itemView) { }

        public object DataContext { get; set; }
    }
}
