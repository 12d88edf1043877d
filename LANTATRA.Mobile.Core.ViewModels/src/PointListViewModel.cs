/*
 * Lists the stops of the current trip, which is held in WSContextOBC, and lets the driver open one
 * by tapping it or by scanning a barcode. A tour can be closed only when the trip reports it is
 * complete. PointListViewModel builds its toolbar, scan-mode and camera-mode child view models
 * lazily and passes itself to both children. Every selection path first stores the chosen
 * TripPoint in WSContextOBC.Instance.CurrentTripPoint, then navigates to PointDetailViewModel,
 * passing only how the site was identified. The counters read tripPoints live, while the scan-mode
 * list is a sorted snapshot taken in Initialize.
 */
using LANTATRA.Entity;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.ViewModels.Common;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TYPE_IDENTIFICATION_SITE = LANTATRA.Legacy.TYPE_IDENTIFICATION_SITE;

namespace LANTATRA.Mobile.Core.ViewModels
{
  using System.Collections.Generic;
  using Interface;
  using WSCalls.OBC;
  using WSCalls.OBC.ralrovik;

  public class PointListViewModel : ToolbaredScaneableViewModel<PointListViewModel.ScanModeViewModel, PointListViewModel.CameraModeViewModel, PointListViewModel>
  {
    private ScanModeViewModel _scanmodevm;
    private CameraModeViewModel _cameramodevm;
    /// <summary>
    /// Becomes true before the sync dialog is opened, so only the first ViewAppearing shows it;
    /// Ready sets it again when the dialog calls back.
    /// </summary>
    private bool syncDone = false;

    public PointListViewModel(IDrawableHelper drawableHelper) : base(drawableHelper)
    {
    }

    /// <summary>
    /// Built once from the trip that is current on first access, so later changes to CurrentTrip do
    /// not update these titles.
    /// </summary>
    public override IToolbarViewModel ToolbarVM => _toolbarVM = _toolbarVM ?? new ToolbarViewModel()
    {
      Title1 = WSContextOBC.Instance.CurrentTrip.tripFileNo,
      Title2 = WSContextOBC.Instance.CurrentTrip.tripProgramId
    };

    public override ScanModeViewModel ScanModeVM => _scanmodevm ?? (_scanmodevm = new ScanModeViewModel(this));

    public override CameraModeViewModel CameraModeVM => _cameramodevm ?? (_cameramodevm = new CameraModeViewModel(this));


    public int Total => WSContextOBC.Instance.CurrentTrip.tripPoints.Length;
    public int Todo => WSContextOBC.Instance.CurrentTrip.tripPoints.Count(a => a.IsDone == false);
    public int Done => WSContextOBC.Instance.CurrentTrip.tripPoints.Count(a => a.IsDone == true);
    /// <summary>
    /// Depends on the scan-mode toggle: with 10 points of which 7 are done, it shows "3" when
    /// ShowRemaining is set and "7/10" otherwise.
    /// </summary>
    public string Compteur => ScanModeVM.ShowRemaining ? Todo.ToString() : $"{Done}/{Total}";

