/*
 * Shows consignees as expandable rows in a RecyclerView. Each ConsigneeWithParcel is a parent row,
 * and when it is opened its parcels are spliced into the same flat list right after it as child
 * rows. The flat list _items is the only shared state: ResetData seeds it, parent clicks insert or
 * remove children, and every bind, view-type and swipe call indexes into it by adapter position.
 * Whenever a list is set, one extra empty row is reported past its end. Child taps and swipes on
 * child rows are gated here and forwarded to the view model.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Model;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid.Common;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock.ralrovik;
using LANTATRA.WSCalls.OBC;
using LANTATRA.WSCalls.OBC.ralrovik;
using MvvmCross.Platforms.Android.Binding.Views;
using System.Collections.Generic;
using System.Linq;
using AndroidX.RecyclerView.Widget;

namespace LANTATRA.Mobile.Droid.Views.Adapter
{
    /// <summary>
    /// Implements the touch-helper contracts so a swipe helper can ask which rows may be swiped
    /// left or right and report finished swipes back through OnItemSwipedLeft and
    /// OnItemSwipedRight.
    /// </summary>
    public class DeliveryPickupAdapter : RecyclerView.Adapter, ItemTouchHelperAdapter, ISwipeablePosition
    {
        /// <summary>
        /// Flat display list mixing ConsigneeWithParcel parents and IGenericParcel children. It is
        /// the list object passed to ResetData, so expand and collapse edits change the caller's
        /// list as well.
        /// </summary>
        private List<object> _items;
        private Android.App.Activity _activity;
        /// <summary>
        /// Receives child taps, right and left swipes and parcel or operation handling; child taps
        /// check it for null before use.
        /// </summary>
        private IBaseDeliveryPickupViewModel ViewModel;

        // Hex format color
        private const string Red = "#c5272b";
        private const string Green = "#00d100";
        private const string BlueLight = "#005c97";

        // Drawable for parcel state
        private const int DrawableChecked = Resource.Drawable.CB_Green;
        /// <summary>
        /// Resource ids chosen by GetDrawableFromParcelState; DrawableCross is also the default for
        /// any unmapped MarkType value.
        /// </summary>
        private const int DrawableCross = Resource.Drawable.CB_Red;
        private const int DrawableWarning = Resource.Drawable.ORANGE_EXCLAMATION_MARK_ic_warning_blue_24dp;

        /// <summary>
        /// Only stores the activity used for inflating rows and the view model; ItemCount reports 0
        /// until ResetData supplies a list.
        /// </summary>
        public DeliveryPickupAdapter(Android.App.Activity activity, IBaseDeliveryPickupViewModel vm)
        {
            _activity = activity;
            ViewModel = vm;
        }

        /// <summary>
        /// Replaces the list and expands every consignee already marked IsOpened by inserting its
        /// parcels right after it. The loop runs over the growing list, so inserted entries are
        /// checked on later turns like any other. Parcels already present after an open consignee
        /// would be inserted a second time. Example: [A open with a1, a2; B closed] becomes [A, a1,
        /// a2, B], and ItemCount then reports 5.
        /// </summary>
        public void ResetData(List<object> items)
        {
            // Without setting new data alone with > we will have problem for swipes
            _items = items;

            // Insert child parcel into items according to IsOpened status
            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i] is ConsigneeWithParcel p)
                {
                    if (p.IsOpened)
                        _items.InsertRange(i + 1, p.Parcels);
                }
            }

            NotifyDataSetChanged();
        }

        /// <summary>
        /// Count + 1 makes position Count the extra empty row that GetItemViewType types as Fake;
        /// with 4 items RecyclerView asks for positions 0 to 4. Because RecyclerView only requests
        /// positions below ItemCount, the other methods never see a null list.
        /// </summary>
        public override int ItemCount
        {
            // Sometimes items is null during list processing, these protection are to avoid a crash
            get
            {              
                if (_items == null) return 0;
                return _items.Count + 1; // We need to add 1 to be sure that +1 item is {null} (notre fake line)
            }
        }

        /// <summary>
        /// Fills parent rows with the consignee id, name, city and counter text, and child rows
        /// with the parcel number, weight, state colour, mark icon and flags; the Fake row is left
        /// empty.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position < _items.Count) // Because now the list has maybe more than getCount
            {
                switch (holder.ItemViewType)
                {
                    // The cast relies on GetItemViewType returning Parent only for objects whose
                    // exact type is ConsigneeWithParcel.
                    case (int)ItemType.Parent:
                        ParentViewHolder pHolder = (ParentViewHolder)holder;
                        ConsigneeWithParcel item = (ConsigneeWithParcel)_items[position];
                        
                        pHolder.lblBrand.Text = item.ConsigneeId;
                        pHolder.lblName.Text = item.ConsigneeName;
                        pHolder.lblCity.Text = item.Ville;
                        pHolder.lblNbPackage.Text = item.Compteur;
                        break;
                    case (int)ItemType.Child:
                        ChildViewHolder cHolder = (ChildViewHolder)holder;
                        IGenericParcel child = (IGenericParcel)_items[position];

                        cHolder.lblColis.Text = child.NumeroColisClient;
                        cHolder.lblWeight.Text = child.Poids;

                        // The colour bar follows ColorType and the icon follows MarkType, two
                        // separate state fields on the parcel.
                        cHolder.ctnColor.SetBackgroundColor(GetColorFromParcelState(child));
                        cHolder.imgMark.SetImageResource(GetDrawableFromParcelState(child));

                        // Set visible or invisible according al boolean value
                        cHolder.imgAdr.Visibility = child.isADR ? ViewStates.Visible : ViewStates.Invisible;
                        cHolder.imgUrgentPackage.Visibility = child.UrgentPackage ? ViewStates.Visible : ViewStates.Invisible;

                        // Operation rows overwrite the number set above with TranslateOrDefault
                        // applied to NumeroColisClient (passing "Operation"), followed by the
                        // quantity; for example, a quantity of 3 gives "<text> => 3".
                        if(child.IsOperation)
                        {
                            cHolder.lblColis.Text = $"{child.NumeroColisClient.TranslateOrDefault("Operation")} => {child.Quantity}";
                        }

                        break;
                    case (int)ItemType.Fake:
                        break;
                }
            }
        }

        /// <summary>
        /// Rows below Count are Parent when their exact runtime type is ConsigneeWithParcel and
        /// Child otherwise, and position Count is Fake. Because this uses GetType equality, a
        /// subclass of ConsigneeWithParcel would be typed Child, whereas the swipe methods use is
        /// checks.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position < _items.Count)
            {
                if (_items[position].GetType() == typeof(ConsigneeWithParcel))
                    return (int)ItemType.Parent;
                else
                    return (int)ItemType.Child;
            }
            return (int)ItemType.Fake;
        }

        /// <summary>
        /// Inflates one of three layouts by view type and wires click handlers once per holder. The
        /// handlers read AdapterPosition at click time because a holder is reused across positions
        /// and rows shift when parents expand or collapse.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case (int)ItemType.Fake:
                    var fView = LayoutInflater.From(_activity).Inflate(Resource.Layout.EmptyItem, parent, false);
                    return new FakeViewHolder(fView);
                case (int)ItemType.Parent:
                    var view = LayoutInflater.From(_activity).Inflate(Resource.Layout.ItemDelPick, parent, false);
                    ParentViewHolder pVHolder = new ParentViewHolder(view);
                    pVHolder.ItemView.Click += (sender, ev) =>
                    {
                        int position = pVHolder.AdapterPosition;

                        if (position >= _items.Count) return; // End line of the list
                        if (position < 0) return; // No position to process, crash app if not

                        ConsigneeWithParcel item = (ConsigneeWithParcel)_items[position];
                        if (item != null)
                        {
                            // A closed consignee gets its parcels inserted directly below it; an
                            // open one has them removed.
                            if (!item.IsOpened)
                            {
                                // Insert parcel just under the open conseignee
                                _items.InsertRange(position + 1, item.Parcels);
                                NotifyDataSetChanged();
                                // IsOpened is kept on the consignee so that ResetData can restore
                                // the expansion when the list is rebuilt.
                                item.IsOpened = true;
                            }
                            else
                            {
                                // Find parcel where exist this conseignee number
                                foreach (IGenericParcel parcel in item.Parcels)
                                {
                                    // Matching is by barcode: each parcel removes the first entry
                                    // with that barcode found anywhere in the whole list, not only
                                    // among the rows under this consignee.
                                    var parcelToRemove = _items.Find(x => x is IGenericParcel && ((IGenericParcel)x).barcode == parcel.barcode);
                                    if (parcelToRemove != null)
                                        _items.Remove(parcelToRemove);
                                }

                                NotifyDataSetChanged();
                                item.IsOpened = false;
                            }
                        }
                    };

                    return pVHolder;
                case (int)ItemType.Child:
                    var cView = LayoutInflater.From(_activity).Inflate(Resource.Layout.ItemDelPickChild, parent, false);
                    ChildViewHolder cVHolder = new ChildViewHolder(cView);
                    // Child taps hand the tapped parcel to ScanModeVM.OnItemClicked, using the
                    // same position guards as parent clicks.
                    cVHolder.ItemView.Click += async (sender, ev) =>
                    {
                        int position = cVHolder.AdapterPosition;
                        if (position >= _items.Count) return; // End line of the list
                        if (position < 0) return; // No position to process, crash app if not

                        IGenericParcel item = (IGenericParcel)_items[position];
                        if (ViewModel != null)
                        {
                            await ViewModel.ScanModeVM.OnItemClicked(item);
                        }
                    };

                    return cVHolder;
                // Any other view type gets a child layout with no click handler.
                default:
                    var defView = LayoutInflater.From(_activity).Inflate(Resource.Layout.ItemDelPickChild, parent, false);
                    return new ChildViewHolder(defView);
            }
        }

        #region Threading gestures

        /// <summary>
        /// A right swipe is allowed only on child rows not yet Done; parent rows and the Fake row
        /// at Count return false.
        /// </summary>
        public bool CanSwipeRight(int position)
        {
            if (position >= _items.Count) return false;   // Protection from nulls
            if (_items[position] is ConsigneeWithParcel) return false; // test for no parent line

            var parcelMark = _items[position] as IGenericParcel;
            return !parcelMark.Done;
        }

        /// <summary>
        /// A left swipe, which leads to SwipeForAnomaly, requires a child row that is not an
        /// OperationInfo, an anomaly config for the current site's canal code, and a parcel that is
        /// already Done; otherwise the result is false.
        /// </summary>
        public bool CanSwipeLeft(int position)
        {
            if (position >= _items.Count) return false;   // Protection from nulls
            if (_items[position] is ConsigneeWithParcel) return false; // test for no parent line

            var parcelAno = _items[position] as IGenericParcel;

            if (!(parcelAno is OperationInfo))
            {
                // The canal code is the first two characters of the current site id, so "AB123"
                // gives "AB"; Substring throws if the id has fewer than two characters.
                string canalCode = WSContextOBC.Instance.CurrentSite.id.Substring(0, 2);
                if (AssistantParcelConfig.HasConfigAnoOnOBC(canalCode))
                {
                    return parcelAno.Done;
                }
            }

            return false;
        }

        /// <summary>
        /// Hands the row's parcel to SwipeForAnomaly, after the same bounds and parent-row checks
        /// as CanSwipeLeft.
        /// </summary>
        public void OnItemSwipedLeft(int position)
        {
            if (position >= _items.Count) return;   // Protection from nulls
            if (_items[position] is ConsigneeWithParcel) return; // test for no parent line
            ViewModel.SwipeForAnomaly((IGenericParcel)_items[position]);
        }

        /// <summary>
        /// A Parcel goes through HandleParcel with its barcode and force set; any other
        /// IGenericParcel goes through HandleOperation with force set.
        /// </summary>
        public async void OnItemSwipedRight(int position)
        {
            if (position >= _items.Count) return;   // Protection from nulls
            if (_items[position] is ConsigneeWithParcel) return; // test for no parent line

            var parcelMark = _items[position] as IGenericParcel;
            if (parcelMark is Parcel)
            {
                await ViewModel.HandleParcel(parcelMark.barcode,null, parcelMark, force: true);
            }
            else
            {
                await ViewModel.HandleOperation(parcelMark, force: true);
            }
        }

        #endregion

        #region Action in Adapter

        /// <summary>
        /// Maps ColorType to the row's colour bar: Loaded gives Green, LoadedWithAnomaly gives Red,
        /// and None or any unlisted state gives BlueLight.
        /// </summary>
        static Color GetColorFromParcelState(IGenericParcel parcel)
        {
            string colorformat = BlueLight;
            switch (parcel.ColorType)
            {
                case DeliveryState.None:
                    colorformat = BlueLight;
                    break;
                case DeliveryState.Loaded:
                    colorformat = Green;
                    break;
                case DeliveryState.LoadedWithAnomaly:
                    colorformat = Red;
                    break;
            }

            return Color.ParseColor(colorformat);
        }

        /// <summary>
        /// Applies the same mapping as GetColorFromParcelState but returns the hex string instead
        /// of a parsed Color.
        /// </summary>
        static string GetStringColorFromParcelState(IGenericParcel parcel)
        {
            string colorformat = BlueLight;
            switch (parcel.ColorType)
            {
                case DeliveryState.None:
                    colorformat = BlueLight;
                    break;
                case DeliveryState.Loaded:
                    colorformat = Green;
                    break;
                case DeliveryState.LoadedWithAnomaly:
                    colorformat = Red;
                    break;
            }

            return colorformat;
        }

        /// <summary>
        /// Maps MarkType to the state icon: Loaded gives DrawableChecked, LoadedWithAnomaly gives
        /// DrawableWarning, and None or any unlisted state gives DrawableCross.
        /// </summary>
        static int GetDrawableFromParcelState(IGenericParcel parcel)
        {
            int drawableId = DrawableCross;
            switch (parcel.MarkType)
            {
                case DeliveryState.None:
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
        /// Explicit ItemTouchHelperAdapter member that forwards to RecyclerView's
        /// NotifyItemChanged, so the touch helper can have a single row rebound.
        /// </summary>
        void ItemTouchHelperAdapter.NotifyItemChanged(int position)
        {
            NotifyItemChanged(position);
        }

        #region [Holders]

        /// <summary>
        /// Holder for the extra row past the end of the list; it keeps no views because nothing is
        /// bound to it.
        /// </summary>
        public class FakeViewHolder : RecyclerView.ViewHolder
        {
            public FakeViewHolder(View itemView) : base(itemView)
            {
            }
        }

        /// <summary>
        /// Looks up the parent row's views from ItemDelPick once, at creation, so binding does not
        /// repeat FindViewById calls.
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
                imgWarehouse = (ImageView)itemView.FindViewById(Resource.Id.imageViewWarehouse);
                lblBrand = (TextView)itemView.FindViewById(Resource.Id.textViewBrand);
                lblName = (TextView)itemView.FindViewById(Resource.Id.textViewName);
                lblCity = (TextView)itemView.FindViewById(Resource.Id.textViewCity);
                lblNbPackage = (TextView)itemView.FindViewById(Resource.Id.textViewNbPackage);
            }

        }

        /// <summary>
        /// Caches the child row views from ItemDelPickChild; ctnColor is a plain View because only
        /// its background colour is set.
        /// </summary>
        public class ChildViewHolder : RecyclerView.ViewHolder
        {
            public View ctnColor;
            public ImageView imgMark;
            public TextView lblColis;
            public TextView lblWeight;
            public ImageView imgUrgentPackage;
            public ImageView imgAdr;

            public ChildViewHolder(View itemView) : base(itemView)
            {
                ctnColor = itemView.FindViewById(Resource.Id.StateColor);
                imgMark = (ImageView)itemView.FindViewById(Resource.Id.CbEtat);
                imgUrgentPackage = (ImageView)itemView.FindViewById(Resource.Id.imgUrgentPackage);
                imgAdr = (ImageView)itemView.FindViewById(Resource.Id.imgAdr);

                lblColis = (TextView)itemView.FindViewById(Resource.Id.txtNum);
                lblWeight = (TextView)itemView.FindViewById(Resource.Id.txtPoids);
            }

        }

        #endregion
    }
}
