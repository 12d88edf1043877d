/*
 * RecyclerView adapter for one flat list that mixes consignee header rows (ConsigneeWithParcel)
 * with their parcel rows (IGenericParcel). An opened header's parcels sit directly after it in the
 * list. Tapping a header inserts or removes those parcels, and each change refreshes the whole
 * list. ItemCount is one more than the list size, and that extra last position shows a placeholder
 * view. Clicks and swipes on parcel rows are passed to the ISwipenDetailParcel view model. A row's
 * colour and mark icon come from the parcel's ColorType and MarkType.
 */
using System.Collections.Generic;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using LANTATRA.Droid.Views;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Droid.Common;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock.ralrovik;

using AndroidX.RecyclerView.Widget;

namespace LANTATRA.Mobile.Droid.Views.Adapter
{
    public class ParcelListAdapter : RecyclerView.Adapter, ItemTouchHelperAdapter, ISwipeablePosition
    {
        #region Variables

        /// <summary>
        /// Holds the list given to resetData itself, not a copy. Expanding and collapsing change
        /// the caller's list instance.
        /// </summary>
        private List<object> _items;
        private Android.App.Activity _activity;

        private ISwipenDetailParcel ViewModel;

        #region Colors

        private const string Red = "#c5272b";
        private const string Green = "#00d100";
        private const string BlueLight = "#005c97";

        #endregion

        #region Drawable

        private const int DrawableChecked = Resource.Drawable.icon_checked;
        private const int DrawableCross = Resource.Drawable.icon_cross;
        private const int DrawableWarning = Resource.Drawable.icon_warning;

        #endregion

        #endregion

        #region Constructions

        public ParcelListAdapter(Activity activity, ISwipenDetailParcel vm)
        {
            _activity = activity;
            ViewModel = vm;
        }

