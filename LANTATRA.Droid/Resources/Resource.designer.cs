// Resource ids of the app, written by hand in step with Resources/ (what aapt would generate). Namespace LANTATRA: every
// namespace of the app that names Resource (LANTATRA.Droid.*, LANTATRA.Mobile.Droid.*, LANTATRA.Views, LANTATRA.UserDialogExt) sees it.
namespace LANTATRA
{
    public partial class Resource
    {
        public partial class Color
        {
            public const int colorAccent = 0x7F050000;
            public const int colorPrimary = 0x7F050001;
        }

        public partial class Drawable
        {
            public const int CB_Green = 0x7F070000;
            public const int CB_Icon = 0x7F070001;
            public const int CB_Red = 0x7F070002;
            public const int Cash_Icon = 0x7F070003;
            public const int Checkbox = 0x7F070004;
            public const int ClosingScan = 0x7F070005;
            public const int CoDModPay = 0x7F070006;
            public const int Geoloc = 0x7F070007;
            public const int Livraison = 0x7F070008;
            public const int Loading = 0x7F070009;
            public const int LogoEmpty = 0x7F07000A;
            public const int Manifest = 0x7F07000B;
            public const int ORANGE_EXCLAMATION_MARK_ic_warning_blue_24dp = 0x7F07000C;
            public const int Object = 0x7F07000D;
            public const int OpeningScan = 0x7F07000E;
            public const int Parcel = 0x7F07000F;
            public const int ReverseLoading = 0x7F070010;
            public const int Synchro = 0x7F070011;
            public const int Synthese_Affretement = 0x7F070012;
            public const int Synthese_Livraison_Enlevement_Correspondance = 0x7F070013;
            public const int Synthese_Manifest = 0x7F070014;
            public const int TPA = 0x7F070015;
            public const int Threshold = 0x7F070016;
            public const int Validation_Fin_Tournee = 0x7F070017;
            public const int alert = 0x7F070018;
            public const int arabicflag = 0x7F070019;
            public const int checkbox_actif = 0x7F07001A;
            public const int checkbox_inactif = 0x7F07001B;
            public const int chkatend = 0x7F07001C;
            public const int chkatend_inactif = 0x7F07001D;
            public const int client = 0x7F07001E;
            public const int cod_available = 0x7F07001F;
            public const int cod_not_available = 0x7F070020;
            public const int contact = 0x7F070021;
            public const int czechrepublicflag = 0x7F070022;
            public const int franceflag = 0x7F070023;
            public const int francflag = 0x7F070024;
            public const int germanyflag = 0x7F070025;
            public const int greeceflag = 0x7F070026;
            public const int icon_checked = 0x7F070027;
            public const int icon_cross = 0x7F070028;
            public const int icon_warning = 0x7F070055;
            public const int italyflag = 0x7F070029;
            public const int message = 0x7F07002A;
            public const int messageread = 0x7F07002B;
            public const int modif_border = 0x7F07002C;
            public const int modif_border_maj = 0x7F07002D;
            public const int netherlandsflag = 0x7F07002E;
            public const int portugalflag = 0x7F07002F;
            public const int radiocheck_actif = 0x7F070030;
            public const int radiocheck_inactif = 0x7F070031;
            public const int refr_anim = 0x7F070032;
            public const int send = 0x7F070033;
            public const int sit = 0x7F070034;
            public const int sitas = 0x7F070035;
            public const int site = 0x7F070036;
            public const int slovakiaflag = 0x7F070037;
            public const int spainflag = 0x7F070038;
            public const int ukflag = 0x7F070039;
            public const int linearassoc_actif = 0x7F07003A;
            public const int linearassoc_inactif = 0x7F07003B;
            public const int linearevent_actif = 0x7F07003C;
            public const int linearevent_inactif = 0x7F07003D;
            public const int switchassoc_actif = 0x7F07003E;
            public const int switchassoc_inactif = 0x7F07003F;
            public const int switchevent_actif = 0x7F070040;
            public const int switchevent_inactif = 0x7F070041;
            public const int gears = 0x7F070056;
            public const int help = 0x7F070057;
        }

