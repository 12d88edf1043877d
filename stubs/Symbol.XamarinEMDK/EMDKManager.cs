// Stand-in for Zebra's EMDK (Symbol.XamarinEMDK, not served here). This device is no Zebra and has no EMDK service:
// GetEMDKManager fails and never calls the listener, so no manager or profile manager is ever handed out.
using Android.Content;

namespace Symbol.XamarinEMDK
{
    public class EMDKResults : Java.Lang.Object
    {
        internal EMDKResults(STATUS_CODE statusCode, string statusString)
        {
            StatusCode = statusCode;
            StatusString = statusString;
        }

        public STATUS_CODE StatusCode { get; }

        public string StatusString { get; }

        public enum STATUS_CODE
        {
            Success,
            Failure,
            CheckXml
        }
    }

    public class EMDKManager : Java.Lang.Object
    {
        EMDKManager() { }

        public static EMDKResults GetEMDKManager(Context context, IEMDKListener listener)
            => new EMDKResults(EMDKResults.STATUS_CODE.Failure, "EMDK service not found: this device is not a Zebra device");

        public Java.Lang.Object GetInstance(FEATURE_TYPE featureType) => null;

        public enum FEATURE_TYPE
        {
            Profile
        }

        public interface IEMDKListener
        {
            void OnOpened(EMDKManager p0);
            void OnClosed();
        }
    }

    public class ProfileManager : Java.Lang.Object
    {
        ProfileManager() { }

        public EMDKResults ProcessProfile(string profileName, PROFILE_FLAG profileFlag, string[] extraData)
            => new EMDKResults(EMDKResults.STATUS_CODE.Failure, "EMDK is not opened");

        public enum PROFILE_FLAG
        {
            Set
        }
    }
}