        /// <summary>
        /// Expands every header already marked IsOpened by inserting its parcels right after it.
        /// For example, [A(open, a1, a2), B] becomes [A, a1, a2, B]. The loop re-reads Count on
        /// each pass, so the inserted parcels are visited too, but skipped because they are not
        /// headers.
        /// </summary>
        public void resetData(List<object> items)
        {
            _items = items;

            //Reset Data
            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i] is ConsigneeWithParcel c)
                {
                    if (c.IsOpened)
                        _items.InsertRange(i + 1, c.Parcels);
                }
            }
            NotifyDataSetChanged();
        }
        #endregion

        /// <summary>
        /// Returns 0 until resetData is called. After that it returns one extra position, which
        /// GetItemViewType reports as -1 and which is bound to FakeViewHolder.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (_items == null)
                    return 0;

                return _items.Count + 1;
            }
        }

        /// <summary>
        /// The trailing extra position (position == _items.Count) is left unbound. Otherwise the
        /// holder is cast according to the view type computed for this position.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position < _items.Count)
            {
                switch (holder.ItemViewType)
                {
                    case RecyclerViewItemTile.Parent:
                        var itemParentVh = (ParentViewHolder) holder;
                        var itemParent = (ConsigneeWithParcel) _items[position];
                        itemParentVh.lblBrand.Text = itemParent.ConsigneeId;
                        itemParentVh.lblName.Text = itemParent.ConsigneeName;
                        itemParentVh.lblCity.Text = itemParent.Ville;
                        itemParentVh.lblNbPackage.Text = itemParent.Compteur;
                        break;
                    case RecyclerViewItemTile.Child:
                        var itemVh = (ChildViewHolder) holder;
                        var item = _items[position] as IGenericParcel;
                        itemVh.lblWeight.Text = item.Poids;
                        itemVh.ctnColor.SetBackgroundColor(GetColorFromParcelState(item));
                        itemVh.imgMark.SetImageResource(GetDrawableFromParcelState(item));
                        itemVh.imgAdr.Visibility = item.isADR ? ViewStates.Visible : ViewStates.Invisible;
                        itemVh.imgHasInfo.Visibility = item.HasInfoColis ? ViewStates.Visible : ViewStates.Invisible;
                        itemVh.imgUrgentPackage.Visibility = item.UrgentPackage ? ViewStates.Visible : ViewStates.Invisible;

                        itemVh.lblColis.Text = item.NumeroColisClient;
                        // For an operation, the label becomes the translated parcel number (or
                        // "Operation" as the default), followed by " => " and its huQty.
                        var op = _items[position] as OperationInfo;
                        if (op != null)
                        {
                            itemVh.lblColis.Text = $"{Core.Common.TraductionHelper.TranslateOrDefault(item.NumeroColisClient, "Operation")} => {op.huQty}";
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Compares the exact runtime type, so only ConsigneeWithParcel itself counts as a header.
        /// Every other item is a child, and the position past the end is -1.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            int type = -1;// "UnKnow";
            if (position < _items.Count)
            {
                if (_items[position].GetType() == typeof(ConsigneeWithParcel))
                {
                    type = RecyclerViewItemTile.Parent;// "Parent";
                }
                else
                {
                    type = RecyclerViewItemTile.Child;// "Parcel";
                }
            }

            return type;
        }

        /// <summary>
        /// Type -1 inflates the placeholder layout. Parent and child holders get click handlers.
        /// Any other type falls back to a child layout without a handler.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder vh;
            View itemView;
            switch (viewType)
            {
                case -1://UnKnow
                    itemView = LayoutInflater.From(_activity).Inflate(Resource.Layout.item_parcellist_fake, parent, false);
                    vh = new FakeViewHolder(itemView);
                    break;
                case RecyclerViewItemTile.Parent:
                    itemView = LayoutInflater.From(_activity).Inflate(Resource.Layout.item_parcellist_header, parent, false);
                    var pVHolder = new ParentViewHolder(itemView);
                    pVHolder.ItemView.Click += (sender, ev) =>
                    {
                        // AdapterPosition is read at click time because a holder is reused across
                        // positions. The bounds check ignores stale or removed positions.
                        int index = pVHolder.AdapterPosition;

                        if (index >= _items.Count || index < 0)
                            return;

                        var clSelected = (ConsigneeWithParcel) _items[index];
                        if (clSelected != null)
                        {
                            if (!clSelected.IsOpened)
                            {
                                // Expanding inserts the header's parcels right after it, refreshes
                                // the list, and then marks the header open.
                                _items.InsertRange(index + 1, clSelected.Parcels);
                                NotifyDataSetChanged();
                                clSelected.IsOpened = true;
                            }
                            else
                            {
                                foreach (var parcel in clSelected.Parcels)
                                {
                                    // Collapsing removes, for each parcel, the first list entry
                                    // with the same barcode. Matching is by barcode, not by
                                    // reference.
                                    var pSelected = _items.Find(p => p is IGenericParcel && ((IGenericParcel) p).barcode == parcel.barcode);
                                    if (pSelected != null)
                                        _items.Remove(pSelected);
                                }
                                NotifyDataSetChanged();
                                clSelected.IsOpened = false;
                            }
                        }
                    };

                    vh = pVHolder;
                    break;
                case RecyclerViewItemTile.Child:
                    itemView = LayoutInflater.From(_activity).Inflate(Resource.Layout.item_parcellist_child, parent, false);
                    var cVHolder = new ChildViewHolder(itemView);
                    // The handler is async and awaits the view model's OnItemClicked. The adapter
                    // itself is not refreshed afterwards.
                    cVHolder.ItemView.Click += async (sender, ev) =>
                    {
                        int index = cVHolder.AdapterPosition;

                        if (index >= _items.Count || index < 0)
                            return;

                        var parcelSelected = (IGenericParcel) _items[index];
                        if (ViewModel != null)
                            await ViewModel.OnItemClicked(parcelSelected);
                    };
                    vh = cVHolder;
                    break;
                default:
                    itemView = LayoutInflater.From(_activity).Inflate(Resource.Layout.item_parcellist_child, parent, false);
                    vh = new ChildViewHolder(itemView);
                    break;
            }

            return vh;
        }

        /// <summary>
        /// A right swipe is allowed only on parcels that are not Done. Headers and the trailing
        /// position return false.
        /// </summary>
        public bool CanSwipeRight(int position)
        {
            if (position >= _items.Count || _items[position] is ConsigneeWithParcel)
                return false;//no swipe function on header

            var parcel = _items[position] as IGenericParcel;
            return !parcel.Done;
        }

        /// <summary>
        /// A left swipe is allowed only on Done parcels that are not OperationInfo.
        /// </summary>
        public bool CanSwipeLeft(int position)
        {
            if (position >= _items.Count || _items[position] is ConsigneeWithParcel)
                return false;//no swipe function on header

            var parcel = _items[position] as IGenericParcel;
            return !(parcel is OperationInfo) && parcel.Done;
        }

        /// <summary>
        /// A left swipe reports the parcel to the view model as an anomaly. Operations are ignored.
        /// </summary>
        public void OnItemSwipedLeft(int position)
        {
            if (position >= _items.Count || _items[position] is ConsigneeWithParcel)
                return;//no swipe function on header

            var parcel = _items[position] as IGenericParcel;
            if (!(parcel is OperationInfo))
                ViewModel.SwipeForAnomaly(parcel);
        }

        /// <summary>
        /// Every child that is not a ParcelInfo is cast to OperationInfo. Any other IGenericParcel
        /// type would throw InvalidCastException here.
        /// </summary>
        public void OnItemSwipedRight(int position)
        {
            if (position >= _items.Count || _items[position] is ConsigneeWithParcel)
                return;//no swipe function on header

            var parcel = _items[position] as IGenericParcel;
            if (parcel is ParcelInfo)
                HandleParcel((ParcelInfo) parcel);
            else
                HandleOperation((OperationInfo) parcel);
        }

        /// <summary>
        /// Async void, so the swipe callback returns at once. The whole list is refreshed after the
        /// view model has finished handling the barcode.
        /// </summary>
        public async void HandleParcel(ParcelInfo parcelInfo)
        {
            await ViewModel.HandleParcel(parcelInfo.barcode, null, parcelInfo);
            NotifyDataSetChanged();
        }

        public async void HandleOperation(OperationInfo operationInfo)
        {
            await ViewModel.HandleOperation(operationInfo);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Returns an empty string for a header, and the parcel's colour as a "#rrggbb" string
        /// otherwise, using the same mapping as GetColorFromParcelState.
        /// </summary>
        public string getParcelColor(int position)
        {
            if (_items[position] is ConsigneeWithParcel)
                return string.Empty;

            return GetStringColorFromParcelState((IGenericParcel) _items[position]);
        }


        #region Generic

        /// <summary>
        /// Maps ToLoad to BlueLight, Loaded to Green and LoadedWithAnomaly to Red. Any other state
        /// keeps BlueLight.
        /// </summary>
        private static Color GetColorFromParcelState(IGenericParcel parcel)
        {
            string colorformat = BlueLight;

            switch (parcel.ColorType)
            {
                case DeliveryState.ToLoad:
                    colorformat = BlueLight;
                    break;
                case DeliveryState.Loaded:
                    colorformat = Green;
                    break;
                case DeliveryState.LoadedWithAnomaly:
                    colorformat = Red;
                    break;
            }

            return Android.Graphics.Color.ParseColor(colorformat);
        }

        private static string GetStringColorFromParcelState(IGenericParcel parcel)
        {
            string mColor = BlueLight;
            switch (parcel.ColorType)
            {
                case DeliveryState.ToLoad:
                    mColor = BlueLight;
                    break;
                case DeliveryState.Loaded:
                    mColor = Green;
                    break;
                case DeliveryState.LoadedWithAnomaly:
                    mColor = Red;
                    break;
            }

            return mColor;
        }

        /// <summary>
        /// Uses MarkType, not ColorType, so a row's icon and colour can reflect different states.
        /// Any other state shows the cross icon.
        /// </summary>
        private static int GetDrawableFromParcelState(IGenericParcel parcel)
        {
            int drawableId = DrawableCross;
            switch (parcel.MarkType)
            {
                case DeliveryState.ToLoad:
                    drawableId = DrawableCross;
                    break;
                case DeliveryState.Loaded:
                    drawableId = DrawableChecked;
                    break;
                case DeliveryState.LoadedWithAnomaly:
                    drawableId = DrawableWarning;
                    break;
            }

            return drawableId;
        }

        #endregion

        /// <summary>
        /// Explicit ItemTouchHelperAdapter member that forwards to
        /// RecyclerView.Adapter.NotifyItemChanged for a single row.
        /// </summary>
        void ItemTouchHelperAdapter.NotifyItemChanged(int position) => NotifyItemChanged(position);


        #region view holder

        /// <summary>
        /// Holder for the extra trailing position, which uses the item_parcellist_fake layout and
        /// binds no data.
        /// </summary>
        public class FakeViewHolder : RecyclerView.ViewHolder
        {
            public FakeViewHolder(View itemView) : base(itemView)
            {
            }
        }

        /// <summary>
        /// Holds the views of a consignee header row. They are looked up once, when the holder is
        /// created.
        /// </summary>
        public class ParentViewHolder : RecyclerView.ViewHolder
        {
            public ImageView imgWarehouse;
            public TextView lblBrand;
            public TextView lblName;
            public TextView lblCity;
            public TextView lblNbPackage;

            public ParentViewHolder(View itemView) : base(itemView)
            {
                imgWarehouse = itemView.FindViewById<ImageView>(Resource.Id.imgWarehouse);
                lblBrand = itemView.FindViewById<TextView>(Resource.Id.lblBrand);
                lblName = itemView.FindViewById<TextView>(Resource.Id.lblName);
                lblCity = itemView.FindViewById<TextView>(Resource.Id.lblCity);
                lblNbPackage = itemView.FindViewById<TextView>(Resource.Id.lblNbPackage);
            }
        }

        /// <summary>
        /// item
        /// </summary>
        public class ChildViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Its background colour is set on each bind from the parcel's ColorType.
            /// </summary>
            public View ctnColor;
            public ImageView imgMark;
            public TextView lblColis;
            public TextView lblWeight;
            public ImageView imgUrgentPackage;
            public ImageView imgAdr;
            public ImageView imgHasInfo;

            public ChildViewHolder(View itemView) : base(itemView)
            {
                ctnColor = itemView.FindViewById(Resource.Id.ctnColor);
                imgMark = itemView.FindViewById<ImageView>(Resource.Id.imgMark);
                imgUrgentPackage = itemView.FindViewById<ImageView>(Resource.Id.imgUrgentPackage);
                imgAdr = itemView.FindViewById<ImageView>(Resource.Id.imgAdr);
                imgHasInfo = itemView.FindViewById<ImageView>(Resource.Id.imgHasInfo);
                lblColis = itemView.FindViewById<TextView>(Resource.Id.lblColis);
                lblWeight = itemView.FindViewById<TextView>(Resource.Id.lblWeight);
            }
        }
        #endregion

    }
}