        public partial class Id
        {
            public const int CbEtat = 0x7F080000;
            public const int LCContainer = 0x7F080001;
            public const int RecepContainer = 0x7F080002;
            public const int StateColor = 0x7F080003;
            public const int camera_feed_yolo = 0x7F080004;
            public const int container = 0x7F080005;
            public const int container_yolo = 0x7F080006;
            public const int ctnColor = 0x7F080007;
            public const int imageViewWarehouse = 0x7F080008;
            public const int imgAdr = 0x7F080009;
            public const int imgHasInfo = 0x7F08000A;
            public const int imgMark = 0x7F08000B;
            public const int imgSync = 0x7F08000C;
            public const int imgUrgentPackage = 0x7F08000D;
            public const int imgWarehouse = 0x7F08000E;
            public const int lblBrand = 0x7F08000F;
            public const int lblCity = 0x7F080010;
            public const int lblColis = 0x7F080011;
            public const int lblName = 0x7F080012;
            public const int lblNbPackage = 0x7F080013;
            public const int lblWeight = 0x7F080014;
            public const int list = 0x7F080015;
            public const int recyclerview = 0x7F080016;
            public const int recyclerviewCamModeColis = 0x7F080017;
            public const int resumebollard = 0x7F080018;
            public const int rv_FilterList = 0x7F080019;
            public const int scan_rv = 0x7F08001A;
            public const int textViewBrand = 0x7F08001B;
            public const int textViewCity = 0x7F08001C;
            public const int textViewName = 0x7F08001D;
            public const int textViewNbPackage = 0x7F08001E;
            public const int txtNum = 0x7F08001F;
            public const int txtPoids = 0x7F080020;
        }

        public partial class Layout
        {
            public const int ActivityDPCamera = 0x7F0B0000;
            public const int ActivityLoadingOperation = 0x7F0B0001;
            public const int ActivityNDelOperation = 0x7F0B0002;
            public const int BaseAnomalyView = 0x7F0B0003;
            public const int BaseNotDoneView = 0x7F0B008E;
            public const int ChoixSiteView = 0x7F0B0004;
            public const int EmptyItem = 0x7F0B0005;
            public const int EndTripView = 0x7F0B0006;
            public const int GetTripScanView = 0x7F0B0007;
            public const int ItemDelPick = 0x7F0B0008;
            public const int ItemDelPickChild = 0x7F0B0009;
            public const int LoginView = 0x7F0B000A;
            public const int OBCMenu = 0x7F0B000B;
            public const int ParcelListViewOBC = 0x7F0B000C;
            public const int SplashScreen = 0x7F0B000D;
            public const int activity_TpaListActivity = 0x7F0B000E;
            public const int activity_cash_on_delivery = 0x7F0B000F;
            public const int activity_confirm_departure = 0x7F0B0010;
            public const int activity_delivery_pickup_comment = 0x7F0B0011;
            public const int activity_maintenance = 0x7F0B0012;
            public const int activity_misguided = 0x7F0B0013;
            public const int activity_pointmenu = 0x7F0B0014;
            public const int activity_warning_tracking = 0x7F0B0015;
            public const int fragment_skipable_dialog = 0x7F0B0016;
            public const int item_parcellist_child = 0x7F0B00BD;
            public const int item_parcellist_fake = 0x7F0B0017;
            public const int item_parcellist_header = 0x7F0B0018;
            public const int ob_detailswitcher_parcel_detail = 0x7F0B0019;
            public const int ob_detailswitcher_parcel_list = 0x7F0B001A;
            public const int view_harmonie_sync = 0x7F0B001B;
            public const int view_parcel_informations = 0x7F0B001C;
        }

        public partial class Mipmap
        {
            public const int ic_launcher = 0x7F0C0000;
        }

        public partial class String
        {
            public const int app_name = 0x7F100000;
        }

        public partial class Style
        {
            public const int AppTheme = 0x7F110000;
            public const int Theme_Splash = 0x7F110001;
        }
    }
}