    /// <summary>
    /// For each point in trip order, matching tries the regroup code first, then a parcel held by
    /// the point, then each operation's waybill, depot code and TPA id. The first match selects
    /// that point and stops the search. The base handler always runs afterwards, and the result is
    /// always Silent.
    /// </summary>
    public override async Task<ScanResult> OnAnalysedBarCode(string barcode, EntityCABConfiguration.CAB_TYPE cabType)
    {
      // Asterisks are stripped before any comparison, so "*ABC123*" is matched as "ABC123".
      barcode = barcode.Replace("*", "");
      bool trouve = false;
      // The parcel is looked up once before the loop; a null result skips the parcel test for
      // every point.
      var parcel = WSContextOBC.Instance.CurrentTrip.FindParcel(barcode);
      foreach (var pt in WSContextOBC.Instance.CurrentTrip.tripPoints)
      {
        if (pt is null)
          continue;

        // CodeBarre Regroup
        if (string.Compare(pt.TripPointRegroup, barcode) == 0)
        {
          await selectSite(pt, TYPE_IDENTIFICATION_SITE.TRIPPOINT);
          trouve = true;
          break;
        }

        // CodeBarre parcel
        if (parcel != null && (pt.HasDCParcel(parcel.parcelKey.Value) || pt.HasPickingParcel(parcel.parcelKey.Value)))
        {
          await selectSite(pt, TYPE_IDENTIFICATION_SITE.PARCEL);
          trouve = true;
          break;
        }

        if (pt.pointOperations is null)
          continue;
        foreach (var operation in pt.pointOperations)
        {
          if (operation is null)
            continue;

          // CodeBarre Operation
          if (string.Compare(operation.operationWbNo, barcode) == 0 || (!string.IsNullOrEmpty(operation.operationWbNo) && barcode.StartsWith(operation.operationWbNo)))
          {
            await selectSite(pt, TYPE_IDENTIFICATION_SITE.OPERATION);
            trouve = true;
            break;
          }

          // CodeBarre Depot
          else if (string.Compare(operation.depotCode, barcode) == 0)
          {
            await selectSite(pt, TYPE_IDENTIFICATION_SITE.DEPOT);
            trouve = true;
            break;
          }

          // CodeBarre TPA
          else if (string.Compare(operation.tpaId, barcode) == 0)
          {
            await selectSite(pt, TYPE_IDENTIFICATION_SITE.TRIPPOINT);
            trouve = true;
            break;
          }

        }
        // The break inside the operations loop leaves only that loop; this check carries it out of
        // the loop over points.
        if (trouve)
          break;
      }
      // Runs with the cleaned barcode after any navigation triggered by a match.
      await base.OnAnalysedBarCode(barcode, cabType);
      if (!trouve)
      {
        await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(new Acr.UserDialogs.AlertConfig() { Message = TraductionHelper.TranslateOrDefault("SITENOTFOUND", "Site not found"), OkText = BTN_OK });
      }
      return ScanResult.Silent;
    }

    /// <summary>
    /// The point travels through the shared context rather than as a navigation parameter, so it
    /// has to be stored before Navigate is called.
    /// </summary>
    private async Task selectSite(TripPoint pt, TYPE_IDENTIFICATION_SITE type_identification_site)
    {
      WSContextOBC.Instance.CurrentTripPoint = pt;
      await Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<PointDetailViewModel, TYPE_IDENTIFICATION_SITE>(type_identification_site);
    }

    /// <summary>
    /// The scan-mode snapshot and sort are built before the base initialization runs.
    /// </summary>
    override public async Task Initialize()
    {
      await ScanModeVM.Initialize();
      await base.Initialize();
    }

    public void Ready()
    {
      syncDone = true;
    }

    public override void ViewAppearing()
    {
      if (!syncDone)
      {
        syncDone = true;
        // The dialog receives a callback that marks the sync as done on this view model.
        Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<HarmonieSyncDialogViewModel, Action>(() => Ready());
      }

      base.ViewAppearing();
    }

    public class ScanModeViewModel : BaseScanModeViewModel<PointListViewModel>
    {
      private MvxAsyncCommand<TripPoint> _itemclickedcommand;
      public ObservableCollection<TripPoint> AllItems { get; set; } = new ObservableCollection<TripPoint>();


      public ScanModeViewModel(PointListViewModel parentvm) : base(parentvm)
      {
      }

      public MvxAsyncCommand<TripPoint> ItemClickedCommand => _itemclickedcommand ?? (_itemclickedcommand = new MvxAsyncCommand<TripPoint>(OnItemClicked));

      private async Task OnItemClicked(TripPoint selection)
      {
        WSContextOBC.Instance.CurrentTripPoint = selection;
        await Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<PointDetailViewModel, TYPE_IDENTIFICATION_SITE>(TYPE_IDENTIFICATION_SITE.MANUAL);
      }

