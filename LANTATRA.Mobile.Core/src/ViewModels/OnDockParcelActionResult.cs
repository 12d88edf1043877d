/*
 * Records the outcome of an on-dock parcel action as one exclusive state: plain failure, success
 * with the returned parcel, already scanned, or more CAB needed. Instances come only from GetNew,
 * which starts in failure, and every setter first calls SetFailure so no flag from an earlier
 * outcome lingers.
 */
namespace LANTATRA.Mobile.Core.ViewModels
{
    public class OnDockParcelActionResult
    {
        public static OnDockParcelActionResult GetNew()
        {
            var o = new OnDockParcelActionResult();
            o.SetFailure();
            return o;
        }

        private OnDockParcelActionResult() { }

        public bool SUCCESS => bOK;
        /// <summary>
        /// FAILURE is also true in the AlreadyScanned and NeedMoreCAB states.
        /// </summary>
        public bool FAILURE => !bOK;

        private bool bOK { get; set; }

        public bool AlreadyScanned { get; private set; }
        public bool NeedMoreCAB { get; private set; }
        
        public WSCalls.Dock.ralrovik.ParcelInfo ReturnedParcel { get; private set; }

        /// <summary>
        /// With success false, the result stays plain failure and returnedParcel is discarded.
        /// </summary>
        public void SetSuccess(bool success, WSCalls.Dock.ralrovik.ParcelInfo returnedParcel)
        {
            SetFailure();
            if (success)
            {
                bOK = true;
                ReturnedParcel = returnedParcel;
            }
        }

        public void SetFailure()
        {
            bOK = false;
            AlreadyScanned = false;
            NeedMoreCAB = false;
            ReturnedParcel = null;
        }
        public void SetAlreadyScanned()
        {
            SetFailure();
            AlreadyScanned = true;
        }
        public void SetNeedMoreCAB()
        {
            SetFailure();
            NeedMoreCAB = true;
        }
    }
}