      private MvxAsyncCommand _validatecommand;
      public MvxAsyncCommand ValidateCommand
      {
        get { return _validatecommand ?? (_validatecommand = new MvxAsyncCommand(Validate)); }
      }
      /// <summary>
      /// If the trip is incomplete, an alert shows the number of points still to complete,
      /// formatted into the translated text; if that text has bad placeholders, the unformatted
      /// text is shown instead. Otherwise the user confirms before navigating to EndTripViewModel.
      /// </summary>
      private async Task Validate()
      {
        if (WSContextOBC.Instance.CurrentTrip.IsComplete() == false)
        {
          string msg = TraductionHelper.TranslateOrDefault("CLOSEUNFINISHEDSITE");
          try
          {
            msg = string.Format(msg, WSContextOBC.Instance.CurrentTrip.NumberToComplete());
          }
          catch (FormatException ex)
          {
            LANTATRA.Logger.LogHelper.Error("ERR", ex);
            msg = TraductionHelper.TranslateOrDefault("CLOSEUNFINISHEDSITE");
          }
          await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(new Acr.UserDialogs.AlertConfig() { Message = msg, OkText = ParentVM.BTN_OK });
          return;
        }
        if (await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("MILKRUNSITEENDTOUR")))
          await Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<EndTripViewModel>();
      }

      public string MilkRunCompletedLbl => TraductionHelper.TranslateOrDefault("MILKRUN_COMPLETED", "End of tour").ToUpperInvariant();

      public string RemainingLbl => TraductionHelper.TranslateOrDefault("REMAINING_LBL", "Remaining");

      private bool _showRemaining = true;
      /// <summary>
      /// The setter also raises ListeItems and the parent's Compteur, so the filtered list and the
      /// counter refresh together with the toggle.
      /// </summary>
      public bool ShowRemaining
      {
        get { return _showRemaining; }
        set
        {
          SetProperty(ref _showRemaining, value);
          RaisePropertyChanged(nameof(ListeItems));
          ParentVM.RaisePropertyChanged(nameof(ParentVM.Compteur));
        }
      }

      /// <summary>
      /// When filtering, every read builds a new collection of points that are not done; adding to
      /// or removing from it never changes AllItems.
      /// </summary>
      public ObservableCollection<TripPoint> ListeItems
      {
        get
        {
          if (ShowRemaining == false)
            return AllItems;
          ObservableCollection<TripPoint> liste = new ObservableCollection<TripPoint>();
          foreach (TripPoint item in AllItems)
          {
            if (item.IsDone == false)
              liste.Add(item);
          }
          return liste;
        }
      }

      public override Task Initialize()
      {
        List<TripPoint> listIntermed = new List<TripPoint>(WSContextOBC.Instance.CurrentTrip.tripPoints);
        // The comparison puts points that are neither done nor partial first, then partial points,
        // then done points. List.Sort is not stable, so points that compare equal may not keep
        // their trip order.
        listIntermed.Sort((TripPoint a, TripPoint b) =>
             {
               if ((a.IsDone && b.IsDone) || (a.IsPartial && b.IsPartial) || (a.IsDone == false && b.IsDone == false && a.IsPartial == b.IsPartial))
                 return 0;
               if (a.IsDone)
                 return 1;
               else if (b.IsDone)
                 return -1;
               if (a.IsPartial)
                 return 1;

               else if (b.IsPartial)
                 return -1;
               throw new NotSupportedException();
             });
        // Replaces the collection instead of filling the existing one, so bindings see the new
        // list only through later reads such as ListeItems.
        AllItems = new ObservableCollection<TripPoint>(listIntermed);
        return base.Initialize();
      }
    }

    public class CameraModeViewModel : BaseCameraModeViewModel<PointListViewModel>
    {
      private MvxAsyncCommand<TripPoint> _itemclickedcommand;

      public CameraModeViewModel(PointListViewModel parentvm) : base(parentvm)
      {
      }

      /// <summary>
      /// Camera mode opens a point the same way a tap does in scan mode, marking the identification
      /// as MANUAL.
      /// </summary>
      public MvxAsyncCommand<TripPoint> ItemClickedCommand => _itemclickedcommand ?? (_itemclickedcommand = new MvxAsyncCommand<TripPoint>(OnItemClicked));

      private async Task OnItemClicked(TripPoint selection)
      {
        WSContextOBC.Instance.CurrentTripPoint = selection;
        await Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<PointDetailViewModel, TYPE_IDENTIFICATION_SITE>(TYPE_IDENTIFICATION_SITE.MANUAL);
      }
    }
  }
}
